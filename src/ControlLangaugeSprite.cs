/*
 * Every frame shows This_Sprite[0] when the saved typeLanguage is 0 and This_Sprite[1] for any
 * other value, so the array needs at least two entries.
 */
using UnityEngine;
using UnityEngine.UI;

public class ControlLangaugeSprite : MonoBehaviour {
  public Image This_Image;
  public Sprite[] This_Sprite;
  // Use this for initialization
  void Start () {
    This_Image = GetComponent<Image>();
	}
	
	// Update is called once per frame
	void Update () {
    if (PlayerPrefs.GetInt("typeLanguage") == 0)
    {
      if (This_Image.sprite != This_Sprite[0])
      {
        This_Image.sprite = This_Sprite[0];
      }
    }
    else
    {
      if (This_Image.sprite != This_Sprite[1])
      {
        This_Image.sprite = This_Sprite[1];
      }
    }
  }
}

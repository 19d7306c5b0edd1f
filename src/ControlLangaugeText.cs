/*
 * Every frame keeps a UI Text in step with the SmartLocalization value for KeyValue and picks font
 * and size by the saved typeLanguage: 0 uses the English font, any other value the Thai font.
 */
using UnityEngine;
using UnityEngine.UI;
using SmartLocalization;

public class ControlLangaugeText : MonoBehaviour {
  public string KeyValue;
  public int EnglishFontSize;
  public int ThaiFontSize;
  public Text This_Text;
  public Font English_Font;
  public Font Thai_Font;
	// Use this for initialization
	void Start () {
    This_Text = GetComponent<Text>();
	}
	
	// Update is called once per frame
	void Update () {

	  if (PlayerPrefs.GetInt("typeLanguage") == 0)
    {
      // Font and size are reassigned only when the shown text differs from the looked-up value, so
      // an unchanged string keeps its current font.
      if (This_Text.text != LanguageManager.Instance.GetTextValue(KeyValue))
      {
        This_Text.font = English_Font;
        // A size left at 0 in the inspector falls back to 50 here and to 80 for Thai.
        if (EnglishFontSize == 0)
        {
          This_Text.fontSize = 50;
        }
        else
        {
          This_Text.fontSize = EnglishFontSize;
        }

        This_Text.text = LanguageManager.Instance.GetTextValue(KeyValue);
      }
    }
    else
    {
      if (This_Text.text != LanguageManager.Instance.GetTextValue(KeyValue))
      {
        This_Text.font = Thai_Font;
        if (ThaiFontSize == 0)
        {
          This_Text.fontSize = 80;
        }
        else
        {
          This_Text.fontSize = ThaiFontSize;
        }
        This_Text.text = LanguageManager.Instance.GetTextValue(KeyValue);
      }
    }
  }
}

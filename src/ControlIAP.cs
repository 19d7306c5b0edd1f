/*
 * Opens the purchase screen by instantiating the IAP prefab under this canvas, but only when no
 * object tagged IAP exists yet.
 */
using UnityEngine;

public class ControlIAP : MonoBehaviour {
  public GameObject IAPprefep;
  public GameObject IAP;
  Canvas thisCanvas;
  // Use this for initialization
  void Start () {
    thisCanvas = GetComponent<Canvas>();
	}
	
	// Update is called once per frame
	void Update () {
		
	}
  public void OpenIAP()
  {
    if (GameObject.FindWithTag("IAP") == null)
    {
      IAP = Instantiate(IAPprefep, transform.position, Quaternion.identity);
      IAP.transform.SetParent(gameObject.transform);
      IAP.GetComponent<RectTransform>().anchoredPosition = Vector2.zero;
      IAP.transform.localScale = new Vector3(1, 1, 1);
      // Zero anchored position, unit scale and a sizeDelta equal to the canvas pixel size make the
      // panel fill the screen.
      IAP.GetComponent<RectTransform>().sizeDelta = new Vector2(thisCanvas.pixelRect.width, thisCanvas.pixelRect.height);
    }
  }
}

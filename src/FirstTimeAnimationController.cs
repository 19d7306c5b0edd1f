using UnityEngine;

public class FirstTimeAnimationController : MonoBehaviour {
  public ButtonScaleClick ButtonUpgradeScript;
  // Use this for initialization
  void Start () {
		
	}
	
	// Update is called once per frame
	void Update () {
		
	}
  /// <summary>
  /// Passes the first-time upgrade animation on to the button's big-scale effect.
  /// </summary>
  public void ButtonUpgradeScaleAnim()
  {
    ButtonUpgradeScript.CallBigScaleClick();
  }
}

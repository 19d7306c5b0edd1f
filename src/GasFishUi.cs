/*
 * Fills an image with the share of cooks left in its pan, as timeToCook over setUpTimeToCook; 5 of
 * 13 gives about 0.38.
 */
using UnityEngine;
using UnityEngine.UI;

public class GasFishUi : MonoBehaviour {

    public GasFish panFish;

    private Image thisImage;

    private float bar;
    private float x;
    private float curBar;

	// Use this for initialization
	void Start () {
        thisImage = GetComponent<Image>();
	}
	
	// Update is called once per frame
	void Update () {
        BarShow();
	}
    void BarShow() {
        x = 100f / panFish.setUpTimeToCook;
        bar = panFish.timeToCook * x;
        curBar = bar / 100;
        thisImage.fillAmount = curBar;
    }
}

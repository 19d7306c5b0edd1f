/*
 * Marks "RateUs" as 1 in preferences, opens the app's store page, then hides the rating panel.
 */
using UnityEngine;

public class RateUs : MonoBehaviour {

    public GameObject RateusPanel;

    public void ClickRateItNowButton()
    {
        PlayerPrefs.SetInt("RateUs", 1);
        Application.OpenURL("https://play.google.com/store/apps/details?id=com.QualeVik.ChefSmile");
        RateusPanel.SetActive(false);
    }

    
}

/*
 * Slides an options panel in and out, and keeps the settings button sprite and the language
 * dropdown in step with the "typeLanguage" preference, which MyLocalize also reads each frame.
 */
using UnityEngine;
using UnityEngine.UI;
using SmartLocalization;

public class OptionControl : MonoBehaviour {

    public bool showing;

    public GameObject panelOption;

    /// <summary>
    /// Index 0 is the shown local position and index 1 the hidden one; ShowOption chooses between
    /// them.
    /// </summary>
    public Vector2[] vecPanelOption = new Vector2[2];

    public Image SettingButton_Image;
    public Sprite[] SettingButton_Sprite;

    public Dropdown LanguageDropdown;

	void Start ()
    {
        LanguageDropdown.value = PlayerPrefs.GetInt("typeLanguage");
	}

	void Update () {

        if(showing == true)
        {
            // Each frame the panel covers 10*deltaTime of the remaining gap, about a sixth at 60
            // fps, so it eases in and only approaches the target; the Vector2 also sets local z to
            // 0.
            panelOption.transform.localPosition = Vector2.Lerp(panelOption.transform.localPosition, new Vector2(vecPanelOption[0].x, vecPanelOption[0].y),10f*Time.deltaTime);
        }else
        {
            panelOption.transform.localPosition = Vector2.Lerp(panelOption.transform.localPosition, new Vector2(vecPanelOption[1].x, vecPanelOption[1].y),10f*Time.deltaTime);
        }

        // Language 0 uses sprite 0, and every other value uses sprite 1.
        if(PlayerPrefs.GetInt("typeLanguage") == 0)
        {
            if(SettingButton_Image.sprite != SettingButton_Sprite[0])
            {
                SettingButton_Image.sprite = SettingButton_Sprite[0];
            }
        }else
        {
            if(SettingButton_Image.sprite != SettingButton_Sprite[1])
            {
                SettingButton_Image.sprite = SettingButton_Sprite[1];
            }
        }

	}

    public void ShowOption(bool show)
    {
        showing = show;
    }

    public void ChangeValueLanguage()
    {
        // The saved index takes effect on MyLocalize's next Update.
        PlayerPrefs.SetInt("typeLanguage", LanguageDropdown.value);
    }
}

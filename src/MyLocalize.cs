/*
 * Every frame, applies the language saved under "typeLanguage": 0, or a missing key, selects "en"
 * and 1 selects "th"; other values change nothing.
 */
using UnityEngine;
using SmartLocalization;

public class MyLocalize : MonoBehaviour {

	void Update ()
	{
        switch (PlayerPrefs.GetInt("typeLanguage"))
            {
                case 0:
                        LanguageManager.Instance.ChangeLanguage("en");
                    break;

                case 1:
                        LanguageManager.Instance.ChangeLanguage("th");
                    break;
            }
	}
}

using UnityEngine;
using SmartLocalization;

public class SetLanguage : MonoBehaviour {

	/// <summary>
	/// Every frame, typeLanguage 0 selects "en" and 1 selects "th". Other values leave the language
	/// unchanged.
	/// </summary>
	void Update () {
		switch (PlayerPrefs.GetInt ("typeLanguage")) {
		case 0:
			LanguageManager.Instance.ChangeLanguage ("en");
			break;
		case 1:
			LanguageManager.Instance.ChangeLanguage ("th");
			break;
		}
	}
}

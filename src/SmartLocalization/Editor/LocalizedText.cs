/*
 * Keeps a Text component showing the LanguageManager value for localizedKey. Start subscribes to
 * language changes and applies the current value at once. OnDestroy unsubscribes only if the
 * manager still has an instance.
 */
using UnityEngine;
using UnityEngine.UI;

namespace SmartLocalization.Editor
{
	/// <summary>
	/// Localized text target of a unity text component.
	/// </summary>	
	[RequireComponent(typeof(Text))]
	public class LocalizedText : MonoBehaviour
	{
		private Text textObject = null;

		public string localizedKey = "INSERT_KEY_HERE";
		
		void Start()
		{	
			textObject = GetComponent<Text>();
			LanguageManager manager = LanguageManager.Instance;
			manager.OnChangeLanguage += new ChangeLanguageEventHandler(OnChangeLanguage);
			OnChangeLanguage(manager);
		}
		
		void OnDestroy()
		{
			if (LanguageManager.HasInstance)
			{
				// A new delegate for the same target and method compares equal to the one added in
				// Start, so this removal detaches it.
				LanguageManager.Instance.OnChangeLanguage -= new ChangeLanguageEventHandler(OnChangeLanguage);
			}
		}
		
		void OnChangeLanguage(LanguageManager languageManager)
		{
			textObject.text = LanguageManager.Instance.GetTextValue(localizedKey);
		}
	}
}

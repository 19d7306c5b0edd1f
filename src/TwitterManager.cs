/*
 * Opens a tweet intent in the browser, with the promo text, the description and the Android store
 * link joined by newlines and URL-escaped into the text parameter.
 */
using UnityEngine;

public class TwitterManager : MonoBehaviour {

	private const string TWITTER_ADDRESS = "http://twitter.com/intent/tweet";
	private const string TWITTER_LANGUAGE = "en";

	public string APP_STORE_LINK_IOS = "https://itunes.apple.com/us/app/cooking-game/id0000000000?ls=1&mt=8";
	public string APP_STORE_LINK_ANDROID = "https://play.google.com/store/apps/details?id=com.example.cookinggame";

	public string twitterNameParameter = "Check this amazing game!";
	public string twitterDescriptionParam = string.Empty;

	public void PressedTwitterButton()
	{
		// The whole message is escaped as one piece, so the newlines and spaces survive in the
		// query string.
		Application.OpenURL(TWITTER_ADDRESS +
			"?text=" + WWW.EscapeURL(twitterNameParameter + "\n" +
			twitterDescriptionParam + "\n" + APP_STORE_LINK_ANDROID)
		);
	}

}

/*
 * Connects the game to the Facebook SDK for login, greeting, sharing and app invites, and reports
 * each outcome in txtStatus. Awake initializes the SDK or logs an app activation. After init or
 * login, InteractUI asks for the user's name when logged in, and DisplayName writes the greeting.
 */
using UnityEngine;
using System.Collections.Generic;
using System;
using Facebook.Unity;
using UnityEngine.UI;

public class FacebookManager : MonoBehaviour {

	public Text txtStatus;

	void Awake()
	{
		if (!FB.IsInitialized) {
			// Initialize the Facebook SDK
			FB.Init (InitCallback, OnHideUnity);
		} else {
			// Already initialized, signal an app activation App Event
			FB.ActivateApp ();
		}
	}

	private void InitCallback ()
	{
		if (FB.IsInitialized) {
			// Signal an app activation App Event
			FB.ActivateApp ();
		} else {
			txtStatus.text = "Failed to Initialize the Facebook SDK";
		}
		InteractUI ();
	}

	/// <summary>
	/// The game is frozen through timeScale while the SDK overlay hides it and resumed when it
	/// returns.
	/// </summary>
	private void OnHideUnity (bool isGameShown)
	{
		if (!isGameShown) {
			// Pause the game - we will need to hide
			Time.timeScale = 0;
		} else {
			// Resume the game - we're getting focus again
			Time.timeScale = 1;
		}
	}

	public void LoginWithFB()
	{
		var permissions = new List<string>() { "public_profile" };
		FB.LogInWithReadPermissions(permissions, AuthCallback);
	}

	/// <summary>
	/// On success, InteractUI repeats the logged-in check and fetches the name.
	/// </summary>
	private void AuthCallback(ILoginResult result)
	{
		if (result.Error != null) {
			txtStatus.text = result.Error;
		} else {
			// Logged in. Show the app logic.
			InteractUI ();
		}
	}

	void InteractUI ()
	{
		if (FB.IsLoggedIn) {
			FB.API("/me?fields=name", HttpMethod.GET, DisplayName);
		} else {
			txtStatus.text = "Please login to continue.";
		}
	}

	private void DisplayName(IResult result)
	{
		if (result.Error != null) {
			txtStatus.text = result.Error;
		} else { 
			// The name is read from the response dictionary under the "name" field requested
			// above.
			txtStatus.text = "Hi there : " + result.ResultDictionary["name"];
		}
	}

	public void Share()
	{
		FB.FeedShare(
			string.Empty,
			new System.Uri("https://play.google.com/store/apps/details?id=com.example.cookinggame"),
			"Test Title",
			"Test caption",
			"Test Description", null,
			string.Empty,
			HandleShareResult);
	}

	private void HandleShareResult(IResult result)
	{
		// The checks run in order: cancelled, then error, then a non-empty raw result. If none of
		// them match, the status text is left unchanged.
		if (result.Cancelled) {
			txtStatus.text = "Share Cancelled";
		} else if (!string.IsNullOrEmpty (result.Error)) {
			txtStatus.text = "Error on share!";
		} else if (!string.IsNullOrEmpty (result.RawResult)) {
			txtStatus.text = "success on share";
		}
	}

	public void Invite()
	{
		FB.Mobile.AppInvite(new System.Uri("https://fb.me/APP_LINK_ID"), null, HandleInviteResult);
	}

	private void HandleInviteResult(IResult result)
	{
		if (result.Cancelled) {
			txtStatus.text = "Invite Cancelled";
		} else if (!string.IsNullOrEmpty (result.Error)) {
			txtStatus.text = "Error on Invite!";
		} else if (!string.IsNullOrEmpty (result.RawResult)) {
			txtStatus.text = "success on Invite";
		}
	}
}

/*
 * Drives the end-of-game screen. Start reads saved PlayerPrefs values to hide the ad button and to
 * set the sound icon and mute state. The public methods, meant for UI buttons, log an analytics
 * screen name and then reload a scene, ask the IAP-tagged object to buy ad removal, flip sound,
 * share the saved score, or open the leaderboard. Escape navigation depends on the static
 * CanGoBack flag.
 */
using UnityEngine;
using System.Collections.Generic;

public class GameEndManager : MonoBehaviour {

	 public GoogleAnalyticsV3 googleAnalytics;

	public GameObject Player,AdsButton;

	public UISprite SoundImage;

	private GameObject INAPPGameObject;
	
	/// <summary>
	/// Static, so it outlives this object; Start clears it, and nothing in this class sets it true
	/// again, so Escape only loads the selection scene after other code allows it.
	/// </summary>
	public static bool CanGoBack=false;
	
	private AudioSource AudioSc;

	// Use this for initialization
	void Start () {


		CanGoBack = false;

		 // GetInt returns 0 for a missing key, so the button stays visible until Ads is saved as
		 // 1.
		 if (PlayerPrefs.GetInt ("Ads") == 1) {
			AdsButton.SetActive (false);
		}

		INAPPGameObject = GameObject.FindGameObjectWithTag ("IAP");

		AudioSc = Player.GetComponent<AudioSource> ();
		
		// A missing key reads as 0, so sound starts muted; values other than 0 or 1 leave the
		// sprite and mute state as placed in the scene.
		if (PlayerPrefs.GetInt ("Sound") == 0) {
			SoundImage.spriteName = "sound_bt_mute";
			AudioSc.mute = true;
		} else if(PlayerPrefs.GetInt ("Sound") == 1){
			SoundImage.spriteName = "sound_bt";
			AudioSc.mute = false;
		}

	}
	
	// Update is called once per frame
	void Update () {
	
		if (Input.GetKeyDown (KeyCode.Escape)) {

			if(CanGoBack==true)
			{
				Application.LoadLevel("Selection");
			}

		}
	}


	public void Retry()
	{
		googleAnalytics.LogScreen(new AppViewHitBuilder().SetScreenName("OnRetryButtonClicked"));	

		Application.LoadLevel("Game Play");



	}

	public void GoToMainMenu()
	{
		googleAnalytics.LogScreen(new AppViewHitBuilder().SetScreenName("OnMainMenuButtonClicked"));	
		Application.LoadLevel ("Title Screen");

	}



	public void BuyNoAds()
	{
		googleAnalytics.LogScreen(new AppViewHitBuilder().SetScreenName("OnBuyNoAdsButtonClicked"));	
		INAPPGameObject.SendMessage("buyNoAds");
	}


	public void ToggleSound()
	{

		// Key, sprite and mute change together so the saved value matches what Start applies on
		// the next load.
		if (PlayerPrefs.GetInt ("Sound") == 1) {

			SoundImage.spriteName = "sound_bt_mute";

			PlayerPrefs.SetInt ("Sound", 0);

			AudioSc.mute = true;
			

			
		} else if (PlayerPrefs.GetInt ("Sound") == 0) {

			SoundImage.spriteName = "sound_bt";

			PlayerPrefs.SetInt ("Sound", 1);
			
			AudioSc.mute = false;
			

		}
		

		
		
	}

	public void OnFacebookButtonClicked()
	{
		googleAnalytics.LogScreen(new AppViewHitBuilder().SetScreenName("OnFacebookButtonClicked"));
		
		// Without a session this only starts login; the player must press again to share.
		if(!FacebookAndroid.isSessionValid())
		{
			string[] permissionsWeCanUnderstand = { "basic_info" };
			FacebookAndroid.loginWithReadPermissions( permissionsWeCanUnderstand );
		}
		else
		{
			Dictionary<string, object> shareParams = new Dictionary<string, object>();
			shareParams.Add( "name", "I scored "+ PlayerPrefs.GetInt ("YourScore")+" in Dubai Offroad" );	
			shareParams.Add( "picture", "https://images.example/share.png");
			shareParams.Add( "caption", "A Game by Example Games" );	
			shareParams.Add( "description", "Whats Your Score???" );	
			shareParams.Add( "link","https://play.google.com/store/apps/developer?id=Example%20Games&hl=en" );
			
			FacebookAndroid.showFacebookShareDialog( shareParams ); 
		}
		
		Debug.Log("OnFacebookButtonClicked()");
		
		
	}
	
	
	public void OnTwitterButtonClicked()
	{
		googleAnalytics.LogScreen(new AppViewHitBuilder().SetScreenName("OnTwitterButtonClicked"));
		
		// Same two-press flow: log in first, post on a later press.
		if(!TwitterAndroid.isLoggedIn())
		{
			TwitterAndroid.showLoginDialog();
			
			
		}
		else
		{
			
			TwitterAndroid.postStatusUpdate("I scored "+ PlayerPrefs.GetInt ("YourScore")+" in Dubai Offroad, A Game by @ExampleGames, What's Your Score???"+" "+" https://play.google.com/store/apps/developer?id=Example%20Games&hl=en");
			
			
		}
		
		Debug.Log("OnTwitterButtonClicked()");
		
		
	}
	

	public void ShowLeaderboard()
	{
		// Without an authenticated local user the press does nothing.
		if (Social.localUser.authenticated) {
			Social.ShowLeaderboardUI();
		}
	}
}

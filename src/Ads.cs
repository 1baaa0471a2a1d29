/*
 * Shows interstitial ads when the Store scene loads, offers a rewarded video that pays coins, and
 * handles Escape and menu shortcuts. It also loads scenes asynchronously behind kill-count gates
 * and draws the load progress. Scene loading is shared state: LoadScene sets operation through
 * loadAsync, and OnGUI reads it every frame to draw the overlay.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.Advertisements;
using System;
using SIS;

public class Ads : MonoBehaviour {

	/// <summary>
	/// When set, Chartboost interstitials are used even when a Unity ad is ready.
	/// </summary>
	public bool AmazonMarketAds;

	public Font fontD;
	AsyncOperation operation;

	/// <summary>
	/// Static, so its value carries across scene loads and is shared by every instance.
	/// </summary>
	public static int adCount = 0;

	void Start() {
		if (Advertisement.isSupported ) {
			Advertisement.allowPrecache=true;
			Advertisement.Initialize( "YOUR_UNITY_ADS_GAME_ID",false);
		} else {
			Debug.Log ( "Platform not supported" );
		}
		// Range with int arguments excludes the maximum, so choice is 1 to 4, and 4 falls through
		// to default.
		int choice = UnityEngine.Random.Range (1, 5);
		switch (choice) {
		case 1:
			ScoreFlash.Push ("Use Eye Icon to use tilt for aiming");
			break;
		case 2:
			ScoreFlash.Push ("Use shield icon to activate survival mode");
			break;
		case 3:
			ScoreFlash.Push ("In Mission mode look at left corner for objectives");
			break;
		default:
			ScoreFlash.Push ("USE REWARDED VIDEO BUTTON TO WATCH VIDEOS AND EARN COINS");
			break;
		}
	}

	void Awake(){
		if (Advertisement.isSupported ) {
			Advertisement.allowPrecache=true;
			Advertisement.Initialize( "YOUR_UNITY_ADS_GAME_ID",false);
		} else {
			Debug.Log ( "Platform not supported" );
		}
		Debug.Log("Awake");
		adCount ++;
		Debug.Log ("Awake: "+adCount);
		// This resets the count to 0 whenever it is non-negative, so the adCount <=0 checks below
		// pass after a normal increment.
		if (adCount >=0) {
			adCount = 0;
		}
		if (DBManager.GetInstance ()) {
			// Owning either no-ads product suppresses interstitials, but the purchase check needs
			// a DBManager instance.
			if (!DBManager.isPurchased ("no_ads_zombies") && !DBManager.isPurchased ("no_ads")) {
				if (adCount <=0 && Application.loadedLevelName=="Store") {
					if (Advertisement.isReady () ) {
						if(!AmazonMarketAds){
							Advertisement.Show (null);
						}else{
							ChartboostSDK.Chartboost.showInterstitial (ChartboostSDK.CBLocation.Default);
						}
					} else {
						ChartboostSDK.Chartboost.showInterstitial (ChartboostSDK.CBLocation.Default);
					}
				}
				Debug.Log("Ads showed");
			}else{
				Debug.Log("No ads");
			}
		} else {
			if (adCount <=0 && Application.loadedLevelName=="Store") {
				if (Advertisement.isReady () ) {
					if(!AmazonMarketAds){
						Advertisement.Show (null);
					}else{
						ChartboostSDK.Chartboost.showInterstitial (ChartboostSDK.CBLocation.Default);
					}
				} else {
					ChartboostSDK.Chartboost.showInterstitial (ChartboostSDK.CBLocation.Default);
				}
			}
			Debug.Log("No DBManager");
		}
	}
	public void Update(){
		if (Input.GetKeyUp (KeyCode.Escape)) {
			// Escape returns to scene 0 from any other scene and quits from scene 0.
			if(	Application.loadedLevel!=0){
				Application.LoadLevel (0);
			}else{
				Debug.Log("Quit");
				Application.Quit();
			}
				
		}

		if(CFInput.GetButton("RateUs")){
			Application.LoadLevel("Store");
		}

		if (CFInput.GetKeyDown (KeyCode.Backslash)) {
			Application.LoadLevel (0);
		}
	}
	public void ShowRewardedAd()
	{
		ShowOptions options = new ShowOptions();
		options.pause = true;
		options.resultCallback = HandleShowResultWithReward;

		// Players are paid only through the callback, so a player who closes the video early gets
		// no coins.
		if (Advertisement.isReady ()) {
			Advertisement.Show ("rewardedVideoZone", options);
		} else {
			ScoreFlash.Push("No Videos To Show, Try again Later!");
		}
	}
	private void HandleShowResultWithReward(ShowResult result)
	{
		switch (result)
		{
		case ShowResult.Finished:
			Debug.Log("The ad was successfully completed. Rewarding the player...");

			// Without a DBManager a finished video pays nothing, and the 250 coins are lost.
			if (DBManager.GetInstance()) {
					DBManager.IncreaseFunds ("coins", 250);
			}
			break;
		case ShowResult.Skipped:
			Debug.Log("The ad was skipped before reaching the end.");
			break;
		case ShowResult.Failed:
			Debug.LogError("The ad failed to be shown.");
			break;
		}
	}
	public void LoadScene(string sceneName)
	{
		// Nothing in this class sets operation back to null, so only the first accepted call
		// starts a load on this instance.
		if(!string.IsNullOrEmpty(sceneName)&&operation==null){
			// Gates apply only when a DBManager exists. For example, "Level 3" with a player level
			// of 12 shows the 15-kill message and loads nothing.
			if(sceneName=="Level 2"&&DBManager.GetInstance()&&DBManager.GetPlayerData("level").AsInt<10){
				ScoreFlash.Push("You need at least 10 kills to access this region");
			}else if(sceneName=="Level 3"&&DBManager.GetInstance()&&DBManager.GetPlayerData("level").AsInt<15){
				ScoreFlash.Push("You need at least 15 kills to access this region");
			}else if(sceneName=="Level 4"&&DBManager.GetInstance()&&DBManager.GetPlayerData("level").AsInt<20){
				ScoreFlash.Push("You need at least 20 kills to access this region");
			}else if(sceneName=="Level 5"&&DBManager.GetInstance()&&DBManager.GetPlayerData("level").AsInt<25){
				ScoreFlash.Push("You need at least 25 kills to access this region");
			}else if(sceneName=="Level 6"&&DBManager.GetInstance()&&DBManager.GetPlayerData("level").AsInt<30){
				ScoreFlash.Push("You need at least 30 kills to access this region");
			}else{
				StartCoroutine(loadAsync(sceneName));
			}
		}
	}
	IEnumerator loadAsync(string levelName){
		operation = Application.LoadLevelAsync (levelName);
		while (!operation.isDone) {
			// Yielding once per frame lets Update and OnGUI run while the scene streams in.
			yield return operation.isDone;
			Debug.Log("loading progress: "+operation.progress);
		}
		Debug.Log("load done");
	}
	void OnGUI(){
		GUIStyle lStyle = new GUIStyle ();
		lStyle.normal.textColor = Color.white;
		lStyle.alignment = TextAnchor.UpperLeft;

		GUI.skin.font = fontD;

		if(operation!=null){
			// N0 rounds to a whole number with no decimals, so a progress of 0.456 shows as "46%".
			// The three labels stack 50 pixels apart above the centre.
			GUI.Label (new Rect (Screen.width / 2- 50, Screen.height / 2 , Screen.width, 50), String.Format("{0:N0}%", (operation.progress*100.0f)), lStyle);

			GUI.Label (new Rect (Screen.width / 2- 50, Screen.height / 2 - 50, Screen.width, 50), "LOADING", lStyle);
			GUI.Label (new Rect (Screen.width / 2- 50, Screen.height / 2 - 100, Screen.width, 50), "WAIT", lStyle);
		}
	}
}

using System;
using System.IO;
using SIS;
using UnityEngine;
using UnityEngine.Advertisements;
using Xunit;

// The engine's state is static: one class, so no two tests run at once.
public class AdsTests {
	/// <summary>
	/// The constructor redirects Console here, so Printed holds everything logged through Debug and
	/// Console during this test.
	/// </summary>
	StringWriter console = new StringWriter();
	Ads ads = new Ads();

	/// <summary>
	/// Host.StartGame replaces the database and returns to scene 0. The flags reset here are the
	/// other static state a test can change, such as quit, which a second Escape sets.
	/// </summary>
	public AdsTests() {
		Host.StartGame();
		Application.quit = false;
		Advertisement.isSupported = true;
		Advertisement.isInitialized = false;
		Console.SetOut(console);
	}

	string Printed { get { return console.ToString(); } }

	/// <summary>
	/// Sets the key for one simulated frame and runs it. Input.pressed stays set until the next
	/// Press.
	/// </summary>
	void Press(string key) {
		Input.pressed = key;
		ads.Update();
	}

	[Fact]
	public void StartUpReadiesAdsAndFlashesATip() {
		ads.SendMessage("Awake");
		Assert.True(Advertisement.isReady());
		ads.SendMessage("Start");
		// Exactly one ScoreFlash line must appear after Start.
		Assert.Single(Printed.Split('\n'), line => line.StartsWith("ScoreFlash: "));
	}

	[Fact]
	public void StoreShowsAnInterstitialAndMenuNone() {
		ads.SendMessage("Awake");
		Assert.DoesNotContain("shown", Printed);
		Application.LoadLevel("Store");
		// A new Ads is woken after the scene change, as the host does on each new scene. The first
		// Awake, in Menu, must print no shown ad.
		new Ads().SendMessage("Awake");
		Assert.Contains("Unity Ads: default ad shown", Printed);
	}

	/// <summary>
	/// Each row gives Amazon mode, platform support, a purchase to record, whether the database
	/// exists, and the expected text. For example, in row three the platform is supported and
	/// no_ads is bought, so "No ads" appears and nothing is shown.
	/// </summary>
	[Theory]
	[InlineData(true, true, null, true, "Chartboost")]
	[InlineData(false, false, null, true, "Chartboost")]
	[InlineData(false, true, "no_ads", true, "No ads")]
	[InlineData(false, true, "no_ads_zombies", true, "No ads")]
	[InlineData(false, true, null, false, "Unity Ads: default")]
	[InlineData(true, true, null, false, "Chartboost")]
	public void StoreInterstitialRules(bool amazon, bool supported, string bought, bool database, string expected) {
		Advertisement.isSupported = supported;
		if (bought != null) {
			DBManager.instance.purchases.Add(bought);
		}
		if (!database) {
			DBManager.instance = null;
		}
		Application.LoadLevel("Store");
		ads.AmazonMarketAds = amazon;
		ads.SendMessage("Awake");
		Assert.Contains(expected, Printed);
		// An ad is shown in every row without a purchase, including the row with a null database.
		Assert.Equal(bought == null, Printed.Contains("shown"));
		Assert.Equal(supported, Advertisement.isReady());
		// Rows with isSupported false expect isReady to stay false and "Platform not supported" to
		// be printed.
		Assert.Equal(!supported, Printed.Contains("Platform not supported"));
	}

	[Fact]
	public void KeysLoadScenesAndQuit() {
		Application.LoadLevel("Level 1");
		// From Level 1 the first Escape returns to scene 0 without quitting. The second Escape,
		// pressed on scene 0, sets quit.
		Press("Escape");
		Assert.Equal(0, Application.loadedLevel);
		Assert.False(Application.quit);
		Press("Escape");
		Assert.True(Application.quit);
		// RateUs is matched as a button name through GetButton and loads the Store.
		Press("RateUs");
		Assert.Equal("Store", Application.loadedLevelName);
		Press("Backslash");
		Assert.Equal(0, Application.loadedLevel);
	}

	[Fact]
	public void RewardedVideoPays250Coins() {
		ads.SendMessage("Awake");
		ads.ShowRewardedAd();
		Assert.Contains("rewardedVideoZone ad shown", Printed);
		// One rewarded video that reports Finished brings coins from nothing to 250.
		Assert.Equal(250, DBManager.instance.funds["coins"]);
	}

	[Fact]
	public void RewardedVideoNotReadyOrWithoutDatabase() {
		ads.ShowRewardedAd();
		Assert.Contains("No Videos To Show, Try again Later!", Printed);
		DBManager database = DBManager.instance;
		DBManager.instance = null;
		ads.SendMessage("Awake");
		ads.ShowRewardedAd();
		// Neither the call made before Awake nor the call made without a database adds funds to
		// the saved database.
		Assert.Empty(database.funds);
	}

	[Theory]
	[InlineData("Level 2", 10)]
	[InlineData("Level 3", 15)]
	[InlineData("Level 4", 20)]
	[InlineData("Level 5", 25)]
	[InlineData("Level 6", 30)]
	public void LevelsNeedKills(string level, int kills) {
		// One kill short keeps scene 0 and prints the requirement, and exactly enough loads the
		// level. For example, Level 4 is refused at 19 kills and loads at 20.
		DBManager.instance.playerData["level"] = kills - 1;
		ads.LoadScene(level);
		Assert.Contains("You need at least " + kills + " kills", Printed);
		Assert.Equal(0, Application.loadedLevel);
		DBManager.instance.playerData["level"] = kills;
		ads.LoadScene(level);
		Assert.Equal(level, Application.loadedLevelName);
	}

	[Fact]
	public void LoadSceneSkipsEmptyNamesGatesWithoutDatabaseAndLoadsOnce() {
		ads.LoadScene("");
		Assert.Equal(0, Application.loadedLevel);
		DBManager.instance = null;
		// Without a database no kill requirement is checked, so Level 6 loads.
		ads.LoadScene("Level 6");
		Assert.Equal("Level 6", Application.loadedLevelName);
		// After a load has started, a later LoadScene leaves Level 6 in place.
		ads.LoadScene("Level 1");
		Assert.Equal("Level 6", Application.loadedLevelName);
	}

	[Fact]
	public void LoadingScreenShowsOnceALoadStarts() {
		ads.SendMessage("OnGUI");
		Assert.Empty(Printed);
		ads.LoadScene("Level 1");
		ads.SendMessage("OnGUI");
		// The three labels show 100% from the already completed AsyncOperation, then LOADING and
		// WAIT.
		Assert.Contains("Label (350, 300) 100%\nLabel (350, 250) LOADING\nLabel (350, 200) WAIT", Printed);
	}
}

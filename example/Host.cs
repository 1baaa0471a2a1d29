// Example host: plays the engine for Ads, a frame per input line.
using System;
using SIS;
using UnityEngine;

public static class Host {
	// Scenes in build order, scene 0 loaded, and the purchase database.
	public static void StartGame() {
		Application.scenes = new[] { "Menu", "Store", "Level 1", "Level 2", "Level 3", "Level 4", "Level 5", "Level 6" };
		Application.loadedLevel = 0;
		DBManager.instance = new DBManager();
	}

	static void Main() {
		StartGame();
		Ads ads = null;
		int scene = -1;
		string line;
		while (true) {
			if (Application.loadedLevel != scene) {
				scene = Application.loadedLevel;
				Debug.Log("Scene: " + Application.loadedLevelName);
				ads = new Ads();
				ads.SendMessage("Awake");
				ads.SendMessage("Start");
			}
			if (Application.quit || (line = Console.ReadLine()) == null) {
				break;
			}
			Input.pressed = line;
			ads.Update();
			if (line == "ShowRewardedAd") {
				ads.ShowRewardedAd();
			} else if (line.StartsWith("LoadScene ")) {
				ads.LoadScene(line.Substring("LoadScene ".Length));
			}
			ads.SendMessage("OnGUI");
		}
	}
}

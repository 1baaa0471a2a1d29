// Stand-in for Unity Ads: offline; a shown video plays to its end.
using System;

namespace UnityEngine.Advertisements {
	public enum ShowResult { Finished, Skipped, Failed }

	public class ShowOptions {
		public bool pause;
		public Action<ShowResult> resultCallback;
	}

	public static class Advertisement {
		public static bool isSupported = true;
		public static bool allowPrecache;
		public static bool isInitialized;
		public static void Initialize(string appId, bool testMode) {
			isInitialized = true;
		}
		public static bool isReady() {
			return isInitialized;
		}
		public static void Show(string zoneId, ShowOptions options = null) {
			Debug.Log("Unity Ads: " + (zoneId ?? "default") + " ad shown");
			// Reports Finished at once, unlike Unity Ads, which calls back after the ad closes.
			options?.resultCallback?.Invoke(ShowResult.Finished);
		}
	}
}

// Stand-in for Chartboost: offline.
namespace ChartboostSDK {
	public enum CBLocation { Default }

	public static class Chartboost {
		/// <summary>
		/// Only logs, where Chartboost would display an ad.
		/// </summary>
		public static void showInterstitial(CBLocation location) {
			UnityEngine.Debug.Log("Chartboost: interstitial shown at " + location);
		}
	}
}

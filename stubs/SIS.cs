// Stand-in for the in-app purchase database, in memory; only tests record purchases.
using System.Collections.Generic;
using UnityEngine;

namespace SIS {
	public class DBManager : MonoBehaviour {
		public static DBManager instance;
		public HashSet<string> purchases = new HashSet<string>();
		public Dictionary<string, int> funds = new Dictionary<string, int>();
		public Dictionary<string, int> playerData = new Dictionary<string, int>();

		public static DBManager GetInstance() {
			return instance;
		}
		public static bool isPurchased(string id) {
			return instance.purchases.Contains(id);
		}
		public static void IncreaseFunds(string currency, int amount) {
			instance.funds[currency] = instance.funds.GetValueOrDefault(currency) + amount;
			Debug.Log(currency + ": " + instance.funds[currency]);
		}
		public static JSONNode GetPlayerData(string key) {
			return new JSONNode { AsInt = instance.playerData.GetValueOrDefault(key) };
		}
	}

	public class JSONNode {
		public int AsInt;
	}
}

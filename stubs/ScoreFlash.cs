// Stand-ins for ScoreFlash (on-screen messages) and CFInput (touch input).
using UnityEngine;

public static class ScoreFlash {
	public static void Push(object message) {
		Debug.Log("ScoreFlash: " + message);
	}
}

public static class CFInput {
	public static bool GetButton(string buttonName) {
		return Input.GetButton(buttonName);
	}
	public static bool GetKeyDown(KeyCode key) {
		return Input.GetKeyDown(key);
	}
}

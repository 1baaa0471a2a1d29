// Stand-in for the Unity engine: the members that Ads.cs calls.
using System;
using System.Collections;
using System.Reflection;

namespace UnityEngine {
	public class MonoBehaviour {
		/// <summary>
		/// Checks only for a null reference, whereas Unity also treats destroyed objects as false.
		/// </summary>
		public static implicit operator bool(MonoBehaviour behaviour) {
			return behaviour != null;
		}
		/// <summary>
		/// Runs the whole iterator at once, unlike Unity, which resumes it frame by frame.
		/// </summary>
		public void StartCoroutine(IEnumerator routine) {
			while (routine.MoveNext()) {
			}
		}
		/// <summary>
		/// Calls this object only, whereas Unity sends the message to every script on the game
		/// object.
		/// </summary>
		public void SendMessage(string methodName) {
			GetType().GetMethod(methodName, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic).Invoke(this, null);
		}
	}

	public static class Debug {
		public static void Log(object message) {
			Console.WriteLine(message);
		}
		public static void LogError(object message) {
			Console.WriteLine("Error: " + message);
		}
	}

	public static class Random {
		public static int Range(int min, int max) {
			return System.Random.Shared.Next(min, max);
		}
	}

	public class AsyncOperation {
		public bool isDone = true;
		public float progress = 1;
	}

	// The scenes in build order; the host reads quit to stop.
	public static class Application {
		public static string[] scenes;
		public static int loadedLevel;
		public static bool quit;
		public static string loadedLevelName { get { return scenes[loadedLevel]; } }
		public static void LoadLevel(int index) {
			loadedLevel = index;
		}
		public static void LoadLevel(string name) {
			loadedLevel = Array.IndexOf(scenes, name);
		}
		public static AsyncOperation LoadLevelAsync(string name) {
			// Loads immediately and returns a finished operation, while Unity loads in the
			// background.
			LoadLevel(name);
			return new AsyncOperation();
		}
		public static void Quit() {
			quit = true;
		}
	}

	public enum KeyCode { Escape, Backslash }

	// The key or button pressed in this frame.
	public static class Input {
		public static string pressed;
		/// <summary>
		/// Both key up and key down are true in the same frame, unlike Unity.
		/// </summary>
		public static bool GetKeyUp(KeyCode key) {
			return pressed == key.ToString();
		}
		public static bool GetKeyDown(KeyCode key) {
			return pressed == key.ToString();
		}
		public static bool GetButton(string buttonName) {
			return pressed == buttonName;
		}
	}

	public class Font {
	}

	public struct Color {
		public static Color white;
	}

	public enum TextAnchor { UpperLeft }

	public struct Rect {
		public float x, y;
		public Rect(float x, float y, float width, float height) {
			this.x = x;
			this.y = y;
		}
	}

	public static class Screen {
		public static int width = 800;
		public static int height = 600;
	}

	public class GUIStyleState {
		public Color textColor;
	}

	public class GUIStyle {
		public GUIStyleState normal = new GUIStyleState();
		public TextAnchor alignment;
	}

	public class GUISkin {
		public Font font;
	}

	public static class GUI {
		public static GUISkin skin = new GUISkin();
		public static void Label(Rect position, string text, GUIStyle style) {
			Console.WriteLine("Label (" + position.x + ", " + position.y + ") " + text);
		}
	}
}

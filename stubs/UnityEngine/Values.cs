// A stand-in for the Unity engine, not the engine itself: the values and static classes that the
// scripts call. Input is what the example feeds for the frame; what leaves the game is printed.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;

namespace UnityEngine {

	public struct Vector2 {
		public float x, y;

		public Vector2 (float x, float y) {
			this.x = x;
			this.y = y;
		}

		public override string ToString () {
			return "(" + x + ", " + y + ")";
		}
	}

	public struct Vector3 {
		public float x, y, z;

		public Vector3 (float x, float y, float z) {
			this.x = x;
			this.y = y;
			this.z = z;
		}

		public override string ToString () {
			return "(" + x + ", " + y + ", " + z + ")";
		}
	}

	/// <summary>
	/// Kept as Euler angles, enough for a game that turns only about z.
	/// </summary>
	public struct Quaternion {
		public Vector3 eulerAngles;

		public static Quaternion identity { get { return new Quaternion(); } }

		public override string ToString () {
			return eulerAngles.ToString();
		}
	}

	public struct Color {
		public float r, g, b, a;

		public Color (float r, float g, float b, float a = 1) {
			this.r = r;
			this.g = g;
			this.b = b;
			this.a = a;
		}

		public override string ToString () {
			return "RGBA(" + r + ", " + g + ", " + b + ", " + a + ")";
		}
	}

	public struct Rect {
		public float x, y, width, height;

		public Rect (float x, float y, float width, float height) {
			this.x = x;
			this.y = y;
			this.width = width;
			this.height = height;
		}
	}

	public struct Touch {
		public Vector2 position;
	}

	public enum KeyCode { RightArrow, LeftArrow, D, Escape }

	public static class Input {
		public static Touch[] touches = new Touch[0];
		public static List<KeyCode> held = new List<KeyCode>();
		internal static List<KeyCode> before = new List<KeyCode>();

		public static bool GetKey (KeyCode key) {
			return held.Contains(key);
		}

		public static bool GetKeyDown (KeyCode key) {
			return held.Contains(key) && !before.Contains(key);
		}
	}

	public static class Time {
		public static float deltaTime { get { return 0.02f; } }
	}

	public static class Random {
		static System.Random numbers = new System.Random();

		public static int Range (int min, int max) {
			return numbers.Next(min, max);
		}
	}

	/// <summary>
	/// Kept in memory, read from a file in the working folder on first use and written back by Save.
	/// </summary>
	public static class PlayerPrefs {
		const string file = "PlayerPrefs.txt";
		static Dictionary<string, int> prefs;

		public static Dictionary<string, int> All () {
			if (prefs == null) {
				prefs = new Dictionary<string, int>();
				if (File.Exists(file)) {
					foreach (string line in File.ReadAllLines(file)) {
						string[] pair = line.Split('=');
						prefs[pair[0]] = int.Parse(pair[1]);
					}
				}
			}
			return prefs;
		}

		public static int GetInt (string key) {
			int value;
			All().TryGetValue(key, out value);
			return value;
		}

		public static void SetInt (string key, int value) {
			All()[key] = value;
		}

		public static void Save () {
			File.WriteAllLines(file, All().Select(pair => pair.Key + "=" + pair.Value));
		}

		public static void DeleteAll () {
			All().Clear();
		}
	}

	public static class Application {
		public static void LoadLevel (string name) {
			Console.WriteLine("LoadLevel " + name);
			Engine.next = name;
		}

		public static void OpenURL (string url) {
			Console.WriteLine("OpenURL " + url);
		}

		public static void Quit () {
			Console.WriteLine("Quit");
			Engine.quit = true;
		}
	}

	public static class GUI {
		public static string pressed;

		public static bool Button (Rect position, string text) {
			return text == pressed;
		}
	}

	public static class Debug {
		public static void Log (object message) {
			Console.WriteLine(message);
		}
	}
}

// A stand-in for the Unity engine, not the engine itself: the engine's own part behind the scripts,
// which the host drives. It holds the loaded scene, loads scenes by the name that
// Application.LoadLevel gives, runs one frame at a time and delivers a frame's input.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine {

	public static class Engine {
		public static List<GameObject> objects = new List<GameObject>();
		public static Dictionary<string, Action> scenes = new Dictionary<string, Action>();
		public static bool quit;
		internal static List<GameObject> destroyed = new List<GameObject>();
		internal static string next;
		internal static bool loading;
		static double now;
		static List<Tuple<MonoBehaviour, string, double>> calls = new List<Tuple<MonoBehaviour, string, double>>();

		/// <summary>
		/// Replaces the whole scene with the one registered under the name, then wakes its scripts.
		/// </summary>
		public static void Load (string name) {
			objects.Clear();
			calls.Clear();
			loading = true;
			scenes[name]();
			loading = false;
			foreach (GameObject o in objects.ToArray()) {
				o.SendMessage("Awake");
			}
		}

		public static void Frame (Action input = null) {
			foreach (MonoBehaviour b in Scripts()) {
				if (!b.started) {
					b.started = true;
					Send(b, "Start", null);
				}
			}
			if (input != null) {
				input();
			}
			foreach (string message in new[] { "Update", "OnGUI" }) {
				foreach (MonoBehaviour b in Scripts()) {
					if (b.started) {
						Send(b, message, null);
					}
				}
			}
			now += Time.deltaTime;
			foreach (var call in calls.Where(c => c.Item3 <= now + 0.001).ToArray()) {
				calls.Remove(call);
				Send(call.Item1, call.Item2, null);
			}
			foreach (GameObject o in objects.Where(o => o.activeInHierarchy).ToArray()) {
				foreach (Animation a in o.GetComponents<Animation>()) {
					a.Advance();
				}
			}
			objects.RemoveAll(o => Gone(o.transform));
			destroyed.Clear();
			Input.before = new List<KeyCode>(Input.held);
			if (next != null) {
				string level = next;
				next = null;
				Load(level);
			}
		}

		public static void Click (GameObject o) {
			Frame(() => o.SendMessage("OnMouseDown"));
			o.SendMessage("OnMouseUp");
		}

		public static void Enter (GameObject trigger, GameObject other) {
			Frame(() => {
				trigger.SendMessage("OnTriggerEnter2D", other.GetComponent<Collider2D>());
				other.SendMessage("OnTriggerEnter2D", trigger.GetComponent<Collider2D>());
			});
		}

		public static void Key (KeyCode key) {
			Input.held.Add(key);
			Frame();
			Input.held.Clear();
		}

		public static void Touch (float x) {
			Input.touches = new[] { new Touch { position = new Vector2(x, 0) } };
			Frame();
			Input.touches = new Touch[0];
		}

		public static void Press (string label) {
			GUI.pressed = label;
			Frame();
			GUI.pressed = null;
		}

		internal static void Later (MonoBehaviour b, string methodName, float time) {
			calls.Add(Tuple.Create(b, methodName, now + time));
		}

		/// <summary>
		/// Calls the message on a script by name, public or private, as Unity does; an exception is
		/// printed and the frame goes on.
		/// </summary>
		internal static void Send (Component c, string message, object value) {
			MethodInfo m = c is MonoBehaviour ? c.GetType().GetMethod(message, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic) : null;
			if (m == null) {
				return;
			}
			try {
				m.Invoke(c, m.GetParameters().Length == 0 ? null : new[] { value });
			} catch (TargetInvocationException e) {
				Console.WriteLine(e.InnerException.GetType().Name + ": " + e.InnerException.Message);
			}
		}

		static MonoBehaviour[] Scripts () {
			return objects.Where(o => o.activeInHierarchy).SelectMany(o => o.GetComponents<MonoBehaviour>()).Where(b => b.enabled).ToArray();
		}

		static bool Gone (Transform t) {
			return t != null && (destroyed.Contains(t.gameObject) || Gone(t.parent));
		}
	}
}

// A stand-in for the Unity engine, not the engine itself: the objects of a scene and their
// components, with only the members that the game's scripts and the example call.
using System;
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine {

	public class Object {
		string objectName;
		public virtual string name { get { return objectName; } set { objectName = value; } }

		/// <summary>
		/// Only a GameObject is recorded. A component passed here adds null and stays in place,
		/// unlike Unity, which removes that component.
		/// </summary>
		public static void Destroy (Object o) {
			Engine.destroyed.Add(o as GameObject);
		}

		/// <summary>
		/// Copies only the original's own components, each as a member-wise copy, so its children
		/// are not copied and its Transform keeps the original's parent. Unity copies the whole
		/// hierarchy, and with this overload it places the clone at the root.
		/// </summary>
		public static Object Instantiate (Object original, Vector3 position, Quaternion rotation) {
			GameObject from = original as GameObject;
			GameObject copy = new GameObject(from.name + "(Clone)");
			copy.tag = from.tag;
			copy.components.Clear();
			foreach (Component c in from.components) {
				Component made = c.MemberwiseClone() as Component;
				made.gameObject = copy;
				copy.components.Add(made);
			}
			copy.transform = copy.GetComponent<Transform>();
			copy.transform.position = position;
			copy.transform.rotation = rotation;
			copy.SendMessage("Awake");
			return copy;
		}
	}

	public class GameObject : Object {
		public string tag = "Untagged";
		public Transform transform;
		internal List<Component> components = new List<Component>();
		bool active = true;

		public GameObject (string name) {
			this.name = name;
			transform = AddComponent<Transform>();
			Engine.objects.Add(this);
		}

		public bool activeSelf { get { return active; } }
		public bool activeInHierarchy { get { return active && (transform.parent == null || transform.parent.gameObject.activeInHierarchy); } }

		public void SetActive (bool value) {
			active = value;
		}

		public T AddComponent<T> () where T : Component, new() {
			T c = new T();
			c.gameObject = this;
			components.Add(c);
			if (!Engine.loading) {
				Engine.Send(c, "Awake", null);
			}
			return c;
		}

		public Component GetComponent (Type type) {
			return components.Find(c => type.IsInstanceOfType(c));
		}

		public T GetComponent<T> () where T : Component {
			return GetComponent(typeof(T)) as T;
		}

		public T[] GetComponents<T> () where T : Component {
			return components.OfType<T>().ToArray();
		}

		/// <summary>
		/// Calls the method on every script of this object, enabled or not, as Unity does.
		/// </summary>
		public void SendMessage (string methodName, object value = null) {
			foreach (Component c in components.ToArray()) {
				Engine.Send(c, methodName, value);
			}
		}

		public static GameObject Find (string name) {
			return Engine.objects.Find(o => o.name == name && o.activeInHierarchy);
		}

		public static GameObject[] FindGameObjectsWithTag (string tag) {
			return Engine.objects.FindAll(o => o.tag == tag && o.activeInHierarchy).ToArray();
		}
	}

	public class Component : Object {
		public GameObject gameObject { get; internal set; }
		public Transform transform { get { return gameObject.transform; } }
		public override string name { get { return gameObject.name; } set { gameObject.name = value; } }

		public Component GetComponent (Type type) {
			return gameObject.GetComponent(type);
		}

		public T GetComponent<T> () where T : Component {
			return gameObject.GetComponent<T>();
		}
	}

	public class Transform : Component {
		public Transform parent;
		public Vector3 position;
		public Quaternion rotation;

		public void Rotate (float x, float y, float z) {
			rotation.eulerAngles = new Vector3(rotation.eulerAngles.x + x, rotation.eulerAngles.y + y, rotation.eulerAngles.z + z);
		}

		public Transform FindChild (string name) {
			GameObject child = Engine.objects.Find(o => o.transform.parent == this && o.name == name);
			return child == null ? null : child.transform;
		}
	}

	public class Behaviour : Component {
		public bool enabled = true;
	}

	public class MonoBehaviour : Behaviour {
		internal bool started;

		public void Invoke (string methodName, float time) {
			Engine.Later(this, methodName, time);
		}

		public static void print (object message) {
			Debug.Log(message);
		}
	}
}

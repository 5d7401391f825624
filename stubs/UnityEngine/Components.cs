// A stand-in for the Unity engine, not the engine itself: the components that the scripts use,
// with no physics, rendering or sound; what leaves the game is printed instead.
using System;
using System.Collections.Generic;

namespace UnityEngine {

	public class Camera : Behaviour {
		public int pixelWidth;
		public float aspect;
	}

	public class AudioSource : Behaviour {
		public void Play () {
			Console.WriteLine("Play " + name);
		}
	}

	public class Collider2D : Behaviour {
	}

	public class Rigidbody2D : Component {
		public Vector2 velocity;

		public void AddForce (Vector2 force) {
			velocity = new Vector2(velocity.x + force.x, velocity.y + force.y);
		}
	}

	public class Renderer : Component {
		public bool enabled = true;
	}

	public class SpriteRenderer : Renderer {
		public Color color = new Color(1, 1, 1);
		public Sprite sprite;
	}

	public class MeshRenderer : Renderer {
	}

	public class TextMesh : Component {
		public string text;
	}

	public class GUIText : Behaviour {
		public string text;
	}

	public class Sprite : Object {
	}

	/// <summary>
	/// Clips last one second. A clip may carry a curve on the alpha of its object's SpriteRenderer;
	/// a clip without one is a blank placeholder that only runs its time.
	/// </summary>
	public class Animation : Behaviour {
		public string clip;
		public string playing;
		float time;
		Dictionary<string, float[]> alpha = new Dictionary<string, float[]>();

		public void AddClip (string name, params float[] fromTo) {
			alpha[name] = fromTo;
			if (clip == null) {
				clip = name;
			}
		}

		public void Play () {
			Play(clip);
		}

		public void Play (string name) {
			if (playing != name && alpha.ContainsKey(name)) {
				playing = name;
				time = 0;
			}
		}

		internal void Advance () {
			if (playing == null) {
				return;
			}
			time = Math.Min(time + Time.deltaTime, 1);
			float[] curve = alpha[playing];
			if (curve.Length == 2) {
				SpriteRenderer r = GetComponent<SpriteRenderer>();
				r.color = new Color(r.color.r, r.color.g, r.color.b, curve[0] + (curve[1] - curve[0]) * time);
			}
			if (time >= 1) {
				playing = null;
			}
		}
	}
}

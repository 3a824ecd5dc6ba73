// Stand-in for the Unity engine's assets and built-in components (audio, sprites, animation,
// 2D physics and UI): only the members src/ calls. Not Unity: nothing is drawn or simulated;
// sounds and animation triggers print what would play.
using System;

namespace UnityEngine
{
	public class AudioClip : Object {
	}

	public class Sprite : Object {
	}

	public class AudioSource : Behaviour {
		public static void PlayClipAtPoint (AudioClip clip, Vector3 position, float volume = 1) {
			Console.WriteLine("sound: " + clip.name);
		}

		public void Play () {
			Console.WriteLine("sound: " + gameObject.name + " plays");
		}

		public void Stop () {
			Console.WriteLine("sound: " + gameObject.name + " stops");
		}
	}

	public class SpriteRenderer : Component {
		public Sprite sprite;
	}

	public class Animator : Behaviour {
		public void SetTrigger (string name) {
			Console.WriteLine("animation: " + gameObject.name + " " + name);
		}
	}

	public enum ForceMode2D {
		Impulse
	}

	/// <summary>
	/// Keeps velocity and rotation; an impulse adds to the velocity (mass 1). No gravity or contact
	/// is simulated.
	/// </summary>
	public class Rigidbody2D : Component {
		public Vector2 velocity;
		public float rotation;

		public void AddForce (Vector2 force, ForceMode2D mode) {
			velocity = velocity + force;
		}
	}

	public class Collider2D : Behaviour {
	}

	public class Collision2D {
		public GameObject gameObject;
	}
}

namespace UnityEngine.UI
{
	public class Text : Component {
		public string text;
	}

	public class Image : Component {
		public Sprite sprite;
	}
}

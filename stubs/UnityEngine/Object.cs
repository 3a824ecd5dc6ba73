// Stand-in for the Unity engine's object model (UnityEngine.Object, GameObject, Component and the
// script base classes): live objects, their components and the searches src/ makes. Not Unity;
// only the members src/ calls, plus what the engine player in Engine.cs needs to build scenes.
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
	public class Object {
		public string name;

		public static Object Instantiate (Object original, Vector3 position, Quaternion rotation) {
			GameObject prefab = (GameObject)original;
			GameObject clone = new GameObject(prefab.name + "(Clone)", true) { tag = prefab.tag };
			clone.components.Clear();
			foreach (Component c in prefab.components) {
				Component copy = c.Copy();
				copy.gameObject = clone;
				clone.components.Add(copy);
				if (copy is Transform t) {clone.transform = t;}
			}
			clone.transform.position = position;
			foreach (Component c in clone.components) {Engine.Wake(c);}
			return clone;
		}

		public static void Destroy (Object obj) {
			Engine.Remove((GameObject)obj);
		}

		public static void DontDestroyOnLoad (Object target) {
			(target as GameObject ?? ((Component)target).gameObject).kept = true;
		}

		public static T FindObjectOfType<T> () where T : Object {
			return Engine.objects.Where(go => go.activeInHierarchy).SelectMany(go => go.components).OfType<T>().FirstOrDefault();
		}
	}

	public class Component : Object {
		public GameObject gameObject;
		public Transform transform { get { return gameObject.transform; } }
		public string tag { get { return gameObject.tag; } }

		public T GetComponent<T> () { return gameObject.GetComponent<T>(); }
		public T GetComponentInChildren<T> () { return gameObject.GetComponentInChildren<T>(); }

		internal Component Copy () { return (Component)MemberwiseClone(); }
	}

	public class Behaviour : Component {
		public bool enabled = true;
	}

	public class MonoBehaviour : Behaviour {
	}

	public class Transform : Component {
		public Vector3 position;
		public Transform parent;
	}

	public class RectTransform : Transform {
		public Vector3 localPosition;
	}

	public class GameObject : Object {
		public string tag = "Untagged";
		public Transform transform;
		internal readonly List<Component> components = new List<Component>();
		internal bool active = true;
		internal bool kept;

		public GameObject (string name) : this(name, true) {
		}

		internal GameObject (string name, bool live) {
			this.name = name;
			if (live) {Engine.objects.Add(this);}
			transform = AddComponent<Transform>();
		}

		public GameObject gameObject { get { return this; } }

		public bool activeInHierarchy { get { return active && (transform.parent == null || transform.parent.gameObject.activeInHierarchy); } }

		public static GameObject Find (string name) {
			return Engine.objects.FirstOrDefault(go => go.name == name && go.activeInHierarchy);
		}

		public static GameObject FindGameObjectWithTag (string tag) {
			return Engine.objects.FirstOrDefault(go => go.tag == tag && go.activeInHierarchy);
		}

		/// <summary>
		/// A new component of a live object wakes at once, unless its scene is still being built.
		/// A Transform (a RectTransform for UI) takes the place of the object's transform.
		/// </summary>
		public T AddComponent<T> () where T : Component, new() {
			T c = new T { gameObject = this };
			if (c is Transform t) {
				components.Remove(transform);
				transform = t;
			}
			components.Add(c);
			if (Engine.objects.Contains(this) && !Engine.loading) {Engine.Wake(c);}
			return c;
		}

		public T GetComponent<T> () {
			return components.OfType<T>().FirstOrDefault();
		}

		public T GetComponentInChildren<T> () {
			return components.OfType<T>().Concat(Engine.objects.Where(go => go.transform.parent == transform).Select(go => go.GetComponentInChildren<T>())).FirstOrDefault(c => c != null);
		}

		public void SetActive (bool value) {
			if (active == value) {return;}
			active = value;
			foreach (Component c in components.ToArray()) {Engine.Call(c, value ? "OnEnable" : "OnDisable");}
		}

		/// <summary>
		/// Calls the method on every script of this object that has it, as the engine does for its
		/// messages (OnMouseDown, OnCollisionEnter2D, OnTriggerExit2D).
		/// </summary>
		public void SendMessage (string methodName, object value = null) {
			foreach (Component c in components.ToArray()) {Engine.Call(c, methodName, value);}
		}
	}
}

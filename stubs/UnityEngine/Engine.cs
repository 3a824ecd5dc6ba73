// Stand-in for the Unity engine player (the runtime that loads scenes and runs frames). Not Unity:
// it calls the scripts' magic methods by name, keeps game time in fixed steps of 0.02 s and loads
// the scenes that the example registers in the order of the build (Menu 0, Game 1).
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
	public static class Engine {
		const float fixedStep = 0.02f;

		public static readonly List<GameObject> objects = new List<GameObject>();
		public static bool quit;
		internal static bool loading;
		internal static int pending = -1;
		internal static readonly List<string> names = new List<string>();
		static readonly List<Action> builders = new List<Action>();
		static readonly HashSet<Component> started = new HashSet<Component>();
		static readonly Dictionary<(Type, string), MethodInfo> methods = new Dictionary<(Type, string), MethodInfo>();

		public static string scene { get { return names[Application.loadedLevel]; } }

		/// <summary>
		/// Adds a scene to the build; the builder creates its objects as the Inspector wired them.
		/// </summary>
		public static void AddScene (string name, Action build) {
			names.Add(name);
			builders.Add(build);
		}

		/// <summary>
		/// An asset such as a prefab: not live until Instantiate clones it.
		/// </summary>
		public static GameObject Prefab (string name) {
			return new GameObject(name, false);
		}

		/// <summary>
		/// Starts the game afresh with the scene given, as the player does when the program starts.
		/// </summary>
		public static void Play (string name) {
			foreach (GameObject go in objects.ToArray()) {Remove(go);}
			quit = false;
			pending = -1;
			Time.timeScale = 1;
			Load(names.IndexOf(name));
			EndOfFrame();
		}

		/// <summary>
		/// Runs that much game time, one frame a fixed step. While timeScale is 0 the frames go on,
		/// but FixedUpdate is not called and Update sees a deltaTime of 0.
		/// </summary>
		public static void Wait (float seconds) {
			for (int i = (int)Math.Round(seconds / fixedStep); i > 0; i--) {
				Send(null);
				if (Time.timeScale > 0) {
					Time.deltaTime = fixedStep;
					Send("FixedUpdate");
				}
				Time.deltaTime = fixedStep * Time.timeScale;
				Send("Update");
				EndOfFrame();
			}
		}

		/// <summary>
		/// Loads the scene that Application.LoadLevel asked for, then starts its scripts.
		/// </summary>
		public static void EndOfFrame () {
			if (pending >= 0) {
				int index = pending;
				pending = -1;
				foreach (GameObject go in objects.ToArray()) {
					if (!go.kept) {Remove(go);}
				}
				Load(index);
			}
			Send(null);
		}

		static void Load (int index) {
			Application.loadedLevel = index;
			int first = objects.Count;
			loading = true;
			builders[index]();
			loading = false;
			foreach (GameObject go in objects.Skip(first).ToArray()) {
				foreach (Component c in go.components.ToArray()) {Wake(c);}
			}
		}

		internal static void Wake (Component c) {
			Call(c, "Awake");
			if (c.gameObject.activeInHierarchy) {Call(c, "OnEnable");}
		}

		internal static void Remove (GameObject go) {
			if (!objects.Contains(go)) {return;}
			if (go.activeInHierarchy) {
				foreach (Component c in go.components) {Call(c, "OnDisable");}
			}
			objects.Remove(go);
		}

		/// <summary>
		/// Calls the method on every enabled script of every active object, after Start for a script
		/// that has not started yet. With no method name it only starts them.
		/// </summary>
		static void Send (string method) {
			foreach (GameObject go in objects.ToArray()) {
				foreach (Component c in go.components.ToArray()) {
					if (!objects.Contains(go) || !go.activeInHierarchy || (c is Behaviour b && !b.enabled)) {continue;}
					if (started.Add(c)) {Call(c, "Start");}
					if (method != null) {Call(c, method);}
				}
			}
		}

		/// <summary>
		/// Calls a script's method by name, private or not, with the argument if it takes one.
		/// </summary>
		internal static void Call (Component c, string method, object value = null) {
			if (!(c is MonoBehaviour)) {return;}
			if (!methods.TryGetValue((c.GetType(), method), out MethodInfo m)) {
				m = c.GetType().GetMethod(method, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
				methods[(c.GetType(), method)] = m;
			}
			m?.Invoke(c, BindingFlags.DoNotWrapExceptions, null, m.GetParameters().Length == 0 ? null : new[] { value }, null);
		}
	}
}

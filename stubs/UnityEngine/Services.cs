// Stand-in for the Unity engine's services: PlayerPrefs, Application, Resources, Debug, Social and
// the Android bridge. Not Unity; only the members src/ calls. Nothing runs on a device: the
// Android objects print what they are made with and what is called on them.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;

namespace UnityEngine
{
	/// <summary>
	/// Ints kept in memory and in a small file in the working directory, so they outlive the
	/// program.
	/// </summary>
	public static class PlayerPrefs {
		const string file = "PlayerPrefs.txt";
		static readonly Dictionary<string, int> values = File.Exists(file) ? File.ReadAllLines(file).Select(line => line.Split('=')).ToDictionary(pair => pair[0], pair => int.Parse(pair[1])) : new Dictionary<string, int>();

		public static int GetInt (string key, int defaultValue) {
			return values.TryGetValue(key, out int value) ? value : defaultValue;
		}

		public static void SetInt (string key, int value) {
			values[key] = value;
			File.WriteAllLines(file, values.Select(pair => pair.Key + "=" + pair.Value));
		}
	}

	public static class Application {
		public static int loadedLevel { get; internal set; }

		/// <summary>
		/// The scene loads at the end of the frame.
		/// </summary>
		public static void LoadLevel (string name) {
			LoadLevel(Engine.names.IndexOf(name));
		}

		public static void LoadLevel (int index) {
			Engine.pending = index;
		}

		public static void Quit () {
			Console.WriteLine("quit");
			Engine.quit = true;
		}
	}

	/// <summary>
	/// The art and sound files are missing: an asset is made, named after its path, and nothing is
	/// read.
	/// </summary>
	public static class Resources {
		public static T Load<T> (string path) where T : Object, new() {
			return new T { name = path.Substring(path.LastIndexOf('/') + 1) };
		}
	}

	public static class Debug {
		public static void Log (object message) {
			Console.WriteLine("log: " + message);
		}
	}

	public static class Social {
		public static SocialPlatforms.ISocialPlatform Active { get; set; }

		public static void ReportProgress (string achievementID, double progress, Action<bool> callback) {
			Active.ReportProgress(achievementID, progress, callback);
		}

		public static void ReportScore (long score, string board, Action<bool> callback) {
			Active.ReportScore(score, board, callback);
		}

		public static void ShowAchievementsUI () {
			Active.ShowAchievementsUI();
		}
	}

	public class AndroidJavaObject {
		protected string className;

		protected AndroidJavaObject () {
		}

		public AndroidJavaObject (string className, params object[] args) {
			this.className = className;
			Console.WriteLine("android: new " + className + "(" + string.Join(", ", args) + ")");
		}

		public void Call (string methodName, params object[] args) {
			Console.WriteLine("android: " + className + "." + methodName + "(" + string.Join(", ", args) + ")");
		}

		public override string ToString () {
			return className;
		}
	}

	public class AndroidJavaClass : AndroidJavaObject {
		public AndroidJavaClass (string className) {
			this.className = className;
		}

		/// <summary>
		/// The static field stands for an object of the device, named after the field.
		/// </summary>
		public T GetStatic<T> (string fieldName) {
			return (T)(object)new AndroidJavaClass(className + "." + fieldName);
		}
	}
}

namespace UnityEngine.SocialPlatforms
{
	using System;

	public interface ISocialPlatform {
		ILocalUser localUser { get; }
		void ReportProgress (string achievementID, double progress, Action<bool> callback);
		void ReportScore (long score, string board, Action<bool> callback);
		void ShowAchievementsUI ();
	}

	public interface ILocalUser {
		bool authenticated { get; }
		string userName { get; }
		void Authenticate (Action<bool> callback);
	}
}

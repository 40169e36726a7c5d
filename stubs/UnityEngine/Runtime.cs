// Stand-in for UnityEngine (engine not rebuilt): Application, Debug, PlayerPrefs, Resources, Screen, Handheld, the Android bridge and small engine types.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Text.Json;

namespace UnityEngine {
	public enum LogType { Error, Assert, Warning, Log, Exception }
	public enum NetworkReachability { NotReachable, ReachableViaCarrierDataNetwork, ReachableViaLocalAreaNetwork }

	public static class Debug {
		public static void Log (object message) { Write (Text (message), LogType.Log); }
		/// <summary>
		/// The line handed to the log callback keeps this "Warning: " prefix (and "Error: " below)
		/// and gets an empty stack trace, where Unity passes the bare message with its stack trace.
		/// </summary>
		public static void LogWarning (object message) { Write ("Warning: " + Text (message), LogType.Warning); }
		public static void LogError (object message) { Write ("Error: " + Text (message), LogType.Error); }
		public static void LogException (Exception exception) { Engine.LogException (exception); }
		static string Text (object message) { return message == null ? "Null" : message.ToString (); }
		internal static void Write (string line, LogType type) {
			Engine.Write (line);
			if (Application.logCallback != null) Application.logCallback (line, "", type);
		}
	}

	public static class Application {
		public delegate void LogCallback (string condition, string stackTrace, LogType type);
		internal static LogCallback logCallback;

		public static string persistentDataPath { get { return Engine.DataPath; } }
		/// <summary>
		/// Fixed answers: the platform always reads as Android and isEditor as false, whatever
		/// machine runs the code.
		/// </summary>
		public static RuntimePlatform platform { get { return RuntimePlatform.Android; } }
		public static string identifier { get { return "com.local.fightgame"; } }
		public static bool isEditor { get { return false; } }
		public static bool isPlaying { get { return true; } }
		public static NetworkReachability internetReachability {
			get { return Engine.Server != null ? NetworkReachability.ReachableViaLocalAreaNetwork : NetworkReachability.NotReachable; }
		}
		/// <summary>
		/// Only a line is written: no browser opens, and Quit does not stop the program.
		/// </summary>
		public static void OpenURL (string url) { Engine.Write ("[OpenURL] " + url); }
		public static void Quit () { Engine.Write ("[Quit]"); }
		public static void LoadLevel (string name) { Engine.LoadScene (name); }
		public static AsyncOperation LoadLevelAsync (string name) { return SceneManagement.SceneManager.LoadSceneAsync (name); }
		public static void RegisterLogCallback (LogCallback handler) { logCallback = handler; }
	}

	// Kept in playerprefs.json in the data folder, written on every change.
	public static class PlayerPrefs {
		static Dictionary<string, string> values;
		static string FilePath { get { return Path.Combine (Engine.DataPath, "playerprefs.json"); } }
		internal static void Load () {
			values = File.Exists (FilePath) ? JsonSerializer.Deserialize<Dictionary<string, string>> (File.ReadAllText (FilePath)) : new Dictionary<string, string> ();
		}
		static Dictionary<string, string> Values { get { if (values == null) Load (); return values; } }
		static string Get (string key, char type) {
			string v;
			return Values.TryGetValue (key, out v) && v[0] == type ? v.Substring (2) : null;
		}
		/// <summary>
		/// Each set rewrites the whole file at once, where Unity keeps changes in memory until Save
		/// is called or the application quits.
		/// </summary>
		static void Set (string key, char type, string value) { Values[key] = type + ":" + value; Save (); }

		public static int GetInt (string key) { return GetInt (key, 0); }
		public static int GetInt (string key, int defaultValue) { string v = Get (key, 'i'); return v == null ? defaultValue : int.Parse (v, CultureInfo.InvariantCulture); }
		public static float GetFloat (string key) { return GetFloat (key, 0f); }
		public static float GetFloat (string key, float defaultValue) { string v = Get (key, 'f'); return v == null ? defaultValue : float.Parse (v, CultureInfo.InvariantCulture); }
		public static string GetString (string key) { return GetString (key, ""); }
		public static string GetString (string key, string defaultValue) { return Get (key, 's') ?? defaultValue; }
		public static void SetInt (string key, int value) { Set (key, 'i', value.ToString (CultureInfo.InvariantCulture)); }
		public static void SetFloat (string key, float value) { Set (key, 'f', value.ToString ("R", CultureInfo.InvariantCulture)); }
		public static void SetString (string key, string value) { Set (key, 's', value); }
		public static bool HasKey (string key) { return Values.ContainsKey (key); }
		public static void DeleteAll () { Values.Clear (); Save (); }
		public static void Save () { File.WriteAllText (FilePath, JsonSerializer.Serialize (Values)); }
	}

	// The host registers prefabs by path; the first Load after a Reset makes the template (outside the scene) and keeps it.
	public static class Resources {
		static readonly Dictionary<string, Func<Object>> factories = new Dictionary<string, Func<Object>> (StringComparer.OrdinalIgnoreCase);
		static readonly Dictionary<string, Object> cache = new Dictionary<string, Object> (StringComparer.OrdinalIgnoreCase);

		public static void Register (string path, Func<Object> factory) { factories[path] = factory; cache.Remove (path); }
		internal static void Reset () { cache.Clear (); }

		public static Object Load (string path) { return Load (path, typeof (Object)); }
		public static T Load<T> (string path) where T : Object { return Load (path, typeof (T)) as T; }
		public static Object Load (string path, Type type) {
			Object o;
			if (!cache.TryGetValue (path, out o) && factories.ContainsKey (path)) {
				Engine.templateDepth++;
				try { o = factories[path] (); } finally { Engine.templateDepth--; }
				cache[path] = o;
			}
			if (o != null) {
				if (type.IsInstanceOfType (o)) return o;
				return o is GameObject && typeof (Component).IsAssignableFrom (type) ? ((GameObject)o).GetComponent (type) : null;
			}
			// Unity gives null for any path with nothing at it, but here only these types get
			// null, with a warning. Any other type falls through to a blank placeholder.
			if (type == typeof (Object) || type == typeof (GameObject) || typeof (Component).IsAssignableFrom (type) || type.IsAbstract) {
				Debug.LogWarning ("Resources.Load: nothing at '" + path + "' (" + type.Name + ")");
				return null;
			}
			string key = path + "|" + type.FullName;   // blank art placeholder, one per path and type
			if (!cache.TryGetValue (key, out o)) {
				o = (Object)Activator.CreateInstance (type, true);
				o.name = path.Substring (path.LastIndexOf ('/') + 1);
				cache[key] = o;
			}
			return o;
		}
		// Everything registered in the folder (and below), in path order.
		public static Object[] LoadAll (string path) { return LoadAll (path, typeof (Object)); }
		public static T[] LoadAll<T> (string path) where T : Object { return Array.ConvertAll (LoadAll (path, typeof (T)), o => (T)o); }
		public static Object[] LoadAll (string path, Type type) {
			var paths = new List<string> ();
			foreach (string p in factories.Keys) if (p.StartsWith (path.TrimEnd ('/') + "/", StringComparison.OrdinalIgnoreCase)) paths.Add (p);
			paths.Sort (StringComparer.OrdinalIgnoreCase);
			var found = new List<Object> ();
			foreach (string p in paths) {
				Object o = Load (p, type);
				if (o != null) found.Add (o);
			}
			return found.ToArray ();
		}
		/// <summary>
		/// Nothing is unloaded, and the operation is already finished when returned.
		/// </summary>
		public static AsyncOperation UnloadUnusedAssets () { var op = new AsyncOperation (); op.Finish (); return op; }
	}

	public static class Screen {
		public static int width { get; private set; } = 1920;
		public static int height { get; private set; } = 1080;
		/// <summary>
		/// The fullscreen argument is ignored, and only the two stored sizes change.
		/// </summary>
		public static void SetResolution (int width, int height, bool fullscreen) { Screen.width = width; Screen.height = height; }
	}

	public static class Handheld {
		public static bool PlayFullScreenMovie (string path, Color bgColor, FullScreenMovieControlMode controlMode) {
			Engine.Write ("[movie] " + path + " (" + controlMode + ")");
			return true;
		}
	}

	// The Android bridge is not rebuilt: only the device id (Settings.Secure "android_id") is answered, from GAME_DEVICE_ID.
	public class AndroidJavaObject : IDisposable {
		readonly string className;
		public AndroidJavaObject (string className, params object[] args) { this.className = className; }
		public T Call<T> (string methodName, params object[] args) { return Answer<T> (className + "." + methodName, args); }
		public T CallStatic<T> (string methodName, params object[] args) { return Answer<T> (className + "." + methodName, args); }
		public T GetStatic<T> (string fieldName) { return Answer<T> (className + "." + fieldName, new object[0]); }
		static T Answer<T> (string member, object[] args) {
			if (member == "android.provider.Settings$Secure.getString" && args.Length > 0 && (args[args.Length - 1] as string) == "android_id")
				return (T)(object)Engine.DeviceId;
			if (typeof (T) == typeof (AndroidJavaObject)) return (T)(object)new AndroidJavaObject (member);
			return default (T);
		}
		public void Dispose () { }
	}
	public class AndroidJavaClass : AndroidJavaObject {
		public AndroidJavaClass (string className) : base (className) { }
	}

	public class ScriptableObject : Object { }

	[AttributeUsage (AttributeTargets.Field)]
	public class RangeAttribute : Attribute {
		public readonly float min, max;
		public RangeAttribute (float min, float max) { this.min = min; this.max = max; }
	}
}

namespace UnityEngine.Events {
	public delegate void UnityAction ();

	public class UnityEvent {
		readonly List<UnityAction> listeners = new List<UnityAction> ();
		public void AddListener (UnityAction call) { listeners.Add (call); }
		public void RemoveListener (UnityAction call) { listeners.Remove (call); }
		public void RemoveAllListeners () { listeners.Clear (); }
		public void Invoke () { foreach (UnityAction a in listeners.ToArray ()) a (); }
		internal UnityEvent Copy () { var e = (UnityEvent)Activator.CreateInstance (GetType (), true); e.listeners.AddRange (listeners); return e; }
	}
}

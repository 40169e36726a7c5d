// Stand-in for UnityEngine (engine not rebuilt): the player loop on a simulated clock (life-cycle messages, coroutines, scene loads, Instantiate, Destroy, log).
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Reflection;

namespace UnityEngine {
	public static class Engine {
		/// <summary>
		/// Every Step advances time by exactly this, whatever real time passed, while Unity's
		/// deltaTime follows real frame time.
		/// </summary>
		public const float FrameTime = 1f / 30f;
		public static readonly List<string> Log = new List<string> ();
		public static string ActiveScene { get; private set; } = "";

		static readonly Dictionary<string, Action> builders = new Dictionary<string, Action> ();
		static readonly List<GameObject> objects = new List<GameObject> ();
		static readonly List<MonoBehaviour> scripts = new List<MonoBehaviour> ();
		static readonly List<Animator> animators = new List<Animator> ();
		static readonly List<Coroutine> coroutines = new List<Coroutine> ();
		static readonly List<Object> toDestroy = new List<Object> ();
		static readonly List<KeyValuePair<Object, float>> timedDestroy = new List<KeyValuePair<Object, float>> ();
		static readonly Dictionary<string, MethodInfo> messages = new Dictionary<string, MethodInfo> ();
		static int busy;                       // > 0 inside a frame or a load: destroys and loads wait for its end
		static List<MonoBehaviour> built;      // components a scene builder created (Awake/OnEnable wait)
		static string pendingScene;
		static readonly List<AsyncOperation> pendingOps = new List<AsyncOperation> ();
		internal static int templateDepth;     // > 0 while Resources makes a template
		internal static string DataPath, Server, DeviceId;

		static Engine () { ReadSettings (); }
		static void ReadSettings () {
			DataPath = Environment.GetEnvironmentVariable ("GAME_DATA");
			if (string.IsNullOrEmpty (DataPath)) DataPath = Path.Combine (Environment.GetFolderPath (Environment.SpecialFolder.UserProfile), ".game-data");
			Directory.CreateDirectory (DataPath);
			Server = Environment.GetEnvironmentVariable ("GAME_SERVER");
			if (string.IsNullOrEmpty (Server)) Server = null;
			DeviceId = Environment.GetEnvironmentVariable ("GAME_DEVICE_ID");
			if (string.IsNullOrEmpty (DeviceId)) DeviceId = "local-device-0001";
		}

		public static void Reset () {
			foreach (GameObject go in objects) {
				go.destroyed = true;
				foreach (Component c in go.components) c.destroyed = true;
			}
			objects.Clear (); scripts.Clear (); animators.Clear (); coroutines.Clear (); toDestroy.Clear (); timedDestroy.Clear ();
			pendingScene = null; pendingOps.Clear (); built = null; busy = 0; templateDepth = 0;
			ActiveScene = "";
			Log.Clear ();
			Time.Reset ();
			Random.Reset ();
			Social.Reset ();
			Purchasing.TestStore.Reset ();
			Input.Reset ();
			Resources.Reset ();
			Screen.SetResolution (1920, 1080, true);
			Application.logCallback = null;
			ReadSettings ();
			PlayerPrefs.Load ();
		}

		public static void Write (string line) { Log.Add (line); Console.WriteLine (line); }
		internal static void LogException (Exception e) {
			if (e is TargetInvocationException && e.InnerException != null) e = e.InnerException;
			string stack = string.Join ("\n", Array.FindAll ((e.StackTrace ?? "").Split ('\n'), l => !l.Contains (" System.Reflection.")));
			Debug.Write ("Exception: " + e.GetType ().FullName + ": " + e.Message + "\n" + stack.TrimEnd (), LogType.Exception);
		}

		// ---- frames ----
		public static void Step () {
			busy++;
			Time.Advance (FrameTime);
			Input.NextFrame ();
			for (int i = timedDestroy.Count - 1; i >= 0; i--)
				if (timedDestroy[i].Value <= Time.time) { Destroy (timedDestroy[i].Key, 0f); timedDestroy.RemoveAt (i); }
			foreach (MonoBehaviour m in scripts.ToArray ())
				if (!m.destroyed && m.onEnabled && !m.started) {
					m.started = true;
					var routine = Call (m, "Start") as IEnumerator;
					if (routine != null) StartCoroutine (m, routine, null);
				}
			Flush ();
			while (Time.TakeFixedStep ()) { Broadcast ("FixedUpdate"); Flush (); }
			Time.inFixed = false;
			Broadcast ("Update"); Flush ();
			foreach (Coroutine co in coroutines.ToArray ()) {
				if (co.done) continue;
				if (co.owner.destroyed || (co.invoke == null && !co.owner.owner.activeInHierarchy)) co.done = true;
				else if (Time.frameCount > co.waitFrame && co.Ready ()) {
					if (co.invoke == null) Advance (co);
					else { co.done = true; Call (co.owner, co.invoke); }
				}
			}
			coroutines.RemoveAll (c => c.done);
			Flush ();
			foreach (Animator a in Animators ()) if (a.isActiveAndEnabled) a.Move (Time.deltaTime);
			Flush ();
			Broadcast ("LateUpdate"); Flush ();
			// This calls OnGUI once per frame, while Unity calls it several times per frame, once
			// per GUI event.
			Broadcast ("OnGUI"); Flush ();
			busy--;
			if (pendingScene != null) DoLoad ();
		}

		public static void Run (float seconds) {
			int frames = (int)Math.Ceiling (seconds / FrameTime - 0.001);
			for (int i = 0; i < frames; i++) Step ();
		}

		static void Broadcast (string message) {
			foreach (MonoBehaviour m in scripts.ToArray ())
				if (!m.destroyed && m.started && m.onEnabled) Call (m, message);
		}

		// An animation event: the method called on each script of the object that has it.
		internal static void SendEvent (GameObject go, string method) {
			foreach (Component c in go.components.ToArray ())
				if (c is MonoBehaviour && !c.destroyed) Call ((MonoBehaviour)c, method);
		}
		internal static Animator[] Animators () {
			return animators.FindAll (a => !a.destroyed && !a.owner.template).ToArray ();   // Flush drops the destroyed
		}

		// Calls a parameterless message method (any access, declared on the script's class or a base class).
		static object Call (MonoBehaviour m, string message) {
			string key = m.GetType ().FullName + ":" + message;
			MethodInfo mi;
			if (!messages.TryGetValue (key, out mi)) {
				for (Type t = m.GetType (); mi == null && t != typeof (MonoBehaviour); t = t.BaseType)
					mi = t.GetMethod (message, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly, null, Type.EmptyTypes, null);
				messages[key] = mi;
			}
			if (mi == null) return null;
			try { return mi.Invoke (m, null); } catch (Exception e) { LogException (e); return null; }
		}

		// ---- objects and life cycle ----
		internal static void Created (GameObject go) {
			objects.Add (go);
			if (templateDepth > 0) go.template = true;
		}

		// Every live object of the loaded scenes (active or not; Resources templates excluded), in creation order.
		public static List<GameObject> SceneObjects () { return objects.FindAll (go => !go.destroyed && !go.template); }

		internal static void Added (Component c) {
			if (c is Animator) animators.Add ((Animator)c);
			var m = c as MonoBehaviour;
			if (m == null) return;
			scripts.Add (m);
			if (built != null && !m.owner.template) { m.deferred = true; built.Add (m); return; }
			m.deferred = false;
			Refresh (m);
		}

		// Brings a script's Awake/OnEnable/OnDisable state in line with its enabled flag and its object's active state.
		internal static void Refresh (Component c) {
			var m = c as MonoBehaviour;
			if (m == null || m.destroyed || m.deferred || m.owner.template) return;
			bool active = m.owner.activeInHierarchy;
			if (active && !m.awoken) { m.awoken = true; Call (m, "Awake"); if (m.destroyed) return; }
			bool want = m.isEnabled && m.owner.activeInHierarchy;
			if (want && !m.onEnabled) { m.onEnabled = true; Call (m, "OnEnable"); }
			else if (!want && m.onEnabled) { m.onEnabled = false; Call (m, "OnDisable"); }
		}
		internal static void Refresh (GameObject go) {
			foreach (Component c in go.components.ToArray ()) Refresh (c);
			if (!go.activeInHierarchy)
				foreach (Coroutine co in coroutines) if (co.owner.owner == go && co.invoke == null) co.done = true;
			for (int i = 0; i < go.transform.childCount; i++) Refresh (go.transform.GetChild (i).gameObject);
		}

		internal static void Destroy (Object obj, float t) {
			if (!obj) return;
			if (t > 0) timedDestroy.Add (new KeyValuePair<Object, float> (obj, Time.time + t));
			else if (busy > 0) { if (!toDestroy.Contains (obj)) toDestroy.Add (obj); }
			else DestroyNow (obj);
		}
		static void Flush () {
			while (toDestroy.Count > 0) {
				Object[] list = toDestroy.ToArray ();
				toDestroy.Clear ();
				foreach (Object o in list) DestroyNow (o);
			}
			scripts.RemoveAll (m => m.destroyed);
			animators.RemoveAll (a => a.destroyed);
			objects.RemoveAll (go => go.destroyed);
		}
		static void DestroyNow (Object obj) {
			if (obj.destroyed) return;
			var go = obj as GameObject;
			if (go != null) {
				var tree = new List<GameObject> ();
				Gather (go.transform, tree);
				foreach (GameObject g in tree) foreach (Component c in g.components.ToArray ()) Disable (c);
				foreach (GameObject g in tree) foreach (Component c in g.components.ToArray ()) Kill (c);
				go.transform.Detach ();
				foreach (GameObject g in tree) { g.destroyed = true; g.components.Clear (); }
			} else if (obj is Transform) {
				Debug.LogError ("Destroying the transform component is not permitted. Destroy the GameObject instead.");
			} else if (obj is Component) {
				var c = (Component)obj;
				Disable (c); Kill (c);
				c.owner.components.Remove (c);
			} else obj.destroyed = true;
		}
		static void Gather (Transform t, List<GameObject> list) {
			list.Add (t.gameObject);
			for (int i = 0; i < t.childCount; i++) Gather (t.GetChild (i), list);
		}
		static void Disable (Component c) {
			var m = c as MonoBehaviour;
			if (m != null && m.onEnabled) { m.onEnabled = false; Call (m, "OnDisable"); }
		}
		static void Kill (Component c) {
			if (c.destroyed) return;
			var m = c as MonoBehaviour;
			if (m != null && m.awoken) Call (m, "OnDestroy");
			c.destroyed = true;
			foreach (Coroutine co in coroutines) if (co.owner == c) co.done = true;
		}

		// ---- Instantiate ----
		internal static Object Clone (Object original, Transform parent, Vector3? position, Quaternion? rotation) {
			if (!original) throw new ArgumentException ("The Object you want to instantiate is null.");
			GameObject src = original as GameObject ?? (original is Component ? ((Component)original).gameObject : null);
			if (src == null) return original.CopyAsset ();
			var map = new Dictionary<object, object> (ReferenceEqualityComparer.Instance);
			var sources = new List<Component> ();
			GameObject root = CloneTree (src.transform, parent, map, sources);
			root.name = src.name + "(Clone)";
			if (position.HasValue) { root.transform.position = position.Value; root.transform.rotation = rotation.Value; }
			foreach (Component c in sources) CopyFields (c, (Component)map[c], map);
			foreach (Component c in sources) Added ((Component)map[c]);
			return (Object)map[original];
		}
		static GameObject CloneTree (Transform st, Transform parent, Dictionary<object, object> map, List<Component> sources) {
			GameObject sg = st.gameObject;
			var go = new GameObject (sg.name, st is RectTransform ? new[] { typeof (RectTransform) } : new Type[0]);
			go.tag = sg.tag; go.activeFlag = sg.activeFlag;
			Transform t = go.transform;
			t.SetParent (parent, false);
			t.localPosition = st.localPosition; t.localRotation = st.localRotation; t.localScale = st.localScale;
			if (st is RectTransform) ((RectTransform)t).sizeDelta = ((RectTransform)st).sizeDelta;
			map[sg] = go; map[st] = t;
			foreach (Component sc in sg.components) {
				if (sc is Transform) continue;
				var c = (Component)Activator.CreateInstance (sc.GetType (), true);
				c.owner = go; c.deferred = true;
				go.components.Add (c);
				map[sc] = c; sources.Add (sc);
			}
			for (int i = 0; i < st.childCount; i++) CloneTree (st.GetChild (i), t, map, sources);
			return go;
		}
		// Copies what Unity would serialize: every field of engine types, public fields of scripts;
		// references into the cloned hierarchy point to the clones (also inside arrays and lists).
		static void CopyFields (Component from, Component to, Dictionary<object, object> map) {
			if (from is Behaviour) ((Behaviour)to).isEnabled = ((Behaviour)from).isEnabled;
			for (Type t = from.GetType (); t != typeof (MonoBehaviour) && t != typeof (Behaviour) && t != typeof (Component); t = t.BaseType) {
				bool engineType = t.Assembly == typeof (Object).Assembly;
				foreach (FieldInfo f in t.GetFields (BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly)) {
					// Only public fields of scripts are copied here, while Unity also copies
					// private fields marked SerializeField.
					if (f.IsDefined (typeof (NonSerializedAttribute), false) || (!engineType && !f.IsPublic) || typeof (Delegate).IsAssignableFrom (f.FieldType)) continue;
					f.SetValue (to, Remap (f.GetValue (from), map));
				}
			}
		}
		static object Remap (object v, Dictionary<object, object> map) {
			object mapped;
			if (v == null) return null;
			if (v is Object) return map.TryGetValue (v, out mapped) ? mapped : v;
			if (v is Array) {
				var a = (Array)((Array)v).Clone ();
				if (!a.GetType ().GetElementType ().IsValueType)
					for (int i = 0; i < a.Length; i++) a.SetValue (Remap (a.GetValue (i), map), i);
				return a;
			}
			if (v is Events.UnityEvent) return ((Events.UnityEvent)v).Copy ();
			Type vt = v.GetType ();
			if (vt.IsGenericType && vt.GetGenericTypeDefinition () == typeof (List<>)) {
				var l = (IList)Activator.CreateInstance (vt);
				foreach (object e in (IList)v) l.Add (Remap (e, map));
				return l;
			}
			// Unity does not serialize dictionaries or sets, so its clones keep their own initial
			// values rather than copies.
			if (v is ICollection && vt.IsGenericType) return Activator.CreateInstance (vt, v);   // dictionaries, sets: own copy
			return v;
		}

		// ---- coroutines ----
		internal static Coroutine StartCoroutine (MonoBehaviour owner, IEnumerator routine, string methodName) {
			if (routine == null) { Debug.LogError ("Coroutine couldn't be started: routine is null"); return null; }
			if (!owner.owner.activeInHierarchy) {
				Debug.LogError ("Coroutine couldn't be started because the game object '" + owner.name + "' is inactive!");
				return null;
			}
			var co = new Coroutine { owner = owner, root = routine, methodName = methodName };
			co.stack.Push (routine);
			coroutines.Add (co);
			Advance (co);
			return co;
		}
		internal static void StopCoroutines (MonoBehaviour owner, Predicate<Coroutine> which) {
			foreach (Coroutine co in coroutines) if (co.owner == owner && co.invoke == null && which (co)) co.done = true;
		}
		// MonoBehaviour.Invoke: calls the method after the delay (scaled time), even if the object is deactivated meanwhile.
		internal static void Invoke (MonoBehaviour owner, string methodName, float delay) {
			coroutines.Add (new Coroutine { owner = owner, invoke = methodName, wait = new WaitForSeconds (delay), waitFrame = Time.frameCount, until = Time.time + delay });
		}
		// Runs the coroutine to its next yield; a yielded IEnumerator runs nested until it ends.
		static void Advance (Coroutine co) {
			while (true) {
				IEnumerator top = co.stack.Peek ();
				bool more;
				try { more = top.MoveNext (); } catch (Exception e) { LogException (e); co.done = true; return; }
				if (co.done) return;
				if (!more) {
					co.stack.Pop ();
					if (co.stack.Count == 0) { co.done = true; return; }
					continue;
				}
				object y = top.Current;
				if (y is IEnumerator) { co.stack.Push ((IEnumerator)y); continue; }
				co.wait = y;
				co.waitFrame = Time.frameCount;
				if (y is WaitForSeconds) co.until = Time.time + ((WaitForSeconds)y).seconds;
				return;
			}
		}

		// ---- scenes ----
		public static void RegisterScene (string name, Action build) { builders[name] = build; }
		public static void LoadScene (string name) { RequestLoad (name, null); }
		internal static void RequestLoad (string name, AsyncOperation op) {
			pendingScene = name;
			if (op != null) pendingOps.Add (op);
			// Outside Step the load runs at once, and inside it the load runs when Step ends.
			// Unity finishes a LoadScene call only in the next frame.
			if (busy == 0) DoLoad ();
		}
		static void DoLoad () {
			string name = pendingScene;
			AsyncOperation[] ops = pendingOps.ToArray ();
			pendingScene = null; pendingOps.Clear ();
			busy++;
			Write ("[scene] " + name);
			foreach (GameObject go in objects.ToArray ())
				if (!go.destroyed && !go.template && go.transform.parent == null && !go.keepOnLoad) DestroyNow (go);
			Flush ();
			Resources.Reset ();   // a single-scene load unloads the loaded assets: the next Load gets them fresh
			ActiveScene = name;
			built = new List<MonoBehaviour> ();
			Action build;
			if (builders.TryGetValue (name, out build)) {
				try { build (); } catch (Exception e) { LogException (e); }
			} else Write ("Scene '" + name + "' has no builder: loaded empty");
			List<MonoBehaviour> created = built;
			built = null;
			foreach (MonoBehaviour m in created) { m.deferred = false; Refresh (m); }
			Flush ();
			busy--;
			foreach (AsyncOperation op in ops) op.Finish ();
		}
	}

	public static class Time {
		static double now, fixedNow;
		static float delta;
		internal static bool inFixed;
		public static float timeScale = 1f;
		public static float fixedDeltaTime = 0.02f;
		public static int frameCount { get; private set; }
		public static float time { get { return (float)(inFixed ? fixedNow : now); } }
		public static float deltaTime { get { return inFixed ? fixedDeltaTime : delta; } }

		internal static void Reset () { now = fixedNow = 0; delta = 0; timeScale = 1f; fixedDeltaTime = 0.02f; frameCount = 0; inFixed = false; }
		internal static void Advance (float seconds) {
			frameCount++;
			// Nothing caps a frame's time here, so a large timeScale gives as many FixedUpdate
			// calls as fit. Unity caps each frame at Time.maximumDeltaTime.
			delta = seconds * timeScale; now += delta;
		}
		internal static bool TakeFixedStep () {
			inFixed = fixedNow + fixedDeltaTime <= now + 1e-6;
			if (inFixed) fixedNow += fixedDeltaTime;
			return inFixed;
		}
	}

	public class YieldInstruction { }

	public sealed class WaitForSeconds : YieldInstruction {
		internal readonly float seconds;
		public WaitForSeconds (float seconds) { this.seconds = seconds; }
	}

	public sealed class Coroutine : YieldInstruction {
		internal MonoBehaviour owner;
		internal IEnumerator root;
		internal string methodName, invoke;
		internal readonly Stack<IEnumerator> stack = new Stack<IEnumerator> ();
		internal object wait;
		internal int waitFrame;
		internal float until;
		internal bool done;
		internal bool Ready () {
			if (wait is WaitForSeconds) return Time.time >= until;
			if (wait is AsyncOperation) return ((AsyncOperation)wait).isDone;
			if (wait is Coroutine) return ((Coroutine)wait).done;
			return true;   // null, WWW (done when made) and anything else: the next frame
		}
	}

	public class AsyncOperation : YieldInstruction {
		public bool isDone { get; private set; }
		/// <summary>
		/// Progress is only ever 0 or 1 here, and the load completes in one go, while Unity reports
		/// in-between progress over several frames.
		/// </summary>
		public float progress { get { return isDone ? 1f : 0f; } }
		internal void Finish () { isDone = true; }
	}
}

namespace UnityEngine.SceneManagement {
	public struct Scene {
		public string name { get; internal set; }
	}

	public static class SceneManager {
		public static Scene GetActiveScene () { return new Scene { name = Engine.ActiveScene }; }
		public static void LoadScene (string sceneName) { if (Named (sceneName)) Engine.LoadScene (sceneName); }
		public static AsyncOperation LoadSceneAsync (string sceneName) {
			if (!Named (sceneName)) return null;
			var op = new AsyncOperation ();
			Engine.RequestLoad (sceneName, op);
			return op;
		}
		// As in Unity, an empty name loads nothing: an error is logged and the scene stays.
		static bool Named (string sceneName) {
			if (!string.IsNullOrEmpty (sceneName)) return true;
			Debug.LogError ("Cannot load scene: Invalid scene name (empty string) and invalid build index -1");
			return false;
		}
	}
}

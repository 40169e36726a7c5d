// The command interpreter of the start (one line, or several commands on it split by ";"):
//   call OBJECT Component.Method [arg]   a UI press or an engine event, by reflection
//   gui TEXT                             presses the immediate-mode GUI button of that text
//   press OBJECT                         taps a UI button as a finger does
//   wait SECONDS | key NAME | touch tap X Y | touch swipe X1 Y1 X2 Y2 | scene NAME | show | quit
using System;
using System.Collections;
using System.Collections.Generic;
using System.Globalization;
using System.Reflection;
using UnityEngine;
using UnityEngine.UI;

namespace Host {
	public static class Commands {
		const int SwipeMoves = 4;   // Moved frames between a swipe's Began and Ended

		// What the start does with a line: Execute its commands a frame apart (quick presses, an
		// event and its contact), then 1 s of frames (not after only wait, show or empty ones).
		// False on quit.
		public static bool Run (string line) {
			bool frames = false;
			string[] commands = (line ?? "").Split (';');
			for (int i = 0; i < commands.Length; i++) {
				string verb = Split (commands[i], 2)[0];
				if (verb == "quit") return false;
				if (i > 0) Engine.Step ();
				Execute (commands[i]);
				frames |= verb != "" && verb != "wait" && verb != "show";
			}
			if (frames) Engine.Run (1f);
			return true;
		}

		// Does exactly the command (touch steps the frames its phases need). A malformed command,
		// or an object, component or method that is not there, throws ArgumentException; an
		// exception inside the game's method is logged as the engine logs one.
		public static void Execute (string line) {
			string[] w = Split (line, 4);
			if (Array.IndexOf (new[] { "", "quit", "show", "call", "gui", "press", "wait", "key", "scene", "touch" }, w[0]) < 0) throw new ArgumentException ("unknown command: " + line);
			if (w[1] == null && w[0] != "" && w[0] != "show" && w[0] != "quit") throw new ArgumentException (w[0] + ": missing argument");
			switch (w[0]) {
			case "": case "quit": return;
			case "call": Call (w[1], w[2] ?? "", w[3]); return;
			case "gui": GUILayout.Clicks.Add (Split (line, 2)[1]); return;
			case "press": Press (Find (w[1], "Button")); return;
			case "wait": Engine.Run (Num (w[1])); return;
			case "key": Input.PressKey ((KeyCode)Enum.Parse (typeof (KeyCode), w[1], true)); return;
			case "scene": Engine.LoadScene (w[1]); return;
			case "show": foreach (string s in Screen ()) Console.WriteLine (s); return;
			case "touch":
				string[] t = Split (line, 7);
				if (t[1] == "tap") Touches (new Vector2 (Num (t[2]), Num (t[3])), new Vector2 (Num (t[2]), Num (t[3])), 0);
				else if (t[1] == "swipe") Touches (new Vector2 (Num (t[2]), Num (t[3])), new Vector2 (Num (t[4]), Num (t[5])), SwipeMoves);
				else throw new ArgumentException ("touch tap X Y | touch swipe X1 Y1 X2 Y2");
				return;
			}
		}

		// A tap on a button: its onClick runs only when it is active, enabled and interactable.
		static void Press (GameObject go) {
			Button b = go.GetComponent<Button> ();
			if (b == null) throw new ArgumentException (Path (go) + " is not a button");
			if (go.activeInHierarchy && b.enabled && b.interactable) b.onClick.Invoke ();
			else Console.WriteLine ("[press] " + Path (go) + " does not respond");
		}

		// One finger: Began at a, `moves` Moved frames to b, Ended at b; one phase a frame.
		static void Touches (Vector2 a, Vector2 b, int moves) {
			Vector2 last = a;
			Touch (a, Vector2.zero, TouchPhase.Began);
			for (int i = 1; i <= moves; i++) {
				Vector2 p = a + (b - a) * (i / (float)moves);
				Touch (p, p - last, TouchPhase.Moved);
				last = p;
			}
			Touch (b, b - last, TouchPhase.Ended);
			Input.SetTouches ();
		}
		static void Touch (Vector2 p, Vector2 delta, TouchPhase phase) {
			Input.SetTouches (new Touch { fingerId = 0, position = p, deltaPosition = delta, phase = phase });
			Engine.Step ();
		}

		// The "screen": every active, enabled Text that shows something, with its object path; each
		// active Button with its Image's sprite, marked disabled when it does not respond; the GUI
		// labels and buttons drawn in the last frame; each fighter's distance to the other and the
		// animator parameters that are set (what it is seen doing).
		public static List<string> Screen () {
			var lines = new List<string> ();
			foreach (GameObject go in Engine.SceneObjects ()) {
				if (!go.activeInHierarchy) continue;
				foreach (Text t in go.GetComponents<Text> ())
					if (t.enabled && !string.IsNullOrEmpty (t.text)) lines.Add (Path (go) + ": " + t.text);
				foreach (Button b in go.GetComponents<Button> ()) {
					Image img = go.GetComponent<Image> ();
					lines.Add ("[button] " + Path (go) + ": " + (img != null && img.sprite != null ? img.sprite.name : "no sprite") + (b.enabled && b.interactable ? "" : " (disabled)"));
				}
				LookAtScript look = go.GetComponent<LookAtScript> ();
				if (look != null)
					lines.Add (Path (go) + ": distance " + look.Distance.ToString ("0.00", CultureInfo.InvariantCulture) + ", " + string.Join (" ", go.GetComponent<Animator> ().SetParameters ()));
			}
			foreach (string b in GUILayout.Buttons) lines.Add ("[gui button] " + b);
			foreach (string l in GUILayout.Drawn) lines.Add ("[gui] " + l);
			return lines;
		}

		public static string Path (GameObject go) {
			string p = go.name;
			for (Transform t = go.transform.parent; t != null; t = t.parent) p = t.name + "/" + p;
			return p;
		}

		// A scene object (active or not) by name or by the end of its path "a/b/c"; active ones
		// first, and first those with the named component.
		public static GameObject Find (string nameOrPath, string component = null) {
			GameObject found = null;
			int best = -1;
			foreach (GameObject go in Engine.SceneObjects ()) {
				string p = Path (go);
				if (p != nameOrPath && !p.EndsWith ("/" + nameOrPath)) continue;
				int rank = (component != null && go.GetComponent (component) != null ? 2 : 0) + (go.activeInHierarchy ? 1 : 0);
				if (rank > best) { found = go; best = rank; }
			}
			if (found == null) throw new ArgumentException ("no object " + nameOrPath);
			return found;
		}

		public static void Call (string objectName, string componentMethod, string arg) {
			int dot = componentMethod.LastIndexOf ('.');
			if (dot < 0) throw new ArgumentException ("call OBJECT Component.Method [arg]");
			string compName = componentMethod.Substring (0, dot), method = componentMethod.Substring (dot + 1);
			GameObject go = Find (objectName, compName);
			Component comp = go.GetComponent (compName);
			if (comp == null) throw new ArgumentException (objectName + " has no " + compName);
			int n = arg == null ? 0 : 1;
			MethodInfo mi = null;
			for (Type t = comp.GetType (); mi == null && t != null; t = t.BaseType)
				foreach (MethodInfo m in t.GetMethods (BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
					if (m.Name == method && m.GetParameters ().Length == n) { mi = m; break; }
			if (mi == null) throw new ArgumentException (compName + " has no " + method + " with " + n + " argument(s)");
			object[] args = n == 0 ? null : new[] { Convert (arg, mi.GetParameters ()[0].ParameterType) };
			try {
				object r = mi.Invoke (comp, args);
				if (r is IEnumerator && comp is MonoBehaviour) ((MonoBehaviour)comp).StartCoroutine ((IEnumerator)r);
			} catch (TargetInvocationException e) {
				Debug.LogException (e.InnerException);
			}
		}

		// The argument as the parameter's type: int, float, bool, string, an enum, or a scene
		// object (by name or path) for GameObject and component parameters.
		static object Convert (string arg, Type type) {
			if (type == typeof (string)) return arg;
			if (type.IsEnum) return Enum.Parse (type, arg, true);
			if (type == typeof (GameObject)) return Find (arg);
			if (typeof (Component).IsAssignableFrom (type)) return Find (arg).GetComponent (type);
			return System.Convert.ChangeType (arg, type, CultureInfo.InvariantCulture);
		}

		static float Num (string s) {
			float f;
			if (s == null || !float.TryParse (s, NumberStyles.Float, CultureInfo.InvariantCulture, out f)) throw new ArgumentException ("not a number: " + s);
			return f;
		}

		// The line in at most n words; the last one keeps the rest of the line; missing ones are null
		// (the first is "" for an empty line). "quoted words" keep their spaces.
		static string[] Split (string line, int n) {
			var w = new string[n];
			string rest = (line ?? "").Trim ();
			for (int i = 0; i < n && rest != ""; i++) {
				if (i == n - 1) { w[i] = rest.Trim ('"'); break; }
				int end;
				if (rest[0] == '"') { end = rest.IndexOf ('"', 1); if (end < 0) end = rest.Length; w[i] = rest.Substring (1, Math.Max (0, end - 1)); end++; }
				else { end = rest.IndexOf (' '); if (end < 0) end = rest.Length; w[i] = rest.Substring (0, end); }
				rest = end < rest.Length ? rest.Substring (end).Trim () : "";
			}
			if (w[0] == null) w[0] = "";
			return w;
		}
	}
}

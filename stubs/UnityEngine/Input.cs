// Stand-in for UnityEngine (engine not rebuilt): Input (keys and touches the host or a test feeds in, frame by frame).
using System;
using System.Collections.Generic;

namespace UnityEngine {
	public enum KeyCode {
		None = 0, Escape = 27, Space = 32,
		Alpha0 = 48, Alpha1, Alpha2, Alpha3, Alpha4, Alpha5, Alpha6, Alpha7, Alpha8, Alpha9,
		A = 97, B, C, D, E, F, G, H, I, J, K, L, M, N, O, P, Q, R, S, T, U, V, W, X, Y, Z
	}
	public enum TouchPhase { Began, Moved, Stationary, Ended, Canceled }

	public struct Touch {
		public int fingerId;
		public Vector2 position, deltaPosition;
		public TouchPhase phase;
	}

	public static class Input {
		static HashSet<KeyCode> queued = new HashSet<KeyCode> (), down = new HashSet<KeyCode> (), up = new HashSet<KeyCode> ();
		static Touch[] touches = new Touch[0], nextTouches;

		public static Vector3 mousePosition { get; set; }

		// A key press: down (and held) in the next frame, released (up) in the frame after.
		public static void PressKey (KeyCode key) { queued.Add (key); }
		// Touches seen from the next frame on, until changed.
		public static void SetTouches (params Touch[] t) { nextTouches = (Touch[])t.Clone (); }

		internal static void NextFrame () {
			up = down; down = queued; queued = new HashSet<KeyCode> ();
			if (nextTouches != null) { touches = nextTouches; nextTouches = null; }
		}
		internal static void Reset () {
			queued.Clear (); down.Clear (); up.Clear ();
			touches = new Touch[0]; nextTouches = null; mousePosition = Vector3.zero;
		}

		public static bool GetKey (KeyCode key) { return down.Contains (key); }
		public static bool GetKeyDown (KeyCode key) { return down.Contains (key); }
		public static bool GetKeyUp (KeyCode key) { return up.Contains (key); }
		public static bool GetKey (string name) { return GetKey (Key (name)); }
		public static bool GetKeyDown (string name) { return GetKeyDown (Key (name)); }
		public static bool GetKeyUp (string name) { return GetKeyUp (Key (name)); }
		// Unity's key names: "a", "0", "space", "escape".
		static KeyCode Key (string name) {
			if (name.Length == 1 && char.IsDigit (name[0])) return KeyCode.Alpha0 + (name[0] - '0');
			KeyCode k;
			if (Enum.TryParse (name, true, out k)) return k;
			throw new ArgumentException ("Input Key named: " + name + " is unknown");
		}

		public static int touchCount { get { return touches.Length; } }
		public static Touch GetTouch (int index) { return touches[index]; }
	}
}

// Stand-in for UnityEngine (engine not rebuilt): immediate-mode GUI (GUI, GUILayout, GUISkin, GUIStyle, GUIContent, ScaleMode); nothing is drawn; the labels and buttons of a frame are kept and the host can press a button by its text.
namespace UnityEngine {
	public enum ScaleMode { StretchToFill }

	public class GUIContent {
		public string text;
		public GUIContent (string text) { this.text = text; }
	}

	public class GUIStyle {
		public int fontSize = 13;
		public GUIStyle () { }
		public GUIStyle (GUIStyle other) { fontSize = other.fontSize; }
		// Height of the text wrapped at the width, at a fixed average glyph width.
		public float CalcHeight (GUIContent content, float width) {
			float lineHeight = fontSize + 3, glyph = fontSize * 0.55f;
			int perLine = System.Math.Max (1, (int)(width / glyph)), lines = 0;
			foreach (string line in (content.text ?? "").Split ('\n')) lines += 1 + System.Math.Max (0, line.Length - 1) / perLine;
			return lines * lineHeight;
		}
	}

	public class GUISkin : Object {
		public GUIStyle box = new GUIStyle ();
	}

	public static class GUI {
		static readonly GUISkin defaultSkin = new GUISkin { name = "Default" };
		static GUISkin current = defaultSkin;
		// null puts back the default skin, as in Unity.
		public static GUISkin skin { get { return current; } set { current = value ?? defaultSkin; } }
		public static void DrawTexture (Rect position, Texture image, ScaleMode scaleMode) { }
		public static void Label (Rect position, string text) { }
	}

	public static class GUILayout {
		// The host's side of the immediate-mode GUI: a text put in Clicks presses that button in the
		// next OnGUI pass; Drawn and Buttons hold the labels and buttons drawn in the current frame.
		public static readonly System.Collections.Generic.List<string> Clicks = new System.Collections.Generic.List<string> ();
		static readonly System.Collections.Generic.List<string> drawn = new System.Collections.Generic.List<string> (), buttons = new System.Collections.Generic.List<string> ();
		static int drawnFrame;
		static void ThisFrame () { if (drawnFrame != Time.frameCount) { drawn.Clear (); buttons.Clear (); drawnFrame = Time.frameCount; } }
		public static System.Collections.Generic.List<string> Drawn { get { ThisFrame (); return drawn; } }
		public static System.Collections.Generic.List<string> Buttons { get { ThisFrame (); return buttons; } }
		public static bool Button (string text) { Buttons.Add (text); return Clicks.Remove (text); }
		public static void Label (string text, GUIStyle style) { Drawn.Add (text); }
		public static void BeginArea (Rect screenRect, string text, GUIStyle style) { }
		public static void EndArea () { }
		public static Vector2 BeginScrollView (Vector2 scrollPosition) { return scrollPosition; }
		public static void EndScrollView () { }
	}
}

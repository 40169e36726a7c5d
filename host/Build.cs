// The builders' small helper API: objects with components, children, texts.
using System;
using UnityEngine;
using UnityEngine.UI;

namespace Host {
	static class B {
		// A root object (active) with the given components.
		public static GameObject Obj (string name, params Type[] comps) { return new GameObject (name, comps); }
		// A child of parent (a root when parent is null) with the given components.
		public static GameObject Child (GameObject parent, string name, params Type[] comps) {
			var go = new GameObject (name, comps);
			if (parent != null) go.transform.SetParent (parent.transform, false);
			return go;
		}
		public static T Add<T> (GameObject go) where T : Component { return go.AddComponent<T> (); }
		public static T Get<T> (GameObject go) where T : Component { return go.GetComponent<T> () ?? go.AddComponent<T> (); }
		// The object made inactive (as saved in the scene).
		public static GameObject Off (GameObject go) { go.SetActive (false); return go; }
		// The component saved disabled.
		public static T Disabled<T> (T b) where T : Behaviour { b.enabled = false; return b; }
		// A UI text child.
		public static Text Txt (GameObject parent, string name, string text = "") {
			Text t = Child (parent, name, typeof (Text)).GetComponent<Text> ();
			t.text = text;
			return t;
		}
		// Sets the named inspector field of a script (for long runs of same-shaped fields).
		public static void Set (object target, string field, object value) {
			System.Reflection.FieldInfo f = target.GetType ().GetField (field);
			if (f == null) throw new ArgumentException (target.GetType ().Name + " has no field " + field);
			f.SetValue (target, value);
		}
		// For each named GameObject field: a child of parent with the given components.
		public static void Objs (object target, GameObject parent, Type[] comps, params string[] fields) {
			foreach (string f in fields) Set (target, f, Child (parent, f, comps));
		}
		public static Image Img (GameObject parent, string name) { return Child (parent, name, typeof (Image)).GetComponent<Image> (); }
		// A UI button child whose onClick calls the given action.
		public static Button Btn (GameObject parent, string name, Action onClick = null) {
			Button b = Child (parent, name, typeof (Image), typeof (Button)).GetComponent<Button> ();
			if (onClick != null) b.onClick.AddListener (() => onClick ());
			return b;
		}
	}
}

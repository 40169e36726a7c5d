// The builders' small helper API: objects with components, children, texts.
using System;
using UnityEngine;
using UnityEngine.UI;

namespace Host {
	static class B {
		// A root object (active) with the given components.
		public static GameObject Obj (string name, params Type[] comps) { return new GameObject (name, comps); }
		// A child of parent with the given components.
		public static GameObject Child (GameObject parent, string name, params Type[] comps) {
			var go = new GameObject (name, comps);
			go.transform.SetParent (parent.transform, false);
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
		public static Image Img (GameObject parent, string name) { return Child (parent, name, typeof (Image)).GetComponent<Image> (); }
		// A UI button child whose onClick calls the given action.
		public static Button Btn (GameObject parent, string name, Action onClick = null) {
			Button b = Child (parent, name, typeof (Image), typeof (Button)).GetComponent<Button> ();
			if (onClick != null) b.onClick.AddListener (() => onClick ());
			return b;
		}
	}
}

// Stand-in for UnityEngine (engine not rebuilt): GameObject (components, active state, tags, Find).
using System;
using System.Collections.Generic;

namespace UnityEngine {
	public sealed class GameObject : Object {
		internal readonly List<Component> components = new List<Component> ();
		internal bool activeFlag = true, keepOnLoad, template;
		Transform tr;

		public GameObject () : this ("New Game Object") { }
		public GameObject (string name) : this (name, new Type[0]) { }
		public GameObject (string name, params Type[] components) {
			this.name = name;
			tr = Array.IndexOf (components, typeof (RectTransform)) >= 0 ? new RectTransform () : new Transform ();
			tr.owner = this;
			this.components.Add (tr);
			Engine.Created (this);
			foreach (Type t in components) if (t != typeof (RectTransform) && t != typeof (Transform)) AddComponent (t);
		}

		public Transform transform { get { return tr; } }
		public GameObject gameObject { get { return this; } }
		/// <summary>
		/// Any string is accepted as a tag here, where Unity throws when a tag is set that is not
		/// defined in the project's tag list.
		/// </summary>
		public string tag { get; set; } = "Untagged";
		public bool CompareTag (string t) { return tag == t; }

		public bool activeSelf { get { return activeFlag; } }
		public bool activeInHierarchy { get { return activeFlag && (tr.parent == null || tr.parent.gameObject.activeInHierarchy); } }
		public void SetActive (bool value) {
			if (activeFlag == value) return;
			activeFlag = value;
			Engine.Refresh (this);
		}

		public T AddComponent<T> () where T : Component { return (T)AddComponent (typeof (T)); }
		public Component AddComponent (Type type) {
			if (type == typeof (RectTransform)) { ToRect (); return tr; }
			if (type.Namespace == "UnityEngine.UI" || type.Name == "Canvas") ToRect ();   // UI parts come with a RectTransform, as in Unity
			var c = (Component)Activator.CreateInstance (type, true);
			c.owner = this;
			components.Add (c);
			Engine.Added (c);
			return c;
		}
		// Swaps the plain Transform for a RectTransform (same place in the hierarchy), as adding one does in Unity.
		void ToRect () {
			if (tr is RectTransform) return;
			var rt = new RectTransform ();
			rt.owner = this;
			rt.TakeOver (tr);
			tr.destroyed = true;
			components[0] = tr = rt;
		}

		public T GetComponent<T> () {
			foreach (Component c in components) if (c is T) return (T)(object)c;
			return default (T);
		}
		public Component GetComponent (Type type) {
			foreach (Component c in components) if (type.IsInstanceOfType (c)) return c;
			return null;
		}
		public Component GetComponent (string type) {
			foreach (Component c in components) if (c.GetType ().Name == type) return c;
			return null;
		}
		public T[] GetComponents<T> () {
			var list = new List<T> ();
			foreach (Component c in components) if (c is T) list.Add ((T)(object)c);
			return list.ToArray ();
		}
		public T GetComponentInChildren<T> () {
			T[] all = GetComponentsInChildren<T> (false);
			return all.Length > 0 ? all[0] : default (T);
		}
		public T[] GetComponentsInChildren<T> (bool includeInactive) {
			var list = new List<T> ();
			Collect (tr, includeInactive, list);
			return list.ToArray ();
		}
		static void Collect<T> (Transform t, bool includeInactive, List<T> list) {
			if (!includeInactive && !t.gameObject.activeInHierarchy) return;
			foreach (Component c in t.gameObject.components) if (c is T) list.Add ((T)(object)c);
			for (int i = 0; i < t.childCount; i++) Collect (t.GetChild (i), includeInactive, list);
		}

		// By name, or by a path "a/b/c" ("/a/b" starts at a root); active objects only.
		public static GameObject Find (string name) {
			string[] parts = name.Split ('/');
			bool rooted = name.StartsWith ("/");
			foreach (GameObject go in Engine.SceneObjects ()) {
				if (!go.activeInHierarchy) continue;
				Transform t = go.transform;
				int i = parts.Length - 1;
				while (i >= (rooted ? 1 : 0) && t != null && t.name == parts[i]) { t = t.parent; i--; }
				if (i < (rooted ? 1 : 0) && (!rooted || t == null)) return go;
			}
			return null;
		}
		public static GameObject FindGameObjectWithTag (string tag) {
			GameObject[] all = FindGameObjectsWithTag (tag);
			return all.Length > 0 ? all[0] : null;
		}
		/// <summary>
		/// A tag that is not defined gives an empty array here, and null from
		/// FindGameObjectWithTag, where Unity throws for such a tag.
		/// </summary>
		public static GameObject[] FindGameObjectsWithTag (string tag) {
			var list = new List<GameObject> ();
			foreach (GameObject go in Engine.SceneObjects ()) if (go.activeInHierarchy && go.tag == tag) list.Add (go);
			return list.ToArray ();
		}
	}
}

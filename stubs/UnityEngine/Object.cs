// Stand-in for UnityEngine (engine not rebuilt): UnityEngine.Object, the base of every engine object (name, Instantiate, Destroy, "== null" once destroyed).
using System;
using System.Collections.Generic;

namespace UnityEngine {
	public class Object {
		static int lastId;
		int id = ++lastId;
		string objName = "";
		internal bool destroyed;

		public virtual string name { get { return objName; } set { objName = value; } }
		public int GetInstanceID () { return id; }
		internal Object CopyAsset () { var o = (Object)MemberwiseClone (); o.id = ++lastId; o.name = name + "(Clone)"; return o; }
		public override string ToString () { return name + " (" + GetType ().FullName + ")"; }

		// A destroyed object compares equal to null and is false, as in Unity.
		static bool Dead (Object o) { return (object)o == null || o.destroyed; }
		public static implicit operator bool (Object o) { return !Dead (o); }
		public static bool operator == (Object a, Object b) {
			if (Dead (a) || Dead (b)) return Dead (a) && Dead (b);
			return ReferenceEquals (a, b);
		}
		public static bool operator != (Object a, Object b) { return !(a == b); }
		public override bool Equals (object o) { return o is Object ? this == (Object)o : o == null && Dead (this); }
		public override int GetHashCode () { return id; }

		public static Object Instantiate (Object original) { return Engine.Clone (original, null, null, null); }
		public static Object Instantiate (Object original, Transform parent) { return Engine.Clone (original, parent, null, null); }
		public static Object Instantiate (Object original, Vector3 position, Quaternion rotation) { return Engine.Clone (original, null, position, rotation); }
		public static T Instantiate<T> (T original) where T : Object { return (T)Engine.Clone (original, null, null, null); }
		public static T Instantiate<T> (T original, Vector3 position, Quaternion rotation) where T : Object { return (T)Engine.Clone (original, null, position, rotation); }

		public static void Destroy (Object obj) { Destroy (obj, 0f); }
		public static void Destroy (Object obj, float t) { Engine.Destroy (obj, t); }
		public static void DontDestroyOnLoad (Object target) {
			GameObject go = target as GameObject ?? (target is Component ? ((Component)target).gameObject : null);
			if (go != null) go.transform.root.gameObject.keepOnLoad = true;
		}

		public static Object FindObjectOfType (Type type) { Object[] all = FindObjectsOfType (type); return all.Length > 0 ? all[0] : null; }
		public static T FindObjectOfType<T> () where T : Object { return (T)FindObjectOfType (typeof (T)); }
		/// <summary>
		/// Only components on active objects are searched, so asking for GameObject or a
		/// non-component type such as Material gives an empty array, where Unity returns the loaded
		/// objects of that type.
		/// </summary>
		public static Object[] FindObjectsOfType (Type type) {
			var found = new List<Object> ();
			foreach (GameObject go in Engine.SceneObjects ())
				if (go.activeInHierarchy)
					foreach (Component c in go.components)
						if (type.IsInstanceOfType (c)) found.Add (c);
			return found.ToArray ();
		}
	}
}

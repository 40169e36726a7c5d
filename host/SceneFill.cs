// The scene-fill helper: after a builder, every still-unassigned inspector field of the scene's
// game components is given what a saved scene would hold.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Reflection;
using UnityEngine;

namespace Host {
	public static class SceneFill {
		// The assembly of the game's scripts (src/).
		public static readonly Assembly GameAssembly = typeof (MainGui).Assembly;
		const BindingFlags Fields = BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly;

		// Fills the game components on the given objects (the ones a builder made):
		// engine objects get a blank placeholder (Placeholders/<script type>/<field>), game-script
		// fields the scene's only component of that type (left null when none or several), arrays
		// and lists an empty one, engine value classes (AnimationCurve...) a new one, strings ""; set values stay.
		public static void Fill (List<GameObject> objects) {
			var scripts = new List<MonoBehaviour> ();
			foreach (GameObject go in objects)
				foreach (MonoBehaviour m in go.GetComponents<MonoBehaviour> ())
					if (m.GetType ().Assembly == GameAssembly) scripts.Add (m);
			GameObject root = null;
			foreach (MonoBehaviour m in scripts) {
				GameObject group = null;
				for (Type t = m.GetType (); t != null && t.Assembly == GameAssembly; t = t.BaseType)
					foreach (FieldInfo f in t.GetFields (Fields)) {
						if (!Serialized (f) || Assigned (f.GetValue (m))) continue;
						object v = Make (f.FieldType, f.Name, scripts, m, ref root, ref group);
						if (v != null) f.SetValue (m, v);
					}
			}
		}

		// A new serialized engine value (AnimationCurve, UnityEvent): its constructor without
		// arguments, or with an empty params array.
		static object EngineValue (Type type) {
			if (!type.IsClass || type.Assembly != typeof (GameObject).Assembly) return null;
			foreach (ConstructorInfo c in type.GetConstructors ()) {
				ParameterInfo[] ps = c.GetParameters ();
				if (ps.Length == 0) return c.Invoke (null);
				if (ps.Length == 1 && ps[0].IsDefined (typeof (ParamArrayAttribute), false)) return c.Invoke (new object[] { Array.CreateInstance (ps[0].ParameterType.GetElementType (), 0) });
			}
			return null;
		}

		static bool Serialized (FieldInfo f) {
			if (f.IsInitOnly || f.IsLiteral || f.IsNotSerialized) return false;
			if (f.IsPublic) return true;
			foreach (object a in f.GetCustomAttributes (false)) if (a.GetType ().Name == "SerializeField") return true;
			return false;
		}
		static bool Assigned (object v) {
			var o = v as UnityEngine.Object;
			return o != null ? (bool)o : v != null;
		}

		// Placeholder objects go to Placeholders/<script type>/<field name>.
		static object Make (Type type, string name, List<MonoBehaviour> scripts, MonoBehaviour owner, ref GameObject root, ref GameObject group) {
			if (type == typeof (string)) return "";   // a saved scene holds "" for a string never typed in
			if (type.IsArray) return Array.CreateInstance (type.GetElementType (), 0);
			if (type.IsGenericType && type.GetGenericTypeDefinition () == typeof (List<>)) return Activator.CreateInstance (type);
			if (!typeof (UnityEngine.Object).IsAssignableFrom (type)) return EngineValue (type);
			if (type.Assembly == GameAssembly) {
				Component only = null;
				foreach (MonoBehaviour m in scripts)
					if (type.IsInstanceOfType (m)) { if (only != null) return null; only = m; }
				return only;
			}
			if (type == typeof (GameObject) || typeof (Component).IsAssignableFrom (type)) {
				if (type.IsAbstract || type == typeof (Component) || type == typeof (Behaviour) || type == typeof (MonoBehaviour)) return null;
				if (root == null) root = new GameObject ("Placeholders");
				if (group == null) { group = new GameObject (owner.GetType ().Name); group.transform.SetParent (root.transform, false); }
				var go = new GameObject (name);
				go.transform.SetParent (group.transform, false);
				if (type == typeof (GameObject)) return go;
				return go.GetComponent (type) ?? go.AddComponent (type);
			}
			if (type == typeof (Texture)) type = typeof (Texture2D);
			if (type.IsAbstract) return null;
			var asset = (UnityEngine.Object)Activator.CreateInstance (type, true);
			asset.name = name;
			return asset;
		}
	}
}

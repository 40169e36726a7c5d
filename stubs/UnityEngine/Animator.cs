// Stand-in for UnityEngine (engine not rebuilt): Animator, AnimatorStateInfo, RuntimeAnimatorController, Avatar (parameters and per-layer state names, which the controller's int-parameter transitions set; no clips are played but for the root motion of the movement states).
using System.Collections.Generic;

namespace UnityEngine {
	public class RuntimeAnimatorController : Object {
		public string[] EntryStates = new string[0];   // entry state name of each layer
		// The movement states' root motion, by the bool parameter that plays the state.
		public Dictionary<string, RootMotion> Motions = new Dictionary<string, RootMotion> ();
		// The states that int parameters lead to, as the controller's transitions: by "name=value",
		// the layer and its state; the parameter set to 0 returns that layer to its entry state.
		public Dictionary<string, KeyValuePair<int, string>> IntStates = new Dictionary<string, KeyValuePair<int, string>> ();
	}

	// A movement clip's root motion: Velocity per second of clip along the object's own axes; a
	// step (Length > 0) lasts its clip and then sends its EndEvent to the object, a walk loops. The
	// state plays at the rate of its SpeedParameter (a float parameter), when it has one.
	public class RootMotion {
		public Vector3 Velocity;
		public float Length;
		public string EndEvent, SpeedParameter;
	}

	public class Avatar : Object { }

	public struct AnimatorStateInfo {
		readonly string state;
		internal AnimatorStateInfo (string state) { this.state = state ?? ""; }
		// "X", "Base Layer.X" or any "<layer>.X" name the current state X.
		public bool IsName (string name) {
			if (name == null || state == "") return false;
			return name == state || name.EndsWith ("." + state);
		}
	}

	public class Animator : Behaviour {
		Dictionary<string, bool> bools = new Dictionary<string, bool> ();
		Dictionary<string, int> ints = new Dictionary<string, int> ();
		Dictionary<string, float> floats = new Dictionary<string, float> ();
		HashSet<string> triggers = new HashSet<string> ();
		List<string> states = new List<string> ();
		List<float> weights = new List<float> ();
		Dictionary<string, float> moving = new Dictionary<string, float> ();   // playing movement states and their time
		RuntimeAnimatorController controller;

		public bool applyRootMotion;
		public float speed = 1f;
		public Avatar avatar;

		public RuntimeAnimatorController runtimeAnimatorController {
			get { return controller; }
			set { controller = value; ToEntryStates (); }
		}

		void ToEntryStates () {
			states.Clear ();
			weights.Clear ();
			if (controller != null && controller.EntryStates != null) states.AddRange (controller.EntryStates);
		}
		void Grow (int layer) {
			while (states.Count <= layer) states.Add ("");
			while (weights.Count <= layer) weights.Add (weights.Count == 0 ? 1f : 0f);
		}

		public bool GetBool (string name) { bool b; return bools.TryGetValue (name, out b) ? b : triggers.Contains (name); }
		// Setting a movement parameter starts its state from the beginning; clearing it stops it.
		public void SetBool (string name, bool value) {
			if (controller != null && controller.Motions.ContainsKey (name) && value != GetBool (name)) {
				if (value) moving[name] = 0f;
				else moving.Remove (name);
			}
			bools[name] = value;
		}
		public int GetInteger (string name) { int i; ints.TryGetValue (name, out i); return i; }
		public void SetInteger (string name, int value) {
			ints[name] = value;
			if (controller == null) return;
			KeyValuePair<int, string> to;
			if (controller.IntStates.TryGetValue (name + "=" + value, out to)) Play (to.Value, to.Key);
			else if (value == 0)
				foreach (KeyValuePair<string, KeyValuePair<int, string>> t in controller.IntStates)
					if (t.Key.StartsWith (name + "=") && t.Value.Key < controller.EntryStates.Length) Play (controller.EntryStates[t.Value.Key], t.Value.Key);
		}
		public float GetFloat (string name) { float f; floats.TryGetValue (name, out f); return f; }
		public void SetFloat (string name, float value) { floats[name] = value; }
		// The parameters that are set (bools and triggers on, numbers not 0), as "name" or "name=value".
		public List<string> SetParameters () {
			var set = new List<string> ();
			foreach (KeyValuePair<string, bool> b in bools) if (b.Value) set.Add (b.Key);
			foreach (string t in triggers) if (!bools.ContainsKey (t)) set.Add (t);
			foreach (KeyValuePair<string, int> i in ints) if (i.Value != 0) set.Add (i.Key + "=" + i.Value);
			foreach (KeyValuePair<string, float> f in floats) if (f.Value != 0) set.Add (f.Key + "=" + f.Value.ToString ("0.##", System.Globalization.CultureInfo.InvariantCulture));
			return set;
		}
		public void SetTrigger (string name) { triggers.Add (name); }
		public void ResetTrigger (string name) { triggers.Remove (name); }

		public void Play (string stateName) { Play (stateName, 0); }
		// -1 stands for "no layer given": layer 0.
		public void Play (string stateName, int layer) {
			if (layer < 0) layer = 0;
			Grow (layer);
			int dot = stateName.LastIndexOf ('.');
			states[layer] = dot >= 0 ? stateName.Substring (dot + 1) : stateName;
		}
		public AnimatorStateInfo GetCurrentAnimatorStateInfo (int layer) {
			return new AnimatorStateInfo (layer >= 0 && layer < states.Count ? states[layer] : "");
		}
		public void SetLayerWeight (int layer, float weight) { Grow (layer); weights[layer] = weight; }
		public float GetLayerWeight (int layer) { return layer < weights.Count ? weights[layer] : layer == 0 ? 1f : 0f; }

		// Back to the entry states with the parameters and layer weights at their defaults.
		public void Rebind () {
			bools.Clear (); ints.Clear (); floats.Clear (); triggers.Clear (); moving.Clear ();
			ToEntryStates ();
		}

		// Root motion, after Update: the playing movement states move the object on the ground
		// plane; its capsule stops at another fighter's (both solid, not triggers).
		internal void Move (float dt) {
			if (moving.Count == 0) return;   // the usual frame: nothing to copy or move
			foreach (string name in new List<string> (moving.Keys)) {
				float was;
				if (!moving.TryGetValue (name, out was)) continue;   // stopped by an end event meanwhile
				RootMotion m = controller.Motions[name];
				float t = was + dt * (m.SpeedParameter == null ? 1f : GetFloat (m.SpeedParameter));
				bool over = m.Length > 0 && t >= m.Length;
				Vector3 step = transform.rotation * (m.Velocity * ((over ? m.Length : t) - was));
				transform.position = Blocked (transform.position + new Vector3 (step.x, 0, step.z));
				if (over) {
					moving.Remove (name);
					Engine.SendEvent (gameObject, m.EndEvent);
				} else if (moving.ContainsKey (name)) moving[name] = t;
			}
		}
		Vector3 Blocked (Vector3 to) {
			CapsuleCollider me = GetComponent<CapsuleCollider> ();
			if (me == null || me.isTrigger) return to;
			foreach (Animator other in Engine.Animators ()) {
				CapsuleCollider c = other == this ? null : other.GetComponent<CapsuleCollider> ();
				if (c == null || c.isTrigger || !other.isActiveAndEnabled) continue;
				Vector3 o = other.transform.position, away = new Vector3 (to.x - o.x, 0, to.z - o.z);
				float min = me.radius + c.radius, now = new Vector3 (transform.position.x - o.x, 0, transform.position.z - o.z).magnitude;
				if (away.magnitude < min && away.magnitude < now && away != Vector3.zero) to = new Vector3 (o.x, to.y, o.z) + away.normalized * System.Math.Min (min, now);
			}
			return to;
		}
	}
}

// Stand-in for UnityEngine (engine not rebuilt): Animator, AnimatorStateInfo, RuntimeAnimatorController, Avatar (parameters and per-layer state names; no clips are played).
using System.Collections.Generic;

namespace UnityEngine {
	public class RuntimeAnimatorController : Object {
		public string[] EntryStates = new string[0];   // entry state name of each layer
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
		public void SetBool (string name, bool value) { bools[name] = value; }
		public int GetInteger (string name) { int i; ints.TryGetValue (name, out i); return i; }
		public void SetInteger (string name, int value) { ints[name] = value; }
		public float GetFloat (string name) { float f; floats.TryGetValue (name, out f); return f; }
		public void SetFloat (string name, float value) { floats[name] = value; }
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
			bools.Clear (); ints.Clear (); floats.Clear (); triggers.Clear ();
			ToEntryStates ();
		}
	}
}

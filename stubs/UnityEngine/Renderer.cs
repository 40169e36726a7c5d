// Stand-in for UnityEngine (engine not rebuilt): Renderer, MeshRenderer, SkinnedMeshRenderer (materials and blend-shape weights kept, nothing drawn).
using System.Collections.Generic;
using System.Runtime.CompilerServices;

namespace UnityEngine {
	public class Renderer : Component {
		// Which renderer a material instance belongs to; kept outside the fields so that a cloned
		// renderer does not own the instances it was copied with.
		static readonly ConditionalWeakTable<Material, Renderer> owners = new ConditionalWeakTable<Material, Renderer> ();

		public bool enabled = true;
		Material[] mats = { new Material { name = "Default-Material" } };

		public Material[] sharedMaterials { get { return (Material[])mats.Clone (); } set { mats = (Material[])value.Clone (); } }
		public Material sharedMaterial {
			get { return mats.Length > 0 ? mats[0] : null; }
			set { if (mats.Length == 0) mats = new Material[1]; mats[0] = value; }
		}
		// As in Unity, reading material(s) gives this renderer its own copies of shared materials.
		public Material[] materials {
			get {
				for (int i = 0; i < mats.Length; i++) {
					Renderer r;
					if (mats[i] != null && !(owners.TryGetValue (mats[i], out r) && r == this)) {
						var copy = new Material (mats[i]) { name = mats[i].name + " (Instance)" };
						owners.Add (copy, this);
						mats[i] = copy;
					}
				}
				return (Material[])mats.Clone ();
			}
			set { sharedMaterials = value; }
		}
		public Material material {
			get { return mats.Length > 0 ? materials[0] : null; }
			set { sharedMaterial = value; }
		}
	}

	public class MeshRenderer : Renderer { }

	public class SkinnedMeshRenderer : Renderer {
		Dictionary<int, float> blendShapes = new Dictionary<int, float> ();
		public void SetBlendShapeWeight (int index, float value) { blendShapes[index] = value; }
		public float GetBlendShapeWeight (int index) { float w; blendShapes.TryGetValue (index, out w); return w; }
	}
}

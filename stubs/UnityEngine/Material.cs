// Stand-in for UnityEngine (engine not rebuilt): Material, a shader's named colour/texture/float properties (nothing drawn).
using System.Collections.Generic;

namespace UnityEngine {
	public class Material : Object {
		Dictionary<string, Texture> textures = new Dictionary<string, Texture> ();
		Dictionary<string, float> floats = new Dictionary<string, float> ();
		public Color color = Color.white;

		/// <summary>
		/// Unity has no parameterless constructor: a Material there needs a shader or another
		/// material.
		/// </summary>
		public Material () { }
		public Material (Material source) {
			name = source.name;
			color = source.color;
			textures = new Dictionary<string, Texture> (source.textures);
			floats = new Dictionary<string, float> (source.floats);
		}
		public Texture mainTexture { get { return GetTexture ("_MainTex"); } set { SetTexture ("_MainTex", value); } }
		public void SetTexture (string name, Texture value) { textures[name] = value; }
		public Texture GetTexture (string name) { Texture t; textures.TryGetValue (name, out t); return t; }
		public void SetFloat (string name, float value) { floats[name] = value; }
		public float GetFloat (string name) { float f; floats.TryGetValue (name, out f); return f; }
	}
}

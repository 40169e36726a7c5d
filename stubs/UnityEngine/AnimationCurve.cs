// Stand-in for UnityEngine (engine not rebuilt): AnimationCurve and Keyframe (evaluated linearly between keys).
namespace UnityEngine {
	public struct Keyframe {
		public float time, value;
		public Keyframe (float time, float value) { this.time = time; this.value = value; }
	}

	public class AnimationCurve {
		public Keyframe[] keys;
		public AnimationCurve (params Keyframe[] keys) { this.keys = keys ?? new Keyframe[0]; }
		// Held at the end values outside the keys; 0 without keys.
		public float Evaluate (float time) {
			if (keys == null || keys.Length == 0) return 0f;
			if (time <= keys[0].time) return keys[0].value;
			for (int i = 1; i < keys.Length; i++)
				if (time <= keys[i].time) {
					Keyframe a = keys[i - 1], b = keys[i];
					return b.time > a.time ? a.value + (b.value - a.value) * (time - a.time) / (b.time - a.time) : b.value;
				}
			return keys[keys.Length - 1].value;
		}
	}
}

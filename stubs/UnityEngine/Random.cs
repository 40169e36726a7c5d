// Stand-in for UnityEngine (engine not rebuilt): Random, Unity's ranges on one generator with a fixed seed.
namespace UnityEngine {
	public static class Random {
		static System.Random rng = new System.Random (0);
		internal static void Reset () { rng = new System.Random (0); }
		// min + (max - min) * t, t in [0, 1] with both ends included, as Unity's float ranges.
		public static float Range (float min, float max) { return min + (max - min) * (rng.Next (0, (1 << 24) + 1) / (float)(1 << 24)); }
		// max excluded; Range(n, n) is n; min > max gives (max, min].
		public static int Range (int min, int max) {
			if (min < max) return min + rng.Next (max - min);
			return min == max ? min : min - rng.Next (min - max);
		}
	}
}

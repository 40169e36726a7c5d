// Stand-in for UnityEngine (engine not rebuilt): RuntimePlatform and FullScreenMovieControlMode enums.
namespace UnityEngine {
	public enum RuntimePlatform { OSXPlayer = 1, IPhonePlayer = 8, Android = 11 }

	public enum FullScreenMovieControlMode { CancelOnInput = 2, Hidden = 3 }
}

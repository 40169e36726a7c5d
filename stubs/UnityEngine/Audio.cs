// Stand-in for UnityEngine (engine not rebuilt): AudioClip, AudioSource, AudioListener (plain state, no sound output).
namespace UnityEngine {
	public class AudioClip : Object { }

	public class AudioSource : Behaviour {
		public AudioClip clip;
		public bool loop, mute;
		public bool isPlaying { get; private set; }
		public void Play () { isPlaying = clip != null; }
		public AudioClip oneShot;   // the clip PlayOneShot last started (nothing is heard here)
		public void PlayOneShot (AudioClip clip) { oneShot = clip; }
	}

	public class AudioListener : Behaviour {
		public static float volume = 1f;
	}
}

// Stand-in for UnityEngine (engine not rebuilt): Camera, Light, Canvas (plain state, nothing drawn).
namespace UnityEngine {
	public class Camera : Behaviour {
		public float nearClipPlane = 0.3f;
	}

	public class Light : Behaviour { }

	public class Canvas : Behaviour {
		public Camera worldCamera;
	}
}

// Stand-in for UnityEngine (engine not rebuilt): Camera, Light, Canvas, RenderMode (plain state, nothing drawn).
namespace UnityEngine {
	public class Camera : Behaviour {
		public float nearClipPlane = 0.3f;
	}

	public class Light : Behaviour { }

	public class Canvas : Behaviour {
		public Camera worldCamera;
		public RenderMode renderMode;
	}

	public enum RenderMode { ScreenSpaceOverlay, ScreenSpaceCamera, WorldSpace }
}

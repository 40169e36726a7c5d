// Stand-in for UnityEngine (engine not rebuilt): Rigidbody, RigidbodyConstraints, Collider, CapsuleCollider, RaycastHit (plain state, no physics simulation).
namespace UnityEngine {
	[System.Flags]
	public enum RigidbodyConstraints {
		None = 0, FreezePositionX = 2, FreezePositionY = 4, FreezePositionZ = 8,
		FreezeRotationX = 16, FreezeRotationY = 32, FreezeRotationZ = 64, FreezeRotation = 112
	}

	public class Rigidbody : Component {
		public bool isKinematic;
		public bool useGravity = true;
		public RigidbodyConstraints constraints;
	}

	public class Collider : Component {
		public bool enabled = true;
		public bool isTrigger;
	}

	public class CapsuleCollider : Collider {
		public Vector3 center;
		public float radius = 0.5f;
	}

	public struct RaycastHit { }
}

// Stand-in for UnityEngine (engine not rebuilt): Transform, RectTransform and RectTransformUtility (hierarchy, local/world position, rotation, scale).
using System.Collections;
using System.Collections.Generic;

namespace UnityEngine {
	public class Transform : Component, IEnumerable {
		Transform parentT;
		readonly List<Transform> children = new List<Transform> ();
		Vector3 lpos, lscale = new Vector3 (1, 1, 1);
		Quaternion lrot = Quaternion.identity;

		internal Transform () { }
		internal void TakeOver (Transform old) {
			lpos = old.lpos; lrot = old.lrot; lscale = old.lscale; parentT = old.parentT;
			if (parentT != null) parentT.children[parentT.children.IndexOf (old)] = this;
			children.AddRange (old.children);
			foreach (Transform c in children) c.parentT = this;
		}

		public Vector3 localPosition { get { return lpos; } set { lpos = value; } }
		public Quaternion localRotation { get { return lrot; } set { lrot = value; } }
		public Vector3 localScale { get { return lscale; } set { lscale = value; } }
		public Vector3 localEulerAngles { get { return lrot.eulerAngles; } set { lrot = Quaternion.Euler (value); } }
		public Vector3 position {
			get { return parentT == null ? lpos : parentT.TransformPoint (lpos); }
			set { lpos = parentT == null ? value : parentT.InverseTransformPoint (value); }
		}
		public Quaternion rotation {
			get { return parentT == null ? lrot : parentT.rotation * lrot; }
			set { lrot = parentT == null ? value : Quaternion.Inverse (parentT.rotation) * value; }
		}
		public Vector3 eulerAngles { get { return rotation.eulerAngles; } set { rotation = Quaternion.Euler (value); } }
		public Vector3 lossyScale { get { return parentT == null ? lscale : Mul (parentT.lossyScale, lscale); } }
		public Vector3 forward { get { return rotation * Vector3.forward; } }
		public Vector3 right { get { return rotation * Vector3.right; } }
		public Vector3 up { get { return rotation * Vector3.up; } }

		static Vector3 Mul (Vector3 a, Vector3 b) { return new Vector3 (a.x * b.x, a.y * b.y, a.z * b.z); }
		static float Inv (float f) { return f == 0 ? 0 : 1 / f; }
		public Vector3 TransformPoint (Vector3 p) {
			Vector3 q = lpos + lrot * Mul (lscale, p);
			return parentT == null ? q : parentT.TransformPoint (q);
		}
		public Vector3 InverseTransformPoint (Vector3 p) {
			Vector3 q = Quaternion.Inverse (lrot) * ((parentT == null ? p : parentT.InverseTransformPoint (p)) - lpos);
			return Mul (q, new Vector3 (Inv (lscale.x), Inv (lscale.y), Inv (lscale.z)));
		}

		public void LookAt (Transform target) { LookAt (target.position, Vector3.up); }
		public void LookAt (Vector3 worldPosition) { LookAt (worldPosition, Vector3.up); }
		public void LookAt (Vector3 worldPosition, Vector3 worldUp) {
			Vector3 d = worldPosition - position;
			if (d != Vector3.zero) rotation = Quaternion.LookRotation (d, worldUp);
		}

		public Transform parent { get { return parentT; } set { SetParent (value, true); } }
		public Transform root { get { return parentT == null ? this : parentT.root; } }
		public int childCount { get { return children.Count; } }
		public Transform GetChild (int index) { return children[index]; }
		public IEnumerator GetEnumerator () { return new List<Transform> (children).GetEnumerator (); }
		public void SetParent (Transform p) { SetParent (p, true); }
		public void SetParent (Transform p, bool worldPositionStays) {
			if (p == parentT) return;
			Vector3 pos = position, scale = lossyScale;
			Quaternion rot = rotation;
			if (parentT != null) parentT.children.Remove (this);
			parentT = p;
			if (p != null) p.children.Add (this);
			if (worldPositionStays) {
				position = pos; rotation = rot;
				lscale = p == null ? scale : Mul (scale, new Vector3 (Inv (p.lossyScale.x), Inv (p.lossyScale.y), Inv (p.lossyScale.z)));
			}
			Engine.Refresh (gameObject);
		}
		internal void Detach () { if (parentT != null) parentT.children.Remove (this); parentT = null; }
		// A child by name, or by a path "a/b" below this transform.
		public Transform Find (string n) {
			Transform t = this;
			foreach (string part in n.Split ('/')) {
				Transform next = null;
				foreach (Transform c in t.children) if (c.name == part) { next = c; break; }
				if (next == null) return null;
				t = next;
			}
			return t;
		}
	}

	public class RectTransform : Transform {
		public Vector2 sizeDelta = new Vector2 (100, 100);
		/// <summary>
		/// Pivot is taken as the centre and sizeDelta as the full size, so anchors and pivot play
		/// no part here, unlike Unity, whose rect is offset by the pivot and stretched by the
		/// anchors.
		/// </summary>
		public Rect rect { get { return new Rect (-sizeDelta.x / 2, -sizeDelta.y / 2, sizeDelta.x, sizeDelta.y); } }
	}

	public static class RectTransformUtility {
		// Every canvas is taken as an overlay: the rect's position is its pivot in screen pixels,
		// so the camera is not used.
		public static bool RectangleContainsScreenPoint (RectTransform rect, Vector2 screenPoint, Camera cam) {
			Vector3 scale = rect.lossyScale;
			// Only the scale is undone here, not the rect's rotation, unlike Unity, which maps the
			// point onto the rotated rect.
			return rect.rect.Contains (new Vector2 ((screenPoint.x - rect.position.x) / scale.x, (screenPoint.y - rect.position.y) / scale.y));
		}
	}
}

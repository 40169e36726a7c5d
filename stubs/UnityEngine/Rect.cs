// Stand-in for UnityEngine (engine not rebuilt): Rect, a 2D rectangle value.
namespace UnityEngine {
	public struct Rect {
		public float x, y, width, height;
		public Rect (float x, float y, float width, float height) { this.x = x; this.y = y; this.width = width; this.height = height; }
		public bool Contains (Vector3 p) { return p.x >= x && p.x < x + width && p.y >= y && p.y < y + height; }
		// allowInverse: a negative width or height still spans its area.
		public bool Contains (Vector3 p, bool allowInverse) {
			if (!allowInverse) return Contains (p);
			return (width < 0 ? p.x <= x && p.x > x + width : p.x >= x && p.x < x + width)
				&& (height < 0 ? p.y <= y && p.y > y + height : p.y >= y && p.y < y + height);
		}
		public override string ToString () { return string.Format ("(x:{0:F2}, y:{1:F2}, width:{2:F2}, height:{3:F2})", x, y, width, height); }
	}
}

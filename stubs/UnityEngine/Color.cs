// Stand-in for UnityEngine (engine not rebuilt): Color, an RGBA float colour value.
using System;

namespace UnityEngine {
	public struct Color : IEquatable<Color> {
		public float r, g, b, a;
		public Color (float r, float g, float b, float a) { this.r = r; this.g = g; this.b = b; this.a = a; }
		public Color (float r, float g, float b) : this (r, g, b, 1f) { }
		public static Color white { get { return new Color (1, 1, 1, 1); } }
		public static Color black { get { return new Color (0, 0, 0, 1); } }
		public static Color gray { get { return new Color (0.5f, 0.5f, 0.5f, 1); } }
		public static Color green { get { return new Color (0, 1, 0, 1); } }
		public static Color operator + (Color x, Color y) { return new Color (x.r + y.r, x.g + y.g, x.b + y.b, x.a + y.a); }
		public static Color operator * (Color x, float d) { return new Color (x.r * d, x.g * d, x.b * d, x.a * d); }
		public static Color operator / (Color x, float d) { return new Color (x.r / d, x.g / d, x.b / d, x.a / d); }
		public static bool operator == (Color x, Color y) { return x.Equals (y); }
		public static bool operator != (Color x, Color y) { return !x.Equals (y); }
		public bool Equals (Color o) { return r == o.r && g == o.g && b == o.b && a == o.a; }
		public override bool Equals (object o) { return o is Color && Equals ((Color)o); }
		public override int GetHashCode () { return HashCode.Combine (r, g, b, a); }
		public override string ToString () { return string.Format ("RGBA({0:F3}, {1:F3}, {2:F3}, {3:F3})", r, g, b, a); }
	}
}

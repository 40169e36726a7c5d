// Stand-in for UnityEngine (engine not rebuilt): Texture, Texture2D (real pixel arrays, nothing drawn), TextureFormat, Sprite.
namespace UnityEngine {
	public enum TextureFormat { ETC2_RGB = 45 }

	public class Texture : Object {
		public virtual int width { get; protected set; }
		public virtual int height { get; protected set; }
	}

	public class Texture2D : Texture {
		Color[] pixels;
		public Texture2D () : this (0, 0) { }
		public Texture2D (int width, int height) {
			this.width = width;
			this.height = height;
			pixels = new Color[width * height];
		}
		/// <summary>
		/// Format and mipChain are ignored here, unlike Unity, where they set the pixel format and
		/// whether mipmaps are made.
		/// </summary>
		public Texture2D (int width, int height, TextureFormat format, bool mipChain) : this (width, height) { }
		public Color[] GetPixels () { return (Color[])pixels.Clone (); }
		public void SetPixels (Color[] colors) {
			if (colors.Length != pixels.Length) throw new System.ArgumentException ("SetPixels: array size does not match the texture");
			colors.CopyTo (pixels, 0);
		}
		public void Apply () { }   // nothing to upload
	}

	public class Sprite : Object {
		public Texture2D texture { get; private set; }
		public Rect rect { get; private set; }
		public static Sprite Create (Texture2D texture, Rect rect, Vector2 pivot) {
			return new Sprite { texture = texture, rect = rect };
		}
	}
}

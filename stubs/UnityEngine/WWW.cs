// Stand-in for UnityEngine (engine not rebuilt): WWW and WWWForm, done at once: real HTTP to the GAME_SERVER base URL (keeping the path and query), file:// read from disk.
using System;
using System.Collections.Generic;
using System.IO;
using System.Net.Http;
using System.Text;

namespace UnityEngine {
	public class WWWForm {
		internal readonly List<KeyValuePair<string, string>> fields = new List<KeyValuePair<string, string>> ();
		public void AddField (string fieldName, string value) { fields.Add (new KeyValuePair<string, string> (fieldName, value)); }
		public void AddField (string fieldName, int i) { AddField (fieldName, i.ToString ()); }
	}

	public class WWW {
		static readonly HttpClient client = new HttpClient (new HttpClientHandler { UseProxy = false }) { Timeout = TimeSpan.FromSeconds (30) };
		public readonly string url;
		public string error { get; private set; }
		public byte[] bytes { get; private set; } = new byte[0];
		public string text { get { return Encoding.UTF8.GetString (bytes); } }
		public bool isDone { get { return true; } }
		public float progress { get { return 1f; } }

		public WWW (string url) : this (url, (WWWForm)null) { }
		/// <summary>
		/// The request finishes inside the constructor, so isDone and progress are fixed, unlike
		/// Unity's WWW, which loads in the background.
		/// </summary>
		public WWW (string url, WWWForm form) {
			this.url = url;
			try {
				if (url.StartsWith ("file://")) { bytes = File.ReadAllBytes (new Uri (url).LocalPath); return; }
				if (Engine.Server == null) { error = "offline"; return; }
				string target = Engine.Server.TrimEnd ('/') + new Uri (url).PathAndQuery;
				var request = new HttpRequestMessage (form == null ? HttpMethod.Get : HttpMethod.Post, target);
				if (form != null) request.Content = new FormUrlEncodedContent (form.fields);
				using (HttpResponseMessage response = client.Send (request)) {
					var body = new MemoryStream ();
					response.Content.ReadAsStream ().CopyTo (body);
					bytes = body.ToArray ();
					if (!response.IsSuccessStatusCode) error = (int)response.StatusCode + " " + response.ReasonPhrase;
				}
			} catch (Exception e) {
				error = e.Message;
			}
		}
		public static WWW LoadFromCacheOrDownload (string url, int version) { return new WWW (url); }

		// PNG files give their size; anything else is Unity's 8x8 "not an image" texture.
		public Texture2D texture {
			get {
				bool png = bytes.Length > 24 && bytes[1] == 'P' && bytes[2] == 'N' && bytes[3] == 'G';
				// Only the size is read from a PNG header; the pixels stay default, unlike Unity,
				// which decodes the image.
				var t = png ? new Texture2D (Size (16), Size (20)) : new Texture2D (8, 8);
				t.name = Path.GetFileName (url);
				return t;
			}
		}
		int Size (int at) { return bytes[at] << 24 | bytes[at + 1] << 16 | bytes[at + 2] << 8 | bytes[at + 3]; }
	}
}

// Stand-in for the Anti-Cheat Toolkit (CodeStage.AntiCheat): ObscuredPrefs keeps its values obscured (XOR + base64) in UnityEngine.PlayerPrefs.
using System;
using System.Globalization;
using System.Text;
using UnityEngine;

namespace CodeStage.AntiCheat.ObscuredTypes {
	public static class ObscuredPrefs {
		const string Secret = "obscured-prefs";

		// XOR with the key and the secret, so equal values under different keys look different.
		static byte[] Xor (byte[] data, string key) {
			byte[] k = Encoding.UTF8.GetBytes (key + Secret);
			for (int i = 0; i < data.Length; i++) data[i] ^= k[i % k.Length];
			return data;
		}

		static void Set (string key, string value) {
			// The key is passed to PlayerPrefs as given, and only the value is obscured, while the
			// Anti-Cheat Toolkit also obscures key names.
			PlayerPrefs.SetString (key, Convert.ToBase64String (Xor (Encoding.UTF8.GetBytes (value), key)));
		}

		static string Get (string key) {
			if (!PlayerPrefs.HasKey (key)) return null;
			try {
				return Encoding.UTF8.GetString (Xor (Convert.FromBase64String (PlayerPrefs.GetString (key)), key));
			} catch (FormatException) {
				return null;
			}
		}

		public static void SetInt (string key, int value) { Set (key, value.ToString (CultureInfo.InvariantCulture)); }
		public static void SetFloat (string key, float value) { Set (key, value.ToString (CultureInfo.InvariantCulture)); }
		public static void SetString (string key, string value) { Set (key, value ?? ""); }

		public static int GetInt (string key, int defaultValue = 0) {
			int v;
			return int.TryParse (Get (key), NumberStyles.Integer, CultureInfo.InvariantCulture, out v) ? v : defaultValue;
		}

		public static float GetFloat (string key, float defaultValue = 0f) {
			float v;
			return float.TryParse (Get (key), NumberStyles.Float, CultureInfo.InvariantCulture, out v) ? v : defaultValue;
		}

		public static string GetString (string key, string defaultValue = "") {
			return Get (key) ?? defaultValue;
		}

		public static void DeleteAll () { PlayerPrefs.DeleteAll (); }
	}
}

namespace CodeStage.AntiCheat { static class Namespace { } }
namespace CodeStage.AntiCheat.Detectors { static class Namespace { } }

// Stand-in for Easy Save 2 (ES2): values saved for real as text files under the data folder; "file.txt?tag=name" is one value under a tag of one file.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Text;
using UnityEngine;

public static class ES2 {
	// A path without "?tag=" holds a single value under this tag.
	const string DefaultTag = "";

	// The default save folder: ES2 inside the data folder. Each line of a file is one tag: escaped tag, tab, escaped value.
	static string Folder { get { return Path.Combine (Application.persistentDataPath, "ES2"); } }

	static void Split (string path, out string file, out string tag) {
		int q = path.IndexOf ("?tag=", StringComparison.Ordinal);
		file = Path.Combine (Folder, q < 0 ? path : path.Substring (0, q));
		tag = q < 0 ? null : path.Substring (q + 5);
	}

	static Dictionary<string, string> Read (string file) {
		var tags = new Dictionary<string, string> ();
		if (!File.Exists (file)) return tags;
		foreach (string line in File.ReadAllLines (file, Encoding.UTF8)) {
			int t = line.IndexOf ('\t');
			if (t >= 0) tags[Unescape (line.Substring (0, t))] = Unescape (line.Substring (t + 1));
		}
		return tags;
	}

	static void Write (string file, Dictionary<string, string> tags) {
		var sb = new StringBuilder ();
		foreach (var kv in tags) sb.Append (Escape (kv.Key)).Append ('\t').Append (Escape (kv.Value)).Append ('\n');
		Directory.CreateDirectory (Path.GetDirectoryName (file));
		File.WriteAllText (file, sb.ToString (), Encoding.UTF8);
	}

	static string Escape (string s) {
		return s.Replace ("\\", "\\\\").Replace ("\t", "\\t").Replace ("\n", "\\n").Replace ("\r", "\\r");
	}

	static string Unescape (string s) {
		var sb = new StringBuilder (s.Length);
		for (int i = 0; i < s.Length; i++) {
			char c = s[i];
			if (c == '\\' && i + 1 < s.Length) {
				c = s[++i];
				c = c == 't' ? '\t' : c == 'n' ? '\n' : c == 'r' ? '\r' : c;
			}
			sb.Append (c);
		}
		return sb.ToString ();
	}

	public static bool Exists (string path) {
		string file, tag;
		Split (path, out file, out tag);
		return tag == null ? File.Exists (file) : Read (file).ContainsKey (tag);
	}

	public static void Save<T> (T value, string path) {
		string file, tag;
		Split (path, out file, out tag);
		var tags = tag == null ? new Dictionary<string, string> () : Read (file);
		object v = value;
		// Values are kept as invariant-culture text, and enums as their number; Load converts back
		// only what Convert.ChangeType can parse, whereas Easy Save 2 writes its own binary
		// format.
		tags[tag ?? DefaultTag] = v is Enum ? Convert.ToInt64 (v).ToString (CultureInfo.InvariantCulture) : Convert.ToString (v, CultureInfo.InvariantCulture);
		Write (file, tags);
	}

	public static T Load<T> (string path) {
		string file, tag;
		Split (path, out file, out tag);
		if (!File.Exists (file)) throw new FileNotFoundException ("ES2: Load failed because file '" + path + "' does not exist.", file);
		string s;
		if (!Read (file).TryGetValue (tag ?? DefaultTag, out s)) throw new KeyNotFoundException ("ES2: Load failed because tag '" + tag + "' does not exist in '" + path + "'.");
		Type type = typeof (T);
		if (type.IsEnum) return (T)Enum.ToObject (type, long.Parse (s, CultureInfo.InvariantCulture));
		return (T)Convert.ChangeType (s, type, CultureInfo.InvariantCulture);
	}

	public static void Delete (string path) {
		string file, tag;
		Split (path, out file, out tag);
		if (tag == null) {
			if (File.Exists (file)) File.Delete (file);
			return;
		}
		var tags = Read (file);
		if (tags.Remove (tag)) Write (file, tags);
	}

	public static void DeleteDefaultFolder () {
		if (Directory.Exists (Folder)) Directory.Delete (Folder, true);
	}
}

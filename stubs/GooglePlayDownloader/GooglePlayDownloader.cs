// Stand-in for the Google Play OBB Downloader plugin: the expansion folder is "obb" in the data folder; a main.*.obb file there is the main OBB; FetchOBB only logs (no download).
using System;
using System.IO;
using UnityEngine;

public static class GooglePlayDownloader {
	public static bool RunningOnAndroid () { return Application.platform == RuntimePlatform.Android; }

	public static string GetExpansionFilePath () { return Path.Combine (Application.persistentDataPath, "obb"); }

	public static string GetMainOBBPath (string expansionFilePath) {
		if (!Directory.Exists (expansionFilePath)) return null;
		string[] files = Directory.GetFiles (expansionFilePath, "main.*.obb");
		if (files.Length == 0) return null;
		Array.Sort (files, StringComparer.Ordinal);
		return files[0];
	}

	public static void FetchOBB () { Debug.Log ("GooglePlayDownloader: FetchOBB requested the expansion files (no download here)"); }
}

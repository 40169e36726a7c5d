/*
 * Downloads a content archive once, unpacks it into Unity's persistent data folder and then starts
 * the next scene, while a timed bar animation stands in for progress. Start reads a saved flag;
 * when it is 0 it starts the Start2 coroutine and lets Update animate the bar until Start2 sets
 * StopBarBool after extraction and stores the flag as 1. The static members form a separate
 * toolkit: they probe fixed Android storage roots, cache the usable ones in order, and read or
 * write files by trying those roots one after another.
 */
using System.Collections;
using System.Collections.Generic;
using System.IO;
using UnityEngine.UI;
using UnityEngine;
using UnityEngine.Networking;
using System;
using ICSharpCode.SharpZipLib.Zip;
using CodeStage.AntiCheat.ObscuredTypes;

public class ZipTest : MonoBehaviour {

	public GameObject DownloadPanelGO;

	private WWW www;
	private bool isUnzipped;
	private RectTransform rt;
	public Image ProgressDownloadBar;
	public Text ProgressText;

	private float StartRectSizeX;
	/// <summary>
	/// Full bar width from Start; Update multiplies it by TimerF * TimeM, so the bar is full when
	/// that product reaches 1.
	/// </summary>
	private float intervalldownloadbar;
	private float TimerF;
	private float RandomTimeF;
	/// <summary>
	/// Starts at 4 so the first sweep fills in 0.25 s, then becomes 1/(RandomTimeF + TimerF) at
	/// each interval.
	/// </summary>
	private float TimeM;

	private bool StopBarBool;

	private int SyncCounter;

	void Start() {

		// Only a stored 0 starts the download; any other value hides the panel and sets
		// StopBarBool so Update does nothing.
		if (ObscuredPrefs.GetInt("DownloadContent2") == 0) {
			rt = ProgressDownloadBar.GetComponent<RectTransform>();
			StartRectSizeX = rt.sizeDelta.x;

			intervalldownloadbar = StartRectSizeX;
			rt.sizeDelta = new Vector2( 0, rt.sizeDelta.y);

			StartCoroutine(Start2());

			TimeM = 4;

		}else{
			StopBarBool = true;
			DownloadPanelGO.SetActive(false);
		}

	}

	void Update(){
		if (!StopBarBool) {
			TimerF += Time.deltaTime;
			rt.sizeDelta = new Vector2(intervalldownloadbar * TimerF * TimeM, rt.sizeDelta.y);

			// With RandomTimeF at 0 this fires just after 0.25 s; if Range gives 750 and TimerF is
			// 0.26, TimeM becomes 1/1.01 ≈ 0.99, so the next sweep restarts from zero and nears
			// full width once TimerF passes 1.01. Range's upper bound is exclusive, giving 0.25 to
			// 1.749 s.
			if (TimerF > 0.25f + RandomTimeF) {
				RandomTimeF =  UnityEngine.Random.Range(250, 1750) / 1000f;
				TimeM = 1 / (RandomTimeF + TimerF);

				if (rt.sizeDelta.x > StartRectSizeX) {
					rt.sizeDelta = new Vector2(StartRectSizeX,rt.sizeDelta.y);
				}
				TimerF = 0;
			}
		}
	}

	IEnumerator Start2() {
		string url  = "https://www.downloads.example/MuayThai2Files.zip";

		www = new WWW(url);
		yield return www;
		// Set to full when the request ends, failed or not, but Update keeps redrawing it until
		// StopBarBool is set.
		rt.sizeDelta = new Vector2(StartRectSizeX,rt.sizeDelta.y);

		// On an error nothing is written and the flag stays 0, so the next Start tries again.
		if(www.isDone && www.error == null) {
			string zipName = "MuayThai2Files.zip";
			string filePath = Application.persistentDataPath + "/" + zipName;
			File.WriteAllBytes(filePath, www.bytes);

			using (var zipStream =
				new ZipInputStream(File.OpenRead(filePath))) {

				ZipEntry entry;
				while ((entry = zipStream.GetNextEntry()) is ZipEntry) {
					SyncCounter += 1;
					// Odd entries empty the bar and even ones fill it, so each entry gives a
					// visible change.
					if (SyncCounter % 2 == 0) {
						rt.sizeDelta = new Vector2(StartRectSizeX, rt.sizeDelta.y);
					} else {
						rt.sizeDelta = new Vector2(0, rt.sizeDelta.y);
					}

					Console.WriteLine(entry.Name);

					// Get the value to extract from Zip file
					var entryBaseDir = Path.GetDirectoryName(entry.Name);
					var fileName = Path.GetFileName(entry.Name);

					// Entries whose combined path resolves outside the data folder, such as names
					// with "..", are skipped before any directory or file is created.
					if (!IsInsideFolder(Application.persistentDataPath, Path.Combine(Application.persistentDataPath, entry.Name))) {
						continue;
					}

					if (entryBaseDir.Length > 0) {
						Directory.CreateDirectory(Application.persistentDataPath + "/" + entryBaseDir);
					}
					if (fileName != String.Empty) {
						// Cuts the archive name off filePath, leaving the folder with its trailing
						// "/" so entry.Name can be appended.
						var zipPath = filePath.Substring(0, filePath.Length - zipName.Length);

						zipPath += entry.Name;

						using (FileStream streamWriter = File.Create(zipPath)) {
							int size = 2048;
							byte[] data = new byte[2048];
							// Read returns 0 at the end of the current entry, which ends the
							// 2048-byte copy loop.
							while (true) {
								size = zipStream.Read(data, 0, data.Length);
								if (size > 0) {
									streamWriter.Write(data, 0, size);
								} else {
									break;
								}
							}
						}
					}
				}
				rt.sizeDelta = new Vector2(StartRectSizeX,rt.sizeDelta.y);
				StopBarBool = true;
				ProgressText.text = "DONE";

				// The flag is stored only after every entry is processed, and only then is the
				// archive deleted.
				ObscuredPrefs.SetInt("DownloadContent2", 1);

				File.Delete(Application.persistentDataPath+"/"+zipName);
				GetComponent<PlayMovie>().StartNextScene();
			}
		}
	}


	private static bool IsInsideFolder(string folder, string path) {
		// The trailing separator keeps "/a/files2/x" from matching root "/a/files/".
		string root = Path.GetFullPath(folder).TrimEnd(Path.DirectorySeparatorChar, Path.AltDirectorySeparatorChar) + Path.DirectorySeparatorChar;
		return Path.GetFullPath(path).StartsWith(root, StringComparison.Ordinal);
	}

	public static bool IsDirectoryWritable(string path) {
		try {
			if (!Directory.Exists(path)) return false;
			string file = Path.Combine(path, Path.GetRandomFileName());
			// Any exception from creating or deleting the randomly named probe file lands in the
			// catch and yields false.
			using (File.Create(file, 1)) {
				// exception will be raised if file can't be created
			}
			File.Delete(file);
			return true;
		} catch {
			return false;
		}
	}

	private static string[] _persistentDataPaths;

	private static string GetPersistentDataPath(params string[] components) {
		try {
			// ("data", "data", id, "files") becomes "/data/data/id/files".
			var path = Path.DirectorySeparatorChar + String.Join("" + Path.DirectorySeparatorChar, components);
			var parent = Directory.GetParent(path);
			// A missing parent means the storage root isn't there, so null is returned without
			// creating anything.
			if (!parent.Exists) return null;
			if (!Directory.Exists(path)) {
				Debug.Log("creating directory: " + path);
				Directory.CreateDirectory(path);
			}
			if (!IsDirectoryWritable(path)) {
				Debug.LogWarning("persistent data path not writable: " + path);
				return null;
			}

			return path;
		} catch (Exception e) {
			Debug.LogException(e);
			return null;
		}
	}

	public static string persistentDataPathInternal {
		get {
			if (Application.isEditor || !Application.isPlaying) {
				return Application.persistentDataPath;
			}

			string path = null;

			// Candidates are tried in order and the first non-null path is kept.
			if (string.IsNullOrEmpty(path)) {
				path = GetPersistentDataPath("storage", "emulated", "0", "Android", "data", Application.identifier, "files");
			}
			if (string.IsNullOrEmpty(path)) {
				path = GetPersistentDataPath("data", "data", Application.identifier, "files");
			}

			return path;
		}
	}

	public static string persistentDataPathExternal {
		get {
			if (Application.isEditor || !Application.isPlaying) {
				return null;
			}

			string path = null;
			if (string.IsNullOrEmpty(path)) {
				path = GetPersistentDataPath("storage", "sdcard0", "Android", "data", Application.identifier, "files");
			}
			if (string.IsNullOrEmpty(path)) {
				path = GetPersistentDataPath("storage", "sdcard1", "Android", "data", Application.identifier, "files");
			}
			if (string.IsNullOrEmpty(path)) {
				path = GetPersistentDataPath("mnt", "sdcard", "Android", "data", Application.identifier, "files");
			}
			return path;
		}
	}

	public static string[] persistentDataPaths {
		get {
			// Built once and held in a static field, so later calls reuse the first probe's
			// result.
			if (_persistentDataPaths == null) {
				List<string> paths = new List<string>();

				if (!string.IsNullOrEmpty(persistentDataPathInternal)) {
					paths.Add(persistentDataPathInternal);
				}
				if (!string.IsNullOrEmpty(persistentDataPathExternal)) {
					paths.Add(persistentDataPathExternal);
				}

				// Unity's own path goes last and only if not already listed.
				if (!string.IsNullOrEmpty(Application.persistentDataPath) && !paths.Contains(Application.persistentDataPath)) {
					paths.Add(Application.persistentDataPath);
				}

				_persistentDataPaths = paths.ToArray();
			}
			return _persistentDataPaths;
		}
	}

	public static string persistentDataPath {
		get {
			return persistentDataPaths.Length > 0 ? persistentDataPaths[0] : null;
		}
	}

	public static string GetPersistentFile(string relativePath) {
		if (string.IsNullOrEmpty(relativePath)) {
			return null;
		}

		// Roots are checked in cache order, so a file in an earlier root wins over a copy in a
		// later one.
		foreach (var path in persistentDataPaths) {
			if (FileExists(path, relativePath)) {
				return Path.Combine(path, relativePath);
			}
		}

		return null;
	}

	public static bool SaveData(string relativePath, byte[] data) {
		var currentPath = GetPersistentFile(relativePath);

		// With no existing copy, roots are tried from the first.
		if (string.IsNullOrEmpty(currentPath)) {
			return SaveData(relativePath, data, 0);
		}

		try {
			File.WriteAllBytes(currentPath, data);
			return true;
		} catch (Exception e) {
			Debug.LogWarning("couldn't save data to: " + currentPath);
			Debug.LogException(e);

			// A partly written file is removed before falling back to the ordered search.
			if (File.Exists(currentPath)) {
				File.Delete(currentPath);
			}

			return SaveData(relativePath, data, 0);
		}
	}

	private static bool SaveData(string relativePath, byte[] data, int pathIndex) {
		if (pathIndex < persistentDataPaths.Length) {
			var currentPath = Path.Combine(persistentDataPaths[pathIndex], relativePath);
			try {
				var folder = Path.GetDirectoryName(currentPath);
				if (!Directory.Exists(folder)) {
					Debug.Log("creating directory: " + folder);
					Directory.CreateDirectory(folder);
				}
				File.WriteAllBytes(currentPath, data);
				return true;
			} catch (Exception e) {
				Debug.LogWarning("couldn't save data to: " + currentPath);
				Debug.LogException(e);

				if (File.Exists(currentPath)) {
					File.Delete(currentPath);
				}

				// Each failure moves to the next root; past the last one the method returns false.
				return SaveData(relativePath, data, pathIndex + 1);
			}
		}

		Debug.LogWarning("couldn't save data to any persistent data path");
		return false;
	}

	public static bool FileExists(string path, string relativePath) {
		return Directory.Exists(path) && File.Exists(Path.Combine(path, relativePath));
	}
}

// The game server's jobs: cloud backup and restore, the multiplayer profile and
// opponent, the content pack, the intro video and the image sequences, each with the server
// stand-in started in-process.
using System;
using System.IO;
using System.IO.Compression;
using CodeStage.AntiCheat.ObscuredTypes;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

/// <summary>
/// Files that the tests expect the server to hand out are written under server-files inside the
/// test's own data folder, so ServerFile has to run before StartServer and Boot request them.
/// </summary>
public class ServerTests : GameTest {
	string Files { get { return Path.Combine (Data, "server-files"); } }

	/// <summary>
	/// Missing parent folders are created first, so a nested path such as
	/// MuayThai2Sequences/Big_Bolt/Seq0.jpg can be written in one call; an existing file is
	/// overwritten.
	/// </summary>
	void ServerFile (string path, string text) {
		string file = Path.Combine (Files, path);
		Directory.CreateDirectory (Path.GetDirectoryName (file));
		File.WriteAllText (file, text);
	}

	[Fact]
	public void BackupUploadsProgressAndAFreshDataFolderRestoresIt () {
		// The server is started before the first Boot because the registration on that start is
		// what sets FirstTimeOnline to 1; the offline test shows it stays 0 without one.
		StartServer ();
		Boot ("MainMenu");   // first start online: registers the device
		Frames (5);
		Assert.Equal (1, ObscuredPrefs.GetInt ("FirstTimeOnline"));
		// These values are saved only after the registering boot, so only the second boot's upload
		// can carry them to the server.
		ObscuredPrefs.SetInt ("Gold", 777);
		ES2.Save ("Shorts Gold", "ALL_MY_SHORTS.txt?tag=Shorts Gold");
		ES2.Save ("Hair Long", "ALL_MY_HAIRS.txt?tag=Hair Long");
		ES2.Save (12, "My_LW_FighterCareer.txt?tag=CareerStage");
		ES2.Save (3, "ALL_MY_MOVESMy_LW_Fighter.txt?tag=Head Kick");
		Boot ("MainMenu");   // later start: uploads
		Frames (5);
		// Pointing GAME_DATA at an empty folder makes the next Boot find no prefs or saved files,
		// while the device id variable is left as it was.
		Environment.SetEnvironmentVariable ("GAME_DATA", Path.Combine (Data, "reinstalled"));
		Boot ("MainMenu");   // the same device with a fresh data folder: restores
		Frames (5);
		Assert.Equal (777, ObscuredPrefs.GetInt ("Gold"));
		// Current_Career_Fighter is never set in this test, so it must come back with the restore.
		Assert.Equal ("My_LW_Fighter", ObscuredPrefs.GetString ("Current_Career_Fighter"));
		Assert.True (ES2.Exists ("ALL_MY_SHORTS.txt?tag=Shorts Gold"));
		Assert.True (ES2.Exists ("ALL_MY_HAIRS.txt?tag=Hair Long"));
		// the section markers are not items (UploadDB.cs:975-1001)
		Assert.False (ES2.Exists ("ALL_MY_SHORTS.txt?tag=_SHORTS"));
		Assert.False (ES2.Exists ("ALL_MY_HAIRS.txt?tag=_HAIRS"));
		Assert.False (ES2.Exists ("ALL_MY_TATTOO.txt?tag=_TATTOOS"));
		Assert.Equal (12, ES2.Load<int> ("My_LW_FighterCareer.txt?tag=CareerStage"));
		Assert.Equal (3, ES2.Load<int> ("ALL_MY_MOVESMy_LW_Fighter.txt?tag=Head Kick"));
		Assert.Equal (1, ObscuredPrefs.GetInt ("FirstTimeOnline"));
		Assert.False (Obj ("SyncPanel").activeSelf);
		Assert.True (Obj ("SyncDone").activeSelf);
		NoExceptions ();
	}

	// Offline nothing is sent: a first start stays unregistered (and registers once online),
	// a later start uploads nothing.
	[Fact]
	public void BackupOfflineSendsNothing () {
		// StartServer is not called here, so every request made during Boot goes unanswered.
		Boot ("MainMenu");
		Frames (5);
		Assert.Equal (0, ObscuredPrefs.GetInt ("FirstTimeOnline"));
		Assert.False (Obj ("SyncPanel").activeSelf);
		Assert.Equal (0, LogCount ("Register"));
		// Setting the flag by hand sends the second boot down the later-start path, the one that
		// uploads when online; no "Support:" log line means no upload was tried.
		ObscuredPrefs.SetInt ("FirstTimeOnline", 1);
		Boot ("MainMenu");
		Frames (5);
		Assert.Equal (0, LogCount ("Support:"));
		NoExceptions ();
	}

	[Fact]
	public void MultiplayerProfileIsUploadedAndTheSearchSavesAnOpponent () {
		// One avatar per device, named after its id: local-device-0001 for the default device,
		// prof-b for the one selected through GAME_DEVICE_ID.
		ServerFile ("local-device-0001.png", "avatar");
		ServerFile ("prof-b.png", "avatar b");
		StartServer ();
		Boot ("MainMenu");   // the sign-in saves the player's name, country code and avatar URL
		// Running 1.5 s rather than a few frames gives the sign-in time to save its values before
		// they are read.
		Run (1.5f);
		Assert.Equal ("Player local-device-0001", ES2.Load<string> ("My_Multiplayer_Fighter.txt?tag=GooglePlayName"));
		string country = ES2.Load<string> ("My_Multiplayer_Fighter.txt?tag=CountryCode");
		Assert.Equal (System.Globalization.RegionInfo.CurrentRegion.TwoLetterISORegionName, country);
		Assert.Equal (ObscuredPrefs.GetString ("MyUrl"), ES2.Load<string> ("My_Multiplayer_Fighter.txt?tag=AvatarURL"));   // MyUrl: once fetched
		Engine.LoadScene ("Multiplayer");   // first upload: insert
		Frames (3);
		Assert.Equal (1, ObscuredPrefs.GetInt ("FirstTimeOnline_Multiplayer"));
		// a second device, its own player, enters Multiplayer too
		Environment.SetEnvironmentVariable ("GAME_DATA", Path.Combine (Data, "device-b"));
		Environment.SetEnvironmentVariable ("GAME_DEVICE_ID", "prof-b");
		Boot ("MainMenu");
		Run (1.5f);
		Engine.LoadScene ("Multiplayer");
		Frames (3);
		// The career stage is raised to 5 only before device b's second entry, so an opponent
		// CareerStage of 5 shows the search returned the updated record, not the first insert.
		ES2.Save (5, "My_Multiplayer_FighterCareer.txt?tag=CareerStage");
		Engine.LoadScene ("Multiplayer");   // later: update
		Frames (3);
		// The skin is read while GAME_DATA still points at device b, to compare with what the
		// opponent file receives later.
		string skin = ES2.Load<string> ("My_Multiplayer_Fighter.txt?tag=Skin_Name");
		// Restoring GAME_DATA and clearing GAME_DEVICE_ID returns to the first device, whose data
		// folder still holds its own profile.
		Environment.SetEnvironmentVariable ("GAME_DATA", Data);
		Environment.SetEnvironmentVariable ("GAME_DEVICE_ID", null);
		Boot ("Multiplayer");
		Frames (3);
		Assert.False (Obj ("Fight").activeSelf);
		Do ("call Search ShowGameObject.Show");   // the opponent found presses the fight: event 0, no fee
		Assert.Equal ("MultiPlayerSelection", Engine.ActiveScene);
		// the second device's fighter, as last updated, with its player's name and whole avatar URL
		Assert.Equal ("MultiplayerOpponent", ES2.Load<string> ("MultiplayerOpponent.txt?tag=Name"));
		Assert.Equal ("Player prof-b", ES2.Load<string> ("MultiplayerOpponent.txt?tag=GooglePlayName"));
		Assert.Equal ("http://avatars.example/prof-b.png", ES2.Load<string> ("MultiplayerOpponent.txt?tag=AvatarURL"));
		// Both devices run in one process with the same region, so the opponent's country equals
		// the player's.
		Assert.Equal (country, ES2.Load<string> ("MultiplayerOpponent.txt?tag=CountryCode"));
		Assert.Equal (5, ES2.Load<int> ("MultiplayerOpponentCareer.txt?tag=CareerStage"));
		Assert.Equal (skin, ES2.Load<string> ("MultiplayerOpponent.txt?tag=Skin_Name"));
		NoExceptions ();
	}

	[Fact]
	public void ContentPackIsUnpackedIntoTheDataFolderOnly () {
		// A fresh GUID in the name keeps the check from matching a file left in the parent folder
		// by another run.
		string outside = "escaped-" + Guid.NewGuid ().ToString ("N") + ".txt";
		Directory.CreateDirectory (Files);
		using (ZipArchive zip = ZipFile.Open (Path.Combine (Files, "MuayThai2Files.zip"), ZipArchiveMode.Create)) {
			// The third entry's name starts with "../", pointing one folder above the data folder;
			// the assertion on outside checks that nothing is written there.
			foreach (string name in new[] { "Big_Bolt/Seq0.jpg", "readme.txt", "../" + outside })
				using (StreamWriter w = new StreamWriter (zip.CreateEntry (name).Open ())) w.Write ("content of " + name);
		}
		StartServer ();
		ObscuredPrefs.SetInt ("TutorialVisited", 1);
		// TutorialVisited is set and DownloadContent2 is not, which is the state in which
		// MovieScene downloads the content pack and then sets DownloadContent2 to 1.
		Boot ("MovieScene");
		Text progress = Obj ("ProgressText").GetComponent<Text> ();
		Run (0.5f);
		Assert.Equal ("content of Big_Bolt/Seq0.jpg", File.ReadAllText (Path.Combine (Data, "Big_Bolt", "Seq0.jpg")));
		Assert.Equal ("content of readme.txt", File.ReadAllText (Path.Combine (Data, "readme.txt")));
		Assert.False (File.Exists (Path.Combine (Path.GetDirectoryName (Data), outside)));
		// The downloaded archive must be gone from the data folder once it has been unpacked.
		Assert.False (File.Exists (Path.Combine (Data, "MuayThai2Files.zip")));
		Assert.Equal (1, ObscuredPrefs.GetInt ("DownloadContent2"));
		Assert.Equal ("DONE", progress.text);
		NoExceptions ();
	}

	[Fact]
	public void IntroVideoIsDownloadedThenPlayed () {
		ServerFile ("MuayThai2Intro/Intro.mp4", "movie");
		StartServer ();
		// With DownloadContent2 already 1, the content pack is not fetched and the scene goes on
		// to the intro video.
		ObscuredPrefs.SetInt ("DownloadContent2", 1);
		Boot ("MovieScene");
		Run (1f);
		Assert.Equal ("movie", File.ReadAllText (Path.Combine (Data, "Movies", "Intro.mp4")));
		// Exactly one "[movie]" line naming the copy saved in the data folder shows the video was
		// played once, from the downloaded file.
		Assert.Equal (1, LogCount ("[movie] " + Data + "/Movies/Intro.mp4"));
		Assert.Equal ("Tutorial", Engine.ActiveScene);   // PlayMovie, enabled after the movie, moves on
		NoExceptions ();
	}

	[Fact]
	public void ImageSequencesAreFetchedUntilOneIsMissingThenDone () {
		// Big_Bolt has Seq0, Seq1 and Seq3 but no Seq2, so fetching that folder is expected to
		// stop at the first missing index, leave Seq3 behind and go on with Boost.
		ServerFile ("MuayThai2Sequences/Big_Bolt/Seq0.jpg", "bolt 0");
		ServerFile ("MuayThai2Sequences/Big_Bolt/Seq1.jpg", "bolt 1");
		ServerFile ("MuayThai2Sequences/Big_Bolt/Seq3.jpg", "after the gap");
		ServerFile ("MuayThai2Sequences/Boost/Seq0.jpg", "boost 0");
		StartServer ();
		ObscuredPrefs.SetInt ("DownloadContent2", 1);
		Boot ("MovieScene");
		Text progress = Obj ("SequenceText").GetComponent<Text> ();
		Frames (6);
		Assert.Equal ("bolt 1", File.ReadAllText (Path.Combine (Data, "Big_Bolt", "Seq1.jpg")));
		Assert.Equal ("boost 0", File.ReadAllText (Path.Combine (Data, "Boost", "Seq0.jpg")));
		Assert.False (File.Exists (Path.Combine (Data, "Big_Bolt", "Seq3.jpg")));
		Assert.Equal ("DONE", progress.text);
		NoExceptions ();
	}
}

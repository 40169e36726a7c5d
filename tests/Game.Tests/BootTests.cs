// The boot path: the OBB gate, the intro video and the content pack.
using System.IO;
using CodeStage.AntiCheat.ObscuredTypes;
using UnityEngine;
using Xunit;

public class BootTests : GameTest {
	[Fact]
	public void ObbPresentLoadsMovieSceneOnce () {
		Directory.CreateDirectory (Path.Combine (Data, "obb"));
		File.WriteAllText (Path.Combine (Data, "obb", "main.1.com.local.fightgame.obb"), "");
		Boot ();
		Run (2f);
		// Within 2 s there must be exactly one MovieScene load and no FetchOBB line, so an OBB
		// that is present is not fetched and the scene does not load twice.
		Assert.Equal (1, LogCount ("[scene] MovieScene"));
		Assert.Equal (0, LogCount ("FetchOBB"));
	}

	[Fact]
	public void ObbMissingFetchesOnceAndStays () {
		Boot ();
		Run (2f);
		// With no OBB file, the active scene is still the first one after 2 s, and FetchOBB is
		// logged a single time.
		Assert.Equal (Host.Game.FirstScene, Engine.ActiveScene);
		Assert.Equal (1, LogCount ("FetchOBB"));
	}

	[Fact]
	public void IntroPlaysSavedMovieThenOpensTutorialOnFirstStart () {
		Directory.CreateDirectory (Path.Combine (Data, "Movies"));
		File.WriteAllText (Path.Combine (Data, "Movies", "Intro.mp4"), "movie");
		ObscuredPrefs.SetInt ("DownloadContent2", 1);
		Boot ("MovieScene");
		Run (0.03f);
		// The movie is expected by its full path under Data/Movies after only 0.03 s; the scene is
		// checked a second later.
		Assert.Equal (1, LogCount ("[movie] " + Path.Combine (Data, "Movies") + "/Intro.mp4"));
		Run (1f);
		Assert.Equal ("Tutorial", Engine.ActiveScene);
	}

	[Fact]
	public void IntroOfflineEnablesThePartsWithoutMovieAndOpensMainMenuAfterTutorial () {
		// Unlike the test above, TutorialVisited is set here, so the scene after the intro is
		// MainMenu rather than Tutorial.
		ObscuredPrefs.SetInt ("TutorialVisited", 1);
		ObscuredPrefs.SetInt ("DownloadContent2", 1);
		Boot ("MovieScene");
		Frames (5);
		Assert.True (Comp<PlayMovie> ().enabled);
		Assert.True (Comp<ZipTest> ().enabled);
		Assert.False (File.Exists (Path.Combine (Data, "Movies", "Intro.mp4")));
		Run (1f);
		Assert.Equal ("MainMenu", Engine.ActiveScene);
	}

	[Fact]
	public void ContentPackDoneHidesThePanel () {
		ObscuredPrefs.SetInt ("DownloadContent2", 1);
		ObscuredPrefs.SetInt ("TutorialVisited", 1);
		Boot ("MovieScene");
		Frames (5);
		Assert.False (Obj ("DownloadPanel").activeSelf);
	}

	[Fact]
	public void ContentPackOfflineWritesNothing () {
		ObscuredPrefs.SetInt ("TutorialVisited", 1);
		Boot ("MovieScene");
		Frames (5);
		Assert.True (Comp<ZipTest> ().enabled);
		Assert.True (Obj ("DownloadPanel").activeSelf);
		Assert.False (File.Exists (Path.Combine (Data, "MuayThai2Files.zip")));
		// Offline, the content pack stays unmarked: no zip is written under Data, and
		// DownloadContent2 is still 0.
		Assert.Equal (0, ObscuredPrefs.GetInt ("DownloadContent2"));
	}
}

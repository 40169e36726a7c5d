// The menu scenes: each scene that src/ loads comes up through its builder.
using System.IO;
using CodeStage.AntiCheat.ObscuredTypes;
using UnityEngine;
using Xunit;

public class MenuSceneTests : GameTest {
	// Loads the scene as the game does (the load ends the frame), then a few frames: Start and the
	// first Updates run, but not EmptyScene's move to the next scene (0.3 s).
	static void Enter (string scene) {
		Host.Commands.Execute ("scene " + scene);
		Frames (5);
		Assert.Equal (scene, Engine.ActiveScene);
		Assert.Null (Comp<Reset_ES2> ());
	}

	[Fact]
	public void EachMenuSceneLoadsFromTheStartWithoutErrors () {
		Directory.CreateDirectory (Path.Combine (Data, "obb"));
		File.WriteAllText (Path.Combine (Data, "obb", "main.1.com.local.fightgame.obb"), "");
		ObscuredPrefs.SetInt ("TutorialVisited", 1);
		ObscuredPrefs.SetInt ("DownloadContent2", 1);
		Boot ();
		Run (2f);
		Assert.Equal ("MainMenu", Engine.ActiveScene);
		foreach (string s in new[] { "Career", "CareerFight", "Customization", "MovesShop", "CharacterScene", "MultiPlayerSelection", "Multiplayer", "EmptyScene" })
			Enter (s);
		// The ladders read the mode that its menu button saved and the fighter picked for it, the
		// versus screen the opponent that the ladder's stage button saved.
		foreach (string mode in new[] { "LW_Challenge", "LW_Tournament" }) {
			bool challenge = mode.EndsWith ("_Challenge");
			Enter ("MainMenu");
			Do ("call LoadLevel LoadLevel.SaveGameMode " + mode);
			Enter (challenge ? "Ch_Fighter_Selection" : "Tournament_Fighter");
			Host.Commands.Execute ("call ChallengeSelection ChallengeSelection.SelectFighter");
			Frames (5);
			Assert.Equal (challenge ? "Ch_Tree" : "Tournament_Tree", Engine.ActiveScene);
			// The first stage's button picks the opponent and opens the versus screen 1 s later.
			Host.Commands.Execute ("call Ladder ChallengeScript.StartChallenge 0");
			Run (1.2f);
			Assert.Equal (challenge ? "Ch_Show_Fighter" : "TournamentShow", Engine.ActiveScene);
			Enter (challenge ? "Ch_Selection" : "TournamentSelection");
		}
		NoExceptions ();
		Assert.DoesNotContain (Engine.Log, l => l.StartsWith ("Error") || l.Contains ("has no builder"));
	}
}

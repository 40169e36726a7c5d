// In-game options, pause and exit, and the small helper scripts.
using System;
using System.IO;
using System.Linq;
using System.Text;
using CodeStage.AntiCheat.ObscuredTypes;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

public class OptionsTests : GameTest {
	/// <summary>
	/// Starts a quick fight between Alex and the generic Hoshino without skipping the intro; the
	/// one frame lets the scene's scripts start and read the saved options.
	/// </summary>
	static void Fight () {
		ObscuredPrefs.SetString ("Player1", "Alex");
		ObscuredPrefs.SetString ("Player2", "HoshinoGeneric");
		ES2.Save ("QuickFight", "Current_GameMode.txt?tag=Name");
		Boot ("MMA_GameScene");
		Frames (1);
	}
	/// <summary>
	/// Reads a direct child of the Options panel by name, so it throws if the panel or the child is
	/// not in the scene.
	/// </summary>
	static string Label (string name) { return Obj ("Options").transform.Find (name).GetComponent<Text> ().text; }

	[Fact]
	public void OptionsApplyTheSavedSettingsAndSaveChangesAcrossARestart () {
		// Saved before the fight so the options read them on start: these values show as LOW
		// quality at a screen width of 960, shadow OFF, music OFF and sound OFF.
		ObscuredPrefs.SetInt ("QualitySetting", 3);
		ObscuredPrefs.SetInt ("ShadowSetting", 2);
		ObscuredPrefs.SetInt ("MusicSetting", 1);
		ObscuredPrefs.SetInt ("SoundSetting", 1);
		Fight ();
		Do ("call AI_Options AI_Options.OpenUI");
		Assert.Equal (0f, Time.timeScale);
		Assert.False (Obj ("JoyStick").activeSelf);
		Assert.Contains ("Canvas/Options/Quality: LOW", Host.Commands.Screen ());
		Assert.Equal (960, Screen.width);
		Assert.Equal ("OFF", Label ("Shadow"));
		Assert.True (Obj ("NoShadowLight").activeSelf && !Obj ("Directional Light").activeSelf);
		Assert.Equal ("OFF", Label ("Music"));
		Assert.True (Obj ("LoopSound(Clone)").GetComponent<AudioSource> ().mute);
		Assert.Equal ("OFF", Label ("Sound"));
		Assert.Equal (0f, AudioListener.volume);

		// Two quality presses take the saved 3 to 2 (MEDIUM, width 1536); each other button flips
		// its setting once, shadow 2 to 1 and music and sound 1 to 0, which read as ON.
		foreach (string press in new[] { "SetQuality", "SetQuality", "ShadowBtn", "MusicBtn", "Sound_Btn" })
			Do ("call AI_Options AI_Options." + press);
		Assert.Equal ("MEDIUM", Label ("Quality"));
		Assert.Equal (1536, Screen.width);
		Assert.Equal (new[] { 2, 1, 0, 0 }, new[] { "QualitySetting", "ShadowSetting", "MusicSetting", "SoundSetting" }.Select (ObscuredPrefs.GetInt));
		Assert.Equal (1f, AudioListener.volume);
		Do ("call AI_Options AI_Options.CloseUI");
		Assert.Equal (1f, Time.timeScale);
		Assert.False (Obj ("Options").activeSelf);
		// Ending the round from the options sets the round timer's SpeedTime to 300.
		Do ("call AI_Options AI_Options.EndRound");
		Assert.Equal (300f, Comp<RoundTimer> ().SpeedTime);

		// A restart keeps them; a QualitySetting of 0 reads as unset: HIGH, saved as 1.
		Fight ();
		Assert.Equal (new[] { "MEDIUM", "ON", "ON", "ON" }, new[] { "Quality", "Shadow", "Music", "Sound" }.Select (Label));
		ObscuredPrefs.SetInt ("QualitySetting", 0);
		Fight ();
		Assert.Equal ("HIGH", Label ("Quality"));
		Assert.Equal (1, ObscuredPrefs.GetInt ("QualitySetting"));
		NoExceptions ();
	}

	[Fact]
	public void EscapeOpensTheQuitPanelPausedAndItsButtonsResumeQuitOrRestart () {
		Fight ();
		// The Escape key alone opens the quit panel and sets the time scale to 0.
		Do ("key Escape");
		Assert.True (Obj ("QuitBorder").activeSelf);
		Assert.Equal (0f, Time.timeScale);
		Do ("call QuitBorder pauseGame.ReturnGame");
		Assert.Equal (1f, Time.timeScale);
		Do ("call QuitBorder pauseGame.PauseGame");
		Assert.Equal (0f, Time.timeScale);
		// The host records the quit as a log line instead of closing, so the test goes on and one
		// "[Quit]" line is expected.
		Do ("call QuitBorder EXITgame.ExitGame");
		Assert.Equal (1, LogCount ("[Quit]"));
		Do ("call QuitBorder pauseGame.ReturnGame");
		Do ("call QuitBorder EXITgame.RestartLevel");
		// Two loads of the fight scene are logged: one from Boot in Fight and one from
		// RestartLevel.
		Assert.Equal (2, LogCount ("[scene] MMA_GameScene"));
		Assert.False (Obj ("QuitBorder").activeSelf);
	}

	[Fact]
	public void ImageSequencePlaysItsFramesAtTheirRateThenHides () {
		ObscuredPrefs.SetString ("Player1", "BrunoGeneric");
		ObscuredPrefs.SetInt ("Coins", 2000);
		ES2.Save ("QuickFight", "Current_GameMode.txt?tag=Name");
		Boot ("CharacterScene");
		Frames (2);
		GameObject seq = Obj ("UnlockSequence");
		Assert.False (seq.activeSelf);
		Host.Commands.Execute ("call Unlock UnlockFighter.UnlockFighterFunc");   // the unlock plays it
		// Its ten frames, one each 0.1 s, at most once a 1/30 s frame: one every third frame.
		Image img = seq.GetComponent<Image> ();
		for (int i = 0; i < 10; i++) {
			Frames (2);
			if (i > 0) Assert.Equal ("Seq" + (i - 1), img.sprite.name);
			Frames (1);
			Assert.Equal ("Seq" + i, img.sprite.name);
		}
		// After the tenth sprite, one more frame hides the sequence.
		Frames (1);
		Assert.False (seq.activeSelf);
		NoExceptions ();
	}

	[Fact]
	public void AlphaBlendPutsTheTopOverTheBottomAndRefusesOtherSizes () {
		var bottom = new Texture2D (2, 1);
		bottom.SetPixels (new[] { new Color (1, 0, 0, 1), new Color (0, 0, 0, 0) });
		var top = new Texture2D (2, 1);
		top.SetPixels (new[] { new Color (0, 0, 1, 0.5f), new Color (0, 1, 0, 0.5f) });
		// Pixel 0: half-alpha blue over opaque red gives (0.5, 0, 0.5, 1). Pixel 1: half-alpha
		// green over a fully transparent pixel stays (0, 1, 0, 0.5).
		Texture2D cut = bottom.AlphaBlend (top);
		Assert.NotSame (bottom, cut);
		Assert.Equal (new[] { new Color (0.5f, 0, 0.5f, 1), new Color (0, 1, 0, 0.5f) }, cut.GetPixels ());
		// A 1x2 top against the 2x1 bottom has a different size and must throw.
		Assert.Throws<InvalidOperationException> (() => bottom.AlphaBlend (new Texture2D (1, 2)));
	}

	[Fact]
	public void BinaryHelpersReadLengthPrefixedTextAndCopyInBufferChunks () {
		var data = new MemoryStream ();
		var w = new BinaryWriter (data);
		byte[] text = Encoding.UTF8.GetBytes ("Würg");
		// A uint length prefix and the UTF-8 bytes (5 for "Würg"), then a zero length for an empty
		// string, then a trailing byte that shows where the reader stopped.
		w.Write ((uint)text.Length); w.Write (text); w.Write (0u); w.Write ((byte)7);
		data.Position = 0;
		var r = new BinaryReader (data);
		Assert.Equal ("Würg", r.ReadCustomString ());
		Assert.Equal ("", r.ReadCustomString ());
		Assert.Equal (7, r.ReadByte ());

		byte[] src = new byte[10000];
		new System.Random (1).NextBytes (src);
		var from = new MemoryStream (src);
		var to = new Chunks ();
		// Copying 9000 bytes through a 4096-byte buffer takes two full chunks and a last one of
		// 9000 - 8192 = 808 bytes, and the source is read no further than 9000.
		Utils.CopyToStream (from, to, new byte[4096], 9000);
		Assert.Equal (new[] { 4096, 4096, 808 }, to.Writes);
		Assert.Equal (src.AsSpan (0, 9000).ToArray (), to.ToArray ());
		Assert.Equal (9000, from.Position);
	}

	// A memory stream that notes the size of each write.
	class Chunks : MemoryStream {
		public readonly System.Collections.Generic.List<int> Writes = new System.Collections.Generic.List<int> ();
		/// <summary>
		/// Each write's count is noted before it is stored, so the test can check the chunk sizes.
		/// </summary>
		public override void Write (byte[] buffer, int offset, int count) { Writes.Add (count); base.Write (buffer, offset, count); }
	}
}

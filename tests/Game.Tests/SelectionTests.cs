// Fighter selection, challenge and tournament, multiplayer lobby.
using System.IO;
using System.Linq;
using CodeStage.AntiCheat.ObscuredTypes;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

public class SelectionTests : GameTest {
	// The first start: the main menu saves the player's lightweight and online fighters.
	static void FirstStart () { Boot ("MainMenu"); Frames (2); }
	/// <summary>
	/// Scenes are expected to read the current game mode from this save, so each test calls Mode
	/// before Open and again before every scene that depends on a different mode.
	/// </summary>
	static void Mode (string mode) { ES2.Save (mode, "Current_GameMode.txt?tag=Name"); }
	static void Open (string scene) { Boot (scene); Frames (2); }
	/// <summary>
	/// Reads the displayed string of a UI Text, looking the object up by name through the host's
	/// commands; the stat and bracket labels are checked this way.
	/// </summary>
	static string Shown (string name) { return Host.Commands.Find (name).GetComponent<Text> ().text; }
	/// <summary>
	/// Sums the five stats without any weighting; the strength assertions below compare against
	/// this sum or against a scaled copy of it.
	/// </summary>
	static float Total (FighterStats f) { return f.Health + f.Stamina + f.Power + f.Defense + f.Speed; }
	/// <summary>
	/// Loads the fighter's prefab stats from the Resources folder "Fighters/", so expected values
	/// come from the asset rather than from the saves the test writes.
	/// </summary>
	static FighterStats Stats (string fighter) { return Resources.Load<FighterStats> ("Fighters/" + fighter); }
	// A copy of a saved fighter under another name (the first-start saves hold every tag).
	void SaveAs (string from, string name) {
		// File.Copy without the overwrite flag throws if the target file already exists, so each
		// name may be created once per test.
		File.Copy (Path.Combine (Data, "ES2", from + ".txt"), Path.Combine (Data, "ES2", name + ".txt"));
		// The copied file still names its source, so its Name tag is rewritten to the new name.
		ES2.Save (name, name + ".txt?tag=Name");
	}

	[Fact]
	public void OwnedFightersAreFilledFromTheirSavesAndHandedToThePickers () {
		FirstStart ();
		ES2.Save ("Tester", "My_LW_Fighter.txt?tag=ShownName");
		ES2.Save (250f, "My_LW_Fighter.txt?tag=Power");
		SaveAs ("My_LW_Fighter", "My_HW_Fighter");
		ES2.Save ("My_HW_Fighter", "ALL_MY_FIGHTERS.txt?tag=My_HW_Fighter");   // heavyweights are left out
		Mode ("QuickFight");
		Open ("CharacterScene");
		// Names are compared in order, so this passes only if the lightweight list holds exactly
		// the one lightweight fighter.
		Assert.Equal (new[] { "My_LW_Fighter" }, Comp<LoadCustomPlayers> ().All_MY_Avaible_Fighters.Select (f => f.name));
		// The owned fighter is expected at the front of the lightweight picker list, with his
		// saved ShownName and Power taking the place of the prefab's values.
		FighterStats mine = Comp<SelectionScene> ().Light_Weight_list[0].GetComponent<FighterStats> ();
		Assert.Equal ("Tester", mine.ShownName);
		Assert.Equal (250f, mine.Power);
		// Both flags are checked because the scene was opened in QuickFight mode with a fighter
		// the player owns.
		Assert.True (mine.YourFighter && mine.QuickFight);

		Mode ("LW_Challenge");
		Open ("Ch_Fighter_Selection");
		// The same saves feed the challenge picker, which is expected to hold a single owned
		// fighter and to show his saved ShownName.
		Assert.Single (Comp<ChallengeSelection> ().YourFighters);
		Assert.Equal ("Tester", Comp<ChallengeSelection> ().Player1Name.text);
		NoExceptions ();
	}

	[Fact]
	public void QuickFightRestoresThePicksStepsThroughFightersAndSavesThePick () {
		FirstStart ();
		ObscuredPrefs.SetString ("Player1", "My_LW_Fighter");
		ObscuredPrefs.SetString ("Player2", "KenjiGeneric");
		ObscuredPrefs.SetInt ("PermanentBoostMy_LW_Fighter", 10);
		ObscuredPrefs.SetInt ("ExtraTimeDodge_Bool", 1);
		Mode ("QuickFight");
		Open ("CharacterScene");
		SelectionScene s = Comp<SelectionScene> ();
		LoadSpecialAbilities abil = Comp<LoadSpecialAbilities> ();
		// The picks seeded in ObscuredPrefs are restored on opening, before any swipe.
		Assert.Equal ("My_LW_Fighter", s.Script_Prefab_Player1.Name);
		Assert.Equal ("110", Shown ("Player1Health"));
		Assert.Equal ("550", Shown ("Player1TotalStrength"));
		Assert.Equal ("Germany", s.Player1Country.text);
		Assert.Equal ("Lightweight", s.Player1WeightClassImage.sprite.name);
		// Only the first ability slot is expected to be filled, and the second slot's button stays
		// disabled.
		Assert.Equal ("Ability2", abil.Player1Abilites[0].GetComponent<Image> ().sprite.name);
		Assert.False (abil.Player1Abilites[1].GetComponent<Button> ().enabled);
		// A slot's press opens the info border; the end of its START animation shows the slot's ability.
		abil.Player1Abilites[0].GetComponent<Button> ().onClick.Invoke ();
		Assert.True (abil.P1_InfoBorderGO.GetComponent<Animator> ().GetCurrentAnimatorStateInfo (0).IsName ("START"));
		Host.Commands.Execute ("call Player1InfoBorder InfoBorderSendAnimation.LoadAllAbilites");
		// After the info border's load step, exactly one info object is expected to be active: the
		// third one.
		Assert.Equal (new[] { abil.Player1Infos[2] }, abil.Player1Infos.Where (g => g.activeInHierarchy));
		Assert.Equal ("Kenji", s.Player2Name.text);

		// One swipe per side steps each picker a single fighter, in opposite directions.
		Do ("call Selection SelectionScene.Player1SwipeR");
		Do ("call Selection SelectionScene.Player2SwipeL");
		Assert.Equal ("Alex", s.Player1Name.text);
		Assert.Equal ("USA", s.Player1Country.text);
		Assert.Equal (Stats ("Alex").FightinStyle_String, s.Player1Style.text);
		Assert.False (abil.Player1Abilites[0].GetComponent<Button> ().enabled);
		// Both picks are expected to be written back to ObscuredPrefs right after the swipes,
		// without any confirm step.
		Assert.Equal ("Alex", ObscuredPrefs.GetString ("Player1"));
		Assert.Equal ("IvanGeneric", ObscuredPrefs.GetString ("Player2"));
		NoExceptions ();
	}

	// Nothing saved yet: both sides fall back to the eighth fighter of their list (SelectionScene.cs:257).
	[Fact]
	public void QuickFightWithoutSavedPicksShowsTheDefaultFighters () {
		Mode ("QuickFight");
		Open ("CharacterScene");
		SelectionScene s = Comp<SelectionScene> ();
		// Assert.Same requires the very component from the list, not merely one with an equal
		// name.
		Assert.Same (s.Light_Weight_list[7].GetComponent<FighterStats> (), s.Script_Prefab_Player1);
		Assert.Equal (s.Light_Weight_list_Player2[7].name, ObscuredPrefs.GetString ("Player2"));
		NoExceptions ();
	}

	[Fact]
	public void ChallengeAndTournamentVersusScaleTheOpponentByStage () {
		FirstStart ();
		ES2.Save ("My_LW_Fighter", "MY_Challange_Lightweight.txt?tag=Name");
		ES2.Save ("Floyd", "MY_Challange_Lightweight.txt?tag=MyOpponent");
		ObscuredPrefs.SetInt ("My_Slected_Opponent_Stage", 3);
		Mode ("LW_Challenge");
		Open ("Ch_Show_Fighter");
		// The offset is read after the scene has opened; at stage 3 the test allows a value from
		// -0.05 up to 0.
		float offset = ObscuredPrefs.GetFloat ("ChallangeStrength_LW");
		Assert.InRange (offset, -0.05f, 0f);
		// The selected stage is expected to be copied to the last-stage key of the lightweight
		// challenge.
		Assert.Equal (3, ObscuredPrefs.GetInt ("My_Last_Opponent_Stage_LW"));
		FighterStats floyd = Stats ("Floyd");
		// Each stat is multiplied by 500 divided by the fighter's own total, times (1 + offset),
		// so the scaled stats always sum to about 500·(1 + offset). For example, an offset of
		// -0.04 gives 480, whatever the fighter's own total.
		float m = (500f / Total (floyd)) * (1 + offset);
		// The scaled stats are summed one by one in the scene's order, then rounded with "0" to a
		// whole number, so float rounding matches the displayed text.
		Assert.Equal ((floyd.Health * m + floyd.Stamina * m + floyd.Power * m + floyd.Defense * m + floyd.Speed * m).ToString ("0"), Comp<SelectionScene> ().Player2TotalStrength.text);
		Assert.Equal ("Floyd", ObscuredPrefs.GetString ("Player2"));

		ES2.Save ("My_LW_Fighter", "MY_Tournament_Lightweight.txt?tag=Name");
		ES2.Save ("Alex", "MY_Tournament_Lightweight.txt?tag=MyOpponent");
		ObscuredPrefs.SetInt ("My_Slected_Opponent_Stage_Tournament", 1);
		Mode ("LW_Tournament");
		Open ("TournamentShow");
		// At tournament stage 1 the lightweight offset is expected to lie between -0.15 and -0.10,
		// so the opponent comes in below the 500 baseline.
		Assert.InRange (ObscuredPrefs.GetFloat ("TournamentStrength_LW"), -0.15f, -0.10f);
		Assert.InRange (ObscuredPrefs.GetInt ("Player2_Tournament_Strength"), 0, 9);
		Assert.Equal ("Stone", Comp<SelectionScene> ().Player2SurName.text);

		// The heavyweight tournament scales by its own offset too.
		ES2.Save ("My_LW_Fighter", "MY_Tournament_Heavyweight.txt?tag=Name");
		ES2.Save ("IvanGeneric", "MY_Tournament_Heavyweight.txt?tag=MyOpponent");
		Mode ("HW_Tournament");
		Open ("TournamentShow");
		float hw = ObscuredPrefs.GetFloat ("TournamentStrength_HW");
		// A positive heavyweight offset scales the opponent up; an offset of 0.15, for example,
		// gives a shown total of about 575.
		Assert.InRange (hw, 0.15f, 0.20f);
		FighterStats ivan = Stats ("IvanGeneric");
		float k = (500f / Total (ivan)) * (1 + hw);
		Assert.Equal ((ivan.Health * k + ivan.Stamina * k + ivan.Power * k + ivan.Defense * k + ivan.Speed * k).ToString ("0"), Comp<SelectionScene> ().Player2TotalStrength.text);
		NoExceptions ();
	}

	[Fact]
	public void UnlockTakesThePriceOnlyWithEnoughCoins () {
		ObscuredPrefs.SetString ("Player1", "BrunoGeneric");
		// One coin short: the later purchase from 2500 leaves 500, which puts the price at 2000.
		ObscuredPrefs.SetInt ("Coins", 1999);
		Mode ("QuickFight");
		Open ("CharacterScene");
		UnlockFighter u = Comp<UnlockFighter> ();
		// The refused purchase keeps the coins and writes no ownership entry, and the audio source
		// keeps PlaySingleAudio's clip instead of the unlock sound.
		Host.Commands.Execute ("call Unlock UnlockFighter.UnlockFighterFunc");
		Assert.Equal (1999, ObscuredPrefs.GetInt ("Coins"));
		Assert.False (ES2.Exists ("ALL_MY_FIGHTERS.txt?tag=BrunoGeneric"));
		Assert.Same (u.GetComponent<PlaySingleAudio> ().SoundFile, u.GetComponent<AudioSource> ().clip);

		ObscuredPrefs.SetInt ("Coins", 2500);
		Host.Commands.Execute ("call Unlock UnlockFighter.UnlockFighterFunc");
		Assert.Equal (500, ObscuredPrefs.GetInt ("Coins"));
		Assert.Equal ("500", u.Coins_Text.text);
		// A successful unlock records the fighter under a tag of his own name in the owned list.
		Assert.Equal ("BrunoGeneric", ES2.Load<string> ("ALL_MY_FIGHTERS.txt?tag=BrunoGeneric"));
		Assert.True (u.SequenceGO.activeSelf);
		Assert.Same (u.Unlock_Sound, u.GetComponent<AudioSource> ().clip);
		// The pickers load an owned fighter from his own file.
		Open ("CharacterScene");
		// Reopening the scene rebuilds the owned lists; Single fails unless exactly one custom
		// fighter was loaded.
		Assert.Equal (160f, Comp<LoadCustomPlayers> ().All_MY_Avaible_CustomFighters.Single ().GetComponent<FighterStats> ().Health);
		NoExceptions ();
	}

	[Fact]
	public void LadderIsSortedByStrengthShowsTheStageAndStartsTheBout () {
		FirstStart ();
		ES2.Save ("My_LW_Fighter", "MY_Challange_Lightweight.txt?tag=Name");
		ES2.Save (2, "Challenge_Stage_LW.txt?tag=Stage");
		Mode ("LW_Challenge");
		Open ("Ch_Tree");
		ChallengeScript c = Comp<ChallengeScript> ();
		// Each total is cast to int before the order is checked, so fractional differences between
		// stats do not count.
		int[] totals = c.ChallengeSorted_List.Select (f => (int)Total (f.GetComponent<FighterStats> ())).ToArray ();
		Assert.Equal (totals.OrderBy (t => t), totals);
		// Both lists hold the same set of fighters, and the count check that follows rules out
		// duplicates added or fighters dropped.
		Assert.Equal (c.Challange_Fighters_LW.Distinct ().OrderBy (f => f.name), c.ChallengeSorted_List.Distinct ().OrderBy (f => f.name));
		Assert.Equal (c.Challange_Fighters_LW.Count, c.ChallengeSorted_List.Count);   // fighters of equal strength too, once each
		// With stage 2 saved, the star below that stage is lit and the star at it is not; the
		// stage-2 button animates and the next button is locked.
		Assert.True (c.Stars_List[1].GetComponent<Image> ().enabled);
		Assert.False (c.Stars_List[2].GetComponent<Image> ().enabled);
		Assert.True (c.Challenge_Btns_List[2].GetComponent<Animator> ().enabled);
		Assert.False (c.Challenge_Btns_List[3].GetComponent<Button> ().enabled);

		// The opponent name is read before the call, because the saved opponent must match the
		// ladder entry at that index.
		string opponent = c.ChallengeSorted_List[2].GetComponent<FighterStats> ().Name;
		Do ("call Ladder ChallengeScript.StartChallenge 2");
		// One second of play lets the scene load finish before the active scene is checked.
		Run (1f);
		Assert.Equal (opponent, ES2.Load<string> ("MY_Challange_Lightweight.txt?tag=MyOpponent"));
		Assert.Equal (2, ObscuredPrefs.GetInt ("My_Slected_Opponent_Stage"));
		Assert.Equal ("Ch_Show_Fighter", Engine.ActiveScene);
		NoExceptions ();
	}

	[Fact]
	public void ModeSwitchNeedsASavedFighterAndResetClearsIt () {
		FirstStart ();
		ES2.Save ("My_LW_Fighter", "MY_Challange_Lightweight.txt?tag=Name");
		ES2.Save ("My_LW_Fighter", "MY_Challange_Rumble.txt?tag=Name");
		Mode ("LW_Challenge");
		Open ("Ch_Tree");
		// The tournament tab fills the class's list with its seven drawn opponents; the challenge tab takes the whole class again.
		ES2.Save ("My_LW_Fighter", "MY_Tournament_Lightweight.txt?tag=Name");
		for (int i = 1; i <= 7; i++) ES2.Save ("NikiGeneric", "MY_Tournament_Lightweight_Opponents.txt?tag=Name" + i);
		ChallengeScript c = Comp<ChallengeScript> ();
		// ToArray takes a copy, since the live list is refilled by the tournament tab.
		var roster = c.Challange_Fighters_LW.ToArray ();
		Do ("call Ladder ChallengeScript.ChangeGameMode LW_Tournament");
		Do ("call Ladder ChallengeScript.ChangeGameMode LW_Challenge");
		Assert.Equal (roster, c.Challange_Fighters_LW);
		Do ("call Ladder ChallengeScript.ChangeGameMode Rumble_Challenge");
		// ChangeGameMode is expected to persist the chosen mode; the tab images then mark the
		// chosen one white and the others gray.
		Assert.Equal ("Rumble_Challenge", ES2.Load<string> ("Current_GameMode.txt?tag=Name"));
		Assert.Equal (Color.white, Comp<ChallengeScript> ().ChallengeImages[3].color);
		Assert.Equal (Color.gray, Comp<ChallengeScript> ().ChallengeImages[0].color);
		// Reset removes only the rumble challenge's saved fighter; the lightweight save stays.
		Do ("call Ladder ChallengeScript.Reset_Challenge");
		Assert.False (ES2.Exists ("MY_Challange_Rumble.txt?tag=Name"));
		// Without a saved fighter for the mode, switching sends the player to Ch_Selection to pick
		// one.
		Do ("call Ladder ChallengeScript.ChangeGameMode Rumble_Challenge");
		Run (1f);
		Assert.Equal ("Ch_Selection", Engine.ActiveScene);
		NoExceptions ();
	}

	[Fact]
	public void TournamentTreeShowsTheBracketWithSimulatedBouts () {
		FirstStart ();
		ES2.Save ("My_LW_Fighter", "MY_Tournament_Lightweight.txt?tag=Name");
		ES2.Save (1, "Tournament_Stage_LW.txt?tag=Stage");
		ES2.Save ("Tester", "My_LW_Fighter.txt?tag=Surname");
		// The draw may repeat names; the bracket holds the player plus these seven, eight entries
		// in all.
		string[] opponents = { "NikiGeneric", "Alex", "HoshinoGeneric", "Floyd", "Alex", "Floyd", "HoshinoGeneric" };
		for (int i = 0; i < 7; i++) ES2.Save (opponents[i], "MY_Tournament_Lightweight_Opponents.txt?tag=Name" + (i + 1));
		Mode ("LW_Tournament");
		Open ("Tournament_Tree");
		Assert.Equal ("Tester", Shown ("Round1Name0"));   // the player's saved surname
		Assert.Equal ("Varga", Shown ("Round1Name1"));
		// Alex (590) beats Hoshino (580), Floyd (710) beats Alex and Hoshino.
		Assert.Equal (new[] { "Tester", "Stone", "Reyes", "Reyes" }, Enumerable.Range (0, 4).Select (i => Shown ("Round2Name" + i)));
		// Round 3 is not decided yet, so its slot shows a dash.
		Assert.Equal ("-", Shown ("Round3Name0"));

		Do ("call Ladder ChallengeScript.StartChallenge 1");
		Run (1f);
		// Starting the bout at index 1 is expected to save the second drawn name, Alex, as the
		// opponent, together with stage 1.
		Assert.Equal ("Alex", ES2.Load<string> ("MY_Tournament_Lightweight.txt?tag=MyOpponent"));
		Assert.Equal (1, ObscuredPrefs.GetInt ("My_Slected_Opponent_Stage_Tournament"));
		Assert.Equal ("TournamentShow", Engine.ActiveScene);
		NoExceptions ();
	}

	// The player's own fighter among the drawn opponents is swapped for the class's dummy (ChallengeScript.cs:735, 840, 943).
	[Theory]
	[InlineData ("MW_Tournament", "Middleweight", "KenjiGeneric", "MarcoGeneric", "Costa")]
	[InlineData ("HW_Tournament", "Heavyweight", "SamGeneric", "TariqGeneric", "Petrov")]
	[InlineData ("Rumble_Tournament", "Rumble", "Floyd", "KenjiGeneric", "Stone")]
	public void TournamentSwapsThePlayerForTheClassDummy (string mode, string cls, string player, string other, string dummySurname) {
		ES2.Save (player, "MY_Tournament_" + cls + ".txt?tag=Name");
		// The first drawn slot is the player's own fighter and the other six are the same fighter.
		for (int i = 0; i < 7; i++) ES2.Save (i == 0 ? player : other, "MY_Tournament_" + cls + "_Opponents.txt?tag=Name" + (i + 1));
		Mode (mode);
		Open ("Tournament_Tree");
		// The last round-one slot is expected to show the dummy's surname for each weight class.
		Assert.Equal (dummySurname, Shown ("Round1Name7"));
		NoExceptions ();
	}

	[Fact]
	public void ShowYourFighterShowsTheChallengeFighterWithLooksAndBoosts () {
		FirstStart ();
		ES2.Save ("My_LW_Fighter", "MY_Challange_Lightweight.txt?tag=Name");
		ES2.Save ("Floyd", "MY_Challange_Lightweight.txt?tag=MyOpponent");
		ES2.Save (2, "My_LW_Fighter.txt?tag=Boosts");
		Mode ("LW_Challenge");
		Open ("Ch_Show_Fighter");
		Show_Your_Fighter s = Comp<Show_Your_Fighter> ();
		FighterStats prefab = Stats ("My_LW_Fighter");
		// PreviousPlayer1GO is the spawned model, expected as a direct child of Player1GO.
		GameObject model = s.PreviousPlayer1GO;
		Assert.Same (s.Player1GO.transform, model.transform.parent);
		// The skin is checked on the first material's _DiffuseBase texture of the "Mesh" child,
		// found at any depth.
		Assert.Equal (prefab.Skin_Name, model.transform.FindDeepChild ("Mesh").GetComponent<SkinnedMeshRenderer> ().materials[0].GetTexture ("_DiffuseBase").name);
		// The prefab's hair child must be active on the spawned model.
		Assert.True (model.transform.FindDeepChild (prefab.Hair_Name).gameObject.activeSelf);
		Assert.Equal ("102", Shown ("Player1Health"));   // 100 and 2 boosts of 1 %
		Assert.Equal ("My_LW_Fighter", ObscuredPrefs.GetString ("Player1"));
		NoExceptions ();
	}

	[Fact]
	public void EventWithEnoughGoldIsRecordedAndOpensTheVersusThroughEmptyScene () {
		Boot ("Multiplayer");   // first start: 100 Gold
		Run (1f);
		Do ("call Events Scrollbar.set_value 0.75");   // event 3: entry fee 200
		Host.Commands.Execute ("call Fight SendIfClickMultiplayer.MultiplayerPressed");
		// The beep and the unset event key show that the 200 fee was refused; the -1 default
		// detects a missing key.
		Assert.True (Obj ("Beep").GetComponent<AudioSource> ().isPlaying);
		Assert.Equal (-1, ObscuredPrefs.GetInt ("MultiplayerEvent", -1));
		Do ("call Events Scrollbar.set_value 0.5");    // event 2: entry fee 100
		AudioSource click = Obj ("Click").GetComponent<AudioSource> ();
		Host.Commands.Execute ("call Fight SendIfClickMultiplayer.MultiplayerPressed");   // loads EmptyScene at once
		Assert.True (click.isPlaying);
		// The event number, its difficulty and a started flag are all expected to be saved before
		// the scene change.
		Assert.Equal (2, ObscuredPrefs.GetInt ("MultiplayerEvent"));
		Assert.Equal (2, ObscuredPrefs.GetInt ("MultiplayerEvent_diffuculty"));
		Assert.Equal (1, ObscuredPrefs.GetInt ("MultiplayerEvent_Started"));
		Run (1f);
		// The counted log line shows that EmptyScene was passed through exactly once on the way to
		// the versus scene.
		Assert.Equal (1, LogCount ("[scene] EmptyScene"));
		Assert.Equal ("MultiPlayerSelection", Engine.ActiveScene);
		// The send flag is expected back at 0 once the versus scene is open.
		Assert.Equal (0, ObscuredPrefs.GetInt ("Send_Multiplayer"));
		NoExceptions ();
	}

	// The opponent's strength grows with the event; the first event (0) gives a real opponent too (SelectionScene.cs:996).
	[Fact]
	public void MultiplayerVersusSetsTheOpponentFromTheEventAndSavesItsStats () {
		FirstStart ();
		ES2.Save ("DE", "My_Multiplayer_Fighter.txt?tag=CountryCode");
		SaveAs ("My_Multiplayer_Fighter", "MultiplayerOpponent");
		// Setting every stat to 200 lets the distinctness check below notice a stat left unrolled.
		foreach (string st in new[] { "Health", "Power", "Speed", "Stamina", "Defense" }) ES2.Save (200f, "MultiplayerOpponent.txt?tag=" + st);
		ES2.Save ("BR", "MultiplayerOpponent.txt?tag=CountryCode");
		Mode ("Multiplayer");
		float[] totals = new float[2];
		// Events 0 and 4 land at index 0 and 1 of the totals (ev / 4).
		foreach (int ev in new[] { 0, 4 }) {
			ObscuredPrefs.SetInt ("MultiplayerEvent", ev);
			Open ("MultiPlayerSelection");
			string[] keys = { "Fake_Health", "Fake_Stamina", "Fake_Power", "Fake_Defence", "Fake_Speed" };
			// The NaN default fails InRange when a key was never written.
			foreach (string k in keys) Assert.InRange (ObscuredPrefs.GetFloat (k, float.NaN), 100f, 2000f);
			Assert.Equal (5, keys.Select (k => ObscuredPrefs.GetFloat (k)).Distinct ().Count ());   // each stat rolled, none left at 200
			SelectionScene s = Comp<SelectionScene> ();
			Assert.Equal (ObscuredPrefs.GetFloat ("Fake_Health").ToString ("0"), s.Player2Health.text);
			// The opponent's saved country code is expected to be shown as a country name.
			Assert.Equal ("Brazil", s.Player2Country.text);
			totals[ev / 4] = keys.Sum (k => ObscuredPrefs.GetFloat (k));
		}
		Assert.True (totals[1] > totals[0]);
		NoExceptions ();
	}

	[Fact]
	public void StatsPanelShowsTheWinRateOrDashesWithoutMatches () {
		Boot ("Multiplayer");
		Frames (2);
		MultiplayerStats m = Comp<MultiplayerStats> ();
		// Without any fights the win and loss counts show "0" and the total and percentage show
		// dashes, so no division by zero occurs.
		Assert.Equal (new[] { "0", "0", "-", "-" }, new[] { m.Wins_Text.text, m.LoosesText.text, m.TotalFights_Text.text, m.Percentage_Text.text });
		ObscuredPrefs.SetInt ("MultiplayerWins", 2);
		ObscuredPrefs.SetInt ("MultiplayerLooses", 1);
		Boot ("Multiplayer");
		Frames (2);
		m = Comp<MultiplayerStats> ();
		// Two wins and one loss make three fights; 2 / 3 = 66.7 % is shown rounded as "67%".
		Assert.Equal (new[] { "2", "1", "3", "67%" }, new[] { m.Wins_Text.text, m.LoosesText.text, m.TotalFights_Text.text, m.Percentage_Text.text });
	}
}

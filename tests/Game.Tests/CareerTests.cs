// The career: the hub, starting a career fight, special abilities, unboxing, training,
// boosts and hints, through the host's Career and CareerFight scenes.
using CodeStage.AntiCheat.ObscuredTypes;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

/// <summary>
/// Each test first seeds the save data (OwnFighter, Stage, ObscuredPrefs), then boots a scene,
/// drives it with Do commands and reads the results back from ES2 files, prefs and UI texts.
/// </summary>
public class CareerTests : GameTest {
	// An owned fighter's save file (the tags LoadCustomPlayers reads) and its ALL_MY_FIGHTERS entry.
	static void OwnFighter (string name, string shown, string weightClass, float stat) {
		// Tags and values alternate: each even entry is a tag and the next one is its string; the
		// weight class is saved both as Surname and as weightclass.
		string[] texts = { "Name", name, "ShownName", shown, "Surname", weightClass, "Skin_Name", "Skin1", "CountryName", "Germany",
			"Prefab_MeshName", "Base", "Shorts_Name", "Shorts Red", "Gloves_Name", "Gloves Red", "NormalMap_Name", "Body normal 3",
			"SpecularMap_Name", "Spec", "Tattoo_Name", "", "Hair_Name", "Hair Buzz", "Beard_Name", "", "weightclass", weightClass, "fightingStyle", "STANDARD" };
		// Every field goes to <name>.txt under its tag, the same file the later ES2.Load calls
		// read stats and boosts from.
		for (int i = 0; i < texts.Length; i += 2) ES2.Save<string> (texts[i + 1], name + ".txt?tag=" + texts[i]);
		foreach (string t in new[] { "ColorEnum", "Height", "fightingStyleInt" }) ES2.Save<int> (0, name + ".txt?tag=" + t);
		foreach (string t in new[] { "Fat", "Muscle", "IdleFloat" }) ES2.Save<float> (0, name + ".txt?tag=" + t);
		// All five combat stats get the same value, so TotalStrength is five times it: 100 gives
		// 500 and 120 gives 600, as asserted later.
		foreach (string t in new[] { "Health", "Power", "Speed", "Stamina", "Defense" }) ES2.Save<float> (stat, name + ".txt?tag=" + t);
		ES2.Save<bool> (false, name + ".txt?tag=PantsBool");
		ES2.Save<string> (name, "ALL_MY_FIGHTERS.txt?tag=" + name);
	}
	/// <summary>
	/// The stage lives in a separate &lt;fighter&gt;Career.txt; a fighter with no saved stage shows
	/// 0, as in the 0/130 text below.
	/// </summary>
	static void Stage (string fighter, int stage) { ES2.Save<int> (stage, fighter + "Career.txt?tag=CareerStage"); }
	/// <summary>
	/// Find returns null for a missing child, so a wrong name fails the test with a
	/// NullReferenceException rather than an assert.
	/// </summary>
	static string Shown (string statsText) { return Obj ("Player1Stats").transform.Find (statsText).GetComponent<Text> ().text; }
	static string HudText (string name) { return Obj ("Hud").transform.Find (name).GetComponent<Text> ().text; }

	[Fact]
	public void HubShowsTheBoostedFighterAndSwitchesBetweenOwnedFighters () {
		OwnFighter ("My_LW_Fighter", "Lee", "Lightweight", 100);
		OwnFighter ("My_MW_Fighter", "Max", "Middleweight", 120);
		ObscuredPrefs.SetInt ("PermanentBoostMy_LW_Fighter", 10);
		ES2.Save<int> (5, "My_LW_Fighter.txt?tag=Boosts");
		Boot ("Career");
		Frames (2);
		Career c = Comp<Career> ();
		Assert.Equal ("My_LW_Fighter", ObscuredPrefs.GetString ("Current_Career_Fighter"));
		Assert.Equal ("115", Shown ("Health"));   // 100 + 10 % permanent + 5 % saved
		// 575 is the five boosted stats of 115 each.
		Assert.Equal ("575", Shown ("TotalStrength"));
		Assert.Equal ("Germany", c.Player1FlagImage.sprite.name);
		// The loaded fighter model must sit as a child of Player1GO.
		Assert.Same (c.Player1GO.transform, c.PreviousPlayer1GO.transform.parent);
		CareerStageSwiping stages = Comp<CareerStageSwiping> ();
		// The stage is 0 because no CareerStage was saved for this fighter; 130 is the stage
		// count, as in the last-stage unboxing test.
		Assert.Equal ("0/130", stages.StageText.text);
		string opponent = ES2.Load<string> ("My_LW_FighterCareer.txt?tag=Career_Opponent_Stage0");
		// The stage-0 opponent is read from the career file the hub wrote, and its FighterStats
		// Surname must be the text shown.
		Assert.Equal (Resources.Load<FighterStats> ("Fighters/" + opponent).Surname, stages.OpponentText.text);

		// A class button steps to the next owned fighter; without its stages the scene reloads for it.
		Do ("call Career Career.ChangeWeightClass 1");
		Assert.Equal (2, LogCount ("[scene] Career"));
		Assert.Equal ("My_MW_Fighter", ObscuredPrefs.GetString ("Current_Career_Fighter"));
		Assert.Equal ("120", Shown ("Health"));
		// The reload for My_MW_Fighter wrote its opponent list, which lets the swipes below switch
		// fighters without another reload.
		Assert.True (ES2.Exists ("My_MW_FighterCareer.txt?tag=Career_Opponent_Stage0"));

		// With both fighters' stages saved the swipes switch in place; the second fighter takes no boosts from the first.
		Do ("call Career Career.Player1SwipeR");
		Assert.Equal ("115", Shown ("Health"));
		Do ("call Career Career.Player1SwipeL");
		Assert.Equal ("120", Shown ("Health"));
		Assert.Equal (2, LogCount ("[scene] Career"));

		// The selection view, then back to the portrait with the choice kept.
		c = Comp<Career> ();
		Do ("call Career Career.ChangeWeightClass 0");
		Assert.True (c.CareerSelectionGO.activeSelf);
		// At 3 the portrait stands aside while the selection view is open;
		// Select_New_CareerFighter moves it back to 0.
		Assert.Equal (3f, c.Player1GO.transform.position.x);
		Do ("call Career Career.Select_New_CareerFighter");
		Assert.Equal (0f, c.Player1GO.transform.position.x);
		Assert.Null (c.Canvas_GO.GetComponent<Canvas> ().worldCamera);
		Assert.True (c.PreviousPlayer1GO.GetComponent<Animator> ().GetCurrentAnimatorStateInfo (0).IsName ("PoseAnimation"));
		Assert.Equal ("My_LW_Fighter", ObscuredPrefs.GetString ("Current_Career_Fighter"));
		NoExceptions ();
	}

	[Fact]
	public void StartCareerSavesThePickedFighterAndOpensTheVersusScreen () {
		OwnFighter ("My_LW_Fighter", "Lee", "Lightweight", 100);
		OwnFighter ("My_MW_Fighter", "Max", "Middleweight", 120);
		// Only the first fighter is given stage 7, so the checks below can tell that picking the
		// second leaves it untouched.
		Stage ("My_LW_Fighter", 7);
		Boot ("Career");
		Frames (2);
		Do ("call OpenCareerSelection ShowGameObject.Show");
		// The selection opens on the first owned fighter; one swipe right moves it to
		// My_MW_Fighter, as the current-fighter check confirms.
		Assert.Equal ("My_LW_Fighter", Comp<CareerSelection> ().Script_Prefab_Player1.Name);
		Do ("call CareerSelection CareerSelection.Player1SwipeR");
		Do ("call StartCareer StartCareer.SaveGameMode Career");
		Do ("call StartCareer StartCareer.LoadLevelFunc CareerFight");
		Assert.Equal ("CareerFight", Engine.ActiveScene);
		Assert.Equal ("My_MW_Fighter", ObscuredPrefs.GetString ("Current_Career_Fighter"));
		// The newly picked fighter starts its career at stage 0, and the other fighter keeps its
		// 7.
		Assert.Equal (0, ES2.Load<int> ("My_MW_FighterCareer.txt?tag=CareerStage"));
		Assert.Equal (7, ES2.Load<int> ("My_LW_FighterCareer.txt?tag=CareerStage"));
		Assert.Equal ("Career", ES2.Load<string> ("Current_GameMode.txt?tag=Name"));

		// Both fighters: the career fighter's saved stats, the stage-0 opponent scaled to 420 in all.
		Load_Career_Fighters f = Comp<Load_Career_Fighters> ();
		string opponent = ES2.Load<string> ("My_MW_FighterCareer.txt?tag=Career_Opponent_Stage0");
		Assert.Equal ("My_MW_Fighter", ObscuredPrefs.GetString ("Player1"));
		Assert.Equal (opponent, ObscuredPrefs.GetString ("Player2"));
		Assert.Equal ("Max", f.Player1Name.text);
		// 600 is five stats of 120, since no boosts were saved for My_MW_Fighter.
		Assert.Equal ("600", f.Player1TotalStrength.text);
		Assert.Equal ("420", f.Player2TotalStrength.text);
		Assert.Equal (Resources.Load<FighterStats> ("Fighters/" + opponent).Surname, f.Player2SurName.text);
		Assert.Same (f.Player1GO.transform, f.PreviousPlayer1GO.transform.parent);
		Assert.Same (f.Player2GO.transform, f.PreviousPlayer2GO.transform.parent);
		NoExceptions ();
	}

	[Fact]
	public void SpecialAbilitiesUnlockByStageAndKeepOneChoicePerStage () {
		OwnFighter ("My_LW_Fighter", "Lee", "Lightweight", 100);
		// Stage 25 puts the fighter in ability stage 2: the stage-2 buttons respond, the stage-3
		// ones stay locked, and the new-stage border shows.
		Stage ("My_LW_Fighter", 25);
		Boot ("Career");
		Frames (2);
		CareerSpecialAbillities a = Comp<CareerSpecialAbillities> ();
		Assert.Equal (2, a.StageInt);
		Assert.True (a.Stage2[2].GetComponent<Button> ().interactable);
		Assert.False (a.Stage3[0].GetComponent<Button> ().interactable);
		Assert.True (a.ShowNewCarrerStageBorder.activeSelf);

		Do ("call Career CareerSpecialAbillities.ClickOnSpecialAbility 6");
		// These are two picks in the same stage, and the second replaces the first:
		// ComboBoost_Gives_More_Damage is left at 1, and the two other flags checked stay 0.
		Do ("call Career CareerSpecialAbillities.ClickOnSpecialAbility 5");
		Assert.Equal (1, ObscuredPrefs.GetInt ("ComboBoost_Gives_More_Damage"));
		Assert.Equal (0, ObscuredPrefs.GetInt ("Hits_25_InRow_GivesStaminaBoost"));
		Assert.Equal (0, ObscuredPrefs.GetInt ("ExtraTimeOnClinch_Bool"));
		// The stage-2 slot now shows the sprite of Stage2[1].
		Assert.Same (a.Stage2[1].GetComponent<Image> ().sprite, a.Stage2_Abillity.sprite);
		// Ids outside 1..18 change nothing.
		Do ("call Career CareerSpecialAbillities.ClickOnSpecialAbility 0");
		Do ("call Career CareerSpecialAbillities.ClickOnSpecialAbility 19");
		Assert.True (a.ComboBoost_Gives_More_Damage);
		Assert.Equal (1, ObscuredPrefs.GetInt ("ComboBoost_Gives_More_Damage"));
		Assert.Same (a.Stage2[1].GetComponent<Image> ().sprite, a.Stage2_Abillity.sprite);

		// Next visit: the choice is restored and the stage notice is not shown again.
		Boot ("Career");
		// The second boot checks what was saved, not the state held by the old component.
		Frames (2);
		a = Comp<CareerSpecialAbillities> ();
		Assert.True (a.ComboBoost_Gives_More_Damage);
		Assert.Same (a.Stage2[1].GetComponent<Image> ().sprite, a.Stage2_Abillity.sprite);
		Assert.False (a.ShowNewCarrerStageBorder.activeSelf);
		NoExceptions ();
	}

	[Fact]
	public void UnboxingCreditsTheRewardItShows () {
		OwnFighter ("My_LW_Fighter", "Lee", "Lightweight", 100);
		Stage ("My_LW_Fighter", 6);   // index (6-1)/5+1 = 2: 150 gold (CurrentStageCounter/5 would credit index 1, 125)
		// Gold starts at 100; adding the 150 reward gives the 250 asserted after collecting.
		ObscuredPrefs.SetInt ("Gold", 100);
		Boot ("Career");
		Frames (2);
		Do ("call OpenReward ShowGameObject.Show");
		Unboxing u = Comp<Unboxing> ();
		Assert.Equal ("100", u.Text_1.GetComponent<Text> ().text);
		Assert.Equal ("150", u.Text_2.GetComponent<Text> ().text);
		// Text_1 holds the 100 ability points, Text_2 the 150 gold and Text_3 the 5 boosts,
		// matching the prefs that CollectItems credits.
		Assert.Equal ("5", u.Text_3.GetComponent<Text> ().text);
		Run (3f);   // the reveal is done; the popup waits for Collect
		Assert.True (Obj ("Unboxing").activeSelf);
		Do ("call Unboxing Unboxing.CollectItems");
		Assert.Equal (250, ObscuredPrefs.GetInt ("Gold"));
		Assert.Equal (5, ObscuredPrefs.GetInt ("Boosts"));
		Assert.Equal (100, ObscuredPrefs.GetInt ("AbillityPoints"));
		// The hud and boosts labels must show the new totals too.
		Assert.Equal ("250", HudText ("Gold"));
		Assert.Equal ("100", HudText ("AbillityPoints"));
		Assert.Equal ("5", Obj ("Boosts").GetComponent<Text> ().text);
		Assert.False (Obj ("Unboxing").activeSelf);
		Assert.Null (Obj ("Hud").GetComponent<Canvas> ().worldCamera);   // the canvas camera Start set is put back
		NoExceptions ();
	}

	[Fact]
	public void UnboxingAtTheLastStageGivesTheTopReward () {
		// 26 blocks of five fights (Career_Max_Stages missing): the table reaches index 26.
		OwnFighter ("My_LW_Fighter", "Lee", "Lightweight", 100);
		// By the formula in the test above, stage 130 gives (130-1)/5+1 = 26, the last index of
		// the table.
		Stage ("My_LW_Fighter", 130);
		Boot ("Career");
		Frames (2);
		Assert.Equal ("130/130", Comp<CareerStageSwiping> ().StageText.text);
		Do ("call OpenReward ShowGameObject.Show");
		Assert.Equal ("3000", Comp<Unboxing> ().Text_2.GetComponent<Text> ().text);
		Do ("call Unboxing Unboxing.CollectItems");
		// Gold was never set, so the total equals the 3000 reward alone.
		Assert.Equal (3000, ObscuredPrefs.GetInt ("Gold"));
		NoExceptions ();
	}

	[Fact]
	public void TrainingSpendsATicketAndAddsTheGainsAndPointsRaiseOneStat () {
		OwnFighter ("My_LW_Fighter", "Lee", "Lightweight", 100);
		ObscuredPrefs.SetInt ("TrainingTickets", 1);
		// One ticket pays for the training; of the two ability points, one is left after the
		// single point spent below.
		ObscuredPrefs.SetInt ("AbillityPoints", 2);
		Boot ("Career");
		Frames (2);
		TrainingPoints t = Comp<TrainingPoints> ();
		Do ("call Training TrainingPoints.StartTraining");
		Assert.Equal (0, ObscuredPrefs.GetInt ("TrainingTickets"));
		Assert.Equal ("0", HudText ("TrainingTickets"));
		Assert.True (t.Training_Border_GO.activeSelf);
		Assert.False (t.No_Tickets.activeSelf);
		// Five passes of the sequence count down to 1, then the gains show and Collect appears.
		Assert.Equal ("1", t.ALL_Seq[0].GetComponent<Text> ().text);
		Assert.True (t.CollectButtonGO.activeSelf);
		// The gain shown is the sum saved below, (P+1) + 3P + (P+0.25) = 5P + 1.25; with a
		// PowerFloat of 2 that is 11.25, shown as 11.
		Assert.Equal ((t.PowerFloat * 5 + 1.25f).ToString ("0"), t.PowerText.text);

		Do ("call Training TrainingPoints.EndTraining");
		// The 2 s let the collect step finish and close the training border before the saved stats
		// are read.
		Run (2f);
		Assert.False (t.Training_Border_GO.activeSelf);
		float power = 100 + (t.PowerFloat + 1) + 3 * t.PowerFloat + (t.PowerFloat + 0.25f);
		Assert.Equal (power, ES2.Load<float> ("My_LW_Fighter.txt?tag=Power"), 3);
		Assert.Equal (100 + (t.DefenceFloat + 1) + 3 * t.DefenceFloat + (t.DefenceFloat + 0.25f), ES2.Load<float> ("My_LW_Fighter.txt?tag=Defense"), 3);

		// One point on Defense adds exactly 1: the 5D + 1.25 above the base of 100 becomes 5D +
		// 2.25, while Power stays put.
		Do ("call AddDefence Send_Training.Add_training_P");
		Assert.Equal (1, ObscuredPrefs.GetInt ("AbillityPoints"));
		Assert.Equal ("1", HudText ("AbillityPoints"));
		Assert.Equal (100 + 5 * t.DefenceFloat + 2.25f, ES2.Load<float> ("My_LW_Fighter.txt?tag=Defense"), 3);
		Assert.Equal (power, ES2.Load<float> ("My_LW_Fighter.txt?tag=Power"), 3);
		NoExceptions ();
	}

	[Fact]
	public void TrainingWithoutTicketAndPointsChangesNothing () {
		OwnFighter ("My_LW_Fighter", "Lee", "Lightweight", 100);
		Boot ("Career");
		Frames (2);
		TrainingPoints t = Comp<TrainingPoints> ();
		Do ("call Training TrainingPoints.StartTraining");
		// With no ticket, the No_Tickets panel shows instead of the training, and the ticket count
		// stays at 0 rather than going negative.
		Assert.True (t.No_Tickets.activeSelf);
		Assert.False (t.Training_Border_GO.activeSelf);
		Assert.Equal (0, ObscuredPrefs.GetInt ("TrainingTickets"));
		Do ("call AddPower Send_Training.Add_training_P");
		Assert.Equal (0, ObscuredPrefs.GetInt ("AbillityPoints"));
		// With no ability points, Add_training_P leaves the 100 saved by OwnFighter unchanged.
		Assert.Equal (100f, ES2.Load<float> ("My_LW_Fighter.txt?tag=Power"));
		NoExceptions ();
	}

	[Fact]
	public void BoostsSpendFromThePoolOntoTheFighter () {
		OwnFighter ("My_LW_Fighter", "Lee", "Lightweight", 100);
		ObscuredPrefs.SetInt ("Boosts", 1);
		Boot ("Career");
		Frames (2);
		Do ("call Boosts Boosts.Add_Boost_Points");
		Assert.Equal (0, ObscuredPrefs.GetInt ("Boosts"));
		// One boost moves from the pool (1 to 0) to the fighter's file (0 to 1).
		Assert.Equal (1, ES2.Load<int> ("My_LW_Fighter.txt?tag=Boosts"));
		Assert.Equal ("0", Obj ("Boosts").GetComponent<Text> ().text);
		// 101 is 100 plus 1 % for the one boost, and 505 is five such stats.
		Assert.Equal ("101", Shown ("Health"));
		Assert.Equal ("505", Shown ("TotalStrength"));
		// An empty pool spends nothing.
		Do ("call Boosts Boosts.Add_Boost_Points");
		Assert.Equal (1, ES2.Load<int> ("My_LW_Fighter.txt?tag=Boosts"));
		Assert.Equal (0, ObscuredPrefs.GetInt ("Boosts"));
		// CalcBoost adds to the pool; at 10 on the fighter the info border shows and nothing is spent.
		Do ("call Boosts Boosts.CalcBoost 3");
		Assert.Equal (3, ObscuredPrefs.GetInt ("Boosts"));
		// The count is written straight to the file so the fighter reaches 10 without spending ten
		// boosts.
		ES2.Save<int> (10, "My_LW_Fighter.txt?tag=Boosts");
		Do ("call Boosts Boosts.Add_Boost_Points");
		Assert.True (Comp<Boosts> ().InfoBorder.activeSelf);
		Assert.Equal (3, ObscuredPrefs.GetInt ("Boosts"));
		// At 10 neither count moves: the pool stays at 3 and the fighter at 10.
		Assert.Equal (10, ES2.Load<int> ("My_LW_Fighter.txt?tag=Boosts"));
		NoExceptions ();
	}

	[Fact]
	public void HintShowsAtEveryTenthStageAtMostSixTimesAndTheAbilityPopupOnce () {
		OwnFighter ("My_LW_Fighter", "Lee", "Lightweight", 100);
		// Stage 10 is a multiple of ten, so the hint is due.
		Stage ("My_LW_Fighter", 10);
		// A counter of 5 makes this the sixth showing, the last one allowed.
		ObscuredPrefs.SetInt ("Show_HintsCounter", 5);
		// ShowAbillity 1 asks for the ability-earned popup, and ShowCoins 50 is the amount it
		// displays.
		ObscuredPrefs.SetInt ("ShowAbillity", 1);
		ObscuredPrefs.SetInt ("ShowCoins", 50);
		Boot ("Career");
		Frames (2);
		Hints_AbillityShow h = Comp<Hints_AbillityShow> ();
		Assert.True (h.Show_Abillity_earned_Border.activeSelf);
		Assert.Equal ("50", h.Coins_Text.text);
		Do ("call OpenReward ShowGameObject.Show");
		Do ("call Unboxing Unboxing.CollectItems");
		// The hint shows after the reward is collected, and the counter goes from 5 to 6.
		Assert.True (h.HintsGO.activeSelf);
		Assert.Equal (6, ObscuredPrefs.GetInt ("Show_HintsCounter"));

		// The sixth was the last; the popup is not shown again.
		Boot ("Career");
		Frames (2);
		h = Comp<Hints_AbillityShow> ();
		Assert.False (h.Show_Abillity_earned_Border.activeSelf);
		// At 6 the counter is used up: CheckHints shows nothing and leaves it at 6.
		Do ("call Hints Hints_AbillityShow.CheckHints");
		Assert.False (h.HintsGO.activeSelf);
		Assert.Equal (6, ObscuredPrefs.GetInt ("Show_HintsCounter"));
		NoExceptions ();
	}
}

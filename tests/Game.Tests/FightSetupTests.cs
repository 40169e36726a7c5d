// The fight's setup and rounds: match setup (SpawnScript, Load_Moves), the intro and the
// rounds (StartScript, RoundTimer, RoundPoints) and the decision (WinningByPoints, WinBoard, Ending).
using System.Linq;
using CodeStage.AntiCheat.ObscuredTypes;
using UnityEngine;
using Xunit;

public class FightSetupTests : GameTest {
	// The fight as the menus leave it: both fighters' names and the game mode saved, then the scene.
	static void Fight (string player1, string player2, string mode) {
		ObscuredPrefs.SetString ("Player1", player1);
		ObscuredPrefs.SetString ("Player2", player2);
		ES2.Save (mode, "Current_GameMode.txt?tag=Name");
		Boot ("MMA_GameScene");
	}
	static FighterStats Stats (string name) { return Resources.Load<GameObject> ("Fighters/" + name).GetComponent<FighterStats> (); }
	static T Of<T> (string player) where T : Component { return Obj (player).GetComponent<T> (); }
	static float Total (FighterStats s) { return s.Health + s.Power + s.Speed + s.Stamina + s.Defense; }
	static float DamageFactor (float power, float speed) { return (0.1f + power / 2000f + power / 2000f * 0.5f * speed / 2000f) * 2.25f; }

	// The round clock a few frames before 0:00 (the last-10-seconds bell already rung).
	static void EndRoundNow () {
		RoundTimer t = Comp<RoundTimer> ();
		t.TimeInt = 0; t.timer = 0.6f;
		int round = t.RoundsInt1;
		for (int i = 0; i < 10 && t.RoundsInt1 == round; i++) Frames (1);
	}

	[Fact]
	public void MatchSetupGivesBothFightersStatsMovesAndAiTuning () {
		Fight ("Floyd", "HoshinoGeneric", "QuickFight");
		FighterStats s1 = Stats ("Floyd"), s2 = Stats ("HoshinoGeneric");
		HealthScript h1 = Of<HealthScript> ("Player1"), h2 = Of<HealthScript> ("Player2");
		InputScript i1 = Of<InputScript> ("Player1"), i2 = Of<InputScript> ("Player2");
		AICombat ai = Of<AICombat> ("Player2");

		// Life 10 x health, energy 100 + stamina / 20, defence 1 - defense / 4750, damage from power and speed.
		Assert.Equal (s1.Health * 10, h1.StartLife);
		Assert.Equal (s2.Health * 10, h2.StartLife);
		Assert.Equal (100 + s1.Stamina / 20, h1.StartEnergy, 3);
		Assert.Equal (100 + s2.Stamina / 20, h2.StartEnergy, 3);
		Assert.Equal (1 - s1.Defense / 4750, h1.DefenceValue, 4);
		float dm1 = DamageFactor (s1.Power, s1.Speed), dm2 = DamageFactor (s2.Power, s2.Speed);
		Assert.Equal (-dm1, Of<Tackle> ("Player1").MultiplyDmgValue, 4);
		Assert.Equal (-dm2, Of<Tackle> ("Player2").MultiplyDmgValue, 4);

		// Player 1's moves (Load_Moves): 150 damage slots, its style's specials twice (shuffled), the
		// submissions and takedowns of its style by code.
		Assert.Equal (150, i1.AttackListDmg2.Count);
		Assert.Equal (-50 * dm1, i1.AttackListDmg2[0], 3);
		Assert.Equal (-50f, i1.AttackListDmg2[50]);
		Assert.Equal (-60 * (1 + Total (s1) / 7000) * dm1, i1.AttackListDmg2[101], 3);   // Superman Punch
		Assert.Equal (new[] { 101, 101, 102, 102 }, i1.SuperPunchesF.OrderBy (x => x));
		Assert.Equal (new[] { 20, 20, 22, 22 }, i1.SuperKicksF.OrderBy (x => x));
		Assert.Equal (new[] { 1, 2 }, Of<Tackle> ("Player1").SubmissionList);
		Assert.Equal (new[] { 1, 2 }, Comp<Controller> ().TakeDownList);

		// Player 2 (the computer): its specials, takedowns (3 read as 1) and tuning for a weak opponent.
		Assert.Equal (150, i2.AttackListDmg2.Count);
		Assert.Equal (-65 * (1 + Total (s2) / 7000) * dm2, i2.AttackListDmg2[103], 3);   // Overhand Right
		Assert.Equal (new[] { 103, 104 }, ai.SuperPunchesF.OrderBy (x => x));
		Assert.Equal (new[] { 1, 1 }, ai.TakeDownList);
		Assert.Equal (55 * s2.Defense / 2000, ai.Blockchance, 4);
		Assert.Equal (-0.75f, ai.MoreAgressivF);
		Assert.True (ai.noCounterAttacks && ai.notSoSmart);
		Assert.Equal (s2.GroundPercentage, ai.RandomGroundF);
		Assert.Equal (-3, h2.MinusBlockToWeak);
		Assert.Contains ("Canvas/Player1Name: " + s1.Surname, Host.Commands.Screen ());
		Assert.Contains ("Canvas/Player2Name: " + s2.Surname, Host.Commands.Screen ());
		NoExceptions ();
	}

	[Fact]
	public void OwnFighterFightsWithItsSavedStatsItsAbilitiesAndBoostsUsedOnce () {
		Boot ("MainMenu");   // the first start saves the player's own fighters
		ES2.Save (300f, "My_LW_Fighter.txt?tag=Health");
		ES2.Save (20, "My_LW_Fighter.txt?tag=Boosts");
		ObscuredPrefs.SetInt ("PermanentBoostMy_LW_Fighter", 10);
		ObscuredPrefs.SetInt ("ExtraBlock_Bool", 1);
		Fight ("My_LW_Fighter", "HoshinoGeneric", "QuickFight");
		Assert.Equal ((300 + 300 * 0.2f + 300 * 0.1f) * 10, Of<HealthScript> ("Player1").StartLife);
		Assert.Equal (0, ES2.Load<int> ("My_LW_Fighter.txt?tag=Boosts"));
		Assert.True (Of<SpecialAbillities> ("Player1").ExtraBlock_Bool);
		Assert.Equal (150, Of<InputScript> ("Player1").AttackListDmg2.Count);
		Assert.Equal (new[] { 101, 101, 102, 102 }, Of<InputScript> ("Player1").SuperPunchesF.OrderBy (x => x));
		NoExceptions ();
	}

	[Fact]
	public void OpponentScalesWithCareerStageAndTournamentStrength () {
		float p1 = Total (Stats ("Alex")), p2 = Total (Stats ("HoshinoGeneric")), health = Stats ("HoshinoGeneric").Health;

		// Career stage 4: the opponent's stats sum to 420 + 96 x (4 x 0.2 + 4 x 1).
		ObscuredPrefs.SetString ("Current_Career_Fighter", "Alex");
		ES2.Save (4, "AlexCareer.txt?tag=CareerStage");
		Fight ("Alex", "HoshinoGeneric", "Career");
		Assert.Equal (health * (420 + 96 * 4.8f) / p2 * 10, Of<HealthScript> ("Player2").StartLife, 2);

		// Tournament stage 2 with 50 % more strength a stage: player 1's strength x (1 + (0.1 + 0.5) x 2).
		ObscuredPrefs.SetInt ("My_Slected_Opponent_Stage_Tournament", 2);
		ObscuredPrefs.SetInt ("Player2_Tournament_Strength", 50);
		Fight ("Alex", "HoshinoGeneric", "LW_Tournament");
		Assert.Equal (health * p1 / p2 * 2.2f * 10, Of<HealthScript> ("Player2").StartLife, 2);
	}

	[Fact]
	public void ARestartedFightIsSetUpAsTheFirst () {
		Fight ("Floyd", "HoshinoGeneric", "QuickFight");
		float takedown = Of<Tackle> ("Player1").TakeDownDamageF[0], armbar = Comp<CornerMiniGame> ().ArmbarDmg_P1;
		// The style's ground moves are scaled in place; the reload brings them back as loaded.
		Do ("call QuitBorder EXITgame.RestartLevel");
		Assert.Equal (takedown, Of<Tackle> ("Player1").TakeDownDamageF[0]);
		Assert.Equal (armbar, Comp<CornerMiniGame> ().ArmbarDmg_P1);
	}

	[Fact]
	public void TutorialLoadsPlayer1MovesOnce () {
		Boot ("Tutorial");
		Assert.Equal (150, Of<InputScript> ("Player1").AttackListDmg2.Count);
		Assert.Equal (4, Of<InputScript> ("Player1").SuperPunchesF.Count);
	}

	[Fact]
	public void IntroLeadsToTheFightAndTheClockScoresTheRoundAndRestoresTheFighters () {
		Fight ("Alex", "HoshinoGeneric", "QuickFight");
		AudioSource sounds = Obj ("Sounds").GetComponent<AudioSource> ();
		Frames (1);
		Assert.Equal ("StartingSound", sounds.clip.name);
		Run (15f);
		Assert.False (Comp<RoundTimer> ().enabled);
		Run (1.5f);   // 13 s of corner cameras, then 2.75 s to the bell
		Assert.True (Comp<RoundTimer> ().enabled && Comp<Controller> ().enabled && Comp<TouchScript> ().enabled);
		Assert.True (Obj ("JoyStick").activeSelf);
		Assert.Equal (2, Comp<RoundTimer> ().TimeInt);

		// Player 2 wins the round on hits (its count less 12), player 1 was knocked down once: 8 to 10.
		HealthScript h1 = Of<HealthScript> ("Player1");
		h1.life = 600;
		Of<InputScript> ("Player1").RoundHits = 10;
		Of<InputScript> ("Player2").RoundHits = 40;
		Comp<RoundPoints> ().ExtraMinuesPlayer1 = 1;   // as HealthScript's knockdown counts it
		EndRoundNow ();
		Assert.Equal (2, Comp<RoundTimer> ().RoundsInt1);
		Assert.False (Comp<Controller> ().enabled);
		Assert.True (sounds.isPlaying && sounds.clip.name == "BoxingBellSound");
		Assert.Contains ("Canvas/ScoreBoard/Player1Round1: 8", Host.Commands.Screen ());
		Assert.Contains ("Canvas/ScoreBoard/Player2Round1: 10", Host.Commands.Screen ());
		Assert.Equal (8, Comp<WinningByPoints> ().Player1Points2);
		Assert.Equal (10, Comp<WinningByPoints> ().Player2Points2);
		Assert.Equal (0, Comp<RoundPoints> ().ExtraMinuesPlayer1);

		// 3 s after the bell: back 27.5 % of life / 1.5 and of full life / 3, x energy share x defence.
		float life = h1.life, energy = System.Math.Max (75, System.Math.Min (h1.StartEnergy * 1.05f, h1.MaxEnergyPool));
		Run (3.1f);
		float back = (life * 0.275f / 1.5f + h1.StartLife * 0.275f / 3) * energy / h1.MaxEnergyPool * h1.DefenceValue;
		Assert.Equal (System.Math.Min (h1.StartLife, life + back), h1.life, 2);
		Assert.Equal (h1.StartEnergy, h1.energy);

		// The corner break (11 s) and the bell: round 2 from 3:00.
		Run (14f);
		Assert.True (Comp<RoundTimer> ().enabled);
		Assert.Contains ("Canvas/Rounds: 2", Host.Commands.Screen ());
		Assert.Equal (2, Comp<RoundTimer> ().TimeInt);
		NoExceptions ();
	}

	[Fact]
	public void SkipEndsTheIntroAtOnce () {
		Fight ("Alex", "HoshinoGeneric", "QuickFight");
		Run (1f);
		Do ("call GameLogic SkipScript.SkipIntro");
		Run (2f);   // the bell 2.75 s after the fight start
		Assert.True (Comp<RoundTimer> ().enabled);
		Run (2f);   // the red corner camera of the intro (4.75 s to 9 s) does not come
		Assert.False (Comp<StartScript> ().RedCornerStart.activeSelf);
		NoExceptions ();
	}

	[Fact]
	public void DecisionAfterTheLastRoundShowsTheTotalsAndEndsForPlayer1OnATie3sLater () {
		ObscuredPrefs.SetString ("Current_Career_Fighter", "Alex");
		ES2.Save (2, "AlexCareer.txt?tag=CareerStage");
		Fight ("Alex", "HoshinoGeneric", "Career");
		Run (17f);
		Comp<RoundTimer> ().RoundsInt1 = 12;
		Comp<WinningByPoints> ().Player1Points2 = 107;
		Comp<WinningByPoints> ().Player2Points2 = 107;
		EndRoundNow ();

		// The fight stops at once; the board holds the totals.
		Assert.False (Comp<Controller> ().enabled || Comp<RoundTimer> ().enabled || Comp<StartScript> ().enabled || Comp<TouchScript> ().enabled);
		Assert.False (Of<AICombat> ("Player2").enabled);
		Assert.False (Obj ("JoyStick").activeSelf);
		Assert.Equal (107, Comp<WinBoard> ().Player1_WinningByPoints);
		Run (2.9f);
		Assert.False (Comp<Ending> ().WinnerByDecissionBool);

		// 3 s later the ending, for player 1 on a tie: the career stage won.
		Run (0.2f);
		Assert.True (Comp<Ending> ().WinnerByDecissionBool && Comp<Ending> ().Player1WinsBool);
		Assert.Equal (3, ES2.Load<int> ("AlexCareer.txt?tag=CareerStage"));

		// After the replay and the celebration the win board's camera shows the points.
		Run (15f);
		Assert.Contains ("WinCamera2/WinBoard/Points/Player1Points: 107", Host.Commands.Screen ());
		Assert.Contains ("WinCamera2/WinBoard/Points/Player2Points: 107", Host.Commands.Screen ());
		NoExceptions ();
	}
}

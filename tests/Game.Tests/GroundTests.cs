// Takedowns, the ground game, submissions, clinch and knee; the end of the fight, the win
// board and the result the menus read. Driven through the host's fight scene by the calls the super,
// ground and meter buttons make, and by the animation events and contacts the engine would deliver.
using CodeStage.AntiCheat.ObscuredTypes;
using UnityEngine;
using Xunit;

public class GroundTests : GameTest {
	GameObject p1, p2;
	HealthScript h1, h2;
	Tackle t1, t2;
	CornerMiniGame meter;

	// A fight (Floyd against Hoshino, whose style has the clinch), the intro skipped and the bell
	// rung. In a mode, after the menus' first start has written the player's saves.
	void Fight (string mode = null, System.Action saves = null) {
		if (mode != null) {
			Boot ("MainMenu");
			Frames (1);
			ES2.Save (mode, "Current_GameMode.txt?tag=Name");
			if (!ES2.Exists ("My_LW_FighterCareer.txt?tag=CareerStage")) ES2.Save<int> (0, "My_LW_FighterCareer.txt?tag=CareerStage");   // as StartCareer does
			if (saves != null) saves ();
		}
		ObscuredPrefs.SetString ("Player1", "Floyd");
		ObscuredPrefs.SetString ("Player2", "HoshinoGeneric");
		if (mode != null) Engine.LoadScene ("MMA_GameScene"); else Boot ("MMA_GameScene");
		Frames (1);
		Call ("GameLogic SkipScript.SkipIntro");
		Run (3);
		p1 = Obj ("Player1"); p2 = Obj ("Player2");
		h1 = p1.GetComponent<HealthScript> (); h2 = p2.GetComponent<HealthScript> ();
		t1 = p1.GetComponent<Tackle> (); t2 = p2.GetComponent<Tackle> ();
		meter = Comp<CornerMiniGame> ();
	}
	// A UI press without the 1 s of frames the start adds.
	static void Call (string objectMethod) { Host.Commands.Execute ("call " + objectMethod); }
	static void Press (string button) { Host.Commands.Execute ("press " + button); }
	// The player's first special button, carrying the given code (3 takedown, 4 clinch, 5 knee).
	void Super (int code) {
		p1.GetComponent<InputScript> ().SuperBtn1Int = code;
		Call ("Player1 InputScript.SuperBtn1");
	}
	void Mash (int presses) {
		for (int i = 0; i < presses; i++) Call ("CornerMiniGame CornerMiniGame.ButtonPushEnergy");
	}
	// Get_LifeGround's damage for a pending LifeFloat2, no combo running.
	static float Ground (HealthScript h, float lifeFloat) {
		return h.life + ((Mathf.Max (lifeFloat, -1700f) * h.DefenceValue) - 3f) * 0.7f * Mathf.Max (h.ExtraDamageForSomeTime, 1f);
	}
	float Distance () { return Vector3.Distance (p1.transform.position, p2.transform.position); }
	// The player on top after a takedown with a full meter.
	void OnTop () {
		Super (3);
		Mash ((int)meter.IntervallGet);
		Assert.True (t1.GroundBool && !t1.Player1_LAY_On_Ground_Bool);
	}
	// Won on the ground (a TKO) or lost on points, and the time to the win board.
	void End (bool won) {
		if (won) {
			OnTop ();
			h2.life = 1;
			Call ("Player1 Tackle.RegularAttacks");
		} else {
			WinningByPoints points = Comp<WinningByPoints> ();
			points.Player1Points2 = 28; points.Player2Points2 = 29;
			Call ("GameLogic WinningByPoints.WinPoints");
		}
		Run (won ? 15 : 18);
	}
	static void Exit () { Do ("call Exit LoadLevel.Exit_InGame"); }
	static bool Shows (string line) { return Host.Commands.Screen ().Exists (l => l.EndsWith ("/" + line)); }
	static string Announced () { return Comp<Announcer> ().GetComponent<AudioSource> ().oneShot.name; }

	[Fact]
	public void TakedownsGoInTurnAFullMeterGoesToTheGroundAFailedOneStandsBothUp () {
		Fight ();
		Assert.Equal (new[] { 1, 2 }, Comp<Controller> ().TakeDownList);
		Super (3);
		Assert.True (p1.GetComponent<Animator> ().GetBool ("SlamAttacker") && p2.GetComponent<Animator> ().GetBool ("SlamDefender"));
		Assert.Equal (1.35f, Distance (), 3);
		Assert.True (meter.gameObject.activeSelf && meter.PlayerTackleDown);
		// The slam's damage lands with the meter.
		float life = Ground (h2, -t1.TakeDownDamageF[0]);
		Frames (1);
		Assert.Equal (life, h2.life, 2);
		// No presses: the meter times out and both stand up, the takedown rejected.
		Run (5);
		Assert.False (meter.gameObject.activeSelf || t1.GroundBool);
		Assert.True (p1.GetComponent<Animator> ().GetBool ("RejectTacle"));
		Assert.True (Comp<TouchScript> ().enabled && !p1.GetComponent<InputScript> ().NoEventBool);

		// The next takedown is the throw; a full meter puts the player on top.
		Super (3);
		Assert.True (p1.GetComponent<Animator> ().GetBool ("ThrowDownAttacker"));
		Mash ((int)meter.IntervallGet);
		Assert.True (t1.GroundBool && t2.GroundBool && !t1.Player1_LAY_On_Ground_Bool);
		Assert.Equal (202, p1.GetComponent<Animator> ().GetInteger ("GroundInt"));
		Assert.Equal (201, p2.GetComponent<Animator> ().GetInteger ("GroundInt"));
		Assert.True (t1.GroundBtnsGO.activeSelf && !t1.GroundPassivGO.activeSelf && !t1.AllButtonsGO.activeSelf);
		NoExceptions ();
	}

	[Fact]
	public void ComputerTakedownWinsOverAnIdleMeterAndThePlayerUnderneathMashesOut () {
		Fight ();
		p2.GetComponent<AICombat> ().RandomGroundF = 100;   // the computer's ground percentage: always
		float life = h1.life;
		Call ("GameLogic Controller.SendInput2 0");   // the player walks in and stays in reach
		for (int i = 0; i < 300 && !meter.AI_TackleDownBool; i++) Frames (1);   // it tries every AI_TackleTime
		Assert.True (meter.AI_TackleDownBool && h1.life < life);
		// Not defended: the computer ends on top, the player gets the buttons for underneath.
		Run (3);
		Assert.True (t1.GroundBool && t1.Player1_LAY_On_Ground_Bool);
		Assert.True (t1.GroundPassivGO.activeSelf && !t1.GroundBtnsGO.activeSelf);
		life = h1.life;
		Run (2);
		Assert.True (h1.life < life);   // its ground strikes land
		// After EscapeTime on the ground the player may get out: a full meter stands both up.
		Run (t1.EscapeTime - 2);
		Assert.True (meter.PlayerPlayer_On_Ground);
		Mash ((int)meter.IntervallGet);
		Run (1.5f);
		Assert.False (t1.GroundBool || t2.GroundBool);
		Assert.True (Comp<TouchScript> ().enabled && t1.AllButtonsGO.activeSelf);
		NoExceptions ();
	}

	[Fact]
	public void GroundStrikesDealTheirDamageAndEarnTheSpecialsInTurn () {
		Fight ();
		Super (3);
		Mash ((int)meter.IntervallGet);
		Assert.Equal (5, h2.GroundPunchIntervall2);
		for (int i = 1; i <= 5; i++) {
			Assert.False (h2.SuperGroundBtn1.activeSelf);
			float life = Ground (h2, t1.Damage_RegularPunches * t1.MultiplyDmgValue);
			Call ("Player1 Tackle.RegularAttacks");
			Assert.Equal (life, h2.life, 2);
		}
		// Every fifth clean strike: the elbow, then the hammer, then the submission.
		Assert.True (h2.SuperGroundBtn1.activeSelf && !h2.SuperGroundBtn2.activeSelf);
		Assert.Equal ("Ground Elbow Left", h2.SuperGroundBtn1.GetComponent<UnityEngine.UI.Image> ().sprite.name);
		float elbow = Ground (h2, -t1.Damage_LeftElbow);
		Press ("SuperGroundBtn1");
		Assert.Equal (elbow, h2.life, 2);
		Assert.False (h2.SuperGroundBtn1.activeSelf);
		for (int i = 0; i < 4; i++) Call ("Player1 Tackle.RegularAttacks");
		Assert.True (h2.SuperGroundBtn2.activeSelf);
		float hammer = Ground (h2, -t1.Damage_RightGroundHammer);
		Press ("SuperGroundBtn2");
		Assert.Equal (hammer, h2.life, 2);
		for (int i = 0; i < 5; i++) Call ("Player1 Tackle.RegularAttacks");
		Assert.True (h2.SuperGroundBtn3.activeSelf);
		// The submission's tap starts the player's hold on the computer.
		Press ("SuperGroundBtn3");
		Assert.True (meter.Player1_DMG_MiniGame && !h2.SuperGroundBtn3.activeSelf);
		Assert.Equal (132, p2.GetComponent<Animator> ().GetInteger ("Passiv"));
		NoExceptions ();
	}

	[Fact]
	public void PlayerSubmissionTicksPerPressALostOneStandsUpAWonOneEndsTheFight () {
		Fight ();
		OnTop ();
		p2.GetComponent<AICombat> ().enabled = false;   // the computer's own ground turn held off (its strikes and its submission)
		Assert.Equal (new[] { 1, 2 }, t1.SubmissionList);   // the style's armbar and kneebar, in turn
		float life = Ground (h2, 0);
		Call ("Player1 Tackle.Submission1");
		Assert.Equal (life, h2.life, 2);
		Assert.True (meter.Player1_DMG_MiniGame && meter.gameObject.activeSelf);
		for (int i = 0; i < 3; i++) {
			life = Ground (h2, -meter.ArmbarDmg_P1 * t2.MultiplyDmgValue * -1.1f);
			Mash (1);
			Assert.Equal (life, h2.life, 2);
		}
		// Not finished in time: the hold is let go and both stand up.
		Run (meter.CompleteEventTime + 2.5f);
		Assert.False (meter.gameObject.activeSelf || t1.GroundBool);
		Assert.True (Comp<Controller> ().enabled && Comp<TouchScript> ().enabled);

		OnTop ();
		h2.life = 4;
		Call ("Player1 Tackle.Submission1");
		Assert.True (meter.KneeBarDmg_P1 > 0);
		Mash (1);
		Ending end = Comp<Ending> ();
		Assert.True (end.WinnerBySubmission && end.EndingOnGroundBool && end.Player1WinsBool);
		Assert.Equal ("Winner_By_Submission", Announced ());
		Assert.False (t1.GroundBool || Comp<Controller> ().enabled);
		NoExceptions ();
	}

	// Underneath, the computer strikes until its special is due, then starts a hold on its own.
	void ComputerHolds () {
		OnTop ();
		for (int i = 0; i < 1200 && !meter.Player2_DMG_MiniGame; i++) Frames (1);
		Assert.True (meter.Player2_DMG_MiniGame && meter.gameObject.activeSelf);
	}

	[Fact]
	public void ComputerSubmissionTicksUntilThePlayerMashesOutOrItsTimeAndNeverTakesTheLastFivePercent () {
		Fight ();
		ComputerHolds ();
		float life = h1.life, tick = Ground (h1, -(h1.StartLife / 150) * t1.MultiplyDmgValue * -1.1f);
		for (int i = 0; i < 30 && h1.life == life; i++) Frames (1);
		Assert.Equal (tick, h1.life, 2);
		Mash ((int)meter.IntervallGet);
		Assert.False (meter.gameObject.activeSelf || meter.Player2_DMG_MiniGame);
		Run (2);
		Assert.False (t1.GroundBool);

		// With no presses the hold runs its time, once, and both stand up.
		ComputerHolds ();
		life = h1.life;
		Run (meter.CompleteEventTime + 1);
		Assert.False (meter.gameObject.activeSelf || t1.GroundBool);
		Assert.True (h1.life < life);

		// A hold that would take the player under 5% of his life lets go instead (the computer's
		// ground strikes, which have no such floor, held off).
		OnTop ();
		p2.GetComponent<AICombat> ().enabled = false;
		h1.life = h1.StartLife * 0.05f + 1;
		Call ("Player2 Tackle.Submission2 0");
		Run (0.5f);
		Assert.Equal (h1.StartLife * 0.05f, h1.life, 2);
		Assert.False (meter.gameObject.activeSelf);
		Assert.Equal (500, p1.GetComponent<Animator> ().GetInteger ("SubmissionInt"));
		Run (1);
		Assert.False (t1.GroundBool || Comp<Ending> ().Player1WinsBool);
		NoExceptions ();
	}

	[Fact]
	public void ABellOnTheGroundLeavesTheComputerFreeToAttackNextRound () {
		Fight ();
		OnTop ();
		RoundTimer timer = Comp<RoundTimer> ();
		timer.TimeInt = 0; timer.timer = 0.6f;
		Run (20);   // the bell, the corner break and the next round's bell
		Assert.True (timer.enabled && timer.RoundsInt1 == 2 && !t1.GroundBool);
		Call ("GameLogic Controller.SendInput2 0");   // the player walks in and stays in reach
		Animator a2 = p2.GetComponent<Animator> ();
		for (int i = 0; i < 600 && a2.GetInteger ("Attack") == 0; i++) Frames (1);
		Assert.NotEqual (0, a2.GetInteger ("Attack"));
		NoExceptions ();
	}

	[Fact]
	public void ClinchLocksTheFightersTheMeterHealsKneesLandAndItEndsStanding () {
		Fight ();
		Animator a1 = p1.GetComponent<Animator> (), a2 = p2.GetComponent<Animator> ();
		h1.life = 1000;
		Super (4);
		Assert.Equal (0.8f, Distance (), 3);
		Assert.Equal (new[] { 200, 201 }, new[] { a1.GetInteger ("SubmissionInt"), a2.GetInteger ("SubmissionInt") });
		Assert.True (meter.Clich_Stay_Event && meter.Player1_Started_Clinch && !Comp<TouchScript> ().enabled);
		float life = h1.life + h1.StartLife / 150 * (1.25f + meter.ExtraRegenClinch) * h1.DefenceValue;
		Mash (1);
		Assert.Equal (life, h1.life, 2);
		Run (meter.CompleteEventTime + 0.5f);
		Assert.False (meter.gameObject.activeSelf || p1.GetComponent<InputScript> ().NoEventBool || p1.GetComponent<CapsuleCollider> ().isTrigger);
		Assert.Equal (500, a1.GetInteger ("SubmissionInt"));
		Assert.True (Comp<TouchScript> ().enabled);

		// The knee clinch: the knee's attack event arms the leg, its contact lands.
		Super (5);
		Assert.Equal (new[] { 202, 203 }, new[] { a1.GetInteger ("SubmissionInt"), a2.GetInteger ("SubmissionInt") });
		life = h2.life;
		Call ("Player1 InputScript.AttackFunction 211");
		Call ("Player1/RightHand HitScript.OnTriggerEnter Player2");
		Assert.True (h2.life < life);
		Run (meter.CompleteEventTime + 0.5f);
		Assert.True (Comp<TouchScript> ().enabled);

		// The computer clinches when its style has the clinch ("CD"), at a roll (45 %) about every 10 s: it heals while its meter runs.
		Assert.Contains ("CD", h1.SpecialGenerationList);
		AICombat ai = p2.GetComponent<AICombat> ();
		ai.RandomGroundF = 100; ai.NotMoreThenTwoGround = 2; p2.GetComponent<InputScript> ().TotalPunches = 100;
		for (int i = 0; i < 1500 && !meter.Clich_Stay_Event; i++) {   // a roll each 10 s, in reach
			Frames (1);
			if (a2.GetInteger ("Attack") != 0) Call ("Player2 InputScript.EndOfAttack2");   // its attack clip's end
		}
		Assert.True (meter.Clich_Stay_Event && !meter.Player1_Started_Clinch);
		Assert.Equal (200, a2.GetInteger ("SubmissionInt"));
		life = h2.life;
		Run (1);
		Assert.True (h2.life > life);
		Run (meter.CompleteEventTime);
		Assert.True (!meter.gameObject.activeSelf && Comp<TouchScript> ().enabled);
		NoExceptions ();
	}

	[Fact]
	public void AGroundFinishEndsTheFightThroughReplayAndCelebrationToTheWinBoardAndBack () {
		Fight ("QuickFight");
		OnTop ();
		h2.life = 1;
		Call ("Player1 Tackle.RegularAttacks");
		Ending end = Comp<Ending> ();
		Assert.True (end.TKO_Bool && end.Player1WinsBool);
		Assert.Equal ("TKO_Sound_Clip", Announced ());
		Assert.False (Comp<Controller> ().enabled || Comp<StartScript> ().enabled || Comp<RoundTimer> ().enabled);
		// The replay cameras in turn, then the celebration, the win cameras and the board.
		Run (2.6f);
		Assert.True (Obj ("ReplayCam1").activeSelf && !Obj ("Main Camera").activeSelf);
		Run (2);
		Assert.True (Obj ("ReplayCam3").activeSelf && !Obj ("ReplayCam1").activeSelf);
		Run (1.5f);
		Assert.True (p1.GetComponent<Animator> ().GetCurrentAnimatorStateInfo (0).IsName ("VictoryJump"));
		Assert.True (p2.GetComponent<Animator> ().GetCurrentAnimatorStateInfo (0).IsName ("DefeatCelebration"));
		Assert.False (Obj ("WinBoard").activeInHierarchy);
		Run (8.5f);
		Assert.True (Obj ("WinBoard").activeInHierarchy && Obj ("Exit").activeInHierarchy);
		Assert.False (Obj ("Points").activeSelf);   // the score line is for a decision
		Do ("call Exit LoadLevel.Exit_InGame");
		Assert.Equal ("CharacterScene", Engine.ActiveScene);
		NoExceptions ();
	}

	[Fact]
	public void AWinRaisesTheModesProgressAndItsMenuShowsItALossLeavesIt () {
		// Career: the fighter's next stage, on the career's stage view.
		Fight ("Career");
		End (true);
		Exit ();
		Assert.Equal (1, ES2.Load<int> ("My_LW_FighterCareer.txt?tag=CareerStage"));
		Assert.Equal ("Career", Engine.ActiveScene);
		Assert.True (Shows ("StageText: 1/130"));

		// A challenge bout won: the ladder's next stage opens.
		Fight ("LW_Challenge", () => ES2.Save ("Floyd", "MY_Challange_Lightweight.txt?tag=Name"));
		End (true);
		Exit ();
		Assert.Equal (1, ES2.Load<int> ("Challenge_Stage_LW.txt?tag=Stage"));
		Assert.Equal ("Ch_Tree", Engine.ActiveScene);
		Assert.True (Obj ("Stage1").GetComponent<UnityEngine.UI.Button> ().enabled);

		// Lost on points: the ladder stays where it was.
		Fight ("LW_Challenge");
		End (false);
		Assert.Equal ("Winner_By_Decission", Announced ());
		Assert.True (Obj ("Points").activeInHierarchy && Shows ("Player2Points: 29"));
		Exit ();
		Assert.Equal (1, ES2.Load<int> ("Challenge_Stage_LW.txt?tag=Stage"));
		Assert.True (Obj ("Stage1").GetComponent<UnityEngine.UI.Button> ().enabled);
		Assert.False (Obj ("Stage2").GetComponent<UnityEngine.UI.Button> ().enabled);

		// Won at the ladder's last stage: completed, and the finished ladder goes back to the main menu.
		Fight ("LW_Challenge");
		ES2.Save<int> (6, "Challenge_Stage_LW.txt?tag=Stage");
		End (true);
		Assert.Equal (7, ES2.Load<int> ("Challenge_Stage_LW.txt?tag=Stage"));
		Assert.Equal (1, ObscuredPrefs.GetInt ("Complete_LW_Challenge"));
		Exit ();
		Assert.Equal ("MainMenu", Engine.ActiveScene);

		// A tournament bout: the tree's next stage.
		Fight ("MW_Tournament");
		End (true);
		Assert.Equal (1, ES2.Load<int> ("Tournament_Stage_MW.txt?tag=Stage"));

		// Multiplayer: a win counted, and leaving through the board is no loss.
		Fight ("Multiplayer", () => {
			// The opponent as the search and the versus screen leave it.
			System.IO.File.Copy (System.IO.Path.Combine (Data, "ES2", "My_Multiplayer_Fighter.txt"), System.IO.Path.Combine (Data, "ES2", "MultiplayerOpponent.txt"));
			foreach (string stat in new[] { "Health", "Stamina", "Power", "Defence", "Speed" }) ObscuredPrefs.SetFloat ("Fake_" + stat, 100);
		});
		End (true);
		Exit ();
		Assert.Equal ("Multiplayer", Engine.ActiveScene);
		Assert.Equal (new[] { 1, 1, 0 }, new[] { ObscuredPrefs.GetInt ("MultiplayerWins"), ObscuredPrefs.GetInt ("StageCounterMultiplayer"), ObscuredPrefs.GetInt ("MultiplayerLooses") });
		Assert.True (Shows ("Wins_Text: 1"));
		NoExceptions ();
	}

	[Fact]
	public void TheGroundButtonShowsByChanceEachIntervalAndTheFightsStartHidesIt () {
		ObscuredPrefs.SetString ("Player1", "Floyd");
		ObscuredPrefs.SetString ("Player2", "HoshinoGeneric");
		Boot ("MMA_GameScene");
		Frames (1);
		GameObject btn = Obj ("GroundBtn");
		Comp<RandomGround> ().RandomRangePercentage = 100;   // every roll (1..99.999) shows it
		Run (9.9f);
		Assert.False (btn.activeSelf);
		Run (0.2f);
		Assert.True (btn.activeSelf);
		Call ("GameLogic SkipScript.SkipIntro");
		Run (3);
		Assert.False (btn.activeSelf);
		NoExceptions ();
	}
}

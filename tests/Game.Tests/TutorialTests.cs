// The tutorial's lessons in order, the tutorial choice and the end of the tutorial.
// Through the host's Tutorial scene: the gestures, the lesson panels' buttons (TutorialScript's
// methods), the attack and meter buttons, and the animation events and contacts of the strikes.
using CodeStage.AntiCheat.ObscuredTypes;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

public class TutorialTests : GameTest {
	TutorialScript t;
	CornerMiniGame meter;

	void Tutorial () {
		Boot ("Tutorial");
		Frames (1);
		t = Comp<TutorialScript> ();
		meter = Comp<CornerMiniGame> ();
	}
	// A press without the 1 s of frames the start adds.
	static void Call (string objectMethod) { Host.Commands.Execute ("call " + objectMethod); }
	static void Lesson (string method) { Call ("Tutorial TutorialScript." + method); }
	static void Touch (params string[] gestures) { foreach (string g in gestures) Host.Commands.Execute ("touch " + g); }
	void Mash () { for (int i = 0; i < meter.IntervallGet; i++) Call ("CornerMiniGame CornerMiniGame.ButtonPushEnergy"); }
	static bool Green (params GameObject[] tiles) { return System.Array.TrueForAll (tiles, g => g.GetComponent<Image> ().color == Color.green); }
	// A strike's attack event and its contact with the other fighter.
	static void Hit (string attacker, int attack, string hand, string victim) {
		Call (attacker + " InputScript.AttackFunction " + attack);
		Call (attacker + "/" + hand + " HitScript.OnTriggerEnter " + victim);
	}

	[Fact]
	public void MovementThenBigStepsThenPunchesMarkTheirTilesAndOpenTheNextLesson () {
		Tutorial ();
		Assert.True (t.Welcome_Border.activeSelf);
		Lesson ("Session_Movment_1");
		Touch ("swipe 300 300 300 500", "swipe 300 500 300 300", "swipe 300 300 100 300");
		Assert.True (Green (t.WalkForwardGO, t.WalkBackwardGO, t.WalkLeftGO) && !Green (t.WalkRightGO));
		Touch ("swipe 300 300 500 300");
		Run (1.1f);
		Assert.True (t.Session1_Border_GO_2.activeSelf && !Comp<TouchScript> ().enabled);

		// The big steps: a short step no longer counts.
		Lesson ("Session_Movment_3");
		Touch ("swipe 300 300 300 500");
		Assert.False (t.ForwardBool_BIG);
		Touch ("swipe 300 300 300 900", "swipe 300 900 300 300", "swipe 900 300 300 300", "swipe 300 300 900 300");
		Assert.True (Green (t.WalkForwardGO_BIG, t.WalkBackwardGO_BIG, t.WalkLeftGO_BIG, t.WalkRightGO_BIG));
		Run (1.1f);
		Assert.True (t.Session1_Border_GO_3.activeSelf);

		// Punches on the right half: jab (tap high), hook (sideways), uppercut (up), body (tap low).
		Lesson ("Start_Punching_Event");
		Touch ("tap 1500 800", "swipe 1300 800 1700 800", "swipe 1500 300 1500 700");
		Assert.True (Green (t.Jabs_GO, t.Hook_GO, t.Uppercut_GO) && !Green (t.BodyPunches_Bool));
		Touch ("tap 1500 300");
		Assert.True (Green (t.BodyPunches_Bool));
		Run (1.1f);
		Assert.True (t.Next_Event_Moves_GO.activeSelf && !t.All_PUnches_GrpGO.activeSelf);
		NoExceptions ();
	}

	[Fact]
	public void SuperMovesThenTwoBlocksThenADodgeOpenTheClinchLesson () {
		Tutorial ();
		Lesson ("Start_Super_Moves");
		Lesson ("PressedSuperPunch"); Call ("Player1 InputScript.SuperBtn1");
		Lesson ("PressedSuperKick1"); Call ("Player1 InputScript.SuperBtn2");
		Assert.True (Green (t.Special_Move_GO1, t.Special_Move_GO2));
		Run (2.1f);
		Assert.True (t.Next_Event_Block_GO.activeSelf);

		// The opponent's jabs on the raised guard are counted.
		Lesson ("Start_Blocking_Event");
		Call ("GameLogic Controller.BlockUP");
		Hit ("Player2", 1, "LeftHand", "Player1");
		Assert.Equal ("YOUR   BLOCKS   1/2", t.BLock_Text.text);
		Run (4.6f);   // the block's cooldown
		Call ("GameLogic Controller.BlockUP");
		Hit ("Player2", 1, "LeftHand", "Player1");
		Assert.True (t.BLock_Text.text.EndsWith ("2/2") && Green (t.Block_GO1));
		Run (1);
		Assert.True (t.NextEventDogeGO.activeSelf);

		Lesson ("Start_Dodgeing_Event");
		Call ("GameLogic Controller.DodgeUP");
		Run (3.1f);
		Assert.True (t.NextEvent_ClinchGO.activeSelf);
		NoExceptions ();
	}

	[Fact]
	public void TheClinchLeadsToTheKneeClinchWhichLeadsToTheTakedownLesson () {
		Tutorial ();
		Animator a1 = Obj ("Player1").GetComponent<Animator> ();
		Lesson ("Start_Clinch_Event");
		Call ("Player1 InputScript.SuperBtn1");
		Assert.Equal (200, a1.GetInteger ("SubmissionInt"));
		Lesson ("ContinueWithClinch");
		Mash ();
		Run (2);
		Assert.True (t.Knee_Clinch_Border_GO.activeSelf && !t.Start_Specials_GO.activeSelf);

		Lesson ("Start_Clinch_Event_Activ");
		Call ("Player1 InputScript.SuperBtn1");
		Assert.Equal (202, a1.GetInteger ("SubmissionInt"));
		Lesson ("ContinueWithClinch");
		Mash ();
		Run (2);
		Assert.True (t.Next_Event_Ground.activeSelf && !t.Start_Specials_GO.activeSelf);
		NoExceptions ();
	}

	[Fact]
	public void TakedownGroundStrikesSubmissionAndTheBottomOpenTheSpecials () {
		Tutorial ();
		Tackle t1 = Obj ("Player1").GetComponent<Tackle> ();
		Obj ("Player2").GetComponent<AICombat> ().TutorialBool = true;   // as the lessons before leave him
		Lesson ("Start_Ground_Tackle_Event");
		Call ("Player1 InputScript.SuperBtn1");
		Run (0.7f);
		Assert.True (t.TakeDownHints_GO.activeSelf && Time.timeScale == 0);
		Lesson ("ContinueWithGround");
		Mash ();
		Run (0.7f);
		Assert.True (t1.GroundBool && t.GroundHints_GO.activeSelf);
		Lesson ("ContinueWithGround_Punches");

		// The hammer: the computer answers with a submission, which the player mashes out of.
		Call ("Player1 Tackle.HammerSlamGroundF"); Lesson ("PressedHammer");
		Run (1.6f);
		Assert.True (Green (t.Hammer_GO) && t.AI_Tackled_Event_GO.activeSelf && meter.Player2_DMG_MiniGame);
		Lesson ("Continue_Ground_After_Tackle");
		Mash ();
		Assert.False (meter.Player2_DMG_MiniGame);
		Call ("Player1 Tackle.ElbowGround"); Lesson ("PressedElbow");
		Run (1.1f);
		Call ("Player1 Tackle.Submission1"); Lesson ("PressedSubmission"); Lesson ("FreezeSubmissionHints_FUNC");
		Run (3.3f);
		Assert.True (Green (t.Elbow_GO, t.Susbmission_GO) && t.Submission_Hints_GO.activeSelf);
		Lesson ("Continue_WithSubmissions");
		Run (7);
		Assert.True (t.Start_Ground_Bottom_Event.activeSelf);

		// The bottom: the computer takes the player down, who then mashes his way out.
		Lesson ("StartGroundBottom_Event");
		Run (3.5f);
		Assert.True (t1.Player1_LAY_On_Ground_Bool && t.Ground_Bottom_Hints.activeSelf);
		Lesson ("Continue_Bottom_Ground");
		Run (6);
		Assert.True (meter.PlayerPlayer_On_Ground && t.Free_Ground_Bottom_Clinch_Hints_GO.activeSelf);
		Lesson ("Continue_Ground_Bootm_Clinch");
		Mash ();
		Run (2);
		Assert.True (t.Start_Specials_GO.activeSelf && !t1.GroundBool);
		NoExceptions ();
	}

	[Fact]
	public void RageThenACriticalKnockdownOpenTheBoostScreen () {
		Tutorial ();
		Lesson ("Start_Rage_Event");
		Run (19);   // the rage comes at the first check and passes
		Assert.True (t.Critical_GO.activeSelf && !t.Rage_SoundGO.activeSelf);
		Lesson ("Start_Critical");
		HealthScript h2 = Obj ("Player2").GetComponent<HealthScript> ();
		Assert.Equal (h2.MaxStepsCounter - 1, h2.CriticalCounter);
		// The first clean hit fills the critical meter, the next one, on the injured opponent, knocks him down.
		Hit ("Player1", 1, "LeftHand", "Player2");
		Run (0.5f);
		Assert.True (Obj ("Player2").GetComponent<Animator> ().GetBool ("Injured"));
		Hit ("Player1", 1, "LeftHand", "Player2");
		Run (0.5f);
		Assert.Equal (1, LogCount ("KNOCK DOWN!"));
		Run (13);   // the count, the getting up
		Assert.True (t.Boost.activeSelf);
		NoExceptions ();
	}

	[Fact]
	public void TheTutorialChoiceOpensItsLesson () {
		Boot ("MainMenu");
		Do ("call TutorialChoice Tutorial_Selection.TutorialSelection 2");
		Tutorial ();
		Assert.True (t.Next_Event_Ground.activeSelf && !t.Welcome_Border.activeSelf);
		Assert.Equal (3, Obj ("Player1").GetComponent<InputScript> ().SuperBtn1Int);
	}

	[Fact]
	public void TheFirstEndPaysOnceAndOpensCustomizationLaterEndsOpenTheMainMenu () {
		ObscuredPrefs.SetInt ("Silver", 1000);
		Tutorial ();
		Lesson ("Start_Coins");
		Assert.True (t.CoinsGO.activeSelf && !t.Boost.activeSelf);
		Lesson ("END_TUTORIAL");
		Assert.True (t.End_TutoriaL_GO.activeSelf && t.Completed_10K_COins_GO.activeSelf);
		Assert.Equal (new[] { 1, 3500 }, new[] { ObscuredPrefs.GetInt ("CompletedTutorial"), ObscuredPrefs.GetInt ("Silver") });
		Do ("call Tutorial TutorialScript.LoadLevel");
		Assert.Equal ("Customization", Engine.ActiveScene);

		Tutorial ();
		Lesson ("Start_Coins");
		Lesson ("END_TUTORIAL");
		Assert.False (t.Completed_10K_COins_GO.activeSelf);
		Assert.Equal (3500, ObscuredPrefs.GetInt ("Silver"));
		Do ("call Tutorial TutorialScript.LoadLevel");
		Assert.Equal ("MainMenu", Engine.ActiveScene);
		NoExceptions ();
	}
}

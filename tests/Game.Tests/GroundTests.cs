// Issue 11: takedowns, the ground game, submissions, clinch and knee; the end of the fight, the win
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

	// A fight (Floyd against Alex), the intro skipped.
	void Fight (string mode = null) {
		ObscuredPrefs.SetString ("Player1", "Floyd");
		ObscuredPrefs.SetString ("Player2", "Alex");
		if (mode != null) ES2.Save (mode, "Current_GameMode.txt?tag=Name");
		Boot ("MMA_GameScene");
		Frames (1);
		Call ("GameLogic SkipScript.SkipIntro");
		p1 = Obj ("Player1"); p2 = Obj ("Player2");
		h1 = p1.GetComponent<HealthScript> (); h2 = p2.GetComponent<HealthScript> ();
		t1 = p1.GetComponent<Tackle> (); t2 = p2.GetComponent<Tackle> ();
		meter = Comp<CornerMiniGame> ();
	}
	// A UI press without the 1 s of frames the start adds.
	static void Call (string objectMethod) { Host.Commands.Execute ("call " + objectMethod); }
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
		p2.transform.position = p1.transform.position + new Vector3 (1.2f, 0, 0);
		float life = h1.life;
		Run (4.2f);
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
		Call ("Player1 Tackle.ElbowGround");
		Assert.Equal (elbow, h2.life, 2);
		Assert.False (h2.SuperGroundBtn1.activeSelf);
		for (int i = 0; i < 4; i++) Call ("Player1 Tackle.RegularAttacks");
		Assert.True (h2.SuperGroundBtn2.activeSelf);
		float hammer = Ground (h2, -t1.Damage_RightGroundHammer);
		Call ("Player1 Tackle.HammerSlamGroundF");
		Assert.Equal (hammer, h2.life, 2);
		for (int i = 0; i < 5; i++) Call ("Player1 Tackle.RegularAttacks");
		Assert.True (h2.SuperGroundBtn3.activeSelf);
		NoExceptions ();
	}
}

// The fight's combat in the host's MMA_GameScene: movement, strikes and damage, block
// and dodge, the super buttons, the critical event and cuts, knockdown and count, the computer
// opponent, abilities and rage, the camera and the options sliders. Gestures and buttons go
// through the host's commands; animation events and contacts are delivered as the engine would.
using CodeStage.AntiCheat.ObscuredTypes;
using UnityEngine;
using Xunit;

public class CombatTests : GameTest {
	// A quick fight against Alex, past the intro, with the controls on: the bell rings 2.75 s after
	// the skip, then `run` s of the fight.
	static void Fight (string player1 = "Floyd", float run = 3f) {
		ObscuredPrefs.SetString ("Player1", player1);
		ObscuredPrefs.SetString ("Player2", "Alex");
		Boot ("MMA_GameScene");
		Frames (1);
		Event ("GameLogic SkipScript.SkipIntro");
		Run (2.75f + run);
	}
	static GameObject P (int n) { return Obj ("Player" + n); }
	static HealthScript H (int n) { return P (n).GetComponent<HealthScript> (); }
	static InputScript I (int n) { return P (n).GetComponent<InputScript> (); }
	static Animator A (int n) { return P (n).GetComponent<Animator> (); }
	static float Gap () { return Vector3.Distance (P (1).transform.position, P (2).transform.position); }
	// An animation event or contact as the engine delivers it, with no frames after it.
	static void Event (string call) { Host.Commands.Execute ("call " + call); }
	// The attacker's attack event, then its hands touch the opponent (only the armed one lands).
	static void Hit (int attacker, int attack) {
		Event ("Player" + attacker + " InputScript.AttackFunction " + attack);
		foreach (string hand in new[] { "LeftHand", "RightHand" })
			Event ("Player" + attacker + "/" + hand + " HitScript.OnTriggerEnter Player" + (3 - attacker));
	}
	// GetLife2's life change for a clean hit of base damage LifeFloat2 on the victim.
	static float Damage (HealthScript v, float combo = 1) {
		float b = v.LifeFloat2 * v.DefenceValue - 1f;
		float d = (b + b * combo) * v.DamageBoostF * 0.7f * v.ExtraDamageForSomeTime * (1.333f - (v.energy / v.StartEnergy / 3)) * 0.666f;
		return v.AIBool ? d : d * 1.05f;
	}

	[Fact]
	public void MovementButtonsAndSwipesStepTheFighterByItsClipsUpToTheOpponent () {
		Fight ();
		P (2).GetComponent<AIMovement> ().enabled = P (2).GetComponent<AICombat> ().enabled = false;   // the computer stands
		Run (1f);
		Animator a = A (1);
		string[] bools = { "ForwardBool", "BackwardBool", "LeftBool", "RightBool" };
		for (int n = 0; n < 4; n++) {
			Event ("GameLogic Controller.SendInput2 " + n);
			Assert.True (a.GetBool (bools[n]));
			Event ("GameLogic Controller.SendInput " + n);
			Assert.False (a.GetBool (bools[n]));
		}
		// Held back for 1 s: the walk at the fighter's movement speed.
		float speed = a.GetFloat ("MovementSpeed"), gap = Gap ();
		Do ("call GameLogic Controller.SendInput2 1");
		Event ("GameLogic Controller.SendInput 1");
		Assert.Equal (gap + speed, Gap (), 1);
		// Left half of the screen: a short swipe up is a step forward (0.5), a long one down a big
		// step back (1); each ends with its clip, which clears it.
		gap = Gap ();
		Do ("touch swipe 300 300 300 400");
		Assert.Equal (gap - 0.5f, Gap (), 2);
		Assert.False (a.GetBool ("StepForward"));
		Do ("touch swipe 300 900 300 300");
		Assert.Equal (gap + 0.5f, Gap (), 2);
		Assert.False (a.GetBool ("BigStepBackward"));
		// Held forward, the fighter walks until the bodies meet.
		Event ("GameLogic Controller.SendInput2 0");
		Run (4f);
		Assert.True (a.GetBool ("ForwardBool"));
		Assert.Equal (0.7f, Gap (), 2);
	}

	[Fact]
	public void StrikesDamageTheOpponentAsComputedAndCostStamina () {
		Fight ();
		HealthScript h1 = H (1), h2 = H (2);
		InputScript i1 = I (1);
		// A tap on the upper right: the head jab.
		Do ("touch tap 1500 800");
		Assert.Equal (1, A (1).GetInteger ("Attack"));
		float energy = h1.energy, life = h2.life;
		Event ("Player1 InputScript.AttackFunction 1");
		Assert.Equal (energy - i1.MoveList[1].EnergyCost, h1.energy, 3);
		Assert.Equal (i1.AttackListDmg2[1], h2.LifeFloat2, 3);   // fresh: full damage
		float expected = life + Damage (h2);
		Event ("Player1/LeftHand HitScript.OnTriggerEnter Player2");
		Assert.Equal (expected, h2.life, 2);
		Assert.Equal (h2.life.ToString ("0."), h2.LifeText.text);
		Assert.Equal (h2.life * h2.LifePointMultiplicator, h2.LifeBar.rectTransform.sizeDelta.x, 2);
		Assert.Equal (1, i1.TotalPunches);
		Event ("Player1 InputScript.EndOfAttack2");

		// A swipe up: the uppercut, thrown tired, so the damage shrinks with the stamina left.
		Do ("touch swipe 1500 300 1500 700");
		Assert.Equal (3, A (1).GetInteger ("Attack"));
		h1.energy = 0.4f * h1.StartEnergy;
		life = h2.life;
		Event ("Player1 InputScript.AttackFunction 3");
		float sucess = 0.45f + h1.energy / h1.StartEnergy;
		Assert.True (sucess < 0.9f);
		Assert.Equal (i1.AttackListDmg2[3] * sucess, h2.LifeFloat2, 3);
		expected = life + Damage (h2);
		Event ("Player1/LeftHand HitScript.OnTriggerEnter Player2");
		Assert.Equal (expected, h2.life, 2);
		Event ("Player1 InputScript.EndOfAttack2");
		Do ("touch swipe 1500 700 1500 300");   // a swipe down: the body hook
		Assert.Equal (9, A (1).GetInteger ("Attack"));
		Event ("Player1 InputScript.EndOfAttack2");

		// Kicked into the critical event, the player is knocked on (injured): a tap throws nothing.
		for (int n = 0; n < 20 && !A (1).GetBool ("Injured"); n++) Hit (2, 23);
		Assert.True (Comp<Controller> ().NoPunchesKnockedOn);
		Do ("touch tap 1500 800");
		Assert.Equal (0, A (1).GetInteger ("Attack"));
		NoExceptions ();
	}

	[Fact]
	public void BlockAndDodgeLastTheirTimeAndWaitOutTheirCooldowns () {
		Fight ();
		HealthScript h1 = H (1);
		Animator a1 = A (1);
		Event ("GameLogic Controller.BlockUP");
		Assert.True (a1.GetBool ("BlockUp"));
		float life = h1.life;
		Hit (2, 1);
		Assert.Equal (life, h1.life);
		Assert.True (a1.GetBool ("BlockUp"));
		Hit (2, 4);   // the second blocked hit breaks the guard
		Assert.Equal (life, h1.life);
		Assert.False (a1.GetBool ("BlockUp"));
		Assert.True (a1.GetBool ("BlockBreaker"));
		Event ("GameLogic Controller.BlockUP");   // still cooling down
		Assert.False (a1.GetBool ("BlockUp"));
		Run (4.6f);
		Event ("GameLogic Controller.BlockUP");   // 1 + ExtraBlockTime, drained at half speed: 2 s
		Run (1.9f);
		Assert.True (a1.GetBool ("BlockUp"));
		Run (0.2f);
		Assert.False (a1.GetBool ("BlockUp"));

		// The dodge: the opponent's head punch misses, its body punch lands.
		Event ("GameLogic Controller.DodgeUP");
		Frames (1);
		Assert.True (I (2).DummyDodgeActive);
		Event ("Player2 InputScript.SendDodge 1");
		Hit (2, 1);
		Assert.Equal (life, h1.life);
		Event ("Player2 InputScript.SendDodge 1");
		Hit (2, 7);
		Assert.True (h1.life < life);
		Event ("GameLogic Controller.DodgeUP");   // still cooling down
		Run (2.1f);   // 1 + ExtraTimeDodgeF at half speed: over after 2 s
		Assert.False (Comp<Controller> ().DodgeBool);
		Assert.False (I (2).DummyDodgeActive);
		Run (2.4f);
		Event ("GameLogic Controller.DodgeUP");
		Assert.True (Comp<Controller> ().DodgeBool);
		NoExceptions ();
	}

	[Fact]
	public void CleanHitsEarnSpecialsThatThrowTheirMoves () {
		Fight ();
		HealthScript h1 = H (1), h2 = H (2);
		InputScript i1 = I (1), i2 = I (2);
		GameObject btn1 = i1.SuperPunchBtn1, btn2 = i1.SuperPunchBtn2;
		Assert.False (btn1.activeSelf);
		// Every SuperPunchIntervall (3) clean hits a special, from the opponent's list: P, P, K, K, CD, G...
		for (int n = 0; n < 3; n++) Hit (1, 1);
		Assert.True (btn1.activeSelf);
		Assert.Equal (1, i1.SuperBtn1Int);
		Do ("call Player1 InputScript.SuperBtn1");
		Assert.False (btn1.activeSelf);
		int punch = i1.SuperPunchesF[i1.Punch_ID1];
		Assert.Equal (punch, A (1).GetInteger ("Attack"));
		float energy = h1.energy, life = h2.life;
		Event ("Player1 InputScript.AttackFunction " + punch);   // free of stamina
		Assert.Equal (energy, h1.energy);
		Assert.Equal (i1.AttackListDmg2[punch], h2.LifeFloat2, 3);
		float expected = life + Damage (h2);
		Event ("Player1/LeftHand HitScript.OnTriggerEnter Player2");
		Event ("Player1/RightHand HitScript.OnTriggerEnter Player2");
		Assert.Equal (expected, h2.life, 2);

		h2.CriticalCounter = 0;   // kept off the critical event
		for (int n = 0; n < 2; n++) Hit (1, 1);
		Assert.True (btn2.activeSelf);
		Do ("call Player1 InputScript.SuperBtn2");
		Assert.Equal (i1.SuperPunchesF[i1.Punch_ID2], A (1).GetInteger ("Attack"));
		Assert.Equal (3, i1.NoDodgeCounter);   // its own dodge counter, as SuperBtn1
		Assert.Equal (0, i2.NoDodgeCounter);

		// The kick special starts a combo: its hits count x1, x2.5, x5, then the attacker gets 30 stamina.
		h2.CriticalCounter = 0;
		for (int n = 0; n < 3; n++) Hit (1, 1);
		Assert.Equal (2, i1.SuperBtn1Int);
		Do ("call Player1 InputScript.SuperBtn1");
		int kick = i1.SuperKicksF[i1.Kick_ID1];
		Assert.Equal (kick, A (1).GetInteger ("Attack"));
		Assert.True (i1.ComboBool);
		int[] attacks = { kick, 1, 4 };
		float[] combo = { 1f, 2.5f, 5f };
		for (int n = 0; n < 3; n++) {
			h2.CriticalCounter = 0;
			h1.energy = 50;
			Event ("Player1 InputScript.AttackFunction " + attacks[n]);
			energy = h1.energy;
			expected = h2.life + Damage (h2, combo[n]);
			Event ("Player1/LeftHand HitScript.OnTriggerEnter Player2");
			Event ("Player1/RightHand HitScript.OnTriggerEnter Player2");
			Assert.Equal (expected, h2.life, 2);
		}
		Assert.Equal (energy + 30, h1.energy, 3);
		Assert.False (i1.ComboBool);

		// Ground and clinch specials: the knee clinch (5), the clinch (4), the takedown (3).
		i1.SuperBtn1Int = 5;
		Event ("Player1 InputScript.SuperBtn1");
		Assert.Equal (202, A (1).GetInteger ("SubmissionInt"));
		Assert.Equal (203, A (2).GetInteger ("SubmissionInt"));
		i1.SuperBtn2Int = 4;
		Event ("Player1 InputScript.SuperBtn2");
		Assert.Equal (200, A (1).GetInteger ("SubmissionInt"));
		i1.SuperBtn1Int = 3;
		Event ("Player1 InputScript.SuperBtn1");
		string[] takedowns = { "SlamAttacker", "ThrowDownAttacker", "TripTakeDownAttacker" };
		Assert.True (A (1).GetBool (takedowns[Comp<Controller> ().TakeDownList[0] - 1]));
		Assert.True (Obj ("CornerMiniGame").activeSelf);
		NoExceptions ();
	}

	// The earned clinch on screen: greyed out of range, where a tap does nothing; in range a tap
	// clinches and holds the computer in the clinch.
	[Fact]
	public void AnEarnedClinchButtonTakesATapOnlyInRange () {
		Fight ();
		P (2).GetComponent<AIMovement> ().enabled = P (2).GetComponent<AICombat> ().enabled = false;   // the computer stands
		// The fifth special of the opponent's list (P, P, K, K, CD) is the clinch, on the first button.
		for (int n = 0; n < 15; n++) {
			H (2).CriticalCounter = 0;
			Hit (1, 1);
		}
		Event ("GameLogic Controller.SendInput2 1");   // backs off, out of reach
		Run (1.5f);
		Event ("GameLogic Controller.SendInput 1");
		Frames (1);
		Assert.True (Gap () > 2.5f);
		string button = "[button] Canvas/Player1Specials/SuperPunchBtn1: " + H (2).ClinchImage.name;
		Assert.Contains (button + " (disabled)", Host.Commands.Screen ());
		float gap = Gap ();
		Do ("press SuperPunchBtn1");
		Assert.Equal (gap, Gap (), 3);
		Assert.Equal (0, A (1).GetInteger ("SubmissionInt"));
		Event ("GameLogic Controller.SendInput2 0");
		Run (3f);
		Event ("GameLogic Controller.SendInput 0");
		Frames (1);
		Assert.Contains (button, Host.Commands.Screen ());
		Host.Commands.Execute ("press SuperPunchBtn1");
		Assert.Equal (new[] { 200, 201 }, new[] { A (1).GetInteger ("SubmissionInt"), A (2).GetInteger ("SubmissionInt") });
		Assert.Equal (0.8f, Gap (), 3);
		Assert.True (A (2).GetCurrentAnimatorStateInfo (2).IsName ("ClinchIdleDefnder"));
		NoExceptions ();
	}

	[Fact]
	public void CleanHitsFillTheCriticalMeterInjuringTheVictimAndCutsShowToTheLast () {
		Fight ();
		HealthScript h1 = H (1), h2 = H (2);
		float meter = h2.CriticalCounter;
		Event ("Player1 InputScript.AttackFunction 1");
		float punch = h2.NextPunchKO_Value * 1.25f * (2f - h2.energy / h2.MaxEnergyPool);
		Event ("Player1/LeftHand HitScript.OnTriggerEnter Player2");
		Assert.Equal (meter + punch * 0.925f * (1.2f - h2.life / h2.StartLife / 5), h2.CriticalCounter, 3);

		// Full (the debug key adds 30), the next clean hit starts the event: the victim is injured
		// for 5 s and the attacker gains 50 stamina.
		Do ("key Space");
		h1.energy = 20;
		Event ("Player1 InputScript.AttackFunction 1");
		float energy = h1.energy;
		Event ("Player1/LeftHand HitScript.OnTriggerEnter Player2");
		Assert.True (h2.CriticalDamageBool2);
		Assert.True (A (2).GetBool ("Injured"));
		Assert.True (P (2).GetComponent<AICombat> ().NoAttacksAIBool2);
		Assert.Equal (energy + 50, h1.energy, 3);
		Run (4.8f);
		Assert.True (A (2).GetBool ("Injured"));
		Run (0.4f);
		Assert.False (A (2).GetBool ("Injured"));
		Assert.False (h2.CriticalDamageBool2);
		Assert.Equal (h2.MaxStepsCounter - 10, h2.CriticalCounter);

		// Cuts: a nose jab or a right body punch adds the zone's next cut (1 % a hit), to the last one.
		int hits = 0;
		while (hits < 4000 && !(Cut (h2, 4) && Cut (h2, 5) && Cut (h2, 8) && Cut (h2, 9))) {
			h2.life = h2.StartLife; h2.CriticalCounter = 0; h1.energy = h1.StartEnergy; h2.energy = h2.StartEnergy;
			Hit (1, hits++ % 2 == 0 ? 1 : 10);
		}
		Assert.True (Cut (h2, 5) && Cut (h2, 9));
		Assert.False (Cut (h2, 0) || Cut (h2, 6));   // no eye or left body cut
		NoExceptions ();
	}
	// Pixel i of the fighter's cut overlay is opaque: cut texture i has been blended in.
	static bool Cut (HealthScript h, int i) {
		var overlay = (Texture2D)h.PlayerMeshM.materials[0].GetTexture ("_Overlay");
		return overlay != null && overlay.GetPixels ()[i].a == 1f;
	}

	[Fact]
	public void KnockedDownTheAIGetsUpOnItsCountThenIsCountedOut () {
		Fight ();
		CountDown count = Comp<CountDown> ();
		// Critical (the debug key fills the meter), then knockout value 2 + 2 while injured: down.
		Do ("key Space");
		Hit (1, 1);
		Hit (1, 1);
		Assert.False (count.gameObject.activeSelf);
		Hit (1, 1);
		Assert.False (Comp<RoundTimer> ().enabled);
		Assert.Equal (1, Comp<RoundPoints> ().ExtraMinuesPlayer2);
		Run (2.1f);
		// Defence 110 gives one get-up, at count (int)8.5 plus 0 or 1.
		int up = count.GettingUPInt;
		Assert.InRange (up, 8, 9);
		Run (1.15f + up - 1);
		Assert.Equal (up.ToString (), count.CountDownText.text);
		Run (1f);
		Assert.Equal ("", count.CountDownText.text);
		Assert.True (A (2).GetBool ("GettingUpContinue"));
		Run (4.6f);
		Assert.True (Comp<RoundTimer> ().enabled);
		Assert.True (P (2).GetComponent<AICombat> ().enabled);

		// Down again: no get-up left, the count runs to 10 and out, a KO.
		Do ("key Space");
		for (int n = 0; n < 3; n++) Hit (1, 1);
		Run (2.1f);
		Assert.Equal (11, count.GettingUPInt);
		Run (11.4f);
		Assert.Equal ("OUT", count.CountDownText.text);
		Run (1f);
		Assert.True (Comp<Ending> ().KO_Bool);
		Assert.True (Comp<Ending> ().Player1WinsBool);
		NoExceptions ();
	}

	[Fact]
	public void KnockedDownThePlayerGetsUpByMashingTheMeter () {
		Fight ();
		CountDown count = Comp<CountDown> ();
		// Kicked into the critical event, then one more kick (knockout value 4): down.
		for (int n = 0; n < 20 && !A (1).GetBool ("Injured"); n++) Hit (2, 23);
		Hit (2, 23);
		Assert.False (Comp<Controller> ().enabled);
		Run (2.1f);
		Assert.True (count.PlayerLayDownBool);
		Assert.True (Obj ("CornerMiniGame").activeSelf);
		Run (2f);
		// Quick presses from the start's command line, a frame apart, beat the meter's drain.
		Do (string.Join (";", System.Linq.Enumerable.Repeat ("call CornerMiniGame CornerMiniGame.ButtonPushEnergy", 25)));
		Assert.True (count.GettingUPStop);
		Run (0.5f);
		Assert.True (A (1).GetBool ("GettingUpContinue"));
		Assert.False (Comp<Ending> ().KO_Bool);
		NoExceptions ();
	}

	[Fact]
	public void TheComputerStepsByDistanceAndEnergyAttacksInRangeBlocksByChanceAndCounters () {
		Fight (run: 0f);
		Animator a2 = A (2);
		AICombat ai = P (2).GetComponent<AICombat> ();
		HealthScript h2 = H (2);
		// From 3 apart it comes in by big steps, then steps, and attacks in range.
		var seen = new System.Collections.Generic.HashSet<string> ();
		for (int n = 0; n < 300 && a2.GetInteger ("Attack") == 0; n++) {
			Frames (1);
			seen.UnionWith (a2.SetParameters ());
		}
		Assert.Contains ("BigStepForward", seen);
		Assert.Contains ("StepForward", seen);
		Assert.NotEqual (0, a2.GetInteger ("Attack"));
		Assert.True (Gap () < 1.95f);
		Event ("Player2 InputScript.EndOfAttack2");
		float gap = Gap ();
		h2.energy = 0; h2.StopRegenSomeTime2 ();   // spent: it backs off
		Run (0.5f);
		Assert.True (a2.GetBool ("BigStepBackward"));
		Run (0.5f);
		Assert.True (Gap () > gap + 0.5f);
		h2.energy = h2.StartEnergy;

		// Back in range, the guard comes by its block chance.
		Run (3f);
		Event ("Player2 InputScript.EndOfAttack2");
		h2.energy = h2.StartEnergy / 2; h2.StopRegenSomeTime2 ();
		Frames (1);
		ai.Blockchance = 0;
		Event ("Player1 InputScript.HeadBlockBool");
		Assert.False (a2.GetBool ("BlockUp"));
		// Four clean hits within 3 s: the counter (19 or 20), here its guard. Only an opponent of
		// 2500 strength or more counters (these quick-fight ones are weaker).
		ai.noCounterAttacks = false;
		ai.RandomAttack = 0;
		ai.Blockchance = P (2).GetComponent<AIMovement> ().StartBlockChance = 100;
		Event ("GameLogic Controller.SendInput2 0");   // the player walks in
		for (int n = 0; n < 90 && Gap () > 1.2f; n++) Frames (1);
		Event ("GameLogic Controller.SendInput 0");
		for (int n = 0; n < 4; n++) Hit (1, 1);
		Frames (1);
		Assert.InRange (ai.RandomAttack, 19, 20);
		Assert.True (a2.GetBool ("BlockUp"));
		NoExceptions ();
	}

	[Fact]
	public void AbilitiesSetTheirValuesOnTheFightScripts () {
		foreach (string k in new[] { "ExtraBlock_Bool", "ExtraTimeBlock_Bool", "ExtraTimeDodge_Bool", "ExtraTimeOnClinch_Bool", "BigStepBackward_Bool", "ReducedStaminaCoost_Bool", "StaminaBoost_On_CriticalEvent_Bool",
			"Hits_30_InRow_Gives_SpecialPunch", "Hits_30_Gives_extra_Combo" })
			ObscuredPrefs.SetInt (k, 1);
		Fight ("My_LW_Fighter");
		Controller c = Comp<Controller> ();
		Assert.Equal (1, c.ExtraBlockCounter);
		Assert.Equal (1, H (1).ExtraBlockInt);
		Assert.Equal (0.5f, c.ExtraBlockTime);
		Assert.Equal (0.5f, c.ExtraTimeDodgeF);
		Assert.Equal (1.5f, Comp<CornerMiniGame> ().ExtraClinchTimeF);
		Assert.True (Comp<TouchScript> ().BigStepBackward_Bool);
		Assert.True (I (1).ReducedStaminaCoost_Bool);
		Assert.True (H (2).GetStaminaBoostOnCriticalEvent);   // the opponent's critical event pays it

		// In the fight: the guard takes three hits, a long swipe back is the skilled step, a jab costs 2 less.
		Event ("GameLogic Controller.BlockUP");
		Hit (2, 1); Hit (2, 4);
		Assert.True (A (1).GetBool ("BlockUp"));
		Hit (2, 1);
		Assert.False (A (1).GetBool ("BlockUp"));
		Do ("touch swipe 300 900 300 300");
		Assert.True (A (1).GetBool ("BigStepBackwardSkilled"));
		float energy = H (1).energy;
		Event ("Player1 InputScript.AttackFunction 1");
		Assert.Equal (energy - (I (1).MoveList[1].EnergyCost - 2), H (1).energy, 3);
		// The 26th clean hit in a row brings the 30-hit rewards: a super punch on the first special
		// button (the list had put a takedown there) and a kick on the second (a punch).
		for (int n = 0; n < 26; n++) {
			H (2).CriticalCounter = 0;   // kept off the critical event
			Hit (1, 1);
			if (n == 24) Assert.Equal (new[] { 3, 1 }, new[] { I (1).SuperBtn1Int, I (1).SuperBtn2Int });
		}
		Assert.Equal (new[] { 1, 2 }, new[] { I (1).SuperBtn1Int, I (1).SuperBtn2Int });
		NoExceptions ();
	}

	[Fact]
	public void RageOncePerMatchGivesTheRagingSideStaminaAndSpeed () {
		Fight ();
		RandomRage rage = Obj ("RandomRage").GetComponent<RandomRage> (), aiRage = Obj ("RandomRageAI").GetComponent<RandomRage> ();
		aiRage.enabled = false;   // one side's rage at a time
		HealthScript h1 = H (1);
		float speed1 = 0, speed2 = 0;
		// A 20 % roll every 10 s from the scene's start.
		for (int n = 0; n < 6000 && !rage.RageBool; n++) {
			h1.energy = 0; h1.StopRegenSomeTime2 ();   // spent, so the rage's stamina shows
			speed1 = A (1).GetFloat ("Speed"); speed2 = A (2).GetFloat ("Speed");
			Frames (1);
		}
		Assert.True (rage.RageBool);
		Assert.Equal (h1.StartEnergy, h1.energy);   // +200, up to the full bar
		Assert.Equal (speed1 * 1.15f, A (1).GetFloat ("Speed"), 3);
		Assert.Equal (speed2 * 0.9f, A (2).GetFloat ("Speed"), 3);
		Assert.True (rage.RageImgPlayer.activeSelf);
		Assert.True (Comp<CameraScript> ().CamRotatePlayer1);
		Run (9f);
		Assert.False (rage.RageImgPlayer.activeSelf);
		Assert.False (Comp<CameraScript> ().CamRotatePlayer1);
		Run (12f);   // no second roll this match
		Assert.Equal (0f, rage.RandomTimer);
		Assert.False (rage.RageBool);

		// The computer's own rage, also once: more aggressive, +200 stamina, its own image.
		aiRage.enabled = true;
		HealthScript h2 = H (2);
		for (int n = 0; n < 6000 && !aiRage.RageBoolOnce; n++) {
			h2.energy = 0; h2.StopRegenSomeTime2 ();
			Frames (1);
		}
		Assert.True (aiRage.RageBool);
		Assert.Equal (h2.StartEnergy, h2.energy);
		Assert.Equal (0.5f, P (2).GetComponent<AICombat> ().MoreAgressivF);
		Assert.True (aiRage.RageImgPlayer.activeSelf && !rage.RageImgPlayer.activeSelf);
		Run (9f);
		Assert.False (aiRage.RageImgPlayer.activeSelf);
		Assert.Equal (0f, P (2).GetComponent<AICombat> ().MoreAgressivF);
		NoExceptions ();
	}

	// Where CameraScript puts the camera: behind player 1 turned by the angle, from the fighters' middle.
	static Vector3 CameraSpot (CameraScript cam) {
		Vector3 p1 = P (1).transform.position, p2 = P (2).transform.position;
		float d = Mathf.Clamp (Vector3.Distance (p1, p2), 1.650344f, 4f);
		Vector3 dir = Quaternion.Euler (0, -cam.CameraAngle, 0) * (P (1).transform.forward * -1);
		return Vector3.Lerp (p1, p2, 0.5f) + dir.normalized * d + cam.AdjustOffset;
	}

	[Fact]
	public void TheCameraFollowsAtTheSavedAngleAndTheSlidersAreSaved () {
		PlayerPrefs.SetFloat ("CustomCamAngleSlider", 0.5f);
		Fight ();
		CameraScript cam = Comp<CameraScript> ();
		Assert.Equal (90f, cam.CameraAngle, 3);
		Assert.Equal ("90.0 degrees", Obj ("CamAngle").GetComponent<UnityEngine.UI.Text> ().text);
		Run (2f);
		Assert.True (Vector3.Distance (CameraSpot (cam), cam.transform.position) < 0.05f);
		Event ("GameLogic Controller.SendInput2 0");   // the player walks in: the camera follows
		Run (3f);
		Assert.True (Vector3.Distance (CameraSpot (cam), cam.transform.position) < 0.05f);

		// Unset sliders start at their defaults; a moved one is saved raw and as a percentage.
		Assert.Equal (100f, PlayerPrefs.GetFloat ("CustomSpeed"), 3);
		Assert.Equal (20f, PlayerPrefs.GetFloat ("CustomDLifeRegen"), 3);
		Do ("call DamageSlider Slider.set_value 0.75");
		Do ("call CustomSettings CustomScript.Damage");
		Assert.Equal (150f, PlayerPrefs.GetFloat ("CustomDamage"), 3);
		Assert.Equal (0.75f, PlayerPrefs.GetFloat ("CustomDamageSlider"), 3);
		Assert.Equal ("150.0 %", Obj ("Damage").GetComponent<UnityEngine.UI.Text> ().text);
		NoExceptions ();
	}
}

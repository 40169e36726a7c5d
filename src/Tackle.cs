using UnityEngine;
using System.Collections;
using System.Collections.Generic;

/// <summary>
/// On each fighter: the ground game. SpawnScript and Load_Moves fill the damages; Controller (the
/// player's takedowns and clinches), AICombat (the computer's ground turns), CornerMiniGame (the
/// button-mash meter) and HealthScript call in. Ground hits go to the other fighter's
/// HealthScript.Get_LifeGround: 1 and 2 ground strikes, 3 and 4 submissions, 700 a takedown. The
/// ground state is kept the same on both fighters' Tackle, on AICombat (GroundBool2,
/// AI_IsON_TOP_Ground_Bool) and on CameraScript (GroundBool, Player1TopBool).
/// </summary>
public class Tackle : MonoBehaviour {

	//Filled by SpawnScript and Load_Moves. Damages are positive, MultiplyDmgValue is negative//
	public float Damage_RegularPunches;
	public float Damage_LeftElbow;
	public float Damage_RightElbow;
	public float Damage_LeftGroundHammer;
	public float Damage_RightGroundHammer;
	public float[] TakeDownDamageF = new float[3];       //0 slam, 1 throw, 2 trip//
	public List<int> SubmissionList = new List<int>();   //1 armbar, 2 kneebar, 3 guillotine//
	public float MultiplyDmgValue;
	public float Player1SpeedF;
	public float Player2SpeedF;

	public bool Player1_LAY_On_Ground_Bool;   //Player 1 lies underneath//
	public bool GroundBool;                   //The fighters are on the ground//

	public GameObject AllButtonsGO;     //The player's standing buttons//
	public GameObject GroundBarGO;      //The ground special bar//
	public GameObject GroundBtnsGO;     //The player's ground buttons on top (read on player 1's Tackle)//
	public GameObject GroundPassivGO;   //The player's ground buttons underneath (read on player 1's Tackle)//

	public Controller ControllerScript;
	public CornerMiniGame MiniGameScript;
	public CameraScript CamScript;
	public MidPosition MidPositionScript;

	public float EscapeTime = 5f;      //Seconds on the ground before the one underneath tries to get up//
	public float AI_TackleTime = 4f;   //Seconds between the computer's takedown tries//

	bool AIBool;
	Animator Player1Animator;
	Animator Player2Animator;
	HealthScript OtherHealthScript;
	Tackle OtherTackle;
	AICombat AI_Combat;
	bool LeftBool;
	int SubmissionCounter;
	int TakeDownCounter;
	bool TakeDownSeen;
	float GroundTimerF;
	float TackleTimerF;

	string[] AttackerTriggers = { "SlamAttacker", "ThrowDownAttacker", "TripTakeDownAttacker" };
	string[] DefenderTriggers = { "SlamDefender", "ThrowDownDefender", "TripTakeDownDefender" };

	void Awake () {
		AIBool = GetComponent<HealthScript> ().AIBool;
		Animator OtherAnimator = GetComponent<InputScript> ().OtherPlayerAnimC;
		OtherHealthScript = OtherAnimator.GetComponent<HealthScript> ();
		OtherTackle = OtherAnimator.GetComponent<Tackle> ();
		Player1Animator = AIBool ? OtherAnimator : GetComponent<Animator> ();
		Player2Animator = AIBool ? GetComponent<Animator> () : OtherAnimator;
		AI_Combat = Player2Animator.GetComponent<AICombat> ();
	}

	Tackle PlayerTackle {
		get { return AIBool ? OtherTackle : this; }
	}

	void Update () {
		if (AIBool) {
			AI_TackleTry ();
			return;
		}

		// The player's takedown lands when Controller opens the meter for it. Its damage follows
		// Controller's TakeDownList in turn, as GroundTakeDowns picks the takedowns.
		if (MiniGameScript.PlayerTackleDown != TakeDownSeen) {
			TakeDownSeen = MiniGameScript.PlayerTackleDown;
			if (TakeDownSeen && ControllerScript.TakeDownList.Count > 0) {
				if (TakeDownCounter > ControllerScript.TakeDownList.Count - 1) {
					TakeDownCounter = 0;
				}
				GroundHit (-TakeDownDamageF[ControllerScript.TakeDownList[TakeDownCounter] - 1], 700);
				TakeDownCounter++;
			}
		}

		// On the ground with no meter running, the one underneath tries to get up every EscapeTime
		// seconds: the player mashes to get up, or to keep the computer down.
		if (GroundBool && !MiniGameScript.gameObject.activeSelf) {
			GroundTimerF += Time.deltaTime;
			if (GroundTimerF > EscapeTime) {
				GroundTimerF = 0;
				if (Player1_LAY_On_Ground_Bool) {
					MiniGameScript.StartContinueMiniGame_Player_On_Ground ();
				} else {
					MiniGameScript.StartContinueMiniGame ();
				}
			}
		}
	}

	/// <summary>
	/// AICombat keeps a TakeDownList, StartTackleDistance and the ground counters but starts no
	/// takedown; the computer's Tackle tries one every AI_TackleTime seconds with its ground
	/// percentage, on the terms of AICombat's clinch, at most twice a round.
	/// </summary>
	void AI_TackleTry () {
		// The tutorial's bottom lesson switches the computer on, out of its tutorial mode, while the
		// player's touch input is off: it takes the player down at once, from where the fighters stand.
		if (MiniGameScript.TutorialBool) {
			if (!GroundBool && AI_Combat.enabled && !AI_Combat.TutorialBool && !ControllerScript.touchscript.enabled && !MiniGameScript.gameObject.activeSelf) {
				AI_TakeDown ();
			}
			return;
		}
		if (GroundBool || !AI_Combat.enabled || AI_Combat.TutorialBool || AI_Combat.NoEventBool || AI_Combat.NoAttacksAIBool2 || AI_Combat.NotCloseToTheEndOfTheRound
			|| AI_Combat.TakeDownList.Count == 0 || AI_Combat.NotMoreThenTwoGround >= 2 || MidPositionScript.PlayersInTheRing != 2) {
			return;
		}
		TackleTimerF += Time.deltaTime;
		if (TackleTimerF > AI_TackleTime) {
			TackleTimerF = 0;
			float Distance = GetComponent<LookAtScript> ().Distance;
			if (Distance > 0.35f && Distance < AI_Combat.StartTackleDistance && Random.Range (0, 100) < AI_Combat.RandomGroundF) {
				AI_TakeDown ();
			}
		}
	}

	/// <summary>
	/// Controller's takedown with the roles swapped: input and the computer's movement stop, both
	/// bodies become kinematic triggers, the takedown's damage lands and the player gets the meter
	/// to defend (CornerMiniGame.AI_TackleDown).
	/// </summary>
	void AI_TakeDown () {
		if (TakeDownCounter > AI_Combat.TakeDownList.Count - 1) {
			TakeDownCounter = 0;
		}
		int TakeDownInt = AI_Combat.TakeDownList[TakeDownCounter];
		TakeDownCounter++;
		AI_Combat.GroundStartedBool = true;
		AI_Combat.NotMoreThenTwoGround++;

		Player1Animator.SetBool ("RejectTacle", false);
		Player2Animator.SetBool ("RejectTacle", false);
		Player1Animator.GetComponent<InputScript> ().NoEventBool = true;
		AI_Combat.NoEventBool = true;
		AI_Combat.DeactivateGroundForNow = false;
		CamScript.Player1TopBool = false;
		ControllerScript.touchscript.enabled = false;
		ControllerScript.JoyStickGO.SetActive (false);
		AllButtonsGO.SetActive (false);
		GetComponent<AIMovement> ().enabled = false;
		AI_Combat.NoAttacksAIBool2 = true;
		AI_Combat.AttackTimer = 0;
		ControllerScript.ColliderOff ();
		SetEventPhysics (true);

		Player1Animator.Rebind ();
		Player2Animator.Rebind ();
		SetSpeeds ();
		Player2Animator.SetTrigger (AttackerTriggers[TakeDownInt - 1]);
		Player1Animator.SetTrigger (DefenderTriggers[TakeDownInt - 1]);
		Correcty_MY_POSITION ();
		CamScript.MiddelPointsOnce = false;

		GroundHit (-TakeDownDamageF[TakeDownInt - 1], 700);
		MiniGameScript.AI_TackleDown ();
	}

	/// <summary>
	/// The ground goes on. The first call after a takedown puts the fighter of this Tackle on top;
	/// later calls keep who is where.
	/// </summary>
	public void ContinueGround () {
		if (!GroundBool) {
			GroundOn (AIBool);
			if (MiniGameScript.TutorialBool) {
				MiniGameScript.TutorialGO.GetComponent<TutorialScript> ().FreezeTutorial_Ground_PunchesHints ();
			}
		} else {
			GroundOn (Player1_LAY_On_Ground_Bool);
		}
	}

	/// <summary>
	/// After the player held the computer down, the ground goes on once the meter's 501 (continue)
	/// animation has played, about a second.
	/// </summary>
	public void ContinueGroundDelay () {
		StartCoroutine (ContinueGroundLater ());
	}

	IEnumerator ContinueGroundLater () {
		yield return new WaitForSeconds (1f);
		ContinueGround ();
	}

	public void EndGroundDelay (float DelayF) {
		StartCoroutine (EndGroundLater (DelayF));
	}

	IEnumerator EndGroundLater (float DelayF) {
		yield return new WaitForSeconds (DelayF);
		EndGround ();
	}

	/// <summary>
	/// Both stand up after a ground phase, a defended takedown or a clinch, and the fight goes on:
	/// what Controller's and AICombat's events switched off comes back (Controller.ColliderON gives
	/// the computer its movement and attacks). While the fight is stopped (Controller off: KO, count,
	/// round break) the input stays off.
	/// </summary>
	public void EndGround () {
		GroundOff ();
		SetEventPhysics (false);
		SetSpeeds ();
		CamScript.GroundTONormal_Cam ();
		if (ControllerScript.enabled) {
			Player1Animator.GetComponent<InputScript> ().NoEventBool = false;
			AI_Combat.NoEventBool = false;
			ControllerScript.ColliderON ();
			ControllerScript.touchscript.enabled = true;
			ControllerScript.JoyStickGO.SetActive (true);
			AllButtonsGO.SetActive (true);
		}
	}

	/// <summary>
	/// The ground ends at once, with no standing up: the fight ended on the ground, or the round.
	/// Pending delays and the meter stop.
	/// </summary>
	public void DeactivateGround () {
		StopAllCoroutines ();
		OtherTackle.StopAllCoroutines ();
		MiniGameScript.ResetMiniBarAll ();
		MiniGameScript.gameObject.SetActive (false);
		GroundOff ();
	}

	/// <summary>
	/// HealthScript calls it on the fighter whose submission would take the other below 5% of his
	/// life: the hold is let go, the meter closes and both stand up.
	/// </summary>
	public void GetOutOfGround_FromTop () {
		MiniGameScript.ResetMiniBarAll ();
		MiniGameScript.gameObject.SetActive (false);
		Player1Animator.SetInteger ("SubmissionInt", 500);
		Player2Animator.SetInteger ("SubmissionInt", 500);
		EndGroundDelay (0.75f);
	}

	/// <summary>
	/// The fighter of this Tackle is put 1.35 from the other along their line, as Controller places
	/// a takedown, and both face each other.
	/// </summary>
	public void Correcty_MY_POSITION () {
		Vector3 difference = transform.position - OtherTackle.transform.position;
		transform.position = OtherTackle.transform.position + difference.normalized * 1.35f;
		GetComponent<LookAtScript> ().InstantRotation ();
		OtherTackle.GetComponent<LookAtScript> ().InstantRotation ();
	}

	//Ground strikes, left and right in turn//
	public void RegularAttacks () {
		LeftBool = !LeftBool;
		GroundHit (Damage_RegularPunches * MultiplyDmgValue, LeftBool ? 1 : 2);
	}

	public void ElbowGround () {
		LeftBool = !LeftBool;
		// The player's special button is used up.
		if (!AIBool) {
			OtherHealthScript.SuperGroundBtn1.SetActive (false);
		}
		GroundHit (-(LeftBool ? Damage_LeftElbow : Damage_RightElbow), LeftBool ? 1 : 2);
	}

	public void HammerSlamGroundF () {
		LeftBool = !LeftBool;
		if (!AIBool) {
			OtherHealthScript.SuperGroundBtn2.SetActive (false);
		}
		GroundHit (-(LeftBool ? Damage_LeftGroundHammer : Damage_RightGroundHammer), LeftBool ? 1 : 2);
	}

	/// <summary>
	/// The player's submission, the next of SubmissionList in turn. The meter deals its damage per
	/// press; the first hit (code 3) only sets the hold and the ending's attack number.
	/// </summary>
	public void Submission1 () {
		if (SubmissionList.Count == 0) {
			return;
		}
		if (SubmissionCounter > SubmissionList.Count - 1) {
			SubmissionCounter = 0;
		}
		int SubmissionInt = SubmissionList[SubmissionCounter];
		SubmissionCounter++;
		MiniGameScript.ArmBarBool = SubmissionInt == 1;
		MiniGameScript.KneeBarBool = SubmissionInt == 2;
		MiniGameScript.GuitineBool = SubmissionInt == 3;
		// The meter's timeout reads 1, 4 and 5 as the player's holds (armbar, kneebar, guillotine)
		// and 0 as the computer's.
		MiniGameScript.SubmissionEventInt = SubmissionInt == 1 ? 1 : (SubmissionInt == 2 ? 4 : 5);
		OtherHealthScript.SuperGroundBtn3.SetActive (false);
		MiniGameScript.StartMiniGameDMG_Player1 ();
		GroundHit (0f, 3);
	}

	/// <summary>
	/// The computer's submission on the player (AICombat and the tutorial pass 0).
	/// </summary>
	public void Submission2 (int SubmissionEventInt) {
		MiniGameScript.SubmissionEventInt = SubmissionEventInt;
		MiniGameScript.StartMiniGameDMG_Player2 ();
		GroundHit (0f, 4);
	}

	void GroundHit (float LifeFloat, int PassivInt) {
		OtherHealthScript.LifeFloat2 = LifeFloat;
		OtherHealthScript.Get_LifeGround (PassivInt);
	}

	void GroundOn (bool Player1Lies) {
		GroundBool = true;
		OtherTackle.GroundBool = true;
		Player1_LAY_On_Ground_Bool = Player1Lies;
		OtherTackle.Player1_LAY_On_Ground_Bool = Player1Lies;
		PlayerTackle.GroundTimerF = 0;
		AI_Combat.GroundBool2 = true;
		AI_Combat.AI_IsON_TOP_Ground_Bool = Player1Lies;
		AI_Combat.DeactivateGroundForNow = false;
		CamScript.GroundBool = true;
		CamScript.Player1TopBool = !Player1Lies;
		// Ground codes as Controller's debug key sets them: 202 on top, 201 underneath.
		Player1Animator.SetInteger ("GroundInt", Player1Lies ? 201 : 202);
		Player2Animator.SetInteger ("GroundInt", Player1Lies ? 202 : 201);
		SetSpeeds ();
		GroundBarGO.SetActive (true);
		PlayerTackle.GroundBtnsGO.SetActive (!Player1Lies);
		PlayerTackle.GroundPassivGO.SetActive (Player1Lies);
	}

	void GroundOff () {
		// The ground specials shown for the player go with the ground (a clinch leaves them).
		if (GroundBool) {
			Player2Animator.GetComponent<HealthScript> ().ResetGroundBtns ();
		}
		GroundBool = false;
		OtherTackle.GroundBool = false;
		Player1_LAY_On_Ground_Bool = false;
		OtherTackle.Player1_LAY_On_Ground_Bool = false;
		AI_Combat.GroundBool2 = false;
		AI_Combat.AI_IsON_TOP_Ground_Bool = false;
		AI_Combat.GroundStartedBool = false;
		CamScript.GroundBool = false;
		Player1Animator.SetInteger ("GroundInt", 0);
		Player2Animator.SetInteger ("GroundInt", 0);
		GroundBarGO.SetActive (false);
		PlayerTackle.GroundBtnsGO.SetActive (false);
		PlayerTackle.GroundPassivGO.SetActive (false);
	}

	// Takedowns and clinches make both bodies kinematic triggers so physics keeps them in place.
	void SetEventPhysics (bool EventBool) {
		Player1Animator.GetComponent<CapsuleCollider> ().isTrigger = EventBool;
		Player1Animator.GetComponent<Rigidbody> ().isKinematic = EventBool;
		Player2Animator.GetComponent<CapsuleCollider> ().isTrigger = EventBool;
		Player2Animator.GetComponent<Rigidbody> ().isKinematic = EventBool;
	}

	// Rebind (the takedowns and clinches call it) clears the speed floats StartScript set.
	void SetSpeeds () {
		Player1Animator.SetFloat ("Speed", Player1SpeedF);
		Player1Animator.SetFloat ("MovementSpeed", Player1SpeedF);
		Player2Animator.SetFloat ("Speed", Player2SpeedF);
		Player2Animator.SetFloat ("MovementSpeed", Player2SpeedF);
	}
}

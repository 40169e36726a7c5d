/*
 * Drives a computer-controlled fighter by writing Animator parameters every frame. Update splits
 * on the BlockUp flag. While not blocking, it runs the clinch timer, rolls RandomAttack in a range
 * that depends on distance and energy, and hands it to CombatAI3, CombatAI, TapJabHead or, on the
 * ground, ON_GroundAI. While blocking, it decides when to drop the guard and counter. The strike
 * helpers set the Attack integer and alternate sides through LastPunchLeftBool, and the
 * DoubleAttackAI coroutines add two timed follow-ups while NoMoreAttack pauses the attack timer.
 * ClinchFunction and Clinch_Knee_Kick freeze both fighters and pass control to the corner
 * mini-game.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class AICombat : MonoBehaviour {

	/// <summary>
	/// Counts ground specials thrown from the top position in ON_GroundAI; once it reaches 3 and
	/// the player is in a defender state, it is cleared and ground attacks are paused.
	/// </summary>
	public int Submission_ON_TopCounter;
	public bool NoEventBool;
	public bool AI_IsON_TOP_Ground_Bool;
	public Animator AI_Animator;
	public int RandomAttack;
	public TouchScript touchscript;
	public GameObject JoyStickGO;
	public bool TutorialBool;
	private int SuperPunch;
	private Vector3 Dir;

	public InputScript AI_Inputscript;
	public Tackle TackleScript;
	private HealthScript AI_HealthScript;
	public LookAtScript playerLookAtScript;
	private LookAtScript AI_LoockAtScript;
	private HealthScript player1HealthScript;

	/// <summary>
	/// Number of special moves thrown so far, shared by RandomSuperHit and RandomSuperKick. A
	/// special is allowed only while the strike sum divided by 5 is at least this value, so each
	/// special raises the bar by about five strikes.
	/// </summary>
	public int SuperPunchesCounter2;
	public bool MultiplayerBool;
	private int SuperPunchesCounter;
	/// <summary>
	/// Attack values that RandomSuperHit plays in order through SuperPunchesCounter; it must hold
	/// at least one entry when a special punch fires, or the index throws.
	/// </summary>
	public List<int>SuperPunchesF = new List<int> ();
	/// <summary>
	/// ON_GroundAI throws a ground special once this exceeds neededSpecialPunches and then sets it
	/// back to 0.
	/// </summary>
	public int SpecialAttackPunches;
	public int neededSpecialPunches;

	public bool GroundBool2;
	private int SuperKicksCounter;
	/// <summary>
	/// Kick counterpart of SuperPunchesF, cycled by RandomSuperKick through SuperKicksCounter; it
	/// must also be non-empty when a special kick fires.
	/// </summary>
	public List<int> SuperKicksF = new List<int>();
	/// <summary>
	/// Special kicks thrown so far; RandomSuperKick adds it to TotalPunches in place of a kick
	/// total when checking the special gate.
	/// </summary>
	private int SuperKicksThrown;
	/// <summary>
	/// Side flag shared by every strike helper: each call sends its first Attack code when this is
	/// false and its second when true, then flips it, so consecutive strikes alternate.
	/// </summary>
	public bool LastPunchLeftBool;

	/// <summary>
	/// True while a DoubleAttackAI coroutine is running; Update stops advancing AttackTimer until
	/// the combo finishes.
	/// </summary>
	private bool NoMoreAttack;
	private int RandomDoubleAttack;
	/// <summary>
	/// Seconds since the last attack decision. ON_GroundAI sets it to -3, which adds three seconds
	/// before the next threshold is reached.
	/// </summary>
	public float AttackTimer;
	public AIMovement AIMovement;
	public Animator Player1Animator;
	/// <summary>
	/// Subtracted from every attack-interval threshold; for example 0.5 makes the close-range
	/// interval 1.95 - 0.5 = 1.45 seconds.
	/// </summary>
	public float MoreAgressivF;
	public float BlockTimer;
	/// <summary>
	/// Percentage chance of raising the guard: RandomBlock rolls 0..99 and blocks when the roll is
	/// below this, so 40 blocks on 40 of 100 rolls.
	/// </summary>
	public float Blockchance;
	public bool NoAttacksAIBool2;
	/// <summary>
	/// Clinch check timer, advanced at five times real time and tested against 19 in Update, then
	/// set to -30 after a check.
	/// </summary>
	private float GroundTimerF;
	public bool GroundStartedBool;
	/// <summary>
	/// Clinch chance in percent, capped at 45 by the roll limit in Update.
	/// </summary>
	public float RandomGroundF;
	/// <summary>
	/// When true, Update's ground branch no longer calls ON_GroundAI.
	/// </summary>
	public bool DeactivateGroundForNow;
	private int notEveryFrame;
	public int NotMoreThenTwoGround;
	public int notmorenow;
	public bool gotoncebelow20_Energy;
	private float Blow20StaminaTimer;
	/// <summary>
	/// Divides 60 to give the punch count needed before a clinch, and caps ClinchTwice2; integer
	/// division by zero throws, so it must not be 0 when the clinch check runs.
	/// </summary>
	public int GroundFighterInt;
	public bool notSoSmart;
	public bool noCounterAttacks;
	public int NoTMoreThenOneClinchEvent2;
	public int ClinchTwice2;
	public int NO_Clinch_Counter2;
	/// <summary>
	/// Set after 2.75 seconds without a guard and with no Attack queued; RandomBlock and the
	/// passive block both need it, and every guard drop clears it.
	/// </summary>
	private bool CanBlockAgain;
	private float canBlockAgainF;
	/// <summary>
	/// Extra block time, rolled each blocking frame as 0 down to -1.98, so the block timeout in
	/// Update lies between 3 and 4.98 seconds.
	/// </summary>
	public float RandomBlockChanceTimer;
	public bool runBool;
	public CameraScript CamScript;
	public float StartTackleDistance;
	public float Player1SpeedF;
	public float Player2SpeedF;
	public Controller ControllerPlayer1;
	public MidPosition MidPositionScript;
	private int GroundTakeDown_Counter;
	public List<int> TakeDownList = new List<int> ();
	public CornerMiniGame MiniGameBorderScript;
	private bool ClinchPosFixBool;
	public Transform ClinchStayPos;
	public bool NotCloseToTheEndOfTheRound;
	public List<float> RangeList = new List<float> ();
	// Use this for initialization
	void Start () {
		// Caches sibling components; Player1Animator and AIMovement must be assigned before Start
		// runs, as both are dereferenced here.
		AI_Inputscript = GetComponent<InputScript> ();
		TackleScript = GetComponent<Tackle> ();
		AI_HealthScript = GetComponent<HealthScript> ();
		AI_LoockAtScript = GetComponent<LookAtScript> ();
		player1HealthScript = Player1Animator.GetComponent<HealthScript> ();
		// Hands the configured block chance to AIMovement once, at start-up.
		AIMovement.StartBlockChance = Blockchance;
	}

	/// <summary>
	/// Close-range dispatcher, called by Update when the distance is below 1.25. It acts only when
	/// not blocking, layer 4 is NoBlock, layer 5 is idle and attacks are allowed. Cases 15 to 20
	/// try a special once TotalPunches exceeds 4 and otherwise fall back to a head jab with the
	/// DoubleAttackAI combo; the lower cases pair a strike helper with one of the three combo
	/// coroutines.
	/// </summary>
	public void CombatAI3(){
		if (!AI_Animator.GetBool ("BlockUp")) {
			if (AI_Animator.GetCurrentAnimatorStateInfo (4).IsName ("NoBlock")) {
				if (AI_Animator.GetCurrentAnimatorStateInfo (5).IsName ("Layer5Idle") && !AI_Inputscript.NoPunchesKnockedOn && !GroundBool2 && !NoAttacksAIBool2) {
					BlockTimer = 0;
					// From Update, Random.Range(1499, 20499) / 1000 gives 1..20; value 1 covers
					// 501 rolls, 2 to 19 cover 1000 each and 20 covers 499, so each case is
					// roughly 5%.
					switch (RandomAttack) {
					case 20:
						if (AI_Inputscript.TotalPunches > 4) {
							RandomSuperKick ();
						} else {
							TapJabHead ();
							StartCoroutine (DoubleAttackAI ());
						}
						break;
					case 19:
						if (AI_Inputscript.TotalPunches > 4) {
							RandomSuperHit ();
						} else {
							TapJabHead ();
							StartCoroutine (DoubleAttackAI ());
						}
						break;
					case 18:
						if (AI_Inputscript.TotalPunches > 4) {
							RandomSuperKick ();
						} else {
							TapJabHead ();
							StartCoroutine (DoubleAttackAI ());
						}
						break;
					case 17:
						if (AI_Inputscript.TotalPunches > 4) {
							RandomSuperHit ();
						} else {
							TapJabHead ();
							StartCoroutine (DoubleAttackAI ());
						}
						break;
					case 16:
						if (AI_Inputscript.TotalPunches > 4) {
							RandomSuperKick ();
						} else {
							TapJabHead ();
							StartCoroutine (DoubleAttackAI ());
						}
						break;
					case 15:
						if (AI_Inputscript.TotalPunches > 4) {
							RandomSuperHit ();
						} else {
							TapJabHead ();
							StartCoroutine (DoubleAttackAI ());
						}
						break;
					case 14:
						SwipeR ();
						StartCoroutine (DoubleAttackAI2 ());
						break;
					case 13:
						TapJabHead ();
						StartCoroutine (DoubleAttackAI ());
						break;
					case 12:
						TapJabBody ();
						StartCoroutine (DoubleAttackAI3 ());
						break;
					case 11:
						SwipeRLow ();
						StartCoroutine (DoubleAttackAI2 ());
						break;
					case 10:
						SwipeDown ();
						StartCoroutine (DoubleAttackAI ());
						break;
					case 9:
						TapJabHead ();
						StartCoroutine (DoubleAttackAI ());
						break;
					case 8:
						SwipeR ();
						StartCoroutine (DoubleAttackAI ());
						break;
					case 7:
						TapJabHead ();
						StartCoroutine (DoubleAttackAI2 ());
						break;
					case 6:
						SwipeDown ();
						StartCoroutine (DoubleAttackAI3 ());
						break;
					case 5:
						SwipeR ();
						StartCoroutine (DoubleAttackAI ());
						break;
					case 4:
						TapJabHead ();
						StartCoroutine (DoubleAttackAI ());
						break;
					// The only case here that starts no follow-up combo.
					case 3:
						SwipeUP ();
						break;
					case 2:
						SwipeR ();
						StartCoroutine (DoubleAttackAI2 ());
						break;
					case 1:
						TapJabHead ();
						StartCoroutine (DoubleAttackAI ());
						break;
					default:
						break;
					}
				}
			}
		}
	}

	/// <summary>
	/// Counter dispatcher for RandomAttack 19 and 20; other values do nothing. Its gate divides the
	/// strike sum by 4, which is looser than the divide-by-5 gate inside the special helpers. When
	/// it passes, the helper may still fall back to its jab combo; when it fails, the helper would
	/// too, so it mostly blocks instead. Example: 12 strikes with SuperPunchesCounter2 at 3 passes
	/// 12 / 4 = 3 here but fails 12 / 5 = 2 inside RandomSuperHit.
	/// </summary>
	public void CombatAI_Counter2(){
		if (!GroundBool2) {
			if (AI_Animator.GetCurrentAnimatorStateInfo (5).IsName ("Layer5Idle")  && !noCounterAttacks) {
				switch (RandomAttack) {
				case 20:
					if (AI_Inputscript.TotalPunches > 4) {
						if ((GetComponent<InputScript> ().TotalPunches + SuperKicksThrown) / 4 >= SuperPunchesCounter2) {
							RandomSuperKick ();
						} else {
							// Random.Range with ints excludes the maximum, so GuardRoll is 0..99. Values
							// below 75 block, about a 75% chance, and the rest throw the special.
							float GuardRoll = Random.Range (0, 100);
							if (GuardRoll < 75) {
								RandomBlock ();
							} else {
								RandomSuperKick ();
							}
						}
					} else {
						// With five or fewer punches thrown no special is possible, so the counter
						// is always a block attempt.
						RandomBlock ();
					}
					break;
				case 19:
					if (AI_Inputscript.TotalPunches > 4) {
						// Case 19 sums TotalKicks, matching the sum RandomSuperHit tests, while
						// case 20 uses SuperKicksThrown, matching RandomSuperKick.
						if ((GetComponent<InputScript> ().TotalPunches + 
							GetComponent<InputScript> ().TotalKicks) / 4 >= SuperPunchesCounter2) {
							RandomSuperHit ();
						} else {
							float GuardRoll = Random.Range (0, 100);
							if (GuardRoll < 75) {
								RandomBlock ();
							} else {
								RandomSuperHit ();
							}
						}
					} else {
						RandomBlock ();
					}
					break;
				default:
					break;
				}
			}
		}
	}



	/// <summary>
	/// Mid-range dispatcher, used by Update at distance 1.25 to 1.65 and by the guard-drop
	/// counters. Besides the CombatAI3 guards it also requires DodgeInt to be 0. Every case throws
	/// one strike plus a combo coroutine, and cases 7 to 9 are all a head jab followed by
	/// DoubleAttackAI2.
	/// </summary>
	void CombatAI(){
		if (!AI_Animator.GetBool ("BlockUp") && AI_Animator.GetInteger ("DodgeInt") == 0) {
			if (AI_Animator.GetCurrentAnimatorStateInfo (4).IsName ("NoBlock")) {
				if (AI_Animator.GetCurrentAnimatorStateInfo (5).IsName ("Layer5Idle") && !AI_Inputscript.NoPunchesKnockedOn && !GroundBool2 && !NoAttacksAIBool2) {
					AI_Animator.SetBool ("BlockUp", false);
					BlockTimer = 0;
					// Callers roll Random.Range(1499, 9499) / 1000, which gives 1..9, with 1 on
					// 501 rolls and 9 on 499.
					switch (RandomAttack) {
					case 9:
						TapJabHead ();
						StartCoroutine (DoubleAttackAI2 ());
						break;
					case 8:
						TapJabHead ();
						StartCoroutine (DoubleAttackAI2 ());
						break;
					case 7:
						TapJabHead ();
						StartCoroutine (DoubleAttackAI2 ());
						break;
					case 6:
						SwipeDown ();
						StartCoroutine (DoubleAttackAI3 ());
						break;
					case 5:
						SwipeR ();
						StartCoroutine (DoubleAttackAI ());
						break;
					case 4:
						TapJabHead ();
						StartCoroutine (DoubleAttackAI ());
						break;
					case 3:
						SwipeUP ();
						StartCoroutine (DoubleAttackAI3 ());
						break;
					case 2:
						SwipeR ();
						StartCoroutine (DoubleAttackAI2 ());
						break;
					case 1:
						TapJabHead ();
						StartCoroutine (DoubleAttackAI ());
						break;
					default:
						break;
					}
				}
			}
		}
	}
	/// <summary>
	/// Ground-phase attack picker, called by Update every 0.45 seconds while GroundBool2 is set,
	/// with RandomAttack at 1 or 2, each about half the time. It clears the guard, then throws
	/// regular ground attacks through TackleScript until SpecialAttackPunches exceeds
	/// neededSpecialPunches. At that point it throws a special and resets the count. Which special
	/// depends on AI_IsON_TOP_Ground_Bool, and from below, case 2 is the only path to a submission.
	/// </summary>
	void ON_GroundAI(){
		AI_Animator.SetBool ("BlockUp", false);
		BlockTimer = 0;
		switch (RandomAttack) {
		case 2:
			//Submission Function
			if (!AI_IsON_TOP_Ground_Bool) {
				if (SpecialAttackPunches <= neededSpecialPunches) {
					TackleScript.RegularAttacks ();
				} else {
					// From below, a submission needs the player's layer 2 to be idle or mid-jab.
					// In any other state nothing is thrown this tick and SpecialAttackPunches is
					// kept, so the next tick tries again.
					if (Player1Animator.GetCurrentAnimatorStateInfo (2).IsName ("IdleAttacker") && !AI_IsON_TOP_Ground_Bool || 
						Player1Animator.GetCurrentAnimatorStateInfo (2).IsName ("Ground_RightJab") && !AI_IsON_TOP_Ground_Bool || 
						Player1Animator.GetCurrentAnimatorStateInfo (2).IsName ("GroundLeftJab") && !AI_IsON_TOP_Ground_Bool) {
						// In tutorial mode the count is still reset but no submission starts.
						if (!TutorialBool) {
							TackleScript.Submission2 (0);
						}
						SpecialAttackPunches = 0;
					}
				}
			} else  {
				if (SpecialAttackPunches <= neededSpecialPunches) {
					TackleScript.RegularAttacks ();
				} else {
					// From on top the special is an elbow, and each one counts toward the three
					// needed to pause.
					Submission_ON_TopCounter++;
					TackleScript.ElbowGround ();
					SpecialAttackPunches = 0;
				}
				// After three top specials, if the player's layer 2 is in a defender state, the
				// counters reset and DeactivateGroundForNow stops Update from calling this method
				// again. Otherwise the counter stays at 3 or more and the check repeats next tick.
				if (Submission_ON_TopCounter >= 3) {
					if (Player1Animator.GetCurrentAnimatorStateInfo (2).IsName ("IdleDefender") && 
						AI_IsON_TOP_Ground_Bool || Player1Animator.GetCurrentAnimatorStateInfo (2).IsName ("RightPunchDefender") && 
						AI_IsON_TOP_Ground_Bool || Player1Animator.GetCurrentAnimatorStateInfo (2).IsName ("LeftPunchDefender") && AI_IsON_TOP_Ground_Bool) {
						Submission_ON_TopCounter = 0;
						SpecialAttackPunches = 0;
						DeactivateGroundForNow = true;
						AttackTimer = -3;
					}
				}

			}
			break;

		// From below, case 1 only throws regular attacks; on top its special is a hammer slam.
		case 1:
			if (!AI_IsON_TOP_Ground_Bool) {
				TackleScript.RegularAttacks ();
			} else {
				if (SpecialAttackPunches <= neededSpecialPunches) {
					TackleScript.RegularAttacks ();
				} else {
					TackleScript.HammerSlamGroundF ();
					Submission_ON_TopCounter++;
					SpecialAttackPunches = 0;
				}
				// Same pause rule as case 2, but without resetting SpecialAttackPunches.
				if (Submission_ON_TopCounter >= 3) {
					if (Player1Animator.GetCurrentAnimatorStateInfo (2).IsName ("IdleDefender") && 
						AI_IsON_TOP_Ground_Bool || Player1Animator.GetCurrentAnimatorStateInfo (2).IsName ("RightPunchDefender") && 
						AI_IsON_TOP_Ground_Bool || Player1Animator.GetCurrentAnimatorStateInfo (2).IsName ("LeftPunchDefender") && AI_IsON_TOP_Ground_Bool) {
						DeactivateGroundForNow = true;
						Submission_ON_TopCounter = 0;
						AttackTimer = -3;
					}
				}

			}
			break;
		default:
			break;
		}
	}

	/// <summary>
	/// Throws the next special punch from SuperPunchesF if (TotalPunches + TotalKicks) / 5 reaches
	/// SuperPunchesCounter2; otherwise it throws a head jab with the DoubleAttackAI combo. Example:
	/// 10 strikes and a counter of 2 pass and raise the counter to 3, so the next special needs 15
	/// strikes.
	/// </summary>
	public void RandomSuperHit(){
		if (!NoAttacksAIBool2) {
			if (AI_Animator.GetCurrentAnimatorStateInfo (5).IsName ("Layer5Idle")) {
				if ((GetComponent<InputScript> ().TotalPunches + GetComponent<InputScript> ().TotalKicks) / 5 >= SuperPunchesCounter2) {
					SuperPunchesCounter2++;
					// The special counts as a punch, so it also moves the sum toward the next
					// gate.
					GetComponent<InputScript> ().TotalPunches++;
					AI_Animator.SetBool ("BlockUp", false);
					BlockTimer = 0;
					AI_Animator.SetInteger ("Attack", SuperPunchesF [SuperPunchesCounter]);
					SuperPunchesCounter++;
					// Wraps the index so the list plays as a loop.
					if (SuperPunchesCounter > SuperPunchesF.Count - 1) {
						SuperPunchesCounter = 0;
					}
				} else if (AI_Animator.GetCurrentAnimatorStateInfo (5).IsName ("Layer5Idle")) {
					AI_Animator.SetBool ("BlockUp", false);
					BlockTimer = 0;
					TapJabHead ();
					StartCoroutine (DoubleAttackAI ());
				}
			}
		}
	}
	/// <summary>
	/// Kick counterpart of RandomSuperHit; unlike it, this method does not check layer 5 itself, so
	/// callers' state checks decide when it runs.
	/// </summary>
	public void RandomSuperKick(){
		if (!NoAttacksAIBool2) {
			// Kick variant. SuperKicksThrown takes the place of the kick total and rises with every
			// special kick.
			if (((GetComponent<InputScript> ().TotalPunches + SuperKicksThrown) / 5) >= SuperPunchesCounter2) {
				SuperKicksThrown++;
				SuperPunchesCounter2++;
				AI_Animator.SetBool ("BlockUp", false);
				BlockTimer = 0;
				AI_Inputscript.ComboBool = true;
				AI_Inputscript.ComboMissedBool = true;
				AI_Inputscript.ComboThroughCounter = 0;
				AI_Animator.SetInteger ("Attack", SuperKicksF [SuperKicksCounter]);
				SuperKicksCounter++;
				if (SuperKicksCounter > SuperKicksF.Count - 1) {
					SuperKicksCounter = 0;
				}
			} else {
				AI_Animator.SetBool ("BlockUp", false);
				BlockTimer = 0;
				TapJabHead ();
				StartCoroutine (DoubleAttackAI ());
			}
		}
	}
	/// <summary>
	/// Head jab that sends Attack 1 or 4 in alternation. If layer 0 is still playing LeftJab, the
	/// flag is forced true so this call sends 4.
	/// </summary>
	public void TapJabHead(){
		if (AI_Animator.GetCurrentAnimatorStateInfo (5).IsName ("Layer5Idle") && !NoAttacksAIBool2) {
			if (AI_Animator.GetCurrentAnimatorStateInfo (0).IsName ("LeftJab")) {
				LastPunchLeftBool = true;
			}
			AI_Animator.SetBool ("BlockUp", false);
			if (!LastPunchLeftBool) {
				AI_Animator.SetInteger ("Attack", 1);
				LastPunchLeftBool = true;
			} else {
				AI_Animator.SetInteger ("Attack", 4);
				LastPunchLeftBool = false;
			}
		}
	}

	/// <summary>
	/// Body jab that alternates Attack 7 and 10, forcing 10 while layer 0 plays LeftJabBody.
	/// </summary>
	public void TapJabBody(){
		if (AI_Animator.GetCurrentAnimatorStateInfo (5).IsName ("Layer5Idle") && !NoAttacksAIBool2) {
			if (AI_Animator.GetCurrentAnimatorStateInfo (0).IsName ("LeftJabBody")) {
				LastPunchLeftBool = true;
			}
			AI_Animator.SetBool ("BlockUp", false);
			if (!LastPunchLeftBool) {
				AI_Animator.SetInteger ("Attack", 7);
				LastPunchLeftBool = true;
			} else {
				AI_Animator.SetInteger ("Attack", 10);
				LastPunchLeftBool = false;
			}
		}
	}

	/// <summary>
	/// Alternates Attack 2 and 5, forcing 5 while layer 0 plays LeftHook; it has no layer 5 idle
	/// check of its own.
	/// </summary>
	public void SwipeR(){
		if (!NoAttacksAIBool2) {
			if (AI_Animator.GetCurrentAnimatorStateInfo (0).IsName ("LeftHook")) {
				LastPunchLeftBool = true;
			}
			AI_Animator.SetBool ("BlockUp", false);
			if (!LastPunchLeftBool) {
				AI_Animator.SetInteger ("Attack", 2);
				LastPunchLeftBool = true;
			} else {
				AI_Animator.SetInteger ("Attack", 5);
				LastPunchLeftBool = false;
			}
		}
	}
	/// <summary>
	/// Alternates Attack 8 and 11, forcing 11 during RightUppercutBody. In multiplayer the BlockUp
	/// flag is left as it is.
	/// </summary>
	public void SwipeRLow(){
		if (AI_Animator.GetCurrentAnimatorStateInfo (5).IsName ("Layer5Idle") && !NoAttacksAIBool2) {
			if (AI_Animator.GetCurrentAnimatorStateInfo (0).IsName ("RightUppercutBody")) {
				LastPunchLeftBool = true;
			}
			if (!MultiplayerBool) {
				AI_Animator.SetBool ("BlockUp", false);
			}
			if (!LastPunchLeftBool) {
				AI_Animator.SetInteger ("Attack", 8);
				LastPunchLeftBool = true;
			} else {
				AI_Animator.SetInteger ("Attack", 11);
				LastPunchLeftBool = false;
			}
		}
	}
	/// <summary>
	/// Alternates Attack 9 and 12, forcing 12 during LeftHookBody, with the same multiplayer
	/// exception for BlockUp.
	/// </summary>
	public void SwipeDown(){
		if (AI_Animator.GetCurrentAnimatorStateInfo (5).IsName ("Layer5Idle") && !NoAttacksAIBool2) {
			if (AI_Animator.GetCurrentAnimatorStateInfo (0).IsName ("LeftHookBody")) {
				LastPunchLeftBool = true;
			}
			if (!MultiplayerBool) {
				AI_Animator.SetBool ("BlockUp", false);
			}
			if (!LastPunchLeftBool) {
				AI_Animator.SetInteger ("Attack", 9);
				LastPunchLeftBool = true;
			} else {
				AI_Animator.SetInteger ("Attack", 12);
				LastPunchLeftBool = false;
			}
		}
	}
	/// <summary>
	/// Alternates Attack 3 and 6, forcing 6 during LeftUppercut, with the same multiplayer
	/// exception for BlockUp.
	/// </summary>
	public void SwipeUP(){
		if (AI_Animator.GetCurrentAnimatorStateInfo (5).IsName ("Layer5Idle") && !NoAttacksAIBool2) {
			if (AI_Animator.GetCurrentAnimatorStateInfo (0).IsName ("LeftUppercut")) {
				LastPunchLeftBool = true;
			}
			if (!MultiplayerBool) {
				AI_Animator.SetBool ("BlockUp", false);
			}
			if (!LastPunchLeftBool) {
				AI_Animator.SetInteger ("Attack", 3);
				LastPunchLeftBool = true;
			} else {
				AI_Animator.SetInteger ("Attack", 6);
				LastPunchLeftBool = false;
			}
		}
	}

	/// <summary>
	/// Two-hit follow-up run after an opening strike. The entry guard runs synchronously inside
	/// StartCoroutine. If it passes, NoMoreAttack pauses Update's attack timer; after 0.45 s a head
	/// jab is sent, and after another 0.5 s a random Attack is sent. Each hit fires only if the
	/// fighter is still within 1.95, not blocking or dodging, and allowed to attack. NoMoreAttack
	/// clears after the second wait whether or not the hits fired.
	/// </summary>
	IEnumerator DoubleAttackAI(){
		if (AI_Animator.GetCurrentAnimatorStateInfo (5).IsName ("Layer5Idle") && AIMovement.Distance<1.95f && !AI_Animator.GetBool("BlockUp") && AI_Animator.GetInteger("DodgeInt")==0) {
			if (AI_Animator.GetCurrentAnimatorStateInfo (4).IsName ("NoBlock") && !NoAttacksAIBool2 && !AI_Inputscript.NoPunchesKnockedOn && !GroundBool2) {
				NoMoreAttack = true;
				AttackTimer = 0;
				yield return new WaitForSeconds (0.45f);
				if (AIMovement.Distance < 1.95f && !AI_Animator.GetBool ("BlockUp") && AI_Animator.GetInteger ("DodgeInt") == 0) {
					if (AI_Animator.GetCurrentAnimatorStateInfo (4).IsName ("NoBlock") && !NoAttacksAIBool2 && !AI_Inputscript.NoPunchesKnockedOn && !GroundBool2) {
						TapJabHead ();
					}
				}
				yield return new WaitForSeconds (0.5f);
				if (AIMovement.Distance < 1.95f && !AI_Animator.GetBool ("BlockUp") && AI_Animator.GetInteger ("DodgeInt") == 0) {
					if (AI_Animator.GetCurrentAnimatorStateInfo (4).IsName ("NoBlock") && !NoAttacksAIBool2 && !AI_Inputscript.NoPunchesKnockedOn && !GroundBool2) {
						// Random.Range(1499, 7499) / 1000 gives 1..7, all values that TapJabHead,
						// SwipeR, SwipeUP or TapJabBody also send.
						RandomDoubleAttack = Random.Range (1499, 7499);
						RandomDoubleAttack = RandomDoubleAttack / 1000;
						AI_Animator.SetInteger ("Attack", RandomDoubleAttack);
					}
				}
				NoMoreAttack = false;
			}
		}
	}

	/// <summary>
	/// Same pattern with a 0.5 s first wait and SwipeUP as the middle hit.
	/// </summary>
	IEnumerator DoubleAttackAI2(){
		if (AI_Animator.GetCurrentAnimatorStateInfo (5).IsName ("Layer5Idle") && AIMovement.Distance<1.95f && !AI_Animator.GetBool("BlockUp") && AI_Animator.GetInteger("DodgeInt")==0) {
			if (AI_Animator.GetCurrentAnimatorStateInfo (4).IsName ("NoBlock") && !NoAttacksAIBool2 && !AI_Inputscript.NoPunchesKnockedOn && !GroundBool2) {
				NoMoreAttack = true;
				AttackTimer = 0;
				yield return new WaitForSeconds (0.5f);
				if (AIMovement.Distance < 1.95f && !AI_Animator.GetBool ("BlockUp") && AI_Animator.GetInteger ("DodgeInt") == 0) {
					if (AI_Animator.GetCurrentAnimatorStateInfo (4).IsName ("NoBlock") && !NoAttacksAIBool2 && !AI_Inputscript.NoPunchesKnockedOn && !GroundBool2) {
						SwipeUP ();
					}
				}
				yield return new WaitForSeconds (0.5f);
				if (AIMovement.Distance < 1.95f && !AI_Animator.GetBool ("BlockUp") && AI_Animator.GetInteger ("DodgeInt") == 0) {
					if (AI_Animator.GetCurrentAnimatorStateInfo (4).IsName ("NoBlock") && !NoAttacksAIBool2 && !AI_Inputscript.NoPunchesKnockedOn && !GroundBool2) {
						RandomDoubleAttack = Random.Range (1499, 7499);
						RandomDoubleAttack = RandomDoubleAttack / 1000;
						AI_Animator.SetInteger ("Attack", RandomDoubleAttack);
					}
				}
				NoMoreAttack = false;
			}
		}
	}

	/// <summary>
	/// Same pattern with SwipeR as the middle hit; its later checks require layer 1 to be in New
	/// State instead of layer 5 idle.
	/// </summary>
	IEnumerator DoubleAttackAI3(){
		if (AI_Animator.GetCurrentAnimatorStateInfo (5).IsName ("Layer5Idle") && !AI_Animator.GetBool("BlockUp") && AI_Animator.GetInteger("DodgeInt")==0) {
			if (AI_Animator.GetCurrentAnimatorStateInfo (4).IsName ("NoBlock") && !NoAttacksAIBool2 && !AI_Inputscript.NoPunchesKnockedOn && AIMovement.Distance<1.95f && !GroundBool2) {
				NoMoreAttack = true;
				AttackTimer = 0;
				yield return new WaitForSeconds (0.45f);
				if (AI_Animator.GetCurrentAnimatorStateInfo (1).IsName ("New State") && !AI_Animator.GetBool ("BlockUp") && AI_Animator.GetInteger ("DodgeInt") == 0) {
					if (AI_Animator.GetCurrentAnimatorStateInfo (4).IsName ("NoBlock") && !NoAttacksAIBool2 && !AI_Inputscript.NoPunchesKnockedOn && AIMovement.Distance<1.95f  && !GroundBool2) {
						SwipeR ();
					}
				}
				yield return new WaitForSeconds (0.5f);
				if (AI_Animator.GetCurrentAnimatorStateInfo (1).IsName ("New State") && !AI_Animator.GetBool ("BlockUp") && AI_Animator.GetInteger ("DodgeInt") == 0) {
					if (AI_Animator.GetCurrentAnimatorStateInfo (4).IsName ("NoBlock") && !NoAttacksAIBool2 && !AI_Inputscript.NoPunchesKnockedOn && AIMovement.Distance<1.95f  && !GroundBool2) {
						RandomDoubleAttack = Random.Range (1499, 7499);
						RandomDoubleAttack = RandomDoubleAttack / 1000;
						AI_Animator.SetInteger ("Attack", RandomDoubleAttack);
					}
				}
				NoMoreAttack = false;
			}
		}
	}

	/// <summary>
	/// Attempts to raise the guard. It needs layer 4 NoBlock, layer 2 in New State, no Attack
	/// queued, CanBlockAgain and not Injured, then a roll below Blockchance within 2.65 of the
	/// opponent. A successful block puts layer 4 at weight 0.85 and clears BlockTimer and
	/// BlockCounter2, so the timeout in Update starts fresh.
	/// </summary>
	public void RandomBlock(){
		if (AI_Animator.GetCurrentAnimatorStateInfo (4).IsName ("NoBlock")) {
			if (AI_Animator.GetCurrentAnimatorStateInfo (2).IsName ("New State") && AI_Animator.GetInteger ("Attack") == 0 && CanBlockAgain && !AI_Animator.GetBool("Injured")) {
				if (!NoAttacksAIBool2) {
						if (!AI_Animator.GetBool ("BlockUp")) {
							// Random.Range(0, 100) gives 0..99, so Blockchance 30 blocks on rolls
							// 0..29.
							int BlockRoll = Random.Range (0, 100);
							if (AI_Animator.GetCurrentAnimatorStateInfo (2).IsName ("New State") && Blockchance > BlockRoll && AI_LoockAtScript.Distance < 2.65f) {
								AI_Animator.SetBool ("BlockUp", true);
								AI_Animator.SetLayerWeight (4, 0.85f);
								AI_HealthScript.BlockCounter2 = 0;
								BlockTimer = 0;
								RandomBlockChanceTimer = Random.Range (0, 100) / 100f;
								BlockTimer = 0;
							}
						} else if (!AI_Animator.GetBool ("BlockUp")) {
							int BlockRoll = Random.Range (0, 100);
							if (Blockchance > BlockRoll && AI_LoockAtScript.Distance < 2.65f) {
								AI_Animator.SetBool ("BlockUp", true);
								AI_Animator.SetLayerWeight (4, 0.85f);
								AI_HealthScript.BlockCounter2 = 0;
								BlockTimer = 0;
							}
						}
				} else if (!AI_Animator.GetBool ("BlockUp")) {
					int BlockRoll = Random.Range (0, 100);
					if (Blockchance > BlockRoll && AI_LoockAtScript.Distance < 2.65f) {
						AI_Animator.SetBool ("BlockUp", true);
						AI_HealthScript.BlockCounter2 = 0;
												AI_Animator.SetLayerWeight (4, 0.85f);
						BlockTimer = 0;
					}
				}
			}
		}
	}















	/// <summary>
	/// Runs the whole AI each frame, split on BlockUp. Unblocked frames advance the block cooldown
	/// and clinch timers, then pick attacks by distance band. Blocked frames decide when to drop
	/// the guard and counter.
	/// </summary>
	void Update(){

		if (!AI_Animator.GetBool ("BlockUp")) {
			// Counts only unblocked time; after 2.75 s with no Attack queued, the AI may block
			// again.
			canBlockAgainF += Time.deltaTime;
			if (canBlockAgainF > 2.75f && AI_Animator.GetInteger ("Attack") == 0) {
				canBlockAgainF = 0;
				CanBlockAgain = true;
				BlockTimer = 0;
				// Blockchance / 20 is compared with a 0..100 roll, so Blockchance 60 gives about a
				// 3% chance to also clear BlockCounter2.
				float BlockResetChance = Blockchance / 20;
				float BlockResetRoll = Random.Range (0f, 100f);
				if (BlockResetChance > BlockResetRoll) {
					BlockTimer = 0;
					AI_HealthScript.BlockCounter2 = 0;
				}
			}
			if (!TutorialBool) {
				// At five times real time the 19 threshold is reached after about 3.8 s, and the
				// -30 reset means about 9.8 s before the next check.
				GroundTimerF += Time.deltaTime * 5;

				if (GroundTimerF > 19 && MidPositionScript.PlayersInTheRing == 2 && NoEventBool == false && GroundBool2 == false && GroundStartedBool == false) {
					// A clinch attempt needs the player's layer 2 in New State, a distance between
					// 0.35 and 1.4, and more than 60 / GroundFighterInt punches in integer
					// division, for example more than 20 when GroundFighterInt is 3.
					if (Player1Animator.GetCurrentAnimatorStateInfo (2).IsName ("New State") && AI_LoockAtScript.Distance > 0.35f && AI_LoockAtScript.Distance<1.4f && GetComponent<InputScript>().TotalPunches > (60/GroundFighterInt)) {
						int RandomGrounAinumber = Random.Range (0, 10000);
						// 0..9999 / 100 in integer arithmetic gives 0..99. The roll must be below
						// both RandomGroundF and 45, so RandomGroundF 30 clinches on 30 of 100
						// rolls and any value above 45 caps at 45.
						RandomGrounAinumber = RandomGrounAinumber/100;

						if (RandomGroundF > RandomGrounAinumber  && RandomGrounAinumber <45 && !NotCloseToTheEndOfTheRound) {
							// Each CD entry in the player's SpecialGenerationList qualifies, but
							// NoTMoreThenOneClinchEvent2 is raised after the first call, so
							// duplicate entries cannot start a second clinch in the same pass.
							for (int i33 = 0; i33 < player1HealthScript.SpecialGenerationList.Count; i33++) {
								if (player1HealthScript.SpecialGenerationList [i33] == "CD" && ClinchTwice2 < GroundFighterInt && NoTMoreThenOneClinchEvent2 == 0 && notmorenow == 0 && GetComponent<InputScript> ().TotalPunches > (60 / GroundFighterInt)) {
									ClinchFunction ();
									ClinchTwice2++;
									NoTMoreThenOneClinchEvent2++;
									NO_Clinch_Counter2++;
								}
							}
						}
						// Once the position checks pass, the timer resets whether or not the roll
						// succeeded, so a failed roll still waits the full interval.
						GroundTimerF = -30;
					}
				}
			}



			// Energy as a fraction of its start value. Farther bands demand more: above 0.5 at
			// close range, 0.75 mid-range and 0.85 for the long jab.
			float AI_EnergyRatio = AI_HealthScript.energy / AI_HealthScript.StartEnergy;
			if (!GroundBool2) {
				if (!NoAttacksAIBool2 && !AI_Animator.GetBool ("BlockUp") && !AI_Inputscript.NoPunchesKnockedOn && !NoMoreAttack) {
					AttackTimer += Time.deltaTime;
					// Close band, distance below 1.25: every 1.95 - MoreAgressivF seconds it rolls
					// 1..20 for CombatAI3.
					if (AttackTimer > 1.95f - MoreAgressivF && AIMovement.Distance<1.25f) {
						RandomAttack = Random.Range (1499, 20499);
						RandomAttack = RandomAttack / 1000;
						if (AI_EnergyRatio > 0.5f) {
							CombatAI3 ();
							AttackTimer = 0;
						} else {
							// At low energy AttackTimer is not reset, so this runs every frame
							// while close; after 2 s of such frames, the passive mode below
							// switches on.
							Blow20StaminaTimer += Time.deltaTime;
							if (Blow20StaminaTimer > 2) {
								Blow20StaminaTimer = 0;
								gotoncebelow20_Energy = true;
							}
						}
					}
					// The 1.25 to 1.65 band rolls 1..9 for CombatAI, and the 1.65 to 2 band only
					// throws a head jab. In both the timer resets even when energy is too low to
					// attack.
					if (AttackTimer > 2.05f - MoreAgressivF) {
						if (AIMovement.Distance >= 1.25f && AIMovement.Distance<1.65f) {
							RandomAttack = Random.Range (1499, 9499);
							RandomAttack = RandomAttack / 1000;
							if (AI_EnergyRatio > 0.75f) {
								CombatAI ();
							}
							AttackTimer = 0;
						}
						if(AIMovement.Distance>=1.65f && AIMovement.Distance<2f && AttackTimer>1.75f - MoreAgressivF){
							RandomAttack = Random.Range (1499, 2499);
							RandomAttack = RandomAttack / 1000;
							if (AI_EnergyRatio > 0.85f) {
								TapJabHead ();
							}
							AttackTimer = 0;
						}
					}

				}
			} else if (DeactivateGroundForNow == false) {
				// On the ground, RandomAttack is rolled every frame as 1 or 2, and ON_GroundAI
				// runs every 0.45 s.
				AttackTimer += Time.deltaTime;
				RandomAttack = Random.Range (1499, 2499);
				RandomAttack = RandomAttack / 1000;
				if (AttackTimer > 0.45f) {
					ON_GroundAI ();
					AttackTimer = 0;
				}
			}
			//PASSIV MODE 
			if (gotoncebelow20_Energy && AI_Animator.GetInteger ("Attack") == 0 && AI_LoockAtScript.Distance<2) {
				if (AI_Animator.GetCurrentAnimatorStateInfo (2).IsName ("New State")) {
					float PassiveBlockRoll = Random.Range (0f, 100f);
					if (PassiveBlockRoll > 50 && !notSoSmart && CanBlockAgain) {
						AI_Animator.SetBool ("BlockUp", true);
						BlockTimer = 0;
						gotoncebelow20_Energy = false;
						CanBlockAgain = false;
					}
					AIMovement.DefensiveMovement ();
				}
			}
		} else {
			// Guard-drop rules while blocking, skipped while Injured. Each rule clears BlockUp,
			// the block timers and CanBlockAgain, then counters with CombatAI in the 1.25 to 1.65
			// band when energy exceeds 40.
			if (!AI_Animator.GetBool ("Injured")) {
				//COUNTER WHEN OPPONENT BLOCK
				if (Player1Animator.GetBool ("BlockUp")) {
					AI_Animator.SetBool ("BlockUp", false);
					BlockTimer = 0;
					AI_HealthScript.BlockCounter2 = 0;
					canBlockAgainF = 0;
					CanBlockAgain = false;
					// Timed counters need AttackTimer above 1.75 - MoreAgressivF and reset it, so
					// they share the rhythm of unblocked attacks.
					if (AIMovement.Distance >= 1.25f && AIMovement.Distance < 1.65f  && AttackTimer > 1.75f - MoreAgressivF) {
						RandomAttack = Random.Range (1499, 9499);
						RandomAttack = RandomAttack / 1000;
						AttackTimer = 0;
						if (AI_HealthScript.energy > 40) {
							CombatAI ();
						}
					} 
				}
				//COUNTER RANDOM
				if (!Player1Animator.GetCurrentAnimatorStateInfo (2).IsName ("New State")) {
					AI_Animator.SetBool ("BlockUp", false);
					BlockTimer = 0;
					AI_HealthScript.BlockCounter2 = 0;
					canBlockAgainF = 0;
					CanBlockAgain = false;
					if (AIMovement.Distance >= 1.25f && AIMovement.Distance < 1.65f ) {
						RandomAttack = Random.Range (1499, 9499);
						RandomAttack = RandomAttack / 1000;
						if (AI_HealthScript.energy > 40) {
							CombatAI ();
						}
					}
				}
				//COUNTER WHEN KNOCKED ON
				if (Player1Animator.GetComponent<InputScript> ().NoPunchesKnockedOn) {
					AI_Animator.SetBool ("BlockUp", false);
					BlockTimer = 0;
					AI_HealthScript.BlockCounter2 = 0;
					canBlockAgainF = 0;
					CanBlockAgain = false;
					if (AIMovement.Distance >= 1.25f && AIMovement.Distance < 1.65f  && AttackTimer > 1.75f - MoreAgressivF) {
						RandomAttack = Random.Range (1499, 9499);
						RandomAttack = RandomAttack / 1000;
						AttackTimer = 0;
						if (AI_HealthScript.energy > 40) {
							CombatAI ();
						}
					} 
				}
				//COUNTER
				BlockTimer += Time.deltaTime;
				// Re-rolled every frame as 0 down to -1.98, so the timeout 3 -
				// RandomBlockChanceTimer lies between 3 and 4.98 s. With a fresh roll each frame,
				// the block tends to end soon after 3 s.
				RandomBlockChanceTimer = (Random.Range (0, 100) / 100f) * -2;
				if (BlockTimer > 3 - RandomBlockChanceTimer) {
					AI_Animator.SetBool ("BlockUp", false);
					BlockTimer = 0;
					AI_HealthScript.BlockCounter2 = 0;
					canBlockAgainF = 0;
					CanBlockAgain = false;
					if (AIMovement.Distance >= 1.25f && AIMovement.Distance < 1.65f && AttackTimer > 1.75f - MoreAgressivF) {
						RandomAttack = Random.Range (1499, 9499);
						RandomAttack = RandomAttack / 1000;
						AttackTimer = 0;
						if (AI_HealthScript.energy > 40) {
							CombatAI ();
						}
					}
				}
				// A gap beyond 1.90 or full energy ends the block outright.
				if (AI_LoockAtScript.Distance > 1.90f  || AI_HealthScript.energy == AI_HealthScript.StartEnergy) {
					AI_Animator.SetBool ("BlockUp", false);
					BlockTimer = 0;
					AI_HealthScript.BlockCounter2 = 0;
					AttackTimer = 0;
					canBlockAgainF = 0;
					CanBlockAgain = false;
					if (AIMovement.Distance >= 1.25f && AIMovement.Distance < 1.65f && AttackTimer > 1.75f - MoreAgressivF) {
						RandomAttack = Random.Range (1499, 9499);
						RandomAttack = RandomAttack / 1000;
						AttackTimer = 0;
						if (AI_HealthScript.energy > 40) {
							CombatAI ();
						}
					}
				}
			}
			}

	}
	/// <summary>
	/// Starts the clinch event when the fighters are 0.35 to 1.5 apart, both are in the ring and
	/// NoEventBool is false. It locks out player input and AI attacks and makes both bodies
	/// kinematic triggers, so collisions no longer push them. It then rebinds both Animators, sets
	/// SubmissionInt 200 for the AI and 201 for the player, and hands over to MiniGameBorderScript.
	/// </summary>
	public void ClinchFunction(){
		if (AI_LoockAtScript.Distance > 0.35f && AI_LoockAtScript.Distance < 1.5f && MidPositionScript.PlayersInTheRing == 2 && NoEventBool == false) {
			GroundTimerF = -30;
			notmorenow = 0;
			Player1Animator.GetComponent<InputScript> ().NoEventBool = true;
			AI_Animator.GetComponent<AICombat> ().NoEventBool = true;
			//Disable Touch input
			touchscript.enabled = false;
			//Disable JoyStick
			JoyStickGO.SetActive (false);
			//Disable All Buttons
			TackleScript.AllButtonsGO.SetActive (false);
			AIMovement.enabled = false;
			AI_Animator.GetComponent<AICombat> ().NoAttacksAIBool2 = true;
			ControllerPlayer1.ColliderOff ();
			AI_Animator.GetComponent<CapsuleCollider> ().isTrigger = true;
			AI_Animator.GetComponent<Rigidbody> ().isKinematic = true;
			Player1Animator.GetComponent<CapsuleCollider> ().isTrigger = true;
			Player1Animator.GetComponent<Rigidbody> ().isKinematic = true;
			AI_LoockAtScript.InstantRotation ();
			playerLookAtScript.InstantRotation ();
			playerLookAtScript.FacingSmmoth = false;
			AI_LoockAtScript.FacingSmmoth = false;
			playerLookAtScript.TimerFloat = 0;
			AI_LoockAtScript.TimerFloat = 0;
			// Both Animators are rebound first and the clinch parameters written after, so the new
			// values apply to the reset state.
			AI_Animator.Rebind ();
			Player1Animator.Rebind ();

			AI_Animator.SetInteger ("SubmissionInt", 200);
			Player1Animator.SetInteger ("SubmissionInt", 201);
			AI_Animator.SetBool ("BlockUp", false);
			Player1Animator.SetBool ("BlockUp", false);
			// Dir points from the player to the AI. The AI is moved 0.8 from the player along it,
			// and the player is then set to the AI minus the same offset, which is its own
			// position again, so only the AI moves.
			Dir = AI_Animator.transform.position - Player1Animator.transform.position;
			AI_LoockAtScript.InstantRotation ();
			playerLookAtScript.InstantRotation ();
			AI_Animator.transform.position = Player1Animator.gameObject.transform.position + Dir.normalized * 0.8f;
			Player1Animator.gameObject.transform.position = AI_Animator.transform.position - Dir.normalized * 0.8f;
			CamScript.MiddelPointsOnce = false;
			AI_Animator.transform.eulerAngles = ClinchStayPos.transform.eulerAngles;
			ClinchPosFixBool = true;
			MiniGameBorderScript.StartStay_Clinch_Attacker (false);
		}
	}

	/// <summary>
	/// Same setup as ClinchFunction with SubmissionInt 202 and 203 and a 0.95 spacing; it does not
	/// require NoEventBool to be false and leaves both BlockUp flags as they are.
	/// </summary>
	public void Clinch_Knee_Kick(){
		if (AI_LoockAtScript.Distance > 0.35f && AI_LoockAtScript.Distance < 1.5f && MidPositionScript.PlayersInTheRing == 2) {
			GroundTimerF = -30;
			notmorenow = 0;
			Player1Animator.GetComponent<InputScript> ().NoEventBool = true;
			AI_Animator.GetComponent<AICombat> ().NoEventBool = true;
			//Disable Touch input
			touchscript.enabled = false;
			//Disable JoyStick
			JoyStickGO.SetActive (false);
			//Disable All Buttons
			TackleScript.AllButtonsGO.SetActive (false);
			AIMovement.enabled = false;
			AI_Animator.GetComponent<AICombat> ().NoAttacksAIBool2 = true;
			ControllerPlayer1.ColliderOff ();
			AI_Animator.GetComponent<CapsuleCollider> ().isTrigger = true;
			AI_Animator.GetComponent<Rigidbody> ().isKinematic = true;
			Player1Animator.GetComponent<CapsuleCollider> ().isTrigger = true;
			Player1Animator.GetComponent<Rigidbody> ().isKinematic = true;
			AI_LoockAtScript.InstantRotation ();
			playerLookAtScript.InstantRotation ();
			playerLookAtScript.FacingSmmoth = false;
			AI_LoockAtScript.FacingSmmoth = false;
			playerLookAtScript.TimerFloat = 0;
			AI_LoockAtScript.TimerFloat = 0;
			AI_Animator.Rebind ();
			Player1Animator.Rebind ();
			AI_Animator.SetInteger ("SubmissionInt", 202);
			Player1Animator.SetInteger ("SubmissionInt", 203);
			Dir = AI_Animator.transform.position - Player1Animator.transform.position;
			AI_LoockAtScript.InstantRotation ();
			playerLookAtScript.InstantRotation ();
			AI_Animator.transform.position = Player1Animator.gameObject.transform.position + Dir.normalized * 0.95f;
			Player1Animator.gameObject.transform.position = AI_Animator.transform.position - Dir.normalized * 0.95f;
			CamScript.MiddelPointsOnce = false;
			AI_Animator.transform.eulerAngles = ClinchStayPos.transform.eulerAngles;
			ClinchPosFixBool = true;
			MiniGameBorderScript.StartStay_Clinch_Attacker (false);
		}
	}
}

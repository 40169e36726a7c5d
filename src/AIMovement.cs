/*
 * Drives a computer boxer's footwork and guard by setting Animator bools. It rechecks every fifth
 * frame while no attack is playing. Update measures the distance to the opponent, then either
 * closes in with forward steps or hands off to MoveRandom2, which picks among Escape,
 * DefensiveMovement, RotationMovement and plain steps. At 30 energy or less it switches to a
 * retreat-and-circle pattern instead. Update calls ResetMovement before choosing, so the new move
 * is the only step bool it turns on. Block chance is written into the AICombat component, and the
 * BlockUp bool is held down for three seconds after NoMoreBlocks is called.
 */
using System.Collections;
using UnityEngine;

public class AIMovement : MonoBehaviour
{

	/// <summary>
	/// Accumulates time between decisions and is reset to 0 whenever a move is chosen.
	/// </summary>
	float Timer; 
	/// <summary>
	/// Roll from 1 to 24 set by Update and read by MoveRandom2; the methods that declare a local of
	/// the same name leave this field untouched.
	/// </summary>
	public int RandomMovementInt;
	public Animator AI_AnimC;
	public GameObject OtherPlayer;
	public float Distance;
	/// <summary>
	/// Lowers the block roll threshold: a roll above 800 - StepCounter keeps the start block
	/// chance, so larger values make that outcome likelier.
	/// </summary>
	public int StepCounter;

	/// <summary>
	/// Only every fifth value runs the decision logic in Update.
	/// </summary>
	int FrameCounter;
	/// <summary>
	/// Extra delay added to the 0.65 decision interval; it is set to 2 after some block rolls,
	/// making the next wait 2.65.
	/// </summary>
	float Add_ExtraTime;
	public float StartBlockChance;
	public bool DefensivBool;
	/// <summary>
	/// Offset added to the step distance thresholds; it is rerolled only when DefensivBool is set,
	/// otherwise it keeps its inspector value.
	/// </summary>
	public float RandomDistance;
	public Transform RingMiddle;
	/// <summary>
	/// Last measured distance to RingMiddle; 2.55 is the cut-off used throughout between stepping
	/// back and stepping sideways.
	/// </summary>
	public float ringmiddleDistance;

	public bool MediumDefensiv;
	public bool BigStepBackward_Bool;
	/// <summary>
	/// Added to 4 to give how many counted blocks are allowed before BlockUp is forced off.
	/// </summary>
	public int ToWeakToBlockMoreInt;

	/// <summary>
	/// Set by NoMoreBlocks and cleared by NoBlocksEnum three seconds later; while it is set, Update
	/// keeps BlockUp off.
	/// </summary>
	bool NoMoreBlocksBool;

	void Update ()
	{

		FrameCounter += 1;
		// Runs the whole decision only every fifth frame and only while the Animator's Attack
		// integer is 0, so no movement is chosen in the middle of a punch.
		if (FrameCounter % 5 == 0 && AI_AnimC.GetInteger ("Attack") == 0) {
			// Multiplying by 5 roughly makes up for the four skipped frames, so Timer approximates
			// elapsed seconds.
			Timer += Time.deltaTime * 5;
			Distance = Vector3.Distance (gameObject.transform.position, OtherPlayer.transform.position);

			// Above 30 energy the AI chooses by range; at 30 or less it uses the retreat branch
			// further down.
			if (gameObject.GetComponent<HealthScript> ().energy > 30) {
				// A decision waits at least 0.65 s; once Add_ExtraTime is set to 2 the wait
				// becomes 2.65 s.
				if (Timer > 0.65f + Add_ExtraTime) {
					Timer = 0;
					if (DefensivBool) {
						// Integer Random.Range excludes 45, so the offset runs from 0.00 to 0.44.
						RandomDistance = Random.Range (0, 45) / 100f;
					}
					// Clears all step flags so the new choice is the only one set.
					ResetMovement ();

					// Far range: with RandomDistance 0.2, anything beyond 2.7 counts as far.
					if (Distance > 2.5f + RandomDistance) {
						ResetMovement ();

						// When the own NoPunchesKnockedOn flag is set, the AI stops advancing and
						// instead marks itself Injured with a rolled block chance.
						if (gameObject.GetComponent<InputScript> ().NoPunchesKnockedOn == false) {
							gameObject.GetComponent<AICombat> ().Blockchance = StartBlockChance;
							AI_AnimC.SetBool ("BigStepForward", true);
						} else {

							// Roll 0 to 999; with StepCounter 0 the roll beats 800 in 199 of 1000
							// cases and keeps StartBlockChance, while the rest set a block chance
							// of 100.
							int BlockRoll = Random.Range (0, 1000);
							if (BlockRoll > 800 - StepCounter) {
								AI_AnimC.SetBool ("Injured", true);

								gameObject.GetComponent<AICombat> ().Blockchance = StartBlockChance;
							} else {
								AI_AnimC.SetBool ("Injured", true);
								gameObject.GetComponent<AICombat> ().Blockchance = 100;
								Add_ExtraTime = 2f;
							}

						}



					} else if (Distance > 2.05f + RandomDistance) {
						// Middle range, between 2.05 and 2.5 plus the offset: a single step
						// forward, and the extra delay is cleared.
						if (gameObject.GetComponent<InputScript> ().NoPunchesKnockedOn == false) {
							AI_AnimC.SetBool ("StepForward", true);
							gameObject.GetComponent<AICombat> ().Blockchance = StartBlockChance;
							Add_ExtraTime = 0f;
						} else {
							ResetMovement ();

							int BlockRoll = Random.Range (0, 1000);
							if (BlockRoll > 800 - StepCounter) {
								AI_AnimC.SetBool ("Injured", true);
								gameObject.GetComponent<AICombat> ().Blockchance = StartBlockChance;
							} else {
								AI_AnimC.SetBool ("Injured", true);
								gameObject.GetComponent<AICombat> ().Blockchance = 100;
							}
						}
					} else {
						// Close range: a roll from 1 to 24, since the upper bound is excluded,
						// which MoveRandom2 maps to a move.
						RandomMovementInt = UnityEngine.Random.Range (1, 25);
						if (gameObject.GetComponent<InputScript> ().NoPunchesKnockedOn == false) {
							Add_ExtraTime = 0f;
							gameObject.GetComponent<AICombat> ().Blockchance = StartBlockChance;
							MoveRandom2 ();
						} else {
							ResetMovement ();



							// Same roll as above, but in close range both outcomes add 2 s to the
							// next decision wait.
							int BlockRoll = Random.Range (0, 1000);
							if (BlockRoll > 800 - StepCounter) {
								gameObject.GetComponent<AICombat> ().Blockchance = StartBlockChance;
								AI_AnimC.SetBool ("Injured", true);
								Add_ExtraTime = 2f;
							} else {
								AI_AnimC.SetBool ("Injured", true);
								gameObject.GetComponent<AICombat> ().Blockchance = 100;
								Add_ExtraTime = 2f;
							}
						}
					}
				} 
			} else {
				// The low-energy branch ignores Add_ExtraTime and acts every 0.25 s, and does
				// nothing at all while the own NoPunchesKnockedOn flag is set.
				if (gameObject.GetComponent<InputScript> ().NoPunchesKnockedOn == false && Timer > 0.25f) {
					// Beyond 2.35 it closes in; closer than that, it steps back when near the ring
					// centre or sideways when away from it.
					if (Distance > 2.35f) {
						ResetMovement ();
						AI_AnimC.SetBool ("BigStepForward", true);
					} else {
						ResetMovement ();

						ringmiddleDistance = Vector3.Distance (gameObject.transform.position, RingMiddle.position);
						if (ringmiddleDistance < 2.55f) {

							// Retreats only while the opponent's flag is clear; otherwise it steps
							// in.
							if (OtherPlayer.GetComponent<InputScript> ().NoPunchesKnockedOn == false) {


								// BigStepBackward_Bool selects the skilled variant of the backward
								// step.
								if (BigStepBackward_Bool == false) {
									AI_AnimC.SetBool ("BigStepBackward", true);
								} else {
									AI_AnimC.SetBool ("BigStepBackwardSkilled", true);
								}

							} else {
								AI_AnimC.SetBool ("BigStepForward", true);
							}

						} else {

							if (OtherPlayer.GetComponent<InputScript> ().NoPunchesKnockedOn == false) {

								AI_AnimC.SetBool ("BigStepRight", true);
							} else {
								AI_AnimC.SetBool ("BigStepForward", true);
							}
						}

					}
					// Clearing both restarts the 0.25 s cycle.
					Add_ExtraTime = 0f;
					Timer = 0;
				}
			}




			// Guard handling runs on every decision frame, not only when Timer expires, and only
			// touches BlockUp while Injured is set.
			if (NoMoreBlocksBool == false) {

				// With ToWeakToBlockMoreInt 2, the guard stays up for BlockCounter2 values 0 to 5
				// and drops at 6.
				if (AI_AnimC.GetBool ("Injured") && gameObject.GetComponent<HealthScript> ().BlockCounter2 < 4 + ToWeakToBlockMoreInt) {
					AI_AnimC.SetBool ("BlockUp", true);
				}

				if (AI_AnimC.GetBool ("Injured") && gameObject.GetComponent<HealthScript> ().BlockCounter2 >= 4 + ToWeakToBlockMoreInt) {
					AI_AnimC.SetBool ("BlockUp", false);
				}
			} else {
				if (AI_AnimC.GetBool ("Injured")) {
					AI_AnimC.SetBool ("BlockUp", false);
				}
			}


		}
	}

	/// <summary>
	/// Lowers the guard at once, then waits 3 s of scaled time, so it pauses while Time.timeScale
	/// is 0. It then lifts the suspension and zeroes the block count, which restores the full
	/// allowance.
	/// </summary>
	IEnumerator NoBlocksEnum ()
	{
		Debug.Log ("NOOO MORE BLOCKS");
		AI_AnimC.SetBool ("BlockUp", false);
		yield return new WaitForSeconds (3f);
		NoMoreBlocksBool = false;
		GetComponent<HealthScript> ().BlockCounter2 = 0;

	}



	/// <summary>
	/// Each call starts its own coroutine; with overlapping calls, the flag clears when the
	/// earliest one finishes.
	/// </summary>
	public void NoMoreBlocks ()
	{
		NoMoreBlocksBool = true;
		StartCoroutine (NoBlocksEnum ());
	}

	/// <summary>
	/// Clears all nine step bools; BlockUp and Injured are left as they are.
	/// </summary>
	public void ResetMovement ()
	{

		AI_AnimC.SetBool ("StepBackward", false);
		AI_AnimC.SetBool ("StepRight", false);
		AI_AnimC.SetBool ("StepForward", false);
		AI_AnimC.SetBool ("StepLeft", false);

		AI_AnimC.SetBool ("BigStepLeft", false);
		AI_AnimC.SetBool ("BigStepRight", false);
		AI_AnimC.SetBool ("BigStepBackward", false);
		AI_AnimC.SetBool ("BigStepForward", false);
		AI_AnimC.SetBool ("BigStepBackwardSkilled", false);

	}


	/// <summary>
	/// Uses the Distance stored on Update's last fifth-frame pass: beyond 2 it steps forward,
	/// otherwise it backs off with a big step.
	/// </summary>
	public void DefensiveMovement2 ()
	{
		if (gameObject.GetComponent<InputScript> ().NoPunchesKnockedOn == false) {

			ResetMovement ();
			if (Distance > 2f) {
				AI_AnimC.SetBool ("StepForward", true);
			} else {
				if (BigStepBackward_Bool == false) {
					AI_AnimC.SetBool ("BigStepBackward", true);
				} else {
					AI_AnimC.SetBool ("BigStepBackwardSkilled", true);
				}

			}

		} else {

		}
	}

	/// <summary>
	/// Does nothing while the own flag is set, and does not clear earlier step flags, so callers
	/// reset first.
	/// </summary>
	public void DefensiveMovement ()
	{
		if (gameObject.GetComponent<InputScript> ().NoPunchesKnockedOn == false) {

			// This local shadows the field. Values 1000 to 5498 divided and floored give 1 to 5: 1
			// to 4 each cover 1000 values, but 5 covers only 5000 to 5498, so it comes up about
			// 11% of the time against about 22% for each other case.
			int RandomMovementInt = Mathf.FloorToInt (Random.Range (1000, 5499) / 1000F);

			switch (RandomMovementInt) {

			// Within 2.55 of the ring centre it steps back, unless the opponent's flag is set, in
			// which case it steps in; further out it steps right.
			case 5: 

				ringmiddleDistance = Vector3.Distance (gameObject.transform.position, RingMiddle.position);
				if (ringmiddleDistance < 2.55f) {
					if (OtherPlayer.GetComponent<InputScript> ().NoPunchesKnockedOn == false) {
						AI_AnimC.SetBool ("StepBackward", true);
					} else {
						AI_AnimC.SetBool ("StepForward", true);
					}
				} else {
					AI_AnimC.SetBool ("StepRight", true);
				}



				break;

			// Same as case 5, but it sidesteps left when away from the centre.
			case 4:
				ringmiddleDistance = Vector3.Distance (gameObject.transform.position, RingMiddle.position);
				if (ringmiddleDistance < 2.55f) {
					if (OtherPlayer.GetComponent<InputScript> ().NoPunchesKnockedOn == false) {
						AI_AnimC.SetBool ("StepBackward", true);
					} else {
						AI_AnimC.SetBool ("StepForward", true);
					}
				} else {
					AI_AnimC.SetBool ("StepLeft", true);
				}


				break;

			case 3:

				AI_AnimC.SetBool ("StepLeft", true);

				break;
			case 2:

				ringmiddleDistance = Vector3.Distance (gameObject.transform.position, RingMiddle.position);
				if (ringmiddleDistance < 2.55f) {
					if (OtherPlayer.GetComponent<InputScript> ().NoPunchesKnockedOn == false) {
						AI_AnimC.SetBool ("StepBackward", true);
					} else {
						AI_AnimC.SetBool ("StepForward", true);
					}
				} else {
					AI_AnimC.SetBool ("StepLeft", true);
				}

				break;

			case 1:

				AI_AnimC.SetBool ("StepLeft", true);

				break;

			default:
				//// Just to be safe 
				print ("Incorrect intelligence level.");

				break;
			}


		}
	}



	/// <summary>
	/// If the own flag is set there is no movement, and the guard goes up instead.
	/// </summary>
	public void Escape ()
	{
		if (gameObject.GetComponent<InputScript> ().NoPunchesKnockedOn == false) {

			// Yields 1 to 3: cases 1 and 2 each come up about 40% of the time, and case 3 about
			// 20%, since it covers only 3000 to 3498.
			int RandomMovementInt = Mathf.FloorToInt (Random.Range (1000, 3499) / 1000F);

			switch (RandomMovementInt) {

			// Sidesteps left unless the opponent's flag is set, in which case it presses forward.
			case 3: 
				if (OtherPlayer.GetComponent<InputScript> ().NoPunchesKnockedOn == false) {
					AI_AnimC.SetBool ("BigStepLeft", true);

				} else {
					AI_AnimC.SetBool ("BigStepForward", true);
				}
				break;

			case 2:
				if (OtherPlayer.GetComponent<InputScript> ().NoPunchesKnockedOn == false) {

					AI_AnimC.SetBool ("BigStepRight", true);
				} else {
					AI_AnimC.SetBool ("BigStepForward", true);
				}
				break;

			// Backs away only near the ring centre; away from it, it steps left.
			case 1:

				ringmiddleDistance = Vector3.Distance (gameObject.transform.position, RingMiddle.position);
				if (ringmiddleDistance < 2.55f) {

					if (OtherPlayer.GetComponent<InputScript> ().NoPunchesKnockedOn == false) {


						if (BigStepBackward_Bool == false) {
							AI_AnimC.SetBool ("BigStepBackward", true);
						} else {
							AI_AnimC.SetBool ("BigStepBackwardSkilled", true);
						}

					} else {
						AI_AnimC.SetBool ("BigStepForward", true);
					}

				} else {

					if (OtherPlayer.GetComponent<InputScript> ().NoPunchesKnockedOn == false) {

						AI_AnimC.SetBool ("BigStepLeft", true);
					} else {
						AI_AnimC.SetBool ("BigStepForward", true);
					}
				}

				break;

			default:
				//// Just to be safe 
				print ("Incorrect intelligence level.");

				break;
			}


		} else {
			AI_AnimC.SetBool ("BlockUp", true);
		}
	}


	/// <summary>
	/// Does not check the own flag and, like the other movement methods, expects the caller to have
	/// reset the step flags.
	/// </summary>
	public void RotationMovement ()
	{

		// Yields 1 to 8: left steps win on 3, 4, 6 and 8, right steps on 1, 5 and 7, and 2 uses
		// the ring-centre check. Value 8 is about half as likely as each of the others.
		int RandomMovementInt = Mathf.FloorToInt (Random.Range (1000, 8499) / 1000F);

		switch (RandomMovementInt) {

		case 8: 
			AI_AnimC.SetBool ("StepLeft", true);
			break;

		case 7:
			AI_AnimC.SetBool ("StepRight", true);
			break;

		case 6: 
			AI_AnimC.SetBool ("StepLeft", true);
			break;

		case 5:
			AI_AnimC.SetBool ("StepRight", true);
			break;
		case 4: 
			AI_AnimC.SetBool ("StepLeft", true);
			break;

		case 3:
			AI_AnimC.SetBool ("StepLeft", true);
			break;
		case 2:

			ringmiddleDistance = Vector3.Distance (gameObject.transform.position, RingMiddle.position);
			if (ringmiddleDistance < 2.55f) {
				if (OtherPlayer.GetComponent<InputScript> ().NoPunchesKnockedOn == false) {
					AI_AnimC.SetBool ("StepBackward", true);
				} else {
					AI_AnimC.SetBool ("StepForward", true);
				}
			} else {
				AI_AnimC.SetBool ("StepLeft", true);
			}

			break;

		case 1:
			AI_AnimC.SetBool ("StepRight", true);
			break;

		default:
			//// Just to be safe 
			print ("Incorrect intelligence level.");

			break;
		}


	}

	/// <summary>
	/// Maps the 1 to 24 roll from Update onto moves: 12 values step forward or rotate, 6 call
	/// Escape, 3 call DefensiveMovement, one uses the ring-centre check and two sidestep.
	/// </summary>
	public void MoveRandom2 ()
	{
		switch (RandomMovementInt) {

		case 25:
			// This Distance comes from LookAtScript, not this class's field; at 1.05 or less the
			// AI circles via RotationMovement instead of stepping in.
			if (gameObject.GetComponent<LookAtScript> ().Distance > 1.05f) {
				AI_AnimC.SetBool ("StepForward", true);
			} else {
				RotationMovement ();
			}

			break;

		case 24:
			Escape ();
			break;

		case 23:
			if (gameObject.GetComponent<LookAtScript> ().Distance > 1.05f) {
				AI_AnimC.SetBool ("StepForward", true);
			} else {
				RotationMovement ();
			}

			break;

		case 22:
			DefensiveMovement ();
			break;

		case 21:
			Escape ();
			break;
		case 20:

			ringmiddleDistance = Vector3.Distance (gameObject.transform.position, RingMiddle.position);
			if (ringmiddleDistance < 2.55f) {
				if (OtherPlayer.GetComponent<InputScript> ().NoPunchesKnockedOn == false) {
					AI_AnimC.SetBool ("StepBackward", true);
				} else {
					AI_AnimC.SetBool ("StepForward", true);
				}
			} else {
				AI_AnimC.SetBool ("StepRight", true);
			}

			break;

		case 19:
			if (gameObject.GetComponent<LookAtScript> ().Distance > 1.05f) {
				AI_AnimC.SetBool ("StepForward", true);
			} else {
				RotationMovement ();
			}

			break;
		case 18:
			if (gameObject.GetComponent<LookAtScript> ().Distance > 1.05f) {
				AI_AnimC.SetBool ("StepForward", true);
				if (DefensivBool) {
					int RandomInt = UnityEngine.Random.Range (0, 100);
				}
			} else {
				RotationMovement ();
			}

			break;
		case 17:
			if (gameObject.GetComponent<LookAtScript> ().Distance > 1.05f) {
				AI_AnimC.SetBool ("StepForward", true);
			} else {
				RotationMovement ();
			}


			break;

		case 16:
			if (gameObject.GetComponent<LookAtScript> ().Distance > 1.05f) {
				AI_AnimC.SetBool ("StepForward", true);
				if (DefensivBool == false && MediumDefensiv) {


				}
			} else {
				RotationMovement ();
			}
			break;
		case 15:
			if (gameObject.GetComponent<LookAtScript> ().Distance > 1.05f) {
				AI_AnimC.SetBool ("StepForward", true);
				if (DefensivBool) {

				}
			} else {
				RotationMovement ();
			}
			break;
		case 14:
			Escape ();
			break;
		case 13:
			Escape ();
			break;
		case 12:

			DefensiveMovement ();
			break;

		case 11:
			Escape ();
			break;
		case 10:
			if (gameObject.GetComponent<LookAtScript> ().Distance > 1.05f) {
				AI_AnimC.SetBool ("StepForward", true);
				if (DefensivBool) {

				}
			} else {
				RotationMovement ();
			}
			break;

		case 9:

			DefensiveMovement ();
			break;

		case 8:
			Escape ();
			break;



		case 7:
			if (gameObject.GetComponent<LookAtScript> ().Distance > 1.05f) {
				AI_AnimC.SetBool ("StepForward", true);

				if (DefensivBool == false && MediumDefensiv) {

				}

			} else {
				RotationMovement ();
			}

			break;

		case 6:
			if (gameObject.GetComponent<LookAtScript> ().Distance > 1.05f) {
				AI_AnimC.SetBool ("StepForward", true);
				if (DefensivBool) {

				}
			} else {
				RotationMovement ();
			}
			break;
		case 5:
			if (gameObject.GetComponent<LookAtScript> ().Distance > 1.05f) {
				AI_AnimC.SetBool ("StepForward", true);
				if (DefensivBool) {

				}
			} else {
				RotationMovement ();
			}
			break;
		case 4:
			if (gameObject.GetComponent<LookAtScript> ().Distance > 1.05f) {
				AI_AnimC.SetBool ("StepForward", true);
				if (DefensivBool) {

				}
			} else {
				RotationMovement ();
			}
			break;

		case 3:
			/// Side Movement  ///
			AI_AnimC.SetBool ("StepLeft", true);
			break;
		case 2:
			if (gameObject.GetComponent<LookAtScript> ().Distance > 1.05f) {
				AI_AnimC.SetBool ("StepForward", true);
				if (DefensivBool) {

				}
			} else {
				RotationMovement ();
			}
			break;

		case 1:
			/// Side Movement  ///
			AI_AnimC.SetBool ("StepRight", true);
			break;

		default:
			//// Just to be safe 
			print ("Incorrect intelligence level.");

			break;
		}
	}

}

using UnityEngine;

/// <summary>
/// The fight's gesture input, on the game-logic object, read like TouchScriptCustomization: each
/// touch that ends is a tap or a swipe from where it began. On the left half of the screen a swipe
/// is a step (a long one a big step); on the right half taps and swipes are the strikes.
/// </summary>
public class TouchScript : MonoBehaviour {

	public Controller ControllerScript;
	public Tutorial_Send TutorialSendScript;

	public bool TutorialBool;          //Reports the moves to the tutorial//
	public bool No_Tutorial_Punches;   //The tutorial lesson allows no strikes//
	public bool No_BigSwipeBool;       //Long swipes make normal steps//
	public bool BigStepBackward_Bool;  //Ability: the skilled big step backward//

	private Vector2[] StartVector2 = new Vector2[10];
	private bool[] TouchBegan = new bool[10];
	private Vector2 EndVector2;
	private float minDistance;
	private float BigSwipeDistance;

	void Start () {
		minDistance = Screen.height / 20f;
		BigSwipeDistance = Screen.height / 4f;
	}

	void Update () {
		for (int i = 0; i < Input.touchCount && i < 10; i++) {
			if (Input.GetTouch (i).phase == TouchPhase.Began) {
				StartVector2[i] = Input.GetTouch (i).position;
				TouchBegan[i] = true;
			}
			// Only a touch seen beginning ends a gesture, so an ended touch acts once.
			if (Input.GetTouch (i).phase == TouchPhase.Ended && TouchBegan[i]) {
				TouchBegan[i] = false;
				EndVector2 = Input.GetTouch (i).position - StartVector2[i];
				if (StartVector2[i].x < Screen.width / 2f) {
					Step ();
				} else {
					Strike (StartVector2[i].y > Screen.height / 2f);
				}
			}
		}
	}

	/// <summary>
	/// Up is forward, down backward, left and right the side steps. The step bools are cleared by
	/// the step animation's EndOfMovement event, or here before the next step.
	/// </summary>
	void Step () {
		float SwipeLength = EndVector2.magnitude;
		if (SwipeLength < minDistance) {
			return;
		}
		bool Big = SwipeLength > BigSwipeDistance && !No_BigSwipeBool;
		string Direction;
		if (Mathf.Abs (EndVector2.y) >= Mathf.Abs (EndVector2.x)) {
			Direction = EndVector2.y > 0 ? "Forward" : "Backward";
		} else {
			Direction = EndVector2.x > 0 ? "Right" : "Left";
		}

		Animator PlayerAnimator = ControllerScript.PlayerAnimator;
		ResetSteps (PlayerAnimator);
		if (!Big) {
			PlayerAnimator.SetBool ("Step" + Direction, true);
		} else if (Direction == "Backward" && BigStepBackward_Bool) {
			// As AIMovement: the ability swaps in the skilled big step backward.
			PlayerAnimator.SetBool ("BigStepBackwardSkilled", true);
		} else {
			PlayerAnimator.SetBool ("BigStep" + Direction, true);
		}

		// The first movement lesson (big swipes off) takes every step, the big-step lesson only big ones.
		if (TutorialBool && (Big || No_BigSwipeBool)) {
			TutorialSendScript.Tutorial_Send_MoveString (Direction);
		}
	}

	void ResetSteps (Animator PlayerAnimator) {
		PlayerAnimator.SetBool ("StepForward", false);
		PlayerAnimator.SetBool ("StepBackward", false);
		PlayerAnimator.SetBool ("StepLeft", false);
		PlayerAnimator.SetBool ("StepRight", false);
		PlayerAnimator.SetBool ("BigStepForward", false);
		PlayerAnimator.SetBool ("BigStepBackward", false);
		PlayerAnimator.SetBool ("BigStepLeft", false);
		PlayerAnimator.SetBool ("BigStepRight", false);
		PlayerAnimator.SetBool ("BigStepBackwardSkilled", false);
	}

	/// <summary>
	/// A tap is a jab, to the head when it began in the upper half of the screen, else to the body.
	/// A sideways swipe is a hook (a body hook low), a swipe up an uppercut, a swipe down a body punch.
	/// </summary>
	void Strike (bool High) {
		if (No_Tutorial_Punches) {
			return;
		}
		string PunchString;
		if (EndVector2.magnitude < minDistance) {
			if (High) {
				ControllerScript.TapJabHead ();
				PunchString = "Jab";
			} else {
				ControllerScript.TapJabBody ();
				PunchString = "BodyPunch";
			}
		} else if (Mathf.Abs (EndVector2.x) > Mathf.Abs (EndVector2.y)) {
			if (High) {
				ControllerScript.SwipeR ();
				PunchString = "Hook";
			} else {
				ControllerScript.SwipeRLow ();
				PunchString = "BodyPunch";
			}
		} else if (EndVector2.y > 0) {
			ControllerScript.SwipeUP ();
			PunchString = "Uppercut";
		} else {
			ControllerScript.SwipeDown ();
			PunchString = "BodyPunch";
		}

		if (TutorialBool) {
			TutorialSendScript.Tutorial_Send_PunchString (PunchString);
		}
	}
}

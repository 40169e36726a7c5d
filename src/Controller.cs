/*
 * Turns touch, swipe and keyboard input into animator parameters for the fighter on
 * PlayerAnimator, and runs its timed block and dodge with their cooldown bars. Each punch method
 * first clears block and dodge, then alternates the Attack value between two variants depending on
 * what the animator is already doing. The takedown and clinch methods lock both fighters into a
 * scripted pair: input and AI are switched off, hit colliders are disabled, bodies become
 * kinematic triggers, animators are rebound and positions are snapped before a mini-game starts on
 * the corner script. Update counts down the block, dodge and cooldown timers, copies the dodge
 * flag to the other fighter's input script, eases the player into the clinch spot, greys or
 * enables the three ground buttons, and handles keyboard shortcuts.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

public class Controller : MonoBehaviour {

	/// <summary>
	/// Animator of the controlled fighter. Its GameObject also carries the HealthScript,
	/// InputScript, LookAtScript, Tackle, CapsuleCollider and Rigidbody that the methods below
	/// fetch with GetComponent.
	/// </summary>
	public Animator PlayerAnimator;
	public bool WalkBool;
	public TouchScript touchscript;
	public GameObject JoyStickGO;
	public HealthScript MyHealthScript;
	public LookAtScript LookAtPlayer2Script;
	public int LeftRight;
	/// <summary>
	/// Recomputed from the animator at the start of every punch method before it is read, so the
	/// value left behind by one call does not steer the next.
	/// </summary>
	public bool LastPunchLeftBool;
	/// <summary>
	/// While true, the punch methods still clear block and dodge but set no Attack value.
	/// </summary>
	public bool NoPunchesKnockedOn;
	public InputScript OtherPlayerInputScript;
	/// <summary>
	/// Opponent's animator. Its GameObject is expected to carry AICombat, AIMovement, LookAtScript,
	/// HealthScript, CapsuleCollider, Rigidbody and Tackle, all fetched from it below.
	/// </summary>
	public Animator OtherPlayerAnimC;

	public CornerMiniGame MiniGameBorderScript;
	public MidPosition MidPositionScript;
	public CameraScript CamScript;

	/// <summary>
	/// Every element must carry a HitScript, because ColliderOff reads it on each entry.
	/// </summary>
	public GameObject[] Player1Collider;
	public GameObject[] Player2Collider;
	/// <summary>
	/// Sequence of takedown kinds that GroundTakeDowns cycles through: 1 is slam, 2 is throw-down,
	/// 3 is trip.
	/// </summary>
	public List<int> TakeDownList = new List<int>();
	private bool GroundTakeDown_Once;
	/// <summary>
	/// Index of the next TakeDownList entry. It is wrapped back to 0 at the start of each
	/// GroundTakeDowns call.
	/// </summary>
	private int GroundTakeDown_Counter;
	public CameraScript camScript;

	/// <summary>
	/// Set by the clinch methods. While true, Update eases the player toward ClinchStayPos, and it
	/// clears itself after 1.5 seconds.
	/// </summary>
	private bool ClinchPosFixBool;
	public Transform ClinchStayPos;


	public RoundTimer roundTimerScript;
	  /// <summary>
	  /// BlockingUp and DodgeBool mark the timed block and the timed dodge. The q-key block in
	  /// Update sets neither.
	  /// </summary>
	  public bool BlockingUp;
    public bool DodgeBool;
    public Image DodgeBar;
    public Image BlockBar;
    public GameObject DodgeBarBorderGO;
    public GameObject BlockBarBorderGO;

    /// <summary>
    /// Remaining bar level. Update drains it at half the frame time, so one unit lasts two seconds.
    /// </summary>
    private float DodgeTimer;
    private float BlockTimer;

    /// <summary>
    /// Seconds left before BlockUP or DodgeUP may fire again. Each starts at 4.5 when its action is
    /// used.
    /// </summary>
    private float CD_Timer_Block;
    private float CD_Timer_Dodge;

    public Image Filling_CD_Block;
    public Image Filling_CD_Dodge;
    public Text BlockCD_Text;
    public Text DodgeCD_Text;

    /// <summary>
    /// Cooldown gates. BlockUP and DodgeUP do nothing while these are false, and Update sets them
    /// back to true once the matching cooldown reaches zero.
    /// </summary>
    public bool YouCanBlockAgain = true;
    public bool YouCanDodgeAgain = true;
	 public bool TutorialBool;

	  /// <summary>
	  /// Added to the 1-second base when the block or dodge timer is filled.
	  /// </summary>
	  public float ExtraBlockTime;
    public float ExtraTimeDodgeF;
      public TutorialScript totorialS;
    public GameObject GroundBtnGO1;
    public GameObject GroundBtnGO2;
    public GameObject GroundBtnGO3;
    public int SlowMotionCounter;
    public GameObject GroundArmbarPos;


    public GameObject HipsGO;
    public Transform TackleFinalPos;
    /// <summary>
    /// Velocity that SmoothDamp keeps between frames for the clinch ease. It is never reset, so a
    /// new clinch starts from the velocity the last one ended with.
    /// </summary>
    private Vector3 SmoothV;
    /// <summary>
    /// Seconds elapsed in the current clinch ease.
    /// </summary>
    private float SmoothF;

    /// <summary>
    /// Raises the number of blocked hits a block absorbs before Update breaks it. The base is 2.
    /// </summary>
    public int ExtraBlockCounter;
    /// <summary>
    /// Time the dodge layer has sat in "New State" while a dodge is active. Reaching 0.35 seconds
    /// re-fires DodgeStart.
    /// </summary>
    private float waitABitDodgeF;
    #region Buttons SwiperND

	/// <summary>
	/// Sets timeScale back to 1, which also lets scaled waits such as the one in ActiveDodge
	/// resume.
	/// </summary>
	public void ContinueTime(){ Time.timeScale = 1;
		
	}

    /// <summary>
    /// Release handler: 0 clears forward, 1 backward, 2 LeftBool, 3 RightBool. Any other value is
    /// ignored.
    /// </summary>
    public void SendInput(int InputInt)
    {
        if (InputInt == 0) { ForwardEnd(); }
        if (InputInt == 1) { BackwardEnd(); }
        if (InputInt == 2) { UpEnd(); }
        if (InputInt == 3) { DownEnd(); }
        
    }
    /// <summary>
    /// Press counterpart of SendInput, using the same codes: 2 sets LeftBool and 3 sets RightBool.
    /// </summary>
    public void SendInput2(int InputInt)
    {
        if (InputInt == 0) { Forward(); }
        if (InputInt == 1) { Backward(); }
        if (InputInt == 2) { Up(); }
        if (InputInt == 3) { Down(); }
    }
    public void Forward()
    {
        PlayerAnimator.SetBool("ForwardBool", true);
        
    }
    public void Backward()
    {
        PlayerAnimator.SetBool("BackwardBool", true);

    }
    public void Up()
    {
        PlayerAnimator.SetBool("LeftBool", true);
        

    }
    public void Down()
    {
        PlayerAnimator.SetBool("RightBool", true);
        

    }
    public void ForwardEnd()
    {
        PlayerAnimator.SetBool("ForwardBool", false);

    }
    public void BackwardEnd()
    {
        PlayerAnimator.SetBool("BackwardBool", false);

    }
    public void UpEnd()
    {
        PlayerAnimator.SetBool("LeftBool", false);

    }
    public void DownEnd()
    {
        PlayerAnimator.SetBool("RightBool", false);

    }

    /// <summary>
    /// Head jab. Unlike the other punch methods, it also lowers BlockUp itself before ResetBlock
    /// runs.
    /// </summary>
    public void TapJabHead()
    {
		PlayerAnimator.SetBool("BlockUp", false);
        ResetBlock();
        ResetDodge();
		PlayerAnimator.GetComponent<HealthScript>().BlockCounter2 = 0;
		if (!NoPunchesKnockedOn){

		// The second variant, 4, is picked when layer 0 is playing LeftJab or Attack still holds
		// 1. From idle the first tap sets 1, a tap while 1 is pending sets 4, and a later tap with
		// neither condition true sets 1 again.
		if (PlayerAnimator.GetCurrentAnimatorStateInfo(0).IsName("LeftJab") || PlayerAnimator.GetInteger("Attack") == 1)
        {
            LastPunchLeftBool = true;
        }
        else { LastPunchLeftBool = false; }
        if (!LastPunchLeftBool)
        {
            PlayerAnimator.SetInteger("Attack", 1);
            LastPunchLeftBool = true;
        }
        else
        {
            PlayerAnimator.SetInteger("Attack", 4);
            LastPunchLeftBool = false;
        }
		}

    }
    /// <summary>
    /// Body jab, alternating Attack between 7 and 10 by the same rule as TapJabHead, keyed on the
    /// LeftJabBody state.
    /// </summary>
    public void TapJabBody()
    {
        ResetBlock();
        ResetDodge();
		PlayerAnimator.GetComponent<HealthScript>().BlockCounter2 = 0;
		if (!NoPunchesKnockedOn){
        if (PlayerAnimator.GetCurrentAnimatorStateInfo(0).IsName("LeftJabBody") || PlayerAnimator.GetInteger("Attack") == 7)
        {
            LastPunchLeftBool = true;
        }
        else { LastPunchLeftBool = false; }

        if (!LastPunchLeftBool)
        {
            PlayerAnimator.SetInteger("Attack", 7);
            LastPunchLeftBool = true;
        }
        else
        {
            PlayerAnimator.SetInteger("Attack", 10);
            LastPunchLeftBool = false;
        }
		}
    }

    /// <summary>
    /// Hook, alternating Attack between 2 and 5 and keyed on the LeftHook state.
    /// </summary>
    public void SwipeR()
    {
        ResetBlock();
        ResetDodge();
		PlayerAnimator.GetComponent<HealthScript>().BlockCounter2 = 0;
		if (!NoPunchesKnockedOn){
        if (PlayerAnimator.GetCurrentAnimatorStateInfo(0).IsName("LeftHook") || PlayerAnimator.GetInteger("Attack") == 2)
        {
            LastPunchLeftBool = true;
        }
        else { LastPunchLeftBool = false; }

        if (!LastPunchLeftBool)
        {
            PlayerAnimator.SetInteger("Attack", 2);
            LastPunchLeftBool = true;
        }
        else
        {
            PlayerAnimator.SetInteger("Attack", 5);
            LastPunchLeftBool = false;
        }
		}

    }

    /// <summary>
    /// Low hook, alternating Attack between 8 and 11 and keyed on the LeftHookBody state.
    /// </summary>
    public void SwipeRLow()
    {
        ResetBlock();
        ResetDodge();
		PlayerAnimator.GetComponent<HealthScript>().BlockCounter2 = 0;
		if (!NoPunchesKnockedOn){
        if (PlayerAnimator.GetCurrentAnimatorStateInfo(0).IsName("LeftHookBody") || PlayerAnimator.GetInteger("Attack") == 8)
        {
            LastPunchLeftBool = true;
        }
        else { LastPunchLeftBool = false; }

        if (!LastPunchLeftBool)
        {
            PlayerAnimator.SetInteger("Attack", 8);
            LastPunchLeftBool = true;
        }
        else
        {
            PlayerAnimator.SetInteger("Attack", 11);
            // In this branch the flag was just set to true, so the XOR leaves it false, the same
            // result as the plain assignment in the other punch methods.
            LastPunchLeftBool ^= true;
        }
		}

    }

    /// <summary>
    /// Tests the same LeftHookBody state name as SwipeRLow, so while that state plays, either
    /// method picks its second variant.
    /// </summary>
    public void SwipeDown()
    {
        ResetBlock();
        ResetDodge();
		PlayerAnimator.GetComponent<HealthScript>().BlockCounter2 = 0;
		if (!NoPunchesKnockedOn){
        // The body hook, alternating between 9 and 12 as AICombat.SwipeDown does.
        if (PlayerAnimator.GetCurrentAnimatorStateInfo(0).IsName("LeftHookBody") || PlayerAnimator.GetInteger("Attack") == 9)
        {
            LastPunchLeftBool = true;
        }
        else { LastPunchLeftBool = false; }

        if (!LastPunchLeftBool)
        {
            PlayerAnimator.SetInteger("Attack", 9);
            LastPunchLeftBool = true;
        }
        else
        {
            PlayerAnimator.SetInteger("Attack", 12);
            LastPunchLeftBool ^= true;
        }
		}

    }

    /// <summary>
    /// Uppercut, alternating Attack between 3 and 6 and keyed on the LeftUppercut state.
    /// </summary>
    public void SwipeUP()
    {
        ResetBlock();
        ResetDodge();
		PlayerAnimator.GetComponent<HealthScript>().BlockCounter2 = 0;
		if (!NoPunchesKnockedOn){
        if (PlayerAnimator.GetCurrentAnimatorStateInfo(0).IsName("LeftUppercut") || PlayerAnimator.GetInteger("Attack") == 3)
        {
            LastPunchLeftBool = true;
        }
        else { LastPunchLeftBool = false; }
        if (!LastPunchLeftBool)
        {
            PlayerAnimator.SetInteger("Attack", 3);
            LastPunchLeftBool = true;
        }
        else
        {
            PlayerAnimator.SetInteger("Attack", 6);
            LastPunchLeftBool = false;
        }
		}

    }

    /// <summary>
    /// Deactivates every hit-collider object of both fighters and clears HitCheckBool on each. It
    /// then zeroes Attack on both animators, so a punch queued before a scripted sequence does not
    /// play after it.
    /// </summary>
    public void ColliderOff()
    {
		for (int l = 0; l < Player1Collider.Length; l++)
		{
			Player1Collider[l].SetActive(false);
			Player1Collider[l].GetComponent<HitScript>().HitCheckBool = false;
		}
		for (int l = 0; l < Player2Collider.Length; l++)
		{
			Player2Collider[l].SetActive(false);
			Player2Collider[l].GetComponent<HitScript>().HitCheckBool = false;
		}

		PlayerAnimator.SetInteger("Attack", 0);
		OtherPlayerAnimC.SetInteger("Attack", 0);
	}

    /// <summary>
    /// Reactivates both collider sets and hands control back to the AI by enabling AIMovement and
    /// clearing NoAttacksAIBool2. HitCheckBool, touch input and the joystick are left as they are.
    /// </summary>
    public void ColliderON()
    {		
		for (int l = 0; l < Player1Collider.Length; l++)
		{Player1Collider[l].SetActive(true);}
		for (int l = 0; l < Player2Collider.Length; l++)
		{Player2Collider[l].SetActive(true);}


        OtherPlayerAnimC.GetComponent<AIMovement>().enabled = true;
		OtherPlayerAnimC.GetComponent<AICombat>().NoAttacksAIBool2 = false;

    }

	/// <summary>
	/// Runs the next takedown from TakeDownList, so repeated calls rotate through the configured
	/// kinds.
	/// </summary>
	public void GroundTakeDowns(){
		// With entries {1,3}, successive calls run GroundFunction, then
		// GroundFunction_TripTakedown. On the third call the counter is 2, which exceeds 1, so it
		// resets to 0 and GroundFunction runs again. An empty list still reads index 0, so the
		// list needs at least one entry.
		if (GroundTakeDown_Counter > TakeDownList.Count-1) {GroundTakeDown_Counter = 0;}
		// A value other than 1, 2 or 3 runs nothing, but the counter below still advances.
		if (TakeDownList[GroundTakeDown_Counter] == 1) {GroundFunction();}
		if (TakeDownList[GroundTakeDown_Counter] == 2) {GroundFunction_ThrowDown();}
		if (TakeDownList[GroundTakeDown_Counter] == 3) {GroundFunction_TripTakedown();}
		GroundTakeDown_Counter +=1;
	}

    /// <summary>
    /// Slam takedown with the player as attacker. GroundFunction_ThrowDown and
    /// GroundFunction_TripTakedown repeat these steps and differ only in their trigger pair and in
    /// the order of the opening flag writes.
    /// </summary>
    public void GroundFunction()

    {

        PlayerAnimator.SetBool("RejectTacle", false);
        OtherPlayerAnimC.SetBool("RejectTacle", false);
        // Raises NoEventBool on both fighters, and clears the opponent's DeactivateGroundForNow.
        PlayerAnimator.GetComponent<InputScript>().NoEventBool = true;
        OtherPlayerAnimC.GetComponent<AICombat>().NoEventBool = true;

        camScript.Player1TopBool = true;
        OtherPlayerAnimC.GetComponent<AICombat>().DeactivateGroundForNow = false;

        // Hides touch input, the joystick and the Tackle button panel, and stops the AI's movement
        // and attacks with its AttackTimer zeroed. ColliderON later restores only the AI part.
        touchscript.enabled = false;
        JoyStickGO.SetActive(false);
        PlayerAnimator.GetComponent<Tackle>().AllButtonsGO.SetActive(false);
        OtherPlayerAnimC.GetComponent<AIMovement>().enabled = false;
        OtherPlayerAnimC.GetComponent<AICombat>().NoAttacksAIBool2 = true;
        OtherPlayerAnimC.GetComponent<AICombat>().AttackTimer = 0;

        // Also zeroes Attack on both animators, so no punch survives into the rebind below.
        ColliderOff();



        // Trigger capsules and kinematic bodies let the transforms be written directly below
        // without the physics engine pushing the fighters apart.
        PlayerAnimator.GetComponent<CapsuleCollider>().isTrigger = true;
        PlayerAnimator.GetComponent<Rigidbody>().isKinematic = true;
        OtherPlayerAnimC.GetComponent<CapsuleCollider>().isTrigger = true;
        OtherPlayerAnimC.GetComponent<Rigidbody>().isKinematic = true;

        // InstantRotation is called on both LookAtScripts here and again after the positions are
        // snapped. Smooth facing is turned off and both timers are zeroed in between.
        PlayerAnimator.GetComponent<LookAtScript>().InstantRotation();
        OtherPlayerAnimC.GetComponent<LookAtScript>().InstantRotation();
        OtherPlayerAnimC.GetComponent<LookAtScript>().FacingSmmoth = false;
        PlayerAnimator.GetComponent<LookAtScript>().FacingSmmoth = false;
        OtherPlayerAnimC.GetComponent<LookAtScript>().TimerFloat = 0f;
        PlayerAnimator.GetComponent<LookAtScript>().TimerFloat = 0f;

        // Both animators are rebound before the trigger pair is set, so the paired animations
        // start from their default state.
        PlayerAnimator.Rebind();
        OtherPlayerAnimC.Rebind();

        PlayerAnimator.SetTrigger("SlamAttacker");
        OtherPlayerAnimC.SetTrigger("SlamDefender");

        // Opponent at (0,0,0) and player at (3,0,0): the direction is (1,0,0), the player moves to
        // (1.35,0,0), and the opponent is recomputed as (1.35,0,0) minus 1.35 along x, which is
        // its own spot. Only the player moves. If both stand on the same point, normalized yields
        // zero and the player lands on the opponent.
        Vector3 difference = (PlayerAnimator.transform.position - OtherPlayerAnimC.transform.position);
		PlayerAnimator.transform.position = OtherPlayerAnimC.gameObject.transform.position + difference.normalized * 1.35f;
        OtherPlayerAnimC.gameObject.transform.position = PlayerAnimator.transform.position - difference.normalized * 1.35f;

        // CamScript and camScript are two separate fields, so they may reference different camera
        // scripts.
        CamScript.MiddelPointsOnce = false;

        PlayerAnimator.GetComponent<LookAtScript>().TimerFloat = 0f;
        OtherPlayerAnimC.GetComponent<LookAtScript>().TimerFloat = 0f;

        PlayerAnimator.GetComponent<LookAtScript>().InstantRotation();
        OtherPlayerAnimC.GetComponent<LookAtScript>().InstantRotation();


        // The mini-game starts only after both fighters are placed and their animations triggered.
        MiniGameBorderScript.StartMiniGameTackleDown();

    }

	/// <summary>
	/// Throw-down variant of GroundFunction with the ThrowDownAttacker and ThrowDownDefender
	/// triggers.
	/// </summary>
	public void GroundFunction_ThrowDown(){
		camScript.Player1TopBool = true;

		PlayerAnimator.SetBool("RejectTacle", false);
		OtherPlayerAnimC.SetBool("RejectTacle", false);
		PlayerAnimator.GetComponent<InputScript>().NoEventBool = true;
		OtherPlayerAnimC.GetComponent<AICombat>().NoEventBool = true;
		OtherPlayerAnimC.GetComponent<AICombat>().DeactivateGroundForNow = false;

		touchscript.enabled = false;
		JoyStickGO.SetActive(false);
		PlayerAnimator.GetComponent<Tackle>().AllButtonsGO.SetActive(false);
		OtherPlayerAnimC.GetComponent<AIMovement>().enabled = false;
		OtherPlayerAnimC.GetComponent<AICombat>().NoAttacksAIBool2 = true;
		OtherPlayerAnimC.GetComponent<AICombat>().AttackTimer = 0;

		ColliderOff();



		PlayerAnimator.GetComponent<CapsuleCollider>().isTrigger = true;
		PlayerAnimator.GetComponent<Rigidbody>().isKinematic = true;
		OtherPlayerAnimC.GetComponent<CapsuleCollider>().isTrigger = true;
		OtherPlayerAnimC.GetComponent<Rigidbody>().isKinematic = true;

		PlayerAnimator.GetComponent<LookAtScript>().InstantRotation();
		OtherPlayerAnimC.GetComponent<LookAtScript>().InstantRotation();
		OtherPlayerAnimC.GetComponent<LookAtScript>().FacingSmmoth = false;
		PlayerAnimator.GetComponent<LookAtScript>().FacingSmmoth = false;
		OtherPlayerAnimC.GetComponent<LookAtScript>().TimerFloat = 0f;
		PlayerAnimator.GetComponent<LookAtScript>().TimerFloat = 0f;

		PlayerAnimator.Rebind();
		OtherPlayerAnimC.Rebind();

		PlayerAnimator.SetTrigger("ThrowDownAttacker");
		OtherPlayerAnimC.SetTrigger("ThrowDownDefender");

		Vector3 difference = (PlayerAnimator.transform.position - OtherPlayerAnimC.transform.position);
		PlayerAnimator.transform.position = OtherPlayerAnimC.gameObject.transform.position + difference.normalized * 1.35f;
		OtherPlayerAnimC.gameObject.transform.position = PlayerAnimator.transform.position - difference.normalized * 1.35f;

		CamScript.MiddelPointsOnce = false;

		PlayerAnimator.GetComponent<LookAtScript>().TimerFloat = 0f;
		OtherPlayerAnimC.GetComponent<LookAtScript>().TimerFloat = 0f;

		PlayerAnimator.GetComponent<LookAtScript>().InstantRotation();
		OtherPlayerAnimC.GetComponent<LookAtScript>().InstantRotation();


		MiniGameBorderScript.StartMiniGameTackleDown();

	}

	/// <summary>
	/// Trip variant of GroundFunction with the TripTakeDownAttacker and TripTakeDownDefender
	/// triggers. Keyboard key r in Update calls it directly, bypassing TakeDownList.
	/// </summary>
	public void GroundFunction_TripTakedown(){
		PlayerAnimator.GetComponent<InputScript>().NoEventBool = true;
		OtherPlayerAnimC.GetComponent<AICombat>().NoEventBool = true;
		camScript.Player1TopBool = true;
		PlayerAnimator.SetBool("RejectTacle", false);
		OtherPlayerAnimC.SetBool("RejectTacle", false);
		OtherPlayerAnimC.GetComponent<AICombat>().DeactivateGroundForNow = false;

		touchscript.enabled = false;
		JoyStickGO.SetActive(false);
		PlayerAnimator.GetComponent<Tackle>().AllButtonsGO.SetActive(false);
		OtherPlayerAnimC.GetComponent<AIMovement>().enabled = false;
		OtherPlayerAnimC.GetComponent<AICombat>().NoAttacksAIBool2 = true;
		OtherPlayerAnimC.GetComponent<AICombat>().AttackTimer = 0;

		ColliderOff();



		PlayerAnimator.GetComponent<CapsuleCollider>().isTrigger = true;
		PlayerAnimator.GetComponent<Rigidbody>().isKinematic = true;
		OtherPlayerAnimC.GetComponent<CapsuleCollider>().isTrigger = true;
		OtherPlayerAnimC.GetComponent<Rigidbody>().isKinematic = true;

		PlayerAnimator.GetComponent<LookAtScript>().InstantRotation();
		OtherPlayerAnimC.GetComponent<LookAtScript>().InstantRotation();
		OtherPlayerAnimC.GetComponent<LookAtScript>().FacingSmmoth = false;
		PlayerAnimator.GetComponent<LookAtScript>().FacingSmmoth = false;
		OtherPlayerAnimC.GetComponent<LookAtScript>().TimerFloat = 0f;
		PlayerAnimator.GetComponent<LookAtScript>().TimerFloat = 0f;

		PlayerAnimator.Rebind();
		OtherPlayerAnimC.Rebind();

		PlayerAnimator.SetTrigger("TripTakeDownAttacker");
		OtherPlayerAnimC.SetTrigger("TripTakeDownDefender");

		Vector3 difference = (PlayerAnimator.transform.position - OtherPlayerAnimC.transform.position);
		PlayerAnimator.transform.position = OtherPlayerAnimC.gameObject.transform.position + difference.normalized * 1.35f;
		OtherPlayerAnimC.gameObject.transform.position = PlayerAnimator.transform.position - difference.normalized * 1.35f;

		CamScript.MiddelPointsOnce = false;

		PlayerAnimator.GetComponent<LookAtScript>().TimerFloat = 0f;
		OtherPlayerAnimC.GetComponent<LookAtScript>().TimerFloat = 0f;

		PlayerAnimator.GetComponent<LookAtScript>().InstantRotation();
		OtherPlayerAnimC.GetComponent<LookAtScript>().InstantRotation();


		MiniGameBorderScript.StartMiniGameTackleDown();

	}


	 /// <summary>
	 /// Clinch entry. It follows the takedown lockout but drives SubmissionInt instead of triggers,
	 /// and sets a 0.8 gap instead of 1.35. It does not touch AttackTimer, Player1TopBool or
	 /// DeactivateGroundForNow.
	 /// </summary>
	 public void ClinchFunction()

    {

        PlayerAnimator.SetBool("RejectTacle", false);
        OtherPlayerAnimC.SetBool("RejectTacle", false);
        PlayerAnimator.GetComponent<InputScript>().NoEventBool = true;
        OtherPlayerAnimC.GetComponent<AICombat>().NoEventBool = true;
		// SlowDownClinch runs only when roundTimerScript.timer is 10 or less. Above that, the
		// clinch starts without it.
		if (roundTimerScript.timer <= 10) {roundTimerScript.SlowDownClinch();}

        touchscript.enabled = false;
        JoyStickGO.SetActive(false);
        PlayerAnimator.GetComponent<Tackle>().AllButtonsGO.SetActive(false);
        OtherPlayerAnimC.GetComponent<AIMovement>().enabled = false;
        OtherPlayerAnimC.GetComponent<AICombat>().NoAttacksAIBool2 = true;

        ColliderOff();



        PlayerAnimator.GetComponent<CapsuleCollider>().isTrigger = true;
        PlayerAnimator.GetComponent<Rigidbody>().isKinematic = true;
        OtherPlayerAnimC.GetComponent<CapsuleCollider>().isTrigger = true;
        OtherPlayerAnimC.GetComponent<Rigidbody>().isKinematic = true;

        PlayerAnimator.GetComponent<LookAtScript>().InstantRotation();
        OtherPlayerAnimC.GetComponent<LookAtScript>().InstantRotation();
        OtherPlayerAnimC.GetComponent<LookAtScript>().FacingSmmoth = false;
        PlayerAnimator.GetComponent<LookAtScript>().FacingSmmoth = false;
        OtherPlayerAnimC.GetComponent<LookAtScript>().TimerFloat = 0f;
        PlayerAnimator.GetComponent<LookAtScript>().TimerFloat = 0f;

        PlayerAnimator.Rebind();
        OtherPlayerAnimC.Rebind();

        // Player gets 200 and opponent gets 201. BlockUp is lowered on both so a raised guard does
        // not carry into the clinch.
        PlayerAnimator.SetInteger("SubmissionInt",200);
        OtherPlayerAnimC.SetInteger("SubmissionInt",201);
        PlayerAnimator.SetBool("BlockUp",false);
        OtherPlayerAnimC.SetBool("BlockUp",false);
        Vector3 difference = (PlayerAnimator.transform.position - OtherPlayerAnimC.transform.position);

        PlayerAnimator.GetComponent<LookAtScript>().InstantRotation();
        OtherPlayerAnimC.GetComponent<LookAtScript>().InstantRotation();

        // As in the takedowns, the opponent keeps its spot and only the player moves. For example,
        // a player 3 units away ends 0.8 units from the opponent on the same line.
        PlayerAnimator.transform.position = OtherPlayerAnimC.gameObject.transform.position + difference.normalized * 0.8f;
        OtherPlayerAnimC.gameObject.transform.position = PlayerAnimator.transform.position - difference.normalized * 0.8f;

        CamScript.MiddelPointsOnce = false;

        // Copies ClinchStayPos's rotation now. Setting ClinchPosFixBool makes Update ease the
        // position toward it over the next 1.5 seconds.
        PlayerAnimator.transform.eulerAngles = ClinchStayPos.transform.eulerAngles;
        ClinchPosFixBool = true;

        MiniGameBorderScript.StartStay_Clinch_Attacker(true);




    } 

    /// <summary>
    /// Ends the timed block: lowers BlockUp, zeroes the block counter and timer, and hides the bar.
    /// Layer 4 is set to weight 1, the same value BlockUP uses, so that layer stays fully weighted
    /// either way.
    /// </summary>
    public void ResetBlock()
    {
        PlayerAnimator.SetBool("BlockUp", false);
		PlayerAnimator.GetComponent<HealthScript>().BlockCounter2 = 0;

        BlockTimer = 0;
        BlockBarBorderGO.SetActive(false);
        BlockBar.fillAmount = 0;
        BlockingUp = false;
        PlayerAnimator.SetLayerWeight(4, 1f);

    }
    /// <summary>
    /// Refills DodgeTimer to its starting value, hides the bar and fires BreakDodge. Every punch,
    /// BlockUP and the timer running out all call it, so BreakDodge is set even when no dodge was
    /// active.
    /// </summary>
    public void ResetDodge()
    {
        DodgeTimer = 1f + ExtraTimeDodgeF;
        DodgeBarBorderGO.SetActive(false);
        DodgeBar.fillAmount = 0;
        DodgeBool = false;
        PlayerAnimator.SetTrigger("BreakDodge");
    }

    /// <summary>
    /// Fills the block timer with 1 + ExtraBlockTime. For example, 0.5 extra gives 1.5, which
    /// drains at half speed in Update, so the block lasts 3 seconds. In the tutorial the timer is
    /// 6, giving 12 seconds.
    /// </summary>
    void StartBlockUP()
    {
		BlockTimer = 1f + ExtraBlockTime;
		if (TutorialBool) { BlockTimer = 6f; }
        BlockBarBorderGO.SetActive(true);
        // The bar starts empty and takes the timer's value from the next Update. Image clamps the
        // fill to 1, so a timer above 1 shows a full bar.
        BlockBar.fillAmount = 0;

    }

    /// <summary>
    /// Starts a timed dodge only if its cooldown is over. Block and dodge exclude each other, so an
    /// active block is ended first.
    /// </summary>
    public void DodgeUP()
    {
        if (YouCanDodgeAgain)
        {

            ResetBlock();
            DodgeBool = true;
            if (TutorialBool) { totorialS.SendEndOfDodingEvent(); }
            PlayerAnimator.SetBool("BlockUp", false);
            // Layer 1 is fully weighted so the DodgeStart trigger below has effect on that layer.
            PlayerAnimator.SetLayerWeight(1, 1f);
            PlayerAnimator.SetTrigger("DodgeStart");
			waitABitDodgeF = 0;
            DodgeTimer = 1f + ExtraTimeDodgeF;
            DodgeBarBorderGO.SetActive(true);
            DodgeBar.fillAmount = 0;
            // The cooldown starts at 4.5 while Update divides by 3.5. The fill therefore stays
            // clamped at 1 for the first second, then empties over the remaining 3.5. The "3" is
            // shown only until the next Update writes the remaining time.
            CD_Timer_Dodge = 4.5f;
            Filling_CD_Dodge.fillAmount = 1;
            DodgeCD_Text.text = "3";
            Filling_CD_Dodge.gameObject.SetActive(true);
            YouCanDodgeAgain = false;
        }
    }
    /// <summary>
    /// Starts a timed block only if the block cooldown is over.
    /// </summary>
    public void BlockUP()
    {
        if (YouCanBlockAgain)
        {
            PlayerAnimator.SetBool("BlockUp", true);
			PlayerAnimator.GetComponent<HealthScript>().BlockCounter2 = 0;
            PlayerAnimator.SetLayerWeight(4, 1f);
            BlockingUp = true;
            DodgeBool = false;
            // StartBlockUP fills the timer. ResetDodge runs afterwards and touches only dodge
            // state, so the block set here stays up.
            StartBlockUP();
            CD_Timer_Block = 4.5f;
            Filling_CD_Block.fillAmount = 1;
            BlockCD_Text.text = "3";
            Filling_CD_Block.gameObject.SetActive(true);
            ResetDodge();
            YouCanBlockAgain = false;
        }
    }
		/// <summary>
		/// Same clinch set-up as ClinchFunction but with SubmissionInt 202 and 203. It also clears
		/// Player1_LAY_On_Ground_Bool on the opponent's Tackle, skips the round-timer slow-down and
		/// leaves BlockUp unchanged.
		/// </summary>
		public void Clinch_Knee_Kick()

    {

        PlayerAnimator.GetComponent<InputScript>().NoEventBool = true;
        OtherPlayerAnimC.GetComponent<AICombat>().NoEventBool = true;



        PlayerAnimator.SetBool("RejectTacle", false);
        OtherPlayerAnimC.SetBool("RejectTacle", false);
        OtherPlayerAnimC.GetComponent<Tackle>().Player1_LAY_On_Ground_Bool = false;

        touchscript.enabled = false;
        JoyStickGO.SetActive(false);
        PlayerAnimator.GetComponent<Tackle>().AllButtonsGO.SetActive(false);
        OtherPlayerAnimC.GetComponent<AIMovement>().enabled = false;
        OtherPlayerAnimC.GetComponent<AICombat>().NoAttacksAIBool2 = true;

        ColliderOff();


        PlayerAnimator.GetComponent<CapsuleCollider>().isTrigger = true;
        PlayerAnimator.GetComponent<Rigidbody>().isKinematic = true;
        OtherPlayerAnimC.GetComponent<CapsuleCollider>().isTrigger = true;
        OtherPlayerAnimC.GetComponent<Rigidbody>().isKinematic = true;

        PlayerAnimator.GetComponent<LookAtScript>().InstantRotation();
        OtherPlayerAnimC.GetComponent<LookAtScript>().InstantRotation();
        OtherPlayerAnimC.GetComponent<LookAtScript>().FacingSmmoth = false;
        PlayerAnimator.GetComponent<LookAtScript>().FacingSmmoth = false;
        OtherPlayerAnimC.GetComponent<LookAtScript>().TimerFloat = 0f;
        PlayerAnimator.GetComponent<LookAtScript>().TimerFloat = 0f;

        PlayerAnimator.Rebind();
        OtherPlayerAnimC.Rebind();

        PlayerAnimator.SetInteger("SubmissionInt", 202);
        OtherPlayerAnimC.SetInteger("SubmissionInt", 203);
        Vector3 difference = (PlayerAnimator.transform.position - OtherPlayerAnimC.transform.position);

        PlayerAnimator.GetComponent<LookAtScript>().InstantRotation();
        OtherPlayerAnimC.GetComponent<LookAtScript>().InstantRotation();

        PlayerAnimator.transform.position = OtherPlayerAnimC.gameObject.transform.position + difference.normalized * 0.8f;
        OtherPlayerAnimC.gameObject.transform.position = PlayerAnimator.transform.position - difference.normalized * 0.8f;

        CamScript.MiddelPointsOnce = false;

        PlayerAnimator.transform.eulerAngles = ClinchStayPos.transform.eulerAngles;
        ClinchPosFixBool = true;

        MiniGameBorderScript.StartStay_Clinch_Attacker(true);


    }

    #endregion

    /// <summary>
    /// Raises the player's DodgeChance to 100 and starts the coroutine that drops it to 0 after 0.6
    /// seconds.
    /// </summary>
    public void DodgeActiv()
    {
        PlayerAnimator.GetComponent<InputScript>().DodgeChance = 100;
        StartCoroutine(ActiveDodge());
    }
    IEnumerator ActiveDodge()
    {
        // The test is made once at the start, and DodgeActiv has just set the value, so it passes.
        // After the wait the value is zeroed whatever it has become meanwhile.
        if (PlayerAnimator.GetComponent<InputScript>().DodgeChance == 100)
        {
            // WaitForSeconds uses scaled time, so while timeScale is 0 the wait does not finish
            // until ContinueTime or other code restores time.
            yield return new WaitForSeconds(0.6f);
            PlayerAnimator.GetComponent<InputScript>().DodgeChance = 0;


        }
    }


    // Update is called once per frame
    void Update()
    {



        #region Timers
        // Cooldown countdown. Starting from 4.5, after 2 seconds the text reads 2.50 and the fill
        // is 2.5/3.5 ≈ 0.71. On the first frame at or below 0 the fill image is hidden and dodging
        // is allowed again.
        if (!YouCanDodgeAgain)
        {
            CD_Timer_Dodge -= Time.deltaTime;
            DodgeCD_Text.text = CD_Timer_Dodge.ToString("0.00");
            Filling_CD_Dodge.fillAmount = CD_Timer_Dodge / 3.5f;
            if (CD_Timer_Dodge <= 0)
            {
                Filling_CD_Dodge.gameObject.SetActive(false);
                YouCanDodgeAgain = true;
            }
        }

        if (!YouCanBlockAgain)
        {
            CD_Timer_Block -= Time.deltaTime;
            // Same countdown for block, but the text shows one decimal place instead of two.
            BlockCD_Text.text = CD_Timer_Block.ToString("0.0");
            Filling_CD_Block.fillAmount = CD_Timer_Block / 3.5f;
            if (CD_Timer_Block <= 0)
            {
                Filling_CD_Block.gameObject.SetActive(false);
                YouCanBlockAgain = true;
            }
        }


        // With ExtraBlockCounter 0, the block breaks once the HealthScript counter reaches 2. The
        // check runs every frame whether or not a block is up, and ResetBlock zeroes the counter,
        // so it fires once per crossing.
        if (PlayerAnimator.GetComponent<HealthScript>().BlockCounter2 >= 2 + ExtraBlockCounter)
        {
            ResetBlock();
        }
        if (BlockingUp)
        {
            // Half of the frame time is taken each frame, and the bar shows the timer directly,
            // clamped by Image to the 0–1 range.
            BlockTimer -= Time.deltaTime / 2;
            BlockBar.fillAmount = BlockTimer;
            if (BlockTimer <= 0)
            {
                ResetBlock();
            }
        }
        if (DodgeBool)
        {
			// While dodging, if layer 2 has sat in "New State" for more than 0.35 seconds,
			// DodgeStart is fired again to keep the dodge animation going for as long as the timer
			// runs.
			if (PlayerAnimator.GetCurrentAnimatorStateInfo(2).IsName("New State")) {
				waitABitDodgeF += Time.deltaTime;
				if (waitABitDodgeF > 0.35) {
					PlayerAnimator.SetTrigger("DodgeStart");
					waitABitDodgeF = 0;

				}

			}
            DodgeTimer -= Time.deltaTime/2;
            DodgeBar.fillAmount = DodgeTimer;
            if (DodgeTimer <= 0)
            {
                ResetDodge();

            }
        }
        // Copies DodgeBool to the other fighter's DummyDodgeActive every frame, so any value
        // written elsewhere, such as by key e below, lasts only until the next frame.
        if (DodgeBool)
        {
            OtherPlayerInputScript.DummyDodgeActive = true;
        }
        if (!DodgeBool)
        {
            OtherPlayerInputScript.DummyDodgeActive = false;
        }
        #endregion

        


        // Keys 1–4 go through the same punch methods as touch input. Keys 5–8 write Attack
        // directly, skipping the block and dodge reset and the alternation.
        if (Input.GetKeyDown("1")){TapJabHead();}
		if (Input.GetKeyDown("2")){SwipeR();}
		if (Input.GetKeyDown("3")){SwipeUP();}
		if (Input.GetKeyDown("4")){SwipeDown();}

		if (Input.GetKeyDown("5")) {PlayerAnimator.SetInteger("Attack", 5);}
		if (Input.GetKeyDown("6")) {PlayerAnimator.SetInteger("Attack", 6);}
		if (Input.GetKeyDown("7")) {PlayerAnimator.SetInteger("Attack", 7);}
		if (Input.GetKeyDown("8")) {PlayerAnimator.SetInteger("Attack", 8);}

		// These keys write Attack values 108 and 111–116 straight to the animator without any
		// reset.
		if (Input.GetKeyDown("y")) {PlayerAnimator.SetInteger("Attack", 108);}
		if (Input.GetKeyDown("x")) {PlayerAnimator.SetInteger("Attack", 115);}
		if (Input.GetKeyDown("c")) {PlayerAnimator.SetInteger("Attack", 116);}

		if (Input.GetKeyDown("v")) {PlayerAnimator.SetInteger("Attack", 111);}
		if (Input.GetKeyDown("b")) {PlayerAnimator.SetInteger("Attack", 112);}
		if (Input.GetKeyDown("n")) {PlayerAnimator.SetInteger("Attack", 113);}
		if (Input.GetKeyDown("m")) {PlayerAnimator.SetInteger("Attack", 114);}
		// Adds 30 to the opponent's CriticalCounter on each press.
		if (Input.GetKeyDown("space")){
			OtherPlayerAnimC.GetComponent<HealthScript>().CriticalCounter += 30;
		}
		if (ClinchPosFixBool) {
			// SmoothDamp with a 1.5-second smooth time, stopped after 1.5 seconds, covers most of
			// the gap without necessarily landing exactly on ClinchStayPos.
			PlayerAnimator.transform.position = Vector3.SmoothDamp(PlayerAnimator.transform.position,ClinchStayPos.transform.position,ref SmoothV,1.5f);
			SmoothF += Time.deltaTime;
			if (SmoothF > 1.5f) {ClinchPosFixBool = false;SmoothF = 0;}



		}

		// Key 0 sets GroundInt to 202 for the player and 201 for the opponent, then rewrites both
		// bodies' constraints.
		if (Input.GetKeyDown("0")) {PlayerAnimator.SetInteger("GroundInt",202);OtherPlayerAnimC.SetInteger("GroundInt",201);
			PlayerAnimator.gameObject.GetComponent<Rigidbody>().constraints = RigidbodyConstraints.None;
			OtherPlayerAnimC.gameObject.GetComponent<Rigidbody>().constraints = RigidbodyConstraints.None;

			// The None written just above is replaced within the same frame, so the net result is
			// FreezeRotation only.
			PlayerAnimator.gameObject.GetComponent<Rigidbody>().constraints = RigidbodyConstraints.FreezeRotation;
			OtherPlayerAnimC.gameObject.GetComponent<Rigidbody>().constraints = RigidbodyConstraints.FreezeRotation;

		}
        // Holding q raises BlockUp directly, without BlockingUp, the timer or the cooldown. The
        // break check above therefore does not lower this guard, but releasing q does.
        if (Input.GetKeyDown("q")) {
            PlayerAnimator.GetComponent<HealthScript>().BlockCounter2 = 0;
            PlayerAnimator.SetBool("BlockUp",true);
        }
        if (Input.GetKeyUp("q")) {
            PlayerAnimator.GetComponent<HealthScript>().BlockCounter2 =0;
            PlayerAnimator.SetBool("BlockUp",false);
        }
		// Each of the three ground buttons is enabled and turned white only when the player's
		// LookAtScript distance is strictly between 0.35 and 1.5 and the opponent's layer 2 is in
		// "New State". Otherwise the button is disabled and greyed.
		if (GroundBtnGO1) {
            // A button showing the clinch or clinch-knee sprite skips the PlayersInTheRing check.
            // At distance 1.0 with one player in the ring, a clinch button can light up while a
            // takedown button stays grey.
            if (PlayerAnimator.GetComponent<HealthScript>().ClinchImage == GroundBtnGO1.GetComponent<Image>().sprite || PlayerAnimator.GetComponent<HealthScript>().Clinch_Knee_Image == GroundBtnGO1.GetComponent<Image>().sprite)
            {
                if (PlayerAnimator.GetComponent<LookAtScript>().Distance > 0.35f && PlayerAnimator.GetComponent<LookAtScript>().Distance < 1.5f)
                {
                    if (OtherPlayerAnimC.GetCurrentAnimatorStateInfo(2).IsName("New State"))
                    {
                        if (GroundBtnGO1)
                        {
                            GroundBtnGO1.GetComponent<Button>().enabled = true;
                            GroundBtnGO1.GetComponent<Image>().color = Color.white;
                        }
                    }
                    else
                    {
                        if (GroundBtnGO1)
                        {
                            GroundBtnGO1.GetComponent<Button>().enabled = false;
                            GroundBtnGO1.GetComponent<Image>().color = Color.gray;
                        }
                    }
                }
                else
                {
                    if (GroundBtnGO1)
                    {
                        GroundBtnGO1.GetComponent<Button>().enabled = false;
                        GroundBtnGO1.GetComponent<Image>().color = Color.gray;
                    }
                }
            }
            else
            {
                // Non-clinch buttons also need MidPositionScript.PlayersInTheRing to equal 2.
                if (PlayerAnimator.GetComponent<LookAtScript>().Distance > 0.35f && PlayerAnimator.GetComponent<LookAtScript>().Distance < 1.5f && MidPositionScript.PlayersInTheRing == 2)
                {
                    if (OtherPlayerAnimC.GetCurrentAnimatorStateInfo(2).IsName("New State"))
                    {
                        if (GroundBtnGO1)
                        {
                            GroundBtnGO1.GetComponent<Button>().enabled = true;
                            GroundBtnGO1.GetComponent<Image>().color = Color.white;
                        }
                    }
                    else
                    {
                        if (GroundBtnGO1)
                        {
                            GroundBtnGO1.GetComponent<Button>().enabled = false;
                            GroundBtnGO1.GetComponent<Image>().color = Color.gray;
                        }
                    }
                }
                else
                {
                    if (GroundBtnGO1)
                    {
                        GroundBtnGO1.GetComponent<Button>().enabled = false;
                        GroundBtnGO1.GetComponent<Image>().color = Color.gray;
                    }
                }
            }
        }
		// Same rules for the second button.
		if (GroundBtnGO2) {
            if (PlayerAnimator.GetComponent<HealthScript>().ClinchImage == GroundBtnGO2.GetComponent<Image>().sprite || PlayerAnimator.GetComponent<HealthScript>().Clinch_Knee_Image == GroundBtnGO2.GetComponent<Image>().sprite)
            {
                if (PlayerAnimator.GetComponent<LookAtScript>().Distance > 0.35f && PlayerAnimator.GetComponent<LookAtScript>().Distance < 1.5f)
                {
                    if (OtherPlayerAnimC.GetCurrentAnimatorStateInfo(2).IsName("New State"))
                    {
                        if (GroundBtnGO2)
                        {
                            GroundBtnGO2.GetComponent<Button>().enabled = true;
                            GroundBtnGO2.GetComponent<Image>().color = Color.white;
                        }
                    }
                    else
                    {
                        if (GroundBtnGO2)
                        {
                            GroundBtnGO2.GetComponent<Button>().enabled = false;
                            GroundBtnGO2.GetComponent<Image>().color = Color.gray;
                        }
                    }
                }
                else
                {
                    if (GroundBtnGO2)
                    {
                        GroundBtnGO2.GetComponent<Button>().enabled = false;
                        GroundBtnGO2.GetComponent<Image>().color = Color.gray;
                    }
                }
            }
            else
            {
                if (PlayerAnimator.GetComponent<LookAtScript>().Distance > 0.35f && PlayerAnimator.GetComponent<LookAtScript>().Distance < 1.5f && MidPositionScript.PlayersInTheRing == 2)
                {
                    if (OtherPlayerAnimC.GetCurrentAnimatorStateInfo(2).IsName("New State"))
                    {
                        if (GroundBtnGO2)
                        {
                            GroundBtnGO2.GetComponent<Button>().enabled = true;
                            GroundBtnGO2.GetComponent<Image>().color = Color.white;
                        }
                    }
                    else
                    {
                        if (GroundBtnGO2)
                        {
                            GroundBtnGO2.GetComponent<Button>().enabled = false;
                            GroundBtnGO2.GetComponent<Image>().color = Color.gray;
                        }
                    }
                }

                else
                {
                    if (GroundBtnGO2)
                    {
                        GroundBtnGO2.GetComponent<Button>().enabled = false;
                        GroundBtnGO2.GetComponent<Image>().color = Color.gray;
                    }
                }
            }
        }
		// Same rules for the third button.
		if (GroundBtnGO3) {
            if (PlayerAnimator.GetComponent<HealthScript>().ClinchImage == GroundBtnGO3.GetComponent<Image>().sprite || PlayerAnimator.GetComponent<HealthScript>().Clinch_Knee_Image == GroundBtnGO3.GetComponent<Image>().sprite)
            {
                if (PlayerAnimator.GetComponent<LookAtScript>().Distance > 0.35f && PlayerAnimator.GetComponent<LookAtScript>().Distance < 1.5f)
                {
                    if (OtherPlayerAnimC.GetCurrentAnimatorStateInfo(2).IsName("New State"))
                    {
                        if (GroundBtnGO3)
                        {
                            GroundBtnGO3.GetComponent<Button>().enabled = true;
                            GroundBtnGO3.GetComponent<Image>().color = Color.white;
                        }
                    }
                    else
                    {
                        if (GroundBtnGO3)
                        {
                            GroundBtnGO3.GetComponent<Button>().enabled = false;
                            GroundBtnGO3.GetComponent<Image>().color = Color.gray;
                        }
                    }
                }
                else
                {
                    if (GroundBtnGO3)
                    {
                        GroundBtnGO3.GetComponent<Button>().enabled = false;
                        GroundBtnGO3.GetComponent<Image>().color = Color.gray;
                    }
                }
            }
            else
            {
                if (PlayerAnimator.GetComponent<LookAtScript>().Distance > 0.35f && PlayerAnimator.GetComponent<LookAtScript>().Distance < 1.5f && MidPositionScript.PlayersInTheRing == 2)
                {
                    if (OtherPlayerAnimC.GetCurrentAnimatorStateInfo(2).IsName("New State"))
                    {
                        if (GroundBtnGO3)
                        {
                            GroundBtnGO3.GetComponent<Button>().enabled = true;
                            GroundBtnGO3.GetComponent<Image>().color = Color.white;
                        }
                    }
                    else
                    {
                        if (GroundBtnGO3)
                        {
                            GroundBtnGO3.GetComponent<Button>().enabled = false;
                            GroundBtnGO3.GetComponent<Image>().color = Color.gray;
                        }
                    }
                }
                else
                {
                    if (GroundBtnGO3)
                    {
                        GroundBtnGO3.GetComponent<Button>().enabled = false;
                        GroundBtnGO3.GetComponent<Image>().color = Color.gray;
                    }
                }
            }
        }
		// Key r forces a trip takedown without advancing the TakeDownList counter, and key t calls
		// the Tackle script's Submission1.
		if (Input.GetKeyDown("r")) { GroundFunction_TripTakedown(); }
		if (Input.GetKeyDown("t")) { PlayerAnimator.GetComponent<Tackle>().Submission1(); }
		// Key e raises DummyDodgeActive, but the copy at the top of the next Update overwrites it
		// with DodgeBool.
		if (Input.GetKeyDown("e")) { OtherPlayerInputScript.DummyDodgeActive = true; }
		if (Input.GetKeyUp("e")) {OtherPlayerInputScript.DummyDodgeActive = false;}
						
			



		// Keys a, w, d and s set the step bools on key press and clear them on release.
		if (Input.GetKeyDown("a")){PlayerAnimator.SetBool("StepBackward",true);	}
		if (Input.GetKeyDown("w")){PlayerAnimator.SetBool("StepLeft",true);	}
		if (Input.GetKeyDown("d")){PlayerAnimator.SetBool("StepForward",true);	}
		// Checked every frame: closer than 0.75 clears StepForward even while d is held. Because d
		// sets it only on key press, stepping forward does not resume until d is pressed again.
		if (PlayerAnimator.GetComponent<LookAtScript>().Distance < 0.75f) {PlayerAnimator.SetBool("StepForward",false);}		
		if (Input.GetKeyDown("s")){PlayerAnimator.SetBool("StepRight",true);	}
		if (Input.GetKeyUp("a")){PlayerAnimator.SetBool("StepBackward",false);	}
		if (Input.GetKeyUp("w")){PlayerAnimator.SetBool("StepLeft",false);	}
		if (Input.GetKeyUp("d")){PlayerAnimator.SetBool("StepForward",false);	}
		if (Input.GetKeyUp("s")){PlayerAnimator.SetBool("StepRight",false);	}


	}



}

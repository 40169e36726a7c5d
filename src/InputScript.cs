/*
 * Runs one fighter's attacks, dodges and super buttons: UI buttons and animation events call its
 * public methods, which set parameters on its own Animator and on the opponent's Animator and
 * HealthScript reached through OtherPlayerAnimC. AttackFunction charges stamina, arms one hand's
 * collider and loads the opponent with knockout value, hit zone, sound and damage; PassivFunction
 * later turns the stored AttackInt_Passiv into the opponent's reaction. SendDodge may make the
 * opponent dodge first, leaving SuccesfullDodge set until AttackFunction clears it. NoDodgeCounter
 * and NoEnergyCounter waive dodges and stamina charges for a few calls after a super move, and
 * FixedUpdate greys out super buttons when layer and block states forbid them.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using UnityEngine.UI;

public class InputScript : MonoBehaviour {

    /// <summary>
    /// When true, StaminaCostPunch charges 2 less per move: a cost of 10 takes 8.
    /// </summary>
    public bool ReducedStaminaCoost_Bool;

	/// <summary>
	/// Indexed directly by attack ID. IDs 1 to 27 read the same index, and IDs 100 to 116 read
	/// index ID minus 72 (105 reads 33), so AttackFunction needs at least 45 entries.
	/// </summary>
	public List<Moves> MoveList;
	public int RoundHits;
	/// <summary>
	/// Super-button slots. While a slot holds the same object as the matching SuperPunchBtn,
	/// FixedUpdate leaves that button's colour and enabled state alone; SuperBtn1 and SuperBtn2
	/// null the slot here and on ControllerScript after use.
	/// </summary>
	public GameObject GroundBtnGO1, GroundBtnGO2, GroundBtnGO3;

	/// <summary>
	/// Of these, AttackFunction works with the two hands: it disarms both before arming the one a
	/// move uses, and the end-of-attack events clear their HitCheckBool.
	/// </summary>
	public HitScript MyRightHand, MyLeftHand, MyRightLegLow, MyLeftLegLow;
	public Animator PlayerAnimator;
	public float BlockChanceF;
	public int TotalBlocks, TotalKicks, TotalPunches, TotalPunchesStarted, TotalKicksStarted;

	public AudioClip GroundKOSound;
	public GameObject KnockDownSoundGO;


	/// <summary>
	/// Percentage from 0 to 100. SendDodge reads DodgeChance from the opponent's InputScript, not
	/// from this field, when rolling whether the opponent dodges.
	/// </summary>
	public float DodgeChance;
	public bool NoPunchesKnockedOn;

	private float SpeedF1, SpeedF2;
	public AudioClip SlowMotionSound;


	/// <summary>
	/// Set by SendDodge when the opponent dodges. AttackFunction then skips arming a hand for moves
	/// 1 to 6 and clears the flag at its end, so one dodge cancels one attack.
	/// </summary>
	public bool SuccesfullDodge;
	/// <summary>
	/// Dodge lock, set after a dodge and cleared 0.4 s later by NotMoreDodges, so dodges cannot
	/// chain faster than that.
	/// </summary>
	private bool NotSoMuchDodges;

	public LookAtScript LookAtScript;
	public bool YouCanCounterBool;

	public bool AI_Bool;
	public AICombat AI_CombatScript;
	public bool Multiplayerbool;
	/// <summary>
	/// The opponent's Animator; its GameObject also supplies the opponent's HealthScript and
	/// InputScript, fetched with GetComponent on each use.
	/// </summary>
	public Animator OtherPlayerAnimC;
	
	
	/// <summary>
	/// HittedEnemyBool is consumed by GotHitted2; NoEventBool, while true, keeps the super buttons
	/// greyed in FixedUpdate.
	/// </summary>
	public bool HittedEnemyBool, NoEventBool;

	/// <summary>
	/// Seconds spent in the idle state at range, accumulated in FixedUpdate.
	/// </summary>
	private float IdleTimer;

	/// <summary>
	/// Lets SendDodge make the opponent dodge without the chance roll or the block-state check.
	/// </summary>
	public bool DummyDodgeActive;
	
	/// <summary>
	/// One image per combo step. ShowComboImg2 shows ComboImgs[ComboCounter - 1], so ComboCounter
	/// must not exceed the array length.
	/// </summary>
	public Image[] ComboImgs;
	
	public HealthScript HealthScript;
	
	public GameObject SuperPunchBtn1, SuperPunchBtn2, SuperPunchBtn3;
	public int SuperPunchAvaibleCounter;

	private int SuperPunchCounter;
	public Controller ControllerScript;
	private int SuperBtn1Counter;
	
	/// <summary>
	/// Choose what SuperBtn1 and SuperBtn2 do: 1 super punch, 2 super kick, 3
	/// ControllerScript.GroundTakeDowns, 4 ControllerScript.ClinchFunction, 5
	/// ControllerScript.Clinch_Knee_Kick. Each press resets the value to 0.
	/// </summary>
	public int SuperBtn1Int, SuperBtn2Int;
	
	/// <summary>
	/// Counts down by one per SendDodge call, which does nothing until it reaches 0 or less.
	/// Nothing in SendDodge resets it, so afterwards it keeps falling below zero and every call
	/// proceeds.
	/// </summary>
	public int NoDodgeCounter;
	
	/// <summary>
	/// ComboBool marks a combo in progress and ComboCounter picks its image; both are cleared by
	/// TunrOFCombo and by DelayTurnOffMissingCombo.
	/// </summary>
	public bool ComboBool;
	public int ComboCounter;
	
	private int Check_Activ_PunchesInt;
	
	
	public List<int> HardKickList = new List<int>();
	
	
	/// <summary>
	/// Indices into SuperPunchesF for super buttons 1 to 3; the entry found there becomes the
	/// Animator's Attack value.
	/// </summary>
	public int Punch_ID1, Punch_ID2, Punch_ID3;
	
	/// <summary>
	/// Base damage per attack ID, scaled by stamina in AttackFunction. IDs at or past its Count
	/// fall back to entry 2 unscaled, so it needs at least three entries.
	/// </summary>
	public List<float> AttackListDmg2 = new List<float>();
	
	public List<int> SuperPunchesF = new List<int>();
	
	public int SuperKicksAvaibleCounter;
	public int SuperKicksCounter;
	private int Check_Activ_KicksInt;
	
	/// <summary>
	/// Indices into SuperKicksF, used the same way Punch_ID1 to Punch_ID3 index SuperPunchesF.
	/// </summary>
	public int Kick_ID1, Kick_ID2, Kick_ID3;
	
	public List<int> SuperKicksF = new List<int>();
	
	public AudioClip PunchSound1, PunchSound3Body, KickSound1, KickSound2, ComboSound;
	

	public bool NotBetweenTheRounds;
	
	/// <summary>
	/// Counts down on each StaminaCostPunch call, and a move is charged only once it is 0 or less.
	/// Setting it to 3 waives the next two charges: 3 to 2, 2 to 1, then 1 to 0 charges.
	/// </summary>
	public int NoEnergyCounter;
	/// <summary>
	/// True for 0.25 s after a charge, so any charge due in that window is skipped.
	/// </summary>
	private bool EnergyLossLocked;
	
	/// <summary>
	/// While set, every attack raises ComboThroughCounter and the third schedules
	/// DelayTurnOffMissingCombo, which clears this flag after 0.25 s. It also lets SlowMotionVoid
	/// apply the 0.4 speed.
	/// </summary>
	public bool ComboMissedBool;
	public int ComboThroughCounter;
	/// <summary>
	/// Last ID passed to AttackFunction, stored before the fold of IDs above 200; PassivFunction
	/// uses it to tell punches (12 or below) from kicks.
	/// </summary>
	private int MyLastAttackInt;
	/// <summary>
	/// False until the first attack after a super kick; that attack's ID is then written once to
	/// the opponent's ComboInt.
	/// </summary>
	public bool FirstComboAttackBool;
	
	/// <summary>
	/// Hit-reaction ID chosen by the last AttackFunction case; PassivFunction copies it into the
	/// opponent's Passiv parameter. A dodged move 1 to 6 leaves the previous value in place.
	/// </summary>
	public int AttackInt_Passiv;
	/// <summary>
	/// While true, PassivFunction skips setting Passiv; it is cleared at the end of every
	/// PassivFunction call.
	/// </summary>
	private bool NoPassivOnDodge;


	/// <summary>
	/// An argument of 1 slows both fighters to 0.15 and plays SlowMotionSound. Any other value
	/// slows both to 0.4 with ComboSound, but only while ComboMissedBool is set; otherwise nothing
	/// changes.
	/// </summary>
	public void  SlowMotionVoid ( int SlowMotionPunch  ){
		if(SlowMotionPunch == 1){
            HealthScript.SpeedReducedMultiplierF = 0.15f;
			// The opponent's HealthScript gets the same multiplier so both fighters slow together.
			OtherPlayerAnimC.GetComponent<HealthScript>().SpeedReducedMultiplierF = 0.15f;

            if (SlowMotionSound){
			    GetComponent<AudioSource> ().PlayOneShot(SlowMotionSound);
            }

		}else if( ComboMissedBool ){
            HealthScript.SpeedReducedMultiplierF = 0.4f;
            OtherPlayerAnimC.GetComponent<HealthScript>().SpeedReducedMultiplierF = 0.4f;

            if (ComboSound){
			    GetComponent<AudioSource> ().PlayOneShot(ComboSound);
            }
		}
		
	}
	
	
	/// <summary>
	/// Restores speed 1 for both fighters whatever the argument, undoing either SlowMotionVoid
	/// case.
	/// </summary>
	public void  SlowMotionEnd ( int SlowMotionPunch  ){
		
        HealthScript.SpeedReducedMultiplierF = 1f;
        OtherPlayerAnimC.GetComponent<HealthScript>().SpeedReducedMultiplierF = 1f;

	}

    void Start ()
    {
    }

    /// <summary>
    /// Releases the dodge lock 0.4 s after a dodge.
    /// </summary>
    IEnumerator NotMoreDodges()
    {
        yield return new WaitForSeconds(0.4f);
        NotSoMuchDodges = false;

    }

    /// <summary>
    /// Decides whether the opponent dodges the attack this fighter is starting. There are two
    /// routes: a chance roll for scripts with AI_Bool false, and the DummyDodgeActive route, which
    /// needs no roll. Either route triggers Dodge1 to Dodge3 on the opponent by DodgeInt, sets
    /// SuccesfullDodge and takes the 0.4 s lock.
    /// </summary>
    public void SendDodge(int DodgeInt)
    {

        NoDodgeCounter--;

        if (NoDodgeCounter <= 0)
        {

            if (NotSoMuchDodges == false)
            {

                // Integer Random.Range excludes 10000, so DodgeRoll runs from 0 to 99.99 in steps of
                // 0.01. DodgeChance works as a percentage: a value of 25 dodges when DodgeRoll < 25, a
                // 25% chance.
                float DodgeRoll = Random.Range(0, 10000);
                DodgeRoll = DodgeRoll / 100;

                // The roll route runs only for scripts with AI_Bool false.
                if (AI_Bool == false)
                {

                    // Example: an opponent DodgeChance of 30 with DodgeRoll 12.5 dodges; DodgeRoll
                    // 45.2 does not and clears SuccesfullDodge.
                    if (OtherPlayerAnimC.gameObject.GetComponent<InputScript>().DodgeChance > DodgeRoll)
                    {

                        // The opponent must be in NoBlock on layer 4 and closer than 1.85;
                        // otherwise the attempt fails without taking the lock.
                        if (OtherPlayerAnimC.GetCurrentAnimatorStateInfo(4).IsName("NoBlock") && GetComponent<LookAtScript>().Distance < 1.85f)
                        {
                            // The opponent may dodge only while its own Attack parameter is 12 or
                            // less; its attack is then cleared and forced to ExitAnim. A larger
                            // value skips the dodge but still takes the lock below.
                            if (OtherPlayerAnimC.GetComponent<Animator>().GetInteger("Attack") <= 12)
                            {

                                // Layer 1 weight drops to 0.35 for the dodge; PassivFunction later
                                // sets this weight to 0.5 or 1 on a hit.
                                OtherPlayerAnimC.GetComponent<Animator>().SetLayerWeight(1, 0.35f);

                                // A DodgeInt other than 1 to 3 sets no trigger but still counts as
                                // a successful dodge.
                                if (DodgeInt == 1)
                                {
                                    OtherPlayerAnimC.SetTrigger("Dodge1");
                                }

                                if (DodgeInt == 2)
                                {
                                    OtherPlayerAnimC.SetTrigger("Dodge2");
                                }

                                if (DodgeInt == 3)
                                {
                                    OtherPlayerAnimC.SetTrigger("Dodge3");
                                }

                                SuccesfullDodge = true;

                                OtherPlayerAnimC.GetComponent<Animator>().SetInteger("Attack", 0);
                                OtherPlayerAnimC.GetComponent<Animator>().Play("ExitAnim");

                            }
                            // The lock sits outside the Attack check, so any success on range and
                            // block state locks dodges for 0.4 s.
                            NotSoMuchDodges = true;

                            StartCoroutine(NotMoreDodges());

                        }
                        else
                        {
                            SuccesfullDodge = false;
                        }

                    }
                    else
                    {
                        SuccesfullDodge = false;
                    }

                }
            }

            // Runs after the roll route and only if that route did not just take the lock. It
            // needs only range 1.7 and an opponent Attack of 12 or less, and leaves the opponent's
            // Attack and animation state alone.
            if (DummyDodgeActive == true && NotSoMuchDodges == false)
            {

                if (GetComponent<LookAtScript>().Distance < 1.7f)
                {
                    if (OtherPlayerAnimC.GetComponent<Animator>().GetInteger("Attack") <= 12)
                    {

                        OtherPlayerAnimC.GetComponent<Animator>().SetLayerWeight(1, 0.35f);

                        if (DodgeInt == 1)
                        {
                            OtherPlayerAnimC.SetTrigger("Dodge1");
                        }

                        if (DodgeInt == 2)
                        {
                            OtherPlayerAnimC.SetTrigger("Dodge2");
                        }

                        if (DodgeInt == 3)
                        {
                            OtherPlayerAnimC.SetTrigger("Dodge3");
                        }

                        SuccesfullDodge = true;

                        Debug.Log("DODGE");

                        NotSoMuchDodges = true;

                        StartCoroutine(NotMoreDodges());
                    }

                }
                else
                {
                    // Out of range clears the flag; in range with Attack above 12 leaves it as it
                    // was.
                    SuccesfullDodge = false;
                }
            }

        }


    }
    
    /// <summary>
    /// Zeroes DodgeInt on this fighter's Animator; the dodge triggers in SendDodge go to the
    /// opponent instead.
    /// </summary>
    public void CancledDodge(){
		PlayerAnimator.SetInteger("DodgeInt", 0);
	}

    public void KnockDown_SoundF(){
        // The clip is assigned before Play, so the knock-down object plays GroundKOSound whatever
        // it held before.
        KnockDownSoundGO.GetComponent<AudioSource>().clip = GroundKOSound;
	    KnockDownSoundGO.GetComponent<AudioSource>().Play();
	}

	
	/// <summary>
	/// Clears all eight step flags together, whichever one started the move.
	/// </summary>
	public void EndOfMovement(){
		PlayerAnimator.SetBool("StepForward", false );
		PlayerAnimator.SetBool("StepBackward", false );
		PlayerAnimator.SetBool("StepRight", false );
		PlayerAnimator.SetBool("StepLeft", false );
		PlayerAnimator.SetBool("BigStepBackward", false );
		PlayerAnimator.SetBool("BigStepForward", false );
		PlayerAnimator.SetBool("BigStepLeft", false );
		PlayerAnimator.SetBool("BigStepRight", false );
	}
	
	public void ResetInputScript(){
	}
	
	/// <summary>
	/// Example: neededDistance 1.5 and a Distance of 1.2 set distance to 0 (in range); 1.5 or more
	/// sets 1. Distance comes from the LookAtScript on PlayerAnimator's GameObject.
	/// </summary>
	public void CheckDistance( float neededDistance ){
		if(PlayerAnimator.gameObject.GetComponent<LookAtScript>().Distance < neededDistance){
			PlayerAnimator.SetFloat("distance", 0f );
		}else{
			PlayerAnimator.SetFloat("distance", 1f );
		}
	}
	
	public void EndOfEtnry(){
		GetComponent<Animator>().SetBool("StartFight", false );
	}
	
	/// <summary>
	/// Zeroes both KO and EndingInt on this fighter's Animator.
	/// </summary>
	public void EndingEnd(){
		GetComponent<Animator>().SetInteger("KO", 0 );
		GetComponent<Animator>().SetInteger("EndingInt", 0 );
	}


	/// <summary>
	/// Ends an attack: zeroes Attack, clears both hands' HitCheckBool and clears the opponent
	/// hit-zone flags that AttackFunction set. Hand colliders and objects stay as they are until
	/// the next AttackFunction disarms them.
	/// </summary>
	public void EndOfAttack2(){
		PlayerAnimator.SetInteger("Attack", 0 );
		MyLeftHand.HitCheckBool = false;
		MyRightHand.HitCheckBool = false;

		OtherPlayerAnimC.GetComponent<HealthScript>().LeftEyeBool  = false;
		OtherPlayerAnimC.GetComponent<HealthScript>().RightEyeBool  = false;
		OtherPlayerAnimC.GetComponent<HealthScript>().NoseBool  = false;
		OtherPlayerAnimC.GetComponent<HealthScript>().LeftBodyBool  = false;
		OtherPlayerAnimC.GetComponent<HealthScript>().RightBodyBool  = false;
	}

    /// <summary>
    /// Clears only the hand flags and leaves Attack untouched.
    /// </summary>
    public void EndOfHitTrigger()
    {
        MyLeftHand.HitCheckBool = false;
        MyRightHand.HitCheckBool = false;
    }
	
	/// <summary>
	/// Same as EndOfHitTrigger, plus zeroing this fighter's Passiv reaction.
	/// </summary>
	public void EndOfPassiv(){
		PlayerAnimator.SetInteger("Passiv", 0 );
		MyLeftHand.HitCheckBool = false;
		MyRightHand.HitCheckBool = false;
	}
	

	
	public void YouCanCounter(){
		YouCanCounterBool = true;
	}
	
	public void BlockBreaker(){
		PlayerAnimator.SetBool("BlockBreaker", false );
	}
	/// <summary>
	/// For scripts with AI_Bool false this asks AI_CombatScript for a random block; BodyBlockBool
	/// does the same.
	/// </summary>
	public void HeadBlockBool(){
		if(AI_Bool == false){
			AI_CombatScript.RandomBlock();
		}
	}
	/// <summary>
	/// Like HeadBlockBool, but also requires Multiplayerbool.
	/// </summary>
	public void MultiplayerBlock(){
		if(AI_Bool == false && Multiplayerbool == true){
			AI_CombatScript.RandomBlock();
		}
	}
	
	public void BodyBlockBool(){
		if(AI_Bool == false){
			AI_CombatScript.RandomBlock();
		}
	}
	
	public void EndOFKO(){
		PlayerAnimator.SetInteger("KO", 0 );
	}
	


	/// <summary>
	/// Zeroes both Block and Attack, then clears the hand flags.
	/// </summary>
	public void EndOfBlock(){
        PlayerAnimator.SetInteger("Block", 0 );
		PlayerAnimator.SetInteger("Attack", 0 );
		MyLeftHand.HitCheckBool = false;
		MyRightHand.HitCheckBool = false;
	}	
	
	/// <summary>
	/// Runs PassivFunction at most once each time HittedEnemyBool is set, because the flag is
	/// cleared right after; repeated events for the same hit do nothing.
	/// </summary>
	public void GotHitted2(){
		if(HittedEnemyBool){
			PassivFunction();
			HittedEnemyBool = false;
		}
	}
	
	
	public void HardBreakFalse(){
		PlayerAnimator.SetBool("HardBreak", false );
	}
	
	/// <summary>
	/// Picks one of five idle blends. Example: f = 2.7 gives i = 2 and IdleFloat 0.5. The float
	/// Random.Range includes 400, so i = 4 and IdleFloat 1 come only from that exact value.
	/// </summary>
	public void IdleEnd(){

		float f = Random.Range( 0f, 400f ) / 100f;
		
		int i = (int)f;
		
		if( i == 0){
			PlayerAnimator.SetFloat("IdleFloat", 0f );
		}
		
		if( i == 1){
			PlayerAnimator.SetFloat("IdleFloat", 0.25f );
		}
		
		if( i == 2){
			PlayerAnimator.SetFloat("IdleFloat", 0.5f );
		}
		
		if( i == 3){
			PlayerAnimator.SetFloat("IdleFloat", 0.75f );
		}
		if( i == 4){
			PlayerAnimator.SetFloat("IdleFloat", 1f );
		}
	}
	
	/// <summary>
	/// Each physics step ticks the idle timer and greys or restores the super buttons.
	/// </summary>
	void FixedUpdate(){

		// The idle timer runs only while the fighters are more than 1.25 apart and layer 0 is in
		// idle; at closer range it holds its value.
		if (LookAtScript.Distance > 1.25f) {
		
			if (PlayerAnimator.GetCurrentAnimatorStateInfo (0).IsName ("idle")) {			
				// Inside FixedUpdate, Time.deltaTime gives the fixed step length.
				IdleTimer += Time.deltaTime;

				// After more than 0.75 s in idle, IdleInt is set to 1 and the count restarts.
				if (IdleTimer > 0.75f) {
					PlayerAnimator.SetInteger ("IdleInt", 1);
					IdleTimer = 0f;
				}

				if (AI_Bool == true && IdleTimer > 0.75f) {
					PlayerAnimator.SetInteger ("IdleInt", 1);
					IdleTimer = 0f;
				}

			}
	    }

        // Super buttons are usable only with layer 3 in New State, BlockUp off, layer 4 in NoBlock
        // and NoEventBool false; every other case greys and disables them. Buttons are touched
        // only for scripts with AI_Bool false, and each one is skipped while its GroundBtnGO slot
        // holds that same object.
        if (PlayerAnimator.GetCurrentAnimatorStateInfo(3).IsName("New State") && PlayerAnimator.GetBool("BlockUp") == false)
        {
            if (PlayerAnimator.GetCurrentAnimatorStateInfo(4).IsName("NoBlock") && NoEventBool == false)
            {

                if (AI_Bool == false)
                {

                    if (GroundBtnGO1 != SuperPunchBtn1)
                    {
                        SuperPunchBtn1.GetComponent<Image>().color = Color.white;
                        SuperPunchBtn1.GetComponent<Button>().enabled = true;
                    }

                    if (GroundBtnGO2 != SuperPunchBtn2)
                    {
                        SuperPunchBtn2.GetComponent<Image>().color = Color.white;
                        SuperPunchBtn2.GetComponent<Button>().enabled = true;
                    }

                    if (GroundBtnGO3 != SuperPunchBtn3)
                    {
                        SuperPunchBtn3.GetComponent<Button>().enabled = true;
                        SuperPunchBtn3.GetComponent<Image>().color = Color.white;
                    }
                }


            }
            else
            {

                if (AI_Bool == false)
                {

                    if (GroundBtnGO1 != SuperPunchBtn1)
                    {
                        SuperPunchBtn1.GetComponent<Image>().color = Color.gray;
                        SuperPunchBtn1.GetComponent<Button>().enabled = false;
                    }

                    if (GroundBtnGO2 != SuperPunchBtn2)
                    {
                        SuperPunchBtn2.GetComponent<Image>().color = Color.gray;
                        SuperPunchBtn2.GetComponent<Button>().enabled = false;
                    }

                    if (GroundBtnGO3 != SuperPunchBtn3)
                    {
                        SuperPunchBtn3.GetComponent<Button>().enabled = false;
                        SuperPunchBtn3.GetComponent<Image>().color = Color.gray;
                    }
                }

            }
        }
        else
        {
            if (AI_Bool == false)
            {

                if (GroundBtnGO1 != SuperPunchBtn1)
                {
                    SuperPunchBtn1.GetComponent<Image>().color = Color.gray;
                    SuperPunchBtn1.GetComponent<Button>().enabled = false;
                }

                if (GroundBtnGO2 != SuperPunchBtn2)
                {
                    SuperPunchBtn2.GetComponent<Image>().color = Color.gray;
                    SuperPunchBtn2.GetComponent<Button>().enabled = false;
                }

                if (GroundBtnGO3 != SuperPunchBtn3)
                {
                    SuperPunchBtn3.GetComponent<Button>().enabled = false;
                    SuperPunchBtn3.GetComponent<Image>().color = Color.gray;
                }
            }

        }
    }
	
	
	
	public void CheckGeneration(){

	}
	
	/// <summary>
	/// Runs the action chosen by SuperBtn1Int, then hides the button and resets SuperBtn1Int to 0,
	/// so a second press runs no action until SuperBtn1Int is set again.
	/// </summary>
	public void SuperBtn1(){
		
		
		if( AI_Bool == false){
			// A player's super press skips dodge logic for the next two SendDodge calls; the third
			// runs it.
			NoDodgeCounter = 3;
		}
		
		if(SuperBtn1Int == 1){
			SuperPunchesFunc( 1 );
			// With the slot cleared here and on ControllerScript, FixedUpdate manages
			// SuperPunchBtn1 like the other buttons again.
			GetComponent<InputScript>().GroundBtnGO1 = null;
			ControllerScript.GroundBtnGO1 = null;
		}
		
		if(SuperBtn1Int == 2){
		
			SuperHardKicksFunc( 1 );
			GetComponent<InputScript>().GroundBtnGO1 = null;
			ControllerScript.GroundBtnGO1 = null;
			FirstComboAttackBool = false;
			ComboBool = true;
			ComboMissedBool = true;
		}
		
		if(SuperBtn1Int == 3){
			ControllerScript.GroundTakeDowns();
			GetComponent<InputScript>().GroundBtnGO1 = null;
			ControllerScript.GroundBtnGO1 = null;
		}
		
		if(SuperBtn1Int == 4){
			ControllerScript.ClinchFunction();
			GetComponent<InputScript>().GroundBtnGO1 = null;
			ControllerScript.GroundBtnGO1 = null;
		}
		
		if(SuperBtn1Int == 5){
		    ControllerScript.Clinch_Knee_Kick();
		    GetComponent<InputScript>().GroundBtnGO1 = null;
			ControllerScript.GroundBtnGO1 = null;
		}
        

		if( SuperBtn1Counter > 0 ){
			SuperPunchBtn1.SetActive( true );
			SuperBtn1Counter = SuperBtn1Counter - 1;
		}


		SuperBtn1Int = 0;
		SuperPunchBtn1.SetActive( false );
		
	}
	
	
	/// <summary>
	/// Same dispatch as SuperBtn1 for the second button, using SuperBtn2Int and slot 2, without a
	/// counter.
	/// </summary>
	public void SuperBtn2(){
		
		if( AI_Bool == false){
			// As in SuperBtn1, a NoDodgeCounter of 3 holds off the next two SendDodge calls on this script.
			NoDodgeCounter = 3;
		}
		
		if(SuperBtn2Int == 1){
			SuperPunchesFunc( 2 );
			GetComponent<InputScript>().GroundBtnGO2 = null;
			ControllerScript.GroundBtnGO2 = null;
		}
		
		if(SuperBtn2Int == 2){
			SuperHardKicksFunc( 2 );
			GetComponent<InputScript>().GroundBtnGO2 = null;
			ControllerScript.GroundBtnGO2 = null;
			FirstComboAttackBool = false;
			ComboBool = true;
			ComboMissedBool = true;
		}
		
		if(SuperBtn2Int == 3){
			ControllerScript.GroundTakeDowns();
			GetComponent<InputScript>().GroundBtnGO2 = null;
			ControllerScript.GroundBtnGO2 = null;
		}		
		
		if(SuperBtn2Int == 4){
			ControllerScript.ClinchFunction();
			GetComponent<InputScript>().GroundBtnGO2 = null;
			ControllerScript.GroundBtnGO2 = null;
		}
		
		if(SuperBtn2Int == 5){
            ControllerScript.Clinch_Knee_Kick();
			GetComponent<InputScript>().GroundBtnGO2 = null;
			ControllerScript.GroundBtnGO2 = null;
		}
		
		SuperBtn2Int = 0;
		SuperPunchBtn2.SetActive( false );
	}
	
	public void SuperBtn3(){
		
	}

	
	////////////////////
	/// SuperPunches ///
	////////////////////

	
	public void SuperPunchesFunc( int btnPressed ){

		// Starts the super punch in slot btnPressed (1 to 3). For scripts with AI_Bool true that
		// are not idle, the running attack is cancelled first, and EndOfAttack2 runs if layer 2 is
		// in New State.
		if( PlayerAnimator.GetCurrentAnimatorStateInfo(0).IsName("idle") == false){
			if( AI_Bool == true){
				
				PlayerAnimator.SetInteger("Attack", 0 );
				
				if(PlayerAnimator.GetCurrentAnimatorStateInfo(2).IsName("New State")){
					GetComponent<InputScript>().EndOfAttack2();
				}
				
				// 3 waives the next two stamina charges; each slot branch below sets it again.
				NoEnergyCounter = 3;
			}
		}
		
		// Block is dropped before the attack is set; a btnPressed outside 1 to 3 only drops the
		// block.
		PlayerAnimator.SetBool("BlockUp", false );
		
		if( btnPressed == 1){
			// Example: Punch_ID1 = 2 with SuperPunchesF = {3, 5, 104} sets Attack to 104.
			PlayerAnimator.SetInteger("Attack", SuperPunchesF[Punch_ID1] );
			NoEnergyCounter = 3;
		}
		
		if( btnPressed == 2){
			PlayerAnimator.SetInteger("Attack", SuperPunchesF[Punch_ID2] );
			NoEnergyCounter = 3;
		}
		
		if( btnPressed == 3){
			PlayerAnimator.SetInteger("Attack", SuperPunchesF[Punch_ID3] );
			NoEnergyCounter = 3;
		}
		
	}
	
	
	
	
	/// <summary>
	/// Super-kick counterpart of SuperPunchesFunc. It reads SuperKicksF through Kick_ID1 to
	/// Kick_ID3, waives no stamina, and always starts a fresh combo.
	/// </summary>
	public void SuperHardKicksFunc( int BtnPressed ){
		
		if( GetComponent<Animator>().GetCurrentAnimatorStateInfo(0).IsName("idle") == false){
			if( AI_Bool == true){
				
				PlayerAnimator.SetInteger("Attack", 0 );
				
				if(GetComponent<Animator>().GetCurrentAnimatorStateInfo(2).IsName("New State")){
					GetComponent<InputScript>().EndOfAttack2();
				}
				
			}
		}
		
		PlayerAnimator.SetBool("BlockUp", false );
		
		if( BtnPressed == 1){
			PlayerAnimator.SetInteger("Attack", SuperKicksF[Kick_ID1] );
		}
		
		if( BtnPressed == 2){
			PlayerAnimator.SetInteger("Attack", SuperKicksF[Kick_ID2] );
		}
		
		if( BtnPressed == 3){
            PlayerAnimator.SetInteger("Attack", SuperKicksF[Kick_ID3] );
        }	
		// Opens a combo tracked for misses: the next attack records its ID as the opponent's
		// ComboInt, and the restarted counter makes the third attack schedule
		// DelayTurnOffMissingCombo.
		FirstComboAttackBool = false;
		ComboBool = true;
		ComboMissedBool = true;
		ComboThroughCounter = 0;
		
	}
	
	/// <summary>
	/// Sets Attack 15 directly, with no combo flags or stamina waiver, and hides the third super
	/// button.
	/// </summary>
	public void HighKick(){
		PlayerAnimator.SetInteger("Attack", 15 );
		SuperPunchBtn3.SetActive( false );
	}
	
	
	/// <summary>
	/// Blocks stamina charges for 0.25 s. The flag is set before the first yield, so it is already
	/// true when StartCoroutine returns.
	/// </summary>
	IEnumerator DontLooeAgainSoFast(){
		
		EnergyLossLocked = true;
		
		yield return new WaitForSeconds( 0.25f );
		
		EnergyLossLocked = false;
	}

    /// <summary>
    /// Ends the combo at once; for scripts with AI_Bool false the images stay up for 1 s before
    /// DelayTurnOff hides them.
    /// </summary>
    public void TunrOFCombo()
    {


        if (AI_Bool == false)
        {
            ComboCounter = 0;
            ComboBool = false;
            StartCoroutine(DelayTurnOff());

        }
        else
        {

            ComboCounter = 0;
            ComboBool = false;

        }
            
	}
		
	/// <summary>
	/// Shows the single image for the current combo step. Example: ComboCounter 3 hides all and
	/// shows ComboImgs[2]. Nothing changes when ComboBool is false or ComboCounter is 0.
	/// </summary>
	public void ShowComboImg2(){
		if( AI_Bool == false){
			if( ComboBool && ComboCounter > 0 ){
				
				for( int i = 0; i < ComboImgs.Length; i++){
					ComboImgs[i].gameObject.SetActive( false );
				}
				
				ComboImgs[ComboCounter - 1].gameObject.SetActive( true );
				
			}
		}
	}

    /// <summary>
    /// Hides every combo image after 1 s, whatever the combo state is by then.
    /// </summary>
    IEnumerator DelayTurnOff()
    {
        yield return new WaitForSeconds(1f);

        for (int i = 0; i < ComboImgs.Length; i++)
        {
            ComboImgs[i].gameObject.SetActive(false);
        }

    }

    /// <summary>
    /// Runs 0.25 s after the third counted attack: clears ComboMissedBool and, if a combo is still
    /// on, ends it and hides the images.
    /// </summary>
    IEnumerator DelayTurnOffMissingCombo()
    {
        yield return new WaitForSeconds(0.25f);

        ComboMissedBool = false;

        if (ComboBool)
        {
            ComboCounter = 0;
            ComboBool = false;
            for (int i = 0; i < ComboImgs.Length; i++)
            {
                ComboImgs[i].gameObject.SetActive(false);
            }
        }

    }

    /// <summary>
    /// Charges a move's stamina through HealthScript.GetEnergy with a negative amount. Example: a
    /// cost of 10 takes 10, or 8 with ReducedStaminaCoost_Bool. The counter gate and the 0.25 s
    /// lock can each waive the charge; since the lock starts within this call, a second call in the
    /// same frame, as case 4 makes, is skipped when the first one charged.
    /// </summary>
    void StaminaCostPunch(float EnergyCost)
	{

		// Decremented on every call, charged or not, so it goes on below zero.
		NoEnergyCounter--;
		
		if(NoEnergyCounter <= 0){
			if(!EnergyLossLocked){
                
                if(!ReducedStaminaCoost_Bool)
				    GetComponent<HealthScript>().GetEnergy(EnergyCost * -1f);
                else
                    GetComponent<HealthScript>().GetEnergy((EnergyCost -2f) * -1f);
                
				StartCoroutine( DontLooeAgainSoFast() );
			}
		}
	
		
	}
	
	/// <summary>
	/// Sets up one attack by ID. Order matters: regen stop, combo and stamina bookkeeping and
	/// tallies come first, then both hands are disarmed and the case for the ID arms one, then
	/// damage is computed and SuccesfullDodge cleared.
	/// </summary>
	public void AttackFunction( int AttackInt ){

		// Stored before the fold of IDs above 200, for PassivFunction's punch-or-kick test.
		MyLastAttackInt = AttackInt;
		
		GetComponent<HealthScript>().StopRegenSomeTime2();
		
		
		// Only the first attack after FirstComboAttackBool is cleared writes its ID to the
		// opponent's ComboInt; SuperHardKicksFunc and the super buttons clear it.
		if( FirstComboAttackBool == false){
			OtherPlayerAnimC.GetComponent<HealthScript>().ComboInt = AttackInt;
			FirstComboAttackBool = true;
		}		
		
		FirstComboAttackBool = true;
		
		// Taken before StartEnergy changes, so the shrink below uses this call's ratio.
		float EnergyRatio = GetComponent<HealthScript>().energy / GetComponent<HealthScript>().StartEnergy;
		
		if( AI_Bool == false){
			// Each attack shrinks StartEnergy by 0.51 × (1 − energy / StartEnergy), so a fighter
			// at full energy loses nothing. Example: energy 40 and StartEnergy 100 give EnergyRatio 0.4
			// and a loss of 0.51 × 0.6 = 0.306.
			GetComponent<HealthScript>().StartEnergy = GetComponent<HealthScript>().StartEnergy - 0.60f * ( 1f - EnergyRatio ) * 0.850f;
		}else{
			GetComponent<HealthScript>().StartEnergy = GetComponent<HealthScript>().StartEnergy - 0.60f * ( 1f - EnergyRatio ) * 0.850f;
		}
		
		
		
		
		// Example: after a super kick resets the counter, the first two attacks raise it to 1 and
		// 2; the third reaches 3 and schedules the combo end. Each later attack before the 0.25 s
		// passes schedules another.
		if( ComboMissedBool ){
			ComboThroughCounter++;
			if( ComboThroughCounter >= 3){
				StartCoroutine( DelayTurnOffMissingCombo() );
			}
		}
	
		
		// Everything from here to the end of the switch runs only while NotBetweenTheRounds is
		// false; the damage step after it runs either way.
		if( NotBetweenTheRounds == false){
			LookAtScript.Z_Angry();
			// Both hands are disarmed first so that only the hand picked by the case below is
			// live.
			MyLeftHand.gameObject.SetActive(false);
			MyRightHand.gameObject.SetActive(false);
			MyLeftHand.HitCheckBool = false;
			MyRightHand.HitCheckBool = false;
			MyLeftHand.GetComponent<CapsuleCollider>().enabled = false;
			MyRightHand.GetComponent<CapsuleCollider>().enabled = false;
			
			
			
			
			// Example: ID 7 counts one punch; IDs 13 to 99 add 3 kicks (1 plus 2); IDs 100 and up
			// add 1.
			if( AttackInt <= 12){
				TotalPunchesStarted = TotalPunchesStarted + 1;
			}else{
				TotalKicksStarted = TotalKicksStarted + 1;
				
				if( AttackInt >= 12 && AttackInt < 100){
					TotalKicksStarted = TotalKicksStarted + 2;
				}
				
			}
			
			// The opponent's KO fields get the raw ID here and are overwritten only if the ID is
			// folded below.
			OtherPlayerAnimC.GetComponent<HealthScript>().KOInt = AttackInt;
			OtherPlayerAnimC.GetComponent<HealthScript>().KOInteger = AttackInt;
			
			// IDs above 200 are folded down by 100 before the switch. So 215 reaches case 115, and
			// the opponent's KOInt and KOInteger become 115. MyLastAttackInt and the
			// started-move tallies above still see the unfolded value.
			if( AttackInt > 200){
				AttackInt = AttackInt - 100;
				OtherPlayerAnimC.GetComponent<HealthScript>().KOInt = AttackInt;
				OtherPlayerAnimC.GetComponent<HealthScript>().KOInteger = AttackInt;
			}
			
			// Each case loads the opponent's HealthScript with the move's knockout value and, for
			// some, a hit-zone flag, charges the move's EnergyCost, arms one hand and its
			// collider, and stores the reaction in AttackInt_Passiv and the hit sound. An ID with
			// no case arms nothing and charges nothing.
			switch(AttackInt){
				case 1:
				OtherPlayerAnimC.GetComponent<HealthScript>().NextPunchKO_Value = MoveList[1].KnockoutValue;
                StaminaCostPunch(MoveList[1].EnergyCost);
                OtherPlayerAnimC.GetComponent<HealthScript>().NoseBool  = true;

				// Moves 1 to 6 arm nothing when the opponent dodged, though the hit zone and
				// stamina are still applied and AttackInt_Passiv keeps its earlier value.
				if(SuccesfullDodge == false){
					MyLeftHand.HitCheckBool = true;
					MyLeftHand.GetComponent<CapsuleCollider>().enabled = true;
					AttackInt_Passiv = 1;

					// During a combo, punches use KickSound1 as the opponent's hit sound.
					if(ComboBool){
						OtherPlayerAnimC.GetComponent<HealthScript>().PunchSound = KickSound1;
					}else{
						OtherPlayerAnimC.GetComponent<HealthScript>().PunchSound = PunchSound1;
					}
					
					MyLeftHand.gameObject.SetActive(true);
				}
				break;
				
				case 2:
				OtherPlayerAnimC.GetComponent<HealthScript>().LeftEyeBool = true;
				
				OtherPlayerAnimC.GetComponent<HealthScript>().NextPunchKO_Value = MoveList[2].KnockoutValue;
                StaminaCostPunch(MoveList[2].EnergyCost);
				if(SuccesfullDodge == false){
					MyLeftHand.HitCheckBool = true;
					MyLeftHand.GetComponent<CapsuleCollider>().enabled = true;
					AttackInt_Passiv = 2;
					if(ComboBool){
						OtherPlayerAnimC.GetComponent<HealthScript>().PunchSound = KickSound1;
					}else{
						OtherPlayerAnimC.GetComponent<HealthScript>().PunchSound = PunchSound1;
					}
					MyLeftHand.gameObject.SetActive(true);
				}
				break;
				
				case 3:
				OtherPlayerAnimC.GetComponent<HealthScript>().NextPunchKO_Value = MoveList[3].KnockoutValue;
                StaminaCostPunch(MoveList[3].EnergyCost);
				if(SuccesfullDodge == false){
					MyLeftHand.HitCheckBool = true;
					MyLeftHand.GetComponent<CapsuleCollider>().enabled = true;
					AttackInt_Passiv = 3;

					if(ComboBool){
						OtherPlayerAnimC.GetComponent<HealthScript>().PunchSound = KickSound1;
					}else{
						OtherPlayerAnimC.GetComponent<HealthScript>().PunchSound = PunchSound1;
					}
					MyLeftHand.gameObject.SetActive(true);
				}
				break;
				
				case 4:
                // Case 4 charges a flat 15 before its MoveList cost; StaminaCostPunch describes
                // how the pair meets the lock.
                StaminaCostPunch(15f);
				OtherPlayerAnimC.GetComponent<HealthScript>().NoseBool  = true;
				OtherPlayerAnimC.GetComponent<HealthScript>().NextPunchKO_Value = MoveList[4].KnockoutValue;
                StaminaCostPunch(MoveList[4].EnergyCost);
				if(SuccesfullDodge == false){
					MyRightHand.HitCheckBool = true;
					MyRightHand.GetComponent<CapsuleCollider>().enabled = true;
					AttackInt_Passiv = 1;

					if(ComboBool){
						OtherPlayerAnimC.GetComponent<HealthScript>().PunchSound = KickSound1;
					}else{
						OtherPlayerAnimC.GetComponent<HealthScript>().PunchSound = PunchSound1;
					}
					
					MyRightHand.gameObject.SetActive(true);
				}
				break;
				
				case 5:
				OtherPlayerAnimC.GetComponent<HealthScript>().RightEyeBool = true;
				OtherPlayerAnimC.GetComponent<HealthScript>().NextPunchKO_Value = MoveList[5].KnockoutValue;
                StaminaCostPunch(MoveList[5].EnergyCost);
				if(SuccesfullDodge == false){
					MyRightHand.HitCheckBool = true;
					MyRightHand.GetComponent<CapsuleCollider>().enabled = true;
					AttackInt_Passiv = 4;

					if(ComboBool){
						OtherPlayerAnimC.GetComponent<HealthScript>().PunchSound = KickSound1;
					}else{
						OtherPlayerAnimC.GetComponent<HealthScript>().PunchSound = PunchSound1;
					}
					
					MyRightHand.gameObject.SetActive(true);
				}
				break;
				
				case 6:
				OtherPlayerAnimC.GetComponent<HealthScript>().NextPunchKO_Value = MoveList[6].KnockoutValue;
                StaminaCostPunch(MoveList[6].EnergyCost);
				if(SuccesfullDodge == false){
					MyRightHand.HitCheckBool = true;
					MyRightHand.GetComponent<CapsuleCollider>().enabled = true;
					AttackInt_Passiv = 3;

					if(ComboBool){
						OtherPlayerAnimC.GetComponent<HealthScript>().PunchSound = KickSound1;
					}else{
						OtherPlayerAnimC.GetComponent<HealthScript>().PunchSound = PunchSound1;
					}
					
					MyRightHand.gameObject.SetActive(true);
				}
				break;
				
				case 7:
				OtherPlayerAnimC.GetComponent<HealthScript>().LeftBodyBool = true;
				OtherPlayerAnimC.GetComponent<HealthScript>().NextPunchKO_Value = MoveList[7].KnockoutValue;
                StaminaCostPunch(MoveList[7].EnergyCost);
				
				// From move 7 on, the hand is armed whether or not the opponent dodged.
				MyLeftHand.HitCheckBool = true;
				MyLeftHand.GetComponent<CapsuleCollider>().enabled = true;
				AttackInt_Passiv = 40;

				if(ComboBool){
					OtherPlayerAnimC.GetComponent<HealthScript>().PunchSound = KickSound1;
				}else{
					OtherPlayerAnimC.GetComponent<HealthScript>().PunchSound = PunchSound1;
				}
				
				MyLeftHand.gameObject.SetActive(true);
				break;
				
				case 8:
				OtherPlayerAnimC.GetComponent<HealthScript>().LeftBodyBool = true;
				OtherPlayerAnimC.GetComponent<HealthScript>().NextPunchKO_Value = MoveList[8].KnockoutValue;
                StaminaCostPunch(MoveList[8].EnergyCost);
				
				MyLeftHand.HitCheckBool = true;
				MyLeftHand.GetComponent<CapsuleCollider>().enabled = true;
				AttackInt_Passiv = 41;
				
				
				if(ComboBool){
					OtherPlayerAnimC.GetComponent<HealthScript>().PunchSound = KickSound1;
				}else{
					OtherPlayerAnimC.GetComponent<HealthScript>().PunchSound = PunchSound1;
				}
               
				MyLeftHand.gameObject.SetActive(true);
				break;
				
				case 9:
				OtherPlayerAnimC.GetComponent<HealthScript>().LeftBodyBool  = true;
				OtherPlayerAnimC.GetComponent<HealthScript>().NextPunchKO_Value = MoveList[9].KnockoutValue;
                StaminaCostPunch(MoveList[9].EnergyCost);
				
				MyLeftHand.HitCheckBool = true;
				MyLeftHand.GetComponent<CapsuleCollider>().enabled = true;
				AttackInt_Passiv = 40;
				if(ComboBool){
					OtherPlayerAnimC.GetComponent<HealthScript>().PunchSound = KickSound1;
				}else{
					OtherPlayerAnimC.GetComponent<HealthScript>().PunchSound = PunchSound1;
				}
				MyLeftHand.gameObject.SetActive(true);
				break;	
				
				case 10:
				OtherPlayerAnimC.GetComponent<HealthScript>().RightBodyBool  = true;
				OtherPlayerAnimC.GetComponent<HealthScript>().NextPunchKO_Value = MoveList[10].KnockoutValue;
                StaminaCostPunch(MoveList[10].EnergyCost);
				
				MyRightHand.HitCheckBool = true;
				MyRightHand.GetComponent<CapsuleCollider>().enabled = true;
				AttackInt_Passiv = 40;
				
				if(ComboBool){
					OtherPlayerAnimC.GetComponent<HealthScript>().PunchSound = KickSound1;
				}else{
					OtherPlayerAnimC.GetComponent<HealthScript>().PunchSound = PunchSound1;
				}
				
				MyRightHand.gameObject.SetActive(true);
				break;
				
				case 11:
				OtherPlayerAnimC.GetComponent<HealthScript>().RightBodyBool  = true;
				OtherPlayerAnimC.GetComponent<HealthScript>().NextPunchKO_Value = MoveList[11].KnockoutValue;
                StaminaCostPunch(MoveList[11].EnergyCost);
				
				MyRightHand.HitCheckBool = true;
				MyRightHand.GetComponent<CapsuleCollider>().enabled = true;
				AttackInt_Passiv = 42;
				
				if(ComboBool){
					OtherPlayerAnimC.GetComponent<HealthScript>().PunchSound = KickSound1;
				}else{
					OtherPlayerAnimC.GetComponent<HealthScript>().PunchSound = PunchSound1;
				}
				MyRightHand.gameObject.SetActive(true);
				break;	
				
				case 12:
				OtherPlayerAnimC.GetComponent<HealthScript>().RightBodyBool = true;
				OtherPlayerAnimC.GetComponent<HealthScript>().NextPunchKO_Value = MoveList[12].KnockoutValue;
				
                StaminaCostPunch(MoveList[12].EnergyCost);
				
				MyRightHand.HitCheckBool = true;
				MyRightHand.GetComponent<CapsuleCollider>().enabled = true;
				AttackInt_Passiv = 42;
				
				if(ComboBool){
					OtherPlayerAnimC.GetComponent<HealthScript>().PunchSound = KickSound1;
				}else{
					OtherPlayerAnimC.GetComponent<HealthScript>().PunchSound = PunchSound1;
				}
				MyRightHand.gameObject.SetActive(true);
				break;
				
				
				/// >>>  Kicks
				
								case 13:
				// Kick IDs 13 to 27 read MoveList at the same index and use KickSound1, except 26,
				// which uses PunchSound1.
				OtherPlayerAnimC.GetComponent<HealthScript>().NextPunchKO_Value = MoveList[13].KnockoutValue;
                StaminaCostPunch(MoveList[13].EnergyCost);
				
				MyLeftHand.GetComponent<CapsuleCollider>().enabled = true;
				MyLeftHand.HitCheckBool = true;
				AttackInt_Passiv = 9;
				OtherPlayerAnimC.GetComponent<HealthScript>().PunchSound = KickSound1;
				MyLeftHand.gameObject.SetActive(true);
				break;
				
				case 14:
				OtherPlayerAnimC.GetComponent<HealthScript>().NextPunchKO_Value = MoveList[14].KnockoutValue;
                StaminaCostPunch(MoveList[14].EnergyCost);
				
				MyRightHand.GetComponent<CapsuleCollider>().enabled = true;
				MyRightHand.HitCheckBool = true;
				AttackInt_Passiv = 7;
				OtherPlayerAnimC.GetComponent<HealthScript>().PunchSound = KickSound1;
				MyRightHand.gameObject.SetActive(true);
				break;
				
				case 15:
				OtherPlayerAnimC.GetComponent<HealthScript>().NextPunchKO_Value = MoveList[15].KnockoutValue;
                StaminaCostPunch(MoveList[15].EnergyCost);
				
				MyLeftHand.GetComponent<CapsuleCollider>().enabled = true;
				MyLeftHand.HitCheckBool = true;
				OtherPlayerAnimC.GetComponent<HealthScript>().PunchSound = KickSound1;
				AttackInt_Passiv = 12;
				OtherPlayerAnimC.GetComponent<HealthScript>().KOInteger = 15;
				MyLeftHand.gameObject.SetActive(true);
				break;
				
				case 16:
				OtherPlayerAnimC.GetComponent<HealthScript>().NextPunchKO_Value = MoveList[16].KnockoutValue;
                StaminaCostPunch(MoveList[16].EnergyCost);
				MyRightHand.GetComponent<CapsuleCollider>().enabled = true;
				MyRightHand.HitCheckBool = true;
				AttackInt_Passiv = 6;
				OtherPlayerAnimC.GetComponent<HealthScript>().PunchSound = KickSound1;
				MyRightHand.gameObject.SetActive(true);
				break;
				
				case 17:
				OtherPlayerAnimC.GetComponent<HealthScript>().NextPunchKO_Value = MoveList[17].KnockoutValue;
                StaminaCostPunch(MoveList[17].EnergyCost);
				MyLeftHand.GetComponent<CapsuleCollider>().enabled = true;
				MyLeftHand.HitCheckBool = true;
				AttackInt_Passiv = 8;
				OtherPlayerAnimC.GetComponent<HealthScript>().PunchSound = KickSound1;
				MyLeftHand.gameObject.SetActive(true);
				break;
				
				case 18:
				OtherPlayerAnimC.GetComponent<HealthScript>().NextPunchKO_Value = MoveList[18].KnockoutValue;
                StaminaCostPunch(MoveList[18].EnergyCost);
				MyLeftHand.GetComponent<CapsuleCollider>().enabled = true;
				MyLeftHand.HitCheckBool = true;
				AttackInt_Passiv = 13;
				OtherPlayerAnimC.GetComponent<HealthScript>().PunchSound = KickSound1;
				MyLeftHand.gameObject.SetActive(true);
				break;
				
				
				case 19:
				OtherPlayerAnimC.GetComponent<HealthScript>().NextPunchKO_Value = MoveList[19].KnockoutValue;
                StaminaCostPunch(MoveList[19].EnergyCost);
				MyLeftHand.GetComponent<CapsuleCollider>().enabled = true;
				MyLeftHand.HitCheckBool = true;
				AttackInt_Passiv = 7;
				OtherPlayerAnimC.GetComponent<HealthScript>().PunchSound = KickSound1;
				MyLeftHand.gameObject.SetActive(true);
				break;
				
				case 20:
				OtherPlayerAnimC.GetComponent<HealthScript>().NextPunchKO_Value = MoveList[20].KnockoutValue;
				StaminaCostPunch(MoveList[20].EnergyCost);
				MyLeftHand.GetComponent<CapsuleCollider>().enabled = true;
				MyLeftHand.HitCheckBool = true;
				AttackInt_Passiv = 2;
				OtherPlayerAnimC.GetComponent<HealthScript>().PunchSound = KickSound1;
				MyLeftHand.gameObject.SetActive(true);
				break;
				
				
				case 21:
				OtherPlayerAnimC.GetComponent<HealthScript>().NextPunchKO_Value = MoveList[21].KnockoutValue;
				StaminaCostPunch(MoveList[21].EnergyCost);
				MyRightHand.GetComponent<CapsuleCollider>().enabled = true;
				MyRightHand.HitCheckBool = true;
				AttackInt_Passiv = 7;
				OtherPlayerAnimC.GetComponent<HealthScript>().PunchSound = KickSound1;
				MyRightHand.gameObject.SetActive(true);
				break;
				
				case 22:
				OtherPlayerAnimC.GetComponent<HealthScript>().NextPunchKO_Value = MoveList[22].KnockoutValue;
				StaminaCostPunch(MoveList[22].EnergyCost);
				MyRightHand.GetComponent<CapsuleCollider>().enabled = true;
				MyRightHand.HitCheckBool = true;
				AttackInt_Passiv = 7;
				OtherPlayerAnimC.GetComponent<HealthScript>().PunchSound = KickSound1;
				MyRightHand.gameObject.SetActive(true);
				break;
				
				
				case 23:
				OtherPlayerAnimC.GetComponent<HealthScript>().NextPunchKO_Value = MoveList[23].KnockoutValue;
				StaminaCostPunch(MoveList[23].EnergyCost);
				MyLeftHand.GetComponent<CapsuleCollider>().enabled = true;
				MyLeftHand.HitCheckBool = true;
				AttackInt_Passiv = 11;
				OtherPlayerAnimC.GetComponent<HealthScript>().PunchSound = KickSound1;
				MyLeftHand.gameObject.SetActive(true);
				break;
				
				case 24:
				OtherPlayerAnimC.GetComponent<HealthScript>().NextPunchKO_Value = MoveList[24].KnockoutValue;
				StaminaCostPunch(MoveList[24].EnergyCost);
				MyLeftHand.GetComponent<CapsuleCollider>().enabled = true;
				MyLeftHand.HitCheckBool = true;
				AttackInt_Passiv = 8;
				OtherPlayerAnimC.GetComponent<HealthScript>().PunchSound = KickSound1;
				MyLeftHand.gameObject.SetActive(true);
				break;
				
				case 25:
				OtherPlayerAnimC.GetComponent<HealthScript>().NextPunchKO_Value = MoveList[25].KnockoutValue;
				StaminaCostPunch(MoveList[25].EnergyCost);
				MyRightHand.GetComponent<CapsuleCollider>().enabled = true;
				MyRightHand.HitCheckBool = true;
				AttackInt_Passiv = 8;
				OtherPlayerAnimC.GetComponent<HealthScript>().PunchSound = KickSound1;
				MyRightHand.gameObject.SetActive(true);
				break;
				
				
				case 26:
				OtherPlayerAnimC.GetComponent<HealthScript>().NextPunchKO_Value = MoveList[26].KnockoutValue;
				StaminaCostPunch(MoveList[26].EnergyCost);
				MyLeftHand.GetComponent<CapsuleCollider>().enabled = true;
				MyLeftHand.HitCheckBool = true;
				AttackInt_Passiv = 1;
				OtherPlayerAnimC.GetComponent<HealthScript>().PunchSound = PunchSound1;
				MyLeftHand.gameObject.SetActive(true);
				break;
				
				case 27:
				OtherPlayerAnimC.GetComponent<HealthScript>().NextPunchKO_Value = MoveList[27].KnockoutValue;
				StaminaCostPunch(MoveList[27].EnergyCost);
				MyRightHand.GetComponent<CapsuleCollider>().enabled = true;
				MyRightHand.HitCheckBool = true;
				AttackInt_Passiv = 4;
				OtherPlayerAnimC.GetComponent<HealthScript>().PunchSound = KickSound1;
				MyRightHand.gameObject.SetActive(true);
				break;
				
				
				
				
				
				/// HARD KICKS ////
				
				
				case 100:
				// Hard-kick IDs 100 to 116 read MoveList at ID minus 72: 100 reads 28 and 116
				// reads 44.
				OtherPlayerAnimC.GetComponent<HealthScript>().NextPunchKO_Value = MoveList[28].KnockoutValue;
                StaminaCostPunch(MoveList[28].EnergyCost);
				MyLeftHand.GetComponent<CapsuleCollider>().enabled = true;
				MyLeftHand.HitCheckBool = true;
				AttackInt_Passiv = 10;
				OtherPlayerAnimC.GetComponent<HealthScript>().PunchSound = KickSound1;
				MyLeftHand.gameObject.SetActive(true);
				OtherPlayerAnimC.GetComponent<HealthScript>().NoseBool  = true;
				break;
				
				case 101:
				OtherPlayerAnimC.GetComponent<HealthScript>().NextPunchKO_Value = MoveList[29].KnockoutValue;
                StaminaCostPunch(MoveList[29].EnergyCost);
				MyLeftHand.GetComponent<CapsuleCollider>().enabled = true;
				MyLeftHand.HitCheckBool = true;
				AttackInt_Passiv = 11;
				OtherPlayerAnimC.GetComponent<HealthScript>().PunchSound = KickSound1;
				MyLeftHand.gameObject.SetActive(true);
				OtherPlayerAnimC.GetComponent<HealthScript>().LeftEyeBool = true;
				break;
				
				case 102:
				OtherPlayerAnimC.GetComponent<HealthScript>().NextPunchKO_Value = MoveList[30].KnockoutValue;
                StaminaCostPunch(MoveList[30].EnergyCost);
				MyLeftHand.GetComponent<CapsuleCollider>().enabled = true;
				MyLeftHand.HitCheckBool = true;
				AttackInt_Passiv = 12;
				OtherPlayerAnimC.GetComponent<HealthScript>().PunchSound = KickSound1;
				MyLeftHand.gameObject.SetActive(true);
				break;
				
				case 103:
				OtherPlayerAnimC.GetComponent<HealthScript>().NoseBool = true;
				OtherPlayerAnimC.GetComponent<HealthScript>().NextPunchKO_Value = MoveList[31].KnockoutValue;
                StaminaCostPunch(MoveList[31].EnergyCost);
				MyRightHand.GetComponent<CapsuleCollider>().enabled = true;
				MyRightHand.HitCheckBool = true;
				AttackInt_Passiv = 10;
				OtherPlayerAnimC.GetComponent<HealthScript>().PunchSound = KickSound2;
				MyRightHand.gameObject.SetActive(true);
				break;
				
				
				case 104:
				OtherPlayerAnimC.GetComponent<HealthScript>().RightEyeBool = true;
				OtherPlayerAnimC.GetComponent<HealthScript>().NextPunchKO_Value = MoveList[32].KnockoutValue;
                StaminaCostPunch(MoveList[32].EnergyCost);
				MyRightHand.GetComponent<CapsuleCollider>().enabled = true;
				MyRightHand.HitCheckBool = true;
				AttackInt_Passiv = 12;
				OtherPlayerAnimC.GetComponent<HealthScript>().PunchSound = KickSound2;
				MyRightHand.gameObject.SetActive(true);
				break;
				
				case 105:
				OtherPlayerAnimC.GetComponent<HealthScript>().NextPunchKO_Value = MoveList[33].KnockoutValue;
                StaminaCostPunch(MoveList[33].EnergyCost);
				MyRightHand.GetComponent<CapsuleCollider>().enabled = true;
				MyRightHand.HitCheckBool = true;
				AttackInt_Passiv = 10;
				OtherPlayerAnimC.GetComponent<HealthScript>().PunchSound = KickSound2;
				MyRightHand.gameObject.SetActive(true);
				break;
				
				case 106:
				OtherPlayerAnimC.GetComponent<HealthScript>().LeftBodyBool  = true;
				OtherPlayerAnimC.GetComponent<HealthScript>().NextPunchKO_Value = MoveList[34].KnockoutValue;
                StaminaCostPunch(MoveList[34].EnergyCost);
				MyLeftHand.GetComponent<CapsuleCollider>().enabled = true;
				MyLeftHand.HitCheckBool = true;
				AttackInt_Passiv = 5;
				// Body kicks 106 to 111, 115 and 116 use PunchSound3Body.
				OtherPlayerAnimC.GetComponent<HealthScript>().PunchSound = PunchSound3Body;
				MyLeftHand.gameObject.SetActive(true);
				break;
				
				
				case 107:
				OtherPlayerAnimC.GetComponent<HealthScript>().LeftBodyBool  = true;
				OtherPlayerAnimC.GetComponent<HealthScript>().NextPunchKO_Value = MoveList[35].KnockoutValue;
                StaminaCostPunch(MoveList[35].EnergyCost);
				MyLeftHand.GetComponent<CapsuleCollider>().enabled = true;
				MyLeftHand.HitCheckBool = true;
				AttackInt_Passiv = 8;
				OtherPlayerAnimC.GetComponent<HealthScript>().PunchSound = PunchSound3Body;
				MyLeftHand.gameObject.SetActive(true);
				break;
				
				case 108:
				OtherPlayerAnimC.GetComponent<HealthScript>().LeftBodyBool  = true;
				OtherPlayerAnimC.GetComponent<HealthScript>().NextPunchKO_Value = MoveList[36].KnockoutValue;
                StaminaCostPunch(MoveList[36].EnergyCost);
				MyLeftHand.GetComponent<CapsuleCollider>().enabled = true;
				MyLeftHand.HitCheckBool = true;
				AttackInt_Passiv = 6;
				OtherPlayerAnimC.GetComponent<HealthScript>().PunchSound = PunchSound3Body;
				MyLeftHand.gameObject.SetActive(true);
				break;				
				
				
				
				case 109:
				OtherPlayerAnimC.GetComponent<HealthScript>().RightBodyBool  = true;
				OtherPlayerAnimC.GetComponent<HealthScript>().NextPunchKO_Value = MoveList[37].KnockoutValue;
                StaminaCostPunch(MoveList[37].EnergyCost);
				MyRightHand.GetComponent<CapsuleCollider>().enabled = true;
				MyRightHand.HitCheckBool = true;
				AttackInt_Passiv = 8;
				OtherPlayerAnimC.GetComponent<HealthScript>().PunchSound = PunchSound3Body;
				MyRightHand.gameObject.SetActive(true);
				break;
				
				
				case 110:
				OtherPlayerAnimC.GetComponent<HealthScript>().RightBodyBool  = true;
				OtherPlayerAnimC.GetComponent<HealthScript>().NextPunchKO_Value = MoveList[38].KnockoutValue;
                StaminaCostPunch(MoveList[38].EnergyCost);
				MyRightHand.GetComponent<CapsuleCollider>().enabled = true;
				MyRightHand.HitCheckBool = true;
				AttackInt_Passiv = 8;
				OtherPlayerAnimC.GetComponent<HealthScript>().PunchSound = PunchSound3Body;
				MyRightHand.gameObject.SetActive(true);
				break;
				
				case 111:
				OtherPlayerAnimC.GetComponent<HealthScript>().RightBodyBool = true;
				OtherPlayerAnimC.GetComponent<HealthScript>().NextPunchKO_Value = MoveList[39].KnockoutValue;
                StaminaCostPunch(MoveList[39].EnergyCost);
				MyRightHand.GetComponent<CapsuleCollider>().enabled = true;
				MyRightHand.HitCheckBool = true;
				AttackInt_Passiv = 7;
				OtherPlayerAnimC.GetComponent<HealthScript>().PunchSound = PunchSound3Body;
				MyRightHand.gameObject.SetActive(true);
				break;				
				
				
				case 112:
				OtherPlayerAnimC.GetComponent<HealthScript>().LeftEyeBool = true;
				OtherPlayerAnimC.GetComponent<HealthScript>().NextPunchKO_Value = MoveList[40].KnockoutValue;
                StaminaCostPunch(MoveList[40].EnergyCost);
				MyLeftHand.GetComponent<CapsuleCollider>().enabled = true;
				MyLeftHand.HitCheckBool = true;
				AttackInt_Passiv = 11;
				OtherPlayerAnimC.GetComponent<HealthScript>().PunchSound = KickSound1;
				MyLeftHand.gameObject.SetActive(true);
				break;								
				
				
				
				case 113:
				OtherPlayerAnimC.GetComponent<HealthScript>().RightEyeBool = true;
				OtherPlayerAnimC.GetComponent<HealthScript>().NextPunchKO_Value = MoveList[41].KnockoutValue;
                StaminaCostPunch(MoveList[41].EnergyCost);
				MyRightHand.GetComponent<CapsuleCollider>().enabled = true;
				MyRightHand.HitCheckBool = true;
				AttackInt_Passiv = 12;
				OtherPlayerAnimC.GetComponent<HealthScript>().PunchSound = KickSound1;
				MyRightHand.gameObject.SetActive(true);
				break;
				
				case 114:
				OtherPlayerAnimC.GetComponent<HealthScript>().LeftEyeBool = true;
				OtherPlayerAnimC.GetComponent<HealthScript>().NextPunchKO_Value = MoveList[42].KnockoutValue;
                StaminaCostPunch(MoveList[42].EnergyCost);
				MyRightHand.GetComponent<CapsuleCollider>().enabled = true;
				MyRightHand.HitCheckBool = true;
				AttackInt_Passiv = 12;
				OtherPlayerAnimC.GetComponent<HealthScript>().PunchSound = KickSound1;
				MyRightHand.gameObject.SetActive(true);
				break;
				
				case 115:
				OtherPlayerAnimC.GetComponent<HealthScript>().RightBodyBool  = true;
				OtherPlayerAnimC.GetComponent<HealthScript>().NextPunchKO_Value = MoveList[43].KnockoutValue;
                StaminaCostPunch(MoveList[43].EnergyCost);
				MyRightHand.GetComponent<CapsuleCollider>().enabled = true;
				MyRightHand.HitCheckBool = true;
				AttackInt_Passiv = 8;
				OtherPlayerAnimC.GetComponent<HealthScript>().PunchSound = PunchSound3Body;
				MyRightHand.gameObject.SetActive(true);
				break;
				
				case 116:
				OtherPlayerAnimC.GetComponent<HealthScript>().LeftBodyBool  = true;
				OtherPlayerAnimC.GetComponent<HealthScript>().NextPunchKO_Value = MoveList[44].KnockoutValue;
                StaminaCostPunch(MoveList[44].EnergyCost);
				MyLeftHand.GetComponent<CapsuleCollider>().enabled = true;
				MyLeftHand.HitCheckBool = true;
				AttackInt_Passiv = 8;
				OtherPlayerAnimC.GetComponent<HealthScript>().PunchSound = PunchSound3Body;
				MyLeftHand.gameObject.SetActive(true);
				break;
				
				
				
				
				
				/// HighKicks
				case 215:
				OtherPlayerAnimC.GetComponent<HealthScript>().RightBodyBool  = true;
				OtherPlayerAnimC.GetComponent<HealthScript>().NextPunchKO_Value = 1.5f;
				StaminaCostPunch(MoveList[43].EnergyCost);
				MyRightHand.GetComponent<CapsuleCollider>().enabled = true;
				MyRightHand.HitCheckBool = true;
				AttackInt_Passiv = 8;
				OtherPlayerAnimC.GetComponent<HealthScript>().PunchSound = KickSound1;
				MyRightHand.gameObject.SetActive(true);
				break;

				case 216:
				OtherPlayerAnimC.GetComponent<HealthScript>().LeftBodyBool  = true;
				OtherPlayerAnimC.GetComponent<HealthScript>().NextPunchKO_Value = 1.5f;
				StaminaCostPunch(MoveList[44].EnergyCost);
				MyLeftHand.GetComponent<CapsuleCollider>().enabled = true;
				MyLeftHand.HitCheckBool = true;
				AttackInt_Passiv = 8;
				OtherPlayerAnimC.GetComponent<HealthScript>().PunchSound = KickSound1;
				MyLeftHand.gameObject.SetActive(true);
				break;
				
				case 212:
				OtherPlayerAnimC.GetComponent<HealthScript>().LeftEyeBool = true;
				OtherPlayerAnimC.GetComponent<HealthScript>().NextPunchKO_Value = 1.5f;
				
				StaminaCostPunch(MoveList[40].EnergyCost);
				MyLeftHand.GetComponent<CapsuleCollider>().enabled = true;
				MyLeftHand.HitCheckBool = true;
							
				AttackInt_Passiv = 11;
				OtherPlayerAnimC.GetComponent<HealthScript>().PunchSound = KickSound1;
				MyLeftHand.gameObject.SetActive(true);
				break;
				
				case 213:
				OtherPlayerAnimC.GetComponent<HealthScript>().RightEyeBool = true;
				OtherPlayerAnimC.GetComponent<HealthScript>().NextPunchKO_Value = 1.5f;
				
				StaminaCostPunch(MoveList[41].EnergyCost);
				MyRightHand.GetComponent<CapsuleCollider>().enabled = true;
				MyRightHand.HitCheckBool = true;
							
				AttackInt_Passiv = 12;
				OtherPlayerAnimC.GetComponent<HealthScript>().PunchSound = KickSound1;
				MyRightHand.gameObject.SetActive(true);
				break;
				
				
				case 214:
				OtherPlayerAnimC.GetComponent<HealthScript>().LeftEyeBool = true;
				OtherPlayerAnimC.GetComponent<HealthScript>().NextPunchKO_Value = 1.5f;
				
				StaminaCostPunch(MoveList[42].EnergyCost);
				MyLeftHand.GetComponent<CapsuleCollider>().enabled = true;
				MyLeftHand.HitCheckBool = true;
							
				AttackInt_Passiv = 11;
				OtherPlayerAnimC.GetComponent<HealthScript>().PunchSound = KickSound1;
				MyLeftHand.gameObject.SetActive(true);
				break;				
				
				
			}
		}
		
			// Sucess = 0.45 + energy / StartEnergy, capped at 1: full stamina hits fully, and
			// below about 55 percent of StartEnergy the damage shrinks with the stamina left.
			float Sucess = 0.45f + ( GetComponent<HealthScript>().energy / GetComponent<HealthScript>().StartEnergy );
		
			// StartEnergy here is the value already reduced earlier in this call. Example: energy
			// 30 of StartEnergy 100 gives 0.75.
			if(Sucess > 1f){
				Sucess = 1f;
			}
			
			// Uses the folded ID when the fold ran. Example: Sucess 0.75 and entry 8 give
			// LifeFloat2 6; an ID at or past Count, such as 105 with 30 entries, takes entry 2
			// unscaled.
			if(AttackInt < AttackListDmg2.Count){
				OtherPlayerAnimC.gameObject.GetComponent<HealthScript>().LifeFloat2 = AttackListDmg2[AttackInt] * Sucess;
			}else{
				OtherPlayerAnimC.gameObject.GetComponent<HealthScript>().LifeFloat2 = AttackListDmg2[2];
			}
		
		// Cleared after every attack, so a dodge affects only the attack that follows it.
		SuccesfullDodge = false;
	}
	
	
	
	
	/// <summary>
	/// Starts the opponent's hit reaction: first it sets the weight of the opponent's layer 1, then
	/// it copies AttackInt_Passiv into the opponent's Passiv parameter.
	/// </summary>
	void  PassivFunction (){

		// An opponent standing in idle or Switch with no attack takes the full weight 1.
		if( (OtherPlayerAnimC.GetCurrentAnimatorStateInfo(0).IsName("idle") && OtherPlayerAnimC.GetComponent<Animator>().GetInteger("Attack") == 0 ) || ( OtherPlayerAnimC.GetCurrentAnimatorStateInfo(0).IsName("Switch") && OtherPlayerAnimC.GetComponent<Animator>().GetInteger("Attack") == 0 ) ){
			
			OtherPlayerAnimC.SetLayerWeight ( 1 , 1 );
			
		}else{
			
			// Otherwise punches (MyLastAttackInt 12 or less) give 0.5 on every branch, moving or
			// not, and kicks give 1.
			if( MyLastAttackInt <= 12 ){	
				
				if( OtherPlayerAnimC.GetCurrentAnimatorStateInfo(0).IsName("StepForward")||
				    OtherPlayerAnimC.GetCurrentAnimatorStateInfo(0).IsName("StepRight")||
				    OtherPlayerAnimC.GetCurrentAnimatorStateInfo(0).IsName("StepLeft")||
				    OtherPlayerAnimC.GetCurrentAnimatorStateInfo(0).IsName("RushForward")||
				    OtherPlayerAnimC.GetCurrentAnimatorStateInfo(0).IsName("BigStepLeft")||
				    OtherPlayerAnimC.GetCurrentAnimatorStateInfo(0).IsName("BigStepRight")||
				    OtherPlayerAnimC.GetCurrentAnimatorStateInfo(0).IsName("KB_SkipFwd_1")||
				    OtherPlayerAnimC.GetCurrentAnimatorStateInfo(0).IsName("KB_SkipBwD_2 0")||
				    OtherPlayerAnimC.GetCurrentAnimatorStateInfo(0).IsName("KB_SkipBew_2")||
				    OtherPlayerAnimC.GetCurrentAnimatorStateInfo(0).IsName("StepBack")||
				    OtherPlayerAnimC.GetCurrentAnimatorStateInfo(0).IsName("InjuredBackwards")
					
					){
					OtherPlayerAnimC.SetLayerWeight ( 1 , 0.5f );

				}else{
						if( PlayerAnimator.GetComponent<InputScript>().ComboMissedBool ){
							OtherPlayerAnimC.SetLayerWeight ( 1 , 0.5f );
						}else{
							OtherPlayerAnimC.SetLayerWeight ( 1 , 0.5f );
						}
				}
			}else{
				OtherPlayerAnimC.SetLayerWeight ( 1 , 1f );
			}
		}
		
		if( NoPassivOnDodge == false){
			// Only the listed IDs (1 to 14, 30, 40, 41, 42) are written; any other value leaves
			// the opponent's Passiv unchanged.
			switch(AttackInt_Passiv){
				
				case 1:
				OtherPlayerAnimC.SetInteger("Passiv", 1);
				break;
				
				case 2:
				OtherPlayerAnimC.SetInteger("Passiv", 2);
				break;
				
				case 3:
				OtherPlayerAnimC.SetInteger("Passiv", 3);
				break;	
				
				case 4:
				OtherPlayerAnimC.SetInteger("Passiv", 4);
				break;
				
				case 5:
				OtherPlayerAnimC.SetInteger("Passiv", 5);
				break;
				
				case 6:
				OtherPlayerAnimC.SetInteger("Passiv", 6);
				break;
				
				case 7:
				OtherPlayerAnimC.SetInteger("Passiv", 7);
				break;					
				
				case 8:
				OtherPlayerAnimC.SetInteger("Passiv", 8);
				break;					

				case 9:
				OtherPlayerAnimC.SetInteger("Passiv", 9);
				break;					

				case 10:
				OtherPlayerAnimC.SetInteger("Passiv", 10);
				break;					

				case 11:
				OtherPlayerAnimC.SetInteger("Passiv", 11);
				break;					

				case 12:
				OtherPlayerAnimC.SetInteger("Passiv", 12);
				break;					

				case 13:
				OtherPlayerAnimC.SetInteger("Passiv", 13);
				break;					

				case 14:
				OtherPlayerAnimC.SetInteger("Passiv", 14);
				break;	

				case 30:
				OtherPlayerAnimC.SetInteger("Passiv", 30);
				break;			
				
				case 40:
				OtherPlayerAnimC.SetInteger("Passiv", 40);
				break;	
				
				case 41:
				OtherPlayerAnimC.SetInteger("Passiv", 41);
				break;	
				
				case 42:
				OtherPlayerAnimC.SetInteger("Passiv", 42);
				break;	
				
				
			}
		}
		// Reset on every call, so NoPassivOnDodge suppresses at most one reaction.
		NoPassivOnDodge = false;
	}
}

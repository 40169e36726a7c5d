/*
 * Runs a staged fighting tutorial in one scene. Start reads which tutorial was chosen and shows
 * its entry panel, then saves the starting transforms of both fighters and the camera. Each lesson
 * follows the same loop: a Start_* method shows its UI, turns on the joystick and TouchScript, and
 * may arm the AI opponent. Callbacks from other components then set per-move flags or counters and
 * turn their icons green. Once a lesson is complete, a delayed reset coroutine rebinds both
 * Animators, puts every transform back, turns input off and shows the prompt object for the next
 * lesson. Hint "freeze" methods pause the game with Time.timeScale = 0 until a matching Continue
 * method sets it back to 1. END_TUTORIAL and LoadLevel use persisted flags to pay the completion
 * reward and pick the next scene.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.SceneManagement;
using CodeStage.AntiCheat.ObscuredTypes;
using UnityEngine.UI;

public class TutorialScript : MonoBehaviour
{
    /// <summary>
    /// Its SecondStageBool is set to true once the first movement lesson finishes.
    /// </summary>
    public Tutorial_Send tutorialS;
    /// <summary>
    /// Playing_Bool is switched together with Joy_Stick_GO in most stages. Start_Critical is the
    /// exception: it shows the joystick but leaves Playing_Bool false.
    /// </summary>
    public JoyStickShow JoyStick_Off_Check_Quit_GO;

    public int TutorialStage;
    public GameObject Player1GO;
    public GameObject Player2GO;
    public GameObject ControllerGO;
    /// <summary>
    /// The four start values below are captured once in Start. Every reset coroutine writes them
    /// back, so the fighters always return to their scene placement. Reset_Rage_Event keeps only
    /// the height and offsets the yaw.
    /// </summary>
    Vector3 StartPosPlayer1;
    Vector3 StartPosPlayer2;
    Vector3 StartRotationPlayer1;
    Vector3 StartRotationPlayer2;

    public GameObject Main_Cam;
    /// <summary>
    /// This is public, but Start overwrites it from Main_Cam, so any value set in the Inspector is
    /// replaced.
    /// </summary>
    public Vector3 StartCamPos;
    public Vector3 StartCamRotation;


    /// <summary>
    /// Read once in Start from the "TutorialChoosen" key. Besides choosing the entry panel, it is
    /// checked again where lessons end. A value of 1 finishes the tutorial after the knee clinch,
    /// and 2 finishes it after the first ground event.
    /// </summary>
    int GetSelected_Tutorial;

    public GameObject Welcome_Border;
    public GameObject Session1_Border_GO_1;
    public GameObject Joy_Stick_GO;

    public AudioClip YouGotIt;
    public GameObject SoundGO;
    public AudioClip Yess;
    public AudioClip YouGotI2;
    public AudioClip CashSound;

    // Start is called before the first frame update
    void Start()
    {
        // The camera transform is captured before any lesson can move it. Every reset and
        // Critical_Delay_End restore it, except Reset_Rage_Event, which uses CamPos2 for position.
        StartCamPos = Main_Cam.transform.position;
        StartCamRotation = Main_Cam.transform.eulerAngles ;

        // ObscuredPrefs.GetInt returns 0 for a missing key, so a player who never chose a tutorial
        // gets the full path starting at the welcome panel.
        GetSelected_Tutorial = ObscuredPrefs.GetInt("TutorialChoosen");

        // Choice 0 is the full tutorial. It fills the first three slots of both super arrays on
        // the player's InputScript with fixed values. Each array must hold at least three
        // elements, or these writes throw before the welcome panel is shown.
        if (GetSelected_Tutorial == 0)
        {
            Player1GO.GetComponent<InputScript>().SuperPunchesF[0 ] = 103;
            Player1GO.GetComponent<InputScript>().SuperPunchesF[1] = 103;
            Player1GO.GetComponent<InputScript>().SuperPunchesF[2] = 103;

            Player1GO.GetComponent<InputScript>().SuperKicksF[0] = 22;
            Player1GO.GetComponent<InputScript>().SuperKicksF[1] = 22;
            Player1GO.GetComponent<InputScript>().SuperKicksF[2] = 22;

            Welcome_Border.SetActive(true);
           
        } 
        // Choice 1 shows the same welcome panel but leaves the super arrays untouched. It ends
        // early in Reset_ClinchEvent_Knee.
        if (GetSelected_Tutorial == 1)
        {
          
            Welcome_Border.SetActive(true);

        } 


        // Choice 2 skips straight to the takedown lesson. It uses the same button code, 3, that
        // Start_Ground_Tackle_Event writes.
        if (GetSelected_Tutorial == 2)
        {
            Player1GO.GetComponent<InputScript>().SuperBtn1Int = 3;
            Next_Event_Ground.SetActive(true);
        }
        // Choice 3 opens the specials/rage lesson directly. Any value other than 0 to 3 activates
        // no entry panel at all.
        if (GetSelected_Tutorial == 3)
        {
            Start_Specials_GO.SetActive(true);
        }


        // Both fighters' HealthScripts are put into tutorial mode before any lesson begins.
        Player1GO.GetComponent<HealthScript>().TutorialBool = true;
        Player2GO.GetComponent<HealthScript>().TutorialBool = true;


        // The player positions are captured after the setup above. Nothing here moves them, so
        // they are the scene's placement.
        StartPosPlayer1 = Player1GO.transform.position;
        StartPosPlayer2 = Player2GO.transform.position;

        StartRotationPlayer1 = Player1GO.transform.eulerAngles;
        StartRotationPlayer2= Player2GO.transform.eulerAngles;

        // This is written on every load of the scene, whether or not the tutorial is finished.
        // Completion is tracked separately by the "CompletedTutorial" and "FirstTimeTutorialEnded"
        // keys.
        ObscuredPrefs.SetInt("TutorialVisited", 1);
    }

    /// <summary>
    /// All four sound helpers swap the clip on the single AudioSource of SoundGO and play it. A new
    /// call cuts off whatever clip that source was playing.
    /// </summary>
    public void YouGotIt_Sound()
    {
        SoundGO.GetComponent<AudioSource>().clip = YouGotIt;
        SoundGO.GetComponent<AudioSource>().Play();
    }
    public void Yess_Sound()
    {
        SoundGO.GetComponent<AudioSource>().clip = Yess;
        SoundGO.GetComponent<AudioSource>().Play();
    }
    public void YouGotIt_Sound2()
    {
        SoundGO.GetComponent<AudioSource>().clip = YouGotI2;
        SoundGO.GetComponent<AudioSource>().Play();
    }
    public void Cash_Sound()
    {
        SoundGO.GetComponent<AudioSource>().clip = CashSound;
        SoundGO.GetComponent<AudioSource>().Play();
    }


    /// <summary>
    /// Leaves the welcome panel for the border of the first movement lesson.
    /// </summary>
    public void Session_Movment_1()
    {
        Welcome_Border.SetActive(false);
        Session1_Border_GO_2.SetActive(true);
    }

    public void Session_Movment_2()
    {
        StartCoroutine(Reset_With_Delay_Movment1());
    }

    /// <summary>
    /// Plays the cue first, then waits 1 s of scaled time before resetting. A Time.timeScale of 0
    /// would hold the reset back.
    /// </summary>
    private IEnumerator Reset_With_Delay_Movment1()
    {
        Yess_Sound();
        yield return new WaitForSeconds(1f);

        // This is the only reset that signals tutorialS. The later movement reset in
        // Reset_With_Delay_Movment2 does not touch it.
        tutorialS.SecondStageBool = true;
        // Rebinding returns each Animator to its default state. IdleFloat is written afterwards so
        // it applies to the freshly rebound player Animator.
        Player1GO.GetComponent<Animator>().Rebind();
        Player2GO.GetComponent<Animator>().Rebind();
        Player1GO.GetComponent<Animator>().SetFloat("IdleFloat", 1);


        Player1GO.transform.position = StartPosPlayer1;
        Player2GO.transform.position = StartPosPlayer2;

        Player1GO.transform.eulerAngles = StartRotationPlayer1;
        Player2GO.transform.eulerAngles = StartRotationPlayer2;

        Main_Cam.transform.position = StartCamPos;
        Main_Cam.transform.eulerAngles = StartCamRotation;

        // TouchScript is disabled before the joystick is hidden, so no touch input reaches the
        // fighters during the reset.
        ControllerGO.GetComponent<TouchScript>().enabled = false;
        Joy_Stick_GO.SetActive(false);
        JoyStick_Off_Check_Quit_GO.Playing_Bool = false;
        // Refreshes the UltimateJoystick registered as "Movement" after its GameObject has been
        // toggled.
        UltimateJoystick.UpdatePositioning("Movement");
        WalkingGrpGO.SetActive(false);
        // Session1_Border_GO_2 is shown again here. Session_Movment_3 hides it, so this border
        // serves as the prompt that gates the second movement lesson.
        Session1_Border_GO_2.SetActive(true);

        // Clears TouchScript's No_BigSwipeBool after the first movement lesson finishes.
        ControllerGO.GetComponent<TouchScript>().No_BigSwipeBool = false;
    }

    //------MOVMENT FUNC----

    public GameObject WalkForwardGO;
    public GameObject WalkBackwardGO;
    public GameObject WalkLeftGO;
    public GameObject WalkRightGO;

    bool CheckMovementOFF;

    public GameObject WalkingGrpGO;

    public bool ForwardBool;
    public bool BackwardBool;
    public bool LEftBool;
    public bool RightBool;

    public GameObject Session1_Border_GO_2;


    /// <summary>
    /// Runs after each first-time direction report. Only the fourth distinct direction passes the
    /// check and starts the reset. None of these flags is cleared in this class, so the lesson
    /// completes once per scene load.
    /// </summary>
    void CheckAllMovements_Done()
    {
        if (ForwardBool && BackwardBool && LEftBool && RightBool)
        {
            Session_Movment_2();
        }
    }



    /// <summary>
    /// The four direction receivers share one pattern. The flag guard makes a repeated report of
    /// the same direction do nothing. The icon turns green and the flag is set before the
    /// completion check, so the fourth report sees all four flags true. The success sound plays
    /// after the check, while the reset coroutine is already waiting.
    /// </summary>
    public void RecieveResult_Moevemnt_Forward_1()
    {
        if (ForwardBool != true)
        {
            WalkForwardGO.GetComponent<Image>().color = Color.green;
            ForwardBool = true;
            CheckAllMovements_Done();
            GetComponent<PlaySingleAudio>().SucessSound();
        }
    }

    public void RecieveResult_Moevemnt_Backward_1()
    {
        if (BackwardBool != true)
        {
            WalkBackwardGO.GetComponent<Image>().color = Color.green;
            BackwardBool = true;
            CheckAllMovements_Done();
            GetComponent<PlaySingleAudio>().SucessSound();
        }
    }

    public void RecieveResult_Moevemnt_Left_1()
    {
        if (LEftBool != true)
        {
            WalkLeftGO.GetComponent<Image>().color = Color.green;
            LEftBool = true;
            CheckAllMovements_Done();
            GetComponent<PlaySingleAudio>().SucessSound();
        }
    }

    public void RecieveResult_Moevemnt_Right_1()
    {
        if (RightBool != true)
        {
            WalkRightGO.GetComponent<Image>().color = Color.green;
            RightBool = true;
            CheckAllMovements_Done();
            GetComponent<PlaySingleAudio>().SucessSound();
        }
    }



    /// <summary>
    /// Opens the second movement lesson, which is tracked by the _BIG flags and icons.
    /// TouchScript's TutorialBool is set before the component is enabled.
    /// </summary>
    public void Session_Movment_3()
    {
        WalkingGrpGO_BIG.SetActive(true);

        Joy_Stick_GO.SetActive(true);
        JoyStick_Off_Check_Quit_GO.Playing_Bool = true;
        UltimateJoystick.UpdatePositioning("Movement");
        Session1_Border_GO_2.SetActive(false);
        ControllerGO.GetComponent<TouchScript>().TutorialBool = true;
        ControllerGO.GetComponent<TouchScript>().enabled = true;
    }

    public void Session_Movment_4()
    {
        StartCoroutine(Reset_With_Delay_Movment2());
    }

    /// <summary>
    /// Does the same reset as the first movement lesson, with a different cue. It does not signal
    /// tutorialS and does not touch No_BigSwipeBool. It ends on Session1_Border_GO_3, which
    /// Start_Punching_Event hides.
    /// </summary>
    private IEnumerator Reset_With_Delay_Movment2()
    {
        YouGotIt_Sound();
        yield return new WaitForSeconds(1f);

       
        Player1GO.GetComponent<Animator>().Rebind();
        Player2GO.GetComponent<Animator>().Rebind();
        Player1GO.GetComponent<Animator>().SetFloat("IdleFloat", 1);


        Player1GO.transform.position = StartPosPlayer1;
        Player2GO.transform.position = StartPosPlayer2;

        Player1GO.transform.eulerAngles = StartRotationPlayer1;
        Player2GO.transform.eulerAngles = StartRotationPlayer2;

        Main_Cam.transform.position = StartCamPos;
        Main_Cam.transform.eulerAngles = StartCamRotation;


        ControllerGO.GetComponent<TouchScript>().enabled = false;
        Joy_Stick_GO.SetActive(false);
        JoyStick_Off_Check_Quit_GO.Playing_Bool = false;
        UltimateJoystick.UpdatePositioning("Movement");
        WalkingGrpGO_BIG.SetActive(false);
        Session1_Border_GO_3.SetActive(true);
    }

    //------MOVMENT FUNC----------BIG


    public GameObject Session1_Border_GO_3;


    public GameObject WalkForwardGO_BIG;
    public GameObject WalkBackwardGO_BIG;
    public GameObject WalkLeftGO_BIG;
    public GameObject WalkRightGO_BIG;

    bool CheckMovementOFF_BIG;

    public GameObject WalkingGrpGO_BIG;

    public bool ForwardBool_BIG;
    public bool BackwardBool_BIG;
    public bool LEftBool_BIG;
    public bool RightBool_BIG;

    /// <summary>
    /// Mirrors CheckAllMovements_Done for the second movement lesson. It fires Session_Movment_4
    /// only when all four _BIG flags are true.
    /// </summary>
    void CheckAllMovements_Done_BIG()
    {
        if (ForwardBool_BIG && BackwardBool_BIG && LEftBool_BIG && RightBool_BIG)
        {
            Session_Movment_4();
        }
    }



    /// <summary>
    /// The _BIG receivers behave like the first-lesson receivers. Each one counts only its first
    /// report and re-checks completion.
    /// </summary>
    public void RecieveResult_Moevemnt_Forward_1_BIG()
    {
        if (ForwardBool_BIG != true)
        {
            WalkForwardGO_BIG.GetComponent<Image>().color = Color.green;
            ForwardBool_BIG = true;
            CheckAllMovements_Done_BIG();
            GetComponent<PlaySingleAudio>().SucessSound();
        }
    }

    public void RecieveResult_Moevemnt_Backward_1_BIG()
    {
        if (BackwardBool_BIG != true)
        {
            WalkBackwardGO_BIG.GetComponent<Image>().color = Color.green;
            BackwardBool_BIG = true;
            CheckAllMovements_Done_BIG();
            GetComponent<PlaySingleAudio>().SucessSound();
        }
    }

    public void RecieveResult_Moevemnt_Left_1_BIG()
    {
        if (LEftBool_BIG != true)
        {
            WalkLeftGO_BIG.GetComponent<Image>().color = Color.green;
            LEftBool_BIG = true;
            CheckAllMovements_Done_BIG();
            GetComponent<PlaySingleAudio>().SucessSound();
        }
    }

    public void RecieveResult_Moevemnt_Right_1_BIG()
    {
        if (RightBool_BIG != true)
        {
            WalkRightGO_BIG.GetComponent<Image>().color = Color.green;
            RightBool_BIG = true;
            CheckAllMovements_Done_BIG();
            GetComponent<PlaySingleAudio>().SucessSound();
        }
    }


    //TestBtn
    void Update()
    {

        // Pressing Z completes the punch lesson at any time. The punch icons are not turned green,
        // and Check_All_Punches_Done has no once-guard, so every press starts another punch reset.
        if (Input.GetKeyDown("z"))
        {
            FakeFuncPunches();
           
        }
    }

    /// <summary>
    /// Sets all four punch flags directly and runs the normal completion check, so
    /// Session_Punches_Done follows at once.
    /// </summary>
    public void FakeFuncPunches()
    {
        Jab_Bool = true;
        Hook_Bool = true;
        UpperCut_Bool = true;
        BodyPuncches_Bool = true;
        Check_All_Punches_Done();
    }




    public GameObject Players_Border_GO;

    /// <summary>
    /// Opens the punch lesson. It clears TouchScript's No_Tutorial_Punches so punches go through,
    /// and enables TouchScript last, after its flags are set.
    /// </summary>
    public void Start_Punching_Event()
    {
        Players_Border_GO.SetActive(true);
        All_PUnches_GrpGO.SetActive(true);
        Joy_Stick_GO.SetActive(true);
        JoyStick_Off_Check_Quit_GO.Playing_Bool = true;
        Session1_Border_GO_3.SetActive(false);
        UltimateJoystick.UpdatePositioning("Movement");
        ControllerGO.GetComponent<TouchScript>().No_Tutorial_Punches = false;
        ControllerGO.GetComponent<TouchScript>().TutorialBool = true;
        ControllerGO.GetComponent<TouchScript>().enabled = true;
    }


    public GameObject All_PUnches_GrpGO;
    public GameObject Jabs_GO;
    public GameObject Hook_GO;
    public GameObject Uppercut_GO;
    /// <summary>
    /// Despite its name, this is the icon GameObject for body punches. The completion flag is the
    /// bool BodyPuncches_Bool.
    /// </summary>
    public GameObject BodyPunches_Bool;

    bool CheckAllPunches_Done_Bool;

    public bool Jab_Bool;
    public bool Hook_Bool;
    public bool UpperCut_Bool;
    public bool BodyPuncches_Bool;

    /// <summary>
    /// This check is not guarded. The four punch receivers call it only on their first report, but
    /// FakeFuncPunches can reach it repeatedly.
    /// </summary>
    void Check_All_Punches_Done()
    {
        if (Jab_Bool && Hook_Bool && UpperCut_Bool && BodyPuncches_Bool)
        {
            Session_Punches_Done();
        }
    }
   
    
    /// <summary>
    /// The four punch receivers follow the movement pattern: first report only, icon green, flag
    /// set, completion check, then the success sound.
    /// </summary>
    public void Tutorial_Jab()
    {
        if (Jab_Bool != true)
        {
            Jabs_GO.GetComponent<Image>().color = Color.green;
            Jab_Bool = true;

            Check_All_Punches_Done();
            GetComponent<PlaySingleAudio>().SucessSound();
        }
    }

    public void TutorialHooks()
    {
        if (Hook_Bool != true)
        {
            Hook_GO.GetComponent<Image>().color = Color.green;
            Hook_Bool = true;
            Check_All_Punches_Done();
            GetComponent<PlaySingleAudio>().SucessSound();
        }
    }

    public void Tutorial_UpperCut()
    {
        if (UpperCut_Bool != true)
        {
            Uppercut_GO.GetComponent<Image>().color = Color.green;
            UpperCut_Bool = true;

            Check_All_Punches_Done();
            GetComponent<PlaySingleAudio>().SucessSound();
        }
    }

    public void TutorialBodyPunches()
    {
        if (BodyPuncches_Bool != true)
        {
            BodyPunches_Bool.GetComponent<Image>().color = Color.green;
            BodyPuncches_Bool = true;

            Check_All_Punches_Done();
            GetComponent<PlaySingleAudio>().SucessSound();
        }
    }


    public void Session_Punches_Done()
    {
        StartCoroutine(Reset_With_Delay_Punches());
    }

    /// <summary>
    /// Waits 1 s after the cue, then resets. It ends on Next_Event_Moves_GO, which
    /// Start_Super_Moves hides.
    /// </summary>
    private IEnumerator Reset_With_Delay_Punches()
    {
        YouGotIt_Sound2();
        yield return new WaitForSeconds(1f);

        Player1GO.GetComponent<Animator>().Rebind();
        Player2GO.GetComponent<Animator>().Rebind();
        Player1GO.GetComponent<Animator>().SetFloat("IdleFloat", 1);


        Player1GO.transform.position = StartPosPlayer1;
        Player2GO.transform.position = StartPosPlayer2;

        Player1GO.transform.eulerAngles = StartRotationPlayer1;
        Player2GO.transform.eulerAngles = StartRotationPlayer2;

        Main_Cam.transform.position = StartCamPos;
        Main_Cam.transform.eulerAngles = StartCamRotation;

        ControllerGO.GetComponent<TouchScript>().enabled = false;
        Joy_Stick_GO.SetActive(false);
        JoyStick_Off_Check_Quit_GO.Playing_Bool = false;
        UltimateJoystick.UpdatePositioning("Movement");
        All_PUnches_GrpGO.SetActive(false);
        Next_Event_Moves_GO.SetActive(true);
    }

    public GameObject Next_Event_Moves_GO;
    public GameObject AttackBar_GO;

    public bool Super_Punch_Bool;
    public bool Super_Kick_Bool;

    public GameObject Special_Move_GRP;
    public GameObject Special_Move_GO1;
    public GameObject Special_Move_GO2;


    /// <summary>
    /// Opens the super-move lesson. It shows the attack bar and the special-move group, then turns
    /// on the joystick and touch input.
    /// </summary>
    public void Start_Super_Moves()
    {
        AttackBar_GO.SetActive(true);

        Special_Move_GRP.SetActive(true);
        Joy_Stick_GO.SetActive(true);
        JoyStick_Off_Check_Quit_GO.Playing_Bool = true;
        Next_Event_Moves_GO.SetActive(false);
        UltimateJoystick.UpdatePositioning("Movement");
        ControllerGO.GetComponent<TouchScript>().No_Tutorial_Punches = false;
        ControllerGO.GetComponent<TouchScript>().TutorialBool = true;
        ControllerGO.GetComponent<TouchScript>().enabled = true;
    }

    /// <summary>
    /// Counts only the first press. It writes button code 1 into the player's InputScript
    /// SuperBtn1Int before the completion check runs.
    /// </summary>
    public void PressedSuperPunch()
    {
        if (Super_Punch_Bool != true)
        {
            Player1GO.GetComponent<InputScript>().SuperBtn1Int = 1;
            Special_Move_GO1.GetComponent<Image>().color = Color.green;
            Super_Punch_Bool = true;
            Check_ALL_Superpunches();
            GetComponent<PlaySingleAudio>().SucessSound();
        }
    }

    /// <summary>
    /// Counts only the first press. It writes code 2 into SuperBtn2Int, the second button slot.
    /// </summary>
    public void PressedSuperKick1()
    {
        if (Super_Kick_Bool != true)
        {
            Player1GO.GetComponent<InputScript>().SuperBtn2Int = 2;
            Special_Move_GO2.GetComponent<Image>().color = Color.green;
            Super_Kick_Bool = true;
            Check_ALL_Superpunches();
            GetComponent<PlaySingleAudio>().SucessSound();
        }
    }

    /// <summary>
    /// When both supers are done, the Yess cue plays at once. The reset then waits a further 2 s in
    /// Reset_Super_Moves.
    /// </summary>
    void Check_ALL_Superpunches()
    {
        if (Super_Punch_Bool && Super_Kick_Bool)
        {
            Yess_Sound();
            Super_Moves_Done();
        }
    }

    public void Super_Moves_Done()
    {
        StartCoroutine(Reset_Super_Moves());
    }

    /// <summary>
    /// After the usual reset it shows Next_Event_Block_GO. It then clears the controller's dodge
    /// and block state so the block lesson starts from a neutral state.
    /// </summary>
    private IEnumerator Reset_Super_Moves()
    {
        yield return new WaitForSeconds(2f);

        Player1GO.GetComponent<Animator>().Rebind();
        Player2GO.GetComponent<Animator>().Rebind();
        Player1GO.GetComponent<Animator>().SetFloat("IdleFloat", 1);


        Player1GO.transform.position = StartPosPlayer1;
        Player2GO.transform.position = StartPosPlayer2;

        Player1GO.transform.eulerAngles = StartRotationPlayer1;
        Player2GO.transform.eulerAngles = StartRotationPlayer2;

        Main_Cam.transform.position = StartCamPos;
        Main_Cam.transform.eulerAngles = StartCamRotation;

        ControllerGO.GetComponent<TouchScript>().enabled = false;
        Joy_Stick_GO.SetActive(false);
        JoyStick_Off_Check_Quit_GO.Playing_Bool = false;
        UltimateJoystick.UpdatePositioning("Movement");
        Special_Move_GRP.SetActive(false);
        AttackBar_GO.SetActive(false);
        
        Next_Event_Block_GO.SetActive(true);

        controllerS.ResetDodge();
        controllerS.ResetBlock();
    }

    public GameObject Next_Event_Block_GO;

    int BlockCounterInt;
    public GameObject Block_GO1;
    public Text BLock_Text;
    /// <summary>
    /// Ensures that only the first time the count reaches 2 starts Blocking_Done.
    /// </summary>
    bool Send_Block_Event_Once;

    /// <summary>
    /// Plays the success sound and raises the count on every reported block. Worked example: the
    /// first call shows "1/2". The second call reaches 2, turns Block_GO1 green, starts
    /// Blocking_Done, rewrites the label as "2/2" and sets the once-flag, so later calls do not
    /// restart the reset.
    /// </summary>
    public void RecievesBlocks()
    {
        GetComponent<PlaySingleAudio>().SucessSound();

        BlockCounterInt++;
        BLock_Text.text = "YOUR   BLOCKS   " + BlockCounterInt.ToString() + "/2";

        if (BlockCounterInt >= 2  && !Send_Block_Event_Once)
        {
            Block_GO1.GetComponent<Image>().color = Color.green;
            Blocking_Done();
            BlockCounterInt = 2;
            BLock_Text.text = "YOUR   BLOCKS   " + BlockCounterInt.ToString() + "/2";
            Send_Block_Event_Once = true;
        }
    }

    public void Blocking_Done()
    {
        YouGotIt_Sound2();
        StartCoroutine(Reset_Blocking_Event());
    }

    /// <summary>
    /// After 0.9 s it resets the fighters and stops the AI, leaving it disabled with attacks
    /// blocked. It swaps the block button for the dodge button and shows the dodge prompt,
    /// NextEventDogeGO.
    /// </summary>
    private IEnumerator Reset_Blocking_Event()
    {
        yield return new WaitForSeconds(.9f);

        Player1GO.GetComponent<Animator>().Rebind();
        Player2GO.GetComponent<Animator>().Rebind();
        Player1GO.GetComponent<Animator>().SetFloat("IdleFloat", 1);

        Player1GO.transform.position = StartPosPlayer1;
        Player2GO.transform.position = StartPosPlayer2;

        Player1GO.transform.eulerAngles = StartRotationPlayer1;
        Player2GO.transform.eulerAngles = StartRotationPlayer2;

        Main_Cam.transform.position = StartCamPos;
        Main_Cam.transform.eulerAngles = StartCamRotation;

        Player2GO.GetComponent<AIMovement>().enabled = false;
        Player2GO.GetComponent<AICombat>().enabled = false;
        Player2GO.GetComponent<AICombat>().NoAttacksAIBool2 = true;
        Player2GO.GetComponent<AICombat>().NoAttacksAIBool2 = true;
        Player2GO.GetComponent<AICombat>().TutorialBool = true;

        ControllerGO.GetComponent<TouchScript>().enabled = false;
        Joy_Stick_GO.SetActive(false);
        JoyStick_Off_Check_Quit_GO.Playing_Bool = false;
        Block_GO1.SetActive(false);
        AttackBar_GO.SetActive(true);
        BlockBtnGO.SetActive(false);

        NextEventDogeGO.SetActive(true);
        DodgeBtnGO.SetActive(true);

        controllerS.ResetDodge();
        controllerS.ResetBlock();

    
    }

    public GameObject DodgeBtnGO;
    public GameObject BlockBtnGO;
    public GameObject NextEventDogeGO;

    /// <summary>
    /// Arms IfEventReady first, so the first end-of-dodge report after this point is accepted. It
    /// then re-enables the AI with attacks allowed, so the opponent swings at the player.
    /// </summary>
    public void Start_Dodgeing_Event()
    {
        IfEventReady = true;
        Joy_Stick_GO.SetActive(true);
        JoyStick_Off_Check_Quit_GO.Playing_Bool = true;
        AttackBar_GO.SetActive(true);
        UltimateJoystick.UpdatePositioning("Movement");
        ControllerGO.GetComponent<TouchScript>().No_Tutorial_Punches = false;
        ControllerGO.GetComponent<TouchScript>().TutorialBool = true;
        ControllerGO.GetComponent<TouchScript>().enabled = true;
        Player1GO.GetComponent<HealthScript>().CountBlocking_Tutorial = true;

        Player2GO.GetComponent<AIMovement>().enabled = true;
        Player2GO.GetComponent<AICombat>().enabled = true;
        Player2GO.GetComponent<AICombat>().NoAttacksAIBool2 = false;
        Player2GO.GetComponent<AICombat>().TutorialBool = true;


        NextEventDogeGO.SetActive(false);

        controllerS.ResetDodge();
        controllerS.ResetBlock();
    }

    public bool IfEventReady;

    /// <summary>
    /// IfEventReady is set only in Start_Dodgeing_Event, so end-of-dodge reports arriving before
    /// that lesson starts are ignored. The flag is cleared on the first report, so only one delayed
    /// EndDodgingEvent starts.
    /// </summary>
    public void SendEndOfDodingEvent()
    {
        if (IfEventReady)
            {
            IfEventReady = false;
            StartCoroutine(EndDodgeDelay());
        }
    }

    /// <summary>
    /// Delays the end of the dodge lesson by 3 s of scaled time after the first accepted report.
    /// </summary>
    private IEnumerator EndDodgeDelay()
    {
       

            yield return new WaitForSeconds(3f);
            EndDodgingEvent();
       
    }

    /// <summary>
    /// Called from EndDodgeDelay. Being public, it can also run directly without the delay. Unlike
    /// the other resets, it clears only the dodge state, not the block state. It hides the dodge
    /// button and shows the clinch prompt, NextEvent_ClinchGO.
    /// </summary>
    public void EndDodgingEvent()
    {

        Player1GO.GetComponent<Animator>().Rebind();
        Player2GO.GetComponent<Animator>().Rebind();
        Player1GO.GetComponent<Animator>().SetFloat("IdleFloat", 1);

        Player1GO.transform.position = StartPosPlayer1;
        Player2GO.transform.position = StartPosPlayer2;

        Player1GO.transform.eulerAngles = StartRotationPlayer1;
        Player2GO.transform.eulerAngles = StartRotationPlayer2;

        Main_Cam.transform.position = StartCamPos;
        Main_Cam.transform.eulerAngles = StartCamRotation;

        Player2GO.GetComponent<AIMovement>().enabled = false;
        Player2GO.GetComponent<AICombat>().enabled = false;
        Player2GO.GetComponent<AICombat>().NoAttacksAIBool2 = true;
        Player2GO.GetComponent<AICombat>().NoAttacksAIBool2 = true;
        Player2GO.GetComponent<AICombat>().TutorialBool = true;

        ControllerGO.GetComponent<TouchScript>().enabled = false;
        Joy_Stick_GO.SetActive(false);
        JoyStick_Off_Check_Quit_GO.Playing_Bool = false;
        Block_GO1.SetActive(false);
        AttackBar_GO.SetActive(true);
        DodgeBtnGO.SetActive(false);
        NextEvent_ClinchGO.SetActive(true);
        controllerS.ResetDodge();

    }

    /// <summary>
    /// Opens the block lesson. Unlike the other starts, it turns on the AI's movement and combat
    /// with attacks allowed, so there are hits to block. It also sets the player's HealthScript
    /// CountBlocking_Tutorial flag.
    /// </summary>
    public void Start_Blocking_Event()
    {
        Block_GO1.SetActive(true);
        Joy_Stick_GO.SetActive(true);
        JoyStick_Off_Check_Quit_GO.Playing_Bool = true;
        Next_Event_Block_GO.SetActive(false);
        AttackBar_GO.SetActive(true);
        UltimateJoystick.UpdatePositioning("Movement");
        ControllerGO.GetComponent<TouchScript>().No_Tutorial_Punches = false;
        ControllerGO.GetComponent<TouchScript>().TutorialBool = true;
        ControllerGO.GetComponent<TouchScript>().enabled = true;
        Player1GO.GetComponent<HealthScript>().CountBlocking_Tutorial = true;

        Player2GO.GetComponent<AIMovement>().enabled = true;
        Player2GO.GetComponent<AICombat>().enabled = true;
        Player2GO.GetComponent<AICombat>().NoAttacksAIBool2 = false;
        Player2GO.GetComponent<AICombat>().TutorialBool = true;
        
    }


    public GameObject NextEvent_ClinchGO;

    /// <summary>
    /// Reuses the first attack button as the clinch button. All three buttons are hidden, Btn1 gets
    /// the clinch sprite and button code 4, and only Btn1 is shown again. The joystick stays hidden
    /// and TouchScript disabled, so input in this lesson comes through that button and the
    /// CornerMiniGame on MinibarGO.
    /// </summary>
    public void Start_Clinch_Event()
    {
        controllerS.ResetDodge();
        controllerS.ResetBlock();

        ATTACK_Btn1.SetActive(false);
        ATTACK_Btn2.SetActive(false);
        ATTACK_Btn3.SetActive(false);

        ATTACK_Btn1.GetComponent<Image>().sprite = ClinchImage;
        Player1GO.GetComponent<InputScript>().SuperBtn1Int = 4;

        ATTACK_Btn1.SetActive(true);
        AttackBar_GO.SetActive(true);
        Joy_Stick_GO.SetActive(false);
        JoyStick_Off_Check_Quit_GO.Playing_Bool = false;
        NextEvent_ClinchGO.SetActive(false);
        ControllerGO.GetComponent<TouchScript>().No_Tutorial_Punches = false;
        ControllerGO.GetComponent<TouchScript>().TutorialBool = true;
        ControllerGO.GetComponent<TouchScript>().enabled = false;

        Player1GO.GetComponent<HealthScript>().CountBlocking_Tutorial = true;

        MinibarGO.GetComponent<CornerMiniGame>().TutorialBool = true;
    }
   
    public GameObject MinibarGO;



    public GameObject ATTACK_Btn1;
    public GameObject ATTACK_Btn2;
    public GameObject ATTACK_Btn3;

    public Sprite ClinchImage;
    public Sprite ClinchImage_Knee;

    public Controller controllerS;

    /// <summary>
    /// Only writes a log line. It changes no tutorial state.
    /// </summary>
    public void PressedClinchBtn()
    {
        Debug.Log("PRessed");
    }


    public GameObject NextEvent_ClinchGO_Hint;

    public GameObject MiniBarBtnGO;


    /// <summary>
    /// Raises EndOF_CLinch_COutner once per clinch reaching this point: 1 after the first clinch, 2
    /// after the knee clinch. It re-enables the minibar button after 0.25 s. Time scale is not
    /// changed here.
    /// </summary>
    public void FreezeTutorial_Clinch()
    {
        EndOF_CLinch_COutner++;
        StartCoroutine(ClinchDelay());
    }

    IEnumerator ClinchDelay()
    {
        yield return new WaitForSeconds(.25f);
        MiniBarBtnGO.GetComponent<Button>().enabled = true;

    }


    /// <summary>
    /// The counter decides which hint panel is closed: 1 closes the clinch hint, 2 closes the knee
    /// hint, and any other value closes neither. Both paths reactivate the minibar, set time scale
    /// back to 1 and re-enable its button.
    /// </summary>
    public void ContinueWithClinch()
    {
        if(EndOF_CLinch_COutner == 1)
        {
            NextEvent_ClinchGO_Hint.SetActive(false);
        }
        if (EndOF_CLinch_COutner == 2)
        {
            KNee_CLinch_Hints_GO.SetActive(false);
        }

        MinibarGO.SetActive(true);
        Time.timeScale = 1;
        MiniBarBtnGO.GetComponent<Button>().enabled = true;
    }






    //End_Of_Clinch

    public GameObject Next_Event_Ground;

    /// <summary>
    /// Shared by FreezeTutorial_Clinch, ContinueWithClinch, EndOf_Clinch_Event_Tutorial and
    /// Reset_ClinchEvent. It is never reset in this class, so a third clinch would follow the
    /// non-first branches.
    /// </summary>
    int EndOF_CLinch_COutner;

    public void EndOf_Clinch_Event_Tutorial()
    {
        Debug.Log("END OF CLINCH EVENT");
        // The knee clinch (the second) ends with its own reset, which opens the takedown lesson.
        if (EndOF_CLinch_COutner == 2)
        {
            StartCoroutine(Reset_ClinchEvent_Knee());
        }
        else
        {
            // A counter of 0 also takes this path, as does a counter of 3 or more. In
            // Reset_ClinchEvent, any value other than 1 leads to END_Ground.
            StartCoroutine(Reset_ClinchEvent());
        }
    }

    /// <summary>
    /// After the first clinch the reset shows the knee clinch prompt; after a later one it calls
    /// END_Ground, which advances to the specials lesson.
    /// </summary>
    private IEnumerator Reset_ClinchEvent()
    {
        // Waits 1.25 s, then stops the AI and hides the attack bar before choosing the next step
        // by the clinch count.
        yield return new WaitForSeconds(1.25f);



        Player1GO.GetComponent<Animator>().Rebind();
        Player2GO.GetComponent<Animator>().Rebind();
        Player1GO.GetComponent<Animator>().SetFloat("IdleFloat", 1);


        Player1GO.transform.position = StartPosPlayer1;
        Player2GO.transform.position = StartPosPlayer2;

        Player1GO.transform.eulerAngles = StartRotationPlayer1;
        Player2GO.transform.eulerAngles = StartRotationPlayer2;

        Main_Cam.transform.position = StartCamPos;
        Main_Cam.transform.eulerAngles = StartCamRotation;

        Player2GO.GetComponent<AIMovement>().enabled = false;
        Player2GO.GetComponent<AICombat>().enabled = false;
        Player2GO.GetComponent<AICombat>().NoAttacksAIBool2 = true;
        Player2GO.GetComponent<AICombat>().TutorialBool = true;

        ControllerGO.GetComponent<TouchScript>().enabled = false;
        Joy_Stick_GO.SetActive(false);
        JoyStick_Off_Check_Quit_GO.Playing_Bool = false;
        Block_GO1.SetActive(false);
        AttackBar_GO.SetActive(false);



        if (EndOF_CLinch_COutner == 1)
        {
            Knee_Clinch_Border_GO.SetActive(true);
        }
        else
        {
            END_Ground();
        }

    }

    public GameObject Knee_Clinch_Border_GO;
    public GameObject KNee_CLinch_Hints_GO;
    /// <summary>
    /// Knee-clinch counterpart of Start_Clinch_Event. It uses the knee sprite and button code 5,
    /// and hides the knee prompt border instead of the first clinch prompt.
    /// </summary>
    public void Start_Clinch_Event_Activ()
    {
        ATTACK_Btn1.SetActive(false);
        ATTACK_Btn2.SetActive(false);
        ATTACK_Btn3.SetActive(false);

        ATTACK_Btn1.GetComponent<Image>().sprite = ClinchImage_Knee;
        Player1GO.GetComponent<InputScript>().SuperBtn1Int = 5;

        ATTACK_Btn1.SetActive(true);
        AttackBar_GO.SetActive(true);
        Joy_Stick_GO.SetActive(false);
        JoyStick_Off_Check_Quit_GO.Playing_Bool = false;
        Knee_Clinch_Border_GO.SetActive(false);
        ControllerGO.GetComponent<TouchScript>().No_Tutorial_Punches = false;
        ControllerGO.GetComponent<TouchScript>().TutorialBool = true;
        ControllerGO.GetComponent<TouchScript>().enabled = false;
        Player1GO.GetComponent<HealthScript>().CountBlocking_Tutorial = true;

        MinibarGO.GetComponent<CornerMiniGame>().TutorialBool = true;
    }


    public Sprite Ground_Tackle_Image;

    /// <summary>
    /// Takedown lesson. It reuses the first attack button with the tackle sprite and button code 3,
    /// the same code Start writes for choice 2. It hides the ground prompt that opened it.
    /// </summary>
    public void Start_Ground_Tackle_Event()
    {
        ATTACK_Btn1.SetActive(false);
        ATTACK_Btn2.SetActive(false);
        ATTACK_Btn3.SetActive(false);

        ATTACK_Btn1.GetComponent<Image>().sprite = Ground_Tackle_Image;

        ATTACK_Btn1.SetActive(true);
        AttackBar_GO.SetActive(true);
        Joy_Stick_GO.SetActive(false);
        JoyStick_Off_Check_Quit_GO.Playing_Bool = false;
        Next_Event_Ground.SetActive(false);
        ControllerGO.GetComponent<TouchScript>().No_Tutorial_Punches = false;
        ControllerGO.GetComponent<TouchScript>().TutorialBool = true;
        ControllerGO.GetComponent<TouchScript>().enabled = false;
        Player1GO.GetComponent<HealthScript>().CountBlocking_Tutorial = true;
        Player1GO.GetComponent<InputScript>().SuperBtn1Int = 3;
        MinibarGO.GetComponent<CornerMiniGame>().TutorialBool = true;
    }
    //Tackle


    private IEnumerator Reset_ClinchEvent_Knee()
    {
        // Waits 1.25 s after the knee clinch ends, then does the standard reset with the AI
        // stopped.
        yield return new WaitForSeconds(1.25f);

        Player1GO.GetComponent<Animator>().Rebind();
        Player2GO.GetComponent<Animator>().Rebind();
        Player1GO.GetComponent<Animator>().SetFloat("IdleFloat", 1);


        Player1GO.transform.position = StartPosPlayer1;
        Player2GO.transform.position = StartPosPlayer2;

        Player1GO.transform.eulerAngles = StartRotationPlayer1;
        Player2GO.transform.eulerAngles = StartRotationPlayer2;

        Main_Cam.transform.position = StartCamPos;
        Main_Cam.transform.eulerAngles = StartCamRotation;

        Player2GO.GetComponent<AIMovement>().enabled = false;
        Player2GO.GetComponent<AICombat>().enabled = false;
        Player2GO.GetComponent<AICombat>().NoAttacksAIBool2 = true;
        Player2GO.GetComponent<AICombat>().TutorialBool = true;


        ControllerGO.GetComponent<TouchScript>().enabled = false;
        Joy_Stick_GO.SetActive(false);
        JoyStick_Off_Check_Quit_GO.Playing_Bool = false;
        Block_GO1.SetActive(false);
        AttackBar_GO.SetActive(false);
       
        // Choice 1 is the striking and clinch tutorial, so it ends here. Every other choice
        // continues to the takedown prompt.
        if (GetSelected_Tutorial == 1)
        {
            End_TutoriaL_GO.SetActive(true);
        }
        else
        {
            Next_Event_Ground.SetActive(true);

        }

    }

    public GameObject TakeDownHints_GO;

    public GameObject Ground_Bottom_Hints;
    public GameObject Free_Ground_Bottom_Clinch_Hints_GO;
    public GameObject GroundHints_GO;

    /// <summary>
    /// After 0.6 s, it switches the AI into ground mode and re-enables AICombat. It then shows the
    /// takedown hints, locks the minibar button and freezes time. ContinueWithGround undoes the
    /// freeze.
    /// </summary>
    public void FreezeTutorial_TakeDown()
    {
        StartCoroutine(Freeze_Takedown_Hints());
    }

    IEnumerator Freeze_Takedown_Hints()
    {
        
            yield return new WaitForSeconds(.6f);
       
            Player2GO.GetComponent<AICombat>().GroundBool2 = true;
            Player2GO.GetComponent<AICombat>().enabled = true;
            TakeDownHints_GO.SetActive(true);
            MiniBarBtnGO.GetComponent<Button>().enabled = false;
            // With Time.timeScale at 0, every scaled WaitForSeconds in this class stalls. No
            // delayed reset can finish until a Continue method sets the scale back to 1.
            Time.timeScale = 0;
        

    }

    public void ContinueWithGround()
    {
        TakeDownHints_GO.SetActive(false);
        Time.timeScale = 1;
        MiniBarBtnGO.GetComponent<Button>().enabled = true;
    }

    /// <summary>
    /// Counts ground freezes. Worked example: the first call shows GroundHints_GO, which
    /// ContinueWithGround_Punches dismisses. The second and later calls show Ground_Bottom_Hints,
    /// which Continue_Bottom_Ground dismisses.
    /// </summary>
    int GroundCounter;

    public void FreezeTutorial_Ground_PunchesHints()
    {        
            StartCoroutine(FreezeGround());
    }

    IEnumerator FreezeGround()
    {
        yield return new WaitForSeconds(.65f);
        // The count is raised after the 0.65 s wait, not when the method is called.
        GroundCounter++;
        if(GroundCounter == 1)
        {
            GroundHints_GO.SetActive(true);
        }
        if(GroundCounter >1)
        {
            Ground_Bottom_Hints.SetActive(true);
        }
        Time.timeScale = 0;
    }

    public GameObject Submission_Hints_GO;

    public void Continue_Bottom_Ground()
    {
        Ground_Bottom_Hints.SetActive(false);
        Time.timeScale = 1;
    }


    public void FreezeGround_bottom_Clinch_Hints()
    {
        StartCoroutine(FreezeGround_Bottom_Clinch());
    }

    /// <summary>
    /// After 0.65 s, it locks the minibar button, shows the bottom clinch hints and freezes time
    /// until Continue_Ground_Bootm_Clinch.
    /// </summary>
    IEnumerator FreezeGround_Bottom_Clinch()
    {
        yield return new WaitForSeconds(.65f);
       
       
            MiniBarBtnGO.GetComponent<Button>().enabled = false;

            Free_Ground_Bottom_Clinch_Hints_GO.SetActive(true);
        
        Time.timeScale = 0;
    }

    public void Continue_Ground_Bootm_Clinch()
    {
        Free_Ground_Bottom_Clinch_Hints_GO.SetActive(false);
        Time.timeScale = 1;
        MiniBarBtnGO.GetComponent<Button>().enabled = true;
    }

    public GameObject GroundGrp;

    /// <summary>
    /// Besides resuming time, this activates GroundGrp, which End_Of_GroundEvent_1 and
    /// End_Of_GroundEvent hide again.
    /// </summary>
    public void ContinueWithGround_Punches()
    {
        GroundHints_GO.SetActive(false);
        Time.timeScale = 1;
        GroundGrp.SetActive(true);
    }

    public void FreezeSubmissionHints_FUNC()
    {
        StartCoroutine(FreezeSubmissionHints());
    }

    /// <summary>
    /// Shows the submission hints 3.25 s after the call and freezes time. Continue_WithSubmissions
    /// resumes.
    /// </summary>
    IEnumerator FreezeSubmissionHints()
    {
        yield return new WaitForSeconds(3.25f);
        Submission_Hints_GO.SetActive(true);
        MiniBarBtnGO.GetComponent<Button>().enabled = false;
        Time.timeScale = 0;
    }

    /// <summary>
    /// Time scale must be back at 1 before the 6.75 s wait in End_Of_GroundEvent_1 can elapse.
    /// </summary>
    public void Continue_WithSubmissions()
    {
        Submission_Hints_GO.SetActive(false);
        MiniBarBtnGO.GetComponent<Button>().enabled = true;
        Time.timeScale = 1;

        StartCoroutine(End_Of_GroundEvent_1());
    }

    /// <summary>
    /// Plays the cue and hides GroundGrp before the reset. Choice 2 ends the tutorial here; every
    /// other choice shows the prompt for the bottom-position lesson. The AI also leaves tutorial
    /// and ground mode.
    /// </summary>
    private IEnumerator End_Of_GroundEvent_1()
    {
        yield return new WaitForSeconds(6.75f);
        YouGotIt_Sound();
        GroundGrp.SetActive(false);

        if (GetSelected_Tutorial == 2)
        {
            End_TutoriaL_GO.SetActive(true);
        }
        else
        {
            Start_Ground_Bottom_Event.SetActive(true);
        }

        Player1GO.GetComponent<Animator>().Rebind();
        Player2GO.GetComponent<Animator>().Rebind();
        Player1GO.GetComponent<Animator>().SetFloat("IdleFloat", 1);


        Player1GO.transform.position = StartPosPlayer1;
        Player2GO.transform.position = StartPosPlayer2;

        Player1GO.transform.eulerAngles = StartRotationPlayer1;
        Player2GO.transform.eulerAngles = StartRotationPlayer2;

        Main_Cam.transform.position = StartCamPos;
        Main_Cam.transform.eulerAngles = StartCamRotation;

        Player2GO.GetComponent<AIMovement>().enabled = false;
        Player2GO.GetComponent<AICombat>().enabled = false;
        Player2GO.GetComponent<AICombat>().NoAttacksAIBool2 = true;
        Player2GO.GetComponent<AICombat>().TutorialBool = false;
        Player2GO.GetComponent<AICombat>().GroundBool2 = false;

        ControllerGO.GetComponent<TouchScript>().enabled = false;
        Joy_Stick_GO.SetActive(false);
        JoyStick_Off_Check_Quit_GO.Playing_Bool = false;
        Block_GO1.SetActive(false);
        AttackBar_GO.SetActive(false);

       
    }

    public GameObject Hammer_GO;
    public GameObject Elbow_GO;
    public GameObject Susbmission_GO;

    /// <summary>
    /// Set only by PressedSubmission and never cleared. Once it is true, later hammer presses just
    /// turn their icon green and skip the AI tackle and its pause.
    /// </summary>
    bool Submission_Bool;





    public void PressedHammer()
    {
        StartCoroutine(Freeze_Tackle_CLinchAI());
    }
    /// <summary>
    /// Waits 1 s, then marks the hammer icon and plays the success sound. After 0.2 s more, if no
    /// submission has been pressed yet, it locks the minibar button and calls Submission2(0) on the
    /// Tackle component of the opponent. After a further 0.3 s, with still no submission, it shows
    /// AI_Tackled_Event_GO and freezes time until Continue_Ground_After_Tackle.
    /// </summary>
    private IEnumerator Freeze_Tackle_CLinchAI()
    {

        yield return new WaitForSeconds(1f);

        Hammer_GO.GetComponent<Image>().color = Color.green;
        this.GetComponent<PlaySingleAudio>().SucessSound();
        yield return new WaitForSeconds(.2f);
        if (Submission_Bool != true)
        {

            MiniBarBtnGO.GetComponent<Button>().enabled = false;
            Player2GO.GetComponent<AICombat>().GetComponent<Tackle>().Submission2(0);
        }
        yield return new WaitForSeconds(.3f);
        if (Submission_Bool != true)
        {
            AI_Tackled_Event_GO.SetActive(true);
            Time.timeScale = 0;

        }
      
    }

    public GameObject AI_Tackled_Event_GO;





    public void Continue_Ground_After_Tackle()
    {
        MiniBarBtnGO.GetComponent<Button>().enabled = true;
        AI_Tackled_Event_GO.SetActive(false);
        Time.timeScale = 1;
    }




    public void PressedElbow()
    {
        StartCoroutine(Show_Elbow());
    }

    /// <summary>
    /// Only marks the elbow icon after 1 s and plays the sound. No flag is kept, so every press
    /// repeats this.
    /// </summary>
    private IEnumerator Show_Elbow()
    {

        yield return new WaitForSeconds(1f);

         Elbow_GO.GetComponent<Image>().color = Color.green;
        this.GetComponent<PlaySingleAudio>().SucessSound();
    }

    public void PressedSubmission()
    {
        Submission_Bool = true;
        Susbmission_GO.GetComponent<Image>().color = Color.green;
        GetComponent<PlaySingleAudio>().SucessSound();
    }



    public void END_Ground()
    {
        StartCoroutine(End_Of_GroundEvent());
    }

    /// <summary>
    /// Stops the AI at once. After 1.5 s it plays the cue and opens the specials prompt,
    /// Start_Specials_GO, while hiding the body-condition objects. It ends with the usual reset.
    /// </summary>
    private IEnumerator End_Of_GroundEvent()
    {
        Player2GO.GetComponent<AICombat>().NoAttacksAIBool2 = true;
        Player2GO.GetComponent<AICombat>().enabled = false;
        Player2GO.GetComponent<AIMovement>().enabled = false;
        yield return new WaitForSeconds(1.5f);
        // AICombat and AIMovement are switched off again after each of the three waits, about 2.5
        // s in total. Anything that re-enables them inside that window is undone at the next step.
        Player2GO.GetComponent<AICombat>().enabled = false;
        Player2GO.GetComponent<AIMovement>().enabled = false;

        YouGotIt_Sound();
        GroundGrp.SetActive(false);
        Start_Specials_GO.SetActive(true);
        BodyConditionGO.SetActive(false);
        BodyConditionGO2.SetActive(false);

        Player1GO.GetComponent<Animator>().Rebind();
        Player2GO.GetComponent<Animator>().Rebind();
        Player1GO.GetComponent<Animator>().SetFloat("IdleFloat", 1);


        Player1GO.transform.position = StartPosPlayer1;
        Player2GO.transform.position = StartPosPlayer2;

        Player1GO.transform.eulerAngles = StartRotationPlayer1;
        Player2GO.transform.eulerAngles = StartRotationPlayer2;

        Main_Cam.transform.position = StartCamPos;
        Main_Cam.transform.eulerAngles = StartCamRotation;

        Player2GO.GetComponent<AIMovement>().enabled = false;
        Player2GO.GetComponent<AICombat>().enabled = false;
        Player2GO.GetComponent<AICombat>().NoAttacksAIBool2 = true;
        Player2GO.GetComponent<AICombat>().TutorialBool = false;
        Player2GO.GetComponent<AICombat>().GroundBool2 = false;

        ControllerGO.GetComponent<TouchScript>().enabled = false;
        Joy_Stick_GO.SetActive(false);
        JoyStick_Off_Check_Quit_GO.Playing_Bool = false;
        Block_GO1.SetActive(false);
        AttackBar_GO.SetActive(false);

        yield return new WaitForSeconds(.5f);
        Player2GO.GetComponent<AICombat>().enabled = false;
        Player2GO.GetComponent<AIMovement>().enabled = false;

        yield return new WaitForSeconds(.5f);
        Player2GO.GetComponent<AICombat>().enabled = false;
        Player2GO.GetComponent<AIMovement>().enabled = false;
    }

    public GameObject Start_Ground_Bottom_Event;

    public GameObject BodyConditionGO;
    public GameObject BodyConditionGO2;

    /// <summary>
    /// Bottom-position lesson. It hides its own prompt and shows the tackle button without changing
    /// SuperBtn1Int, so the button keeps whichever code was last written. It enables AICombat, but
    /// attacks stay blocked since NoAttacksAIBool2 is left as it was.
    /// </summary>
    public void StartGroundBottom_Event()
    {
        Start_Ground_Bottom_Event.SetActive(false);
        ATTACK_Btn1.SetActive(false);
        ATTACK_Btn2.SetActive(false);
        ATTACK_Btn3.SetActive(false);

        ATTACK_Btn1.GetComponent<Image>().sprite = Ground_Tackle_Image;

        ATTACK_Btn1.SetActive(true);
        AttackBar_GO.SetActive(true);
        Joy_Stick_GO.SetActive(false);
        JoyStick_Off_Check_Quit_GO.Playing_Bool = false;
        Next_Event_Ground.SetActive(false);
        ControllerGO.GetComponent<TouchScript>().No_Tutorial_Punches = false;
        ControllerGO.GetComponent<TouchScript>().TutorialBool = true;
        ControllerGO.GetComponent<TouchScript>().enabled = false;
        Player2GO.GetComponent<AICombat>().enabled = true;
        MinibarGO.GetComponent<CornerMiniGame>().TutorialBool = true;
    }

    //Rage_Event
    public GameObject Rage_SoundGO;

    /// <summary>
    /// Opens the rage lesson. The AI fights with attacks allowed, and RandomRage is put into
    /// tutorial mode before Rage_SoundGO is activated. The joystick is reset and then repositioned.
    /// </summary>
    public void Start_Rage_Event()
    {
        Debug.Log("START_RAGE");
        Players_Border_GO.SetActive(true);
        Start_Specials_GO.SetActive(false);

        Player2GO.GetComponent<AIMovement>().enabled = true;
        Player2GO.GetComponent<AICombat>().enabled = true;
        Player2GO.GetComponent<AICombat>().NoAttacksAIBool2 = false;
        Player2GO.GetComponent<AICombat>().TutorialBool = true;

        Rage_SoundGO.GetComponent<RandomRage>().TutorialBool = true;

        Rage_SoundGO.SetActive(true);
        ControllerGO.GetComponent<TouchScript>().enabled = true;
        Joy_Stick_GO.SetActive(true);
        JoyStick_Off_Check_Quit_GO.Playing_Bool = true;
        UltimateJoystick.ResetJoystick("Movement");
        UltimateJoystick.UpdatePositioning("Movement");
    }

    public void Reset_Rage_Event()
    {


        // The LookAtScript components are turned off before the fighters are moved and rotated
        // below. Start_Critical turns them back on.
        Player1GO.GetComponent<LookAtScript>().enabled = false;
        Player2GO.GetComponent<LookAtScript>().enabled = false;

        Debug.Log("END_RAge");
        // Shows the critical prompt; Start_Critical hides it again.
        Critical_GO.SetActive(true);
        Rage_SoundGO.SetActive(false);
        Player1GO.GetComponent<Animator>().Rebind();
        Player2GO.GetComponent<Animator>().Rebind();
        Player1GO.GetComponent<Animator>().SetFloat("IdleFloat", 1);

        // Only the camera rotation is restored here. Its position is set from CamPos2 at the end.
        Main_Cam.transform.eulerAngles = StartCamRotation;

        Player2GO.GetComponent<AIMovement>().enabled = false;
        Player2GO.GetComponent<AICombat>().enabled = false;
        Player2GO.GetComponent<AICombat>().NoAttacksAIBool2 = true;
        Player2GO.GetComponent<AICombat>().TutorialBool = false;

        ControllerGO.GetComponent<TouchScript>().enabled = false;
        Joy_Stick_GO.SetActive(false);
        JoyStick_Off_Check_Quit_GO.Playing_Bool = false;
        Block_GO1.SetActive(false);

        // The fighters move to the horizontal position of the CriticalPos markers but keep their
        // starting height.
        Player1GO.transform.position = new Vector3(CriticalPos1.transform.position.x, StartPosPlayer1.y, CriticalPos1.transform.position.z);
        Player2GO.transform.position = new Vector3(CriticalPos2.transform.position.x, StartPosPlayer2.y, CriticalPos2.transform.position.z); ;

        // Yaw is offset from the start rotation: +179 for the player and +180.5 for the opponent.
        // Worked example: a start yaw of 90 becomes 269 and 270.5.
        Player1GO.transform.eulerAngles = new Vector3(StartRotationPlayer1.x, StartRotationPlayer1.y + 179, StartRotationPlayer1.z);
        Player2GO.transform.eulerAngles = new Vector3(StartRotationPlayer2.x, StartRotationPlayer2.y + 180.5f, StartRotationPlayer2.z);

        Main_Cam.transform.position = CamPos2.transform.position;
    }

    public GameObject CriticalPos1;
    public GameObject CriticalPos2;
    public GameObject CamPos2;

    public GameObject Critical_GO;

    public GameObject BodyPlayer1;
    public GameObject BodyPlayer2;

    public GameObject Start_Specials_GO;

    /// <summary>
    /// Snaps both fighters' facing with InstantRotation before LookAtScript is re-enabled.
    /// </summary>
    public void Start_Critical()
    {
        Player1GO.GetComponent<LookAtScript>().InstantRotation();
        Player2GO.GetComponent<LookAtScript>().InstantRotation();
        Player1GO.GetComponent<LookAtScript>().enabled = true;
        Player2GO.GetComponent<LookAtScript>().enabled = true;

        ControllerGO.GetComponent<TouchScript>().enabled = true;
        Players_Border_GO.SetActive(true);
        AttackBar_GO.SetActive(true);
        
        

        ATTACK_Btn1.SetActive(false);
        ATTACK_Btn2.SetActive(false);
        ATTACK_Btn3.SetActive(false);

        Critical_GO.SetActive(false);

        BodyPlayer1.SetActive(true);
        BodyPlayer2.SetActive(true);

        // Block and dodge chances are set to zero for both fighters, so neither side avoids
        // strikes in this lesson.
        Player2GO.GetComponent<InputScript>().BlockChanceF = 0;
        Player2GO.GetComponent<InputScript>().DodgeChance = 0;
        Player2GO.GetComponent<AICombat>().enabled = true;
        Player1GO.GetComponent<InputScript>().BlockChanceF = 0;
        Player1GO.GetComponent<InputScript>().DodgeChance = 0;

        Player2GO.GetComponent<HealthScript>().TutorialBool_Critical = false;

        // TutorialBool on the opponent's HealthScript is cleared while CriticalCounter is written
        // and set again afterwards. The counter is placed one below MaxStepsCounter (with
        // MaxStepsCounter 10 it becomes 9), and CriticalInt is set to 5.
        Player2GO.GetComponent<HealthScript>().TutorialBool = false;
       
        Player2GO.GetComponent<HealthScript>().CriticalCounter = Player2GO.GetComponent<HealthScript>().MaxStepsCounter-1;
        Player2GO.GetComponent<HealthScript>().TutorialBool = true;
        Player2GO.GetComponent<HealthScript>().CriticalInt = 5;
       
        // The joystick is shown here, but Playing_Bool is left false, unlike the other starts.
        Joy_Stick_GO.SetActive(true);
        JoyStick_Off_Check_Quit_GO.Playing_Bool = false;
    }

    public void CriticalEventEnd2()
    {
        StartCoroutine(Critical_Delay_End());
    }

    /// <summary>
    /// Closes the fight: GroundGrp and both fighters are deactivated. The camera stays active with
    /// CameraScript disabled and goes back to its start transform. The Boost panel opens, leading
    /// to Start_Coins.
    /// </summary>
    private IEnumerator Critical_Delay_End()
    {
        Debug.Log("START_RAGE");
        Debug.Log("START_RAGE");
        GroundGrp.SetActive(false);
        Player1GO.SetActive(false);
        Player2GO.SetActive(false);
        Main_Cam.SetActive(true);
        Main_Cam.GetComponent<CameraScript>().enabled = false;
        Main_Cam.transform.position = StartCamPos;
        Main_Cam.transform.eulerAngles = StartCamRotation;
        ControllerGO.GetComponent<TouchScript>().enabled = false;
        JoyStick_Off_Check_Quit_GO.Playing_Bool = false;
        Block_GO1.SetActive(false);
        AttackBar_GO.SetActive(false);
        Boost.SetActive(true);

        UltimateJoystick.ResetJoystick("Movement");
        UltimateJoystick.UpdatePositioning("Movement");
        Joy_Stick_GO.SetActive(false);
        JoyStick_Off_Check_Quit_GO.Playing_Bool = false;

        yield return new WaitForSeconds(.1f);

    }

    //End
    public GameObject Boost;
    public GameObject CoinsGO;
    public GameObject End_TutoriaL_GO;


    /// <summary>
    /// Hides Boost and shows CoinsGO. TouchScript stays off.
    /// </summary>
    public void Start_Coins()
    {
        ControllerGO.GetComponent<TouchScript>().enabled = false;
        Debug.Log("Start_Coins");
        Boost.SetActive(false);
        CoinsGO.SetActive(true);
    }

    /// <summary>
    /// Shows the end panel every time. The reward block runs only while "CompletedTutorial" reads
    /// 0.
    /// </summary>
    public void END_TUTORIAL()
    {
        ControllerGO.GetComponent<TouchScript>().enabled = false;
        Debug.Log("Start_Coins");
        CoinsGO.SetActive(false);
        End_TutoriaL_GO.SetActive(true);

        int CompletedTutorialInt = ObscuredPrefs.GetInt("CompletedTutorial");

        if (CompletedTutorialInt == 0)
        {
            Completed_10K_COins_GO.SetActive(true);
            Cash_Sound();
            // The completion key is written before the balance, then 2500 is added to the stored
            // "Silver" value. Worked example: a balance of 1000 becomes 3500.
            ObscuredPrefs.SetInt("CompletedTutorial", 1);
            int SilverInt = ObscuredPrefs.GetInt("Silver");
            SilverInt = SilverInt + 2500;
            ObscuredPrefs.SetInt("Silver", SilverInt);
        }




    }

    public GameObject Completed_10K_COins_GO;


    public void LoadLevel()
    {

        // This reads FirstTimeTutorialEnded, a different key from CompletedTutorial. The first
        // end sends the player to Customization and sets it; later ends go to MainMenu.
        int FirstTimeEndedInt = ObscuredPrefs.GetInt("FirstTimeTutorialEnded"); ;

        if (FirstTimeEndedInt == 0)
        {
            ObscuredPrefs.SetInt("FirstTimeTutorialEnded", 1);
            SceneManager.LoadScene("Customization");

        }
        else
        {
            SceneManager.LoadScene("MainMenu");
        }
    }
}

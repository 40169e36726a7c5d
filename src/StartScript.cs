/*
 * Runs a one-on-one fight scene through its phases: the intro with corner cameras and warm-up
 * animations, the start of the fight, the bell and scoring at the end of a round, a corner break
 * with coaches and seated players, and the return to fighting. Start or NextFight begins a chain
 * of coroutines that goes from the opening camera to the red corner, then the blue corner, then
 * FirstStartFight, and each coroutine in the chain checks SkipStartBool after every wait so a skip
 * stops it. NextRound scores the round and, three seconds later, calls NextRound1, which restores
 * health and energy and starts the corner break; Update then runs timers that change the camera
 * views and end in BackToOldCam. Both FirstStartFight and BackToOldCam set StartGameBool, and
 * Update calls EnableALL 2.75 seconds later to give control back to the player, the AI and the
 * round timer. Start caches the players' components, so the other methods depend on Start having
 * run first.
 */
using UnityEngine;
using System.Collections;
using System;
using System.Collections.Generic;

public class StartScript : MonoBehaviour {

    public JoyStickShow       OptionsS;
    public JoyStickShow       JoystickShowS;
    public GameObject         JoyStickGO;
    public GameObject         Commercial_ADMOB_GO;
    public GameObject         SoundsGO;
    public GameObject         Player1;
    public GameObject         Player2;
    public GameObject             GameLogicGO;
    public bool               MoveBool;
    /// <summary>
    /// Set by Update once the players come within 3.25 units of each other while StartGameBool is
    /// true, which stops the check from running again; NextRound1 clears it for the next round.
    /// </summary>
    public bool               StopBool;
    public bool               nextround;
    /// <summary>
    /// Captured once in Start, before anything moves the players, and used by FirstStartFight,
    /// NextRound1, PlayersOnStartPos and BackToOldCam to put each player back where the scene
    /// began.
    /// </summary>
    public Vector3            StartPosPlayer1, StartPosPlayer2;
    public Vector3            StartRotationPlayer1, StartRotationPlayer2;
    public Vector3            StayConerPosPlayer1, StayConerPosPlayer2;
    public GameObject SoundGo;
    public GameObject         RedCornerCam;
    public GameObject         BlueCornerCam;
    public GameObject         MainCamera;
    public GameObject         NextRoundCamGO;
    public GameObject         PowerUpBtnGo;
    public GameObject         FirstStartCam;
    public GameObject RedCornerStart;
    public GameObject BlueCornerStart;
    public GameObject         GroundLightsGO;
    public GameObject         RoundPointsGO;
    /// <summary>
    /// Checked after every wait in the intro coroutines and inside RedCornerOn and BlueCornerOn;
    /// once it is true, no later intro step runs.
    /// </summary>
    public bool               SkipStartBool;
    /// <summary>
    /// While true, Update runs none of the corner-break view timers, and ShowNextRoundQuipment and
    /// OutsideViewNextRound do nothing.
    /// </summary>
    public bool               SkipCornerBool;
    public GameObject         CoachPlayer1;
    public GameObject         BigPlayerBorderGO;
    public GameObject         SuperPunchBorder;
    public GameObject         RingPositionsGO;
    /// <summary>
    /// Passed to RoundPoints.CalcRoundText3 when NextRound scores a round, then set back to zero so
    /// each round counts its own knockouts.
    /// </summary>
    public int KOPlayer1ThisRound = 0, KOPlayer2ThisRound = 0;

    /// <summary>
    /// Each entry is appended to "WarmingUp" to form an animator state name. RedCornerOn reorders
    /// the entries, so the order changes from one intro to the next.
    /// </summary>
    public  List<int> WarmingUpList = new List<int>();
    private int               curPowerUps;
    public GameObject Crowd3D;
    public GameObject Crowd2D;
    public GameObject VolumetricFogGO, Normal_Fog;
    public MeshRenderer       Ring_Mesh;

    public Controller         Controller_Script;
    Animator                  Player1_Animator;
    Animator                  Player2_Animator;

    Rigidbody                 Player1_rigidbody;
    Rigidbody                 Player2_rigidbody;
    InputScript             player1Inputscript,   player2Inputscript;
    HealthScript              Player1_HealthScript;
    HealthScript              Player2_HealthScript;
    public MidPosition PlayerMId_Script;

    /// <summary>
    /// When this is empty, RedCornerOn picks a warm-up from WarmingUpList; any other value is
    /// played as a state name as it stands.
    /// </summary>
    public string             Player1AnimationWarmUpString;
    public string             Player2AnimationWarmUpString;

    public GameObject             LogoTransitionGO;

    public float              Player1StanceFloat;
    public float              Player1IdleStancesFloat;
    public float              Player2StanceFloat;
    public float              Player2IdleStancesFloat;
    public float              Player1SpeedF;
    public float              Player2SpeedF;
    public float              Player1_IdleFloat;
    public float              Player2_IdleFloat;
    public bool               TutorialBool;
    public GameObject         AttackBtnsGO;

    /// <summary>
    /// Static, so every instance shares it. NextRound sets it true and EnableALL sets it false,
    /// which brackets the whole break between two rounds.
    /// </summary>
    public static bool        BetweenTheRoundBool;

    /// <summary>
    /// Health to restore for each player, worked out in NextRound1 and then scaled by energy before
    /// being handed to the health script.
    /// </summary>
    float                     addlife1;
    float                     addlife2;

    public float              Player1YScale;
    public float              Player2YScale;

    public GameObject             MMA_Coach1, MMA_Coach2, MMA_Coach3, MMA_Coach4;
    public GameObject             BetweenRoundAllGO;
    public GameObject             Player1SittingPos, Player2SittingPos;
    public GameObject             GlasGO;
    public GameObject             AttackBtns, GroundBtns1, GroundBtns2;
    public GameObject             ScoreGO, AllGround_PassivGO, LaserLightsGO;

    /// <summary>
    /// Counts up in Update while StartGameBool and StartDelaybool are both true; EnableALL runs
    /// once it passes 2.75 seconds.
    /// </summary>
    float                     StartDelayTimer;
    bool                      StartDelaybool;
    public bool               StartGameBool;

    /// <summary>
    /// One flag and one timer for each stage of the corner break: the outside view fires at 6
    /// seconds and the red corner view at 8 seconds, both timed from ShowNextRoundQuipment, and the
    /// return to the main camera fires 3 seconds after the red corner view.
    /// </summary>
    bool                      StartOutViewTimerBool, RedViewTimerBool, StartNewRoundTimerBool;
    float                     OutViewTimer, RedViewTimer, StartNewRoundTimer;

    public GameObject SkipBtn;
    

    /// <summary>
    /// Caches both players' health, animator, rigidbody and input components, which the rest of the
    /// class uses without fetching them again.
    /// </summary>
    void Start () {
        Player1_HealthScript      = Player1.GetComponent<HealthScript>();
        Player2_HealthScript      = Player2.GetComponent<HealthScript>();
        Player1_Animator          = Player1.GetComponent<Animator>();
        Player2_Animator          = Player2.GetComponent<Animator>();
        Player1_rigidbody         = Player1.GetComponent<Rigidbody>();
        Player2_rigidbody         = Player2.GetComponent<Rigidbody>();
        player1Inputscript        = Player1.GetComponent<InputScript>();
        player2Inputscript        = Player2.GetComponent<InputScript>();

        // In the tutorial this component disables itself, so Update never runs, but the caching
        // above has already happened and the fog block below still runs.
        if (TutorialBool) GetComponent<StartScript>().enabled = false;

        // Turning the fog object off and on after setting its color runs its components' OnDisable
        // and OnEnable again.
        if (VolumetricFogGO != null) {
            VolumetricFogGO.GetComponent<VolumetricFog>().FogColor = new Color(1,1,1,0.09803922f);
            VolumetricFogGO.SetActive(false);
            VolumetricFogGO.SetActive(true);
        }

        if (!TutorialBool) {
            Ring_Mesh.materials[0].SetFloat("_Shininess", 0.164f);
            // Power-ups are reset to one and stored in PlayerPrefs for each new fight; NextFight
            // does the same.
            curPowerUps = 1;
            PlayerPrefs.SetInt("PowerUps", curPowerUps);

            Player1_Animator.Play("StartAnimation");
            Player2_Animator.Play("WarmingUp2");

            SoundsGO.gameObject.GetComponent<Sounds>().StartingSoundFunc();

            // Positions and rotations are recorded here, before the intro moves anyone, because
            // every later reset relies on them.
            StartPosPlayer1           = Player1.transform.position;
            StartPosPlayer2           = Player2.transform.position;
            StartRotationPlayer1      = Player1.transform.eulerAngles;
            StartRotationPlayer2      = Player2.transform.eulerAngles;
            StayConerPosPlayer1       = Player1.transform.position;
            StayConerPosPlayer2       = Player2.transform.position;
            BigPlayerBorderGO.SetActive(false);
            // Starts the once-per-second loop that resets the ring-middle counter for the rest of
            // the scene.
            StartCoroutine(ResetMiddle());
            FirstStartCam.SetActive(true);
            // The first intro waits five seconds before the red corner; NextFight waits four.
            StartCoroutine(StartRedCornerOn(5f));

            if (Crowd3D != null) {
                Crowd3D.SetActive(true);
                Crowd2D.SetActive(false);
            }
        }
    }

    /// <summary>
    /// Restarts itself after each pass, so it never ends on its own. Each pass calls ResetIt.
    /// </summary>
    IEnumerator ResetMiddle() {
        yield return new WaitForSeconds(1f);
        ResetIt();
        StartCoroutine(ResetMiddle());
    }

    /// <summary>
    /// The object is switched off, its PlayersInTheRing counter is set to zero, and the object is
    /// switched back on, so the count starts again from zero each second.
    /// </summary>
    void ResetIt() {
        PlayerMId_Script.gameObject.SetActive(false);
        PlayerMId_Script.PlayersInTheRing = 0;
        PlayerMId_Script.gameObject.SetActive(true);
    }

    /// <summary>
    /// Starts the intro for a later fight without recording start positions again or starting a
    /// second ResetMiddle loop.
    /// </summary>
    public void NextFight() {
        if (Crowd3D != null) {
            Crowd3D.SetActive(true);
            Crowd2D.SetActive(false);
        }

        curPowerUps = 1;
        PlayerPrefs.SetInt("PowerUps", curPowerUps);

        Player1_Animator.Play("WarmingUpP1");
        Player2_Animator.Play("WarmingUpP2");

        SoundsGO.gameObject.GetComponent<Sounds>().StartingSoundFunc();

        BigPlayerBorderGO.SetActive(false);
        FirstStartCam.SetActive(true);
        StartCoroutine(StartRedCornerOn(4f));
    }

    /// <summary>
    /// With waitTime 5 the red corner camera object turns on after 4.75 seconds and RedCornerOn
    /// runs 0.25 seconds after that. SkipStartBool is checked again after each wait because a skip
    /// can happen during one.
    /// </summary>
    IEnumerator StartRedCornerOn(float waitTime) {
        if (!SkipStartBool) {
            yield return new WaitForSeconds(waitTime - 0.25f);
            if (!SkipStartBool)
                RedCornerStart.SetActive(true);
            yield return new WaitForSeconds(0.25f);
            if (!SkipStartBool)
                RedCornerOn();
        }
    }

    /// <summary>
    /// In multiplayer the intro skip runs first; the rest of this method still runs only if
    /// SkipStartBool is false by then.
    /// </summary>
    public void RedCornerOn() {
        if (GetComponent<SpawnScript>().MultiplayerBool) GetComponent<SkipScript>().SkipIntro();
        
        if (!SkipStartBool) {
            Ring_Mesh.materials[0].SetFloat("_Shininess", 0.03900001f);
            if (GroundLightsGO != null) GroundLightsGO.SetActive(false);
            RedCornerStart.GetComponent<Camera>().enabled = true;
            FirstStartCam.SetActive(false);

            // The int version of Random.Range leaves out the upper bound, so the index runs from 0
            // to Count - 2 and the last entry is never picked. With four entries the pick is 0, 1
            // or 2. An empty list makes the indexing below throw.
            var index = UnityEngine.Random.Range(0, WarmingUpList.Count - 1);
            // ExitBool is set before the new warm-up state plays so the animator can leave the
            // start animation.
            Player1_Animator.SetBool("ExitBool", true);

            if (Player1AnimationWarmUpString == string.Empty) {
                Player1_Animator.Play("WarmingUp" + WarmingUpList[index].ToString());
                // The entry used for player 1 is moved to the end of the list, so player 2's pick
                // below comes from another entry. The list keeps its size between intros.
                var usedWarmUp = WarmingUpList[index];
                WarmingUpList.RemoveAt(index);
                WarmingUpList.Add(usedWarmUp);
            }
            else Player1_Animator.Play(Player1AnimationWarmUpString);

            // Four seconds after the red corner view, the blue corner view follows.
            StartCoroutine(StartBlueCornerOn(4f));
        }
    }

    IEnumerator StartBlueCornerOn(float waitTime) {
        if (!SkipStartBool) {
            yield return new WaitForSeconds(waitTime - 0.25f);
            if (!SkipStartBool)
                BlueCornerStart.SetActive(true);
            yield return new WaitForSeconds(0.25f);
            if (!SkipStartBool)
                BlueCornerOn();
        }
    }

    /// <summary>
    /// The skip button is hidden here, and the fight starts four seconds after this call.
    /// </summary>
    public void BlueCornerOn() {
        if (!SkipStartBool) {
            SkipBtn.SetActive(false);
            BlueCornerStart.GetComponent<Camera>().enabled = true;
            RedCornerStart.SetActive(false);
            StartCoroutine(StartFight(4f));

            Player2_Animator.SetBool("ExitBool", true);
            // Range(1, 2) always returns 1, so player 2 takes the second remaining entry of
            // WarmingUpList. The list must hold at least three entries for this to differ from
            // player 1's entry, which was moved to the end.
            var index = UnityEngine.Random.Range(1, 2);

            if (Player2AnimationWarmUpString == string.Empty) {
                Player2_Animator.Play("WarmingUp" + WarmingUpList[index].ToString());
            }
            else Player2_Animator.Play(Player2AnimationWarmUpString);
        }
    }

    /// <summary>
    /// Last link of the intro chain; FirstStartFight runs only if no skip has happened before the
    /// wait begins.
    /// </summary>
    IEnumerator StartFight(float waitTime) {
        if (!SkipStartBool) {
            yield return new WaitForSeconds(waitTime);
            FirstStartFight();
        }
    }

    /// <summary>
    /// Starts the first round: it swaps the fog, removes any ripped shirt, plays the logo
    /// transition, resets both animators, puts the players back at their start poses with physics
    /// on, and starts the 2.75 second countdown in Update.
    /// </summary>
    public void FirstStartFight() {
        if (VolumetricFogGO != null) {
            VolumetricFogGO.SetActive(false);
            Normal_Fog.SetActive(true);
        }

        // Each player's ripped shirt child, if one is found anywhere in the hierarchy, is
        // destroyed before the fight starts.
        Transform shirtPlayer1 = Player1.transform.FindDeepChild("RippedShirt");
       
        if (shirtPlayer1)
             Destroy(shirtPlayer1.gameObject);
     

        Transform shirtPlayer2 = Player2.transform.FindDeepChild("RippedShirt");

        if (shirtPlayer2)
            Destroy(shirtPlayer2.gameObject);


        LogoTransitionGO.SetActive(true);
        LogoTransitionGO.GetComponent<Animator>().Play("BoxingLogoAnim");

        if (Crowd3D != null) {
            // The 3D crowd is swapped for the 2D crowd once the fight begins, and only when a 3D
            // crowd is assigned.
            Crowd2D.SetActive(true);
            Crowd3D.SetActive(false);
        }

        // Both flags together start the countdown in Update that calls EnableALL after 2.75
        // seconds; until then the players have no input.
        StartGameBool          = true;
        StartDelaybool         = true;

        Ring_Mesh.materials[0].SetFloat("_Shininess", 0.03900001f);
        // DisableAnimations runs before and after the StartFight and PlayerAhead flags are
        // cleared, so both animators start from a freshly loaded controller with those flags off.
        DisableAnimations();
        Player1_Animator.SetBool("StartFight", false);
        Player2_Animator.SetBool("StartFight", false);
        Player1_Animator.SetBool("PlayerAhead", false);
        Player2_Animator.SetBool("PlayerAhead", false);
        DisableAnimations();

        MainCamera.SetActive(true);
        BlueCornerStart.SetActive(false);

        // Players return to the positions and rotations recorded in Start, and their rigidbodies
        // stop being kinematic so physics moves them again.
        Player1.transform.position = StartPosPlayer1;
        Player1.transform.eulerAngles = StartRotationPlayer1;
        Player2.transform.position    = StartPosPlayer2;
        Player2.transform.eulerAngles = StartRotationPlayer2;
        Player1_rigidbody.isKinematic = false;
        Player2_rigidbody.isKinematic = false;
        

        // StartFight is set true only after the rebind, so the new controller receives it.
        Player1_Animator.SetBool("StartFight", true);
        Player2_Animator.SetBool("StartFight", true);

        // Animator layer 5 is given zero weight for both players when fighting begins;
        // BackToOldCam does the same.
        Player1_Animator.SetLayerWeight(5, 0);
        Player2_Animator.SetLayerWeight(5, 0);

        SkipBtn.SetActive(false);
        ScoreGO.SetActive(false);
        Player1.GetComponent<LookAtScript>().enabled = true;
        Player2.GetComponent<LookAtScript>().enabled = true;

        // Unloads assets no longer referenced now that the intro objects are off.
        Resources.UnloadUnusedAssets();
        MoveBool              = true;
    }

    /// <summary>
    /// Each animator is rebound, its controller is replaced with the "NewBoxerAC 1" resource and it
    /// is rebound again. The idle and speed floats are written afterwards so the fresh controller
    /// starts with the stored values. Time scale goes back to 1.
    /// </summary>
    public void DisableAnimations() {
        DisableAnimatorValues(Player1);
        DisableAnimatorValues(Player2);

        Player1_Animator.runtimeAnimatorController = (RuntimeAnimatorController)Resources.Load("NewBoxerAC 1", typeof(RuntimeAnimatorController));
        Player2_Animator.runtimeAnimatorController = (RuntimeAnimatorController)Resources.Load("NewBoxerAC 1", typeof(RuntimeAnimatorController));
        
        Player1_Animator.Rebind();
        Player2_Animator.Rebind();
        Player1_Animator.SetFloat("IdleFloat",        Player1_IdleFloat);
        Player2_Animator.SetFloat("IdleFloat",        Player2_IdleFloat);
        Player1_Animator.SetFloat("Speed",            Player1SpeedF);
        Player2_Animator.SetFloat("Speed",            Player2SpeedF);
        Player1_Animator.SetFloat("MovementSpeed",    Player1SpeedF);
        Player2_Animator.SetFloat("MovementSpeed",    Player2SpeedF);

        Time.timeScale             = 1;
    }

    /// <summary>
    /// Only PlayerGO is rebound, but the floats are written to both players each time, so calling
    /// this for player 1 and then player 2 sets them twice.
    /// </summary>
    void DisableAnimatorValues(GameObject PlayerGO) {
        PlayerGO.GetComponent<Animator>().Rebind();
        Player1_Animator.SetFloat("IdleFloat",        Player1_IdleFloat);
        Player2_Animator.SetFloat("IdleFloat",        Player2_IdleFloat);
        Player1_Animator.SetFloat("Speed",            Player1SpeedF);
        Player2_Animator.SetFloat("Speed",            Player2SpeedF);
        Player1_Animator.SetFloat("MovementSpeed",    Player1SpeedF);
        Player2_Animator.SetFloat("MovementSpeed",    Player2SpeedF);
    }

    /// <summary>
    /// Replaces only player 1's controller, with no rebind and no float values written, unlike
    /// DisableAnimations.
    /// </summary>
    public void DisableAnimationPlayer1() {
        Debug.Log("NO ANIMATOR PLAYER 1");
        Player1_Animator.runtimeAnimatorController = Resources.Load ("NewBoxerAC 1") as RuntimeAnimatorController;
    }

    /// <summary>
    /// Replaces only player 2's controller, with no rebind and no float values written, unlike
    /// DisableAnimations.
    /// </summary>
    public void DisableAnimationPlayer2() {
        Debug.Log("NO ANIMATOR PLAYER 2");
        Player2_Animator.runtimeAnimatorController = Resources.Load ("NewBoxerAC 1") as RuntimeAnimatorController;
    }

    /// <summary>
    /// Does nothing in the tutorial. Otherwise it turns off touch, joystick, round timer and both
    /// input scripts, then resets the input scripts' state.
    /// </summary>
    public	void DisableInputScript() {
        if (!TutorialBool)
        {
            gameObject.GetComponent<TouchScript>().enabled = false;
            JoyStickGO.SetActive(false);
            OptionsS.Playing_Bool = false;
            JoystickShowS.Playing_Bool = false;

            GetComponent<RoundTimer>().enabled = false;
            player1Inputscript.enabled = false;
            player2Inputscript.enabled = false;

            player1Inputscript.ResetInputScript();
            player2Inputscript.ResetInputScript();
        }
    }

    /// <summary>
    /// Starts the outside view and red corner timers together, so Update fires them at 6 and 8
    /// seconds. Nothing starts when SkipCornerBool is true.
    /// </summary>
    public void ShowNextRoundQuipment() {
        if (!SkipCornerBool) {
            StartOutViewTimerBool = true;
            RedViewTimerBool = true;
            StartCoroutine(ShowCommercial());
        }
    }

    IEnumerator ShowCommercial() {
        yield return new WaitForSeconds(1f);
        // A garbage collection is forced one second into the break.
        GC.Collect();
        StopCoroutine(ShowCommercial());
    }

    /// <summary>
    /// With waitTime 2.5 the music starts after one second and NextRound1 follows two seconds
    /// later, three seconds after NextRound in all.
    /// </summary>
    IEnumerator StopFight(float waitTime) {
        yield return new WaitForSeconds(1f);
        SoundsGO.gameObject.GetComponent<Sounds>().MusicBetweenRounds2();
        yield return new WaitForSeconds(waitTime - 0.5f);
        NextRound1();
    }

    /// <summary>
    /// Ends the match: the player with more life plays the victory jump. A tie goes to player 2
    /// through the else branch. Input and the AI are then switched off.
    /// </summary>
    public void EndFight() {
        SoundsGO.gameObject.GetComponent<Sounds>().BoxingBell2();
        Controller_Script.enabled = false;

        if (Player1_HealthScript.life > Player2_HealthScript.life) {
            Player1_Animator.SetBool("StopFightBool", true);
            Player1_Animator.Play("VictoryJump");
        }
        else {
            Player2_Animator.SetBool("StopFightBool", true);
            Player2_Animator.Play("VictoryJump");
        }

        // Layer 3 gets full weight on both animators for the end-of-fight animations.
        Player1_Animator.SetLayerWeight(3, 1);
        Player2_Animator.SetLayerWeight(3, 1);

        DisableInputScript();
        Player2.GetComponent<AIMovement>().enabled = false;
        Player2.GetComponent<AICombat>().enabled = false;
    }

    /// <summary>
    /// Turns off the controller's colliders and clears the attack, block and injured animator
    /// values so nothing carries into the break.
    /// </summary>
    void ResetBetweenRound() {
        Controller_Script.ColliderOff();
        Player1_Animator.SetInteger("Attack", 0);
        Player2_Animator.SetInteger("Attack", 0);
        Player1_Animator.SetBool("BlockUp", false);
        Player2_Animator.SetBool("BlockUp", false);
        Player1_Animator.SetBool("Injured", false);
        Player2_Animator.SetBool("Injured", false);
    }

    /// <summary>
    /// Ends a round: it resets block and dodge cooldowns, switches off input, AI and touch
    /// controls, scores the round, then starts StopFight, which leads to NextRound1 three seconds
    /// later.
    /// </summary>
    public void NextRound() {
        Player1_HealthScript.CriticalDamageBool2 = false;
        Player2_HealthScript.CriticalDamageBool2 = false;
        GetComponent<HintsScript>().ShowNewHints(); 
        Controller_Script.ResetBlock();
        Controller_Script.ResetDodge();
        Controller_Script.YouCanDodgeAgain = true;
        Controller_Script.YouCanBlockAgain = true;
        Controller_Script.Filling_CD_Dodge.gameObject.SetActive(false);
        Controller_Script.Filling_CD_Block.gameObject.SetActive(false);
        BetweenTheRoundBool = true;
        ResetBetweenRound();

        // If the AI is in a ground fight, player 1's ground state is ended and both rigidbodies
        // become kinematic.
        if (Player2.GetComponent<AICombat>().GroundBool2) {
            Player1.GetComponent<Tackle>().DeactivateGround();
            Debug.Log("NEXT ROUND!");
            Player1_rigidbody.isKinematic = true;
            Player2_rigidbody.isKinematic = true;
        }

        player1Inputscript.NotBetweenTheRounds = true;
        player2Inputscript.NotBetweenTheRounds = true;

        GetComponent<Controller>().ColliderOff();
        // The AI's per-round clinch and ground counters go back to zero so their limits apply
        // again in the next round.
        Player2.GetComponent<AICombat>().NoTMoreThenOneClinchEvent2 = 0;
        Player2.GetComponent<AICombat>().NO_Clinch_Counter2 = 0;
        Player2.GetComponent<AICombat>().NotMoreThenTwoGround = 0;
        Player2.GetComponent<AICombat>().notmorenow = 0;

        gameObject.GetComponent<TouchScript>().enabled = false;
        JoyStickGO.SetActive(false);
        OptionsS.Playing_Bool = false;
        JoystickShowS.Playing_Bool = false;
        AttackBtnsGO.SetActive(false);

        SoundsGO.gameObject.GetComponent<Sounds>().BoxingBell2();

        Controller_Script.enabled = false;
        Player2.GetComponent<AICombat>().enabled = false;
        Player2.GetComponent<AIMovement>().enabled = false;
        player1Inputscript.enabled = false;
        player2Inputscript.enabled = false;

        Player1_Animator.SetBool("StopFightBool", true);
        Player2_Animator.SetBool("StopFightBool", true);

        // ROUND POINTS
        player2Inputscript.RoundHits -= 12;

        var addrdpointsP1 = Player1_HealthScript.InCriticalCounter * 20;
        var addrdpointsP2 = Player2_HealthScript.InCriticalCounter * 20;

        Player1_HealthScript.InCriticalCounter = 0;
        Player2_HealthScript.InCriticalCounter = 0;

        // A tie goes to the true branch. Both branches clear the hit counts so the next round
        // starts from zero.
        if (player1Inputscript.RoundHits + addrdpointsP2 >= player2Inputscript.RoundHits + addrdpointsP1) {
            gameObject.GetComponent<RoundPoints>().CalcRoundText3(true, KOPlayer1ThisRound, KOPlayer2ThisRound);
            player1Inputscript.RoundHits = 0;
            player2Inputscript.RoundHits = 0;
        }
        else {
            gameObject.GetComponent<RoundPoints>().CalcRoundText3(false, KOPlayer1ThisRound, KOPlayer2ThisRound);
            player1Inputscript.RoundHits = 0;
            player2Inputscript.RoundHits = 0;
        }

        KOPlayer1ThisRound = 0;
        KOPlayer2ThisRound = 0;

        DisableInputScript();
        Player1_Animator.SetInteger("Attack", 0);
        Player2_Animator.SetInteger("Attack", 0);

        // The KO counts are cleared above only after CalcRoundText3 has used them.
        StartCoroutine(StopFight(2.5f));

        // Regeneration stays on until CoachBetweenRoundReset turns it off at the end of the corner
        // break.
        Player1_HealthScript.BetweenTheRoundsRegen = true;
        Player2_HealthScript.BetweenTheRoundsRegen = true;

        AttackBtnsGO.SetActive(false);
        // The banner shown here is hidden again in EnableALL.
        Commercial_ADMOB_GO.GetComponent<MyBannerAds>().ShowBanner();
    }

    /// <summary>
    /// Sets up the corner break: coaches animate, both players sit, and their rigidbodies are made
    /// kinematic with every position and rotation axis frozen so physics cannot move them off their
    /// sitting points.
    /// </summary>
    void CoachBetweenRound() {
        AttackBtns.SetActive(false);
        BetweenRoundAllGO.SetActive(true);

        LogoTransitionGO.SetActive(true);
        LogoTransitionGO.GetComponent<Animator>().Play("BoxingLogoAnim");

        MMA_Coach1.GetComponent<Animator>().Play("Yelling");
        MMA_Coach2.GetComponent<Animator>().Play("Kneeling");
        MMA_Coach3.GetComponent<Animator>().Play("Yelling");
        MMA_Coach4.GetComponent<Animator>().Play("Kneeling");

        Player1_Animator.Play("PlayerSitting");
        Player2_Animator.Play("PlayerSitting");

        Player1_rigidbody.isKinematic = true;
        Player2_rigidbody.isKinematic = true;

        Player2_rigidbody.constraints = RigidbodyConstraints.FreezePositionX |
                                        RigidbodyConstraints.FreezePositionY |
                                        RigidbodyConstraints.FreezePositionZ |
                                        RigidbodyConstraints.FreezeRotationX |
                                        RigidbodyConstraints.FreezeRotationY |
                                        RigidbodyConstraints.FreezeRotationZ;

        Player1_rigidbody.constraints = RigidbodyConstraints.FreezePositionX |
                                        RigidbodyConstraints.FreezePositionY |
                                        RigidbodyConstraints.FreezePositionZ |
                                        RigidbodyConstraints.FreezeRotationX |
                                        RigidbodyConstraints.FreezeRotationY |
                                        RigidbodyConstraints.FreezeRotationZ;

        Player1.transform.position = Player1SittingPos.transform.position;
        Player1.transform.eulerAngles = Player1SittingPos.transform.eulerAngles;
        Player2.transform.position = Player2SittingPos.transform.position;
        Player2.transform.eulerAngles = Player2SittingPos.transform.eulerAngles;

        // Both corner cameras get their Camera and Animator enabled; which view the player sees
        // depends on the objects that the Update timers switch on and off.
        BlueCornerCam.GetComponent<Camera>().enabled = true;
        BlueCornerCam.GetComponent<Animator>().enabled = true;

        RedCornerCam.GetComponent<Camera>().enabled = true;
        RedCornerCam.GetComponent<Animator>().enabled = true;

        GlasGO.SetActive(true);
    }

    /// <summary>
    /// Called from BackToOldCam. Brings back look-at, hides the break objects and ends
    /// regeneration.
    /// </summary>
    void CoachBetweenRoundReset() {
        Player1.GetComponent<LookAtScript>().enabled = true;
        Player2.GetComponent<LookAtScript>().enabled = true;
        BetweenRoundAllGO.SetActive(false);
        GlasGO.SetActive(false);

        Player1_HealthScript.BetweenTheRoundsRegen = false;
        Player2_HealthScript.BetweenTheRoundsRegen = false;
    }

    /// <summary>
    /// After the reset, each player is moved 1.5 units along its own forward direction from its
    /// start position.
    /// </summary>
    public void PlayersOnStartPos() {
        DisableAnimations();
        Player1.transform.position = StartPosPlayer1;
        Player1.transform.eulerAngles = StartRotationPlayer1;
        Player2.transform.position = StartPosPlayer2;
        Player2.transform.eulerAngles = StartRotationPlayer2;
        Player1.transform.position += Player1.transform.forward * 1.5f;
        Player2.transform.position += Player2.transform.forward * 1.5f;
    }

    /// <summary>
    /// Starts the corner break: it resets camera and AI flags, starts the view timers, resets
    /// animators and positions, shows the break scene, and restores health and energy before the
    /// next round.
    /// </summary>
    public void NextRound1() {
        Debug.Log("NEXT ROUND 1");
        MainCamera.GetComponent<CameraScript>().GroundBool = false;
        Player1_HealthScript.CriticalDamageBool2 = false;
        Player2_HealthScript.CriticalDamageBool2 = false;
        MainCamera.GetComponent<Animator>().SetBool("CamShakeLoop", false);
        Player2.GetComponent<AICombat>().NoEventBool = false;
        Player1.GetComponent<InputScript>().NoEventBool = false;

        Player2.GetComponent<AIMovement>().enabled = false;
        Player2.GetComponent<AICombat>().enabled = false;
        StartGameBool = false;
        // StartDelaybool is set but StartGameBool is cleared, so the countdown to EnableALL waits
        // until BackToOldCam sets StartGameBool again.
        StartDelaybool = true;

        ShowNextRoundQuipment();

        DisableAnimations();
        Player1_Animator.SetBool("BlockUp", false);
        Player2_Animator.SetBool("BlockUp", false);
        Player1_Animator.SetBool("StopFightBool", false);
        Player2_Animator.SetBool("StopFightBool", false);
        Player1_Animator.SetBool("PlayerAhead", false);
        Player2_Animator.SetBool("PlayerAhead", false);

        Player1.transform.position    = StartPosPlayer1;
        Player1.transform.eulerAngles = StartRotationPlayer1;
        Player2.transform.position    = StartPosPlayer2;
        Player2.transform.eulerAngles = StartRotationPlayer2;

        // The next-round camera replaces the main camera until BackToOldCam switches back.
        NextRoundCamGO.SetActive(true);
        MainCamera.SetActive(false);

        CoachBetweenRound();

        Controller_Script.ResetBlock();
        Controller_Script.ResetDodge();
        Controller_Script.YouCanDodgeAgain = true;
        Controller_Script.YouCanBlockAgain = true;
        Controller_Script.Filling_CD_Dodge.gameObject.SetActive(false);
        Controller_Script.Filling_CD_Block.gameObject.SetActive(false);

        float RegenShare;
        // Health restored between rounds. RegenShare is 0.275. Example: life 40 and StartLife
        // 100 give 40 * 0.275 / 1.5 + 100 * 0.275 / 3, which is about 7.33 + 9.17 = 16.5.
        RegenShare          = 27.5f / 100;
        addlife1               = Player1_HealthScript.life * RegenShare / 1.5f + Player1_HealthScript.StartLife * RegenShare / 3;
        addlife2               = Player2_HealthScript.life * RegenShare/ 1.5f + Player2_HealthScript.StartLife * RegenShare/ 3;


        // Energy grows by 5%, and if another 5% would pass the pool it is set to the pool. Example
        // with pool 100: 90 becomes 94.5 and stays because 99.2 is under 100; 96 becomes 100.8
        // and, since 105.8 is over 100, is set to 100.
        Player1_HealthScript.StartEnergy *= 1.05f;
        if (Player1_HealthScript.StartEnergy * 1.05f > Player1_HealthScript.MaxEnergyPool) {
            Player1_HealthScript.StartEnergy = Player1_HealthScript.MaxEnergyPool;
        }

        Player2_HealthScript.StartEnergy *= 1.05f;
        if (Player2_HealthScript.StartEnergy * 1.05f > Player2_HealthScript.MaxEnergyPool) {
            Player2_HealthScript.StartEnergy = Player2_HealthScript.MaxEnergyPool;
        }

        // Whatever happened above, starting energy is never left below 75.
        if (Player1_HealthScript.StartEnergy < 75) Player1_HealthScript.StartEnergy = 75;
        if (Player2_HealthScript.StartEnergy < 75) Player2_HealthScript.StartEnergy = 75;

        // The health gained is scaled by the share of the energy pool. Example: addlife 16.5,
        // StartEnergy 94.5 and pool 100 give about 15.6.
        Player1_HealthScript.LifeFloat2        = addlife1 * Player1_HealthScript.StartEnergy / Player1_HealthScript.MaxEnergyPool;
        Player2_HealthScript.LifeFloat2        = addlife2 * Player2_HealthScript.StartEnergy / Player2_HealthScript.MaxEnergyPool;
        Player1_HealthScript.UpdateLife();
        Player2_HealthScript.UpdateLife();

        Player1_HealthScript.GetEnergy(250);
        Player2_HealthScript.GetEnergy(250);

        // The round timer is reset here, and EnableALL turns it back on.
        gameObject.GetComponent<RoundTimer>().ResetTimer();
        StopBool = false;
        MoveBool = true;
    }

    /// <summary>
    /// Gives control back for a new round: it clears the break flag and the AI and input locks,
    /// turns on health, tackle, AI, input, touch and joystick, shows the attack buttons and hides
    /// the banner. Update calls it 2.75 seconds after StartGameBool is set.
    /// </summary>
    public void EnableALL() {
        BetweenTheRoundBool = false;
        if (LaserLightsGO != null) LaserLightsGO.SetActive(false);
        Player2.GetComponent<AICombat>().NoEventBool = false;
        Player2.GetComponent<AICombat>().NoAttacksAIBool2 = false;
        Player1.GetComponent<InputScript>().NoEventBool = false;
        Player1.GetComponent<InputScript>().NotBetweenTheRounds = false;
        Player2.GetComponent<InputScript>().NotBetweenTheRounds = false;
        Player1_HealthScript.enabled = true;
        Player2_HealthScript.enabled = true;
        Player1.GetComponent<Tackle>().enabled = true;
        Player2.GetComponent<Tackle>().enabled = true;

        GroundBtns1.SetActive(false);
        GroundBtns2.SetActive(false);
        AllGround_PassivGO.SetActive(false);
        AttackBtns.SetActive(true);
        // Layer 3 gets full weight on both animators and StartFight is cleared as fighting begins.
        Player1_Animator.SetLayerWeight(3, 1);
        Player2_Animator.SetLayerWeight(3, 1);
        Player1_Animator.SetBool("StartFight", false);
        Player2_Animator.SetBool("StartFight", false);

        if (PlayerPrefs.GetInt("LastScene") != 50) GetComponent<RoundTimer>().enabled = true;
        Controller_Script.enabled = true;
        Player2.GetComponent<AICombat>().enabled = true;
        Player2.GetComponent<AIMovement>().enabled = true;
        player1Inputscript.enabled = true;
        player2Inputscript.enabled = true;

        SkipBtn.SetActive(false);
        ScoreGO.SetActive(false);
        gameObject.GetComponent<TouchScript>().enabled = true;
        JoyStickGO.SetActive(true);
        OptionsS.Playing_Bool = true;
        JoystickShowS.Playing_Bool = true;

        UltimateJoystick.UpdatePositioning("Movement");
        GetComponent<RoundTimer>().enabled = true;
        // Combo buttons and the player border come back for the round.
        gameObject.GetComponent<ComboBarsScript>().ShowComboBtns();
        BigPlayerBorderGO.SetActive(true);
        Commercial_ADMOB_GO.gameObject.GetComponent<MyBannerAds>().HideBanner();

    }

    /// <summary>
    /// Update passes false at the 6 second mark, so the body runs whenever SkipCornerBool is false:
    /// the blue corner camera turns on, player 1 drinks and the next-round camera turns off.
    /// </summary>
    void OutsideViewNextRound(bool DoItOnce) {
        if (!SkipCornerBool) {
            if (!DoItOnce) {
                DoItOnce = true;

                BlueCornerCam.SetActive(true);
                Player1_Animator.Play("Drinking");
                NextRoundCamGO.SetActive(false);
            }
        }
    }

    /// <summary>
    /// Called at the 8 second mark: it switches from the blue to the red corner camera, sits player
    /// 2 down and starts the 3 second timer that leads to BackToOldCam.
    /// </summary>
    public void RedConerView(bool DoItOnce) {
        if (!DoItOnce) {
            RedCornerCam.SetActive(true);
            BlueCornerCam.SetActive(false);
            Player2_Animator.Play("Sitting2");
            DoItOnce = true;
            StartNewRoundTimerBool = true;
        }
    }

    /// <summary>
    /// Ends the corner break. Colliders stop being triggers, physics and gravity come back with
    /// only rotation frozen, the break scene is cleared, the main camera returns, players go back
    /// to their start positions, and the animators are rebound with their floats restored.
    /// </summary>
    public void BackToOldCam(bool DoItOnce) {
        if (!DoItOnce) {
            Player1.GetComponent<CapsuleCollider>().isTrigger = false;
            Player2.GetComponent<CapsuleCollider>().isTrigger                     = false;
            Player1_rigidbody.isKinematic                                         = false;
            Player1_rigidbody.useGravity                                          = true;
            Player2_rigidbody.isKinematic                                         = false;
            Player2_rigidbody.useGravity                                          = true;
            // Constraints are cleared and then set to frozen rotation only, which frees the
            // positions that CoachBetweenRound locked.
            Player1_rigidbody.constraints                                         = RigidbodyConstraints.None;
            Player1_rigidbody.constraints                                         = RigidbodyConstraints.FreezeRotationX |  
                                                                                    RigidbodyConstraints.FreezeRotationY |
                                                                                    RigidbodyConstraints.FreezeRotationZ;
            Player2_rigidbody.constraints                                         = RigidbodyConstraints.None;
            Player2_rigidbody.constraints                                         = RigidbodyConstraints.FreezeRotationX | 
                                                                                    RigidbodyConstraints.FreezeRotationY |
                                                                                    RigidbodyConstraints.FreezeRotationZ;
            Player1.transform.position                                            = new Vector3(Player1.transform.position.x, 1.01f, Player1.transform.position.z);
            Player2.transform.position                                            = new Vector3(Player2.transform.position.x, 1.01f, Player2.transform.position.z);

            CoachBetweenRoundReset();           
            MainCamera.SetActive(true);
            RedCornerCam.SetActive(false);
            DoItOnce                                                              = true;

            Player1.transform.position = StartPosPlayer1;
            Player2.transform.position = StartPosPlayer2;

            Player1_Animator.Rebind();
            Player2_Animator.Rebind();
            Player1_Animator.SetFloat("IdleFloat", Player1_IdleFloat);
            Player2_Animator.SetFloat("IdleFloat", Player2_IdleFloat);
            Player1_Animator.SetFloat("Speed", Player1SpeedF);
            Player2_Animator.SetFloat("Speed", Player2SpeedF);
            Player1_Animator.SetFloat("MovementSpeed", Player1SpeedF);
            Player2_Animator.SetFloat("MovementSpeed", Player2SpeedF);

            Player1_rigidbody.isKinematic = false;
            Player2_rigidbody.isKinematic = false;

            // StartFight is set after the rebind, and layer 5 gets zero weight, matching
            // FirstStartFight.
            Player1_Animator.SetBool("StartFight", true);
            Player2_Animator.SetBool("StartFight", true);
            Player1_Animator.SetLayerWeight(5, 0);
            Player2_Animator.SetLayerWeight(5, 0);

            // Together with the StartDelaybool set in NextRound1, this starts the 2.75 second
            // countdown to EnableALL.
            StartGameBool         = true;
           
            SkipBtn.SetActive(false);
        }
    }

    /// <summary>
    /// Runs the corner-break timers and the start-of-round countdown. Timeline from NextRound1:
    /// outside view at 6 seconds, red corner at 8, main camera at 11, and EnableALL about 2.75
    /// seconds after that.
    /// </summary>
    void Update() {
        if (!SkipCornerBool) {
            if (StartOutViewTimerBool) {
                OutViewTimer += Time.deltaTime;

                // Each timer goes back to zero and stops after it fires, so each stage runs once
                // for each ShowNextRoundQuipment call.
                if (OutViewTimer > 6f) {
                    OutsideViewNextRound(false);
                    OutViewTimer          = 0;
                    StartOutViewTimerBool = false;
                }
            }

            if (RedViewTimerBool) {
                RedViewTimer += Time.deltaTime;

                if (RedViewTimer > 8f) {
                    RedConerView(false);
                    RedViewTimer          = 0;
                    RedViewTimerBool      = false;
                }
            }

            if (StartNewRoundTimerBool) {
                StartNewRoundTimer += Time.deltaTime;

                if (StartNewRoundTimer > 3f) {
                    BackToOldCam(false);
                    StartNewRoundTimer          = 0;
                    StartNewRoundTimerBool      = false;
                }
            }
        }

        if (StartGameBool) {
            if (StartDelaybool) {
                StartDelayTimer += Time.deltaTime;

                // When the delay passes, control is given back, the bell sounds and StartGameBool
                // is cleared, which also ends the distance check below.
                if (StartDelayTimer > 2.75f) {
                    EnableALL();
                    StartDelaybool = false;
                    StartDelayTimer = 0;
                    SoundGo.GetComponent<Sounds>().BoxingBell2();
                    AttackBtnsGO.SetActive(true);
                    StartGameBool  = false;
                }
            }

            // Only during the start delay: once the players are closer than 3.25 units, StartFight
            // is cleared on both animators, and StopBool keeps this from running again until
            // NextRound1 clears it.
            if (!StopBool) {
                float Distance            = Vector3.Distance(Player1.transform.position, Player2.transform.position);
                if (Distance < 3.25f) {
                    StopBool              = true;
                    Player1_Animator.SetBool("StartFight", false);
                    Player2_Animator.SetBool("StartFight", false);
                }
            }
        }
    }
}

/*
 * Runs a button-mash bar for several fight events: a clinch, Player_1 and AI takedowns, ground
 * escapes, getting up, and submissions by either player. A Start method sets one event flag, calls
 * ResetMiniBar and sets the time limit. ButtonPushEnergy then adds to CurrentSize on each press,
 * while FixedUpdate drains it every Interval seconds in proportion to that event's counter. When
 * the bar reaches MaxSizeF, each active event's full-bar outcome runs; when EventTimer passes
 * CompleteEventTime with the bar short, the failure outcome runs instead. Outcomes go to the
 * players' HealthScript, Tackle and Animator components, the camera and, in tutorial mode, the
 * tutorial object, and the component hides its GameObject when done.
 */
using UnityEngine;
using UnityEngine.UI;

public class CornerMiniGame : MonoBehaviour {

    public GameObject TutorialGO;

    public GameObject GroundButtons;

    /// <summary>
    /// Drain multiplier while Player1_DMG_MiniGame is active; StartMiniGameDMG_Player1 sets it to 4
    /// and each end of the minigame puts it back to 1.
    /// </summary>
    public int Player1DmgMiniGame_Counter = 1;
    /// <summary>
    /// Drain multiplier for the clinch; StartStay_Clinch_Attacker steps it 3, 4, 2, 3, 4 and sets 0
    /// in tutorial mode, which stops the drain.
    /// </summary>
    private int ClinchInt_Player_Clinch_Attacker = 2;

    /// <summary>
    /// Drain multiplier for the on-ground escape, lowered by StartContinueMiniGame_Player_On_Ground
    /// on each round.
    /// </summary>
    public int Player_On_Ground_Counter = 4;

    /// <summary>
    /// Number of CurrentSize units that fill the bar; Awake divides the bar height by it, so it
    /// must be nonzero.
    /// </summary>
    public float IntervallGet;
    /// <summary>
    /// Seconds between drain ticks in FixedUpdate.
    /// </summary>
    public float Interval;
    public Image ProgressBarImg;

    /// <summary>
    /// Full bar height, read from the bar's RectTransform in Awake; reaching it triggers the
    /// full-bar outcomes.
    /// </summary>
    public float MaxSizeF;
    /// <summary>
    /// Bar pixels per CurrentSize unit, MaxSizeF / IntervallGet: a 200 px bar with IntervallGet 10
    /// gives 20, so ten presses fill it if nothing drains.
    /// </summary>
    public float SizeMultiplicator;
    /// <summary>
    /// Time since the last drain tick; FixedUpdate sets it back to 0 after each tick.
    /// </summary>
    private float timer;
    /// <summary>
    /// Common scale on every drain step in FixedUpdate.
    /// </summary>
    public float HardTime;

	/// <summary>
	/// Press total behind the bar; ButtonPushEnergy adds 1 per press, and FixedUpdate drains it and
	/// keeps it at 0 or above.
	/// </summary>
	public float CurrentSize;

    public GameObject Player_1;
    public GameObject Player_2;

    /// <summary>
    /// Factor on Player_2's clinch regeneration per tick; it starts at 1.25, and ButtonPushEnergy
    /// lowers it as the bar fills while Player_2 holds the clinch.
    /// </summary>
    public float RegenPowerClinch_AI = 1.25f;
    /// <summary>
    /// Life regenerated so far in the current clinch; it is compared with 15% of StartLife and
    /// zeroed when a clinch starts.
    /// </summary>
    private float Regend_Max_Life;


    public bool TutorialBool;


    public bool Multiplayerbool;

    /// <summary>
    /// Added to the 1.25 regen factor for Player_1 when Player_1 started the clinch.
    /// </summary>
    public float ExtraRegenClinch;
    /// <summary>
    /// Added to 1 as an extra factor on Player_2's clinch regen.
    /// </summary>
    public float ExtraRegenClinch_Player2;


    /// <summary>
    /// Set by StartMiniGameGettingUpPlayer1 and cleared only when the bar fills in
    /// ButtonPushEnergy.
    /// </summary>
    public bool GettingUpGroundBool;
    Vector2 ZeroV;

    /// <summary>
    /// Time spent in the current event; tutorial takedowns and escapes set it to -100, which adds
    /// 100 seconds to the limit.
    /// </summary>
    public float EventTimer;

    /// <summary>
    /// Time limit; ResetMiniBar puts it back to 2.5, so Start methods that need another limit set
    /// it after that call.
    /// </summary>
    public float CompleteEventTime = 2.5f;


    /// <summary>
    /// While set, each press passes Damage_Tick_Player2 to Player_2's HealthScript.
    /// </summary>
    public bool Player1_DMG_MiniGame = false;
    /// <summary>
    /// While set, each drain tick passes Damage_Tick_Player1 to Player_1's HealthScript, and the
    /// bar drains by AI_TackleStrength.
    /// </summary>
    public bool Player2_DMG_MiniGame = false;

    private float MaxHealth_Player1;
    private float MaxHealth_Player2;


    /// <summary>
    /// Per-hit amount, StartLife / 150 from Awake (StartLife 300 gives 2); it is replaced by the
    /// armbar, knee bar or Guitine value when a submission minigame starts.
    /// </summary>
    private float Damage_Tick_Player1;
    private float Damage_Tick_Player2;
    public CameraScript MainCamScript;

    /// <summary>
    /// Submission type for the next StartMiniGameDMG call; that call tests armbar, knee bar, then
    /// Guitine and clears each, so the last set flag decides the tick.
    /// </summary>
    public bool ArmBarBool;
    public bool KneeBarBool;
    public bool GuitineBool;
    public float ArmbarDmg_P1;
    public float KneeBarDmg_P1;
    public float GuitineDmg_P1;
    public float ArmbarDmg_P2;
    public float KneeBarDmg_P2;
    public float GuitineDmg_P2;

    /// <summary>
    /// Drain multiplier for Player_1's takedown; it rises by 1 per attempt and drops by 2, not
    /// below 0, when an attempt times out.
    /// </summary>
    public int I_TackledownCounter;
    /// <summary>
    /// Drain multiplier for the AI takedown and for Player2_DMG_MiniGame; it gains 1 per AI
    /// takedown, loses 2 when FixedUpdate sees the bar full, and is 0 in tutorial.
    /// </summary>
    public int AI_TackleStrength = 1;

    /// <summary>
    /// Clinch active; Player1_Started_Clinch picks whether presses regenerate Player_1 or weaken
    /// Player_2's regen.
    /// </summary>
    public bool Clich_Stay_Event;
    public bool Player1_Started_Clinch;

    /// <summary>
    /// Seconds added to the base limit of the clinch (3.75) and of the Player_1 submission (5).
    /// </summary>
    public float ExtraClinchTimeF;
    public float ExtraClinchTimeF_player2;

    public float GettingUpStrength;
    /// <summary>
    /// Makes the multiplayer ground branch save Player_On_Ground_Counter's value only on its first
    /// call.
    /// </summary>
    bool CalcOnceIt;

    /// <summary>
    /// That saved value, restored when the multiplayer counter goes below 0.
    /// </summary>
    private int GroundCounterStrenghtOfAI;

    /// <summary>
    /// Called per press: adds one unit, redraws the bar at once, and applies the active event's
    /// per-press effect. If the bar reaches MaxSizeF, it runs the full-bar outcomes. Only the bar
    /// height is capped here, not CurrentSize.
    /// </summary>
    public void ButtonPushEnergy()
    {
        CurrentSize += 1;

        RectTransform DefaultProgressBar = ProgressBarImg.GetComponent(typeof(RectTransform)) as RectTransform;





        DefaultProgressBar.sizeDelta = new Vector2(DefaultProgressBar.sizeDelta.x, CurrentSize * SizeMultiplicator);



            // Each press passes Damage_Tick_Player2 × Player_2's MultiplyDmgValue × 1.1 to
            // LifeFloat2, since the two minus signs cancel; for example 2 × 1 × 1.1 = 2.2.
            if (Player1_DMG_MiniGame)
            {
            Player_2.GetComponent<HealthScript>().LifeFloat2 = -Damage_Tick_Player2 * Player_2.GetComponent<Tackle>().MultiplyDmgValue * -1.1f;

            Player_2.GetComponent<HealthScript>().Get_LifeGround(500);
            }


        if (Clich_Stay_Event)
        {
            // Player_1 holds the clinch: each press regenerates Player_1 by StartLife/150 × (1.25
            // + ExtraRegenClinch). Regend_Max_Life grows by that tick scaled by the fill fraction
            // and Player_2's MultiplyDmgValue.
            if (Player1_Started_Clinch)
            {

                Player_1.GetComponent<HealthScript>().LifeFloat2 = (Player_1.GetComponent<HealthScript>().StartLife / 150) * (1.25f+ExtraRegenClinch);
                Regend_Max_Life += ((Player_1.GetComponent<HealthScript>().StartLife / 150) * DefaultProgressBar.sizeDelta.y / MaxSizeF)* Player_2.GetComponent<Tackle>().MultiplyDmgValue  * (1.25f + ExtraRegenClinch);
                Player_1.GetComponent<HealthScript>().UpdateLife();


            }
            // Player_2 holds the clinch: pressing lowers the AI regen factor instead, so a
            // half-full bar gives 1.25 - 0.5 = 0.75 and a full one gives 0.25.
            if (!Player1_Started_Clinch)
            {
                RegenPowerClinch_AI = 1.25f - (DefaultProgressBar.sizeDelta.y / MaxSizeF);
            }
        }
        if (Clich_Stay_Event && Player1_Started_Clinch && Regend_Max_Life > (Player_1.GetComponent<HealthScript>().StartLife * 0.15f))
        {
        }
            

        // Full bar: clamp the height and resolve every active event flag in this one pass.
        if(DefaultProgressBar.sizeDelta.y >= MaxSizeF)
        {

            DefaultProgressBar.sizeDelta = new Vector2(DefaultProgressBar.sizeDelta.x, MaxSizeF);
            // Player_1's takedown filled: play continues on the ground.
            if(PlayerTackleDown)
            {
                Player_1.GetComponent<Tackle>().ContinueGround();
                PlayerTackleDown = false;
                
            }

            if(GettingUpGroundBool)
            {
                // Getting up filled: sets GettingUPStop on Player_2's HealthScript countDownS.
                Player_2.GetComponent<HealthScript>().countDownS.GettingUPStop = true;

                GettingUpGroundBool = false;
                
            }

            // AI takedown fended off: both players play the reject animation, both look-at timers
            // become 2, and Player_2's ground phase ends after 1.4 s.
            if(AI_TackleDownBool)
            {
                AI_TackleDownBool = false;
                Player_2.GetComponent<LookAtScript>().TimerFloat = 2;
                Player_1.GetComponent<LookAtScript>().TimerFloat = 2;
                Player_2.GetComponent<Tackle>().EndGroundDelay(1.4f);
                Player_1.GetComponent<Animator>().SetBool("RejectTacle", true);
                Player_2.GetComponent<Animator>().SetBool("RejectTacle", true);
            }

            // Bar filled against Player_2's submission: Player_2 ends the ground phase after 1.75
            // s, plus one more delayed end picked by SubmissionEventInt (1 gives 1.95 s; 0, 4 and
            // 5 give 0.75 s). The object then hides at once.
            if(Player2_DMG_MiniGame)
            {
                Player_1.GetComponent<Animator>().SetInteger("SubmissionInt", 500);
                Player_2.GetComponent<Animator>().SetInteger("SubmissionInt", 500);

                Player_2.GetComponent<Tackle>().EndGroundDelay(1.75f);
                Player2_DMG_MiniGame = false;




                //AI REWARD
            
                if(SubmissionEventInt == 1)
                {
                    Player_2.GetComponent<Tackle>().EndGroundDelay(1.95f);

                }
                if(SubmissionEventInt == 4)
                {
                    Player_2.GetComponent<Tackle>().EndGroundDelay(0.75f);
                }
                if(SubmissionEventInt == 5)
                {
                    Player_2.GetComponent<Tackle>().EndGroundDelay(0.75f);
                }
                if(SubmissionEventInt == 0)
                {
                    Player_2.GetComponent<Tackle>().EndGroundDelay(0.75f);
                }

             
                Player2_DMG_MiniGame = false;
                gameObject.SetActive(false);
            }
            // Escape after being tackled filled: Player_1 continues through ContinueGroundDelay,
            // and both animators get SubmissionInt 501.
            if(PlayerGetTackledContinue)
            {
                Player_1.GetComponent<Tackle>().ContinueGroundDelay();
                PlayerGetTackledContinue = false;
                Player_1.GetComponent<Animator>().SetInteger("SubmissionInt", 501);
                Player_2.GetComponent<Animator>().SetInteger("SubmissionInt", 501);
            }

            // On-ground escape filled: SubmissionInt is set to 500, and Player_1 ends the ground
            // phase after 1.25 s.
            if(PlayerPlayer_On_Ground)
            {
                Player_1.GetComponent<Animator>().SetInteger("SubmissionInt", 500);
                Player_2.GetComponent<Animator>().SetInteger("SubmissionInt", 500);
                Player_1.GetComponent<Tackle>().EndGroundDelay(1.25f);
                PlayerPlayer_On_Ground = false;

                if(TutorialBool)
                {
                    TutorialGO.GetComponent<TutorialScript>().END_Ground();
                }
            }


            if(Player2_DMG_MiniGame)
            {
                Player2_DMG_MiniGame = false;
            }

            // A Player_1 submission and a clinch have no full-bar outcome here, so while either is
            // set the object stays active; they end in FixedUpdate.
            if(!Player1_DMG_MiniGame && !Player2_DMG_MiniGame && !Clich_Stay_Event && !GettingUpGroundBool)
            {
            Player1DmgMiniGame_Counter = 1;
                 
                gameObject.SetActive(false);
            }
        }
    }




    /// <summary>
    /// Takes both players' StartLife for the default damage ticks and uses the bar's current height
    /// as full height, so the bar must be laid out at full size. It then empties the bar and hides
    /// the object until a Start method shows it.
    /// </summary>
    void Awake()
    {

       

        MaxHealth_Player1 =  Player_1.GetComponent<HealthScript>().StartLife;
        MaxHealth_Player2 = Player_2.GetComponent<HealthScript>().StartLife;

        Damage_Tick_Player1 = MaxHealth_Player1 / 150;
        Damage_Tick_Player2 = MaxHealth_Player2 / 150;


        RectTransform DefaultProgressBar = ProgressBarImg.GetComponent(typeof(RectTransform)) as RectTransform;

        MaxSizeF = DefaultProgressBar.sizeDelta.y;

        SizeMultiplicator = MaxSizeF / IntervallGet;


        CurrentSize = 0;

        DefaultProgressBar.sizeDelta = new Vector2(DefaultProgressBar.sizeDelta.x,0);




        Player1DmgMiniGame_Counter = 1;
        gameObject.SetActive(false);


    }


    /// <summary>
    /// Clears time and fill and shows the object, but leaves event flags and counters alone, so
    /// callers set their own flag and time limit around it.
    /// </summary>
    private void ResetMiniBar()
    {
        CompleteEventTime = 2.5f;
        timer = 0;
        EventTimer = 0;

        CurrentSize = 0;

        RectTransform DefaultProgressBar = ProgressBarImg.GetComponent(typeof(RectTransform)) as RectTransform;

        DefaultProgressBar.sizeDelta = new Vector2(DefaultProgressBar.sizeDelta.x, 0);
        gameObject.SetActive(true);
    }

    /// <summary>
    /// Same reset, but it also clears every event flag except the clinch and getting-up flags.
    /// </summary>
    public void ResetMiniBarAll()
    {
        CompleteEventTime = 2.5f;
        timer = 0;
        EventTimer = 0;

        CurrentSize = 0;

        RectTransform DefaultProgressBar = ProgressBarImg.GetComponent(typeof(RectTransform)) as RectTransform;

        DefaultProgressBar.sizeDelta = new Vector2(DefaultProgressBar.sizeDelta.x, 0);
        Player1_DMG_MiniGame = false;
        Player2_DMG_MiniGame = false;
        PlayerTackleDown = false;
        AI_TackleDownBool = false;
        PlayerGetTackledContinue = false;
        PlayerPlayer_On_Ground = false;

        gameObject.SetActive(true);

    }

    /// <summary>
    /// Getting-up event: each call adds 1.5 to GettingUpStrength, so the drain grows from 1.5 to
    /// 3.0 to 4.5 over attempts; the limit is 10 s.
    /// </summary>
    public void StartMiniGameGettingUpPlayer1()
    {

        ResetMiniBar();

        GettingUpStrength += 1.5f;

        GettingUpGroundBool = true;

        CompleteEventTime = 10f;
        gameObject.SetActive(true);
    }



    /// <summary>
    /// Starts Player_1's submission with a 5 + ExtraClinchTimeF second limit and drain multiplier
    /// 4; the flag is set before ResetMiniBar, which leaves it in place.
    /// </summary>
    public void StartMiniGameDMG_Player1()
    {
        Player1_DMG_MiniGame = true;
        ResetMiniBar();

        CompleteEventTime = 5+ ExtraClinchTimeF;

        Player1DmgMiniGame_Counter = 4;
        if(ArmBarBool)
        {
            Damage_Tick_Player2 = ArmbarDmg_P1;
            ArmBarBool = false;
        }
        if(KneeBarBool)
        {
            Damage_Tick_Player2 = KneeBarDmg_P1;
            KneeBarBool = false;
        }
        if(GuitineBool)
        {
            Damage_Tick_Player2 = GuitineDmg_P1;

            GuitineBool = false;
        }


        gameObject.SetActive(true);
    }
    /// <summary>
    /// Player_2's submission on Player_1 uses the _P2 amounts and ExtraClinchTimeF_player2; its
    /// drain comes from AI_TackleStrength, not from a counter set here.
    /// </summary>
    public void StartMiniGameDMG_Player2()
    {
        Player2_DMG_MiniGame = true;
        ResetMiniBar();

        CompleteEventTime = 5+ ExtraClinchTimeF_player2;

        if(ArmBarBool)
        {
           Damage_Tick_Player1 = ArmbarDmg_P2;
            ArmBarBool = false;
        }
        if (KneeBarBool)
        {
            Damage_Tick_Player1 = KneeBarDmg_P2;
            KneeBarBool = false;
        }
        if (GuitineBool)
        {
            Damage_Tick_Player1 = GuitineDmg_P2;

            GuitineBool = false;
        }


        gameObject.SetActive(true);
    }


    /// <summary>
    /// Player_1's takedown: raises the drain multiplier by 1 in either mode and keeps the 2.5 s
    /// limit from ResetMiniBar; in tutorial mode it adds 100 s and freezes the tutorial.
    /// </summary>
    public void StartMiniGameTackleDown()
    {

        if(!Multiplayerbool)
        {
            I_TackledownCounter += 1;
        }
        else
        {
            I_TackledownCounter += 1;
        }

        PlayerTackleDown = true;
        ResetMiniBar();

        if(TutorialBool)
        {
            EventTimer = -100;
        }

        if(TutorialBool)
        {
            TutorialGO.GetComponent<TutorialScript>().FreezeTutorial_TakeDown();
        }
    }









    /// <summary>
    /// Starts a clinch, with Player_Attacker true meaning Player_1 holds it; the 3.75 +
    /// ExtraClinchTimeF limit comes after ResetMiniBar, which would otherwise set 2.5.
    /// </summary>
    public void StartStay_Clinch_Attacker(bool Player_Attacker)
    {
        if(TutorialBool)
        {
            TutorialGO.GetComponent<TutorialScript>().FreezeTutorial_Clinch();
        }
        RegenPowerClinch_AI = 1.25f;
        Regend_Max_Life = 0;
        // From 2 the calls give 3, then 4, then 5 wraps back to 2.
        ClinchInt_Player_Clinch_Attacker++;

        if(ClinchInt_Player_Clinch_Attacker > 4)
        {
            ClinchInt_Player_Clinch_Attacker = 2;
        }

        if(TutorialBool)
        {
            ClinchInt_Player_Clinch_Attacker = 0;
        }


        Player1_Started_Clinch = Player_Attacker;

      

            MainCamScript.GetComponent<Animator>().SetBool("CamShakeLoop", true);
        
       


        Clich_Stay_Event = true;

        ResetMiniBar();
       
        CompleteEventTime = 3.75f + ExtraClinchTimeF;

      


    }


    /// <summary>
    /// AI takedown: each call makes the bar drain harder (strength 1 becomes 2 on the first call);
    /// tutorial mode sets 0, so nothing drains.
    /// </summary>
    public void AI_TackleDown()
    {
        AI_TackleStrength += 1;

        if(TutorialBool)
        {
            AI_TackleStrength = 0;
        }

        AI_TackleDownBool = true;
        ResetMiniBar();
    }

    public bool AI_TackleDownBool;
    public bool PlayerTackleDown;
    public bool PlayerGetTackledContinue;
    public int PlayerGetTackledContinue_Counter;
    public bool PlayerPlayer_On_Ground;
    /// <summary>
    /// Escape after being tackled: hides GroundButtons and raises the counter by 1; in multiplayer
    /// the integer Random.Range(-1, 1) also adds -1 or 0. Tutorial mode fixes the counter at 1 and
    /// adds 100 s.
    /// </summary>
    public void StartContinueMiniGame()
    {
        GroundButtons.SetActive(false);
        ResetMiniBar();

        PlayerGetTackledContinue = true;

        if(!Multiplayerbool)
        {
            PlayerGetTackledContinue_Counter += 1;
        }
        else
        {
               
                PlayerGetTackledContinue_Counter += 1;
                PlayerGetTackledContinue_Counter = PlayerGetTackledContinue_Counter + Random.Range(-1,1);
        }


        if(TutorialBool)
        {
            PlayerGetTackledContinue_Counter = 1;
            EventTimer = -100;
        }
    }
    /// <summary>
    /// Single player cycles the counter 4, 3, 2, 1, 4. Multiplayer subtracts 2 plus -1 or 0 each
    /// time and restores the saved start when it goes below 0: 4 becomes 2 or 1, and 1 drops below
    /// 0 and returns to 4.
    /// </summary>
    public void StartContinueMiniGame_Player_On_Ground()
    {
        GroundButtons.SetActive(false);
        ResetMiniBar();

       
        if(!Multiplayerbool)
        {
            Player_On_Ground_Counter -= 1;
            if(Player_On_Ground_Counter < 1)
            {
                Player_On_Ground_Counter = 4;
            }
        }
        else
        {
            if(!CalcOnceIt)
            {
                GroundCounterStrenghtOfAI = Player_On_Ground_Counter;
               
                CalcOnceIt = true;
            }
            Player_On_Ground_Counter -= 2;
            Player_On_Ground_Counter = Player_On_Ground_Counter + Random.Range(-1, 1);
            if(Player_On_Ground_Counter < 0)
            {
                Player_On_Ground_Counter = GroundCounterStrenghtOfAI;
            }
        }
        
        PlayerPlayer_On_Ground = true;

        if(TutorialBool)
        {
            Player_On_Ground_Counter = 0;
            TutorialGO.GetComponent<TutorialScript>().FreezeGround_bottom_Clinch_Hints();
        }
       
    }
    /// <summary>
    /// Picks the extra end delay when a submission minigame ends; the values 0, 1, 4 and 5 are
    /// handled.
    /// </summary>
    public int SubmissionEventInt;

    void FixedUpdate ()
    {

        timer += Time.deltaTime;

        RectTransform DefaultProgressBar = ProgressBarImg.GetComponent(typeof(RectTransform)) as RectTransform;


        

        // Drain tick. When Player_2 holds the clinch, it regenerates by StartLife/150 ×
        // RegenPowerClinch_AI × (1 + ExtraRegenClinch_Player2) until the total passes 15% of
        // StartLife; StartLife 150 at factor 1.25 ends on the 19th tick (23.75 > 22.5).
        if(timer > Interval)
        {


            if(Clich_Stay_Event && !Player1_Started_Clinch)
            {
                Player_2.GetComponent<HealthScript>().LifeFloat2 = (Player_2.GetComponent<HealthScript>().StartLife / 150) * RegenPowerClinch_AI* (1+ExtraRegenClinch_Player2);
                Regend_Max_Life +=   (Player_2.GetComponent<HealthScript>().StartLife / 150) *RegenPowerClinch_AI * (1 + ExtraRegenClinch_Player2);
                Player_2.GetComponent<HealthScript>().UpdateLife();



                // Player_2 kept the clinch: stops the camera shake, lowers Player_2's
                // CriticalCounter by 4, ends Player_1's ground phase after 0.35 s and hides the
                // object.
                if(Regend_Max_Life > (Player_2.GetComponent<HealthScript>().StartLife * 0.15f))
                {

          
                        MainCamScript.GetComponent<Animator>().SetBool("CamShakeLoop",false);
                    

                    Clich_Stay_Event = false;
                    Regend_Max_Life = 0;
                    Player_1.GetComponent<Animator>().SetInteger("SubmissionInt",500);
                    Player_2.GetComponent<Animator>().SetInteger("SubmissionInt",500);
                    Player_2.GetComponent<HealthScript>().CriticalCounter -= 4;
                    Player_1.GetComponent<Tackle>().EndGroundDelay(0.35f);
                    Player_1.GetComponent<InputScript>().ControllerScript.ColliderOff();

                    if(TutorialBool)
                    {
                        TutorialGO.GetComponent<TutorialScript>().EndOf_Clinch_Event_Tutorial();
                    }


                    gameObject.SetActive(false);
                }

            }



            // Each drain removes HardTime × multiplier × 0.85 × fill fraction, so a fuller bar
            // drains faster. With IntervallGet 10, CurrentSize 5, HardTime 1 and multiplier 2,
            // CurrentSize goes from 5 to 4.15. Active flags stack.
            if (Player1_DMG_MiniGame)
            {
                CurrentSize = CurrentSize - (HardTime*Player1DmgMiniGame_Counter * 0.85f*(CurrentSize/IntervallGet));
            }

            if(PlayerGetTackledContinue)
            {
                CurrentSize = CurrentSize - (HardTime * PlayerGetTackledContinue_Counter * 0.85f * (CurrentSize/IntervallGet));
            }
            if(PlayerPlayer_On_Ground)
            {
                CurrentSize = CurrentSize - (HardTime * Player_On_Ground_Counter * 0.85f * (CurrentSize/IntervallGet));
            }
            if(PlayerTackleDown)
            {
                CurrentSize = CurrentSize - (HardTime * I_TackledownCounter * 0.85f * (CurrentSize/IntervallGet));
            }
            if(AI_TackleDownBool)
            {
                CurrentSize = CurrentSize - (HardTime * AI_TackleStrength * 0.85f * (CurrentSize/IntervallGet));
            }
            if(Player2_DMG_MiniGame)
            {
                CurrentSize = CurrentSize - (HardTime * AI_TackleStrength * 0.85f * (CurrentSize / IntervallGet));

                Player_1.GetComponent<HealthScript>().LifeFloat2 = -Damage_Tick_Player1 * Player_1.GetComponent<Tackle>().MultiplyDmgValue * -1.1f;

                Player_1.GetComponent<HealthScript>().Get_LifeGround(500);
            }
            // Getting up and the clinch use 0.75 instead of 0.85.
            if(GettingUpGroundBool)
            {
                CurrentSize = CurrentSize - (HardTime* GettingUpStrength*0.75f * (CurrentSize / IntervallGet));
            }
            if(Clich_Stay_Event)
            {

               
                CurrentSize = CurrentSize - (HardTime* ClinchInt_Player_Clinch_Attacker*0.75f * (CurrentSize / IntervallGet));
            }


            if(CurrentSize < 0)
            {
                CurrentSize = 0;
            }
    
            timer = 0;

            // Tests the height from the last redraw, done by ButtonPushEnergy or the end of the
            // previous step; the 0 set here is replaced below from CurrentSize.
            if(DefaultProgressBar.sizeDelta.y >= MaxSizeF)
            {

                DefaultProgressBar.sizeDelta = new Vector2(DefaultProgressBar.sizeDelta.x, 0);
                if(PlayerTackleDown)
                {
                    Player_1.GetComponent<Tackle>().ContinueGround();
                    PlayerTackleDown = false;

                }

                // Player_1 broke the clinch: same exit as the clinch timeout, without the
                // CriticalCounter change.
                if(Clich_Stay_Event)
                {

                        MainCamScript.GetComponent<Animator>().SetBool("CamShakeLoop",false);
                    


                    Player_1.GetComponent<Tackle>().EndGroundDelay(0.35f);
                    Player_1.GetComponent<Animator>().SetInteger("SubmissionInt", 500);
                    Player_2.GetComponent<Animator>().SetInteger("SubmissionInt", 500);

                    if(TutorialBool)
                    {
                        TutorialGO.GetComponent<TutorialScript>().EndOf_Clinch_Event_Tutorial();
                    }
                    Player_1.GetComponent<InputScript>().ControllerScript.ColliderOff();
                    Clich_Stay_Event = false;
                }

                // Bar filled against the AI takedown: Player_2's ground phase ends after 1.25 s,
                // and AI_TackleStrength drops by 2.
                if(AI_TackleDownBool)
                {
                    MainCamScript.GroundBool = false;
                    Player_2.GetComponent<Tackle>().EndGroundDelay(1.25f);
                    AI_TackleStrength -= 2;
                    AI_TackleDownBool = false;
                }

                if(PlayerGetTackledContinue)
                {
                    Player_1.GetComponent<Tackle>().ContinueGroundDelay();
                    PlayerGetTackledContinue = false;
                    Player_1.GetComponent<Animator>().SetInteger("SubmissionInt", 501);
                    Player_2.GetComponent<Animator>().SetInteger("SubmissionInt", 501);
                }

                if(PlayerPlayer_On_Ground)
                {
                    Player_1.GetComponent<Tackle>().EndGround();

                    Player_1.GetComponent<Animator>().SetInteger("SubmissionInt", 500);
                    Player_2.GetComponent<Animator>().SetInteger("SubmissionInt", 500);

                    PlayerPlayer_On_Ground = false;


                    if(TutorialBool)
                    {
                        TutorialGO.GetComponent<TutorialScript>().END_Ground();
                    }
                }


                // Getting up is not tested here, so only ButtonPushEnergy ends that event on a
                // full bar.
                if(!Player1_DMG_MiniGame && !Player2_DMG_MiniGame && !Clich_Stay_Event)
                {
                    Player1DmgMiniGame_Counter = 1;
                    gameObject.SetActive(false);
                }
            }


        }




        // Redraw from CurrentSize on every step, clamped to MaxSizeF.
        DefaultProgressBar.sizeDelta = new Vector2(DefaultProgressBar.sizeDelta.x, CurrentSize * SizeMultiplicator);


        if(DefaultProgressBar.sizeDelta.y >= MaxSizeF)
        {
            DefaultProgressBar.sizeDelta = new Vector2(DefaultProgressBar.sizeDelta.x, MaxSizeF);

        }


        EventTimer += Time.deltaTime;

        // Time is up with a short bar: run each active event's failure outcome, reset the
        // multiplier and hide the object; with a full bar nothing happens here, and the next drain
        // tick resolves it.
        if(EventTimer > CompleteEventTime)
        {
            if(DefaultProgressBar.sizeDelta.y < MaxSizeF)
            {
                EventTimer = 0;

                //EventsFailed

                if(PlayerTackleDown)
                {
                    // Takedown rejected: both players play the reject animation, Player_1's ground
                    // phase ends after 1.4 s, and the counter drops by 2, not below 0, so the next
                    // attempt drains less.
                    MainCamScript.GroundBool = false;

                    Player_1.GetComponent<Tackle>().EndGroundDelay(1.4f);
                    Player_1.GetComponent<LookAtScript>().TimerFloat = 2;
                    Player_2.GetComponent<LookAtScript>().TimerFloat = 2;
                    Player_1.GetComponent<Animator>().SetBool("RejectTacle", true);
                    Player_2.GetComponent<Animator>().SetBool("RejectTacle", true);
                    if(!Multiplayerbool)
                    {
                        I_TackledownCounter -= 2;

                        if(I_TackledownCounter < 0)
                        {
                            I_TackledownCounter = 0;
                        }
                    }
                    else
                    {
                        // In multiplayer the counter also gets a random -1 or 0 before the drop.
                        I_TackledownCounter = I_TackledownCounter + Random.Range(-1, 1);
                        I_TackledownCounter -= 2;

                        if(I_TackledownCounter < 0)
                        {
                            I_TackledownCounter = 0;
                        }
                    }



                    PlayerTackleDown = false;
                }

                // Clinch timed out: Player_1's ground phase ends after 0.35 s, and the camera
                // shake stops.
                if(Clich_Stay_Event)
                {

                    Player_1.GetComponent<Animator>().SetInteger("SubmissionInt", 500);
                    Player_2.GetComponent<Animator>().SetInteger("SubmissionInt", 500);
                    Player_1.GetComponent<Tackle>().EndGroundDelay(0.35f);
                    MainCamScript.GetComponent<Animator>().SetBool("CamShakeLoop", false);
                    
                    Clich_Stay_Event = false;
                    Player_1.GetComponent<InputScript>().ControllerScript.ColliderOff();

                    if(TutorialBool)
                    {
                        TutorialGO.GetComponent<TutorialScript>().EndOf_Clinch_Event_Tutorial();
                    }
                }

                // AI takedown not stopped: Player_2 continues on the ground and corrects its
                // position.
                if(AI_TackleDownBool)
                {
                    MainCamScript.GroundBool = false;
                    Player_2.GetComponent<Tackle>().ContinueGround();
                    Player_2.GetComponent<Tackle>().Correcty_MY_POSITION();
                    AI_TackleDownBool = false;
                }

                // Escape failed: Player_1 ends the ground phase after 1.75 s, and the counter
                // drops by 2 (multiplayer also adds -1 or 0), with a floor of 0.
                if(PlayerGetTackledContinue)
                {
                    Player_1.GetComponent<Animator>().SetInteger("SubmissionInt", 500);
                    Player_2.GetComponent<Animator>().SetInteger("SubmissionInt", 500);
                    MainCamScript.GroundBool = false;
                    Player_1.GetComponent<Tackle>().EndGroundDelay(1.75f);
                    PlayerGetTackledContinue = false;
                    if(!Multiplayerbool)
                    {
                        PlayerGetTackledContinue_Counter -= 2;
                    }
                    else
                    {
                        PlayerGetTackledContinue_Counter -= 2;
                        PlayerGetTackledContinue_Counter = PlayerGetTackledContinue_Counter + Random.Range(-1, 1);
                    }
                    if(PlayerGetTackledContinue_Counter < 0)
                    {
                        PlayerGetTackledContinue_Counter = 0;
                    }

                }

                // Failed on-ground escape continues the ground phase with SubmissionInt 501.
                if(PlayerPlayer_On_Ground)
                {
                    Player_1.GetComponent<Animator>().SetInteger("SubmissionInt", 501);
                    Player_2.GetComponent<Animator>().SetInteger("SubmissionInt", 501);
                    Player_1.GetComponent<Tackle>().ContinueGround();
                    PlayerPlayer_On_Ground = false;
                }

                // Player_1's submission timed out: the delay is picked by SubmissionEventInt, and
                // for 0 the delayed end goes to Player_2.
                if(Player1_DMG_MiniGame)
                {
                    MainCamScript.GroundBool = false;
                    Player_1.GetComponent<Animator>().SetInteger("SubmissionInt", 500);
                    Player_2.GetComponent<Animator>().SetInteger("SubmissionInt", 500);
                    //AI REWARD
                    if(SubmissionEventInt == 1)
                    {
                        Player_1.GetComponent<Tackle>().EndGroundDelay(1.95f);
                        
                    }
                    if(SubmissionEventInt == 4)
                    {
                        Player_1.GetComponent<Tackle>().EndGroundDelay(0.75f);
                    }
                    if(SubmissionEventInt == 5)
                    {
                        Player_1.GetComponent<Tackle>().EndGroundDelay(0.75f);
                    }
                    if(SubmissionEventInt == 0)
                    {
                        Player_2.GetComponent<Tackle>().EndGroundDelay(0.75f);
                    }

             
                    Player1_DMG_MiniGame = false;
                }
                // Player_2's submission timed out: Player_2 ends the ground phase after the delay
                // picked by SubmissionEventInt.
                if(Player2_DMG_MiniGame)
                {
                    MainCamScript.GroundBool = false;
                    Player_1.GetComponent<Animator>().SetInteger("SubmissionInt", 500);
                    Player_2.GetComponent<Animator>().SetInteger("SubmissionInt", 500);
                    //AI REWARD
                    if(SubmissionEventInt == 1)
                    {
                        Player_2.GetComponent<Tackle>().EndGroundDelay(1.95f);
                        
                    }
                    if(SubmissionEventInt == 4)
                    {
                        Player_2.GetComponent<Tackle>().EndGroundDelay(0.75f);
                    }
                    if(SubmissionEventInt == 5)
                    {
                        Player_2.GetComponent<Tackle>().EndGroundDelay(0.75f);
                    }
                    if(SubmissionEventInt == 0)
                    {
                        Player_2.GetComponent<Tackle>().EndGroundDelay(0.75f);
                    }

                    Player2_DMG_MiniGame = false;
                }
                Player1DmgMiniGame_Counter = 1;
                gameObject.SetActive(false);
            }
        }




	}
}

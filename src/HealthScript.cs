using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

public class HealthScript : MonoBehaviour {
    public int ExtraBlockInt;
    public int MinusBlockToWeak;
    public int InCriticalCounter;
    public float StaminaBoost;
    public float SpeedBoostF;
    public float DamageBoostF;
    public float NextPunchKO_Value;
    public bool Multiplayerbool;
    public int MultiHitCounter;
    float HitTimerF;
    public float PlayerSpeed;
    public int MaxStepsCounter;
    public float CriticalCounter;
    public float RecorveryDamage;


    public GameObject MainCamGO;
    public AnimationCurve StaminaRegenerationCruve; //Sets what curve the Stamina Bar starts with//

    //Symbole stellen sicher, dass Werte immer richtig sind- Darf nicht entfernt werden//
    public Image LifeBar; 
    public Image EnergyBar;
    public Image EnergyPoolBar;
    public Text LifeText;
    public Text EnergyText;
    //Symbole stellen sicher, dass Werte immer richtig sind- Darf nicht entfernt werden//

    float LifeBarStartSize;
    float EnergyBarStartSize;
    float EditorStartLife; //Life that is set in the editor, before lifePercentage//

    //Divides the length of the bar to Total Life and Stamina//
    float EnergyPointMultiplicator;
    public float LifePointMultiplicator;
    public float life; 
    public float energy;

    public float lifePercentage;

    public float StartLife; //Life that is set in the editor//
    public float StartEnergy; //Stamina that is set in the editor//
    public float MaxEnergyPool; //Stamina that is set in the editor//

    //CutFace variables//
    public SkinnedMeshRenderer PlayerMeshM; 
    public Texture2D StartCutTexture;
    public Texture2D[] CutLeftEye;
    public Texture2D[] CutRightEye;
    public Texture2D[] CutNose;
    public Texture2D[] CutLeftBody;
    public Texture2D[] CutRightBody;

    int CutLeftEyeCounter;
    int CutRightEyeCounter;
    int CutNoseCounter;
    int CutLeftBodyCounter;
    int CutRightBodyCounter;

    bool AllreadyCutOnFace;

    public bool LeftEyeBool;
    public bool RightEyeBool;
    public bool NoseBool;
    public bool LeftBodyBool;
    public bool RightBodyBool;

    //CutFace variables//

    public float energyRegen2;
    public float IntervalRegen;
    float Timer;

    public bool AIBool;  //If true the PlayerBar relates to the AI//
    public int SuperPunchIntervall;

    float SuperBarMultiplicator; //Divides the length of the bar to Total Life and Stamina//
    public int GroundPunchIntervall2;
    public float GroundBarMultiplicator; //Divides the length of the bar to Total Life and Stamina//
    public float DefenceValue =1f;
    public Image GroundBarImage;
    public float ExtraDamageForSomeTime = 1f;
    public bool TutorialBool; //If this is turned, the Game is switched to the Tutorial Behavior//
    public bool CountBlocking_Tutorial; //If in the Tutorial player is blocking to often he recerives a warning//
    public GameObject Tutorial_GO; //Receives the Script, who communicates with the player//
    public bool TutorialBool_Critical; // Removes the Critical Position. On off important is not the FALSE Keyword in the Begining// 
    RectTransform EnergyBar_Transform;
    RectTransform My_LifeBar_Rect;
    public InputScript Other_Inputscript;
    public Controller Controller_Script;
    public InputScript this_InpustScript;
    public PlaySingleAudio cheeringAudio;
    public RectTransform HealthBGBorder;  //Is a dark gray Bar in the background of the Original Health Bar//
    CameraScript camScript; 
    public float CriticalRegeneration;
    public bool BetweenTheRoundsRegen; //Change Critical Regeneration for Long Durations//
    public float critcialMultiplayerregen;
    public Image BodyImage; //The Image behind the Body Bar - Gets changed according to energy//
    public bool CriticalDamageBool2;//Check's if Critical Damage is set//
    public int CriticalInt; //Check if it is a Critical Punch
    public bool ChanceOnClinch;
    //Special Effects//
    public bool GetStaminaBoostOnCriticalEvent; //Gives you a Stamina Boost on a critical event//
    public bool RageWhenYouAreInCritical; //Gives you a extra Damage Boost at a critical event//
    public bool Rage_When_You_Cause_Critcial_Bool; //Gives you a extra Damage Boost when you opponent is critical//
    public bool ComboBoost_Gives_More_Damage; //Gives you an extra Damage Boost when you Land your combo//
    public bool ExtraTimeCriticalEventBool;  // Extends the Critical Event, when it is set on TRUE//
    public bool Hits_25_InRow_GivesStaminaBoost; // Gives you 50 Energy back when 25hits in a row are Landed //
    int Hits_25_InRow_GivesStaminaBoost_Counter; //Counts the 25 hits in a row//
    public bool Hits_30_InRow_Gives_SpecialPunch;
    int Hits_30_InRow_Gives_SpecialPunch_Counter; //Counts the 30 hits in a row to enable a special Punch instantly//
    public bool Hits_30_Gives_extra_Combo;
    int Hits_30_Gives_extra_Combo_Counter; //Counts the 30 hits in a row to enable a extra Combo instantly even if I am not allow to have a combo asap//

    bool NoEndingOfCritNow;
    float ColorValue;
    public Animator PlayerAnimator; // Get the Animator of this Player//
    public int KOInteger; // Get the Animation Integer of this Punch of this Player//
    public Animator OtherPlayerAnimC; // Get the the Other Players Animator//
    AudioSource ThisAudioSource; //Audio SourceGO//
    public AudioClip BlockSound;//Audio Clip for Blocking//
    public AudioClip PunchSound; //Audio Clip for Punches//
    public AudioSource ParticleSoundGO;
    public AudioClip ParticleSound;//Audio Clip for Punches like Effects when getting new Buttons//
    public AudioClip GroundPunchSound;  //Audio Clip for Grounnd Punches//
    public AudioClip KO_SOund;
    public Animator WaterDropsAnimC; //If Punch lands in the Face you will receive Water Drops Effects//
    public Animator BloodDropsAnimC; //If a Face is Cut he will receive blood Effects. Only happens at a combo for the moment//
    public Image KickBarOtherPlayer; // UI Bar, if you are fighting the AI// 
    public int SuperPunchHits; // Counts all the hits which you have landed//
    public GameObject SuperPunchBtn1;
    public GameObject SuperPunchBtn2;
    public GameObject SuperPunchBtn3;
    int SuperPunchBtnCounter;
    public int HardKickBtnCounter;
    public int HardKickInterval;
    public StartScript StartScriptS;
    public GameObject TimerGO; //IF the Fight is finished time becomes 0 and rest will be stopped
    public Ending EndingS; // Every information on the lastpunch is stored 
    public bool DontCalcITonEndBool;
    public int KOInt;  // Stores everythinG IF you kick or punch has hit//
    public int SuperKicksAvaibleCounter;
    public bool weakBool; // Sets a Bool in at he AI to show it's weak
    public int BlockCounter2;
    public float LifeFloat2;
    public GameObject CriticalSoundGO;
    public GameObject CherringSoundGO;
    public bool[] OnceCutBool; //To show when a Body part is Critical//

    //SpecialGrounPunches//
    int SuperGroundAttacks;
    int SuperGroundBtnCounter;
    public GameObject SuperGroundBtn1;
    public GameObject SuperGroundBtn2;
    public GameObject SuperGroundBtn3;
    public GameObject SuperGroundBtn1_Passiv;
    public GameObject SuperGroundBtn2_Passiv;
    public GameObject SuperGroundBtn3_Passiv;
    public GameObject MiniGameBarBorderGO;
    //SpecialGrounPunches//

    public int GroundStepCounter;

    int SubmissionImage_Counter; // Holds Image List Integer for Submission//
    public List<Sprite> SubmissionImage = new List<Sprite>(); // Holds Submission Images

    int Hammer_Images_Counter; //Holds Image List Integer for KO Hammer//
    public List<Sprite> Hammer_Images = new List<Sprite>(); // Holds Hammer Images

    int Elbow_Images_Counter;  //Holds Image List Integer for Elbow Hit//
    public List<Sprite> Elbow_Images = new List<Sprite>(); // Holds Elbow Images

    public bool DoNot_KO_HIM_Now; //Once per Round the Player receives no KO Punch when coming from a downed Position//
    //Extra Critical STEPS for WEAKER PLAYERS//
    public float SpeedReducedMultiplierF = 1f;
    public float InjuredKOF;

    public int ComboInt; //Holds Animation Ints for the Combo//
    public bool DamageInterruptBool;
    float directDamage;
    public List<string> SpecialGenerationList = new List<string>();
    public int SpecialGenerationCounter;
    //Critical Counter End//

    int PunchImage_Counter; // Holds Image List Integer for Jab//
    public List<Sprite> PunchImage = new List<Sprite>(); // Holds Jab Images

    int KickImage_Counter; // Holds Image List Integer for Kicks//
    public List<Sprite> KickImage = new List<Sprite>(); // Holds Kick Images
    int GroundImage_Counter; //Holds Image List Integer for Ground Compressed Punches//
    public List<Sprite> GroundImage = new List<Sprite>(); // Holds Ground Compressed Punches Images

    public Sprite ClinchImage; //Special Effects Images//
    public Sprite Clinch_Knee_Image;
    //Special Effects Images//
    int HardKickCounter;

    //Extra Damage Variables//
    float AddSomeSmalExtraStartDMG;
    //Extra Damage Variables//
    //Bonus Stamina on HeavyCombos//
    public bool GetStaminaBoostOnCombo;
    //Bonus Stamina on HeavyCombos//
    //UI and navigation Elements//
    public TouchScript touchS;
    public CornerMiniGame cornerMinigameS;
    public RoundPoints roundpointScript;
    bool StopKnockDownAgain;
    public GameObject GettingUp_Parent_CameraGO;
    public GameObject GettingUpCamGO;
    public GameObject NumbersGO;
    public RoundTimer roundtimerS;
    public CountDown countDownS;
    public GameObject LogoTransition;
    public GameObject[] UI_Elements;
    public int GettingUPCounter; //Defines when it can't be Knockdowns anymore//
    public HealthScript P1_HealthScript;
    public HealthScript P2_HealthScript;
    public float Defence;
    int GettingUPMAx;
    public Vector3 ColldierKOCenter;
    public Vector3 ColldierCenterIngame;
    //UI and Navigationo Elements//

    //Bars slowly filling in variables//
    int noteveryFrame;
    public float GetCurrentTime;
    public float getEnergyBoost;
    //Bars slowly filling in variables//

    public bool StopEnergyRegenBool;
    public float ExtraEnergyDamage;

    //Energy and Health regenration variables called in FixedUpdate methods//
    public bool LifeRegenBool;
    float RegenTimer;
    float RecovyryRegenHealth;
    float ShownEnergy;
    int notEveryTimeEnergy;
    //Energy and Health regenration variables called in FixedUpdate methods//
    bool Update_Once;

    //Extra Variables for Blocking and Tiredness Mechanics//
    public bool OnCritStartWithBlock;
    bool TiredOnce;
    float TutorialRegenTimer;
    bool StaminaRegenSTOP;
    float StaminaRegenTimerF;
    float RegenerationTimerF;
    //Extra Variables for Blocking and Tiredness Mechanics//

    // Use this for initialization
    void Start () {
        
        cheeringAudio = CherringSoundGO.GetComponent<PlaySingleAudio>();
        this_InpustScript = GetComponent<InputScript>();
        camScript = MainCamGO.GetComponent<CameraScript>();

        //Super Bar Calculations//
        if(AIBool == true){
            RectTransform Scaling_Rect = (KickBarOtherPlayer.GetComponent(typeof(RectTransform)) as RectTransform);
            // Pixels per landed hit. A 300-wide bar with SuperPunchIntervall 3 gives 100 pixels
            // per hit. The bar then starts empty.
            SuperBarMultiplicator = Scaling_Rect.sizeDelta.x / SuperPunchIntervall;
            Scaling_Rect.sizeDelta = new Vector2(0f, Scaling_Rect.sizeDelta.y);

            RectTransform Scaling_Rect2 = (GroundBarImage.GetComponent(typeof(RectTransform)) as RectTransform);
            // Same for ground attacks, scaled by GroundPunchIntervall2.
            GroundBarMultiplicator = Scaling_Rect2.sizeDelta.x / GroundPunchIntervall2;
            Scaling_Rect2.sizeDelta = new Vector2(0f, Scaling_Rect2.sizeDelta.y);
        }
        //Super Bar Calculations//

        ThisAudioSource = GetComponent<AudioSource>(); //Audio Source Clip//


        // Life starts at lifePercentage percent of the editor value, and StartLife becomes that
        // scaled value. Example: 1000 at 80% gives 800 for both.
        EditorStartLife = StartLife;
        life = (StartLife * lifePercentage) / 100; //Life Bar//
        StartLife = (StartLife * lifePercentage) / 100; //Life Bar//
        energy = StartEnergy; //Energy Bar aka Stamina Bar//
        MaxEnergyPool = StartEnergy; //Energy Bar aka Stamina Bar//
        My_LifeBar_Rect = (LifeBar.GetComponent(typeof(RectTransform)) as RectTransform);  //Life Bars RectTransform Component. We need this to calculate the Bars length//
        LifeBarStartSize = My_LifeBar_Rect.sizeDelta.x; //The lenght of the origina lifebar//
        // Pixels per life point. A 400-wide bar with 800 life gives 0.5. All life bars are drawn
        // as life * this value.
        LifePointMultiplicator = LifeBarStartSize / life; //whens started the calculation is 1/1 do whats 1 HP in reallife with lifebar style//

        EnergyBar_Transform = (EnergyBar.GetComponent(typeof(RectTransform)) as RectTransform); //RectTransform Component of energybar//
        EnergyBarStartSize = EnergyBar_Transform.sizeDelta.x; //Original size of the Bar in total//
        //Regenration rate of the Lifebar on the endo of a round//
        RecovyryRegenHealth = 0.0008f * StartLife; //This is the Speed how the Lifebar gets regenrated//

        // Computed from StartEnergy before energy is set to 250, so the full bar still means
        // StartEnergy. Example: a 500-wide bar with StartEnergy 1000 gives 0.5, and 250 stamina
        // draws 125 pixels.
        EnergyPointMultiplicator = EnergyBarStartSize / energy; //whens started the calculation is 1/1 do whats 1 HP in reallife with energybar style//
        //Kind of a Biuld In//
        energy = 250;
        EnergyBar_Transform.sizeDelta = new Vector2(energy * EnergyPointMultiplicator, EnergyBar_Transform.sizeDelta.y); //Once we now the styl we can destinguish what the energy will be at the very begining

        //Update all UI Elements//
        LifeText.text = life.ToString("0."); //Type Lifebar Points as a caption in target style//
        EnergyText.text = energy.ToString("0."); //Type energybar Points as a caption in target style//

        // Regeneration grows with stamina size. StartEnergy 1500 gives 1 + 2 = 3 per call before
        // the curve and the boosts.
        energyRegen2 = 1 + (StartEnergy / 750); //Only to update energy regenration when you have increased the stamina//
    }

    public void Restart()
    {
        life = (EditorStartLife * lifePercentage) / 100; //Life Bar//
        // StartLife is scaled from the editor value, so it stays the same on every call.
        StartLife = (EditorStartLife * lifePercentage) / 100;
        energy = StartEnergy; //Energy Bar aka Stamina Bar//
        MaxEnergyPool = StartEnergy;  //Energy Bar aka Stamina Bar//
        LifePointMultiplicator = LifeBarStartSize / life;

        My_LifeBar_Rect.sizeDelta = new Vector2(LifeBarStartSize, My_LifeBar_Rect.sizeDelta.y);
        EnergyPointMultiplicator = EnergyBarStartSize / energy; //whens started the calculation is 1/1 do whats 1 HP in reallife with energybar style//
        //Kind of a Biuld In//
        energy = 250;
        EnergyBar_Transform.sizeDelta = new Vector2(energy * EnergyPointMultiplicator, EnergyBar_Transform.sizeDelta.y); //Once we now the styl we can destinguish what the energy will be at the very begining

        LifeText.text = life.ToString("0."); //Type Lifebar Points as a caption in target style//
        EnergyText.text = energy.ToString("0."); //Type energybar Points as a caption in target style//

        energyRegen2 = 1 + (StartEnergy / 750);
    }
    //Give's Extra Damage Boost when player is holding Superpunch Ability//
    public void GetExtraDamageFunc(float Duration)
    {
       
        StartCoroutine(GetExtraDamage(Duration)); 
    }
    
    IEnumerator GetExtraDamage(float Duration)
    {
        // Damage boost of 50% for the given seconds. With overlapping calls the first one to
        // finish sets it back to 1.
        ExtraDamageForSomeTime = 1.5f;
        yield return new WaitForSeconds(Duration);
        ExtraDamageForSomeTime = 1f;
    }
	//Once receiving a Critical Hand//
    IEnumerator BodyHurtedAlot()
    {
        InCriticalCounter++;
        // This clamp only holds the meter at the maximum; the event is started with it already
        // there.
        if(CriticalCounter > MaxStepsCounter)
        {
            CriticalCounter = MaxStepsCounter;
        }
        
        NoEndingOfCritNow = false;

        //SpecialFeatures//
        if (ChanceOnClinch && AIBool == false)
        {
          
            // The int overload gives 0 to 999, so about a 33% chance for the player and 27.5% for
            // the AI to be offered a clinch.
            float GetSomeRandomClinch = UnityEngine.Random.Range(0, 1000);
            if (GetSomeRandomClinch < 333f)
            {
                SuperPunchBtn2.SetActive(true);
                PlayParticleSound();
                SuperPunchBtn2.GetComponent<Image>().sprite = ClinchImage;
                // Slot 2 is turned into a clinch button with SuperBtn2Int 4 and registered as a
                // ground button in both input scripts.
                GetComponent<InputScript>().SuperBtn2Int = 4;
                Controller_Script.GroundBtnGO2 = SuperPunchBtn2;
                GetComponent<InputScript>().GroundBtnGO2 = SuperPunchBtn2;
            }
        }

        if (ChanceOnClinch == true && AIBool == true)
        {
            float GetSomeRandomClinch = UnityEngine.Random.Range(0, 1000);
            //AICOMBAT HAS ONE WEIRD Step beaudes Mainhits are activated here. I know its weird⇊⇊⇊⇊⇊⇊⇊, therefore this Script//
            if (GetSomeRandomClinch < 275f)
            {
                GetComponent<AICombat>().ClinchFunction();
            }
        }

        if (RageWhenYouAreInCritical == true)
        {
            GetEnergy(25);
            EnergyBar_Transform.sizeDelta = new Vector2(StartEnergy * EnergyPointMultiplicator, EnergyBar_Transform.sizeDelta.y); //Once we now the styl we can destinguish what the energy will be at the very begining
            OtherPlayerAnimC.GetComponent<HealthScript>().GetExtraDamageFunc(6f);
        }

        if (Rage_When_You_Cause_Critcial_Bool == true)
        {
            OtherPlayerAnimC.GetComponent<HealthScript>().GetEnergy(25);
            OtherPlayerAnimC.GetComponent<HealthScript>().EnergyBar_Transform.sizeDelta = new Vector2(OtherPlayerAnimC.GetComponent<HealthScript>().StartEnergy * OtherPlayerAnimC.GetComponent<HealthScript>().EnergyPointMultiplicator, EnergyBar_Transform.sizeDelta.y);
            GetExtraDamageFunc(3f);
        }

        //SpecialFeatures//
        
       
        CriticalSoundGO.GetComponent<PlaySingleAudio>().SucessSound();

        BodyImage.GetComponent<Animator>().enabled = true;
        CriticalDamageBool2 = true;
        // Each critical event gives the opponent 50 stamina, plus 50 more with
        // GetStaminaBoostOnCriticalEvent. Both are clamped to StartEnergy in GetEnergy.
        OtherPlayerAnimC.GetComponent<HealthScript>().GetEnergy(50);
        // This sets the opponent's bar to full StartEnergy width, not its actual stamina. The next
        // RegenEnergySmooth call redraws it from the real value.
        OtherPlayerAnimC.GetComponent<HealthScript>().EnergyBar_Transform.sizeDelta = new Vector2(OtherPlayerAnimC.GetComponent<HealthScript>().StartEnergy * OtherPlayerAnimC.GetComponent<HealthScript>().EnergyPointMultiplicator, EnergyBar_Transform.sizeDelta.y); //Once we now the styl we can destinguish what the energy will be at the very begining
        
        if(GetStaminaBoostOnCriticalEvent == true)
        {
            OtherPlayerAnimC.GetComponent<HealthScript>().GetEnergy(50);
            OtherPlayerAnimC.GetComponent<HealthScript>().EnergyBar_Transform.sizeDelta = new Vector2(OtherPlayerAnimC.GetComponent<HealthScript>().StartEnergy * OtherPlayerAnimC.GetComponent<HealthScript>().EnergyPointMultiplicator, EnergyBar_Transform.sizeDelta.y); //Once we now the styl we can destinguish what the energy will be at the very begining
        }

        MainCamGO.GetComponent<Animator>().Play("Colorize");
        MainCamGO.GetComponent<ColorCorrectionCurves>().enabled = true;

        if(AIBool == false)
        {
            camScript.CamRotatePlayer1 = true;
        }

        if (AIBool == true)
        {
            camScript.CamRotatePlayer2 = true;
            // Raising the AI's StepCounter by 100 affects its movement during the critical event.
            GetComponent<AIMovement>().StepCounter += 100;
        }

        StartCoroutine(TiredFunc(5,true));
        
            // In the tutorial the AI's critical event lasts 50 seconds longer, so the player has
            // time for the taught knockdown.
            if(TutorialBool && AIBool)
            {
                yield return new WaitForSeconds(50);
            }

            // The event lasts 5 seconds, or 6 when ExtraTimeCriticalEventBool is set. It runs in
            // parallel with the 5-second TiredFunc started above.
            if (ExtraTimeCriticalEventBool == false)
            {
               yield return new WaitForSeconds(5);
            }
            else
            {
               yield return new WaitForSeconds(6);
            }

            if (TutorialBool == false && NoEndingOfCritNow == false)
            {
               // When a critical event ends on its own, the meter drops to 10 below full and the
               // opponent's drops by 4, so a new event needs about ten more meter points.
               // NoEndingOfCritNow is only ever cleared in the shown code, so this branch runs
               // unless other code sets it.
               CriticalCounter = MaxStepsCounter - 10;
               Other_Inputscript.GetComponent<HealthScript>().CriticalCounter = Other_Inputscript.GetComponent<HealthScript>().CriticalCounter - 4;
               CriticalDamageBool2 = false;
               CriticalInt = 0;
               BodyImage.GetComponent<Animator>().enabled = false;
               MainCamGO.GetComponent<ColorCorrectionCurves>().enabled = false;
               camScript.CamRotatePlayer1 = false;
               camScript.CamRotatePlayer2 = false;
            }
     }
    public void DisableCriticalInstantly()
    {
    
    }

    void CriticalRegen()
    {
        // While in a critical event the meter does not decay and the tint is frozen.
        if (CriticalDamageBool2 == false)
        {
            // Meter decay per tick is 1.89 * (1.4 - stamina fraction / 2.5): 1.89 at full stamina
            // and 2.65 at zero. Ticks come every 1.65 seconds, or every 2.35 seconds when
            // BetweenTheRoundsRegen is set.
            float CounterDecay = 1.4F - (energy / MaxEnergyPool / 2.5f);

            CriticalCounter -= (1.89f * CounterDecay);
            if (CriticalCounter < 0)
            {
                CriticalCounter = 0;
            }
            // ColorValue is the meter fraction from 0 to 1. It drains the green and blue channels
            // so the body image goes from white to red as the meter fills.
            ColorValue = 1 * CriticalCounter / MaxStepsCounter;
            BodyImage.color = (new Color(1f, (1f - ColorValue), (1f - ColorValue), 1f));
        }
    }
    void ShowNewCriticalRegen()
    {
        if (CriticalDamageBool2 == false)
        {
           
            if (CriticalCounter < 0)
            {
                CriticalCounter = 0;
            }
            ColorValue = 1 * CriticalCounter / MaxStepsCounter;
            BodyImage.color = (new Color(1f, (1f - ColorValue), (1f - ColorValue), 1f));
        }
    }

    public void CrititcalDamage(){

    }

//Calculates Passive Punches like Blocking and Dodging//
    public void StromatchHit(float EnergyLoose)
    {
        // Positive values restore stamina and negative values cost it. The result is clamped to 0
        // to StartEnergy and the bar is redrawn right away.
        energy += EnergyLoose;

        if (energy <= 0)
        {
            energy = 0;
        }
        if (energy > StartEnergy)
        {
            energy = StartEnergy;
        }

       
       EnergyBar_Transform.sizeDelta = new Vector2(energy * EnergyPointMultiplicator, EnergyBar_Transform.sizeDelta.y); //Once we now the styl we can destinguish what the energy will be at the very begining
       EnergyText.text = energy.ToString("0.");
    }

    //Reset KnockOut Animation//
    public void ResetKO()
    {
        PlayerAnimator.SetInteger("KO", 0);
    }
    //Reset KnockOut Animation//

    //Checks the Animation number of the current punch/hit/block//

    //This is a huge Script, where we pick the Animation number 

    //Each part is relating to a certain punch. The more effects a punch gets, the more KO Numbers required
    public void CheckAttackKoInt(int AttackInt)
    {

        // Switching the collider to the knockout centre is needed for the fall. StartFightAgain
        // restores the in-game centre.
        GetComponent<CapsuleCollider>().center = ColldierKOCenter;
        // Attack numbers without a case leave the KO parameter unchanged.
        switch (AttackInt)
        {
            case 1: //Straight_Right//
                PlayerAnimator.SetInteger("KO", 2);
                break;
            case 2:  //Straight_Left//
                PlayerAnimator.SetInteger("KO", 3);
                break;
            case 3: //Straight_Left_Lower//
                PlayerAnimator.SetInteger("KO", 5);
                break;
            case 4: //Hook Right//
                PlayerAnimator.SetInteger("KO", 2);
                break;
            case 5: //H_1_1 Straight_Left_Hook_Right//
                PlayerAnimator.SetInteger("KO", 4);
                break;
            case 6: //H_1_1_2 Straight_Left_Lower_Hook_Right//
                PlayerAnimator.SetInteger("KO", 5);
                break;
            case 7: //UpperCut_Left//
                PlayerAnimator.SetInteger("KO", 1);
                break;
            case 8: //UpperCut_Left//
                PlayerAnimator.SetInteger("KO", 1);
                break;
            case 9: //UpperCut_Left//
                PlayerAnimator.SetInteger("KO", 1);
                break;
            case 10: //UpperCut_Left//
                PlayerAnimator.SetInteger("KO", 1);
                break;
            case 11://Hook Left//
                PlayerAnimator.SetInteger("KO", 1);
                break;
            case 12://Hook Left//
                PlayerAnimator.SetInteger("KO", 1);
                break;
            case 13://Head and body Jab//
                PlayerAnimator.SetInteger("KO", 999); 
                break;
            case 14: //Hook Left//
                PlayerAnimator.SetInteger("KO", 1);
                break;
            case 15: //Hook Left//
                PlayerAnimator.SetInteger("KO", 5);
                break;
            case 16://Hook Left//
                PlayerAnimator.SetInteger("KO", 1);
                break;
            case 17:
                PlayerAnimator.SetInteger("KO", 1);
                break;
            case 18:
                PlayerAnimator.SetInteger("KO", 21);
                break;
            case 19:
                PlayerAnimator.SetInteger("KO", 1);
                break;
            case 20:
                PlayerAnimator.SetInteger("KO", 4);
                break;
            case 21:
                PlayerAnimator.SetInteger("KO", 6);
                break;
            case 22:
                PlayerAnimator.SetInteger("KO", 5);
                break;
            case 23:
                PlayerAnimator.SetInteger("KO", 1);
                break;
            case 24:
                PlayerAnimator.SetInteger("KO", 1);
                break;
            case 25:
                PlayerAnimator.SetInteger("KO", 1);
                break;
            case 26:
                PlayerAnimator.SetInteger("KO", 6);
                break;
            case 27:
                PlayerAnimator.SetInteger("KO", 4);
                break;
            case 28:
                PlayerAnimator.SetInteger("KO", 6);
                break;
            case 29:
                PlayerAnimator.SetInteger("KO", 4);
                break;
            case 30:
                PlayerAnimator.SetInteger("KO", 4);
                break;
            case 31:
                PlayerAnimator.SetInteger("KO", 6);
                break;
            case 32:
                PlayerAnimator.SetInteger("KO", 6);
                break;
            case 33:
                PlayerAnimator.SetInteger("KO", 4);
                break;
            case 34:
                PlayerAnimator.SetInteger("KO", 4);
                break;
            case 35:
                PlayerAnimator.SetInteger("KO", 4);
                break;
            case 36:
                PlayerAnimator.SetInteger("KO", 999);
                break;

            case 37:
                PlayerAnimator.SetInteger("KO", 3);
                break;
            case 38:
                PlayerAnimator.SetInteger("KO", 4);
                break;
            case 39:
                PlayerAnimator.SetInteger("KO", 4);
                break;
            case 40:
                PlayerAnimator.SetInteger("KO", 1);
                break;
            case 41:
                PlayerAnimator.SetInteger("KO", 1);
                break;
            case 42:
                PlayerAnimator.SetInteger("KO", 4);
                break;
            case 60: // Special_Punch_Animation_Straight_Right_Clinch//
                PlayerAnimator.SetInteger("KO", 6);
                break;
            case 70: // Downswing
                PlayerAnimator.SetInteger("KO", 5);
                break;
            case 71: // Downswing Left
                PlayerAnimator.SetInteger("KO", 6);
                break;
            case 72: // Downswing Left//
                PlayerAnimator.SetInteger("KO", 5);
                break;
            //SpecialKicks//
            case 100: // HookKick//
                PlayerAnimator.SetInteger("KO", 4);
                break;
            case 101: // TwinHookKick//
                PlayerAnimator.SetInteger("KO", 3);
                break;
            case 102: // Hilight Double_Hook//
                PlayerAnimator.SetInteger("KO", 4);
                break;
            case 103: // KnifeEdge//
                PlayerAnimator.SetInteger("KO", 5);
                break;
            case 104: // RollingKick//
                PlayerAnimator.SetInteger("KO", 2);
                break;
            case 105: // BackFistStrike//
                PlayerAnimator.SetInteger("KO", 5);
                break;
            case 106: // Low_Foot_Roll_KnifeEdge//
                PlayerAnimator.SetInteger("KO", 1);
                break;
            case 107: // FrontKick//
                PlayerAnimator.SetInteger("KO", 1);
                break;
            case 108: // FrontKick//
                PlayerAnimator.SetInteger("KO", 1);
                break;
            case 109: // FrontKick//
                PlayerAnimator.SetInteger("KO", 1);
                break;
            case 110: // FrontKick//
                PlayerAnimator.SetInteger("KO", 1);
                break;
            case 111: //Right_Knee//
                PlayerAnimator.SetInteger("KO", 5);
                break;
            case 112: //Right_Knee//
                PlayerAnimator.SetInteger("KO", 5);
                break;
            case 113: //Left_Knee//
                PlayerAnimator.SetInteger("KO", 5);
                break;
            case 114: //Left_Knee//
                PlayerAnimator.SetInteger("KO", 5);
                break;
            case 115://Backkick//
                PlayerAnimator.SetInteger("KO", 1);
                break;
            case 116://RollingKick//
                PlayerAnimator.SetInteger("KO", 1);
                break;
            //ClinchKnee//
            case 211://Left_Knee//
                PlayerAnimator.SetInteger("KO", 5);
                break;
            case 212://Left_Knee//
                PlayerAnimator.SetInteger("KO", 5);
                break;
            case 213://Left_Knee//
                PlayerAnimator.SetInteger("KO", 5);
                break;
            case 214://Left_Knee//
                PlayerAnimator.SetInteger("KO", 3);
                break;
            case 215://FrontKick//
                PlayerAnimator.SetInteger("KO", 1);
                break;
            case 216://FrontKick//
                PlayerAnimator.SetInteger("KO", 1);
                break;
            //ClinchKnee//
            //SpecialKicks//
            case 500: //Special_Submission_Animation//
                // A submission drives both animators: 500 for this fighter and 501 for the
                // opponent.
                PlayerAnimator.SetInteger("SubmissionInt", 500);
                OtherPlayerAnimC.SetInteger("SubmissionInt", 501);
                break;
        }
    }

    //When you get punched you will hear a sound at the beginning of the event scene. 
    //This are different sounds due to Lifepoints and GroundCounter and Critical Sounds
    public void PlayPunchSound()
    {
        ThisAudioSource.clip = PunchSound;
        ThisAudioSource.Play();
    }
    //When you get punched you will hear a sound at the beginning of the event scene. 
    //This are different sounds due to Lifepoints and GroundCounter and Critical Sounds

    //In the Beginning of every event a particle plus Particle Sound is instantiated. These Sounds are great
    public void PlayParticleSound()
    {
        ParticleSoundGO.clip = ParticleSound;
        ParticleSoundGO.Play();
    }
    //When a Player is in the Ground position a Critcial Hand hits the his back. This will hear a different punch 
    public void PlayPunchSoundGround()
    {
        ThisAudioSource.clip = GroundPunchSound;
        ThisAudioSource.Play();
    }

    //This is a blocking sound which comes always, when either the player is blocking, or the AI for the moment//
    public void PlayBlockSound()
    {
        ThisAudioSource.clip = BlockSound;
        ThisAudioSource.Play();
    }

    //When you are KO a Sound comes. Good to avoid it
    public void KO_SoundF()
    {
        ThisAudioSource.clip = KO_SOund;
        ThisAudioSource.Play();
    }

	
    //When new Ground Punches has been generated an instant reset of them has to be done
    public void ResetGroundBtns()
    {
        SuperGroundAttacks = 0;
        SuperGroundBtnCounter = 0;
        SuperGroundBtn1.SetActive(false);
        SuperGroundBtn2.SetActive(false);
        SuperGroundBtn3.SetActive(false);
        SuperGroundBtn1_Passiv.SetActive(false);
        SuperGroundBtn2_Passiv.SetActive(false);
        SuperGroundBtn3_Passiv.SetActive(false);
    }

    //Call's a a group of animation plus UI sound plus Particle event//
    //Receives the int from a punch. If the punch is has a critcial energy lose, a critical punch sound comes//
    //Once it's estblished we have three different cases:
    //(1) Player goes down, but gets up after 1 sec. Player receives his critical count down with this//
    //(2) Player goes down, but gets up after 1 sec. The Player recieves UI events, Can go right to a Minigame and stand up on their feet//
    //(3) Player is KO//
    public void Get_LifeGround(int PassivInt)
    {
        
        if(AIBool == false)
        {
            // Each ground hit on the player counts toward the AI's special attacks.
            OtherPlayerAnimC.GetComponent<AICombat>().SpecialAttackPunches++;
        }

        //200 or 201 is preset in the int list, which does not exist. 
        //This is for getting out of the ground position//
        if (PassivInt == 1)
        {
            // PassivInt 1 and 2 are ground punches; 3 and 4 are submissions that share Passiv 132
            // and differ only in KOInteger.
            PlayerAnimator.SetInteger("Passiv", 130);
            KOInteger = 200;
            if(AIBool == true)
            {
                camScript.RandomCamMovementGround();
                camScript.AddExtraMovment();
            }
            else
            {
                camScript.RandomCamMovementGround();
                camScript.AddExtraMovment();
            }
            
        }

        if (PassivInt == 2)
        {
            PlayerAnimator.SetInteger("Passiv", 131);
            KOInteger = 201;
            if(AIBool == true)
            {
                camScript.RandomCamMovementGround();
                camScript.AddExtraMovment();
            }
            else
            {
                camScript.RandomCamMovementGround();
                camScript.AddExtraMovment();
            }
        }

        //202 or 203 is preset in the int list, which does not exist. 
        //This is for Submission situations//
        if (PassivInt == 3)
        {
            PlayerAnimator.SetInteger("Passiv", 132);
            KOInteger = 202;
        }
       
        if (PassivInt == 4)
        {
            PlayerAnimator.SetInteger("Passiv", 132);
            KOInteger = 203;
        }

        if(!DontCalcITonEndBool)
        {
            if (AIBool == true && PlayerAnimator.GetBool("BlockUp") == false && cornerMinigameS.Player1_DMG_MiniGame == false && cornerMinigameS.Player2_DMG_MiniGame == false)
            {
                 // Only clean, unblocked ground hits on the AI outside the corner minigame fill
                 // the ground special bar.
                 SuperGroundAttacks++;
                // Every GroundPunchIntervall2 hits the next of three ground buttons unlocks in
                // turn. The third resets the cycle to the first.
                if (SuperGroundAttacks >= GroundPunchIntervall2)
                {
                    SuperGroundBtnCounter++;
                    if (SuperGroundBtnCounter == 1)
                    {
                        // A player lying on the ground gets the passive variants of the buttons
                        // instead.
                        if(GetComponent<Tackle>().Player1_LAY_On_Ground_Bool == false)
                        {

                            // If the button is already showing, the player is credited an extra
                            // use instead of losing it.
                            if (SuperGroundBtn1.activeSelf)
                            {
                                Other_Inputscript.SuperPunchAvaibleCounter++;

                            }
                            PlayParticleSound();
                            // The sprite index wraps at the end of the list, so an empty list is
                            // not allowed here.
                            if (Elbow_Images_Counter > Elbow_Images.Count - 1)
                            {
                                Elbow_Images_Counter = 0;
                            }
                            SuperGroundBtn1.SetActive(true);
                            SuperGroundBtn1.GetComponent<Image>().sprite = Elbow_Images[Elbow_Images_Counter];

                        }
                        else
                        {
                            if (SuperGroundBtn1_Passiv.activeSelf)
                            {
                                Other_Inputscript.SuperPunchAvaibleCounter++;

                            }
                            PlayParticleSound();
                            SuperGroundBtn1_Passiv.SetActive(true);

                        }
                     
                    }
                    if (SuperGroundBtnCounter == 2)
                    {
                        if (GetComponent<Tackle>().Player1_LAY_On_Ground_Bool == false)
                        {
                            
                                if (SuperGroundBtn2.activeSelf)
                                {
                                    Other_Inputscript.SuperKicksAvaibleCounter++;

                                }
                           
                            PlayParticleSound();
                            if (Hammer_Images_Counter > Hammer_Images.Count - 1)
                            {
                                Hammer_Images_Counter = 0;
                            }
                            SuperGroundBtn2.SetActive(true);
                            SuperGroundBtn2.GetComponent<Image>().sprite = Hammer_Images[Hammer_Images_Counter];
                            Hammer_Images_Counter++;
                        
                        }
                        else
                        {
                            if (SuperGroundBtn2_Passiv.activeSelf)
                            {
                                Other_Inputscript.SuperKicksAvaibleCounter++;

                            }
                            PlayParticleSound();
                            SuperGroundBtn2_Passiv.SetActive(true);
                        }
                      

                    }
                    if (SuperGroundBtnCounter == 3)
                    {
                        if (GetComponent<Tackle>().Player1_LAY_On_Ground_Bool == false)
                        {
                            
                                SuperGroundBtn3.SetActive(true);

                            
                            if (SubmissionImage_Counter > SubmissionImage.Count - 1)
                            {
                                SubmissionImage_Counter = 0;
                            }
                            SuperGroundBtn3.GetComponent<Image>().sprite = SubmissionImage[SubmissionImage_Counter];
                            SubmissionImage_Counter++;
                            SuperGroundBtnCounter = 0;
                            PlayParticleSound();

                        }
                        else
                        {
                            PlayParticleSound();
                            SuperGroundBtn3_Passiv.SetActive(true);
                            SuperGroundBtnCounter = 0;
                        }
                      
                    }


                        SuperGroundAttacks = 0;


                }

                RectTransform Scaling_Rect = (GroundBarImage.GetComponent(typeof(RectTransform)) as RectTransform);
                // The bar shows progress toward the next button. It is empty after a button is
                // granted because the count was reset above.
                Scaling_Rect.sizeDelta = new Vector2(SuperGroundAttacks * GroundBarMultiplicator, Scaling_Rect.sizeDelta.y);
            }
            PauseRegen();
            //Life Damage Calculation//
            if (LifeFloat2 < -1700f)
            {
                LifeFloat2 = -1700f;
            }
            float ComboDamageMultiplicator = 1f;
            // Ground combos multiply damage by 20, 30 or 40 for combo hits 1 to 3.
            if (Other_Inputscript.ComboBool == true)
            {
                if (Other_Inputscript.ComboCounter == 1)
                {
                    ComboDamageMultiplicator = 20f;
                }
                if (Other_Inputscript.ComboCounter == 2)
                {
                    ComboDamageMultiplicator = 30f;
                }
                if (Other_Inputscript.ComboCounter == 3)
                {
                    ComboDamageMultiplicator = 40f;
                }
            }
            else
            {
                ComboDamageMultiplicator = 1f;
            }

            if(ExtraDamageForSomeTime < 1f)
            {
                ExtraDamageForSomeTime = 1f;
            }
            // Ground damage. With LifeFloat2 -100, DefenceValue 1, no combo and
            // ExtraDamageForSomeTime 1, this is (-100 - 3) * 0.7 = -72.1. A third combo hit
            // multiplies that by 40 to -2884, which is why LifeFloat2 is clamped to -1700 first.
            life = life + ((LifeFloat2* DefenceValue) -3f) * ComboDamageMultiplicator  * 0.7f * ExtraDamageForSomeTime;

            // Once per round a fatal ground hit leaves 10 life instead. The flag is cleared so the
            // next fatal hit counts.
            if(DoNot_KO_HIM_Now == true && life <= 0)
            {
                DoNot_KO_HIM_Now = false;
                life = 10;
            }


            if (TutorialBool == false)
            {
                // The recoverable share on the ground is 65% of the base damage before combo and
                // boosts: 103 * 0.65 = 66.95 for the example above. It is capped at half of
                // StartLife below.
                RecorveryDamage = RecorveryDamage + ((LifeFloat2 * DefenceValue) - 3f) *-0.65f;
            }
            else
            {
            }

            // A submission (PassivInt 3 or 4) cannot take a standing player below 5% of StartLife.
            // Instead the attacker is taken out of the ground position from the top. Example:
            // StartLife 1000 leaves life at 50.
            if (GetComponent<Tackle>().Player1_LAY_On_Ground_Bool == false && life < StartLife * 0.05f && AIBool == false && PassivInt >= 3 && PassivInt <= 4)
            {
                life = StartLife * 0.05f;
                OtherPlayerAnimC.GetComponent<Tackle>().GetOutOfGround_FromTop();
            }

            // The same floor applies whenever this fighter is the one lying on the ground, for the
            // AI as well.
            if(GetComponent<Tackle>().Player1_LAY_On_Ground_Bool == true && life < StartLife * 0.05f && PassivInt >= 3 && PassivInt <= 4)
            {
                life = StartLife * 0.05f;
                OtherPlayerAnimC.GetComponent<Tackle>().GetOutOfGround_FromTop();
            }

            if (TutorialBool == false)
            {
                if (RecorveryDamage > 0.5f * StartLife)
                {
                    RecorveryDamage = 0.5f * StartLife;
                }

            }

            // The dark background bar shows life plus the recoverable damage, so the gap between
            // the two bars is what RecoveryDamageF can still give back.
            HealthBGBorder.sizeDelta = new Vector2((life + RecorveryDamage) * LifePointMultiplicator, HealthBGBorder.sizeDelta.y);
            
            // PassivInt 700 plays the ground punch sound, even when the hit is blocked.
            if (PassivInt == 700)
            {
                PlayPunchSoundGround();

            }
            //Block Stuff//
            if (PlayerAnimator.GetBool("BlockUp") == false)
            {
                // Sounds are muted while the minigame bar is shown.
                if(MiniGameBarBorderGO.activeSelf == false)
                {
                    PlayPunchSoundGround();
                }
               
                //Check if Player has zero Life left. Check EndingS Script to undestand the Endings//
                if (life <= 0)
                {
                    PlayerAnimator.SetInteger("GroundInt", 0);
                    OtherPlayerAnimC.SetInteger("GroundInt", 0);
                    if(AIBool)
                    {
                        OtherPlayerAnimC.gameObject.GetComponent<Tackle>().DeactivateGround();

                    }
                    else
                    {
                        GetComponent<Tackle>().DeactivateGround();
                    }
                    
                    GetComponent<Tackle>().GroundBarGO.SetActive(false);
                    // Ground punches (PassivInt 1 or 2) end as a TKO, and everything else ends as
                    // a submission. A defender in the clinch idle state overrides this to a KO.
                    if (PassivInt == 1 || PassivInt == 2)
                    {
                       EndingS.TKO_Bool = true;
                       
                    }
                    else
                    {
                        EndingS.WinnerBySubmission = true;
                    }
                    if (GetComponent<Animator>().GetCurrentAnimatorStateInfo(2).IsName("ClinchIdleDefnder") == true)
                    {
                        EndingS.WinnerBySubmission = false;
                        EndingS.KO_Bool = true;
                    }
                    EndingS.EndingOnGroundBool = true;
                    life = 0;
                    CriticalInt = 0;
                    CriticalCounter = 0;
                    Controller_Script.enabled = false;
                    StartScriptS.GetComponent<TouchScript>().enabled = false;
                    StartScriptS.DisableInputScript();
                    PlayerAnimator.gameObject.GetComponent<LookAtScript>().enabled = false;
                    OtherPlayerAnimC.gameObject.GetComponent<LookAtScript>().enabled = false;
                    if (AIBool)
                    {
                        PlayerAnimator.gameObject.GetComponent<AIMovement>().enabled = false;
                        PlayerAnimator.gameObject.GetComponent<AICombat>().enabled = false;
                    }
                    else
                    {
                        OtherPlayerAnimC.gameObject.GetComponent<AIMovement>().enabled = false;
                        OtherPlayerAnimC.gameObject.GetComponent<AICombat>().enabled = false;
                    }
                    if(AIBool == true)
                    {
                        EndingS.Player1WinsBool = true;
                    }
                    // A missed combo reports ComboInt to the end scene instead of this hit's
                    // KOInteger.
                    if(Other_Inputscript.ComboMissedBool == false)
                    {
                        EndingS.StartEndScene(KOInteger);
                    }else
                    {
                        EndingS.StartEndScene(ComboInt);
                    }
                    
                    TimerGO.SetActive(false);
                    // Set last so every later hit goes through the else branch in GetLife2, which
                    // only plays the KO sound and animation and applies no more damage.
                    DontCalcITonEndBool = true;
                }
                if (life > StartLife)
                {
                    life = StartLife;
                  
                }
                
                My_LifeBar_Rect.sizeDelta = new Vector2((life) * LifePointMultiplicator, My_LifeBar_Rect.sizeDelta.y);
                LifeText.text = life.ToString("0.");
            }
            //When player has Blocked the punch auto defence begins, and the player gets counter damage//
            else
            {
                if (MiniGameBarBorderGO.activeSelf == false)
                {
                    PlayBlockSound();
                }
              
                if (PlayerAnimator.GetBool("Injured") != true)
                {
                    BlockCounter2++;
                    // A standing fighter's guard breaks after 2 + ExtraBlockInt blocked hits, and
                    // the counter starts again at 0.
                    if (BlockCounter2 >= 2 + ExtraBlockInt)
                    {
                        BlockCounter2 = 0;
                        Controller_Script.BlockingUp = false;
                        PlayerAnimator.SetBool("BlockUp", false);
                        
                    }
                }
                else
                {
                  if (AIBool == true)
                  {
                        BlockCounter2++;
                        // An injured AI loses its guard after 4 + MinusBlockToWeak blocks. This
                        // counter is not reset here, so every further blocked hit while injured
                        // also drops the guard.
                        if (BlockCounter2 >= 4 + MinusBlockToWeak)
                        {
                            Controller_Script.BlockingUp = false;
                            PlayerAnimator.SetBool("BlockUp", false);
                        }

                  }else
                  {
                     
                        BlockCounter2++;
                        if (BlockCounter2 >= 2 + ExtraBlockInt)
                        {
                            BlockCounter2 = 0;
                            Controller_Script.BlockingUp = false;
                            PlayerAnimator.SetBool("BlockUp", false);
                        }
                    }

                }
            }

        }
    }

    void KnockDown()
    {
        //To defence Player 1//
        Controller_Script.ResetBlock();
        Controller_Script.ResetDodge();
        roundtimerS.enabled = false;

        if(AIBool == true)
        {
            // Each knockdown adds to the penalty for the fallen fighter in the round scoring.
            roundpointScript.ExtraMinuesPlayer2++;
        }
        else
        {
            roundpointScript.ExtraMinuesPlayer1++;
        }


        // Layer 4 is muted during the knockdown and restored in StartFightAgain.
        GetComponent<Animator>().SetLayerWeight(4, 0);
        GetComponent<Animator>().SetBool("BlockUp",false);
        if(AIBool == true)
        {
            //KnockDown an AI//
            GetComponent<AIMovement>().ResetMovement();
            GetComponent<AIMovement>().enabled = false;
            GetComponent<AICombat>().NoAttacksAIBool2 = true;
            GetComponent<AICombat>().enabled = false;

        }
        else
        {
            //KnockDown AN SEF Player
            OtherPlayerAnimC.GetComponent<AIMovement>().ResetMovement();
            OtherPlayerAnimC.GetComponent<AICombat>().NoAttacksAIBool2 = true;
            OtherPlayerAnimC.GetComponent<AICombat>().enabled = false;
            OtherPlayerAnimC.GetComponent<AIMovement>().enabled = false;
        }

       
        GetComponent<LookAtScript>().enabled = false;
        Other_Inputscript.GetComponent<LookAtScript>().enabled = false;
        // Both input scripts are disabled so no hit lands during the count. StartFightAgain turns
        // them back on.
        GetComponent<InputScript>().enabled = false;
        Other_Inputscript.GetComponent<InputScript>().enabled = false;
        GetComponent<InputScript>().enabled = false;
        Other_Inputscript.GetComponent<InputScript>().enabled = false;
        Controller_Script.enabled = false;
        touchS.enabled = false;
        // Uses KOInteger from the last hit to pick the fall animation.
        CheckAttackKoInt(KOInteger);

        GetComponent<Animator>().SetInteger("Attack", 0);
        OtherPlayerAnimC.GetComponent<Animator>().SetInteger("Attack", 0);
        StartCoroutine(GettingUpDelay());
        MainCamGO.GetComponent<CameraScript>().KnockDownBool = true;

        if (AIBool == true)
        {
            MainCamGO.GetComponent<CameraScript>().Player1WinsBool = false;
        }
        else
        {
            MainCamGO.GetComponent<CameraScript>().Player1WinsBool = true;
        }

    }

    //Receive all important UI Elements and somehow styles them for your need
    IEnumerator GettingUpDelay()
    {
        for (int x = 0; x < UI_Elements.Length; x++)
        {
            UI_Elements[x].SetActive(false);
        }
        // The two-second wait lets the knockdown animation play before the countdown and camera
        // switch.
        yield return new WaitForSeconds(2f);
        countDownS.GettingUPStop = false;

        //AI Down first person//
        if (AIBool == true)
        {
            countDownS.PlayerLayDownBool = false;

            //Get Defence individually from the players//
            if (TutorialBool == false) //Needs to change for tutotiral
            {
                // Defence bands map to how many times the AI can get up: up to 500 gives 1, up to
                // 1000 gives 2, up to 1500 gives 3, up to 2000 gives 4, and above that 5.
                if (Defence <= 500)
                {
                    GettingUPMAx = 1;
                }

                if (Defence > 500 && Defence <= 1000)
                {
                    GettingUPMAx = 2;
                }

                if (Defence > 1000 && Defence <= 1500)
                {
                    GettingUPMAx = 3;
                }

                if (Defence > 1500 && Defence <= 2000)
                {
                    GettingUPMAx = 4;
                }

                if (Defence > 2000)
                {
                    GettingUPMAx = 5;
                }
            }
            else
            {
                GettingUPMAx = 2;
            }
            // Each knockdown of the AI gets a longer count than the last. Example: Defence 1200
            // gives GettingUPMAx 3 and a step of (int)2.83 = 2, so the counts are 2, 4 and 6.
            // After that it is 11, which the countdown treats as no getting up.
            if (GettingUPCounter < GettingUPMAx)
            {
                float GettingUPFloat = (8.5f/GettingUPMAx);
                // 0 or 1 extra count; the int overload of Random.Range excludes the upper bound.
                int GettingUP_Randomization = UnityEngine.Random.Range(0, 2);
                countDownS.GettingUPInt = (int)GettingUPFloat + ((int)GettingUPFloat * GettingUPCounter) + GettingUP_Randomization;
            }
            else
            {
                countDownS.GettingUPInt = 11;
            }

            GettingUPCounter++;
             
        }

        // SEF Down first person//
        else
        {
            // A knocked-down player gets the getting-up minigame instead of a computed count.
            cornerMinigameS.StartMiniGameGettingUpPlayer1();
            countDownS.PlayerLayDownBool = true;
        }

       



        countDownS.gameObject.SetActive(true);
        countDownS.StartCountDown();
        LogoTransition.SetActive(true);
        LogoTransition.GetComponent<Animator>().Play("BoxingLogoAnim");

        // The getting-up camera sits 2.15 units in front of the fighter at a fixed height of 2.41.
        GettingUpCamGO.transform.position = transform.position + transform.forward * 2.15f;

        GettingUpCamGO.transform.position = new Vector3(GettingUpCamGO.transform.position.x, 2.41f, GettingUpCamGO.transform.position.z);
       
        GettingUpCamGO.SetActive(true);
        MainCamGO.SetActive(false);

        if(AIBool == true)
        {
            GettingUpCamGO.GetComponent<GettingUpCam>().InstantRotation(false);
        }
        else
        {
            GettingUpCamGO.GetComponent<GettingUpCam>().InstantRotation(true);
        }

        roundtimerS.enabled = false;
        // The opponent is hidden during the count and shown again in StartFightAgain.
        OtherPlayerAnimC.gameObject.SetActive(false);
        
        GettingUp_Parent_CameraGO.SetActive(true);
        GetComponent<Animator>().SetLayerWeight(5, 1);
        GetComponent<Animator>().Play("getting_up");
    }

    //Just take care that the parent gameobject is on false, otherwise camera rotations will be behind the actual players turning direction//
    //It's not a perfect solution, but it works//

    //Continue where you left off//
    IEnumerator StartFightAgain()
    {
       
        yield return new WaitForSeconds(3f);
        StopKnockDownAgain = false;

        // The tutorial only restores the view. Control and critical state are left to the tutorial
        // script.
        if (TutorialBool == false)
        {
           
            GetComponent<CapsuleCollider>().center = ColldierCenterIngame;
            countDownS.gameObject.SetActive(false);
            LogoTransition.SetActive(true);
            LogoTransition.GetComponent<Animator>().Play("BoxingLogoAnim");

            // Returns layer 5 to idle before its weight is removed, so the getting-up pose does
            // not stay.
            GetComponent<Animator>().Play("Layer5Idle");
            GetComponent<Animator>().SetLayerWeight(5, 0);
            StartScriptS.PlayersOnStartPos();
            GettingUpCamGO.SetActive(false);
            MainCamGO.SetActive(true);
            MainCamGO.GetComponent<CameraScript>().KnockDownBool = false;
            OtherPlayerAnimC.gameObject.SetActive(true);
            GettingUp_Parent_CameraGO.SetActive(false);

            //FINISH AND START AGAIN PART OF THIS IF LOOP//
            yield return new WaitForSeconds(1.5f);
            StartScriptS.SoundGo.GetComponent<Sounds>().BoxingBell2();

            // A knockdown lowers the downed fighter's meter by 8 and the opponent's by 4. The
            // values may go below zero until ShowNewCriticalRegen or CriticalRegen clamps them.
            // The CriticalRegen call right after also repaints the body tint.
            CriticalCounter = CriticalCounter - 8;
            Other_Inputscript.GetComponent<HealthScript>().CriticalCounter = Other_Inputscript.GetComponent<HealthScript>().CriticalCounter - 4;
            CriticalDamageBool2 = false;
            CriticalInt = 0;
            BodyImage.GetComponent<Animator>().enabled = false;
            MainCamGO.GetComponent<ColorCorrectionCurves>().enabled = false;
            camScript.CamRotatePlayer1 = false;
            camScript.CamRotatePlayer2 = false;
            CriticalRegen();
            GetComponent<Animator>().SetLayerWeight(4, 1);
            GetComponent<Animator>().SetBool("BlockUp", false);
            if (AIBool == true)
            {
                GetComponent<AIMovement>().ResetMovement();
                GetComponent<AICombat>().NoAttacksAIBool2 = false;
                GetComponent<AIMovement>().enabled = true;
                GetComponent<AICombat>().enabled = true;
                
            }
            else
            {
                OtherPlayerAnimC.GetComponent<AIMovement>().ResetMovement();
                OtherPlayerAnimC.GetComponent<AICombat>().NoAttacksAIBool2 = false;
                OtherPlayerAnimC.GetComponent<AIMovement>().enabled = true;
                OtherPlayerAnimC.GetComponent<AICombat>().enabled = true;
            }
            GetComponent<LookAtScript>().enabled = true;
            Other_Inputscript.GetComponent<LookAtScript>().enabled = true;
            GetComponent<InputScript>().enabled = true;
            Other_Inputscript.GetComponent<InputScript>().enabled = true;
            roundtimerS.enabled = true;
            Controller_Script.enabled = true;
            touchS.enabled = true;
            for (int i = 0; i < UI_Elements.Length; i++)
            {
                UI_Elements[i].SetActive(true);
            }
            // Any running combo on either side is cancelled so it does not carry over the
            // knockdown.
            Other_Inputscript.TunrOFCombo();
            this_InpustScript.TunrOFCombo();
            OtherPlayerAnimC.gameObject.SetActive(true);
            GettingUp_Parent_CameraGO.SetActive(false);
        }
        else
        {
            GetComponent<CapsuleCollider>().center = ColldierCenterIngame;

            countDownS.gameObject.SetActive(false);
            LogoTransition.SetActive(true);
            LogoTransition.GetComponent<Animator>().Play("BoxingLogoAnim");

            GetComponent<Animator>().Play("Layer5Idle");
            GetComponent<Animator>().SetLayerWeight(5, 0);
            StartScriptS.PlayersOnStartPos();
            GettingUpCamGO.SetActive(false);
            MainCamGO.SetActive(true);
            MainCamGO.GetComponent<CameraScript>().KnockDownBool = false;
            OtherPlayerAnimC.gameObject.SetActive(true);
            GettingUp_Parent_CameraGO.SetActive(false);
            if (TutorialBool)
            {
                Tutorial_GO.GetComponent<TutorialScript>().CriticalEventEnd2();
            }

            //FINISH AND START AGAIN PART OF THIS IF LOOP//
            yield return new WaitForSeconds(1.5f);
        }
       
    }

    public void GetUpGround()
    {
     
        GetComponent<Animator>().SetTrigger("GettingUpContinue");
        StartCoroutine(StartFightAgain());
    }

    /// <summary>
    /// Called when the count runs out: the fight ends as a KO from the ground.
    /// </summary>
    public void LayDownGround()
    {
        if (AIBool == true)
        {
            GetComponent<AIMovement>().ResetMovement();
            GetComponent<AICombat>().NoAttacksAIBool2 = true;
        }
        else
        {
            OtherPlayerAnimC.GetComponent<AIMovement>().ResetMovement();
            OtherPlayerAnimC.GetComponent<AICombat>().NoAttacksAIBool2 = true;
        }

        GetComponent<Animator>().SetInteger("Attack", 0);
        OtherPlayerAnimC.GetComponent<Animator>().SetInteger("Attack", 0);
        GetComponent<Animator>().SetTrigger("GettingUpFail");
        StartCoroutine(delayCelebration());
        MainCamGO.SetActive(true);
        GettingUp_Parent_CameraGO.SetActive(false);
        countDownS.gameObject.SetActive(false);
        EndingS.KO_Bool = true;
        CriticalInt = 0;
        CriticalCounter = 0;
        CheckAttackKoInt(KOInteger);
        Controller_Script.enabled = false;
        StartScriptS.GetComponent<TouchScript>().enabled = false;
        if (TutorialBool == false)
        {
          StartScriptS.DisableInputScript();
        }
       
        PlayerAnimator.gameObject.GetComponent<LookAtScript>().enabled = false;
        OtherPlayerAnimC.gameObject.GetComponent<LookAtScript>().enabled = false;
        if (AIBool)
        {
            PlayerAnimator.gameObject.GetComponent<AIMovement>().enabled = false;
        }
        else
        {
            OtherPlayerAnimC.gameObject.GetComponent<AIMovement>().enabled = false;
        }
        if (AIBool == true)
        {
            EndingS.Player1WinsBool = true;
        }
        if (TutorialBool == false)
        {
            if (Other_Inputscript.ComboMissedBool == false)
            {
                // Uses KOInt here, while the ground ending in Get_LifeGround uses KOInteger.
                EndingS.StartEndScene(KOInt);
            }
            else
            {
                EndingS.StartEndScene(ComboInt);
            }
            
        }
        
        TimerGO.SetActive(false);
        DontCalcITonEndBool = true;


    }

    //Receive's Damage if player is punched//
    public void GetLife2()
    {
        MultiHitCounter++;

        // Attack numbers above 12 count as hard hits. Two in a row trigger crowd cheering, and a
        // punch in between resets the count.
        if (KOInt > 12)
        {
            HardKickCounter++;
            AddSomeSmalExtraStartDMG = 1f;
            if (TutorialBool == false)
            {
                camScript.StartSingleShake();
            }
        }
        else
        {
            AddSomeSmalExtraStartDMG = 1f;

            HardKickCounter = 0;
            if (Other_Inputscript.ComboMissedBool == true)
            {
                if (TutorialBool == false)
                {
                    camScript.StartSingleShake();
                }
            }

        }

        if (HardKickCounter >= 2)
        {
            //Singles//
            cheeringAudio.SucessSound();
            HardKickCounter = 0;
        }
      
        PlayPunchSound();

        if (DontCalcITonEndBool == false)
        {

            //Block Stuff//
            if (PlayerAnimator.GetBool("BlockUp") == false)
            {

                Other_Inputscript.RoundHits++;
                if (KOInt <= 12 && Other_Inputscript.ComboMissedBool == false)
                {
                    Other_Inputscript.TotalPunches++;
                }
                else
                {
                    Other_Inputscript.TotalKicks++;
                }

                // Kicks in the 100 to 199 range count as four round hits in total.
                if (KOInt >= 100 && KOInt < 200)
                {
                    Other_Inputscript.RoundHits = Other_Inputscript.RoundHits + 3;
                }

                //Life Damage Calculation//
                if (AIBool == true && TutorialBool == false)
                {
                    SuperPunchHits++;
                    GetComponent<LookAtScript>().Z_Pain();


                    //Every one of these hits gets harder//
                    if (KOInteger >= 106 && KOInteger <= 111 ||(KOInteger == 115 || KOInteger == 116))
                    {
                        GetEnergy(-30);
                        StaminaRegenSTOP = true;
                        StartEnergy = StartEnergy - 2.6999998f;
                    }

                    if (KOInteger > 6 && KOInteger <= 12)
                    {
                        if(Other_Inputscript.ComboMissedBool == true)
                        {
                            // Some punches also lower maximum stamina: 0.9 on a missed combo,
                            // otherwise 0.45.
                            StartEnergy = StartEnergy - 0.9f;
                        }
                        else
                        {
                            StartEnergy = StartEnergy - 0.45f;
                        }
                       
                    }
                    //Every one of these hits gets harder//

                    //Speical SPunches//

                    if (Hits_25_InRow_GivesStaminaBoost == true)
                    {
                        Hits_25_InRow_GivesStaminaBoost_Counter++;
                        // Every 25 clean hits on the AI give the opponent 50 stamina.
                        if (Hits_25_InRow_GivesStaminaBoost_Counter >= 25)
                        {
                            Hits_25_InRow_GivesStaminaBoost_Counter = 0;
                            OtherPlayerAnimC.GetComponent<HealthScript>().GetEnergy(50);
                            OtherPlayerAnimC.GetComponent<HealthScript>().EnergyBar_Transform.sizeDelta = new Vector2(OtherPlayerAnimC.GetComponent<HealthScript>().StartEnergy * OtherPlayerAnimC.GetComponent<HealthScript>().EnergyPointMultiplicator, EnergyBar_Transform.sizeDelta.y); //Once we now the styl we can destinguish what the energy will be at the very begining
                        }

                    }
                    if (Hits_30_InRow_Gives_SpecialPunch == true)
                    {
                        Hits_30_InRow_Gives_SpecialPunch_Counter++;
                        // Fires on the 26th counted hit, since the check is above 25.
                        if (Hits_30_InRow_Gives_SpecialPunch_Counter > 25)
                        {

                            Hits_30_InRow_Gives_SpecialPunch_Counter = 0;
                            if (AIBool == true)
                            {
                                SuperPunchBtn1.SetActive(true);
                                PlayParticleSound();

                                if (PunchImage_Counter > PunchImage.Count - 1)
                                {
                                    PunchImage_Counter = 0;
                                }
                                SuperPunchBtn1.GetComponent<Image>().sprite = PunchImage[PunchImage_Counter];
                                Other_Inputscript.Punch_ID1 = PunchImage_Counter;
                                PunchImage_Counter++;

                                Other_Inputscript.SuperBtn1Int = 1;

                                if (Other_Inputscript.GroundBtnGO1 == SuperPunchBtn1)
                                {
                                    Controller_Script.GroundBtnGO1 = null;
                                    Other_Inputscript.GroundBtnGO1 = null;
                                }
                            }
                            else
                            {
                                GetComponent<AICombat>().RandomSuperHit();
                            }


                        }

                    }
                    if (Hits_30_Gives_extra_Combo == true)
                    {
                        Hits_30_Gives_extra_Combo_Counter++;
                        if (Hits_30_Gives_extra_Combo_Counter > 25)
                        {

                            Hits_30_Gives_extra_Combo_Counter = 0;
                            if (AIBool == true)
                            {
                                SuperPunchBtn2.SetActive(true);

                                if (KickImage_Counter > KickImage.Count - 1)
                                {
                                    KickImage_Counter = 0;
                                }
                                SuperPunchBtn2.GetComponent<Image>().sprite = KickImage[KickImage_Counter];
                                Other_Inputscript.Kick_ID2 = KickImage_Counter;
                                KickImage_Counter++;
                                Other_Inputscript.SuperBtn2Int = 2;

                                if (Other_Inputscript.GroundBtnGO2 == SuperPunchBtn2)
                                {
                                    Controller_Script.GroundBtnGO2 = null;
                                    Other_Inputscript.GroundBtnGO2 = null;
                                }
                            }
                            else
                            {
                                Other_Inputscript.gameObject.GetComponent<AICombat>().RandomSuperKick();

                            }


                        }

                    }
                    //Speical SPunches//

                    //GENERATES A NEW SPECIAL EVENT ABOUT EVERY X CORRECT AMOUNTS OF POSITIONS//
                    if (SuperPunchHits >= SuperPunchIntervall) //Generates after i.e 3 hits landed the player Special Buttons
                    {
                        SuperPunchBtnCounter++;
                        if (SpecialGenerationCounter > SpecialGenerationList.Count - 1)
                        {
                            SpecialGenerationCounter = 0;
                        }

                        if (SuperPunchBtnCounter == 1)
                        {
                            SuperPunchBtn1.SetActive(true);
                            PlayParticleSound();

                            // "P" and "K" make punch or kick buttons and clear any ground binding
                            // left on the slot. "G", "CD" and "CK" bind the slot as a ground,
                            // clinch or clinch-knee button with SuperBtn ints 3, 4 and 5.
                            if (SpecialGenerationList[SpecialGenerationCounter] == "P")
                            {
                                if (PunchImage_Counter > PunchImage.Count - 1)
                                {
                                    PunchImage_Counter = 0;
                                }
                                SuperPunchBtn1.GetComponent<Image>().sprite = PunchImage[PunchImage_Counter];
                                Other_Inputscript.Punch_ID1 = PunchImage_Counter;
                                PunchImage_Counter++;

                                Other_Inputscript.SuperBtn1Int = 1;

                                if (Other_Inputscript.GroundBtnGO1 == SuperPunchBtn1)
                                {
                                    Controller_Script.GroundBtnGO1 = null;
                                    Other_Inputscript.GroundBtnGO1 = null;
                                }
                            }
                            if (SpecialGenerationList[SpecialGenerationCounter] == "K")
                            {
                                if (KickImage_Counter > KickImage.Count - 1)
                                {
                                    KickImage_Counter = 0;
                                }
                                SuperPunchBtn1.GetComponent<Image>().sprite = KickImage[KickImage_Counter];
                                Other_Inputscript.Kick_ID1 = KickImage_Counter;
                                Other_Inputscript.SuperBtn1Int = 2;

                                if (Other_Inputscript.GroundBtnGO1 == SuperPunchBtn1)
                                {
                                    Controller_Script.GroundBtnGO1 = null;
                                    Other_Inputscript.GroundBtnGO1 = null;
                                }
                                KickImage_Counter++;
                            }
                            if (SpecialGenerationList[SpecialGenerationCounter] == "G")
                            {
                                if (GroundImage_Counter > GroundImage.Count - 1)
                                {
                                    GroundImage_Counter = 0;
                                }
                                SuperPunchBtn1.GetComponent<Image>().sprite = GroundImage[GroundImage_Counter];
                                GroundImage_Counter++;
                                Other_Inputscript.SuperBtn1Int = 3;
                                Controller_Script.GroundBtnGO1 = SuperPunchBtn1;
                                Other_Inputscript.GroundBtnGO1 = SuperPunchBtn1;

                            }
                            if (SpecialGenerationList[SpecialGenerationCounter] == "CD")
                            {
                                SuperPunchBtn1.GetComponent<Image>().sprite = ClinchImage;
                                Other_Inputscript.SuperBtn1Int = 4;
                                Controller_Script.GroundBtnGO1 = SuperPunchBtn1;
                                Other_Inputscript.GroundBtnGO1 = SuperPunchBtn1;
                            }
                            if (SpecialGenerationList[SpecialGenerationCounter] == "CK")
                            {
                                SuperPunchBtn1.GetComponent<Image>().sprite = Clinch_Knee_Image;
                                Other_Inputscript.SuperBtn1Int = 5;
                                Controller_Script.GroundBtnGO1 = SuperPunchBtn1;
                                Other_Inputscript.GroundBtnGO1 = SuperPunchBtn1;

                            }
                        }

                        if (SuperPunchBtnCounter == 2)
                        {
                            SuperPunchBtn2.SetActive(true);
                            PlayParticleSound();

                            if (SpecialGenerationList[SpecialGenerationCounter] == "P")
                            {
                                if (PunchImage_Counter > PunchImage.Count - 1)
                                {
                                    PunchImage_Counter = 0;
                                }
                                Other_Inputscript.Punch_ID2 = PunchImage_Counter;
                                SuperPunchBtn2.GetComponent<Image>().sprite = PunchImage[PunchImage_Counter];

                                PunchImage_Counter++;
                                Other_Inputscript.SuperBtn2Int = 1;

                                if (Other_Inputscript.GroundBtnGO2 == SuperPunchBtn2)
                                {
                                    Controller_Script.GroundBtnGO2 = null;
                                    Other_Inputscript.GroundBtnGO2 = null;
                                }
                            }
                            if (SpecialGenerationList[SpecialGenerationCounter] == "K")
                            {

                                if (KickImage_Counter > KickImage.Count - 1)
                                {
                                    KickImage_Counter = 0;
                                }
                                SuperPunchBtn2.GetComponent<Image>().sprite = KickImage[KickImage_Counter];
                                Other_Inputscript.Kick_ID2 = KickImage_Counter;

                                KickImage_Counter++;
                                Other_Inputscript.SuperBtn2Int = 2;

                                if (Other_Inputscript.GroundBtnGO2 == SuperPunchBtn2)
                                {
                                    Controller_Script.GroundBtnGO2 = null;
                                    Other_Inputscript.GroundBtnGO2 = null;
                                }
                            }
                            if (SpecialGenerationList[SpecialGenerationCounter] == "G")
                            {

                                if (GroundImage_Counter > GroundImage.Count - 1)
                                {
                                    GroundImage_Counter = 0;
                                }
                                SuperPunchBtn2.GetComponent<Image>().sprite = GroundImage[GroundImage_Counter];
                                GroundImage_Counter++;
                                Other_Inputscript.SuperBtn2Int = 3;
                                Controller_Script.GroundBtnGO2 = SuperPunchBtn2;
                                Other_Inputscript.GroundBtnGO2 = SuperPunchBtn2;

                            }
                            if (SpecialGenerationList[SpecialGenerationCounter] == "CD")
                            {
                                SuperPunchBtn2.GetComponent<Image>().sprite = ClinchImage;
                                Other_Inputscript.SuperBtn2Int = 4;
                                Controller_Script.GroundBtnGO2 = SuperPunchBtn2;
                                Other_Inputscript.GroundBtnGO2 = SuperPunchBtn2;
                            }
                            if (SpecialGenerationList[SpecialGenerationCounter] == "CK")
                            {
                                Other_Inputscript.SuperBtn2Int = 5;
                                SuperPunchBtn2.GetComponent<Image>().sprite = Clinch_Knee_Image;
                                Controller_Script.GroundBtnGO2 = SuperPunchBtn2;
                                Other_Inputscript.GroundBtnGO2 = SuperPunchBtn2;
                            }
                        }

                        if (SuperPunchBtnCounter >= 2)
                        {
                            SuperPunchBtnCounter = 0;
                        }
                        SpecialGenerationCounter++;
                        SuperPunchHits = 0;
                    }


                    // The bar shows hits toward the next special, so it is empty right after one
                    // is granted.
                    RectTransform Scaling_Rect = (KickBarOtherPlayer.GetComponent(typeof(RectTransform)) as RectTransform);
                    Scaling_Rect.sizeDelta = new Vector2(SuperPunchHits * SuperBarMultiplicator, Scaling_Rect.sizeDelta.y);
                 
                }
                PauseRegen();

                //Life Damage Calculation//
                if (LifeFloat2 < -1700f)
                {
                    LifeFloat2 = -1700f;
                }


                //ComboDamageCalculation
                float ComboDamageMultiplicator = 1f;
                if (Other_Inputscript.ComboBool == true)
                {
                    
                    // Combo multipliers apply to combo hits 1, 2 and 4. Combo hit 3 keeps the
                    // default of 1.
                    if (Other_Inputscript.ComboCounter == 1)
                    {
                        ComboDamageMultiplicator = 2.5f;

                    }
                    if (Other_Inputscript.ComboCounter == 2)
                    {
                        ComboDamageMultiplicator = 5f;
                    }
                    if (Other_Inputscript.ComboCounter == 4)
                    {
                        ComboDamageMultiplicator = 7.5f;
                    }
                }
                else
                {
                    ComboDamageMultiplicator = 1f;
                }

                float ComboDamageMultiplicator5 = ComboDamageMultiplicator;
                if (ComboDamageMultiplicator5 > 7.5f)
                {
                    ComboDamageMultiplicator5 = 7.5f;
                }

                float ComboDamageMultiplicator6 = ComboDamageMultiplicator;
                if (ComboDamageMultiplicator6 > 7.5f)
                {
                    ComboDamageMultiplicator6 = 7.5f;
                }

                if (ExtraDamageForSomeTime < 1f)
                {
                    ExtraDamageForSomeTime = 1f;
                }

                // Tired fighters take more damage. The factor is 1.0 at full stamina and 1.333 at
                // zero stamina, for example 1.333 - 0.5 / 3 = 1.167 at half stamina.
                float Player_Energy_Gets_Damage = 1.333f - (energy / StartEnergy / 3);

                if(AIBool == false)
                {
                    // Damage for a clean hit. The base term (LifeFloat2 * DefenceValue -
                    // AddSomeSmalExtraStartDMG) is added once plus once per combo multiplier, so
                    // the effective factor is 1 + ComboDamageMultiplicator6. Example with
                    // LifeFloat2 -50, DefenceValue 1, no combo, full stamina and boosts at 1: (-51
                    // - 51) * 0.7 * 0.666 * 1.05 = about -49.9 for the player. The AI branch has
                    // no 1.05 factor, so it takes about -47.5.
                    life = life + (
                   (LifeFloat2* DefenceValue) - AddSomeSmalExtraStartDMG +
                   ((LifeFloat2* DefenceValue) - AddSomeSmalExtraStartDMG) *
                   ComboDamageMultiplicator6)
                    * DamageBoostF * 0.7f * ExtraDamageForSomeTime* Player_Energy_Gets_Damage* 0.666f* 1.05f; //0.7f damage Multiplicator, because the value 20 and 30 are too hight
                }
                else
                {
                    life = life + (
                  (LifeFloat2* DefenceValue) - AddSomeSmalExtraStartDMG +
                  ((LifeFloat2* DefenceValue) - AddSomeSmalExtraStartDMG) *
                  ComboDamageMultiplicator6)
                   * DamageBoostF * 0.7f * ExtraDamageForSomeTime* Player_Energy_Gets_Damage*0.666f; //0.7f damage Multiplicator, because the value 20 and 30 are too high
                }
               

                if (Other_Inputscript.ComboBool == true)
                {
                    Other_Inputscript.ComboCounter++;
                    Other_Inputscript.ShowComboImg2();
                    // On the third combo hit the attacker gets 30 stamina, plus 25 more if
                    // GetStaminaBoostOnCombo is set, and the combo is switched off.
                    if (Other_Inputscript.ComboCounter >= 3)
                    {
                        OtherPlayerAnimC.GetComponent<HealthScript>().GetEnergy(30);
                        OtherPlayerAnimC.GetComponent<HealthScript>().EnergyBar_Transform.sizeDelta = new Vector2(OtherPlayerAnimC.GetComponent<HealthScript>().StartEnergy * OtherPlayerAnimC.GetComponent<HealthScript>().EnergyPointMultiplicator, EnergyBar_Transform.sizeDelta.y); //Once we now the styl we can destinguish what the energy will be at the very begining
                        
                        
                        //CHECK If the Script has the critical event energy boost on get critical punch///
                        if (GetStaminaBoostOnCombo == true)
                        {
                            OtherPlayerAnimC.GetComponent<HealthScript>().GetEnergy(25);
                            OtherPlayerAnimC.GetComponent<HealthScript>().EnergyBar_Transform.sizeDelta = new Vector2(OtherPlayerAnimC.GetComponent<HealthScript>().StartEnergy * OtherPlayerAnimC.GetComponent<HealthScript>().EnergyPointMultiplicator, EnergyBar_Transform.sizeDelta.y); //Once we now the styl we can destinguish what the energy will be at the very begining
                        }

                        if (ComboBoost_Gives_More_Damage == true)
                        {
                            GetExtraDamageFunc(3);
                        }

                        Other_Inputscript.TunrOFCombo();
                      
                    }
                }

                if (TutorialBool == false)
                {
                    // The recoverable share for a standing hit is 40% of the base damage.
                    // LifeFloat2 -50 with AddSomeSmalExtraStartDMG 1 adds 20.4. It is capped at
                    // 15% of StartLife below, unlike the 50% cap used on the ground.
                    RecorveryDamage = RecorveryDamage + ((LifeFloat2 * DefenceValue) - AddSomeSmalExtraStartDMG) * -0.4f;
                }
                else
                {
                }

                if (TutorialBool == false)
                {
                    if (RecorveryDamage > 0.15f * StartLife)
                    {
                        RecorveryDamage = 0.15f * StartLife;
                    }
                }
                
            
                
                HealthBGBorder.sizeDelta = new Vector2((life + RecorveryDamage) * LifePointMultiplicator, HealthBGBorder.sizeDelta.y);
                DamageInterruptBool = true;



                // The chance of a cut per flagged zone is CutFaceFloat out of 1000: 1% for punches
                // (KOInt up to 12) and 3% for harder hits.
                float CutFaceFloat = 10f;
                if (KOInt > 12)
                {
                    CutFaceFloat = 30;
                }
               
                
                //Adds a cut at the left eye if the player was hit there
                if (LeftEyeBool == true)
                {
                    float GetSomeRAndomFeces = UnityEngine.Random.Range(0f, 1000f);
                    //Face cuts can't happen in the beginning//
                    if (GetSomeRAndomFeces < CutFaceFloat)
                    {

                        // Once any face cut exists, the first texture (index 0) of another face
                        // zone is skipped and its sequence starts at index 1.
                        if (AllreadyCutOnFace == true && CutLeftEyeCounter == 0)
                        {
                            CutLeftEyeCounter++;
                        }
                        // Each zone's textures are blended on top of the accumulated overlay in
                        // array order. Once its counter reaches the bound, that zone gets no more
                        // cuts.
                        if (CutLeftEyeCounter < CutLeftEye.Length)
                        {
                            StartCutTexture = CutTexture.AlphaBlend(StartCutTexture, CutLeftEye[CutLeftEyeCounter]); //Basic Texture + cut Texture//
                            PlayerMeshM.materials[0].SetTexture("_Overlay", StartCutTexture);
                            CutLeftEyeCounter++;
                            AllreadyCutOnFace = true;
                        }

                    }



                }

                //Adds a cut at the right eye if the player was hit there
                if (RightEyeBool == true)
                {
                    float GetSomeRAndomFeces = UnityEngine.Random.Range(0f, 1000f);
                    if (GetSomeRAndomFeces < CutFaceFloat)
                    {

                        if (AllreadyCutOnFace == true && CutRightEyeCounter == 0)
                        {
                            CutRightEyeCounter++;
                        }
                        if (CutRightEyeCounter < CutRightEye.Length)
                        {
                            StartCutTexture = CutTexture.AlphaBlend(StartCutTexture, CutRightEye[CutRightEyeCounter]); //Basic Texture + cut Texture//
                            PlayerMeshM.materials[0].SetTexture("_Overlay", StartCutTexture);
                            CutRightEyeCounter++;
                            AllreadyCutOnFace = true;
                        }

                    }
                   
                }

                //Adds a cut at the nose  if the player was hit there
                if (NoseBool == true)
                {
                    float GetSomeRAndomFeces = UnityEngine.Random.Range(0f, 1000f);
                    if (GetSomeRAndomFeces < CutFaceFloat)
                    {

                        if (AllreadyCutOnFace == true && CutNoseCounter == 0)
                        {
                            CutNoseCounter++;
                        }
                        if (CutNoseCounter < CutNose.Length)
                        {
                            StartCutTexture = CutTexture.AlphaBlend(StartCutTexture, CutNose[CutNoseCounter]); //Basic Texture + cut Texture//
                            PlayerMeshM.materials[0].SetTexture("_Overlay", StartCutTexture);
                            CutNoseCounter++;
                            AllreadyCutOnFace = true;
                        }
                    

                    }



                  
                }

                //Adds a cut at the lefyt body  if the player was hit there
                if (LeftBodyBool == true)
                {

                  

                    float GetSomeRAndomFeces = UnityEngine.Random.Range(0f, 1000f);
                    if (GetSomeRAndomFeces < CutFaceFloat)
                    {
                        if (CutLeftBodyCounter < CutLeftBody.Length)
                        {
                            StartCutTexture = CutTexture.AlphaBlend(StartCutTexture, CutLeftBody[CutLeftBodyCounter]); //Basic Texture + cut Texture//
                            PlayerMeshM.materials[0].SetTexture("_Overlay", StartCutTexture);
                            CutLeftBodyCounter++;
                        }

                    }


                  



                }

                //Adds a cut at the right body  if the player was hit there
                if (RightBodyBool == true)
                {
                    float GetSomeRAndomFeces = UnityEngine.Random.Range(0f, 1000f);
                    if (GetSomeRAndomFeces < CutFaceFloat)
                    {
                        if (CutRightBodyCounter < CutRightBody.Length)
                        {
                            StartCutTexture = CutTexture.AlphaBlend(StartCutTexture, CutRightBody[CutRightBodyCounter]); //Basic Texture + cut Texture//
                            PlayerMeshM.materials[0].SetTexture("_Overlay", StartCutTexture);
                            CutRightBodyCounter++;
                        }

                    }


                   

                    

                }


                if(TutorialBool_Critical == false)
                {
                    //This is needed to calculate what impact a punch has on the critical event//
                    //Calculations can have different varaibles as shown here// 
                    //Otherpaleyrs receiving different critical commotences, due to a different critcial formula "BodyHurtedAlot"//
                    float NewCriticalStuffEnergy = 2f - (energy / MaxEnergyPool);
                    if (energy <= 25)
                    {
                        NewCriticalStuffEnergy = 5;
                    }
                    // This clamp changes the stored field, so NextPunchKO_Value stays at 6 or
                    // below afterwards.
                    if (NextPunchKO_Value > 6)
                    {
                        NextPunchKO_Value = 6;
                    }
                    // The life factor runs from 1.0 at full life to 1.2 at zero life.
                    float NewCriticalStuffLife = 1.2f - (life / StartLife / 5);


                    if (ComboDamageMultiplicator < 4.0f)
                    {
                        // Example with NextPunchKO_Value 2, full stamina and no combo: 2 * 1.25 *
                        // 1 * 1 = 2.5. The AI then adds 2.5 * 0.925 * 1.0 = 2.31 to
                        // CriticalCounter, and the player adds 2.06 with 0.825.
                        float NewCriticalStuff = NextPunchKO_Value * 1.25f * NewCriticalStuffEnergy * ComboDamageMultiplicator;
                        if (NewCriticalStuff > 7.5f)
                        {
                            NewCriticalStuff = 7.5f;
                        }

                        // No meter is gained while the attacker is in its own critical event, so
                        // both fighters cannot be critical at once.
                        if (Other_Inputscript.GetComponent<HealthScript>().CriticalDamageBool2 == false)//Checks If critical damage is possible//
                        {
                            if (AIBool == true)
                            {
                                CriticalCounter = CriticalCounter + (NewCriticalStuff * 0.925f * NewCriticalStuffLife);
                            }
                            else
                            {
                                CriticalCounter = CriticalCounter + (NewCriticalStuff * 0.825f * NewCriticalStuffLife);
                            }

                        }



                    }
                    else
                    {
                        // From a combo multiplier of 4 upward the combo term is fixed at 4.0 with
                        // a 1.2 base instead of 1.25. With NextPunchKO_Value 2 and full stamina
                        // this is 9.6 before the 7.5 cap.
                        float NewCriticalStuff = NextPunchKO_Value * 1.2f * NewCriticalStuffEnergy * 4.0f;
                        if (NewCriticalStuff > 7.5f)
                        {
                            NewCriticalStuff = 7.5f;
                        }

                        if (Other_Inputscript.GetComponent<HealthScript>().CriticalDamageBool2 == false) //Checks If critical damage is possible//
                        {
                            if (AIBool == true)
                            {
                                
                                CriticalCounter = CriticalCounter + (NewCriticalStuff * 0.925f * NewCriticalStuffLife);
                            }
                            else
                            {
                                CriticalCounter = CriticalCounter + (NewCriticalStuff * 0.825f * NewCriticalStuffLife);
                            }

                        }
                    }
                }
                



                //Give Blood and Water Effects to the Player//
                if (CutNoseCounter <= 1 && CutRightEyeCounter <= 1 && CutLeftEyeCounter <= 1)
                {
                    if (KOInteger > 12 || Other_Inputscript.ComboMissedBool == true)
                    {
                        if (KOInteger > 111 && KOInteger < 115 || (KOInteger < 6 || (KOInteger > 12 && KOInteger < 106)))
                        {
                            WaterDropsAnimC.gameObject.SetActive(true);
                            WaterDropsAnimC.Play("Drops");
                           
                        }



                    }
                }
                //Give Blood and Water Effects to the Player//
                else
                {
                    if (KOInteger > 12 || Other_Inputscript.ComboMissedBool == true)
                    {
                        if (KOInteger > 111 && KOInteger < 115 || (KOInteger < 6 || (KOInteger > 12 && KOInteger < 106)))
                        {
                            BloodDropsAnimC.gameObject.SetActive(true);
                            BloodDropsAnimC.Play("Drops");
                        
                        }

                    }

                }
                
               // Repaints the body tint from the new meter value and clamps it at 0. It adds no
               // decay.
               ShowNewCriticalRegen();//Only calls main Critical calculation, doesnt relate to this critical damage//


            }
            //Block Stuff//
            if (PlayerAnimator.GetBool("BlockUp") == false)
            {

                // InjuredKOF only accumulates while injured. Any clean hit outside the injured
                // state resets it to 0.
                if(PlayerAnimator.GetBool("Injured"))
                {
                    InjuredKOF = InjuredKOF + NextPunchKO_Value;
                }
                else
                {
                    InjuredKOF = 0;
                }

                // Critical Damage Output// 

                if (TutorialBool && CriticalDamageBool2 == true && AIBool == true)
                {
                    // In the tutorial the AI is knocked down without a roll once 3.5 is reached
                    // during its critical event. The non-tutorial roll below is skipped there.
                    InjuredKOF = InjuredKOF + NextPunchKO_Value;
                    if (InjuredKOF >= 3.5f)
                    {
                        KnockDown();
                    }
                }
                //Second Part of Critical Damage Outputs if Player does not Block the Punch//
                //If the Player is injured and Can't block anymore. 
                //One Puunch is always lethal, because the player receives critcial damage. These can happen just within 5 seconds//
                if (PlayerAnimator.GetBool("Injured") == true && life > 0f && InjuredKOF >= 3.5f && StopKnockDownAgain == false)
                {
                    Debug.Log("KNOCK DOWN!");
                    if (TutorialBool == true)
                    {
                        //Not in Tutorial//
                    }
                    else
                    {
                        float OneTimeKO = UnityEngine.Random.Range(0, 1000);
                        // Knockdown chance from remaining life. KOChanges is 200 - 250 * (life /
                        // StartLife), and a roll of 0 to 999 above it knocks the fighter down
                        // instead of ending the fight. At 40% life KOChanges is 100, so about 90%
                        // of rolls give a knockdown and the rest set life to 0. At 80% life or
                        // more KOChanges is zero or below, so every roll gives a knockdown.
                        float KOChanges = 200f - (200f + (50f)) * (life / StartLife);
                        if (OneTimeKO > KOChanges)
                        {
                            KnockDown();
                        }
                        else
                        {
                            life = 0f;
                        }
                       




                    }
                    StopKnockDownAgain = true;
                    
                }
                //Second Part of Critical Damage Outputs//

                // Critical Damage Output//

                //These apply for Normal Hits, which are not Critical Events and just empty your Critical and Liferbar//
                if (life <= 0f)
                {
                    life = 0f;
                    // The AI is stopped before the celebration so it does not keep attacking
                    // during the KO.
                    if (AIBool == true)
                    {
                        GetComponent<AIMovement>().ResetMovement();
                        GetComponent<AICombat>().NoAttacksAIBool2 = true;
                    }
                    else
                    {
                        OtherPlayerAnimC.GetComponent<AIMovement>().ResetMovement();
                        OtherPlayerAnimC.GetComponent<AICombat>().NoAttacksAIBool2 = true;

                    }

                    GetComponent<Animator>().SetInteger("Attack", 0);
                    OtherPlayerAnimC.GetComponent<Animator>().SetInteger("Attack", 0);
                    // The winner's celebration starts 0.35 seconds later, after the KO animation
                    // has begun.
                    StartCoroutine(delayCelebration());
                    
                    EndingS.KO_Bool = true;
                    CriticalInt = 0;
                    CriticalCounter = 0;
                    CheckAttackKoInt(KOInteger);
                    Controller_Script.enabled = false;
                    StartScriptS.GetComponent<TouchScript>().enabled = false;
                    if (TutorialBool == false)
                    {
                      StartScriptS.DisableInputScript();
                    }
                   
                    PlayerAnimator.gameObject.GetComponent<LookAtScript>().enabled = false;
                    OtherPlayerAnimC.gameObject.GetComponent<LookAtScript>().enabled = false;
                    if (AIBool)
                    {
                        PlayerAnimator.gameObject.GetComponent<AIMovement>().enabled = false;
                    }
                    else
                    {
                        OtherPlayerAnimC.gameObject.GetComponent<AIMovement>().enabled = false;
                    }
                    if (AIBool == true)
                    {
                        EndingS.Player1WinsBool = true;
                    }
                    if (TutorialBool == false)
                    {
                        EndingS.StartEndScene(KOInt);
                    }
                    
                    TimerGO.SetActive(false);
                    // Set after the ending has started. From here GetLife2 and Get_LifeGround skip
                    // all damage, counters and bar updates.
                    DontCalcITonEndBool = true;



                    //Add a BlodStain on the KO Event//
                    if (LeftEyeBool == true)
                    {
                        if (AllreadyCutOnFace == true && CutLeftEyeCounter == 0)
                        {
                            CutLeftEyeCounter++;
                        }
                        if (CutLeftEyeCounter < CutLeftEye.Length)
                        {
                            StartCutTexture = CutTexture.AlphaBlend(StartCutTexture, CutLeftEye[CutLeftEyeCounter]); //Basic Texture + cut Texture//
                            PlayerMeshM.materials[0].SetTexture("_Overlay", StartCutTexture);
                            CutLeftEyeCounter++;
                            AllreadyCutOnFace = true;
                        }

                        LeftEyeBool = false;
                    }

                    if (RightEyeBool == true)
                    {
                        if (AllreadyCutOnFace == true && CutRightEyeCounter == 0)
                        {
                            CutRightEyeCounter++;
                        }
                        if (CutRightEyeCounter < CutRightEye.Length)
                        {
                            StartCutTexture = CutTexture.AlphaBlend(StartCutTexture, CutRightEye[CutRightEyeCounter]); //Basic Texture + cut Texture//
                            PlayerMeshM.materials[0].SetTexture("_Overlay", StartCutTexture);
                            CutRightEyeCounter++;
                            AllreadyCutOnFace = true;
                        }

                        RightEyeBool = false;
                    }

                    if (NoseBool == true)
                    {
                        if (AllreadyCutOnFace == true && CutNoseCounter == 0)
                        {
                            CutNoseCounter++;
                        }
                        if (CutNoseCounter < CutNose.Length)
                        {
                            StartCutTexture = CutTexture.AlphaBlend(StartCutTexture, CutNose[CutNoseCounter]); //Basic Texture + cut Texture//
                            PlayerMeshM.materials[0].SetTexture("_Overlay", StartCutTexture);
                            CutNoseCounter++;
                            AllreadyCutOnFace = true;
                        }

                        NoseBool = false;
                    }

                    if (LeftBodyBool == true)
                    {
                        if (CutLeftBodyCounter < CutLeftBody.Length)
                        {
                            StartCutTexture = CutTexture.AlphaBlend(StartCutTexture, CutLeftBody[CutLeftBodyCounter]); //Basic Texture + cut Texture//
                            PlayerMeshM.materials[0].SetTexture("_Overlay", StartCutTexture);
                            CutLeftBodyCounter++;
                        }

                        LeftBodyBool = false;
                    }

                    if (RightBodyBool == true)
                    {
                        if (CutRightBodyCounter < CutRightBody.Length)
                        {
                            StartCutTexture = CutTexture.AlphaBlend(StartCutTexture, CutRightBody[CutRightBodyCounter]); //Basic Texture + cut Texture//
                            PlayerMeshM.materials[0].SetTexture("_Overlay", StartCutTexture);
                            CutRightBodyCounter++;
                        }

                        RightBodyBool = false;
                    }

                  


                }

                if (life > StartLife)
                {
                    life = StartLife;
                }



                My_LifeBar_Rect.sizeDelta = new Vector2((life) * LifePointMultiplicator, My_LifeBar_Rect.sizeDelta.y);
                LifeText.text = life.ToString("0.");

                // The critical event starts only when this meter is full and neither fighter is
                // already critical. Re-clamping to MaxStepsCounter keeps ColorValue at 1 or below.
                if (CriticalCounter >= MaxStepsCounter)
                {
                    if (CriticalDamageBool2 == false && Other_Inputscript.GetComponent<HealthScript>().CriticalDamageBool2 == false)
                    {
                        StartCoroutine(BodyHurtedAlot());
                        CriticalCounter = MaxStepsCounter;
                    }

                }
            }
            //When player has Blocked the punch auto defence begins, and the player gets counter damage//
            else
            {
                this_InpustScript.TotalBlocks++;
                PlayBlockSound();

                if (PlayerAnimator.GetBool("Injured") != true)
                {
                    BlockCounter2++;
                    if (BlockCounter2 >= 2 + ExtraBlockInt)
                    {
                        BlockCounter2 = 0;
                        // A guard broken while not injured sets BlockBreaker. The AI's block timer
                        // is zeroed so it does not raise the guard again right away.
                        PlayerAnimator.SetBool("BlockBreaker", true);
                        PlayerAnimator.SetBool("BlockUp", false);
                        if (AIBool == true)
                        {
                            GetComponent<AICombat>().BlockTimer = 0f;
                        }
                        
                    }
                    //For Tutorial fpr warning messages so player does not bock all the time//
                    if (CountBlocking_Tutorial == true)
                    {
                        Tutorial_GO.GetComponent<TutorialScript>().RecievesBlocks();
                    }
                    
                }
                else
                {
                    Debug.Log("INJURED");
                    if (AIBool == true)
                    {
                        BlockCounter2++;
                        // Same rule as the ground version. The AI movement is also told that it
                        // can no longer block.
                        if (BlockCounter2 >= 4 + MinusBlockToWeak)
                        {
                            Debug.Log("NO MORE BLOCKS");
                            Controller_Script.BlockingUp = false;
                            PlayerAnimator.SetBool("BlockUp", false);
                            GetComponent<AIMovement>().NoMoreBlocks();
                        }

                    }
                    else
                    {
                        BlockCounter2++;
                        Debug.Log("INJURED3 "+ BlockCounter2);
                        if (BlockCounter2 >= 2 + ExtraBlockInt)
                        {
                            BlockCounter2 = 0;
                            Controller_Script.BlockingUp = false;
                            PlayerAnimator.SetBool("BlockUp", false);
                        }
                    }

                }

            }

        }else
        {
            // Hits that land after the fight has ended only replay the KO sound and the knockout
            // animation.
            KO_SoundF();
            CheckAttackKoInt(KOInteger);
        }

            //Finish//
            //Set back to false//
            NoseBool = false;
            RightEyeBool = false;
            LeftEyeBool = false;
            LeftBodyBool = false;
            RightBodyBool = false;
    }



    //Finish//

    IEnumerator delayCelebration()
    {
        yield return new WaitForSeconds(0.35f);
        OtherPlayerAnimC.GetComponent<Animator>().SetTrigger("CelebrationPunch");
    }

    public void UpdateLife()
    {
       // Adds LifeFloat2 scaled by defence with no extra terms and caps at StartLife. There is no
       // lower clamp or KO check here.
       life = life + LifeFloat2 * DefenceValue;
       if (life > StartLife){
            life = StartLife;

        }
        My_LifeBar_Rect.sizeDelta = new Vector2((life) * LifePointMultiplicator, My_LifeBar_Rect.sizeDelta.y);
        LifeText.text = life.ToString("0.");
    }

    /// <summary>
    /// Adds the signed amount and clamps to 0 to StartEnergy. The bar is not redrawn here.
    /// </summary>
    public void GetEnergy(float EnergyLoose){
        if (AIBool == false) {
            energy = energy + EnergyLoose;
        }else {
            energy = energy + EnergyLoose;
        }
        if (energy <= 0){
            energy = 0;
        }
        if (energy > StartEnergy){
            energy = StartEnergy;
        }

        //Give's every getEnergy() methode a Stop so it Does not regenerate it after every punch//
        StaminaRegenSTOP = true;

    }

    public void RecoveryDamageF(float RecoveryHealth)
    {

        if (TutorialBool == false)
        {
            if (RecorveryDamage <= 0f)
            {
                RecorveryDamage = 0;
            }
            else
            {
                // The last step can overshoot the pool. The check below then pulls life back to
                // the recoverable total, and the pool goes negative until the next call sets it to
                // 0.
                RecorveryDamage = RecorveryDamage - RecoveryHealth;
                life = life + RecoveryHealth;

                if (life <= 0)
                {
                    life = 0;
                }
                if (life > (life + RecorveryDamage))
                {
                    life = life + RecorveryDamage;

                }

                My_LifeBar_Rect.sizeDelta = new Vector2((life) * LifePointMultiplicator, My_LifeBar_Rect.sizeDelta.y);

                noteveryFrame++;
                // The caption is refreshed every fifth call to cut text rebuilds while the bar
                // moves every call.
                if (noteveryFrame % 5 == 0)
                {
                    LifeText.text = life.ToString("0.");
                    noteveryFrame = 0;
                }


            }
        }



    }

    public void RegenEnergySmooth(float RegenEnergy)
    {
        GetCurrentTime = energy / MaxEnergyPool;
        if(GetCurrentTime > 1f)
        {
            GetCurrentTime = 1f;
        }
        if (StaminaRegenSTOP == false)
        {
           // Regeneration follows the curve over the current stamina fraction, clamped to 1. The
           // AI regenerates 1.45 / 1.15 = about 26% faster than the player.
           getEnergyBoost = StaminaRegenerationCruve.Evaluate(GetCurrentTime);
            if(AIBool == false)
            {
                energy =  energy + RegenEnergy * getEnergyBoost * StaminaBoost * 1.15f;
            }
            else
            {
                energy = energy + RegenEnergy * getEnergyBoost * StaminaBoost *1.45f;
            }
         
        }

        // Holds the last curve value even while regeneration is paused.
        ExtraEnergyDamage = getEnergyBoost;

        //Give's this player a certain speed boost and also a general factor for damage//
        float TransitionSpeed = (0.666f + (PlayerSpeed * GetCurrentTime / 5))* 2;
        if(TransitionSpeed < 1.75f)
        {
            TransitionSpeed = 1.75f;
        }
        if(TransitionSpeed > 2.2f)
        {
            TransitionSpeed = 2.2f;
        }

        // Below 35 stamina the attack speed is fixed at 1.75 and ignores boosts.
        if (energy < 35)
        {
            TransitionSpeed = 1.75f;
            GetComponent<Animator>().SetFloat("Speed", TransitionSpeed);
        }
        else
        {
            if (SpeedReducedMultiplierF == 1f)
            {
                // Without a speed reduction the boosted attack speed never drops below 1.7. A
                // reduced multiplier skips this floor so injuries can slow the fighter further.
                if (TransitionSpeed * SpeedReducedMultiplierF * SpeedBoostF > 1.7f)
                {
                    GetComponent<Animator>().SetFloat("Speed", TransitionSpeed * SpeedReducedMultiplierF * SpeedBoostF);
                }
                else
                {
                    GetComponent<Animator>().SetFloat("Speed", 1.7f);
                }
                    
            }
            else
            {
                GetComponent<Animator>().SetFloat("Speed", TransitionSpeed * SpeedReducedMultiplierF * SpeedBoostF);
            }
        }
       
        

        //This is for the Movespeed of the legs//
        if (TransitionSpeed < 0.8f)
        {
            TransitionSpeed = 0.8f;
        }
        // Leg movement speed is half the attack speed times the same multipliers, with a floor of
        // 0.7.
        if (TransitionSpeed / 2f * SpeedReducedMultiplierF* SpeedBoostF > 0.7f)
        {
            if (SpeedReducedMultiplierF == 1f )
            {
               GetComponent<Animator>().SetFloat("MovementSpeed", TransitionSpeed / 2 * SpeedReducedMultiplierF * SpeedBoostF);
            }
            else
            {
                GetComponent<Animator>().SetFloat("MovementSpeed", TransitionSpeed / 2 * SpeedReducedMultiplierF * SpeedBoostF);
            }
           
        }
        else
        {
            GetComponent<Animator>().SetFloat("MovementSpeed", 0.7f);
        }
       
        
        //This is for the Movespeed of the legs//

        //Energy Stuff//
        if (energy <= 0){
            energy = 0;
        }
        if (energy > StartEnergy){
            energy = StartEnergy;
            
           
            // The caption uses ShownEnergy before it is updated, so it shows the stamina
            // from the previous call.
            EnergyText.text = ShownEnergy.ToString("0.");
        }else{
            EnergyText.text = ShownEnergy.ToString("0.");
        }
        ShownEnergy = energy;
        EnergyBar_Transform.sizeDelta = new Vector2(ShownEnergy * EnergyPointMultiplicator, EnergyBar_Transform.sizeDelta.y); //Once we now the styl we can destinguish what the energy will be at the very begining
        //Energy Stuff//

    }

    void WaitWithRegenCounter()
    {

        // Life regeneration resumes only after 2 seconds without a hit, because each hit calls
        // PauseRegen.
        RegenTimer = RegenTimer + Time.deltaTime;
        if(RegenTimer > 2f)
        {
            LifeRegenBool = false;
            RegenTimer = 0f;
        }
    }
    void PauseRegen()
    {
        RegenTimer = 0;
        LifeRegenBool = true;
    }

    IEnumerator TiredFunc(float TiredTime,bool CriticalBool)
    {
        //YOU CANT DODGE AND SEMI BLOCK ANYMORE//
        if (AIBool == false)
        {
            // The player loses dodge and semi-block, and the AI stops attacking, for TiredTime
            // seconds.
            this_InpustScript.NoPunchesKnockedOn = true;
        }
        if (AIBool == true)
        {
            GetComponent<AICombat>().NoAttacksAIBool2 = true;
        }

        if (CriticalBool == true)
        {
            if (AIBool == false)
            {
                Controller_Script.NoPunchesKnockedOn = true;
            }
            if (AIBool == true)
            {
                GetComponent<AICombat>().NoAttacksAIBool2 = true;
                this_InpustScript.NoPunchesKnockedOn = true;
            }

        }

        TiredOnce = true;
        // Injured makes guard breaks and knockdown rolls possible in GetLife2.
        PlayerAnimator.SetBool("Injured", true);
        //SpecialEvents//
        if (OnCritStartWithBlock == true)
        {
            // Starts the critical event with the guard up when OnCritStartWithBlock is set.
            PlayerAnimator.SetBool("BlockUp", true);
        }

        yield return new WaitForSeconds(TiredTime);
        if (TutorialBool && AIBool)
        {
            yield return new WaitForSeconds(50);
        }
        
      
        // Recovery is skipped while NoEndingOfCritNow is set, so the fighter stays injured.
        if (NoEndingOfCritNow == false)
        {
            PlayerAnimator.SetBool("Injured", false);
            TiredOnce = false;

            //YOU ARE ABLE DODGE AND SEMI BLOCK AGAIN//
            if (AIBool == false)
            {
                Controller_Script.NoPunchesKnockedOn = false;
                this_InpustScript.NoPunchesKnockedOn = false;

            }
            if (AIBool == true)
            {
                GetComponent<AICombat>().NoAttacksAIBool2 = false;
            }
            if (CriticalBool == true && AIBool == true)
            {
                GetComponent<AICombat>().NoAttacksAIBool2 = false;

            }

            this_InpustScript.NoPunchesKnockedOn = false;
        }
    }
    
    /// <summary>
    /// Pauses stamina regeneration and restarts its one-second timer.
    /// </summary>
    public void StopRegenSomeTime2()
    {
        StaminaRegenSTOP = true;
        StaminaRegenTimerF = 0;
    }


    void FixedUpdate(){
      

        // The critical meter never decays in the tutorial.
        if (TutorialBool == false)
        {
            if (BetweenTheRoundsRegen == false)
            {
                RegenerationTimerF = RegenerationTimerF + Time.deltaTime;
                if (RegenerationTimerF > 1.65f)
                {
                    CriticalRegen();
                    RegenerationTimerF = 0;
                }
            }
            else
            {
                RegenerationTimerF = RegenerationTimerF + Time.deltaTime;
                if (RegenerationTimerF > 2.35f)
                {
                    CriticalRegen();
                    RegenerationTimerF = 0;
                }
            }
        }

        

        StaminaRegenTimerF = StaminaRegenTimerF + Time.deltaTime;
        // Stamina regeneration resumes one second after StopRegenSomeTime2. Later GetEnergy calls
        // do not restart this second.
        if(StaminaRegenTimerF > 1f)
        {
            StaminaRegenSTOP = false;
        }

        if (AIBool == true && MultiHitCounter > 0)
        {
            HitTimerF = HitTimerF + Time.deltaTime;
            // An AI hit four times within three seconds answers with a counterattack, RandomAttack
            // 20 or 19 at even odds. The window restarts after three seconds.
            if (HitTimerF < 3&& MultiHitCounter >= 4)
            {
                MultiHitCounter = 0;
                HitTimerF = 0;
                int Random_Counter = UnityEngine.Random.Range(0, 100);
                if (Random_Counter < 50)
                {
                    GetComponent<AICombat>().RandomAttack = 20;
                    GetComponent<AICombat>().CombatAI_Counter2();
                }
                else
                {
                    GetComponent<AICombat>().RandomAttack = 19;
                    GetComponent<AICombat>().CombatAI_Counter2();
                }
                
            }
            if (HitTimerF > 3)
            {
                HitTimerF = 0;
            }
        }

        WaitWithRegenCounter();

        //New Health Regeneration//
        if (energy > 20)
        {
            if(LifeRegenBool == false)
            {
                // Moves RecovyryRegenHealth per physics step from the recoverable pool into life.
                // With StartLife 1000 that is 0.8 per step.
                RecoveryDamageF(RecovyryRegenHealth); //Health Reneration//
            }

        }
        if (TutorialBool == true)
        {
            TutorialRegenTimer = TutorialRegenTimer + Time.deltaTime;
            if(TutorialRegenTimer > 0.5f)
            {
                // In the tutorial life heals 300 every half second through UpdateLife, where
                // positive LifeFloat2 heals.
                LifeFloat2 = 300f;
                UpdateLife();
                TutorialRegenTimer = 0;
            }
        }

        //Always in Update to slowly fill in energy Bar//
        RegenEnergySmooth(energyRegen2); //Slowly Fill  Stamina Regeneration//

      
    }
}

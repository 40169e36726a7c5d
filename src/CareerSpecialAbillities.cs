/*
 * Lets the player pick one of three special abilities in each of six career stages, keeping each
 * choice as a 0/1 int in ObscuredPrefs and showing the chosen option's sprite in that stage's slot
 * image. On Start, CheckIfYourFighter loads a career counter from ES2, divides it by ten to get
 * the number of unlocked stages, and shows a one-time border when a stage count is first reached.
 * It then enables the option buttons of every unlocked stage and calls LoadSpecialAbillities to
 * restore the saved flags and slot sprites. ClickOnSpecialAbility is the button handler. It turns
 * a number from 1 to 18 into a stage and option, then updates the flags, the prefs and the slot
 * sprite together.
 */
using System.Collections.Generic;
using UnityEngine;
using CodeStage.AntiCheat.ObscuredTypes;
using UnityEngine.UI;

public class CareerSpecialAbillities: MonoBehaviour {

    /// <summary>
    /// Each flag mirrors an ObscuredPrefs int whose key is the field's own name, with 1 meaning on.
    /// Apart from ClinchOnCriticalEvent_Bool, the flags form six groups of three, one group per
    /// stage. Each click in ClickOnSpecialAbility leaves exactly one flag of the clicked group
    /// true.
    /// </summary>
    public bool ExtraBlock_Bool;

    public bool ExtraTimeBlock_Bool;
    public bool ExtraTimeDodge_Bool;
    public bool ExtraTimeOnClinch_Bool;
    public bool ExtraRegenClinch_Bool;
    /// <summary>
    /// This flag is restored by LoadSpecialAbillities, but ClickOnSpecialAbility never sets it and
    /// no stage slot shows a sprite for it.
    /// </summary>
    public bool ClinchOnCriticalEvent_Bool;
    public bool CriticalStartWithBlock_Bool;
    public bool StaminaBoost_On_CriticalEvent_Bool;
    public bool StaminaBoostOnCombo_Bool;
    public bool Rage_When_You_are_inCritical_Bool;
    public bool Rage_When_You_Cause_Critcial_Bool;
    public bool ExtraTimeCriticalEventBool;
    public bool ComboBoost_Gives_More_Damage;
    public bool BigStepBackward_Bool;
    public bool ReducedStaminaCoost_Bool;
    public bool SpecialPunchesHaveChanceToCauseCuts_Bool;
    public bool Hits_25_InRow_GivesStaminaBoost;
    public bool Hits_30_InRow_Gives_SpecialPunch;
    public bool Hits_30_Gives_extra_Combo;

    /// <summary>
    /// Raw career progress loaded from ES2. If no saved entry exists, it keeps its current value,
    /// which is 0 on a fresh component. Every ten points unlock one more stage.
    /// </summary>
    int CurrentStageCounter;
    /// <summary>
    /// Number of unlocked stages, computed as CurrentStageCounter / 10; for example, a counter of
    /// 27 gives 2.
    /// </summary>
    public int StageInt;

    /// <summary>
    /// Option buttons per stage, in click order. Each entry needs an Image, whose sprite is copied
    /// into the slot, and a Button, which is made interactable on unlock. Indexes 0 to 2 are read
    /// directly, so each list needs at least three entries or an index exception is thrown.
    /// </summary>
    public List<GameObject> Stage1;
    public List<GameObject> Stage2;
    public List<GameObject> Stage3;
    public List<GameObject> Stage4;
    public List<GameObject> Stage5;
    public List<GameObject> Stage6;

    /// <summary>
    /// One slot image per stage showing the current choice; its sprite is replaced by the picked
    /// option's sprite on load and on click.
    /// </summary>
    public Image Stage1_Abillity;
    public Image Stage2_Abillity;
    public Image Stage3_Abillity;
    public Image Stage4_Abillity;
    public Image Stage5_Abillity;
    public Image Stage6_Abillity;

    /// <summary>
    /// Popups that are activated once each: the first when the unlocked stage count first equals 1,
    /// the second when the count equals each of 2 through 6 for the first time.
    /// </summary>
    public GameObject ShowFirstTimeBorder;
    public GameObject ShowNewCarrerStageBorder;

    /// <summary>
    /// Restores flags and slot sprites from prefs, and is called only from CheckIfYourFighter after
    /// the buttons are enabled. Flags are only ever set to true here; a pref of 0 leaves the field
    /// as it was. If several options of one stage are saved as 1, the one checked later sets the
    /// sprite last and wins. For stage 6, for example, the order is ExtraBlock, then
    /// ExtraTimeCriticalEvent, then BigStepBackward.
    /// </summary>
    private void LoadSpecialAbillities()
    {
        if (ObscuredPrefs.GetInt("ExtraBlock_Bool") == 1)
        {
            ExtraBlock_Bool = true; Stage6_Abillity.sprite = Stage6[0].GetComponent<Image>().sprite;
        }


        if (ObscuredPrefs.GetInt("ExtraTimeBlock_Bool") == 1)
        {
            ExtraTimeBlock_Bool = true;Stage1_Abillity.sprite = Stage1[0].GetComponent<Image>().sprite;
        }
        if (ObscuredPrefs.GetInt("ExtraTimeDodge_Bool") == 1)
        {
            ExtraTimeDodge_Bool = true; Stage3_Abillity.sprite = Stage3[0].GetComponent<Image>().sprite;
        }
        if (ObscuredPrefs.GetInt("ExtraTimeOnClinch_Bool") == 1)
        {
            ExtraTimeOnClinch_Bool = true; Stage2_Abillity.sprite = Stage2[0].GetComponent<Image>().sprite;
        }
        if (ObscuredPrefs.GetInt("ExtraRegenClinch_Bool") == 1)
        {
            ExtraRegenClinch_Bool = true;  Stage4_Abillity.sprite = Stage4[0].GetComponent<Image>().sprite;
        }
        // Only the flag is restored here; no stage slot image is changed for this ability.
        if (ObscuredPrefs.GetInt("ClinchOnCriticalEvent_Bool") == 1)
        {
            ClinchOnCriticalEvent_Bool = true;
        }
        if (ObscuredPrefs.GetInt("CriticalStartWithBlock_Bool") == 1)
        {
            CriticalStartWithBlock_Bool = true;  Stage5_Abillity.sprite = Stage5[0].GetComponent<Image>().sprite;
        }
        if (ObscuredPrefs.GetInt("StaminaBoost_On_CriticalEvent_Bool") == 1)
        {
            StaminaBoost_On_CriticalEvent_Bool = true;  Stage5_Abillity.sprite = Stage5[1].GetComponent<Image>().sprite;
        }
        if (ObscuredPrefs.GetInt("StaminaBoostOnCombo_Bool") == 1)
        {
            StaminaBoostOnCombo_Bool = true; Stage1_Abillity.sprite = Stage1[1].GetComponent<Image>().sprite;
          
        }
        if (ObscuredPrefs.GetInt("Rage_When_You_are_inCritical_Bool") == 1)
        {
            Rage_When_You_are_inCritical_Bool = true;  Stage3_Abillity.sprite = Stage3[1].GetComponent<Image>().sprite;
        }
        if (ObscuredPrefs.GetInt("Rage_When_You_Cause_Critcial_Bool") == 1)
        {
            Rage_When_You_Cause_Critcial_Bool = true; Stage4_Abillity.sprite = Stage4[1].GetComponent<Image>().sprite;

        }
        if (ObscuredPrefs.GetInt("ExtraTimeCriticalEventBool") == 1)
        {
            ExtraTimeCriticalEventBool = true;  Stage6_Abillity.sprite = Stage6[1].GetComponent<Image>().sprite;
        }
        if (ObscuredPrefs.GetInt("ComboBoost_Gives_More_Damage") == 1)
        {
            ComboBoost_Gives_More_Damage = true; Stage2_Abillity.sprite = Stage2[1].GetComponent<Image>().sprite;
        }
        if (ObscuredPrefs.GetInt("BigStepBackward_Bool") == 1)
        {
            BigStepBackward_Bool = true; Stage6_Abillity.sprite = Stage6[2].GetComponent<Image>().sprite;
        }
        if (ObscuredPrefs.GetInt("ReducedStaminaCoost_Bool") == 1)
        {
           
            ReducedStaminaCoost_Bool = true; Stage1_Abillity.sprite = Stage1[2].GetComponent<Image>().sprite;
        }
        if (ObscuredPrefs.GetInt("SpecialPunchesHaveChanceToCauseCuts_Bool") == 1)
        {
            SpecialPunchesHaveChanceToCauseCuts_Bool = true; Stage3_Abillity.sprite = Stage3[2].GetComponent<Image>().sprite;
        }
        if (ObscuredPrefs.GetInt("Hits_25_InRow_GivesStaminaBoost") == 1)
        {
            Hits_25_InRow_GivesStaminaBoost = true; Stage2_Abillity.sprite = Stage2[2].GetComponent<Image>().sprite;
        }
        if (ObscuredPrefs.GetInt("Hits_30_InRow_Gives_SpecialPunch") == 1)
        {
            Hits_30_InRow_Gives_SpecialPunch = true; Stage4_Abillity.sprite = Stage4[2].GetComponent<Image>().sprite;
        }
        if (ObscuredPrefs.GetInt("Hits_30_Gives_extra_Combo") == 1)
        {
            Hits_30_Gives_extra_Combo = true; Stage5_Abillity.sprite = Stage5[2].GetComponent<Image>().sprite;
        }


    }

    /// <summary>
    /// Button handler where a number n from 1 to 18 selects stage (n-1)/3+1 and option (n-1)%3
    /// within it. Each case sets the slot sprite, turns the chosen flag on and its two siblings
    /// off, and writes all three prefs. Writing the prefs lets LoadSpecialAbillities restore the
    /// same choice later. The handler itself does not compare n against StageInt.
    /// </summary>
    public void ClickOnSpecialAbility(int SpecialAbilityInt)
    {
        switch (SpecialAbilityInt)
        {
            case 1:
                // For stage 1, option index is n-1; each later stage subtracts a further 3, 6, 9,
                // 12 or 15 to bring the index back to 0–2.
                Stage1_Abillity.sprite = Stage1[SpecialAbilityInt - 1].GetComponent<Image>().sprite;
                ExtraTimeBlock_Bool = true; StaminaBoostOnCombo_Bool = false; ReducedStaminaCoost_Bool = false;
                ObscuredPrefs.SetInt("ExtraTimeBlock_Bool", 1); ObscuredPrefs.SetInt("StaminaBoostOnCombo_Bool", 0); ObscuredPrefs.SetInt("ReducedStaminaCoost_Bool", 0);
                break;
            case 2:
                Stage1_Abillity.sprite = Stage1[SpecialAbilityInt - 1].GetComponent<Image>().sprite;
                ExtraTimeBlock_Bool = false; StaminaBoostOnCombo_Bool = true; ReducedStaminaCoost_Bool = false;
                ObscuredPrefs.SetInt("ExtraTimeBlock_Bool", 0); ObscuredPrefs.SetInt("StaminaBoostOnCombo_Bool", 1); ObscuredPrefs.SetInt("ReducedStaminaCoost_Bool", 0);
                break;
            case 3:
                Stage1_Abillity.sprite = Stage1[SpecialAbilityInt - 1].GetComponent<Image>().sprite;
                ExtraTimeBlock_Bool = false; StaminaBoostOnCombo_Bool = false; ReducedStaminaCoost_Bool = true;
                ObscuredPrefs.SetInt("ExtraTimeBlock_Bool", 0); ObscuredPrefs.SetInt("StaminaBoostOnCombo_Bool", 0); ObscuredPrefs.SetInt("ReducedStaminaCoost_Bool", 1);
                break;
            case 4:
                // Worked example: n = 5 gives 5-1-3 = 1, the second Stage2 entry, which turns on
                // ComboBoost_Gives_More_Damage.
                Stage2_Abillity.sprite = Stage2[SpecialAbilityInt - 1 - 3].GetComponent<Image>().sprite;
                ExtraTimeOnClinch_Bool = true; ComboBoost_Gives_More_Damage = false; Hits_25_InRow_GivesStaminaBoost = false;
                ObscuredPrefs.SetInt("ExtraTimeOnClinch_Bool", 1); ObscuredPrefs.SetInt("ComboBoost_Gives_More_Damage", 0); ObscuredPrefs.SetInt("Hits_25_InRow_GivesStaminaBoost", 0);
                break;
            case 5:
                Stage2_Abillity.sprite = Stage2[SpecialAbilityInt - 1 - 3].GetComponent<Image>().sprite;
                ExtraTimeOnClinch_Bool = false; ComboBoost_Gives_More_Damage = true; Hits_25_InRow_GivesStaminaBoost = false;
                ObscuredPrefs.SetInt("ExtraTimeOnClinch_Bool", 0); ObscuredPrefs.SetInt("ComboBoost_Gives_More_Damage", 1); ObscuredPrefs.SetInt("Hits_25_InRow_GivesStaminaBoost", 0);
                break;
            case 6:
                Stage2_Abillity.sprite = Stage2[SpecialAbilityInt - 1 - 3].GetComponent<Image>().sprite;
                ExtraTimeOnClinch_Bool = false; ComboBoost_Gives_More_Damage = false; Hits_25_InRow_GivesStaminaBoost = true;
                ObscuredPrefs.SetInt("ExtraTimeOnClinch_Bool", 0); ObscuredPrefs.SetInt("ComboBoost_Gives_More_Damage", 0); ObscuredPrefs.SetInt("Hits_25_InRow_GivesStaminaBoost", 1);
                break;
            case 7:
                // Worked example: n = 9 gives 9-1-6 = 2, the third Stage3 entry, matching
                // SpecialPunchesHaveChanceToCauseCuts_Bool.
                Stage3_Abillity.sprite = Stage3[SpecialAbilityInt - 1 - 6].GetComponent<Image>().sprite;
                ExtraTimeDodge_Bool = true; Rage_When_You_are_inCritical_Bool = false; SpecialPunchesHaveChanceToCauseCuts_Bool = false;
                ObscuredPrefs.SetInt("ExtraTimeDodge_Bool", 1); ObscuredPrefs.SetInt("Rage_When_You_are_inCritical_Bool", 0); ObscuredPrefs.SetInt("SpecialPunchesHaveChanceToCauseCuts_Bool", 0);
                break;
            case 8:
                Stage3_Abillity.sprite = Stage3[SpecialAbilityInt - 1 - 6].GetComponent<Image>().sprite;
                ExtraTimeDodge_Bool = false; Rage_When_You_are_inCritical_Bool = true; SpecialPunchesHaveChanceToCauseCuts_Bool = false;
                ObscuredPrefs.SetInt("ExtraTimeDodge_Bool", 0); ObscuredPrefs.SetInt("Rage_When_You_are_inCritical_Bool", 1); ObscuredPrefs.SetInt("SpecialPunchesHaveChanceToCauseCuts_Bool", 0);
                break;
            case 9:
                Stage3_Abillity.sprite = Stage3[SpecialAbilityInt - 1 - 6].GetComponent<Image>().sprite;
                ExtraTimeDodge_Bool = false; Rage_When_You_are_inCritical_Bool = false; SpecialPunchesHaveChanceToCauseCuts_Bool = true;
                ObscuredPrefs.SetInt("ExtraTimeDodge_Bool", 0); ObscuredPrefs.SetInt("Rage_When_You_are_inCritical_Bool", 0); ObscuredPrefs.SetInt("SpecialPunchesHaveChanceToCauseCuts_Bool", 1);
                break;

            case 10:
                // Worked example: n = 12 gives 12-1-9 = 2, so Hits_30_InRow_Gives_SpecialPunch
                // becomes the stage 4 choice.
                Stage4_Abillity.sprite = Stage4[SpecialAbilityInt - 1 - 9].GetComponent<Image>().sprite;
                ExtraRegenClinch_Bool = true; Rage_When_You_Cause_Critcial_Bool = false; Hits_30_InRow_Gives_SpecialPunch = false;
                ObscuredPrefs.SetInt("ExtraRegenClinch_Bool", 1); ObscuredPrefs.SetInt("Rage_When_You_Cause_Critcial_Bool", 0); ObscuredPrefs.SetInt("Hits_30_InRow_Gives_SpecialPunch", 0);
                break;
            case 11:
                Stage4_Abillity.sprite = Stage4[SpecialAbilityInt - 1 - 9].GetComponent<Image>().sprite;
                ExtraRegenClinch_Bool = false; Rage_When_You_Cause_Critcial_Bool = true; Hits_30_InRow_Gives_SpecialPunch = false;
                ObscuredPrefs.SetInt("ExtraRegenClinch_Bool", 0); ObscuredPrefs.SetInt("Rage_When_You_Cause_Critcial_Bool", 1); ObscuredPrefs.SetInt("Hits_30_InRow_Gives_SpecialPunch", 0);
                break;
            case 12:
                Stage4_Abillity.sprite = Stage4[SpecialAbilityInt - 1 - 9].GetComponent<Image>().sprite;
                ExtraRegenClinch_Bool = false; Rage_When_You_Cause_Critcial_Bool = false; Hits_30_InRow_Gives_SpecialPunch = true;
                ObscuredPrefs.SetInt("ExtraRegenClinch_Bool", 0); ObscuredPrefs.SetInt("Rage_When_You_Cause_Critcial_Bool", 0); ObscuredPrefs.SetInt("Hits_30_InRow_Gives_SpecialPunch",1);
                break;

            case 13:
                Stage5_Abillity.sprite = Stage5[SpecialAbilityInt - 1 - 12].GetComponent<Image>().sprite;
                CriticalStartWithBlock_Bool = true; StaminaBoost_On_CriticalEvent_Bool = false; Hits_30_Gives_extra_Combo = false;
                ObscuredPrefs.SetInt("CriticalStartWithBlock_Bool", 1); ObscuredPrefs.SetInt("StaminaBoost_On_CriticalEvent_Bool", 0); ObscuredPrefs.SetInt("Hits_30_Gives_extra_Combo", 0);
                break;
            case 14:
                Stage5_Abillity.sprite = Stage5[SpecialAbilityInt - 1 - 12].GetComponent<Image>().sprite;
                CriticalStartWithBlock_Bool = false; StaminaBoost_On_CriticalEvent_Bool = true; Hits_30_Gives_extra_Combo = false;
                ObscuredPrefs.SetInt("CriticalStartWithBlock_Bool", 0); ObscuredPrefs.SetInt("StaminaBoost_On_CriticalEvent_Bool", 1); ObscuredPrefs.SetInt("Hits_30_Gives_extra_Combo", 0);
                break;
            case 15:
                Stage5_Abillity.sprite = Stage5[SpecialAbilityInt - 1 - 12].GetComponent<Image>().sprite;
                CriticalStartWithBlock_Bool = false; StaminaBoost_On_CriticalEvent_Bool = false; Hits_30_Gives_extra_Combo = true;
                ObscuredPrefs.SetInt("CriticalStartWithBlock_Bool", 0); ObscuredPrefs.SetInt("StaminaBoost_On_CriticalEvent_Bool",0 );ObscuredPrefs.SetInt("Hits_30_Gives_extra_Combo", 1);
                break;
            case 16:
                // Worked example: n = 16 gives 16-1-15 = 0, the first Stage6 entry, which turns on
                // ExtraBlock_Bool.
                Stage6_Abillity.sprite = Stage6[SpecialAbilityInt - 1 - 15].GetComponent<Image>().sprite;
                ExtraBlock_Bool = true; ExtraTimeCriticalEventBool = false; BigStepBackward_Bool = false;
                ObscuredPrefs.SetInt("ExtraBlock_Bool", 1); ObscuredPrefs.SetInt("ExtraTimeCriticalEventBool", 0); ObscuredPrefs.SetInt("BigStepBackward_Bool", 0);
                break;
            case 17:
                Stage6_Abillity.sprite = Stage6[SpecialAbilityInt - 1 - 15].GetComponent<Image>().sprite;
                ExtraBlock_Bool = false; ExtraTimeCriticalEventBool = true; BigStepBackward_Bool = false;
                ObscuredPrefs.SetInt("ExtraBlock_Bool", 0); ObscuredPrefs.SetInt("ExtraTimeCriticalEventBool", 1); ObscuredPrefs.SetInt("BigStepBackward_Bool", 0);
                break;
            case 18:
                Stage6_Abillity.sprite = Stage6[SpecialAbilityInt - 1 - 15].GetComponent<Image>().sprite;
                ExtraBlock_Bool = false; ExtraTimeCriticalEventBool = false; BigStepBackward_Bool = true;
                ObscuredPrefs.SetInt("ExtraBlock_Bool",0); ObscuredPrefs.SetInt("ExtraTimeCriticalEventBool", 0); ObscuredPrefs.SetInt("BigStepBackward_Bool",1);
                break;
            // Any number outside 1 to 18 only logs a message; no flag, pref or sprite changes.
            default:
                print("Incorrect intelligence level.");
                break;

        }



    }


    /// <summary>
    /// Runs the unlock and restore pass once when the component starts.
    /// </summary>
    private void Start()
    { 
        CheckIfYourFighter();
    }

    /// <summary>
    /// All work below depends on the current career fighter string being exactly "My_LW_Fighter".
    /// For any other value, no counter is loaded, no borders or buttons change and no abilities are
    /// restored.
    /// </summary>
    public void CheckIfYourFighter()
    {
        string str = ObscuredPrefs.GetString("Current_Career_Fighter");
        if (str == "My_LW_Fighter")
        {
            // The ES2 path joins the fighter string with a file name and tag. Checking Exists
            // before Load means a missing entry leaves CurrentStageCounter unchanged instead of
            // loading it.
            if (ES2.Exists(str + "Career.txt?tag=CareerStage"))
            {
                CurrentStageCounter = ES2.Load<int>(str + "Career.txt?tag=CareerStage");
            }
            Debug.Log(CurrentStageCounter);
            // Integer division: 0–9 gives 0, so nothing unlocks; 27 gives 2; 60–69 gives 6. A
            // value of 70 or more gives 7 or higher, which still unlocks all six stages but
            // matches no first-time border.
            int count = CurrentStageCounter / 10;
            StageInt = count;
            // Each border fires only when count equals its stage exactly and its pref is still 0.
            // The pref is then set to 1, so the border never shows again. If count jumps past a
            // value between runs, for example from 0 straight to 2, the border for the skipped
            // value never shows.
            if (ObscuredPrefs.GetInt("FirstTimeSpecialAbillity1") == 0 && count == 1) { ShowFirstTimeBorder.SetActive(true); ObscuredPrefs.SetInt("FirstTimeSpecialAbillity1", 1); }
            if (ObscuredPrefs.GetInt("FirstTimeSpecialAbillity2") == 0 && count == 2) { ShowNewCarrerStageBorder.SetActive(true); ObscuredPrefs.SetInt("FirstTimeSpecialAbillity2", 1); }
            if (ObscuredPrefs.GetInt("FirstTimeSpecialAbillity3") == 0 && count == 3) { ShowNewCarrerStageBorder.SetActive(true); ObscuredPrefs.SetInt("FirstTimeSpecialAbillity3", 1); }
            if (ObscuredPrefs.GetInt("FirstTimeSpecialAbillity4") == 0 && count == 4) { ShowNewCarrerStageBorder.SetActive(true); ObscuredPrefs.SetInt("FirstTimeSpecialAbillity4", 1); }
            if (ObscuredPrefs.GetInt("FirstTimeSpecialAbillity5") == 0 && count == 5) { ShowNewCarrerStageBorder.SetActive(true); ObscuredPrefs.SetInt("FirstTimeSpecialAbillity5", 1); }
            if (ObscuredPrefs.GetInt("FirstTimeSpecialAbillity6") == 0 && count == 6) { ShowNewCarrerStageBorder.SetActive(true); ObscuredPrefs.SetInt("FirstTimeSpecialAbillity6", 1); }

            // Unlocks are cumulative: stage k's buttons are enabled when StageInt is k or more, so
            // StageInt 3 enables stages 1, 2 and 3. This method only ever sets interactable to
            // true, never back to false.
            if (StageInt >= 1)
            {
                for (int i = 0; i < Stage1.Count; i++)
                {
                    Stage1[i].GetComponent<Button>().interactable = true;
                }


            }
            if (StageInt >= 2)
            {
                for (int i = 0; i < Stage2.Count; i++)
                {
                    Stage2[i].GetComponent<Button>().interactable = true;
                }


            }
            if (StageInt >= 3)
            {
                for (int i = 0; i < Stage3.Count; i++)
                {
                    Stage3[i].GetComponent<Button>().interactable = true;
                }


            }
            if (StageInt >= 4)
            {
                for (int i = 0; i < Stage4.Count; i++)
                {
                    Stage4[i].GetComponent<Button>().interactable = true;
                }


            }
            if (StageInt >= 5)
            {
                for (int i = 0; i < Stage5.Count; i++)
                {
                    Stage5[i].GetComponent<Button>().interactable = true;
                }


            }
            if (StageInt >= 6)
            {
                for (int i = 0; i < Stage6.Count; i++)
                {
                    Stage6[i].GetComponent<Button>().interactable = true;

                }


            }

            // Runs after the buttons are enabled so the slot images reflect saved choices. Because
            // it sits inside the fighter check, other fighters keep whatever flag values the
            // component already holds.
            LoadSpecialAbillities();
        }


    }


    /// <summary>
    /// Empty per-frame hook; all work happens in Start, CheckIfYourFighter and the click handler.
    /// </summary>
    void Update()
    {
    }
}

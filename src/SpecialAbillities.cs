/*
 * Copies each enabled ability flag into the combat components it affects, once, in Start. AIBool
 * picks the target: a human fighter's bonuses go to the Controller, the TouchScript or the
 * player-one corner fields, while an AI fighter's go to the AIMovement, AICombat and InputScript
 * chance values or the player-two corner fields. Several flags are written onto Other_HealthScript
 * instead of the fighter's own HealthScript. This class acts only in Start, so changing a flag
 * afterwards has no effect.
 */
using UnityEngine;

public class SpecialAbillities : MonoBehaviour
{
    /// <summary>
    /// AIBool decides which references must be assigned. A human fighter needs My_Controller,
    /// My_TouchScript and My_Corner_Minigame for its enabled abilities, and an AI fighter needs the
    /// two AI scripts.
    /// </summary>
    public bool AIBool;
    public bool ExtraBlock_Bool;
    public bool ExtraTimeBlock_Bool;
    public bool ExtraTimeDodge_Bool;
    public bool ExtraTimeOnClinch_Bool;
    public bool ExtraRegenClinch_Bool;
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

    public bool Hits_25_InRow_GivesStaminaBoost, Hits_30_InRow_Gives_SpecialPunch, Hits_30_Gives_extra_Combo;

    public InputScript MyInputScript;
    public HealthScript My_HealthScript;
    public Controller My_Controller;
    public CornerMiniGame My_Corner_Minigame;
    public TouchScript My_TouchScript;

    /// <summary>
    /// These are the opponent's components. Several abilities below are stored on
    /// Other_HealthScript.
    /// </summary>
    public InputScript Other_InputScript;
    public HealthScript Other_HealthScript;





    /// <summary>
    /// These are read only when AIBool is true and ExtraTimeBlock_Bool or BigStepBackward_Bool is
    /// set.
    /// </summary>
    public AIMovement Ai_Movment_Script;
    public AICombat AI_Combat_Script;


    // Start is called before the first frame update
    void Start()
    {
        #region Extrablock

        // ExtraBlockInt is set for both human and AI, while the Controller counter is set for a
        // human only.
        if (ExtraBlock_Bool)
        {
            My_HealthScript.ExtraBlockInt = 1;
            if (!AIBool)
            {
                My_Controller.ExtraBlockCounter = 1;
            }
        }

        #endregion

        #region Increased Chance For Block

        // A human gets a fixed 0.5 of extra block time. An AI instead gets 10 added to three
        // chance values, so a StartBlockChance of 30 becomes 40.
        if (ExtraTimeBlock_Bool)
        {
            if (!AIBool)
            {
                My_Controller.ExtraBlockTime = 0.5f;

            }
            else
            {
                Ai_Movment_Script.StartBlockChance = Ai_Movment_Script.StartBlockChance + 10f;
                AI_Combat_Script.Blockchance = AI_Combat_Script.Blockchance + 10f;
                MyInputScript.BlockChanceF = MyInputScript.BlockChanceF + 10f;

            }

        }

        #endregion

        #region Increased Chance For Dodge

        // A human gets a fixed 0.5 extra dodge time. An AI gets 10 added to its InputScript
        // DodgeChance.
        if (ExtraTimeDodge_Bool)
        {
            if (!AIBool)
            {
                My_Controller.ExtraTimeDodgeF = 0.5f;
            }
            else
            {
                MyInputScript.DodgeChance = MyInputScript.DodgeChance + 10f;

            }

        }

        #endregion

        #region ExtraTimeOnClinch

        // Both branches write to the same CornerMiniGame and differ only in the player-one or
        // player-two field, so each fighter can point at one shared minigame.
        if (ExtraTimeOnClinch_Bool)
        {
            if (!AIBool)
            {
                My_Corner_Minigame.ExtraClinchTimeF = 1.5f;
            }
            else
            {
                My_Corner_Minigame.ExtraClinchTimeF_player2 = 1.5f;
            }

        }

        #endregion

        #region ExtraRegenOnClinch

        if (ExtraRegenClinch_Bool)
        {
            if (!AIBool)
            {
                My_Corner_Minigame.ExtraRegenClinch = 0.2f;
            }
            else
            {
                My_Corner_Minigame.ExtraRegenClinch_Player2 = 0.2f;
            }
        }

        #endregion

        #region ClinchOnCritical

        if (ClinchOnCriticalEvent_Bool)
        {

            if (!AIBool)
            {

                My_HealthScript.ChanceOnClinch = true;
            }
            else
            {
                My_HealthScript.ChanceOnClinch = true;

            }
        }

        #endregion

        #region  CriticalStartWithBlock

        if (CriticalStartWithBlock_Bool)
        {
            My_HealthScript.OnCritStartWithBlock = true;
        }

        #endregion

        #region  StaminaBoost_On_CriticalEvent_Bool

        // These flags are set on the opponent's HealthScript, not on My_HealthScript.
        if (StaminaBoost_On_CriticalEvent_Bool)
        {
            Other_HealthScript.GetStaminaBoostOnCriticalEvent = true;
        }

        #endregion

        #region  StaminaBoostOnCombo_Bool

        if (StaminaBoostOnCombo_Bool)
        {
            Other_HealthScript.GetStaminaBoostOnCombo = true;
        }

        #endregion

        #region Rage_When_You_are_inCritical_Bool

        if (Rage_When_You_are_inCritical_Bool)
        {
            My_HealthScript.RageWhenYouAreInCritical = true;
        }

        #endregion

        #region Rage_When_You_Cause_Critcial_Bool

        if (Rage_When_You_Cause_Critcial_Bool)
        {
            Other_HealthScript.Rage_When_You_Cause_Critcial_Bool = true;
        }

        #endregion

        #region ExtraTimeCriticalEventBool

        if (ExtraTimeCriticalEventBool)
        {
            Other_HealthScript.ExtraTimeCriticalEventBool = true;
        }

        #endregion

        #region ComboBoost_Gives_More_Damage

        if (ComboBoost_Gives_More_Damage)
        {
            Other_HealthScript.ComboBoost_Gives_More_Damage = true;
        }

        #endregion

        #region SetUpBigStepBackwardIfAny

        // The flag goes to TouchScript for a human and to AIMovement for an AI.
        if (BigStepBackward_Bool)
        {
            if (!AIBool)
            {
                My_TouchScript.BigStepBackward_Bool = true;
            }
            else
            {
                Ai_Movment_Script.BigStepBackward_Bool = true;
            }
        }

        #endregion

        #region ReducedStaminaCoost

        // This is set on the fighter's own InputScript whatever AIBool is.
        if (ReducedStaminaCoost_Bool)
        {
            MyInputScript.ReducedStaminaCoost_Bool = true;
        }

        #endregion

        #region Hits_25_InRow_GivesStaminaBoost

        // These three hit-streak abilities are also recorded on the opponent's HealthScript.
        if (Hits_25_InRow_GivesStaminaBoost)
        {
            Other_HealthScript.Hits_25_InRow_GivesStaminaBoost = true;
        }

        #endregion

        #region Hits_30_InRow_Gives_SpecialPunch

        if (Hits_30_InRow_Gives_SpecialPunch)
        {
            Other_HealthScript.Hits_30_InRow_Gives_SpecialPunch = true;
        }

        #endregion

        #region Hits_30_Gives_extra_Combo

        if (Hits_30_Gives_extra_Combo)
        {
            Other_HealthScript.Hits_30_Gives_extra_Combo = true;
        }

        #endregion


    }











}

/*
 * Fills two rows of ability slots from a FighterStats object's boolean flags and opens an info
 * panel when a slot is clicked. ShowAbilitesPlayer1 and ShowAbilitesPlayer2 walk nineteen flags in
 * a fixed order; each set flag takes the next free slot and the sprite at the matching index in
 * AbillitesSprite. Unfilled slots up to the sixth get DummySprite and a disabled Button. For
 * player 1, a fighter named "My_LW_Fighter" first has its flags loaded from ObscuredPrefs.
 * ClickOnAbilittyP1 and ClickOnAbilittyP2 store the clicked slot index and then either open the
 * info border or show the info object whose sprite matches the clicked slot.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using CodeStage.AntiCheat.ObscuredTypes;
using UnityEngine.SceneManagement;
public class LoadSpecialAbilities : MonoBehaviour {

    /// <summary>
    /// Placed on every slot left over after the set flags are laid out; those slots also have their
    /// Button disabled.
    /// </summary>
    public Sprite DummySprite;
    /// <summary>
    /// Indexed 0 to 18 in the same order as the flag checks in the Show methods, so it needs 19
    /// entries; a set flag whose index is past the end throws.
    /// </summary>
    public List<Sprite> AbillitesSprite = new List<Sprite>();
    /// <summary>
    /// Slot objects for player 1, each needing an Image and a Button. The padding loop indexes up
    /// to 5 regardless of Count, so fewer than six entries throws whenever fewer than six flags are
    /// set.
    /// </summary>
    public List<GameObject> Player1Abilites = new List<GameObject>();
    public List<GameObject> Player2Abilites = new List<GameObject>();
    /// <summary>
    /// Info objects for player 1; a click shows the one whose Image sprite is the same sprite as
    /// the clicked slot's, so each info must carry the same sprite asset as its ability.
    /// </summary>
    public List<GameObject> Player1Infos = new List<GameObject>();
    public List<GameObject> Player2Infos = new List<GameObject>();

    /// <summary>
    /// These share their names with the FighterStats fields and the ObscuredPrefs keys read in
    /// LoadSpecialAbillities.
    /// </summary>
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
    public bool Hits_25_InRow_GivesStaminaBoost;
    public bool Hits_30_InRow_Gives_SpecialPunch;
    public bool Hits_30_Gives_extra_Combo;

    /// <summary>
    /// Number of set flags counted by the last ShowAbilitesPlayer1 call, which is also the first
    /// slot to pad. It can exceed the slot count: with 8 flags and 6 slots it ends at 8 and flags
    /// seven and eight get no slot.
    /// </summary>
    int ShowCounterPlayer1;
    int ShowCounterPlayer2;

    /// <summary>
    /// Info panel for player 1; it needs an Animator with a state named "START", which is played
    /// each time the panel is opened.
    /// </summary>
    public GameObject P1_InfoBorderGO;
    public GameObject P2_InfoBorderGO;

    /// <summary>
    /// Receives the last clicked slot index, through LoadButtonInt1 for player 1 and LoadButtonInt2
    /// for player 2.
    /// </summary>
    public InfoBorderSendAnimation infoSendBtn;
    public InfoBorderSendAnimation infoSendBtn2;

    /// <summary>
    /// ButtonInt must be a valid index into Player1Abilites. Slots padded with DummySprite have
    /// their Button disabled, so normally only slots holding a real ability send clicks here.
    /// </summary>
    public void ClickOnAbilittyP1(int ButtonInt)
    {
        // Stored before the panel check, so even the click that only opens the panel records which
        // slot was pressed.
        infoSendBtn.LoadButtonInt1 = ButtonInt;

        // When the panel is already open, the click switches which info is visible; when it is
        // closed, the click only opens it.
        if (P1_InfoBorderGO.activeSelf)
        {
            for (int i = 0; i < Player1Infos.Count; i++)
            {
                // Matching compares sprite references. If no info shares the slot's sprite, all
                // infos end up hidden; if several share it, all of those are shown.
                if (Player1Abilites[ButtonInt].GetComponent<Image>().sprite == Player1Infos[i].GetComponent<Image>().sprite)
                {
                    Player1Infos[i].SetActive(true);
                }
                else
                {
                    Player1Infos[i].SetActive(false);
                }
            }
        }
        else
        {
            // On the opening click every info is hidden, so the panel appears empty until a slot
            // is clicked again while it is open.
            for (int i = 0; i < Player1Infos.Count; i++)
            {
                Player1Infos[i].SetActive(false);
            }
            P1_InfoBorderGO.SetActive(true);
            // Activated before Play so the Animator is active when the "START" state is started.
            P1_InfoBorderGO.GetComponent<Animator>().Play("START");
        }

    }

    /// <summary>
    /// Player 2 counterpart of ClickOnAbilittyP1, using Player2Abilites, Player2Infos,
    /// P2_InfoBorderGO and infoSendBtn2.
    /// </summary>
    public void ClickOnAbilittyP2(int ButtonInt)
    {
        infoSendBtn2.LoadButtonInt2 = ButtonInt;

        // Same rule as for player 1: an open panel switches the visible info, a closed one only
        // opens with every info hidden.
        if (P2_InfoBorderGO.activeSelf)
        {
            for (int i = 0; i < Player2Infos.Count; i++)
            {
                if (Player2Abilites[ButtonInt].GetComponent<Image>().sprite == Player2Infos[i].GetComponent<Image>().sprite)
                {
                    Player2Infos[i].SetActive(true);
                }
                else
                {
                    Player2Infos[i].SetActive(false);
                }
            }
        }
        else
        {
            // Hides every info before opening, so the first click shows an empty panel.
            for (int i = 0; i < Player2Infos.Count; i++)
            {
                Player2Infos[i].SetActive(false);
            }
            P2_InfoBorderGO.SetActive(true);
            P2_InfoBorderGO.GetComponent<Animator>().Play("START");
        }
    }

    /// <summary>
    /// Copies stored flags onto the fighter; each key is the field's own name. Only a stored value
    /// of exactly 1 sets a field, and it only ever sets fields to true, so a flag already true
    /// stays true whatever is stored.
    /// </summary>
    void LoadSpecialAbillities(FighterStats fighterStats_Script)
    {
        // Any stored value other than 1 leaves ExtraBlock_Bool as it was; the same holds for each
        // key below.
        if (ObscuredPrefs.GetInt("ExtraBlock_Bool") == 1)
        {
            fighterStats_Script.ExtraBlock_Bool = true;
        }
        if (ObscuredPrefs.GetInt("ExtraTimeBlock_Bool") == 1)
        {
            fighterStats_Script.ExtraTimeBlock_Bool = true;
        }
        if (ObscuredPrefs.GetInt("ExtraTimeDodge_Bool") == 1)
        {
            fighterStats_Script.ExtraTimeDodge_Bool = true;
        }
        
        if (ObscuredPrefs.GetInt("ExtraTimeOnClinch_Bool") == 1)
        {
            fighterStats_Script.ExtraTimeOnClinch_Bool = true;
        }
        if (ObscuredPrefs.GetInt("ExtraRegenClinch_Bool") == 1)
        {
            fighterStats_Script.ExtraRegenClinch_Bool = true;
        }
        if (ObscuredPrefs.GetInt("ClinchOnCriticalEvent_Bool") == 1)
        {
            fighterStats_Script.ClinchOnCriticalEvent_Bool = true;
        }
        if (ObscuredPrefs.GetInt("CriticalStartWithBlock_Bool") == 1)
        {
            fighterStats_Script.CriticalStartWithBlock_Bool = true;
        }
        if (ObscuredPrefs.GetInt("StaminaBoost_On_CriticalEvent_Bool") == 1)
        {
            fighterStats_Script.StaminaBoost_On_CriticalEvent_Bool = true;
        }
        if (ObscuredPrefs.GetInt("StaminaBoostOnCombo_Bool") == 1)
        {
            fighterStats_Script.StaminaBoostOnCombo_Bool = true;
        }
        if (ObscuredPrefs.GetInt("Rage_When_You_are_inCritical_Bool") == 1)
        {
            fighterStats_Script.Rage_When_You_are_inCritical_Bool = true;
        }
        if (ObscuredPrefs.GetInt("Rage_When_You_Cause_Critcial_Bool") == 1)
        {
            fighterStats_Script.Rage_When_You_Cause_Critcial_Bool = true;
        }
        if (ObscuredPrefs.GetInt("ExtraTimeCriticalEventBool") == 1)
        {
            fighterStats_Script.ExtraTimeCriticalEventBool = true;
        }
        if (ObscuredPrefs.GetInt("ComboBoost_Gives_More_Damage") == 1)
        {
            fighterStats_Script.ComboBoost_Gives_More_Damage = true;
        }
        if (ObscuredPrefs.GetInt("BigStepBackward_Bool") == 1)
        {
            fighterStats_Script.BigStepBackward_Bool = true;
        }
        if (ObscuredPrefs.GetInt("ReducedStaminaCoost_Bool") == 1)
        {
            fighterStats_Script.ReducedStaminaCoost_Bool = true;
        }
        if (ObscuredPrefs.GetInt("SpecialPunchesHaveChanceToCauseCuts_Bool") == 1)
        {
            fighterStats_Script.SpecialPunchesHaveChanceToCauseCuts_Bool = true;
        }
        if (ObscuredPrefs.GetInt("Hits_25_InRow_GivesStaminaBoost") == 1)
        {
            fighterStats_Script.Hits_25_InRow_GivesStaminaBoost = true;
        }
        if (ObscuredPrefs.GetInt("Hits_30_InRow_Gives_SpecialPunch") == 1)
        {
            fighterStats_Script.Hits_30_InRow_Gives_SpecialPunch = true;
        }
        if (ObscuredPrefs.GetInt("Hits_30_Gives_extra_Combo") == 1)
        {
            fighterStats_Script.Hits_30_Gives_extra_Combo = true;
        }
    }

    /// <summary>
    /// Lays out player 1's abilities. For example, with ExtraBlock_Bool, ExtraTimeDodge_Bool and
    /// Hits_30_Gives_extra_Combo set, slots 0, 1 and 2 get sprites 0, 2 and 18, the counter ends at
    /// 3, and slots 3 to 5 get DummySprite with disabled Buttons.
    /// </summary>
    public void ShowAbilitesPlayer1(FighterStats fighterStats_Script)
    {
        // Reset on each call so slots are filled from the first one every time.
        ShowCounterPlayer1 = 0;
        // Only a fighter with this exact name has its flags read from ObscuredPrefs. Any other
        // fighter is shown with the flags it already has.
        if (fighterStats_Script.Name == "My_LW_Fighter")
        {
            LoadSpecialAbillities(fighterStats_Script);
        }

        // Each block below follows the same pattern: a set flag writes its sprite into the next
        // slot and advances the counter. The flag order here fixes both the slot order and the
        // sprite index.
        if (fighterStats_Script.ExtraBlock_Bool)
        {
            // The guard stops a write past the last slot, but the counter still advances, so the
            // padding loop later starts past six and pads nothing.
            if (ShowCounterPlayer1 < Player1Abilites.Count)
            {
                Player1Abilites[ShowCounterPlayer1].GetComponent<Image>().sprite = AbillitesSprite[0];
            }
            ShowCounterPlayer1++;
        }
        if (fighterStats_Script.ExtraTimeBlock_Bool)
        {
            if (ShowCounterPlayer1 < Player1Abilites.Count)
            {
                Player1Abilites[ShowCounterPlayer1].GetComponent<Image>().sprite = AbillitesSprite[1];
            }
            ShowCounterPlayer1++;
        }
        if (fighterStats_Script.ExtraTimeDodge_Bool)
        {
            if (ShowCounterPlayer1 < Player1Abilites.Count)
            {
                Player1Abilites[ShowCounterPlayer1].GetComponent<Image>().sprite = AbillitesSprite[2];
            }
            ShowCounterPlayer1++;
        }
        if (fighterStats_Script.ExtraTimeOnClinch_Bool)
        {
            if (ShowCounterPlayer1 < Player1Abilites.Count)
            {
                Player1Abilites[ShowCounterPlayer1].GetComponent<Image>().sprite = AbillitesSprite[3];
            }
            ShowCounterPlayer1++;
        }
        if (fighterStats_Script.ExtraRegenClinch_Bool)
        {
            if (ShowCounterPlayer1 < Player1Abilites.Count)
            {
                Player1Abilites[ShowCounterPlayer1].GetComponent<Image>().sprite = AbillitesSprite[4];
            }
            ShowCounterPlayer1++;
        }
        if (fighterStats_Script.ClinchOnCriticalEvent_Bool)
        {
            if (ShowCounterPlayer1 < Player1Abilites.Count)
            {
                Player1Abilites[ShowCounterPlayer1].GetComponent<Image>().sprite = AbillitesSprite[5];
            }
            ShowCounterPlayer1++;
        }
        if (fighterStats_Script.CriticalStartWithBlock_Bool)
        {
            if (ShowCounterPlayer1 < Player1Abilites.Count)
            {
                Player1Abilites[ShowCounterPlayer1].GetComponent<Image>().sprite = AbillitesSprite[6];
            }
            ShowCounterPlayer1++;
        }
        if (fighterStats_Script.StaminaBoost_On_CriticalEvent_Bool)
        {
            if (ShowCounterPlayer1 < Player1Abilites.Count)
            {
                Player1Abilites[ShowCounterPlayer1].GetComponent<Image>().sprite = AbillitesSprite[7];
            }
            ShowCounterPlayer1++;
        }
        if (fighterStats_Script.StaminaBoostOnCombo_Bool)
        {
            if (ShowCounterPlayer1 < Player1Abilites.Count)
            {
                Player1Abilites[ShowCounterPlayer1].GetComponent<Image>().sprite = AbillitesSprite[8];
            }
            ShowCounterPlayer1++;
        }
        if (fighterStats_Script.Rage_When_You_are_inCritical_Bool)
        {
            if (ShowCounterPlayer1 < Player1Abilites.Count)
            {
                Player1Abilites[ShowCounterPlayer1].GetComponent<Image>().sprite = AbillitesSprite[9];
            }
            ShowCounterPlayer1++;
        }
        if (fighterStats_Script.Rage_When_You_Cause_Critcial_Bool)
        {
            if (ShowCounterPlayer1 < Player1Abilites.Count)
            {
                Player1Abilites[ShowCounterPlayer1].GetComponent<Image>().sprite = AbillitesSprite[10];
            }
            ShowCounterPlayer1++;
        }
        if (fighterStats_Script.ExtraTimeCriticalEventBool)
        {
            if (ShowCounterPlayer1 < Player1Abilites.Count)
            {
                Player1Abilites[ShowCounterPlayer1].GetComponent<Image>().sprite = AbillitesSprite[11];
            }
            ShowCounterPlayer1++;
        }
        if (fighterStats_Script.ComboBoost_Gives_More_Damage)
        {
            if (ShowCounterPlayer1 < Player1Abilites.Count)
            {
                Player1Abilites[ShowCounterPlayer1].GetComponent<Image>().sprite = AbillitesSprite[12];
            }
            ShowCounterPlayer1++;
        }
        if (fighterStats_Script.BigStepBackward_Bool)
        {
            if (ShowCounterPlayer1 < Player1Abilites.Count)
            {
                Player1Abilites[ShowCounterPlayer1].GetComponent<Image>().sprite = AbillitesSprite[13];
            }
            ShowCounterPlayer1++;
        }
        if (fighterStats_Script.ReducedStaminaCoost_Bool)
        {
            if (ShowCounterPlayer1 < Player1Abilites.Count)
            {
                Player1Abilites[ShowCounterPlayer1].GetComponent<Image>().sprite = AbillitesSprite[14];
            }
            ShowCounterPlayer1++;
        }
        if (fighterStats_Script.SpecialPunchesHaveChanceToCauseCuts_Bool)
        {
            if (ShowCounterPlayer1 < Player1Abilites.Count)
            {
                Player1Abilites[ShowCounterPlayer1].GetComponent<Image>().sprite = AbillitesSprite[15];
            }
            ShowCounterPlayer1++;
        }
        if (fighterStats_Script.Hits_25_InRow_GivesStaminaBoost)
        {
            if (ShowCounterPlayer1 < Player1Abilites.Count)
            {
                Player1Abilites[ShowCounterPlayer1].GetComponent<Image>().sprite = AbillitesSprite[16];
            }
            ShowCounterPlayer1++;
        }
        if (fighterStats_Script.Hits_30_InRow_Gives_SpecialPunch)
        {
            if (ShowCounterPlayer1 < Player1Abilites.Count)
            {
                Player1Abilites[ShowCounterPlayer1].GetComponent<Image>().sprite = AbillitesSprite[17];
            }
            ShowCounterPlayer1++;
        }
        // Last flag checked, so with more set flags than slots this ability is among the first to
        // be left out.
        if (fighterStats_Script.Hits_30_Gives_extra_Combo)
        {
            if (ShowCounterPlayer1 < Player1Abilites.Count)
            {
                Player1Abilites[ShowCounterPlayer1].GetComponent<Image>().sprite = AbillitesSprite[18];
            }
            ShowCounterPlayer1++;
        }

        // Every Button is enabled first so slots disabled as padding by an earlier call become
        // clickable again if they now hold an ability.
        for (int i = 0; i < Player1Abilites.Count; i++)
        {
            Player1Abilites[i].GetComponent<Button>().enabled = true;
        }

        // Pads up to a fixed six, not up to Player1Abilites.Count. When six or more flags are set
        // the loop does not run; with fewer than six slots it throws.
        for (int i = ShowCounterPlayer1; i < 6; i++)
        {
            Player1Abilites[i].GetComponent<Image>().sprite = DummySprite;
            Player1Abilites[i].GetComponent<Button>().enabled = false;
        }
    }

    /// <summary>
    /// Same layout as ShowAbilitesPlayer1, but the fighter's flags are never loaded from
    /// ObscuredPrefs, so they are shown exactly as set on the object passed in.
    /// </summary>
    public void ShowAbilitesPlayer2(FighterStats fighterStats_Script)
    {
        // Reset on each call so player 2's slots are filled from the first one.
        ShowCounterPlayer2 = 0;
        // Same flag order and sprite indices as for player 1, so the two rows show a shared
        // ability at the same sprite index.
        if (fighterStats_Script.ExtraBlock_Bool)
        {
            // As for player 1, a slot past the end is skipped while the counter still advances.
            if (ShowCounterPlayer2 < Player2Abilites.Count)
            {
                Player2Abilites[ShowCounterPlayer2].GetComponent<Image>().sprite = AbillitesSprite[0];
            }
            ShowCounterPlayer2++;
        }
        if (fighterStats_Script.ExtraTimeBlock_Bool)
        {
            if (ShowCounterPlayer2 < Player2Abilites.Count)
            {
                Player2Abilites[ShowCounterPlayer2].GetComponent<Image>().sprite = AbillitesSprite[1];
            }
            ShowCounterPlayer2++;
        }
        if (fighterStats_Script.ExtraTimeDodge_Bool)
        {
            if (ShowCounterPlayer2 < Player2Abilites.Count)
            {
                Player2Abilites[ShowCounterPlayer2].GetComponent<Image>().sprite = AbillitesSprite[2];
            }
            ShowCounterPlayer2++;
        }
        if (fighterStats_Script.ExtraTimeOnClinch_Bool)
        {
            if (ShowCounterPlayer2 < Player2Abilites.Count)
            {
                Player2Abilites[ShowCounterPlayer2].GetComponent<Image>().sprite = AbillitesSprite[3];
            }
            ShowCounterPlayer2++;
        }
        if (fighterStats_Script.ExtraRegenClinch_Bool)
        {
            if (ShowCounterPlayer2 < Player2Abilites.Count)
            {
                Player2Abilites[ShowCounterPlayer2].GetComponent<Image>().sprite = AbillitesSprite[4];
            }
            ShowCounterPlayer2++;
        }
        if (fighterStats_Script.ClinchOnCriticalEvent_Bool)
        {
            if (ShowCounterPlayer2 < Player2Abilites.Count)
            {
                Player2Abilites[ShowCounterPlayer2].GetComponent<Image>().sprite = AbillitesSprite[5];
            }
            ShowCounterPlayer2++;
        }
        if (fighterStats_Script.CriticalStartWithBlock_Bool)
        {
            if (ShowCounterPlayer2 < Player2Abilites.Count)
            {
                Player2Abilites[ShowCounterPlayer2].GetComponent<Image>().sprite = AbillitesSprite[6];
            }
            ShowCounterPlayer2++;
        }
        if (fighterStats_Script.StaminaBoost_On_CriticalEvent_Bool)
        {
            if (ShowCounterPlayer2 < Player2Abilites.Count)
            {
                Player2Abilites[ShowCounterPlayer2].GetComponent<Image>().sprite = AbillitesSprite[7];
            }
            ShowCounterPlayer2++;
        }
        if (fighterStats_Script.StaminaBoostOnCombo_Bool)
        {
            if (ShowCounterPlayer2 < Player2Abilites.Count)
            {
                Player2Abilites[ShowCounterPlayer2].GetComponent<Image>().sprite = AbillitesSprite[8];
            }
            ShowCounterPlayer2++;
        }
        if (fighterStats_Script.Rage_When_You_are_inCritical_Bool)
        {
            if (ShowCounterPlayer2 < Player2Abilites.Count)
            {
                Player2Abilites[ShowCounterPlayer2].GetComponent<Image>().sprite = AbillitesSprite[9];
            }
            ShowCounterPlayer2++;
        }
        if (fighterStats_Script.Rage_When_You_Cause_Critcial_Bool)
        {
            if (ShowCounterPlayer2 < Player2Abilites.Count)
            {
                Player2Abilites[ShowCounterPlayer2].GetComponent<Image>().sprite = AbillitesSprite[10];
            }
            ShowCounterPlayer2++;
        }
        if (fighterStats_Script.ExtraTimeCriticalEventBool)
        {
            if (ShowCounterPlayer2 < Player2Abilites.Count)
            {
                Player2Abilites[ShowCounterPlayer2].GetComponent<Image>().sprite = AbillitesSprite[11];
            }
            ShowCounterPlayer2++;
        }
        if (fighterStats_Script.ComboBoost_Gives_More_Damage)
        {
            if (ShowCounterPlayer2 < Player2Abilites.Count)
            {
                Player2Abilites[ShowCounterPlayer2].GetComponent<Image>().sprite = AbillitesSprite[12];
            }
            ShowCounterPlayer2++;
        }
        if (fighterStats_Script.BigStepBackward_Bool)
        {
            if (ShowCounterPlayer2 < Player2Abilites.Count)
            {
                Player2Abilites[ShowCounterPlayer2].GetComponent<Image>().sprite = AbillitesSprite[13];
            }
            ShowCounterPlayer2++;
        }
        if (fighterStats_Script.ReducedStaminaCoost_Bool)
        {
            if (ShowCounterPlayer2 < Player2Abilites.Count)
            {
                Player2Abilites[ShowCounterPlayer2].GetComponent<Image>().sprite = AbillitesSprite[14];
            }
            ShowCounterPlayer2++;
        }
        if (fighterStats_Script.SpecialPunchesHaveChanceToCauseCuts_Bool)
        {
            if (ShowCounterPlayer2 < Player2Abilites.Count)
            {
                Player2Abilites[ShowCounterPlayer2].GetComponent<Image>().sprite = AbillitesSprite[15];
            }
            ShowCounterPlayer2++;
        }
        if (fighterStats_Script.Hits_25_InRow_GivesStaminaBoost)
        {
            if (ShowCounterPlayer2 < Player2Abilites.Count)
            {
                Player2Abilites[ShowCounterPlayer2].GetComponent<Image>().sprite = AbillitesSprite[16];
            }
            ShowCounterPlayer2++;
        }
        if (fighterStats_Script.Hits_30_InRow_Gives_SpecialPunch)
        {
            if (ShowCounterPlayer2 < Player2Abilites.Count)
            {
                Player2Abilites[ShowCounterPlayer2].GetComponent<Image>().sprite = AbillitesSprite[17];
            }
            ShowCounterPlayer2++;
        }
        if (fighterStats_Script.Hits_30_Gives_extra_Combo)
        {
            if (ShowCounterPlayer2 < Player2Abilites.Count)
            {
                Player2Abilites[ShowCounterPlayer2].GetComponent<Image>().sprite = AbillitesSprite[18];
            }
            ShowCounterPlayer2++;
        }
        // Re-enables every slot so padding from an earlier call does not leave a now-filled slot
        // unclickable.
        for (int i = 0; i < Player2Abilites.Count; i++)
        {
            Player2Abilites[i].GetComponent<Button>().enabled = true;
        }

        // Pads up to a fixed six as for player 1, so Player2Abilites also needs at least six
        // entries when fewer than six flags are set.
        for (int i = ShowCounterPlayer2; i < 6; i++)
        {
            // Logged once for each padded slot.
            Debug.Log("YEH");
            Player2Abilites[i].GetComponent<Image>().sprite = DummySprite;
            Player2Abilites[i].GetComponent<Button>().enabled = false;
        }
    }
}

/*
 * Runs the fight-selection screen for the LW, MW, HW and Rumble classes in two kinds of mode:
 * challenge ladders and three-round tournaments. The current mode, the player's fighter and their
 * progress are read from and written to ES2 keys. Start and ChangeGameMode both lead into
 * CheckGameMode. It rebuilds a class list, swaps the player's own fighter for a dummy, and then
 * either ranks the list with SortFunction or builds a bracket in the three tournament stage lists
 * through ClacWhoWin and CalcNames. Buttons, stars, icons and labels are then tinted by
 * YourStageInt. StartChallenge later reads the lists that call filled, so CheckGameMode must have
 * run for the current mode first.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using CodeStage.AntiCheat.ObscuredTypes;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Fields are assigned in the scene. Many lists are indexed by stage, so their sizes must agree:
/// Challenge_Btns_List and Stars_List need an entry per challenge fighter, and tournament mode uses
/// button slots 0 to 2.
/// </summary>
public class ChallengeScript : MonoBehaviour
{
    /// <summary>
    /// Prefab of the player's fighter, reloaded from Resources by CheckGameMode on every mode
    /// change. It is compared against list entries to find the slot that gets the dummy.
    /// </summary>
    public GameObject YourFighter;
    /// <summary>
    /// Progress index. In challenge modes it is the ladder rung; buttons up to it are lit. In
    /// tournament modes it is the round, 0, 1 or 2. CheckGameMode only overwrites it when a stage
    /// is saved, so ChangeGameMode sets it to 0 before switching.
    /// </summary>
    public int YourStageInt;
    /// <summary>
    /// Per-class fighter put in the list wherever the player's own fighter appears, so the list
    /// keeps its length and does not offer the player's fighter as an entry.
    /// </summary>
    public GameObject DummyFighter_LW;
    public GameObject DummyFighter_MW;
    public GameObject DummyFighter_HW;
    public GameObject DummyFighter_Rumble;
    /// <summary>
    /// Four mode icons indexed 0 LW, 1 MW, 2 HW, 3 Rumble. ResetIcons grays all four and
    /// CheckGameMode whitens the one for the active class.
    /// </summary>
    public Image[] ChallengeImages;
    /// <summary>
    /// Carries the LoadLevel that ChangeGameMode uses to open a selection scene when no fighter is
    /// saved for the requested mode. StartDelay instead uses the LoadLevel on this object.
    /// </summary>
    public GameObject LoadLevelGO;

    /// <summary>
    /// One star image per ladder rung, shown for rungs already passed and hidden for the current
    /// and later ones.
    /// </summary>
    public List<GameObject> Stars_List = new List<GameObject>();
    /// <summary>
    /// Stage buttons. In challenge modes, index i is the rung for ChallengeSorted_List[i]; in
    /// tournament modes, indices 0 to 2 are the three rounds.
    /// </summary>
    public List<GameObject> Challenge_Btns_List = new List<GameObject>();

    /// <summary>
    /// Bracket name labels per round. Stage1 slot 0 is the player and slots 1 onward are the loaded
    /// opponents in list order, so it needs one slot more than there are opponents. CalcNames fills
    /// the Stage2 and Stage3 labels slot for slot from the matching stage lists.
    /// </summary>
    public List<Text> Tournament_Stage1_Names = new List<Text>();
    public List<Text> Tournament_Stage2_Names = new List<Text>();
    public List<Text> Tournament_Stage3_Names = new List<Text>();

    /// <summary>
    /// Bracket per round, with the player at index 0 and the next opponent at index 1, which is the
    /// entry StartDelay saves. Stage1 holds the player and all opponents, Stage2 the player and
    /// three first-round winners, and Stage3 the player and one finalist.
    /// </summary>
    public List<GameObject> Tournament_Stage1_List = new List<GameObject>();
    public List<GameObject> Tournament_Stage2_List = new List<GameObject>();
    public List<GameObject> Tournament_Stage3_List = new List<GameObject>();

    /// <summary>
    /// Working list per class: the full roster in challenge modes, or the saved tournament
    /// opponents in tournament modes.
    /// </summary>
    public List<GameObject> Challange_Fighters_LW = new List<GameObject>();
    public List<GameObject> Challange_Fighters_MW = new List<GameObject>();
    public List<GameObject> Challange_Fighters_HW = new List<GameObject>();
    public List<GameObject> Challange_Fighters_Rumble = new List<GameObject>();

    /// <summary>
    /// Ranked ladder written by SortFunction. Its index matches the clicked stage button, and
    /// StartDelay reads it.
    /// </summary>
    public List<GameObject> ChallengeSorted_List = new List<GameObject>();

    // Full rosters as set in the scene; a tournament refills its class's list with its own
    // opponents, so the challenge ladders rebuild from these copies.
    private List<GameObject> Challange_Fighters_LW_Roster, Challange_Fighters_MW_Roster, Challange_Fighters_HW_Roster, Challange_Fighters_Rumble_Roster;

    /// <summary>
    /// Runs before Start, so the copies capture the scene-assigned lists before CheckGameMode first
    /// clears any of them.
    /// </summary>
    private void Awake()
    {
        // The List copy constructor copies the references into a new list, so later Clear calls on
        // the public list leave this copy intact.
        Challange_Fighters_LW_Roster = new List<GameObject>(Challange_Fighters_LW);
        Challange_Fighters_MW_Roster = new List<GameObject>(Challange_Fighters_MW);
        Challange_Fighters_HW_Roster = new List<GameObject>(Challange_Fighters_HW);
        Challange_Fighters_Rumble_Roster = new List<GameObject>(Challange_Fighters_Rumble);
    }

    /// <summary>
    /// Restores the screen for whichever mode was last saved; ChangeGameMode does the same after
    /// saving a new mode.
    /// </summary>
    private void Start()
    {
        string myGameMode = ES2.Load<string>("Current_GameMode.txt?tag=Name");
        CheckGameMode(myGameMode);
    }

    /// <summary>
    /// Called with the clicked stage index. The work happens after a one-second delay in
    /// StartDelay, and each call starts its own coroutine.
    /// </summary>
    public void StartChallenge(int StageID)
    {
        StartCoroutine(StartDelay(StageID));
    }

    /// <summary>
    /// Saves the chosen opponent's name and the clicked stage for the next scene, then loads that
    /// scene. At most one branch matches because the mode strings differ, and a mode matching none
    /// does nothing.
    /// </summary>
    IEnumerator StartDelay(int StageID_Send)
    {
        // WaitForSeconds counts scaled time, so a time scale of 0 holds the load back.
        yield return new WaitForSeconds(1);
        // The mode is read from storage again, so the branch chosen follows the mode saved when
        // the delay ends, not when the button was clicked.
        var Current_GameMode = ES2.Load<string>("Current_GameMode.txt?tag=Name");
        // Challenge branches index ChallengeSorted_List with StageID_Send directly, so it must be
        // below that list's count.
        if (Current_GameMode == "LW_Challenge")
        {
            // Stored under the MyOpponent tag of the same file whose Name tag holds the player's
            // own challenge fighter.
            ES2.Save(ChallengeSorted_List[StageID_Send].GetComponent<FighterStats>().Name,
                "MY_Challange_Lightweight.txt?tag=MyOpponent");
            // Kept under a different key from the one the tournament branches write.
            ObscuredPrefs.SetInt("My_Slected_Opponent_Stage", StageID_Send);
            // Uses the LoadLevel component on this same GameObject, not the one on LoadLevelGO.
            GetComponent<LoadLevel>().LoadLevelFunc("Ch_Show_Fighter");
        }

        if (Current_GameMode == "MW_Challenge")
        {
            ES2.Save(ChallengeSorted_List[StageID_Send].GetComponent<FighterStats>().Name,
                "MY_Challange_Middleweight.txt?tag=MyOpponent");
            ObscuredPrefs.SetInt("My_Slected_Opponent_Stage", StageID_Send);
            GetComponent<LoadLevel>().LoadLevelFunc("Ch_Show_Fighter");
        }

        if (Current_GameMode == "HW_Challenge")
        {
            ES2.Save(ChallengeSorted_List[StageID_Send].GetComponent<FighterStats>().Name,
                "MY_Challange_Heavyweight.txt?tag=MyOpponent");
            ObscuredPrefs.SetInt("My_Slected_Opponent_Stage", StageID_Send);
            GetComponent<LoadLevel>().LoadLevelFunc("Ch_Show_Fighter");
        }

        if (Current_GameMode == "Rumble_Challenge")
        {
            ES2.Save(ChallengeSorted_List[StageID_Send].GetComponent<FighterStats>().Name,
                "MY_Challange_Rumble.txt?tag=MyOpponent");
            ObscuredPrefs.SetInt("My_Slected_Opponent_Stage", StageID_Send);
            GetComponent<LoadLevel>().LoadLevelFunc("Ch_Show_Fighter");
        }

        // Tournament branches do not use StageID_Send to pick the opponent. The opponent is index
        // 1 of the stage list for YourStageInt, the fighter CheckGameMode paired with the player
        // at index 0. With YourStageInt outside 0 to 2, no name is saved, but the stage id is
        // still stored and the scene still loads.
        if (Current_GameMode == "LW_Tournament")
        {
            if (YourStageInt == 0)
                ES2.Save(Tournament_Stage1_List[1].GetComponent<FighterStats>().Name,
                    "MY_Tournament_Lightweight.txt?tag=MyOpponent");
            if (YourStageInt == 1)
                ES2.Save(Tournament_Stage2_List[1].GetComponent<FighterStats>().Name,
                    "MY_Tournament_Lightweight.txt?tag=MyOpponent");
            if (YourStageInt == 2)
                ES2.Save(Tournament_Stage3_List[1].GetComponent<FighterStats>().Name,
                    "MY_Tournament_Lightweight.txt?tag=MyOpponent");
            // StageID_Send is stored as given; nothing here compares it with YourStageInt.
            ObscuredPrefs.SetInt("My_Slected_Opponent_Stage_Tournament", StageID_Send);
            GetComponent<LoadLevel>().LoadLevelFunc("TournamentShow");
        }

        // Same steps as the lightweight tournament, writing the middleweight opponent key.
        if (Current_GameMode == "MW_Tournament")
        {
            if (YourStageInt == 0)
                ES2.Save(Tournament_Stage1_List[1].GetComponent<FighterStats>().Name,
                    "MY_Tournament_Middleweight.txt?tag=MyOpponent");
            if (YourStageInt == 1)
                ES2.Save(Tournament_Stage2_List[1].GetComponent<FighterStats>().Name,
                    "MY_Tournament_Middleweight.txt?tag=MyOpponent");
            if (YourStageInt == 2)
                ES2.Save(Tournament_Stage3_List[1].GetComponent<FighterStats>().Name,
                    "MY_Tournament_Middleweight.txt?tag=MyOpponent");
            ObscuredPrefs.SetInt("My_Slected_Opponent_Stage_Tournament", StageID_Send);
            GetComponent<LoadLevel>().LoadLevelFunc("TournamentShow");
        }

        // Same steps with the heavyweight opponent key.
        if (Current_GameMode == "HW_Tournament")
        {
            if (YourStageInt == 0)
                ES2.Save(Tournament_Stage1_List[1].GetComponent<FighterStats>().Name,
                    "MY_Tournament_Heavyweight.txt?tag=MyOpponent");
            if (YourStageInt == 1)
                ES2.Save(Tournament_Stage2_List[1].GetComponent<FighterStats>().Name,
                    "MY_Tournament_Heavyweight.txt?tag=MyOpponent");
            if (YourStageInt == 2)
                ES2.Save(Tournament_Stage3_List[1].GetComponent<FighterStats>().Name,
                    "MY_Tournament_Heavyweight.txt?tag=MyOpponent");
            ObscuredPrefs.SetInt("My_Slected_Opponent_Stage_Tournament", StageID_Send);
            GetComponent<LoadLevel>().LoadLevelFunc("TournamentShow");
        }

        // Same steps with the Rumble opponent key.
        if (Current_GameMode == "Rumble_Tournament")
        {
            if (YourStageInt == 0)
                ES2.Save(Tournament_Stage1_List[1].GetComponent<FighterStats>().Name,
                    "MY_Tournament_Rumble.txt?tag=MyOpponent");
            if (YourStageInt == 1)
                ES2.Save(Tournament_Stage2_List[1].GetComponent<FighterStats>().Name,
                    "MY_Tournament_Rumble.txt?tag=MyOpponent");
            if (YourStageInt == 2)
                ES2.Save(Tournament_Stage3_List[1].GetComponent<FighterStats>().Name,
                    "MY_Tournament_Rumble.txt?tag=MyOpponent");
            ObscuredPrefs.SetInt("My_Slected_Opponent_Stage_Tournament", StageID_Send);
            GetComponent<LoadLevel>().LoadLevelFunc("TournamentShow");
        }
    }

    /// <summary>
    /// Ranks a fighter list by the int total of Power, Speed, Health, Defense and Stamina into
    /// ChallengeSorted_List. Only the totals are sorted, as LeagueSorting values, and each sorted
    /// total is then mapped back to a fighter. The input list is not reordered, and an empty input
    /// leaves ChallengeSorted_List empty.
    /// </summary>
    public void SortFunction(List<GameObject> List_To_Sort_By_TotalStrength)
    {
        // Cleared first so that a later mode change does not append onto the previous ladder.
        ChallengeSorted_List.Clear();
        // Holds totals only, not fighters, which is why the second pass below must recover which
        // fighter each total belongs to.
        var Strengths = new List<LeagueSorting>();
        for (var i = 0; i < List_To_Sort_By_TotalStrength.Count; i++)
        {
            // The five stats are added first and the sum is cast to int, so any fractional part is
            // dropped from the total as a whole, not from each stat.
            Strengths.Add(new LeagueSorting((int)(List_To_Sort_By_TotalStrength[i].GetComponent<FighterStats>().Power +
                                              List_To_Sort_By_TotalStrength[i].GetComponent<FighterStats>().Speed +
                                              List_To_Sort_By_TotalStrength[i].GetComponent<FighterStats>().Health +
                                              List_To_Sort_By_TotalStrength[i].GetComponent<FighterStats>().Defense +
                                              List_To_Sort_By_TotalStrength[i].GetComponent<FighterStats>().Stamina)));
        }

        // The order comes from LeagueSorting's own comparison.
        Strengths.Sort();
        // Each sorted total is matched back to the first fighter with the same int sum that has
        // not been placed yet, so fighters sharing a total are each added exactly once.
        var used = new bool[List_To_Sort_By_TotalStrength.Count];
        foreach (var item in Strengths)
            for (var i = 0; i < List_To_Sort_By_TotalStrength.Count; i++)
            {
                // Example: totals A 250, B 300, C 250, sorted as 250, 250, 300, yield A (first
                // free 250), then C (A is already used), then B. This sum must be computed exactly
                // as in the first pass, or a total finds no fighter and the ladder comes out
                // shorter.
                if (!used[i] &&
                    (int)(List_To_Sort_By_TotalStrength[i].GetComponent<FighterStats>().Power +
                          List_To_Sort_By_TotalStrength[i].GetComponent<FighterStats>().Speed +
                          List_To_Sort_By_TotalStrength[i].GetComponent<FighterStats>().Health +
                          List_To_Sort_By_TotalStrength[i].GetComponent<FighterStats>().Defense +
                          List_To_Sort_By_TotalStrength[i].GetComponent<FighterStats>().Stamina) ==
                    item.totalstrength)
                {
                    used[i] = true;
                    // The break stops after one match, so each sorted total adds at most one
                    // fighter and no fighter is added twice.
                    ChallengeSorted_List.Add(List_To_Sort_By_TotalStrength[i]);
                    break;
                }
            }
    }

    /// <summary>
    /// Switches to the requested mode only when a fighter is saved for it. Otherwise it opens
    /// Ch_Selection for challenge modes or TournamentSelection for tournament modes, without saving
    /// the mode. A string matching none of the eight modes does nothing.
    /// </summary>
    public void ChangeGameMode(string GameModeString_ToChange)
    {
        if (GameModeString_ToChange == "LW_Challenge")
        {
            // The gate is whether this class's fighter name exists. Reset_Challenge deletes this
            // key, which sends the player back to selection.
            if (ES2.Exists("MY_Challange_Lightweight.txt?tag=Name"))
            {
                // Grays all four icons so that only the one CheckGameMode whitens stays lit.
                ResetIcons();
                // Reset before CheckGameMode because it only loads YourStageInt when a stage is
                // saved. Without this, a fresh mode would show the previous mode's stage.
                YourStageInt = 0;
                // Persisted because Start and StartDelay read the mode from storage, not from a
                // field.
                ES2.Save(GameModeString_ToChange, "Current_GameMode.txt?tag=Name");
                // Reads back the value just saved, which equals GameModeString_ToChange.
                var Current_GameMode = ES2.Load<string>("Current_GameMode.txt?tag=Name");
                CheckGameMode(Current_GameMode);
            }
            else
            {
                LoadLevelGO.GetComponent<LoadLevel>().LoadLevelFunc("Ch_Selection");
            }
        }

        // Same gate, keyed on the middleweight challenge fighter.
        if (GameModeString_ToChange == "MW_Challenge")
        {
            if (ES2.Exists("MY_Challange_Middleweight.txt?tag=Name"))
            {
                ResetIcons();
                YourStageInt = 0;
                ES2.Save(GameModeString_ToChange, "Current_GameMode.txt?tag=Name");
                var Current_GameMode = ES2.Load<string>("Current_GameMode.txt?tag=Name");
                CheckGameMode(Current_GameMode);
            }
            else
            {
                LoadLevelGO.GetComponent<LoadLevel>().LoadLevelFunc("Ch_Selection");
            }
        }

        // Same gate, keyed on the heavyweight challenge fighter.
        if (GameModeString_ToChange == "HW_Challenge")
        {
            if (ES2.Exists("MY_Challange_Heavyweight.txt?tag=Name"))
            {
                ResetIcons();
                YourStageInt = 0;
                ES2.Save(GameModeString_ToChange, "Current_GameMode.txt?tag=Name");
                var Current_GameMode = ES2.Load<string>("Current_GameMode.txt?tag=Name");
                CheckGameMode(Current_GameMode);
            }
            else
            {
                LoadLevelGO.GetComponent<LoadLevel>().LoadLevelFunc("Ch_Selection");
            }
        }

        // Same gate, keyed on the Rumble challenge fighter.
        if (GameModeString_ToChange == "Rumble_Challenge")
        {
            if (ES2.Exists("MY_Challange_Rumble.txt?tag=Name"))
            {
                ResetIcons();
                YourStageInt = 0;
                ES2.Save(GameModeString_ToChange, "Current_GameMode.txt?tag=Name");
                var Current_GameMode = ES2.Load<string>("Current_GameMode.txt?tag=Name");
                CheckGameMode(Current_GameMode);
            }
            else
            {
                LoadLevelGO.GetComponent<LoadLevel>().LoadLevelFunc("Ch_Selection");
            }
        }

        // Tournament modes gate on a tournament fighter key that is separate from the challenge
        // key, and fall back to TournamentSelection.
        if (GameModeString_ToChange == "LW_Tournament")
        {
            if (ES2.Exists("MY_Tournament_Lightweight.txt?tag=Name"))
            {
                ResetIcons();
                YourStageInt = 0;
                ES2.Save(GameModeString_ToChange, "Current_GameMode.txt?tag=Name");
                var Current_GameMode = ES2.Load<string>("Current_GameMode.txt?tag=Name");
                CheckGameMode(Current_GameMode);
            }
            else
            {
                LoadLevelGO.GetComponent<LoadLevel>().LoadLevelFunc("TournamentSelection");
            }
        }

        if (GameModeString_ToChange == "MW_Tournament")
        {
            if (ES2.Exists("MY_Tournament_Middleweight.txt?tag=Name"))
            {
                ResetIcons();
                YourStageInt = 0;
                ES2.Save(GameModeString_ToChange, "Current_GameMode.txt?tag=Name");
                var Current_GameMode = ES2.Load<string>("Current_GameMode.txt?tag=Name");
                CheckGameMode(Current_GameMode);
            }
            else
            {
                LoadLevelGO.GetComponent<LoadLevel>().LoadLevelFunc("TournamentSelection");
            }
        }

        if (GameModeString_ToChange == "HW_Tournament")
        {
            if (ES2.Exists("MY_Tournament_Heavyweight.txt?tag=Name"))
            {
                ResetIcons();
                YourStageInt = 0;
                ES2.Save(GameModeString_ToChange, "Current_GameMode.txt?tag=Name");
                var Current_GameMode = ES2.Load<string>("Current_GameMode.txt?tag=Name");
                CheckGameMode(Current_GameMode);
            }
            else
            {
                LoadLevelGO.GetComponent<LoadLevel>().LoadLevelFunc("TournamentSelection");
            }
        }

        if (GameModeString_ToChange == "Rumble_Tournament")
        {
            if (ES2.Exists("MY_Tournament_Rumble.txt?tag=Name"))
            {
                ResetIcons();
                YourStageInt = 0;
                ES2.Save(GameModeString_ToChange, "Current_GameMode.txt?tag=Name");
                var Current_GameMode = ES2.Load<string>("Current_GameMode.txt?tag=Name");
                CheckGameMode(Current_GameMode);
            }
            else
            {
                LoadLevelGO.GetComponent<LoadLevel>().LoadLevelFunc("TournamentSelection");
            }
        }
    }

    /// <summary>
    /// Indexes 0 to 3 directly, so ChallengeImages needs at least four entries.
    /// </summary>
    void ResetIcons()
    {
        ChallengeImages[0].color = Color.gray;
        ChallengeImages[1].color = Color.gray;
        ChallengeImages[2].color = Color.gray;
        ChallengeImages[3].color = Color.gray;
    }

    /// <summary>
    /// Rebuilds the screen for a mode string. Challenge cases rank the full class roster into a
    /// ladder and light buttons up to the saved stage. Tournament cases load the saved opponents,
    /// compute the bracket from stat totals, enable the button for the current round and fill the
    /// name labels. Strings matching no case change nothing.
    /// </summary>
    void CheckGameMode(string GameModeString)
    {
        switch (GameModeString)
        {
            case "LW_Challenge":

                // The saved name is appended to the Fighters folder path. If nothing of type
                // GameObject is found there, YourFighter is null and the replacement loop finds no
                // match.
                YourFighter = Resources.Load("Fighters/" + ES2.Load<string>("MY_Challange_Lightweight.txt?tag=Name")) as GameObject;

                // Refilled from the Awake copy every time, which undoes earlier dummy swaps and
                // tournament loads into this list.
                Challange_Fighters_LW.Clear();
                Challange_Fighters_LW.AddRange(Challange_Fighters_LW_Roster);

                // Each match is removed and the dummy appended, so the count is unchanged and
                // SortFunction ranks the dummy with the rest. The test is Unity object equality,
                // so the roster must hold the same object that Resources.Load returned.
                for (var i = 0; i < Challange_Fighters_LW.Count; i++)
                {
                    if (Challange_Fighters_LW[i] == YourFighter)
                    {
                        Challange_Fighters_LW.RemoveAt(i);
                        Challange_Fighters_LW.Add(DummyFighter_LW);
                    }
                }

                // Must run before the buttons are lit, because StartDelay maps the clicked index
                // into ChallengeSorted_List.
                SortFunction(Challange_Fighters_LW);

                // Without a saved stage, YourStageInt keeps its current value, which is 0 when
                // reached through ChangeGameMode.
                if (ES2.Exists("Challenge_Stage_LW.txt?tag=Stage"))
                    YourStageInt = ES2.Load<int>("Challenge_Stage_LW.txt?tag=Stage");

                // Loops over the class count, so Challenge_Btns_List and Stars_List need at least
                // that many entries. Example at stage 2: buttons 0 and 1 are white with stars;
                // button 2 is white, animated and clickable, with no star; buttons 3 onward are
                // gray at 0.7 alpha, disabled and starless.
                for (var i = 0; i < Challange_Fighters_LW.Count; i++)
                {
                    if (i <= YourStageInt)
                    {
                        Challenge_Btns_List[i].GetComponent<Image>().color = Color.white;
                        // Only the current rung is enabled here. Earlier buttons keep whatever
                        // Button.enabled state they already had.
                        if (i == YourStageInt)
                            Challenge_Btns_List[i].GetComponent<Button>().enabled = true;
                        Challenge_Btns_List[i].GetComponent<Animator>().enabled = false;
                        Stars_List[i].GetComponent<Image>().enabled = true;
                        // Overrides the star and animator just set for the current rung, so passed
                        // rungs keep a star and no animation.
                        if (YourStageInt == i)
                        {
                            Stars_List[i].GetComponent<Image>().enabled = false;
                            Challenge_Btns_List[i].GetComponent<Animator>().enabled = true;
                        }
                    }
                    else
                    {
                        // Later rungs: gray, partly transparent, not animated and not clickable.
                        Challenge_Btns_List[i].GetComponent<Animator>().enabled = false;
                        Challenge_Btns_List[i].GetComponent<Image>().color = new Color(.5f, .5f, .5f, .7f);
                        Challenge_Btns_List[i].GetComponent<Button>().enabled = false;
                        Stars_List[i].GetComponent<Image>().enabled = false;
                    }
                }

                // Lightweight icon. Reached through ChangeGameMode, ResetIcons has already grayed
                // the others.
                ChallengeImages[0].color = Color.white;

                break;
            // Same steps as the lightweight case, using the middleweight roster, dummy and stage
            // key.
            case "MW_Challenge":
                YourFighter = Resources.Load("Fighters/" + ES2.Load<string>("MY_Challange_Middleweight.txt?tag=Name")) as GameObject;

                Challange_Fighters_MW.Clear();
                Challange_Fighters_MW.AddRange(Challange_Fighters_MW_Roster);

                for (var i = 0; i < Challange_Fighters_MW.Count; i++)
                {
                    if (Challange_Fighters_MW[i] == YourFighter)
                    {
                        Challange_Fighters_MW.RemoveAt(i);
                        Challange_Fighters_MW.Add(DummyFighter_MW);
                    }
                }

                SortFunction(Challange_Fighters_MW);

                if (ES2.Exists("Challenge_Stage_MW.txt?tag=Stage"))
                    YourStageInt = ES2.Load<int>("Challenge_Stage_MW.txt?tag=Stage");

                for (var i = 0; i < Challange_Fighters_MW.Count; i++)
                {
                    if (i <= YourStageInt)
                    {
                        Challenge_Btns_List[i].GetComponent<Animator>().enabled = false;
                        Challenge_Btns_List[i].GetComponent<Image>().color = Color.white;
                        if (i == YourStageInt)
                            Challenge_Btns_List[i].GetComponent<Button>().enabled = true;
                        Stars_List[i].GetComponent<Image>().enabled = true;
                        if (YourStageInt == i)
                        {
                            Stars_List[i].GetComponent<Image>().enabled = false;
                            Challenge_Btns_List[i].GetComponent<Animator>().enabled = true;
                        }
                    }
                    else
                    {
                        Challenge_Btns_List[i].GetComponent<Animator>().enabled = false;
                        Challenge_Btns_List[i].GetComponent<Image>().color = new Color(.5f, .5f, .5f, .7f);
                        Challenge_Btns_List[i].GetComponent<Button>().enabled = false;
                        Stars_List[i].GetComponent<Image>().enabled = false;
                    }

                    // Set inside the loop, so with an empty class list this icon is not whitened.
                    ChallengeImages[1].color = Color.white;
                }

                break;
            // Same steps using the heavyweight roster, dummy and stage key. The icon is again set
            // inside the loop.
            case "HW_Challenge":
                YourFighter = Resources.Load("Fighters/" + ES2.Load<string>("MY_Challange_Heavyweight.txt?tag=Name")) as GameObject;

                Challange_Fighters_HW.Clear();
                Challange_Fighters_HW.AddRange(Challange_Fighters_HW_Roster);

                for (var i = 0; i < Challange_Fighters_HW.Count; i++)
                {
                    if (Challange_Fighters_HW[i] == YourFighter)
                    {
                        Challange_Fighters_HW.RemoveAt(i);
                        Challange_Fighters_HW.Add(DummyFighter_HW);
                    }
                }

                SortFunction(Challange_Fighters_HW);

                if (ES2.Exists("Challenge_Stage_HW.txt?tag=Stage"))
                    YourStageInt = ES2.Load<int>("Challenge_Stage_HW.txt?tag=Stage");

                for (var i = 0; i < Challange_Fighters_HW.Count; i++)
                {
                    if (i <= YourStageInt)
                    {
                        Challenge_Btns_List[i].GetComponent<Animator>().enabled = false;
                        Challenge_Btns_List[i].GetComponent<Image>().color = Color.white;
                        if (i == YourStageInt)
                            Challenge_Btns_List[i].GetComponent<Button>().enabled = true;
                        Stars_List[i].GetComponent<Image>().enabled = true;
                        if (YourStageInt == i)
                        {
                            Stars_List[i].GetComponent<Image>().enabled = false;
                            Challenge_Btns_List[i].GetComponent<Animator>().enabled = true;
                        }
                    }
                    else
                    {
                        Challenge_Btns_List[i].GetComponent<Animator>().enabled = false;
                        Challenge_Btns_List[i].GetComponent<Image>().color = new Color(.5f, .5f, .5f, .7f);
                        Challenge_Btns_List[i].GetComponent<Button>().enabled = false;
                        Stars_List[i].GetComponent<Image>().enabled = false;
                    }

                    ChallengeImages[2].color = Color.white;
                }

                break;
            // Same steps using the Rumble roster, dummy and stage key. The icon is again set
            // inside the loop.
            case "Rumble_Challenge":
                YourFighter = Resources.Load("Fighters/" + ES2.Load<string>("MY_Challange_Rumble.txt?tag=Name")) as GameObject;

                Challange_Fighters_Rumble.Clear();
                Challange_Fighters_Rumble.AddRange(Challange_Fighters_Rumble_Roster);

                for (var i = 0; i < Challange_Fighters_Rumble.Count; i++)
                {
                    if (Challange_Fighters_Rumble[i] == YourFighter)
                    {
                        Challange_Fighters_Rumble.RemoveAt(i);
                        Challange_Fighters_Rumble.Add(DummyFighter_Rumble);
                    }
                }

                SortFunction(Challange_Fighters_Rumble);

                if (ES2.Exists("Challenge_Stage_Rumble.txt?tag=Stage"))
                    YourStageInt = ES2.Load<int>("Challenge_Stage_Rumble.txt?tag=Stage");

                for (var i = 0; i < Challange_Fighters_Rumble.Count; i++)
                {
                    if (i <= YourStageInt)
                    {
                        Challenge_Btns_List[i].GetComponent<Animator>().enabled = false;
                        Challenge_Btns_List[i].GetComponent<Image>().color = Color.white;
                        if (i == YourStageInt)
                            Challenge_Btns_List[i].GetComponent<Button>().enabled = true;
                        Stars_List[i].GetComponent<Image>().enabled = true;
                        if (YourStageInt == i)
                        {
                            Stars_List[i].GetComponent<Image>().enabled = false;
                            Challenge_Btns_List[i].GetComponent<Animator>().enabled = true;
                        }
                    }
                    else
                    {
                        Challenge_Btns_List[i].GetComponent<Animator>().enabled = false;
                        Challenge_Btns_List[i].GetComponent<Image>().color = new Color(.5f, .5f, .5f, .7f);
                        Challenge_Btns_List[i].GetComponent<Button>().enabled = false;
                        Stars_List[i].GetComponent<Image>().enabled = false;
                    }

                    ChallengeImages[3].color = Color.white;
                }

                break;

            // In tournament cases the class list is filled from saved opponents rather than from
            // the roster, and all three stage lists are rebuilt from empty.
            case "LW_Tournament":
                Debug.Log("YEH TOURNAMENT");
                Challange_Fighters_LW.Clear();
                Tournament_Stage1_List.Clear();
                Tournament_Stage2_List.Clear();
                Tournament_Stage3_List.Clear();

                // Read before the bracket is built. It decides which buttons and which rounds of
                // names are shown later in this case.
                if (ES2.Exists("Tournament_Stage_LW.txt?tag=Stage"))
                    YourStageInt = ES2.Load<int>("Tournament_Stage_LW.txt?tag=Stage");

                // Unlike the challenge cases, YourFighter is used right away, so a saved name with
                // no prefab makes the GetComponent calls below fail.
                YourFighter = Resources.Load("Fighters/" + ES2.Load<string>("MY_Tournament_Lightweight.txt?tag=Name")) as GameObject;
                Debug.Log(YourFighter.GetComponent<FighterStats>().Surname);
                Debug.Log(YourFighter.GetComponent<FighterStats>().Surname);
                // Slot 0 shows the prefab surname. If the fighter carries any of the three
                // customize flags, a surname saved under its Name key replaces it; all three flags
                // load the same key.
                Tournament_Stage1_Names[0].text = YourFighter.GetComponent<FighterStats>().Surname;
                if (YourFighter.GetComponent<FighterStats>().Your_Customize_Fighter_LW)
                    Tournament_Stage1_Names[0].text = ES2.Load<string>(YourFighter.GetComponent<FighterStats>().Name + ".txt?tag=Surname");
                if (YourFighter.GetComponent<FighterStats>().Your_Customize_Fighter_MW)
                    Tournament_Stage1_Names[0].text = ES2.Load<string>(YourFighter.GetComponent<FighterStats>().Name + ".txt?tag=Surname");
                if (YourFighter.GetComponent<FighterStats>().Your_Customize_Fighter_HW)
                    Tournament_Stage1_Names[0].text = ES2.Load<string>(YourFighter.GetComponent<FighterStats>().Name + ".txt?tag=Surname");

                // Reads up to seven opponents from the keys Name1 to Name7, skipping any that are
                // missing. The bracket below reads indices up to 6, so all seven must exist.
                for (var i = 0; i < 7; i++)
                    if (ES2.Exists(
                        "MY_Tournament_Lightweight_Opponents.txt?tag=Name" + (i + 1)))
                        Challange_Fighters_LW.Add(Resources.Load(
                                                      "Fighters/" + ES2.Load<string>(
                                                          "MY_Tournament_Lightweight_Opponents.txt?tag=Name" +
                                                          (i + 1))) as GameObject
                        );

                // Swaps the player's fighter for the dummy as in the challenge cases. It writes
                // the surname at index i to label i + 1, after slot 0, which is used for the
                // player.
                for (var i = 0; i < Challange_Fighters_LW.Count; i++)
                {
                    if (Challange_Fighters_LW[i] == YourFighter)
                    {
                        Challange_Fighters_LW.RemoveAt(i);
                        Challange_Fighters_LW.Add(DummyFighter_LW);
                    }

                    Tournament_Stage1_Names[i + 1].text = Challange_Fighters_LW[i].GetComponent<FighterStats>().Surname;
                }

                // Round 1 list: the player at 0, then opponents at 1 to 7. StartDelay takes index
                // 1, the first loaded opponent, as the round-1 opponent.
                Tournament_Stage1_List.Add(YourFighter);

                // Copies the class list in its post-swap order, so the dummy sits wherever the
                // swap left it.
                for (var i = 0; i < Challange_Fighters_LW.Count; i++) Tournament_Stage1_List.Add(Challange_Fighters_LW[i]);

                // Round 2 list: the player first, then the winners of opponents 1 v 2, 3 v 4 and 5
                // v 6, appended by ClacWhoWin in that order. Opponent 0 meets the player and is
                // not paired here.
                Tournament_Stage2_List.Add(YourFighter);
                // Example: totals 240 against 255 put opponent 2 at Stage2_List index 1. That
                // fighter becomes the player's round-2 opponent.
                ClacWhoWin(Challange_Fighters_LW[1].GetComponent<FighterStats>(),
                    Challange_Fighters_LW[2].GetComponent<FighterStats>());
                ClacWhoWin(Challange_Fighters_LW[3].GetComponent<FighterStats>(),
                    Challange_Fighters_LW[4].GetComponent<FighterStats>());
                ClacWhoWin(Challange_Fighters_LW[5].GetComponent<FighterStats>(),
                    Challange_Fighters_LW[6].GetComponent<FighterStats>());

                // Round 3 list: the player first, then the stronger of Stage2_List[2] and
                // Stage2_List[3]. The winner at Stage2_List[1] faces the player in round 2 and
                // does not enter this comparison.
                Tournament_Stage3_List.Add(YourFighter);
                // Strict comparison, so on equal totals Stage2_List[3] goes through. The bracket
                // is recomputed from current stats on each call, not read from storage.
                if (Tournament_Stage2_List[2].GetComponent<FighterStats>().Power +
                    Tournament_Stage2_List[2].GetComponent<FighterStats>().Stamina +
                    Tournament_Stage2_List[2].GetComponent<FighterStats>().Health +
                    Tournament_Stage2_List[2].GetComponent<FighterStats>().Speed +
                    Tournament_Stage2_List[2].GetComponent<FighterStats>().Defense >
                    Tournament_Stage2_List[3].GetComponent<FighterStats>().Power +
                    Tournament_Stage2_List[3].GetComponent<FighterStats>().Stamina +
                    Tournament_Stage2_List[3].GetComponent<FighterStats>().Health +
                    Tournament_Stage2_List[3].GetComponent<FighterStats>().Speed +
                    Tournament_Stage2_List[3].GetComponent<FighterStats>().Defense)
                    Tournament_Stage3_List.Add(Tournament_Stage2_List[2]);
                else
                    Tournament_Stage3_List.Add(Tournament_Stage2_List[3]);

                // Dims buttons 0 to 2 before the current round's button is lit. Button 2 is also
                // set active there.
                ResetBtns();
                // Round 0: only the first button is clickable, animated and fully white.
                if (YourStageInt == 0)
                {
                    Challenge_Btns_List[0].SetActive(true);
                    Challenge_Btns_List[0].GetComponent<Button>().enabled = true;
                    Challenge_Btns_List[0].GetComponent<Animator>().enabled = true;
                    Challenge_Btns_List[0].GetComponent<Image>().color = Color.white;
                }

                // Round 1: button 0 stays visible but disabled, at the dimmed color from
                // ResetBtns, and button 1 becomes the live one.
                if (YourStageInt == 1)
                {
                    Challenge_Btns_List[0].SetActive(true);
                    Challenge_Btns_List[0].GetComponent<Button>().enabled = false;
                    Challenge_Btns_List[1].SetActive(true);
                    Challenge_Btns_List[1].GetComponent<Button>().enabled = true;
                    Challenge_Btns_List[1].GetComponent<Animator>().enabled = true;
                    Challenge_Btns_List[1].GetComponent<Image>().color = Color.white;
                }

                // Round 2: buttons 0 and 1 are disabled and button 2 is live. A stage above 2
                // leaves every button disabled.
                if (YourStageInt == 2)
                {
                    Challenge_Btns_List[0].SetActive(true);
                    Challenge_Btns_List[0].GetComponent<Button>().enabled = false;
                    Challenge_Btns_List[1].SetActive(true);
                    Challenge_Btns_List[1].GetComponent<Button>().enabled = false;
                    Challenge_Btns_List[2].SetActive(true);
                    Challenge_Btns_List[2].GetComponent<Button>().enabled = true;
                    Challenge_Btns_List[2].GetComponent<Animator>().enabled = true;
                    Challenge_Btns_List[2].GetComponent<Image>().color = Color.white;
                }

                // Runs after all three stage lists are complete, because it reads Stage2_List and
                // Stage3_List by index.
                CalcNames();
                // Lightweight icon; ChallengeImages index 0.
                ChallengeImages[0].color = Color.white;

                break;

            // Same bracket build as the lightweight tournament, using the middleweight opponents,
            // dummy, stage key and icon 1.
            case "MW_Tournament":
                Challange_Fighters_MW.Clear();
                Tournament_Stage1_List.Clear();
                Tournament_Stage2_List.Clear();
                Tournament_Stage3_List.Clear();
                Debug.Log("Middleweight TOURNAMENT");

                if (ES2.Exists("Tournament_Stage_MW.txt?tag=Stage"))
                    YourStageInt = ES2.Load<int>("Tournament_Stage_MW.txt?tag=Stage");

                YourFighter = Resources.Load("Fighters/" + ES2.Load<string>("MY_Tournament_Middleweight.txt?tag=Name")) as GameObject;
                Debug.Log(YourFighter.GetComponent<FighterStats>().ShownName);
                Debug.Log(YourFighter.GetComponent<FighterStats>().Name);
                Tournament_Stage1_Names[0].text = YourFighter.GetComponent<FighterStats>().Surname;
                if (YourFighter.GetComponent<FighterStats>().Your_Customize_Fighter_LW)
                    Tournament_Stage1_Names[0].text = ES2.Load<string>(YourFighter.GetComponent<FighterStats>().Name + ".txt?tag=Surname");
                if (YourFighter.GetComponent<FighterStats>().Your_Customize_Fighter_MW)
                    Tournament_Stage1_Names[0].text = ES2.Load<string>(YourFighter.GetComponent<FighterStats>().Name + ".txt?tag=Surname");
                if (YourFighter.GetComponent<FighterStats>().Your_Customize_Fighter_HW)
                    Tournament_Stage1_Names[0].text = ES2.Load<string>(YourFighter.GetComponent<FighterStats>().Name + ".txt?tag=Surname");


                // Reads the middleweight opponent keys Name1 to Name7. All seven are again needed
                // for the pairings below.
                for (var i = 0; i < 7; i++)
                    if (ES2.Exists(
                        "MY_Tournament_Middleweight_Opponents.txt?tag=Name" + (i + 1)))
                        Challange_Fighters_MW.Add(Resources.Load(
                                                      "Fighters/" + ES2.Load<string>(
                                                          "MY_Tournament_Middleweight_Opponents.txt?tag=Name" +
                                                          (i + 1))) as GameObject
                        );

                for (var i = 0; i < Challange_Fighters_MW.Count; i++)
                {
                    if (Challange_Fighters_MW[i] == YourFighter)
                    {
                        Challange_Fighters_MW.RemoveAt(i);
                        Challange_Fighters_MW.Add(DummyFighter_MW);
                    }

                    Tournament_Stage1_Names[i + 1].text = Challange_Fighters_MW[i].GetComponent<FighterStats>().Surname;
                }

                Tournament_Stage1_List.Add(YourFighter);

                for (var i = 0; i < Challange_Fighters_MW.Count; i++) Tournament_Stage1_List.Add(Challange_Fighters_MW[i]);

                Tournament_Stage2_List.Add(YourFighter);
                ClacWhoWin(Challange_Fighters_MW[1].GetComponent<FighterStats>(),
                    Challange_Fighters_MW[2].GetComponent<FighterStats>());
                ClacWhoWin(Challange_Fighters_MW[3].GetComponent<FighterStats>(),
                    Challange_Fighters_MW[4].GetComponent<FighterStats>());
                ClacWhoWin(Challange_Fighters_MW[5].GetComponent<FighterStats>(),
                    Challange_Fighters_MW[6].GetComponent<FighterStats>());

                Tournament_Stage3_List.Add(YourFighter);
                // Same strict comparison: a tie sends Stage2_List[3] to the final.
                if (Tournament_Stage2_List[2].GetComponent<FighterStats>().Power +
                    Tournament_Stage2_List[2].GetComponent<FighterStats>().Stamina +
                    Tournament_Stage2_List[2].GetComponent<FighterStats>().Health +
                    Tournament_Stage2_List[2].GetComponent<FighterStats>().Speed +
                    Tournament_Stage2_List[2].GetComponent<FighterStats>().Defense >
                    Tournament_Stage2_List[3].GetComponent<FighterStats>().Power +
                    Tournament_Stage2_List[3].GetComponent<FighterStats>().Stamina +
                    Tournament_Stage2_List[3].GetComponent<FighterStats>().Health +
                    Tournament_Stage2_List[3].GetComponent<FighterStats>().Speed +
                    Tournament_Stage2_List[3].GetComponent<FighterStats>().Defense)
                    Tournament_Stage3_List.Add(Tournament_Stage2_List[2]);
                else
                    Tournament_Stage3_List.Add(Tournament_Stage2_List[3]);

                ResetBtns();
                if (YourStageInt == 0)
                {
                    Challenge_Btns_List[0].SetActive(true);
                    Challenge_Btns_List[0].GetComponent<Button>().enabled = true;
                    Challenge_Btns_List[0].GetComponent<Animator>().enabled = true;
                    Challenge_Btns_List[0].GetComponent<Image>().color = Color.white;
                }

                if (YourStageInt == 1)
                {
                    Challenge_Btns_List[0].SetActive(true);
                    Challenge_Btns_List[0].GetComponent<Button>().enabled = false;
                    Challenge_Btns_List[1].SetActive(true);
                    Challenge_Btns_List[1].GetComponent<Button>().enabled = true;
                    Challenge_Btns_List[1].GetComponent<Animator>().enabled = true;
                    Challenge_Btns_List[1].GetComponent<Image>().color = Color.white;
                }

                if (YourStageInt == 2)
                {
                    Challenge_Btns_List[0].SetActive(true);
                    Challenge_Btns_List[0].GetComponent<Button>().enabled = false;
                    Challenge_Btns_List[1].SetActive(true);
                    Challenge_Btns_List[1].GetComponent<Button>().enabled = false;
                    Challenge_Btns_List[2].SetActive(true);
                    Challenge_Btns_List[2].GetComponent<Button>().enabled = true;
                    Challenge_Btns_List[2].GetComponent<Animator>().enabled = true;
                    Challenge_Btns_List[2].GetComponent<Image>().color = Color.white;
                }

                CalcNames();
                ChallengeImages[1].color = Color.white;


                break;

            // Same bracket build using the heavyweight opponents, dummy, stage key and icon 2.
            case "HW_Tournament":
                Challange_Fighters_HW.Clear();
                Tournament_Stage1_List.Clear();
                Tournament_Stage2_List.Clear();
                Tournament_Stage3_List.Clear();
                Debug.Log("HeavyWeight TOURNAMENT");
                if (ES2.Exists("Tournament_Stage_HW.txt?tag=Stage"))
                    YourStageInt = ES2.Load<int>("Tournament_Stage_HW.txt?tag=Stage");

                YourFighter = Resources.Load("Fighters/" + ES2.Load<string>("MY_Tournament_Heavyweight.txt?tag=Name")) as GameObject;
                Debug.Log(YourFighter.GetComponent<FighterStats>().ShownName);
                Debug.Log(YourFighter.GetComponent<FighterStats>().Name);
                Tournament_Stage1_Names[0].text = YourFighter.GetComponent<FighterStats>().Surname;
                if (YourFighter.GetComponent<FighterStats>().Your_Customize_Fighter_LW)
                    Tournament_Stage1_Names[0].text = ES2.Load<string>(YourFighter.GetComponent<FighterStats>().Name + ".txt?tag=Surname");
                if (YourFighter.GetComponent<FighterStats>().Your_Customize_Fighter_MW)
                    Tournament_Stage1_Names[0].text = ES2.Load<string>(YourFighter.GetComponent<FighterStats>().Name + ".txt?tag=Surname");
                if (YourFighter.GetComponent<FighterStats>().Your_Customize_Fighter_HW)
                    Tournament_Stage1_Names[0].text = ES2.Load<string>(YourFighter.GetComponent<FighterStats>().Name + ".txt?tag=Surname");


                for (var i = 0; i < 7; i++)
                    if (ES2.Exists(
                        "MY_Tournament_Heavyweight_Opponents.txt?tag=Name" + (i + 1)))
                        Challange_Fighters_HW.Add(Resources.Load(
                                                      "Fighters/" + ES2.Load<string>(
                                                          "MY_Tournament_Heavyweight_Opponents.txt?tag=Name" +
                                                          (i + 1))) as GameObject
                        );

                for (var i = 0; i < Challange_Fighters_HW.Count; i++)
                {
                    if (Challange_Fighters_HW[i] == YourFighter)
                    {
                        Challange_Fighters_HW.RemoveAt(i);
                        Challange_Fighters_HW.Add(DummyFighter_HW);
                    }

                    Tournament_Stage1_Names[i + 1].text = Challange_Fighters_HW[i].GetComponent<FighterStats>().Surname;
                }

                Tournament_Stage1_List.Add(YourFighter);

                for (var i = 0; i < Challange_Fighters_HW.Count; i++) Tournament_Stage1_List.Add(Challange_Fighters_HW[i]);

                Tournament_Stage2_List.Add(YourFighter);
                ClacWhoWin(Challange_Fighters_HW[1].GetComponent<FighterStats>(),
                    Challange_Fighters_HW[2].GetComponent<FighterStats>());
                ClacWhoWin(Challange_Fighters_HW[3].GetComponent<FighterStats>(),
                    Challange_Fighters_HW[4].GetComponent<FighterStats>());
                ClacWhoWin(Challange_Fighters_HW[5].GetComponent<FighterStats>(),
                    Challange_Fighters_HW[6].GetComponent<FighterStats>());

                Tournament_Stage3_List.Add(YourFighter);
                if (Tournament_Stage2_List[2].GetComponent<FighterStats>().Power +
                    Tournament_Stage2_List[2].GetComponent<FighterStats>().Stamina +
                    Tournament_Stage2_List[2].GetComponent<FighterStats>().Health +
                    Tournament_Stage2_List[2].GetComponent<FighterStats>().Speed +
                    Tournament_Stage2_List[2].GetComponent<FighterStats>().Defense >
                    Tournament_Stage2_List[3].GetComponent<FighterStats>().Power +
                    Tournament_Stage2_List[3].GetComponent<FighterStats>().Stamina +
                    Tournament_Stage2_List[3].GetComponent<FighterStats>().Health +
                    Tournament_Stage2_List[3].GetComponent<FighterStats>().Speed +
                    Tournament_Stage2_List[3].GetComponent<FighterStats>().Defense)
                    Tournament_Stage3_List.Add(Tournament_Stage2_List[2]);
                else
                    Tournament_Stage3_List.Add(Tournament_Stage2_List[3]);

                ResetBtns();
                if (YourStageInt == 0)
                {
                    Challenge_Btns_List[0].SetActive(true);
                    Challenge_Btns_List[0].GetComponent<Button>().enabled = true;
                    Challenge_Btns_List[0].GetComponent<Animator>().enabled = true;
                    Challenge_Btns_List[0].GetComponent<Image>().color = Color.white;
                }

                if (YourStageInt == 1)
                {
                    Challenge_Btns_List[0].SetActive(true);
                    Challenge_Btns_List[0].GetComponent<Button>().enabled = false;
                    Challenge_Btns_List[1].SetActive(true);
                    Challenge_Btns_List[1].GetComponent<Button>().enabled = true;
                    Challenge_Btns_List[1].GetComponent<Animator>().enabled = true;
                    Challenge_Btns_List[1].GetComponent<Image>().color = Color.white;
                }

                if (YourStageInt == 2)
                {
                    Challenge_Btns_List[0].SetActive(true);
                    Challenge_Btns_List[0].GetComponent<Button>().enabled = false;
                    Challenge_Btns_List[1].SetActive(true);
                    Challenge_Btns_List[1].GetComponent<Button>().enabled = false;
                    Challenge_Btns_List[2].SetActive(true);
                    Challenge_Btns_List[2].GetComponent<Button>().enabled = true;
                    Challenge_Btns_List[2].GetComponent<Animator>().enabled = true;
                    Challenge_Btns_List[2].GetComponent<Image>().color = Color.white;
                }

                Debug.Log(YourFighter.GetComponent<FighterStats>().ShownName);
                Debug.Log(YourFighter.GetComponent<FighterStats>().Name);
                CalcNames();
                ChallengeImages[2].color = Color.white;

                break;

            // Same bracket build using the Rumble opponents, dummy, stage key and icon 3.
            case "Rumble_Tournament":
                Challange_Fighters_Rumble.Clear();
                Tournament_Stage1_List.Clear();
                Tournament_Stage2_List.Clear();
                Tournament_Stage3_List.Clear();

                if (ES2.Exists("Tournament_Stage_Rumble.txt?tag=Stage"))
                    YourStageInt = ES2.Load<int>("Tournament_Stage_Rumble.txt?tag=Stage");

                YourFighter = Resources.Load("Fighters/" + ES2.Load<string>("MY_Tournament_Rumble.txt?tag=Name")) as GameObject;
                Tournament_Stage1_Names[0].text = YourFighter.GetComponent<FighterStats>().Surname;
                if (YourFighter.GetComponent<FighterStats>().Your_Customize_Fighter_LW)
                    Tournament_Stage1_Names[0].text = ES2.Load<string>(YourFighter.GetComponent<FighterStats>().Name + ".txt?tag=Surname");
                if (YourFighter.GetComponent<FighterStats>().Your_Customize_Fighter_MW)
                    Tournament_Stage1_Names[0].text = ES2.Load<string>(YourFighter.GetComponent<FighterStats>().Name + ".txt?tag=Surname");
                if (YourFighter.GetComponent<FighterStats>().Your_Customize_Fighter_HW)
                    Tournament_Stage1_Names[0].text = ES2.Load<string>(YourFighter.GetComponent<FighterStats>().Name + ".txt?tag=Surname");

                for (var i = 0; i < 7; i++)
                    if (ES2.Exists(
                        "MY_Tournament_Rumble_Opponents.txt?tag=Name" + (i + 1)))
                        Challange_Fighters_Rumble.Add(Resources.Load(
                                                          "Fighters/" + ES2.Load<string>(
                                                              "MY_Tournament_Rumble_Opponents.txt?tag=Name" +
                                                              (i + 1))) as GameObject
                        );

                for (var i = 0; i < Challange_Fighters_Rumble.Count; i++)
                {
                    if (Challange_Fighters_Rumble[i] == YourFighter)
                    {
                        Challange_Fighters_Rumble.RemoveAt(i);
                        Challange_Fighters_Rumble.Add(DummyFighter_Rumble);
                    }

                    Tournament_Stage1_Names[i + 1].text = Challange_Fighters_Rumble[i].GetComponent<FighterStats>().Surname;
                }

                Tournament_Stage1_List.Add(YourFighter);
                for (var i = 0; i < Challange_Fighters_Rumble.Count; i++) Tournament_Stage1_List.Add(Challange_Fighters_Rumble[i]);
                Tournament_Stage2_List.Add(YourFighter);
                ClacWhoWin(Challange_Fighters_Rumble[1].GetComponent<FighterStats>(),
                    Challange_Fighters_Rumble[2].GetComponent<FighterStats>());
                ClacWhoWin(Challange_Fighters_Rumble[3].GetComponent<FighterStats>(),
                    Challange_Fighters_Rumble[4].GetComponent<FighterStats>());
                ClacWhoWin(Challange_Fighters_Rumble[5].GetComponent<FighterStats>(),
                    Challange_Fighters_Rumble[6].GetComponent<FighterStats>());

                Tournament_Stage3_List.Add(YourFighter);
                // Same strict comparison: a tie sends Stage2_List[3] to the final.
                if (Tournament_Stage2_List[2].GetComponent<FighterStats>().Power +
                    Tournament_Stage2_List[2].GetComponent<FighterStats>().Stamina +
                    Tournament_Stage2_List[2].GetComponent<FighterStats>().Health +
                    Tournament_Stage2_List[2].GetComponent<FighterStats>().Speed +
                    Tournament_Stage2_List[2].GetComponent<FighterStats>().Defense >
                    Tournament_Stage2_List[3].GetComponent<FighterStats>().Power +
                    Tournament_Stage2_List[3].GetComponent<FighterStats>().Stamina +
                    Tournament_Stage2_List[3].GetComponent<FighterStats>().Health +
                    Tournament_Stage2_List[3].GetComponent<FighterStats>().Speed +
                    Tournament_Stage2_List[3].GetComponent<FighterStats>().Defense)
                    Tournament_Stage3_List.Add(Tournament_Stage2_List[2]);
                else
                    Tournament_Stage3_List.Add(Tournament_Stage2_List[3]);

                ResetBtns();
                if (YourStageInt == 0)
                {
                    Challenge_Btns_List[0].SetActive(true);
                    Challenge_Btns_List[0].GetComponent<Button>().enabled = true;
                    Challenge_Btns_List[0].GetComponent<Animator>().enabled = true;
                    Challenge_Btns_List[0].GetComponent<Image>().color = Color.white;
                }

                if (YourStageInt == 1)
                {
                    Challenge_Btns_List[0].SetActive(true);
                    Challenge_Btns_List[0].GetComponent<Button>().enabled = false;
                    Challenge_Btns_List[1].SetActive(true);
                    Challenge_Btns_List[1].GetComponent<Button>().enabled = true;
                    Challenge_Btns_List[1].GetComponent<Animator>().enabled = true;
                    Challenge_Btns_List[1].GetComponent<Image>().color = Color.white;
                }

                if (YourStageInt == 2)
                {
                    Challenge_Btns_List[0].SetActive(true);
                    Challenge_Btns_List[0].GetComponent<Button>().enabled = false;
                    Challenge_Btns_List[1].SetActive(true);
                    Challenge_Btns_List[1].GetComponent<Button>().enabled = false;
                    Challenge_Btns_List[2].SetActive(true);
                    Challenge_Btns_List[2].GetComponent<Button>().enabled = true;
                    Challenge_Btns_List[2].GetComponent<Animator>().enabled = true;
                    Challenge_Btns_List[2].GetComponent<Image>().color = Color.white;
                }

                CalcNames();
                ChallengeImages[3].color = Color.white;
                break;
        }
    }

    /// <summary>
    /// Puts buttons 0 to 2 into a disabled, unanimated, half-transparent white state. Only button 2
    /// is set active here; CheckGameMode activates buttons 0 and 1 per round.
    /// </summary>
    void ResetBtns()
    {
        Challenge_Btns_List[0].GetComponent<Button>().enabled = false;
        Challenge_Btns_List[0].GetComponent<Animator>().enabled = false;
        Challenge_Btns_List[0].GetComponent<Image>().color = new Color(1, 1, 1, .5f);
        Challenge_Btns_List[0].GetComponent<Button>().enabled = false;
        Challenge_Btns_List[1].GetComponent<Button>().enabled = false;
        Challenge_Btns_List[1].GetComponent<Animator>().enabled = false;
        Challenge_Btns_List[1].GetComponent<Image>().color = new Color(1, 1, 1, .5f);
        Challenge_Btns_List[1].GetComponent<Button>().enabled = false;
        Challenge_Btns_List[2].SetActive(true);
        Challenge_Btns_List[2].GetComponent<Button>().enabled = false;
        Challenge_Btns_List[2].GetComponent<Animator>().enabled = false;
        Challenge_Btns_List[2].GetComponent<Image>().color = new Color(1, 1, 1, .5f);
    }

    /// <summary>
    /// Fills the round-2 and round-3 labels. All are set to "-" first, and then only rounds the
    /// player has reached are filled from the stage lists. Stage 0 shows dashes in both rounds,
    /// stage 1 fills round 2, and stage 2 fills both.
    /// </summary>
    void CalcNames()
    {
        // Resetting first clears names left from a previous mode or round.
        for (var i = 0; i < Tournament_Stage2_Names.Count; i++) Tournament_Stage2_Names[i].text = "-";

        for (var i = 0; i < Tournament_Stage3_Names.Count; i++) Tournament_Stage3_Names[i].text = "-";
        // Indexes Stage2_List by label position, so there must be no more Stage2 labels than that
        // list's four entries.
        if (YourStageInt >= 1)
            for (var i = 0; i < Tournament_Stage2_Names.Count; i++)
            {
                Tournament_Stage2_Names[i].text = Tournament_Stage2_List[i].GetComponent<FighterStats>().Surname;
                // Any customize flag on entry i sends the saved surname into slot 0, the player's
                // label.
                if (Tournament_Stage2_List[i].GetComponent<FighterStats>().Your_Customize_Fighter_LW)
                    Tournament_Stage2_Names[0].text = ES2.Load<string>(Tournament_Stage2_List[i].GetComponent<FighterStats>().Name + ".txt?tag=Surname");
                if (Tournament_Stage2_List[i].GetComponent<FighterStats>().Your_Customize_Fighter_MW)
                    Tournament_Stage2_Names[0].text = ES2.Load<string>(Tournament_Stage2_List[i].GetComponent<FighterStats>().Name + ".txt?tag=Surname");
                if (Tournament_Stage2_List[i].GetComponent<FighterStats>().Your_Customize_Fighter_HW)
                    Tournament_Stage2_Names[0].text = ES2.Load<string>(Tournament_Stage2_List[i].GetComponent<FighterStats>().Name + ".txt?tag=Surname");
            }

        // Stage3_List holds two fighters, the player and one finalist, so at most two Stage3
        // labels can be filled.
        if (YourStageInt == 2)
            for (var i = 0; i < Tournament_Stage3_Names.Count; i++)
            {
                Tournament_Stage3_Names[i].text = Tournament_Stage3_List[i].GetComponent<FighterStats>().Surname;
                if (Tournament_Stage3_List[i].GetComponent<FighterStats>().Your_Customize_Fighter_LW)
                    Tournament_Stage3_Names[0].text = ES2.Load<string>(Tournament_Stage3_List[i].GetComponent<FighterStats>().Name + ".txt?tag=Surname");
                if (Tournament_Stage3_List[i].GetComponent<FighterStats>().Your_Customize_Fighter_MW)
                    Tournament_Stage3_Names[0].text = ES2.Load<string>(Tournament_Stage3_List[i].GetComponent<FighterStats>().Name + ".txt?tag=Surname");
                if (Tournament_Stage3_List[i].GetComponent<FighterStats>().Your_Customize_Fighter_HW)
                    Tournament_Stage3_Names[0].text = ES2.Load<string>(Tournament_Stage3_List[i].GetComponent<FighterStats>().Name + ".txt?tag=Surname");
            }
    }

    /// <summary>
    /// Appends the fighter with the larger stat total to Tournament_Stage2_List. Callers rely on
    /// the order of appends to place the three winners at indices 1, 2 and 3.
    /// </summary>
    void ClacWhoWin(FighterStats Opponent1, FighterStats Opponent2)
    {
        // Strict greater-than: on a tie, for example 260 against 260, Opponent2 advances.
        if (Opponent1.Power + Opponent1.Speed + Opponent1.Health + Opponent1.Defense + Opponent1.Stamina > Opponent2.Power +
            Opponent2.Speed + Opponent2.Health + Opponent2.Defense + Opponent2.Stamina)
            Tournament_Stage2_List.Add(Opponent1.gameObject);
        else
            Tournament_Stage2_List.Add(Opponent2.gameObject);
    }

    /// <summary>
    /// Deletes the saved fighter name and stage for the current mode. The next ChangeGameMode to
    /// that mode then opens the selection scene, and a later pick starts at stage 0. Only these two
    /// keys per mode are deleted; tournament opponent keys and the saved mode itself stay.
    /// </summary>
    public void Reset_Challenge()
    {
        // A mode string matching no case deletes nothing.
        var Current_GameMode = ES2.Load<string>("Current_GameMode.txt?tag=Name");
        switch (Current_GameMode)
        {
            case "LW_Challenge":
                ES2.Delete("MY_Challange_Lightweight.txt?tag=Name");
                ES2.Delete("Challenge_Stage_LW.txt?tag=Stage");
                break;
            case "MW_Challenge":
                ES2.Delete("MY_Challange_Middleweight.txt?tag=Name");
                ES2.Delete("Challenge_Stage_MW.txt?tag=Stage");
                break;
            case "HW_Challenge":
                ES2.Delete("MY_Challange_Heavyweight.txt?tag=Name");
                ES2.Delete("Challenge_Stage_HW.txt?tag=Stage");
                break;
            case "Rumble_Challenge":
                ES2.Delete("Challenge_Stage_Rumble.txt?tag=Stage");
                ES2.Delete("MY_Challange_Rumble.txt?tag=Name");
                break;
            // Tournament cases delete the tournament fighter and stage keys, leaving the challenge
            // keys for the same class untouched.
            case "LW_Tournament":
                ES2.Delete("MY_Tournament_Lightweight.txt?tag=Name");
                ES2.Delete("Tournament_Stage_LW.txt?tag=Stage");
                break;
            case "MW_Tournament":
                ES2.Delete("MY_Tournament_Middleweight.txt?tag=Name");
                ES2.Delete("Tournament_Stage_MW.txt?tag=Stage");
                break;
            case "HW_Tournament":
                ES2.Delete("MY_Tournament_Heavyweight.txt?tag=Name");
                ES2.Delete("Tournament_Stage_HW.txt?tag=Stage");
                break;
            case "Rumble_Tournament":
                ES2.Delete("Tournament_Stage_Rumble.txt?tag=Stage");
                ES2.Delete("MY_Tournament_Rumble.txt?tag=Name");
                break;
        }
    }
}

/*
 * Drives a two-fighter selection screen. Start builds the fighter and glove lists from Resources,
 * then reads the saved game mode and hands it to CheckGameMode. In quick fight, the last two saved
 * fighter names are restored, and each side then steps through its own list with the swipe
 * methods. Challenge, tournament and multiplayer modes instead instantiate saved fighters and
 * rescale the opponent's stats. CreatePlayer1 and CreatePlayer2 do the shared work: they fill the
 * stat texts, flags and weight-class images, swap a freshly built model under the player anchor
 * and save the shown fighter's name. In the scaled modes CreatePlayer1 must run first, because the
 * opponent is sized against TotalStrengthPlayer1, and all persistence goes through ES2 tag queries
 * and ObscuredPrefs keys.
 */
using System.Collections.Generic;
using System.Text.RegularExpressions;
using UnityEngine;
using UnityEngine.UI;
using System;
using CodeStage.AntiCheat.ObscuredTypes;

/// <summary>
/// Sits on a GameObject that also carries LoadCustomPlayers and CountryStrings, and optionally
/// LoadSpecialAbilities. Start and the CreatePlayer methods fetch these with GetComponent, so they
/// must be on the same object.
/// </summary>
public class SelectionScene : MonoBehaviour
{
    /// <summary>
    /// Set on the component rather than derived from the mode string. When true,
    /// ShowFighters_QuickFight takes the saved-opponent branch and CreatePlayer2 rerolls the
    /// opponent's stats. Both sides then also take their flags from country codes in the save
    /// files.
    /// </summary>
    public bool MultiplayerBool;
    /// <summary>
    /// Scene anchors that each shown model is parented under. CreatePlayer1 and CreatePlayer2 scale
    /// them by fighter height and need an Animator on them to rebind.
    /// </summary>
    public GameObject Player1GO;
    public GameObject Player2GO;
    public Text Player1Name;
    public Text Player1SurName;
    public Text Player1Power;
    public Text Player1Health;
    public Text Player1Speed;
    public Text Player1Stamina;
    public Text Player1Defence;
    public Text Player1TotalStrength;
    public Text Player1Country;
	public Text Player1Style;
    public Image Player1WeightClassImage;
    public Image Player1FlagImage;
    /// <summary>
    /// Stats component of the fighter currently shown for Player 1, reassigned by every
    /// CreatePlayer1 call and read again by later steps of that call.
    /// </summary>
    public FighterStats Script_Prefab_Player1; //Script On Xtra fighters
    /// <summary>
    /// Every prefab found under Resources/Fighters, filled in Start. Its glove names feed
    /// UsedClothes, and its QuickFight fighters feed both swipe lists in this order.
    /// </summary>
    public List<GameObject> AllFighters = new List<GameObject>();
    /// <summary>
    /// The list Player 1 cycles through. Start removes from it any entry matching one of
    /// LoadCustomPlayers' available fighters unless that entry is flagged YourFighter.
    /// </summary>
    public List<GameObject> Light_Weight_list = new List<GameObject>();
    /// <summary>
    /// The list Player 2 cycles through. It gets the same QuickFight fighters but skips the removal
    /// pass, so it can hold entries Player 1 cannot reach.
    /// </summary>
    public List<GameObject> Light_Weight_list_Player2 = new List<GameObject>();
//P1	
    public int Player1Counter;
    /// <summary>
    /// Model built by the last CreatePlayer1 call. It is destroyed before the next one is built, so
    /// each call leaves one Player 1 model under the anchor.
    /// </summary>
    public GameObject PreviousPlayer1GO;
    public Text Player2Name;
    public Text Player2SurName;
    public Text Player2Power;
    public Text Player2Health;
    public Text Player2Speed;
    public Text Player2Stamina;
    public Text Player2Defence;
    public Text Player2TotalStrength;
    public Text Player2Country;
	public Text Player2Style;
    public Image Player2WeightClassImage;
    public Image Player2FlagImage;
    /// <summary>
    /// Index into Light_Weight_list_Player2, stepped and wrapped the same way as Player1Counter.
    /// </summary>
    public int Player2Counter;
    /// <summary>
    /// Stats component of the fighter currently shown for Player 2, set by CreatePlayer2 and
    /// rescaled in place there in the scaling modes.
    /// </summary>
    FighterStats Script_Prefab_Player2; //Script On Xtra fighters
    /// <summary>
    /// Model built by the last CreatePlayer2 call, destroyed before the next opponent model is
    /// made.
    /// </summary>
    public GameObject PreviousPlayer2GO;
    public GameObject UnlockGO;
    public Text Price_Text;
    /// <summary>
    /// Hidden whenever CreatePlayer1 shows a fighter.
    /// </summary>
    public GameObject UnlockBorder_Challenge;
    /// <summary>
    /// One-based position in Light_Weight_list of the restored Player 1 name. If it stays 0, no
    /// match was found and ShowFighters_QuickFight falls back to default fighters.
    /// </summary>
    int FighterInt;

    public List<GameObject> AllFightersDummy = new List<GameObject>();

    /// <summary>
    /// Names of every asset under Resources/Gloves, filled in Start.
    /// </summary>
    public List<string> AllClothes;
    /// <summary>
    /// Glove name of each fighter in AllFighters, duplicates included, so a glove worn by two
    /// fighters appears twice.
    /// </summary>
    public List<string> UsedClothes;
    /// <summary>
    /// Glove names no fighter in AllFighters wears, leaving out every name whose first letter is u
    /// or U.
    /// </summary>
    public List<string> UnusedClothes;

    /// <summary>
    /// Optional inspector reference. CreatePlayer1 and CreatePlayer2 call it in addition to any
    /// LoadSpecialAbilities found on this GameObject.
    /// </summary>
    public LoadSpecialAbilities LoadSpecialAbilltiesScript;
    /// <summary>
    /// Counts Player 2 name matches in ShowFighters_QuickFight; while it is 0 the default Player 2
    /// is shown.
    /// </summary>
    int NoFighterFound;


    /// <summary>
    /// Boosted five-stat total of the shown Player 1, set by CreatePlayer1. CreatePlayer2 reads it
    /// as the target when scaling challenge and tournament opponents.
    /// </summary>
    public float TotalStrengthPlayer1;
    /// <summary>
    /// Set by the challenge cases in CheckGameMode before CreatePlayer2 runs, so that the opponent
    /// gets the challenge scaling.
    /// </summary>
    public bool ChallangeBool;
    /// <summary>
    /// Set by the tournament cases in CheckGameMode, sending CreatePlayer2 into the tournament
    /// scaling instead.
    /// </summary>
    bool TournamentBool;
    /// <summary>
    /// Lower bound of the random stat total rolled for a multiplayer opponent in CreatePlayer2.
    /// </summary>
    float ShouldHaveMin;

    /// <summary>
    /// Last strength offset rolled in CreatePlayer2. The value actually applied is the one read
    /// back from ObscuredPrefs, which is the stored one when no new roll happens.
    /// </summary>
    float ChallangeStrength;
    /// <summary>
    /// Object carrying the Boosts component whose CalcAndShow_Boosts is rerun after Player 1
    /// changes.
    /// </summary>
    public GameObject RecalcBoosts;
    /// <summary>
    /// Flipped between 0 and 1 by the weight-class swipe methods; Player 1's fighter swipes act
    /// only while it is 0.
    /// </summary>
    int WeightClass_Counter;
    /// <summary>
    /// Mirror image that receives the same weight-class sprite as Player1WeightClassImage.
    /// </summary>
    public Image Player1_WeightClassImage;
    /// <summary>
    /// Player 2's 0-or-1 weight-class counter, toggled the same way as WeightClass_Counter.
    /// </summary>
    int WeightClass_Counter_Player2;
    public Image Player2_WeightClassImage;

    void Start()
    {
        // Resources.LoadAll returns every asset in the Fighters folder. The as-cast gives a null
        // entry for any asset that is not a GameObject.
        UnityEngine.Object[] AllModelsArray = Resources.LoadAll("Fighters"); //outputs all child-objects into a GameObject Array
        for (int i = 0; i < AllModelsArray.Length; i++)
        {
            AllFightersDummy.Add(AllModelsArray[i] as GameObject); //inserts a Gameobject into "AllFightersDummy"
        }
        // A second load of the same folder fills AllFighters, which is the list the rest of Start
        // and both swipe lists are built from.
        UnityEngine.Object[] PreModelsArray = Resources.LoadAll("Fighters"); //outputs all child-objects into a GameObject Array
        for (int i = 0; i < PreModelsArray.Length; i++)
        {
            AllFighters.Add(PreModelsArray[i] as GameObject); //inserts a Gameobject into "AllFighters"
        }

        // Only the glove names are kept here; ChangeTextures later loads each glove texture again
        // by name.
        UnityEngine.Object[] GlovesArray = Resources.LoadAll("Gloves");
        for (int i = 0; i < GlovesArray.Length; i++)
        {
            AllClothes.Add(GlovesArray[i].name);
        }

        // Collects each fighter's glove name so the next loop can tell which gloves are already
        // taken.
        for (int i = 0; i < AllFighters.Count; i++)
        {
            FighterStats fighterStats = AllFighters[i].GetComponent<FighterStats>();
            UsedClothes.Add(fighterStats.Gloves_Name);
        }


        // For each glove, counts its matches in UsedClothes; a count of 0 means no fighter wears
        // it. Example: with gloves Red and Blue and only Red in use, Blue is added, unless its
        // name starts with u or U.
        int Counter = 0;
        for (int i = 0; i < AllClothes.Count; i++)
        {
            Counter = 0;
            for (int j = 0; j < UsedClothes.Count; j++)
            {
                if (AllClothes[i] == UsedClothes[j])
                {
                    Counter++;
                }
            }
            if (Counter == 0)
            {
                if (AllClothes[i][0] != 'u' &&  AllClothes[i][0] != 'U')
                {
                    UnusedClothes.Add(AllClothes[i]);
                }

            }
        }

        // Keeps only names that still match an asset in the Gloves folder. On a miss the entry is
        // removed and i steps back, so the entry that shifted into slot i is checked too.
        UnityEngine.Object[] ResourceGlovesArray = Resources.LoadAll("Gloves");
        int CounterNameCheck = 0;
        for (int i = 0; i < UnusedClothes.Count; i++)
        {
            CounterNameCheck = 0;
            for (int j = 0; j < ResourceGlovesArray.Length; j++)
            {
                if (UnusedClothes[i] == ResourceGlovesArray[j].name)
                {
                    CounterNameCheck++;
                }

            }
            if (CounterNameCheck == 0)
            {
                UnusedClothes.RemoveAt(i);
                i--;
            }
        }
        // Weight_Classes runs on every prefab before QuickFight is read. Fighters with QuickFight
        // set enter both swipe lists in AllFighters order.
        for (int i = 0; i < AllFighters.Count; i++)
        {
            FighterStats fighterStats = AllFighters[i].GetComponent<FighterStats>();
            fighterStats.Weight_Classes();
            if (fighterStats.QuickFight == true)
            {
                Light_Weight_list.Add(AllFighters[i]);
                Light_Weight_list_Player2.Add(AllFighters[i]);
            }
        }
        // Removes from Player 1's list each fighter whose Name matches one in
        // LoadCustomPlayers.All_MY_Avaible_Fighters and whose YourFighter is false.
        // Light_Weight_list_Player2 is left untouched.
        for (int j = 0; j < Light_Weight_list.Count; j++)
        {
            for (int i = 0; i < GetComponent<LoadCustomPlayers>().All_MY_Avaible_Fighters.Count; i++)
            {
                if(Light_Weight_list[j].GetComponent<FighterStats>().Name == GetComponent<LoadCustomPlayers>().All_MY_Avaible_Fighters[i].GetComponent<FighterStats>().Name)
                {
                    if (Light_Weight_list[j].GetComponent<FighterStats>().YourFighter == false)
                    {
                        // After a removal, slot j holds a different fighter. Setting i to the
                        // count ends the inner scan at once, and j-- makes the outer loop rescan
                        // that slot against the whole available list.
                        Light_Weight_list.RemoveAt(j);
                        j--;
                        i = GetComponent<LoadCustomPlayers>().All_MY_Avaible_Fighters.Count; //Added by my self on 27.02
                    }
                }
            }
        }
        // With no saved game mode nothing is shown. Otherwise CheckGameMode decides how both sides
        // are filled.
        if (ES2.Exists("Current_GameMode.txt?tag=Name") == true)
        {
            string GameMode = ES2.Load<string>("Current_GameMode.txt?tag=Name");
            CheckGameMode(GameMode);
        }
	}
    void ShowFighters_QuickFight() //This will load the fitst two fighters in the allfigher List by default, if the corresponding gameobject is correct.
    {
        // Both the QuickFight and Multiplayer modes arrive here; MultiplayerBool, not the mode
        // string, picks the branch.
        if (MultiplayerBool == false)
        {
            // Restores the last Player 1 name, which CreatePlayer1 stores under the Player1 key
            // each time it shows a fighter.
            string P1 = CodeStage.AntiCheat.ObscuredTypes.ObscuredPrefs.GetString("Player1");
            if (P1 != string.Empty)
            {
                Debug.Log(P1);
                // This local shadows the Player1GO field. The loaded prefab only has
                // Weight_Classes run on it, while the fighter actually shown comes from
                // Light_Weight_list.
                GameObject Player1GO = Resources.Load("Fighters/" + P1) as GameObject;
                FighterStats Player1Stats = Player1GO.GetComponent<FighterStats>();
                Player1Stats.Weight_Classes();
                // On a match, Player1Counter is set to FighterInt, which is i + 1. Player1SwipeL
                // then decrements it with WeightClass_Counter at 0, so the fighter at index i is
                // shown. Example: a match at i = 3 sets the counter to 4 and ends on
                // Light_Weight_list[3]. A name removed from Light_Weight_list in Start cannot be
                // restored this way.
                for (int i = 0; i < Light_Weight_list.Count; i++)
                {
                    if (Light_Weight_list[i].GetComponent<FighterStats>().Name == P1)
                    {
                        FighterInt = i + 1;
                        WeightClass_Counter = 1;
                        SwipeL_WeightClass_player1();
                        Player1Counter = FighterInt;
                        Player1SwipeL();
                    }
                }
            }
            string P2 = CodeStage.AntiCheat.ObscuredTypes.ObscuredPrefs.GetString("Player2");
            Debug.Log(P2);
            if (P2 != string.Empty)
            {
                GameObject Player2GO = Resources.Load("Fighters/" + P2) as GameObject;
                FighterStats Player2Stats = Player2GO.GetComponent<FighterStats>();
                Player2Stats.Weight_Classes();
                // On a match, Player2Counter is set to i - 1 and SwipeL_WeightClass_player2 turns
                // WeightClass_Counter_Player2 from 1 to 0. It ends in Player2SwipeR, whose
                // increment lands back on i. Example: a match at i = 0 sets -1, which the
                // increment brings to 0.
                for (int i = 0; i < Light_Weight_list_Player2.Count; i++)
                {
                    if (Light_Weight_list_Player2[i].GetComponent<FighterStats>().Name == P2)
                    {
                        NoFighterFound++;
                        WeightClass_Counter_Player2 = 1;
                        Player2Counter = i - 1;
                        SwipeL_WeightClass_player2();
                    }
                }
            }
            else
            {
                // With no saved name, Player2Counter is set to 8, and a left step at counter 0
                // shows Light_Weight_list_Player2[7]. The list needs at least eight fighters for
                // that index.
                Player2Counter = 8;
                Player2SwipeL();
            }
            // NoFighterFound also stays 0 when the saved name was empty, so that case runs this
            // default as well.
            if (NoFighterFound == 0)
            {
                Player2Counter = 8;
                Player2SwipeL();
            }
            // Falls back to defaults when Player 1 was not restored.
            if (FighterInt == 0 || P1 == string.Empty) //if QF Gamemode gets loaded, before any fighter was seleccted
            {
                // Player 1 gets Light_Weight_list[7] through the same decrement. Player 2 is also
                // reset to its index-7 default here, even when a saved Player 2 was found.
                Player1Counter = 8;
                Player1SwipeL();
                Player2Counter = 8;
                Player2SwipeL();
            }
        }
        if (MultiplayerBool == true)
        {
            // The opponent name comes from the MultiplayerOpponent save file. The prefab is
            // searched in Fighters, then in the Generic, LegendaryBoxer, RealBoxer and NotInCareer
            // subfolders, stopping at the first hit.
            string Name = ES2.Load<string>("MultiplayerOpponent.txt?tag=Name");
            GameObject Player2GO = Resources.Load("Fighters/" + Name) as GameObject;
            if (Player2GO == null)
            {
                Player2GO = Resources.Load("Fighters/Generic/" + Name) as GameObject;
            }
            if (Player2GO == null)
            {
                Player2GO = Resources.Load("Fighters/LegendaryBoxer/" + Name) as GameObject;
            }
            if (Player2GO == null)
            {
                Player2GO = Resources.Load("Fighters/RealBoxer/" + Name) as GameObject;
            }
            if (Player2GO == null)
            {
                Player2GO = Resources.Load("Fighters/NotInCareer/" + Name) as GameObject;
            }
            Player2GO = Instantiate(Player2GO);
            // Writes saved data into the component on the instantiated copy.
            Load_Saved_PlayerStats_To_GO(Player2GO, "MultiplayerOpponent");
            FighterStats Player2Stats = Player2GO.GetComponent<FighterStats>();
            // The instantiated copy supplies stats and looks, while this.Player2GO, the scene
            // anchor field, receives the built model.
            CreatePlayer2(Player2GO, this.Player2GO);
            GameObject Player1GO = Instantiate(Resources.Load("Fighters/My_Multiplayer_Fighter") as GameObject);
            if (Player1GO == null)
            {
                Player1GO = Resources.Load("Fighters/Generic/" + Name) as GameObject;
            }
            if (Player1GO == null)
            {
                Player1GO = Resources.Load("Fighters/LegendaryBoxer/" + Name) as GameObject;
            }
            if (Player1GO == null)
            {
                Player1GO = Resources.Load("Fighters/RealBoxer/" + Name) as GameObject;
            }
            if (Player1GO == null)
            {
                Player1GO = Resources.Load("Fighters/NotInCareer/" + Name) as GameObject;
            }
            // The save file name is the Name field of the instantiated My_Multiplayer_Fighter
            // prefab. It is read before Load_Saved_PlayerStats_To_GO overwrites that field with
            // the saved Name.
            Load_Saved_PlayerStats_To_GO(Player1GO, Player1GO.GetComponent<FighterStats>().Name);
            FighterStats Player1Stats = Player1GO.GetComponent<FighterStats>();
            CreatePlayer1(Player1GO, this.Player1GO);
        }
    }
    /// <summary>
    /// Copies one fighter's saved look and stats from the ES2 file named Player_SaveFileName plus
    /// .txt onto PrefabGO's FighterStats, one tag per field. Every caller here passes an
    /// instantiated copy, so the loaded prefab asset keeps its own values.
    /// </summary>
    void Load_Saved_PlayerStats_To_GO(GameObject PrefabGO, string Player_SaveFileName)
    {
        FighterStats PlayerProps = PrefabGO.GetComponent<FighterStats>();
        PlayerProps.Name = ES2.Load<string>(Player_SaveFileName + ".txt?tag=Name");
        PlayerProps.ShownName = ES2.Load<string>(Player_SaveFileName + ".txt?tag=ShownName");
        PlayerProps.Skin_Name = ES2.Load<string>(Player_SaveFileName + ".txt?tag=Skin_Name");
        PlayerProps.Surname = ES2.Load<string>(Player_SaveFileName + ".txt?tag=Surname");
        PlayerProps.CountryName = ES2.Load<string>(Player_SaveFileName + ".txt?tag=CountryName");
        PlayerProps.Prefab_MeshName = ES2.Load<string>(Player_SaveFileName + ".txt?tag=Prefab_MeshName");
        PlayerProps.PantsBool = ES2.Load<bool>(Player_SaveFileName + ".txt?tag=PantsBool");
        // Afro and Chinese are the only tags checked for existence first. When they are absent,
        // Afrof and Chinesef keep whatever the copy already holds, while every other tag is loaded
        // unconditionally.
        if (ES2.Exists(Player_SaveFileName + ".txt?tag=Afro") == true)
        {
            PlayerProps.Afrof = ES2.Load<float>(Player_SaveFileName + ".txt?tag=Afro");
        }
        if (ES2.Exists(Player_SaveFileName + ".txt?tag=Chinese") == true)
        {
            PlayerProps.Chinesef = ES2.Load<float>(Player_SaveFileName + ".txt?tag=Chinese");
        }
        PlayerProps.Gloves_Name = ES2.Load<string>(Player_SaveFileName + ".txt?tag=Gloves_Name");
        // Hair colour and fighting style are stored as ints and cast back to their FighterStats
        // enums. The stored numbers must therefore match those enums' underlying values.
        int ColorInt = ES2.Load<int>(Player_SaveFileName + ".txt?tag=ColorEnum");
        PlayerProps.haircolor = (FighterStats.HairColor)ColorInt;
        PlayerProps.NormalMap_Name = ES2.Load<string>(Player_SaveFileName + ".txt?tag=NormalMap_Name");
        PlayerProps.SpecularMap_Name = ES2.Load<string>(Player_SaveFileName + ".txt?tag=SpecularMap_Name");
        PlayerProps.Tattoo_Name = ES2.Load<string>(Player_SaveFileName + ".txt?tag=Tattoo_Name");
        PlayerProps.Hair_Name = ES2.Load<string>(Player_SaveFileName + ".txt?tag=Hair_Name");
        PlayerProps.Beard_Name = ES2.Load<string>(Player_SaveFileName + ".txt?tag=Beard_Name");
        PlayerProps.Height = ES2.Load<int>(Player_SaveFileName + ".txt?tag=Height");
        PlayerProps.Fat = ES2.Load<float>(Player_SaveFileName + ".txt?tag=Fat");
        PlayerProps.Muscle = ES2.Load<float>(Player_SaveFileName + ".txt?tag=Muscle");
        PlayerProps.Health = ES2.Load<float>(Player_SaveFileName + ".txt?tag=Health");
        PlayerProps.Power = ES2.Load<float>(Player_SaveFileName + ".txt?tag=Power");
        PlayerProps.Speed = ES2.Load<float>(Player_SaveFileName + ".txt?tag=Speed");
        PlayerProps.Stamina = ES2.Load<float>(Player_SaveFileName + ".txt?tag=Stamina");
        PlayerProps.Defense = ES2.Load<float>(Player_SaveFileName + ".txt?tag=Defense");
        PlayerProps.IdleFloat = ES2.Load<float>(Player_SaveFileName + ".txt?tag=IdleFloat");
        PlayerProps.WeightClassString = ES2.Load<string>(Player_SaveFileName + ".txt?tag=weightclass");
        PlayerProps.FightinStyle_String = ES2.Load<string>(Player_SaveFileName + ".txt?tag=fightingStyle");
        int FightingStyleInt = ES2.Load<int>(Player_SaveFileName + ".txt?tag=fightingStyleInt");
        PlayerProps.fightingStyle = (FighterStats.FightingStyle)FightingStyleInt;
        // Every fighter loaded through here is marked QuickFight and YourFighter, whatever the
        // save says.
        PlayerProps.QuickFight = true;
        PlayerProps.YourFighter = true;
    }
    public void SaveMultiplayerOppoenentStrenght(int StrenghtInt)
    { //We save the strenght so there wont be the huge defence and power boost
        // Nothing in this class reads the OpponentStrenght tag back.
        ES2.Save(StrenghtInt, "OpponentStrenght.txt?tag=OpponentStrenght");
    }
    /// <summary>
    /// Maps the saved mode string to a setup; an unknown string matches no case and leaves both
    /// sides empty. Each challenge and tournament case loads both names from the mode's save file
    /// and instantiates both prefabs at this object's position. It then overwrites only the
    /// player's stats from its save and builds Player 1 before Player 2.
    /// </summary>
    void CheckGameMode(string GameModeString)
    {
        switch (GameModeString)
        {
            case "QuickFight":
                ShowFighters_QuickFight();
                break;
            case "Multiplayer":
                ShowFighters_QuickFight();
                break;
            case "LW_Challenge":
                // ChallangeBool must be set before CreatePlayer2 so the opponent is scaled.
                // CreatePlayer1 runs first because that scaling reads TotalStrengthPlayer1, and
                // Boosts are recalculated in between.
                ChallangeBool = true;
                string Challenge_Name_Lightweight = ES2.Load<string>("MY_Challange_Lightweight.txt?tag=Name");
                string ChallangeOpponentName_Lightweight = ES2.Load<string>("MY_Challange_Lightweight.txt?tag=MyOpponent");
                // The player's own save file is named after the fighter, so one saved Name picks
                // both the prefab and the file its stats come from.
                GameObject ChallengeFighterInSelection_Lightweight = Instantiate(Resources.Load("Fighters/" + Challenge_Name_Lightweight, typeof(GameObject)), transform.position, transform.rotation) as GameObject;
                Load_Saved_PlayerStats_To_GO(ChallengeFighterInSelection_Lightweight, Challenge_Name_Lightweight);
                CreatePlayer1(ChallengeFighterInSelection_Lightweight, Player1GO);
                RecalcBoosts.GetComponent<Boosts>().CalcAndShow_Boosts();
                // The opponent is instantiated too, so the stat multipliers in CreatePlayer2
                // change the copy and not the prefab asset. Its stats are not reloaded from any
                // save.
                GameObject ChallengeOpponentInSelection_Lightweight = Instantiate(Resources.Load("Fighters/" + ChallangeOpponentName_Lightweight, typeof(GameObject)), transform.position, transform.rotation) as GameObject;
                CreatePlayer2(ChallengeOpponentInSelection_Lightweight, Player2GO);
                break;
            case "MW_Challenge":
                // Same steps as LW_Challenge, with the Middleweight save file and CreatePlayer2's
                // middleweight ranges.
                ChallangeBool = true;
                string Challenge_Name_Middleweight = ES2.Load<string>("MY_Challange_Middleweight.txt?tag=Name");
                string ChallangeOpponentName_Middleweight = ES2.Load<string>("MY_Challange_Middleweight.txt?tag=MyOpponent");
                GameObject ChallengeFighterInSelection_Middleweight = Instantiate(Resources.Load("Fighters/" + Challenge_Name_Middleweight, typeof(GameObject)), transform.position, transform.rotation) as GameObject;
                Load_Saved_PlayerStats_To_GO(ChallengeFighterInSelection_Middleweight, Challenge_Name_Middleweight);
                CreatePlayer1(ChallengeFighterInSelection_Middleweight, Player1GO);
                RecalcBoosts.GetComponent<Boosts>().CalcAndShow_Boosts();
                GameObject ChallengeOpponentInSelection_Middleweight = Instantiate(Resources.Load("Fighters/" + ChallangeOpponentName_Middleweight, typeof(GameObject)), transform.position, transform.rotation) as GameObject;
                CreatePlayer2(ChallengeOpponentInSelection_Middleweight, Player2GO);
                break;
            case "HW_Challenge":
                // Same steps, with the Heavyweight save file and CreatePlayer2's heavyweight
                // ranges.
                ChallangeBool = true;
                string Challenge_Name_Heavyweight = ES2.Load<string>("MY_Challange_Heavyweight.txt?tag=Name");
                string ChallangeOpponentName_Heavyweight = ES2.Load<string>("MY_Challange_Heavyweight.txt?tag=MyOpponent");
                GameObject ChallengeFighterInSelection_Heavyweight = Instantiate(Resources.Load("Fighters/" + Challenge_Name_Heavyweight, typeof(GameObject)), transform.position, transform.rotation) as GameObject;
                Load_Saved_PlayerStats_To_GO(ChallengeFighterInSelection_Heavyweight, Challenge_Name_Heavyweight);
                CreatePlayer1(ChallengeFighterInSelection_Heavyweight, Player1GO);
                RecalcBoosts.GetComponent<Boosts>().CalcAndShow_Boosts();
                GameObject ChallengeOpponentInSelection_Heavyweight = Instantiate(Resources.Load("Fighters/" + ChallangeOpponentName_Heavyweight, typeof(GameObject)), transform.position, transform.rotation) as GameObject;
                CreatePlayer2(ChallengeOpponentInSelection_Heavyweight, Player2GO);
                break;
            case "Rumble_Challenge":
                // Same steps, with the Rumble save file. CreatePlayer2 has no branch for
                // Rumble_Challenge, so this opponent is shown with its prefab stats.
                ChallangeBool = true;
                string Challenge_Name_Rumble = ES2.Load<string>("MY_Challange_Rumble.txt?tag=Name");
                string ChallangeOpponentName_Rumble = ES2.Load<string>("MY_Challange_Rumble.txt?tag=MyOpponent");
                GameObject ChallengeFighterInSelection_Rumble = Instantiate(Resources.Load("Fighters/" + Challenge_Name_Rumble, typeof(GameObject)), transform.position, transform.rotation) as GameObject;
                Load_Saved_PlayerStats_To_GO(ChallengeFighterInSelection_Rumble, Challenge_Name_Rumble);
                CreatePlayer1(ChallengeFighterInSelection_Rumble, Player1GO);
                RecalcBoosts.GetComponent<Boosts>().CalcAndShow_Boosts();
                GameObject ChallengeOpponentInSelection_Rumble = Instantiate(Resources.Load("Fighters/" + ChallangeOpponentName_Rumble, typeof(GameObject)), transform.position, transform.rotation) as GameObject;
                CreatePlayer2(ChallengeOpponentInSelection_Rumble, Player2GO);
                break;
            case "LW_Tournament":
                // TournamentBool sends CreatePlayer2 into the tournament scaling instead of the
                // challenge one. The other steps match the challenge cases, but use the
                // MY_Tournament save files.
                TournamentBool = true;
                string Challenge_Name_Lightweight_Tou = ES2.Load<string>("MY_Tournament_Lightweight.txt?tag=Name");
                string ChallangeOpponentName_Lightweight_Tou = ES2.Load<string>("MY_Tournament_Lightweight.txt?tag=MyOpponent");
                GameObject ChallengeFighterInSelection_Lightweight_Tou = Instantiate(Resources.Load("Fighters/" + Challenge_Name_Lightweight_Tou, typeof(GameObject)), transform.position, transform.rotation) as GameObject;
                Load_Saved_PlayerStats_To_GO(ChallengeFighterInSelection_Lightweight_Tou, Challenge_Name_Lightweight_Tou);
                CreatePlayer1(ChallengeFighterInSelection_Lightweight_Tou, Player1GO);
                RecalcBoosts.GetComponent<Boosts>().CalcAndShow_Boosts();
                GameObject ChallengeOpponentInSelection_Lightweight_Tou = Instantiate(Resources.Load("Fighters/" + ChallangeOpponentName_Lightweight_Tou, typeof(GameObject)), transform.position, transform.rotation) as GameObject;
                CreatePlayer2(ChallengeOpponentInSelection_Lightweight_Tou, Player2GO);
                break;
            case "MW_Tournament":
                // Same tournament steps, with the Middleweight tournament save file.
                TournamentBool = true;
                string Challenge_Name_Middleweight_Tou = ES2.Load<string>("MY_Tournament_Middleweight.txt?tag=Name");
                string ChallangeOpponentName_Middleweight_Tou = ES2.Load<string>("MY_Tournament_Middleweight.txt?tag=MyOpponent");
                GameObject ChallengeFighterInSelection_Middleweight_Tou = Instantiate(Resources.Load("Fighters/" + Challenge_Name_Middleweight_Tou, typeof(GameObject)), transform.position, transform.rotation) as GameObject;
                Load_Saved_PlayerStats_To_GO(ChallengeFighterInSelection_Middleweight_Tou, Challenge_Name_Middleweight_Tou);
                CreatePlayer1(ChallengeFighterInSelection_Middleweight_Tou, Player1GO);
                RecalcBoosts.GetComponent<Boosts>().CalcAndShow_Boosts();
                GameObject ChallengeOpponentInSelection_Middleweight_Tou = Instantiate(Resources.Load("Fighters/" + ChallangeOpponentName_Middleweight_Tou, typeof(GameObject)), transform.position, transform.rotation) as GameObject;
                CreatePlayer2(ChallengeOpponentInSelection_Middleweight_Tou, Player2GO);
                break;
            case "HW_Tournament":
                // Same tournament steps, with the Heavyweight tournament save file.
                TournamentBool = true;
                string Challenge_Name_Heavyweight_Tou = ES2.Load<string>("MY_Tournament_Heavyweight.txt?tag=Name");
                string ChallangeOpponentName_Heavyweight_Tou = ES2.Load<string>("MY_Tournament_Heavyweight.txt?tag=MyOpponent");
                GameObject ChallengeFighterInSelection_Heavyweight_Tou = Instantiate(Resources.Load("Fighters/" + Challenge_Name_Heavyweight_Tou, typeof(GameObject)), transform.position, transform.rotation) as GameObject;
                Load_Saved_PlayerStats_To_GO(ChallengeFighterInSelection_Heavyweight_Tou, Challenge_Name_Heavyweight_Tou);
                CreatePlayer1(ChallengeFighterInSelection_Heavyweight_Tou, Player1GO);
                RecalcBoosts.GetComponent<Boosts>().CalcAndShow_Boosts();
                GameObject ChallengeOpponentInSelection_Heavyweight_Tou = Instantiate(Resources.Load("Fighters/" + ChallangeOpponentName_Heavyweight_Tou, typeof(GameObject)), transform.position, transform.rotation) as GameObject;
                CreatePlayer2(ChallengeOpponentInSelection_Heavyweight_Tou, Player2GO);
                break;
            case "Rumble_Tournament":
                // Same tournament steps, with the Rumble tournament save file.
                TournamentBool = true;
                string Challenge_Name_Rumble_Tou = ES2.Load<string>("MY_Tournament_Rumble.txt?tag=Name");
                string ChallangeOpponentName_Rumble_Tou = ES2.Load<string>("MY_Tournament_Rumble.txt?tag=MyOpponent");
                GameObject ChallengeFighterInSelection_Rumble_Tou = Instantiate(Resources.Load("Fighters/" + Challenge_Name_Rumble_Tou, typeof(GameObject)), transform.position, transform.rotation) as GameObject;
                Load_Saved_PlayerStats_To_GO(ChallengeFighterInSelection_Rumble_Tou, Challenge_Name_Rumble_Tou);
                CreatePlayer1(ChallengeFighterInSelection_Rumble_Tou, Player1GO);
                RecalcBoosts.GetComponent<Boosts>().CalcAndShow_Boosts();
                GameObject ChallengeOpponentInSelection_Rumble_Tou = Instantiate(Resources.Load("Fighters/" + ChallangeOpponentName_Rumble_Tou, typeof(GameObject)), transform.position, transform.rotation) as GameObject;
                CreatePlayer2(ChallengeOpponentInSelection_Rumble_Tou, Player2GO);
                break;
        }
    }
    void ChangeTextures(SkinnedMeshRenderer PlayerMesh, FighterStats Playerer_Script, GameObject PlayerGO) //Assigns textures from resources based on saved names
    {
        // Body maps go to material slot 0. The tattoo overlay is set only when Tattoo_Name is
        // non-empty, so an empty name leaves the material's current overlay in place.
        PlayerMesh.materials[0].SetTexture("_DiffuseBase", Resources.Load("Skins/" + Playerer_Script.Skin_Name) as Texture);  //change skin
        PlayerMesh.materials[0].SetTexture("_NormalMap", Resources.Load("Normalmap/" + Playerer_Script.NormalMap_Name) as Texture);
        PlayerMesh.materials[0].SetTexture("_Spec", Resources.Load("SpecularMap/" + Playerer_Script.SpecularMap_Name) as Texture);
        if (Playerer_Script.Tattoo_Name != string.Empty)
        {
            PlayerMesh.materials[0].SetTexture("_Overlay_copy", Resources.Load("Tattoos/" + Playerer_Script.Tattoo_Name) as Texture);
        }

        // Blend shapes 2, 3, 5 and 6 receive Fat, Muscle, Afrof and Chinesef, but only on the Base
        // and BasePants meshes.
        if (Playerer_Script.Prefab_MeshName == "Base" || Playerer_Script.Prefab_MeshName == "BasePants")
        {
            PlayerMesh.GetComponent<UnityEngine.SkinnedMeshRenderer>().SetBlendShapeWeight(2, Playerer_Script.Fat);
            PlayerMesh.GetComponent<UnityEngine.SkinnedMeshRenderer>().SetBlendShapeWeight(3, Playerer_Script.Muscle);
            PlayerMesh.GetComponent<UnityEngine.SkinnedMeshRenderer>().SetBlendShapeWeight(5, Playerer_Script.Afrof);
            PlayerMesh.GetComponent<UnityEngine.SkinnedMeshRenderer>().SetBlendShapeWeight(6, Playerer_Script.Chinesef);
        }
        // Gloves, hair and beard are applied for Base, BasePants and an empty mesh name; any other
        // mesh keeps its own.
        if (Playerer_Script.Prefab_MeshName == "Base" || Playerer_Script.Prefab_MeshName == string.Empty || Playerer_Script.Prefab_MeshName == "BasePants")
        {

            PlayerMesh.materials[1].mainTexture = Resources.Load("Gloves/" + Playerer_Script.Gloves_Name) as Texture; //change gloves (gloves are later on in material array than pants are)

            //Change Hair
            Transform Bip_Head = TransformDeepChildExtension.FindDeepChild(PlayerGO.transform, "Bip001 Head");
            // Only direct children of the Bip001 Head bone are checked. The child named Hair_Name
            // is turned on and tinted, with HairColorSwitch and ColorSwitchFunc run before
            // HairColorSetup is read. A child may carry a MeshRenderer, a SkinnedMeshRenderer or
            // both, and each one present is tinted.
            foreach (Transform child in Bip_Head) //First Chek for the head-child > Default false for all hair
            {
                if (child.name == Playerer_Script.Hair_Name)
                { //Then check for the matching name of the child
                    child.gameObject.SetActive(true);
                    Playerer_Script.HairColorSwitch();
                    Playerer_Script.ColorSwitchFunc();
                    if (child.gameObject.GetComponent<MeshRenderer>())
                    {
                        child.gameObject.GetComponent<MeshRenderer>().material.color = Playerer_Script.HairColorSetup; //Then enable it and make it the toggle color
                    }
                    if (child.gameObject.GetComponent<SkinnedMeshRenderer>())
                    {
                        child.gameObject.GetComponent<SkinnedMeshRenderer>().material.color = Playerer_Script.HairColorSetup; //Then enable it and make it the toggle color
                    }

                }
            }

            // Same pass for Beard_Name. A beard named Beard Wood also receives Fat on its blend
            // shape 2, the same index used for Fat on the body.
            foreach (Transform child in Bip_Head) //First Chek for the head-child > Default false for all hair
            {
                if (child.name == Playerer_Script.Beard_Name)
                {
                    //Then check for the matching name of the child
                    child.gameObject.SetActive(true);
                    Playerer_Script.HairColorSwitch();
                    Playerer_Script.ColorSwitchFunc();
                    if (child.gameObject.GetComponent<MeshRenderer>())
                    {
                        child.gameObject.GetComponent<MeshRenderer>().material.color = Playerer_Script.HairColorSetup; //Then enable it and make it the toggle color
                    }
                    if (child.gameObject.GetComponent<SkinnedMeshRenderer>())
                    {
                        child.gameObject.GetComponent<SkinnedMeshRenderer>().material.color = Playerer_Script.HairColorSetup; //Then enable it and make it the toggle color
                        if (child.gameObject.name == "Beard Wood")
                        {
                            child.gameObject.GetComponent<SkinnedMeshRenderer>().SetBlendShapeWeight(2, Playerer_Script.Fat);
                        }
                    }

                }
            }
            PlayerMesh.materials[0].mainTexture = Resources.Load("Gloves/" + Playerer_Script.Gloves_Name) as Texture; //Change Gloves
        }
    }
    void CreatePlayer1(GameObject List_Player, GameObject Player_GO)  //Creates the Selection scene P1
    {
        // List_Player supplies stats and looks, and Player_GO is the scene anchor. The method
        // fills Player 1's UI, builds a fresh model under the anchor and saves the fighter's Name
        // under Player1 for the next visit.
        Script_Prefab_Player1 = List_Player.GetComponent<FighterStats>();
        // Abilities are shown through a LoadSpecialAbilities on this GameObject and through the
        // assigned field; when both are present, each one is called.
        if (GetComponent<LoadSpecialAbilities>())
        {
            GetComponent<LoadSpecialAbilities>().ShowAbilitesPlayer1(Script_Prefab_Player1);
        }
        if (LoadSpecialAbilltiesScript)
        {
            LoadSpecialAbilltiesScript.ShowAbilitesPlayer1(Script_Prefab_Player1);
        }
        // The anchor scale grows linearly with Height; a Height of 6 gives about 0.986 on every
        // axis.
        float NewScale = 0.16438356f * Script_Prefab_Player1.Height;
        Player_GO.transform.localScale = new Vector3(NewScale, NewScale, NewScale);
       
        // The permanent boost is a per-fighter percentage keyed by Name. Example: Health 500 with
        // a boost of 10 shows 500 + 500 * 10 / 100 = 550.
        int PermanentBoost = CodeStage.AntiCheat.ObscuredTypes.ObscuredPrefs.GetInt("PermanentBoost" + Script_Prefab_Player1.Name);
        //Text Settings
        Player1Health.text = ((Script_Prefab_Player1.Health + (Script_Prefab_Player1.Health * PermanentBoost / 100))).ToString("0");
        Player1Stamina.text = ((Script_Prefab_Player1.Stamina + (Script_Prefab_Player1.Stamina * PermanentBoost / 100))).ToString("0");
        Player1Power.text = (Script_Prefab_Player1.Power + (Script_Prefab_Player1.Power * PermanentBoost / 100)).ToString("0");
        Player1Defence.text = (Script_Prefab_Player1.Defense + (Script_Prefab_Player1.Defense * PermanentBoost / 100)).ToString("0");
        Player1Speed.text = (Script_Prefab_Player1.Speed + (Script_Prefab_Player1.Speed * PermanentBoost / 100)).ToString("0");
        // The total sums the five unboosted stats and applies the boost once. Stats of 400 each
        // with a boost of 10 give 2000 + 200 = 2200, which becomes TotalStrengthPlayer1.
        float wert = Script_Prefab_Player1.Health + Script_Prefab_Player1.Stamina + Script_Prefab_Player1.Power + Script_Prefab_Player1.Defense + Script_Prefab_Player1.Speed;
        wert = wert + (wert * PermanentBoost / 100);
        Player1TotalStrength.text = wert.ToString("0");
        TotalStrengthPlayer1 = wert;
        Player1Country.text = Script_Prefab_Player1.CountryName;
        if(UnlockBorder_Challenge)
        {
            UnlockBorder_Challenge.SetActive(false);
        }
        // Fighting_Style runs before FightinStyle_String is read for the style text.
        Script_Prefab_Player1.Fighting_Style();
        Player1Style.text = Script_Prefab_Player1.FightinStyle_String;
        if (Player1Name)
        {
            // Digits are stripped from the shown names, so a ShownName of Boxer2 appears as Boxer.
            string Name = Regex.Replace(Script_Prefab_Player1.ShownName, "[0-9]", string.Empty);
            Player1Name.text = Name;
            
        }
        if (Player1SurName)
        {
            string Surname = Regex.Replace(Script_Prefab_Player1.Surname, "[0-9]", string.Empty);
            Player1SurName.text = Surname;
        }

        // Outside multiplayer, the flag sprite is named by CountryName. In multiplayer it comes
        // from the CountryCode tag of the My_Multiplayer_Fighter save, and CountryStrings replaces
        // the country text set above.
        if(MultiplayerBool == false)
        {
            Player1FlagImage.sprite = Resources.Load<Sprite>("Flags/" + Script_Prefab_Player1.CountryName);
        }
        else
        {
            string Country = ES2.Load<string>("My_Multiplayer_Fighter.txt?tag=CountryCode");
            Player1FlagImage.sprite = Resources.Load<Sprite>("RealFlags/" + Country);
            GetComponent<CountryStrings>().GiveMeCountrySting(Country);
            Player1Country.text = GetComponent<CountryStrings>().CountryString;

        }

        //END Text Settings

        Script_Prefab_Player1.Weight_Classes();
        // Weight_Classes runs first so WeightClassString can name the sprite under Weights. The
        // mirror image only updates when the main image exists.
        if (Player1WeightClassImage)
        {
            Player1WeightClassImage.sprite = Resources.Load<Sprite>("Weights/" + Script_Prefab_Player1.WeightClassString);
            if (Player1_WeightClassImage)
            {
                Player1_WeightClassImage.sprite = Player1WeightClassImage.sprite;

            }

        }


        // The old model is destroyed before the new one is instantiated, and PreviousPlayer1GO
        // then points at the new one, so repeated swipes leave one model under the anchor.
        if (PreviousPlayer1GO)
        {
            Destroy(PreviousPlayer1GO);
        }
        GameObject PlayerGO = Instantiate(Resources.Load("PrefabMeshes/" + Script_Prefab_Player1.Prefab_MeshName, typeof(GameObject)), Player_GO.transform.position, Player_GO.transform.rotation) as GameObject; //instead of switching meshrenderes only change base model and put other things off
        PreviousPlayer1GO = PlayerGO;
        Transform BodyMESH = TransformDeepChildExtension.FindDeepChild(PlayerGO.transform, "Mesh");


		// The model scale is 30 on a 16:9 screen and shrinks with narrower aspect ratios. At 4:3
		// it is 30 / 1.778 * 1.333, about 22.5.
		float Default = 16f/9f;
		float Current = (float)Screen.width / (float)Screen.height;
		PlayerGO.transform.localScale = new Vector3(30f, 30f, 30f) / Default * Current;

        //Change Textures

        ChangeTextures(BodyMESH.GetComponent<SkinnedMeshRenderer>(), Script_Prefab_Player1, PlayerGO);
        Animator PlayerGO_Animator = PlayerGO.GetComponent<Animator>(); //Both P1 and P2 have the same Models and body pivots > So we target with the resource-path
        // Player 1 uses the SelectionAnimP1 controller with root motion on.
        PlayerGO_Animator.runtimeAnimatorController = Resources.Load("SelectionAnimP1", typeof(RuntimeAnimatorController)) as RuntimeAnimatorController;
        PlayerGO_Animator.applyRootMotion = true;
        PlayerGO_Animator.enabled = true;

        // SetParent keeps the model's world position, rotation and scale, so its local values are
        // adjusted to the already scaled anchor.
        PlayerGO.transform.SetParent(Player_GO.transform);
        Player_GO.GetComponent<Animator>().Rebind(); //Fixes the blocky render
        Player_GO.SetActive(false); //This and the next row fix the bug that you can see both the shadow and the un-parentet player-prefab
        Player_GO.SetActive(true);
        CodeStage.AntiCheat.ObscuredTypes.ObscuredPrefs.SetString("Player1", Script_Prefab_Player1.Name); //Save Player 1

    }
    void CreatePlayer2(GameObject List_Player, GameObject Player_GO) //Creates the Selection scene P2
    {
        // Plays the same role as CreatePlayer1 for the opponent, with two differences. The shown
        // stats carry no permanent boost. In challenge, tournament or multiplayer mode, the
        // FighterStats on List_Player are rescaled in place before display.
        Script_Prefab_Player2 = List_Player.GetComponent<FighterStats>();

        if (GetComponent<LoadSpecialAbilities>() == true)
        {
            GetComponent<LoadSpecialAbilities>().ShowAbilitesPlayer2(Script_Prefab_Player2);
        }
        if (LoadSpecialAbilltiesScript)
        {
            LoadSpecialAbilltiesScript.ShowAbilitesPlayer2(Script_Prefab_Player2);
        }
        //Text Settings
        float NewScale = 0.16438356f * Script_Prefab_Player2.Height;
        Player_GO.transform.localScale = new Vector3(NewScale, NewScale, NewScale);
        // The stage stored under My_Slected_Opponent_Stage picks a random offset range per weight
        // class. A new offset is rolled and stored only when the stage differs from the last
        // stored one; otherwise the stored offset is reused, and a stage outside 0 to 7 rolls
        // nothing.
        if (ChallangeBool == true)
        {
            float TotalHPpower_Player2 = Script_Prefab_Player2.Health + Script_Prefab_Player2.Stamina + Script_Prefab_Player2.Power + Script_Prefab_Player2.Defense + Script_Prefab_Player2.Speed;
            string currentGameMode = ES2.Load<string>("Current_GameMode.txt?tag=Name");
            int ChallangeStage = CodeStage.AntiCheat.ObscuredTypes.ObscuredPrefs.GetInt("My_Slected_Opponent_Stage");
			// Lightweight ranges run from -0.20 to -0.15 at stage 0 up to 0.15 to 0.20 at stage 7,
			// in steps of 0.05.
			if("LW_Challenge" == currentGameMode)
			{
            int Last_Stage = CodeStage.AntiCheat.ObscuredTypes.ObscuredPrefs.GetInt("My_Last_Opponent_Stage_LW");
            if (ChallangeStage == 0  &&  Last_Stage != ChallangeStage )
            {
				ChallangeStrength = UnityEngine.Random.Range (-0.20f, -0.15f);
                CodeStage.AntiCheat.ObscuredTypes.ObscuredPrefs.SetFloat("ChallangeStrength_LW", ChallangeStrength);
            }
            if (ChallangeStage == 1 && Last_Stage != ChallangeStage)
            {
                ChallangeStrength = UnityEngine.Random.Range(-0.15f, -0.10f);
                CodeStage.AntiCheat.ObscuredTypes.ObscuredPrefs.SetFloat("ChallangeStrength_LW", ChallangeStrength);
            }
            if (ChallangeStage == 2 && Last_Stage != ChallangeStage)
            {
				ChallangeStrength = UnityEngine.Random.Range (-0.10f, -0.05f);
                CodeStage.AntiCheat.ObscuredTypes.ObscuredPrefs.SetFloat("ChallangeStrength_LW", ChallangeStrength);
            }
            if (ChallangeStage == 3 && Last_Stage != ChallangeStage)
            {
				ChallangeStrength = UnityEngine.Random.Range (-0.05f, 0.00f);
                CodeStage.AntiCheat.ObscuredTypes.ObscuredPrefs.SetFloat("ChallangeStrength_LW", ChallangeStrength);
            }
            if (ChallangeStage == 4 && Last_Stage != ChallangeStage)
            {
				ChallangeStrength = UnityEngine.Random.Range (0.00f, 0.05f);
                CodeStage.AntiCheat.ObscuredTypes.ObscuredPrefs.SetFloat("ChallangeStrength_LW", ChallangeStrength);
            }
            if (ChallangeStage == 5 && Last_Stage != ChallangeStage)
            {
				ChallangeStrength = UnityEngine.Random.Range (0.05f, 0.10f);
                CodeStage.AntiCheat.ObscuredTypes.ObscuredPrefs.SetFloat("ChallangeStrength_LW", ChallangeStrength);
            }
            if (ChallangeStage == 6 && Last_Stage != ChallangeStage)
            {
				ChallangeStrength = UnityEngine.Random.Range (0.10f, 0.15f);
                CodeStage.AntiCheat.ObscuredTypes.ObscuredPrefs.SetFloat("ChallangeStrength_LW", ChallangeStrength);
            }
            if (ChallangeStage == 7 && Last_Stage != ChallangeStage)
            {
				ChallangeStrength = UnityEngine.Random.Range (0.15f, 0.20f);
                CodeStage.AntiCheat.ObscuredTypes.ObscuredPrefs.SetFloat("ChallangeStrength_LW", ChallangeStrength);
            }
				
                // The stage is stored before the multiply, so reopening the screen at the same
                // stage reuses the same offset. Example: a Player 1 total of 2200, an opponent
                // total of 2000 and an offset of 0.05 give 1.1 * 1.05 = 1.155. The opponent's five
                // stats then total 2310, which is Player 1's total raised by the offset.
                CodeStage.AntiCheat.ObscuredTypes.ObscuredPrefs.SetInt("My_Last_Opponent_Stage_LW", ChallangeStage);
                float Multiplier = (TotalStrengthPlayer1 / TotalHPpower_Player2) * (1 + CodeStage.AntiCheat.ObscuredTypes.ObscuredPrefs.GetFloat("ChallangeStrength_LW"));
                Script_Prefab_Player2.Health *= Multiplier;
                Script_Prefab_Player2.Stamina *= Multiplier;
                Script_Prefab_Player2.Power *= Multiplier;
                Script_Prefab_Player2.Defense *= Multiplier;
                Script_Prefab_Player2.Speed *= Multiplier;
			}
			// Middleweight ranges sit 0.05 higher, from -0.15 to -0.10 at stage 0 up to 0.20 to
			// 0.25 at stage 7.
			if("MW_Challenge" == currentGameMode)
			{
            int Last_Stage = CodeStage.AntiCheat.ObscuredTypes.ObscuredPrefs.GetInt("My_Last_Opponent_Stage_MW");
            if (ChallangeStage == 0 && Last_Stage != ChallangeStage)
            {
				ChallangeStrength = UnityEngine.Random.Range (-0.15f, -0.10f);
                CodeStage.AntiCheat.ObscuredTypes.ObscuredPrefs.SetFloat("ChallangeStrength_MW", ChallangeStrength);
            }
            if (ChallangeStage == 1 && Last_Stage != ChallangeStage)
            {
				ChallangeStrength = UnityEngine.Random.Range (-0.10f, -0.05f);
                CodeStage.AntiCheat.ObscuredTypes.ObscuredPrefs.SetFloat("ChallangeStrength_MW", ChallangeStrength);
            }
            if (ChallangeStage == 2 && Last_Stage != ChallangeStage)
            {
				ChallangeStrength = UnityEngine.Random.Range (-0.05f, 0.00f);
                CodeStage.AntiCheat.ObscuredTypes.ObscuredPrefs.SetFloat("ChallangeStrength_MW", ChallangeStrength);
            }
            if (ChallangeStage == 3 && Last_Stage != ChallangeStage)
            {
				ChallangeStrength = UnityEngine.Random.Range (0.00f, 0.05f);
                CodeStage.AntiCheat.ObscuredTypes.ObscuredPrefs.SetFloat("ChallangeStrength_MW", ChallangeStrength);
            }
            if (ChallangeStage == 4 && Last_Stage != ChallangeStage)
            {
				ChallangeStrength = UnityEngine.Random.Range (0.05f, 0.10f);
                CodeStage.AntiCheat.ObscuredTypes.ObscuredPrefs.SetFloat("ChallangeStrength_MW", ChallangeStrength);
            }
            if (ChallangeStage == 5 && Last_Stage != ChallangeStage)
            {
				ChallangeStrength = UnityEngine.Random.Range (0.10f, 0.15f);
                CodeStage.AntiCheat.ObscuredTypes.ObscuredPrefs.SetFloat("ChallangeStrength_MW", ChallangeStrength);
            }
            if (ChallangeStage == 6 && Last_Stage != ChallangeStage)
            {
				ChallangeStrength = UnityEngine.Random.Range (0.15f, 0.20f);
                CodeStage.AntiCheat.ObscuredTypes.ObscuredPrefs.SetFloat("ChallangeStrength_MW", ChallangeStrength);
            }
            if (ChallangeStage == 7 && Last_Stage != ChallangeStage)
            {
				ChallangeStrength = UnityEngine.Random.Range (0.20f, 0.25f);
                CodeStage.AntiCheat.ObscuredTypes.ObscuredPrefs.SetFloat("ChallangeStrength_MW", ChallangeStrength);
            }
            
                CodeStage.AntiCheat.ObscuredTypes.ObscuredPrefs.SetInt("My_Last_Opponent_Stage_MW", ChallangeStage);
                float Multiplier = (TotalStrengthPlayer1 / TotalHPpower_Player2) * (1 + CodeStage.AntiCheat.ObscuredTypes.ObscuredPrefs.GetFloat("ChallangeStrength_MW"));
                Script_Prefab_Player2.Health *= Multiplier;
                Script_Prefab_Player2.Stamina *= Multiplier;
                Script_Prefab_Player2.Power *= Multiplier;
                Script_Prefab_Player2.Defense *= Multiplier;
                Script_Prefab_Player2.Speed *= Multiplier;
       
			}
			// Heavyweight ranges are all non-negative, from 0.00 to 0.04 at stage 0 up to 0.32 to
			// 0.36 at stage 7. No branch here matches Rumble_Challenge.
			if("HW_Challenge" == currentGameMode)
			{
            int Last_Stage = CodeStage.AntiCheat.ObscuredTypes.ObscuredPrefs.GetInt("My_Last_Opponent_Stage_HW");
            if (ChallangeStage == 0 && Last_Stage != ChallangeStage)
            {
				ChallangeStrength = UnityEngine.Random.Range (0.00f, 0.04f);
                CodeStage.AntiCheat.ObscuredTypes.ObscuredPrefs.SetFloat("ChallangeStrength_HW", ChallangeStrength);
            }
            if (ChallangeStage == 1 && Last_Stage != ChallangeStage)
            {
				ChallangeStrength = UnityEngine.Random.Range (0.04f, 0.08f);
                CodeStage.AntiCheat.ObscuredTypes.ObscuredPrefs.SetFloat("ChallangeStrength_HW", ChallangeStrength);
            }
            if (ChallangeStage == 2 && Last_Stage != ChallangeStage)
            {
				ChallangeStrength = UnityEngine.Random.Range (0.08f, 0.12f);
                CodeStage.AntiCheat.ObscuredTypes.ObscuredPrefs.SetFloat("ChallangeStrength_HW", ChallangeStrength);
            }
            if (ChallangeStage == 3 && Last_Stage != ChallangeStage)
            {
				ChallangeStrength = UnityEngine.Random.Range (0.16f, 0.20f);
                CodeStage.AntiCheat.ObscuredTypes.ObscuredPrefs.SetFloat("ChallangeStrength_HW", ChallangeStrength);
            }
            if (ChallangeStage == 4 && Last_Stage != ChallangeStage)
            {
				ChallangeStrength = UnityEngine.Random.Range (0.20f, 0.24f);
                CodeStage.AntiCheat.ObscuredTypes.ObscuredPrefs.SetFloat("ChallangeStrength_HW", ChallangeStrength);
            }
            if (ChallangeStage == 5 && Last_Stage != ChallangeStage)
            {
				ChallangeStrength = UnityEngine.Random.Range (0.24f, 0.28f);
                CodeStage.AntiCheat.ObscuredTypes.ObscuredPrefs.SetFloat("ChallangeStrength_HW", ChallangeStrength);
            }
            if (ChallangeStage == 6 && Last_Stage != ChallangeStage)
            {
				ChallangeStrength = UnityEngine.Random.Range (0.28f, 0.32f);
                CodeStage.AntiCheat.ObscuredTypes.ObscuredPrefs.SetFloat("ChallangeStrength_HW", ChallangeStrength);
            }
            if (ChallangeStage == 7 && Last_Stage != ChallangeStage)
            {
				ChallangeStrength = UnityEngine.Random.Range (0.32f, 0.36f);
                CodeStage.AntiCheat.ObscuredTypes.ObscuredPrefs.SetFloat("ChallangeStrength_HW", ChallangeStrength);
            }
            
				
                CodeStage.AntiCheat.ObscuredTypes.ObscuredPrefs.SetInt("My_Last_Opponent_Stage_HW", ChallangeStage);
                float Multiplier = (TotalStrengthPlayer1 / TotalHPpower_Player2) * (1 + CodeStage.AntiCheat.ObscuredTypes.ObscuredPrefs.GetFloat("ChallangeStrength_HW"));
                Script_Prefab_Player2.Health *= Multiplier;
                Script_Prefab_Player2.Stamina *= Multiplier;
                Script_Prefab_Player2.Power *= Multiplier;
                Script_Prefab_Player2.Defense *= Multiplier;
                Script_Prefab_Player2.Speed *= Multiplier;
       
			}
        }
        // Tournament scaling follows the challenge pattern, but with its own stage key and stages
        // 0 to 3 only. Each class has its own last-stage and strength keys.
        if (TournamentBool == true)
        {
            float TotalHPpower_Player2 = Script_Prefab_Player2.Health + Script_Prefab_Player2.Stamina + Script_Prefab_Player2.Power + Script_Prefab_Player2.Defense + Script_Prefab_Player2.Speed;
            int ChallangeStage = CodeStage.AntiCheat.ObscuredTypes.ObscuredPrefs.GetInt("My_Slected_Opponent_Stage_Tournament");
            string currentGameMode = ES2.Load<string>("Current_GameMode.txt?tag=Name");
            // "HW_Tournament" and "Rumble_Tournament" share the keys ending in HW_Tournament and
            // _HW.
            if ("LW_Tournament" == currentGameMode)
            {
                // Lightweight tournament ranges run from -0.20 to -0.15 at stage 0 up to -0.05 to
                // 0.00 at stage 3. A rolled offset there puts the opponent at or below Player 1's
                // total.
                int Last_Stage = CodeStage.AntiCheat.ObscuredTypes.ObscuredPrefs.GetInt("My_Last_Opponent_Stage_LW_Tournament");
                if (ChallangeStage == 0 && Last_Stage != ChallangeStage)
                {
                    ChallangeStrength = UnityEngine.Random.Range(-0.20f, -0.15f);
                    CodeStage.AntiCheat.ObscuredTypes.ObscuredPrefs.SetFloat("TournamentStrength_LW", ChallangeStrength);
                }
                if (ChallangeStage == 1 && Last_Stage != ChallangeStage)
                {
                    ChallangeStrength = UnityEngine.Random.Range(-0.15f, -0.10f);
                    CodeStage.AntiCheat.ObscuredTypes.ObscuredPrefs.SetFloat("TournamentStrength_LW", ChallangeStrength);
                }
                if (ChallangeStage == 2 && Last_Stage != ChallangeStage)
                {
                    ChallangeStrength = UnityEngine.Random.Range(-0.10f, -0.05f);
                    CodeStage.AntiCheat.ObscuredTypes.ObscuredPrefs.SetFloat("TournamentStrength_LW", ChallangeStrength);
                }
                if (ChallangeStage == 3 && Last_Stage != ChallangeStage)
                {
                    ChallangeStrength = UnityEngine.Random.Range(-0.05f, 0.00f);
                    CodeStage.AntiCheat.ObscuredTypes.ObscuredPrefs.SetFloat("TournamentStrength_LW", ChallangeStrength);
                }

                CodeStage.AntiCheat.ObscuredTypes.ObscuredPrefs.SetInt("My_Last_Opponent_Stage_LW_Tournament", ChallangeStage);
                float Multiplier = (TotalStrengthPlayer1 / TotalHPpower_Player2) * (1 + CodeStage.AntiCheat.ObscuredTypes.ObscuredPrefs.GetFloat("TournamentStrength_LW"));
                Script_Prefab_Player2.Health *= Multiplier;
                Script_Prefab_Player2.Stamina *= Multiplier;
                Script_Prefab_Player2.Power *= Multiplier;
                Script_Prefab_Player2.Defense *= Multiplier;
                Script_Prefab_Player2.Speed *= Multiplier;

            }
            if ("MW_Tournament" == currentGameMode)
            {
                // Middleweight tournament ranges run from 0.00 to 0.05 at stage 0 up to 0.15 to
                // 0.20 at stage 3.
                int Last_Stage = CodeStage.AntiCheat.ObscuredTypes.ObscuredPrefs.GetInt("My_Last_Opponent_Stage_MW_Tournament");
                if (ChallangeStage == 0 && Last_Stage != ChallangeStage)
                {
                    ChallangeStrength = UnityEngine.Random.Range(-0.00f, 0.05f);
                    CodeStage.AntiCheat.ObscuredTypes.ObscuredPrefs.SetFloat("TournamentStrength_MW", ChallangeStrength);
                }
                if (ChallangeStage == 1 && Last_Stage != ChallangeStage)
                {
                    ChallangeStrength = UnityEngine.Random.Range(0.05f, 0.10f);
                    CodeStage.AntiCheat.ObscuredTypes.ObscuredPrefs.SetFloat("TournamentStrength_MW", ChallangeStrength);
                }
                if (ChallangeStage == 2 && Last_Stage != ChallangeStage)
                {
                    ChallangeStrength = UnityEngine.Random.Range(0.10f, 0.15f);
                    CodeStage.AntiCheat.ObscuredTypes.ObscuredPrefs.SetFloat("TournamentStrength_MW", ChallangeStrength);
                }
                if (ChallangeStage == 3 && Last_Stage != ChallangeStage)
                {
                    ChallangeStrength = UnityEngine.Random.Range(0.15f, 0.20f);
                    CodeStage.AntiCheat.ObscuredTypes.ObscuredPrefs.SetFloat("TournamentStrength_MW", ChallangeStrength);
                }
                CodeStage.AntiCheat.ObscuredTypes.ObscuredPrefs.SetInt("My_Last_Opponent_Stage_MW_Tournament", ChallangeStage);
                float Multiplier = (TotalStrengthPlayer1 / TotalHPpower_Player2) * (1 + CodeStage.AntiCheat.ObscuredTypes.ObscuredPrefs.GetFloat("TournamentStrength_MW"));
                Script_Prefab_Player2.Health *= Multiplier;
                Script_Prefab_Player2.Stamina *= Multiplier;
                Script_Prefab_Player2.Power *= Multiplier;
                Script_Prefab_Player2.Defense *= Multiplier;
                Script_Prefab_Player2.Speed *= Multiplier;

            }

            if ("HW_Tournament" == currentGameMode || "Rumble_Tournament" == currentGameMode)
            {
                // Heavyweight and rumble tournament ranges run from 0.10 to 0.15 up to 0.25 to
                // 0.30. A rolled offset here puts the opponent 10 to 30 percent above Player 1's
                // total.
                int Last_Stage = CodeStage.AntiCheat.ObscuredTypes.ObscuredPrefs.GetInt("My_Last_Opponent_Stage_HW_Tournament");
                if (ChallangeStage == 0 && Last_Stage != ChallangeStage)
                {
                    ChallangeStrength = UnityEngine.Random.Range(0.10f, 0.15f);
                    CodeStage.AntiCheat.ObscuredTypes.ObscuredPrefs.SetFloat("TournamentStrength_HW", ChallangeStrength);
                }
                if (ChallangeStage == 1 && Last_Stage != ChallangeStage)
                {
                    ChallangeStrength = UnityEngine.Random.Range(0.15f, 0.20f);
                    CodeStage.AntiCheat.ObscuredTypes.ObscuredPrefs.SetFloat("TournamentStrength_HW", ChallangeStrength);
                }
                if (ChallangeStage == 2 && Last_Stage != ChallangeStage)
                {
                    ChallangeStrength = UnityEngine.Random.Range(0.20f, 0.25f);
                    CodeStage.AntiCheat.ObscuredTypes.ObscuredPrefs.SetFloat("TournamentStrength_HW", ChallangeStrength);
                }
                if (ChallangeStage == 3 && Last_Stage != ChallangeStage)
                {
                    ChallangeStrength = UnityEngine.Random.Range(0.25f, 0.30f);
                    CodeStage.AntiCheat.ObscuredTypes.ObscuredPrefs.SetFloat("TournamentStrength_HW", ChallangeStrength);
                }
                CodeStage.AntiCheat.ObscuredTypes.ObscuredPrefs.SetInt("My_Last_Opponent_Stage_HW_Tournament", ChallangeStage);
                float Multiplier = (TotalStrengthPlayer1 / TotalHPpower_Player2) * (1 + CodeStage.AntiCheat.ObscuredTypes.ObscuredPrefs.GetFloat("TournamentStrength_HW"));
                Script_Prefab_Player2.Health *= Multiplier;
                Script_Prefab_Player2.Stamina *= Multiplier;
                Script_Prefab_Player2.Power *= Multiplier;
                Script_Prefab_Player2.Defense *= Multiplier;
                Script_Prefab_Player2.Speed *= Multiplier;

            }
            // The int version of Random.Range excludes its upper bound, so the stored value is 0
            // to 9.
            int RandomPlayerProps = UnityEngine.Random.Range(0, 10);
            CodeStage.AntiCheat.ObscuredTypes.ObscuredPrefs.SetInt("Player2_Tournament_Strength", RandomPlayerProps);
        }
        if (MultiplayerBool == true)
        {    
			
			// Multiplayer rerolls the opponent's stats around a target total that rises with the
			// stored class counter and event. Single stats are capped at 2000 and floored at 100,
			// and the results are stored under the Fake_ keys.
			float TotalHPpower_Player2 = Script_Prefab_Player2.Health + Script_Prefab_Player2.Power + Script_Prefab_Player2.Stamina + Script_Prefab_Player2.Speed + Script_Prefab_Player2.Defense;
			//Load the lastet prefs
			int ClassCounter = CodeStage.AntiCheat.ObscuredTypes.ObscuredPrefs.GetInt("ClassCounterMultiplayer");
			// The stored counter is used one higher, so a stored 0 becomes 1 and gives a ceiling
			// of 500 + 950 = 1450 below.
			ClassCounter++;
			int Event = CodeStage.AntiCheat.ObscuredTypes.ObscuredPrefs.GetInt("MultiplayerEvent");
			float ShouldHave;


			//This function rises the power with the event and the input of the player.
			ShouldHave = 500f + 950f * ClassCounter;
			ShouldHaveMin = ShouldHave - TotalHPpower_Player2;
			// The ceiling then moves from the opponent's own total toward that figure by Event /
			// 7.5 of the gap. Example: a total of 1000, a ceiling of 1450 and Event 3 give 1000 +
			// (450 / 2.5) * 3 / 3 = 1180. Event 0 leaves it at 1000.
			ShouldHave = TotalHPpower_Player2 + ((ShouldHave - TotalHPpower_Player2) / 2.5f) * Event / 3f;
			// ClassCounter is 0 only when the stored counter was -1, and then the lower bound is a
			// flat 400.
			if (ClassCounter == 0)
			{
				ShouldHaveMin = 400f;
			}
			else
			{
				// Example: ShouldHave 1560, total 1000, Event 3 gives 1560 - 1000 / 7 * 1.75 / 3,
				// about 1477, so the roll lands between roughly 1477 and 1560. The first event (0) divides by 1.
				ShouldHaveMin = ShouldHave - TotalHPpower_Player2 / 7 * 1.75f / Mathf.Max(Event, 1); // this one only decreased the chance of going back to low values (50) so that the ShouldHave can be up to 900 after 2 hours
			}
			
			// The rolled target is drawn between the lower bound and the ceiling, then clamped to
			// 500 through 10000.
			ShouldHave = UnityEngine.Random.Range(ShouldHaveMin,ShouldHave);
			//Choicing Range for the positive player-stengnth to avoid to weak enemys
			if(ShouldHave < 500f)
			{
				ShouldHave = 500;
			}
			if(ShouldHave > 10000f)
			{
				ShouldHave = 10000;
			}
			// The ratio of the target total to the opponent's current total is the base factor for
			// every stat; a total of 1000 and a target of 1200 give 1.2.
			float AddValueToSTats = ShouldHave / TotalHPpower_Player2;
			TotalHPpower_Player2 *= AddValueToSTats; // With this Function we just need to multiply the 5 stats with one randomized value so we only have max 5 calculations
			TotalHPpower_Player2 = Mathf.Round (TotalHPpower_Player2 / 10) * 10;

			// Per-stat factors are drawn around Base. Health and Power range from 5/6 to 1.4 times
			// Base, Stamina and Speed from 5/6 to 7/6, and Defense from 1/3 to 0.6 times Base.
			float Base = AddValueToSTats;
			float AddValueToSTats1 = UnityEngine.Random.Range (Base - Base / 6, Base + Base / 2.5f);
			float AddValueToSTats2 = UnityEngine.Random.Range (Base - Base / 6, Base + Base / 6);
			float AddValueToSTats3 = UnityEngine.Random.Range (Base - Base / 6, Base + Base / 2.5f);
			float AddValueToSTats4 = UnityEngine.Random.Range (Base - Base / 1.5f, Base - Base / 2.5f);
			float AddValueToSTats5 = UnityEngine.Random.Range (Base - Base / 6, Base + Base / 6);


			// NewAvarage divides Base by the mean of the five factors, so each factor times
			// NewAvarage averages back to Base across the stats. Example: Base 1.2 with factors
			// averaging 1.0 gives 1.2.
			float NewAvarage = Base /((AddValueToSTats1 + AddValueToSTats2 + AddValueToSTats3 + AddValueToSTats4 + AddValueToSTats5) / 5);
			float NewAddValueToSTats1 = AddValueToSTats1;
			float NewAddValueToSTats2 = AddValueToSTats2;
			float NewAddValueToSTats3 = AddValueToSTats3;
			float NewAddValueToSTats4 = AddValueToSTats4;
			float NewAddValueToSTats5 = AddValueToSTats5;
			//Chek for the 2000 boundry
			if (Script_Prefab_Player2.Health * AddValueToSTats1 * NewAvarage > 2000f)
			{
				NewAddValueToSTats1 = 20f;
				Script_Prefab_Player2.Health = 2000f;
			}
			if (Script_Prefab_Player2.Stamina * AddValueToSTats2 * NewAvarage > 2000f)
			{
				NewAddValueToSTats2 = 20f;
				Script_Prefab_Player2.Stamina = 2000f;
			}
			if (Script_Prefab_Player2.Power * AddValueToSTats3 * NewAvarage > 2000f)
			{
				NewAddValueToSTats3 = 20f;
				Script_Prefab_Player2.Power = 2000f;
			}
			if (Script_Prefab_Player2.Defense * AddValueToSTats4 * NewAvarage > 2000f)
			{
				NewAddValueToSTats4 = 20f;
                
				Script_Prefab_Player2.Defense = 2000f;
			}
			if (Script_Prefab_Player2.Speed * AddValueToSTats5 * NewAvarage > 2000f)
			{
				NewAddValueToSTats5 = 20f;
				Script_Prefab_Player2.Speed = 2000f;
           
			}
			//Make the Stats smaller
			if (Script_Prefab_Player2.Health * AddValueToSTats1 * NewAvarage < 2000f)
			{
				float NewAvarageClass = AddValueToSTats / ((NewAddValueToSTats1 + NewAddValueToSTats2 + NewAddValueToSTats3  + NewAddValueToSTats4 + NewAddValueToSTats5) / 5);
				Script_Prefab_Player2.Health *= AddValueToSTats1 * NewAvarageClass;
			}

                if (Script_Prefab_Player2.Speed * AddValueToSTats5 * NewAvarage < 2000f)
			{
				float NewAvarageClass = AddValueToSTats / ((NewAddValueToSTats1  + NewAddValueToSTats2 +NewAddValueToSTats3 + NewAddValueToSTats4 + NewAddValueToSTats5) / 5);
				Script_Prefab_Player2.Speed *= AddValueToSTats5 * NewAvarageClass;
           
			}
			if (Script_Prefab_Player2.Power * AddValueToSTats3 * NewAvarage < 2000f)
			{
				float NewAvarageClass = AddValueToSTats / ((NewAddValueToSTats1  + NewAddValueToSTats2 + NewAddValueToSTats3 + NewAddValueToSTats4 + NewAddValueToSTats5) / 5);
				Script_Prefab_Player2.Power *= AddValueToSTats3 * NewAvarageClass;
			}
			if (Script_Prefab_Player2.Stamina * AddValueToSTats2 * NewAvarage < 2000f)
			{
				float NewAvarageClass = AddValueToSTats / ((NewAddValueToSTats1  + NewAddValueToSTats2 + NewAddValueToSTats3 + NewAddValueToSTats4 + NewAddValueToSTats5) / 5);
				Script_Prefab_Player2.Stamina *= AddValueToSTats2 * NewAvarageClass;
			}
			// Defense ignores its own low factor here. It is multiplied by NewAvarageClass raised
			// to at least AddValueToSTats, so with Base 1.2 a Defense of 200 becomes at least 240.
			if (Script_Prefab_Player2.Defense * AddValueToSTats4 * NewAvarage < 2000f)
			{
				float NewAvarageClass = AddValueToSTats / ((NewAddValueToSTats1 + NewAddValueToSTats2 + NewAddValueToSTats3 + NewAddValueToSTats4 + NewAddValueToSTats5) / 5);
				if (NewAvarageClass < AddValueToSTats)
				{
					NewAvarageClass = AddValueToSTats;
				}
				Script_Prefab_Player2.Defense *= NewAvarageClass;
           
			}
			//Checking for min 100
			if (Script_Prefab_Player2.Health < 100f )
			{
				Script_Prefab_Player2.Health = 100;
			}
			if (Script_Prefab_Player2.Stamina < 100f )
			{
				Script_Prefab_Player2.Stamina = 100;
			}
			if (Script_Prefab_Player2.Power < 100)
			{
				Script_Prefab_Player2.Power = 100;
			}
			if (Script_Prefab_Player2.Defense < 100)
			{
				Script_Prefab_Player2.Defense = 100;
			}
			if (Script_Prefab_Player2.Speed < 100)
			{
				Script_Prefab_Player2.Speed = 100;
			}
		             CodeStage.AntiCheat.ObscuredTypes.ObscuredPrefs.SetFloat("Fake_Health", Script_Prefab_Player2.Health); // these are load later in fight script
                CodeStage.AntiCheat.ObscuredTypes.ObscuredPrefs.SetFloat("Fake_Stamina", Script_Prefab_Player2.Stamina);
                CodeStage.AntiCheat.ObscuredTypes.ObscuredPrefs.SetFloat("Fake_Power", Script_Prefab_Player2.Power);
                CodeStage.AntiCheat.ObscuredTypes.ObscuredPrefs.SetFloat("Fake_Defence", Script_Prefab_Player2.Defense);
                CodeStage.AntiCheat.ObscuredTypes.ObscuredPrefs.SetFloat("Fake_Speed", Script_Prefab_Player2.Speed);
    
    }

        // The displayed values are the opponent's current stats, after any scaling above and
        // without a permanent boost. The total is summed from the same values.
        Player2Health.text = Script_Prefab_Player2.Health.ToString("0");
        Player2Stamina.text = Script_Prefab_Player2.Stamina.ToString("0");
        Player2Power.text = Script_Prefab_Player2.Power.ToString("0");
        Player2Defence.text = Script_Prefab_Player2.Defense.ToString("0");
        Player2Speed.text = Script_Prefab_Player2.Speed.ToString("0");
        Player2TotalStrength.text = (Script_Prefab_Player2.Health + Script_Prefab_Player2.Stamina + Script_Prefab_Player2.Power + Script_Prefab_Player2.Defense + Script_Prefab_Player2.Speed).ToString("0");
        Player2Country.text = Script_Prefab_Player2.CountryName;
        Script_Prefab_Player2.Fighting_Style();
        Player2Style.text = Script_Prefab_Player2.FightinStyle_String;
        string F2Name = Regex.Replace(Script_Prefab_Player2.ShownName, "[0-9]", string.Empty);
        string F2Surname = Regex.Replace(Script_Prefab_Player2.Surname, "[0-9]", string.Empty);
        Player2Name.text = F2Name;
        Player2SurName.text = F2Surname;
        // Outside multiplayer, the flag sprite is named by CountryName. In multiplayer it comes
        // from the CountryCode tag of the MultiplayerOpponent save, and CountryStrings overwrites
        // the country text.
        if (MultiplayerBool == false)
        {
            Player2FlagImage.sprite = Resources.Load<Sprite>("Flags/" + Script_Prefab_Player2.CountryName);
        }
		if(MultiplayerBool == true)
		{
			string Country = ES2.Load<string>("MultiplayerOpponent.txt?tag=CountryCode");
			Player2FlagImage.sprite = Resources.Load<Sprite>("RealFlags/" + Country);
			GetComponent<CountryStrings>().GiveMeCountrySting(Country);
			Player2Country.text = GetComponent<CountryStrings>().CountryString;
		}

        // Weight_Classes runs first so WeightClassString names the sprite, which is mirrored to
        // Player2_WeightClassImage when both images exist.
        Script_Prefab_Player2.Weight_Classes();
        if (Player2WeightClassImage)
        {
            Player2WeightClassImage.sprite = Resources.Load<Sprite>("Weights/" + Script_Prefab_Player2.WeightClassString);
            if (Player2_WeightClassImage)
            {
                Player2_WeightClassImage.sprite = Player2WeightClassImage.sprite;

            }
        }
        // As in CreatePlayer1, the previous opponent model is destroyed before the new one is
        // built. The new model is then placed at the anchor, sized relative to 16:9 and parented
        // under the anchor.
        if (PreviousPlayer2GO)
        {
            Destroy(PreviousPlayer2GO);
        }
        GameObject PlayerGO = Instantiate(Resources.Load("PrefabMeshes/" + Script_Prefab_Player2.Prefab_MeshName, typeof(GameObject)), Player_GO.transform.position, Player_GO.transform.rotation) as GameObject; //instead of switching meshrenderes only change base model and put other things off
        PreviousPlayer2GO = PlayerGO;
        Transform BodyMESH = TransformDeepChildExtension.FindDeepChild(PlayerGO.transform, "Mesh");
		float Default = 16f/9f;
		float Current = (float)Screen.width / (float)Screen.height;
        PlayerGO.transform.localScale = new Vector3(30f, 30f, 30f) / Default * Current;

        //Change Textures
        ChangeTextures(BodyMESH.GetComponent<SkinnedMeshRenderer>(), Script_Prefab_Player2, PlayerGO);
        Animator PlayerGO_Animator = PlayerGO.GetComponent<Animator>();
        PlayerGO_Animator.runtimeAnimatorController = Resources.Load("SelectionAnimP2", typeof(RuntimeAnimatorController)) as RuntimeAnimatorController; //Because we use diffrent models, we need to specify them it wont use the right controller otherwise
        PlayerGO_Animator.enabled = true;
        PlayerGO_Animator.applyRootMotion = true;
      
        PlayerGO.transform.SetParent(Player_GO.transform);
        Player_GO.GetComponent<Animator>().Rebind(); //Fixes the blocky render
        Player_GO.SetActive(false); //This and the next row fix the bug that you can see both the shadow and the un-parentet player-prefab
        Player_GO.SetActive(true);

        Debug.Log(Script_Prefab_Player2.Name);
        CodeStage.AntiCheat.ObscuredTypes.ObscuredPrefs.SetString("Player2", Script_Prefab_Player2.Name); //Save Player 2


    }
    //Player 1>>
    public void SwipeL_WeightClass_player1()
    {
        // WeightClass_Counter only takes 0 and 1: decrementing from 0 wraps to 1, so a left press
        // and a right press both flip it.
        WeightClass_Counter -= 1;
        if (WeightClass_Counter < 0)
        {
            WeightClass_Counter = 1; 
        }

        // Shows a fighter for the new counter value. At 0 this steps Player1Counter down by one,
        // and at 1 no fighter changes.
        Player1SwipeL();
    }
    public void SwipeR_WeightClass_player1()
    {
        // Incrementing from 1 wraps to 0.
        WeightClass_Counter += 1;
        if (WeightClass_Counter > 1)
        {
            WeightClass_Counter = 0;
        }
        Player1SwipeR();
    }
    /// <summary>
    /// Only counter value 0 has a case. Player1Counter moves down one and wraps to the last index,
    /// so with ten fighters 0 becomes 9. Light_Weight_list needs at least one entry for the lookup.
    /// </summary>
    void Check_WeightClass_Left(int Weight_C_Counter)
    {
        switch (Weight_C_Counter)
        {

            case 0:
                Player1Counter -= 1;
                if (Player1Counter < 0)
                {
                    Player1Counter = Light_Weight_list.Count - 1;
                }
                CreatePlayer1(Light_Weight_list[Player1Counter], Player1GO);
                break;
        }
    }
    /// <summary>
    /// Moves Player1Counter up one and wraps past the last index to 0, so with ten fighters 9
    /// becomes 0.
    /// </summary>
    void Check_WeightClass_Right(int Weight_C_Counter)
    {
        switch (Weight_C_Counter)
        {
            case 0:
                Player1Counter += 1;
                if (Player1Counter > Light_Weight_list.Count - 1)
                {
                    Player1Counter = 0;
                }
                CreatePlayer1(Light_Weight_list[Player1Counter], Player1GO);
                break;
        }
    }
    /// <summary>
    /// Public entry for a left press on Player 1. Boosts are recalculated after the new fighter has
    /// been built, when RecalcBoosts is assigned.
    /// </summary>
    public void Player1SwipeL()
    {
        Check_WeightClass_Left(WeightClass_Counter);
        if (RecalcBoosts)
        {
            RecalcBoosts.GetComponent<Boosts>().CalcAndShow_Boosts();
        }
    }
    /// <summary>
    /// Public entry for a right press on Player 1, with the same Boosts recalculation afterwards.
    /// </summary>
    public void Player1SwipeR()
    {
        Check_WeightClass_Right(WeightClass_Counter);
        if (RecalcBoosts)
        {
            RecalcBoosts.GetComponent<Boosts>().CalcAndShow_Boosts();
        }
    }
    public void SwipeL_WeightClass_player2()
    {
        // Toggles WeightClass_Counter_Player2 between 0 and 1 with the same wrapping as Player 1's
        // counter.
        WeightClass_Counter_Player2 -= 1;
        if (WeightClass_Counter_Player2 < 0)
        {
            WeightClass_Counter_Player2 = 1;
        }
        Player2SwipeR();
    }
    public void SwipeR_WeightClass_player2()
    {
        WeightClass_Counter_Player2 += 1;
        if (WeightClass_Counter_Player2 > 1)
        {
            WeightClass_Counter_Player2 = 0;
        }
        Player2SwipeR();
    }
    /// <summary>
    /// Player 2's step down, wrapping to the last index of Light_Weight_list_Player2; only counter
    /// value 0 acts.
    /// </summary>
    void Check_WeightClass_Left_Player2(int Weight_C_Counter)
    {
        switch (Weight_C_Counter)
        {
            case 0:
                Player2Counter -= 1;
                if (Player2Counter < 0)
                {
                    Player2Counter = Light_Weight_list_Player2.Count - 1;
                }
                CreatePlayer2(Light_Weight_list_Player2[Player2Counter], Player2GO);
                break;
        }
    }
    /// <summary>
    /// Player 2's step up, wrapping past the end to 0. The new opponent goes through CreatePlayer2,
    /// so any active scaling mode rescales its stats on each step.
    /// </summary>
    void Check_WeightClass_Right_Player2(int Weight_C_Counter)
    {
        switch (Weight_C_Counter)
        {

            case 0:
                Player2Counter += 1;
                if (Player2Counter > Light_Weight_list_Player2.Count - 1)
                {
                    Player2Counter = 0;
                }
                CreatePlayer2(Light_Weight_list_Player2[Player2Counter], Player2GO);
                break;
        }
    }
    /// <summary>
    /// Player 2 presses do not recalculate Boosts.
    /// </summary>
    public void Player2SwipeL()
    {
        Check_WeightClass_Left_Player2(WeightClass_Counter_Player2);
    }
    public void Player2SwipeR()
    {
        Check_WeightClass_Right_Player2(WeightClass_Counter_Player2);
    }
}

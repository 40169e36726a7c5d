/*
 * Runs a Unity fighter customisation screen. It previews one fighter, shows that fighter's
 * stand-up moves as buttons, sells fighting styles for Silver, upgrades moves for Gold, and saves
 * the results through ES2 and ObscuredPrefs. Start gathers fighters and move resources, and
 * CreatePlayer1 builds the preview. The player's own customised fighters browse purchasable styles
 * in AllStyles, while preset fighters get a fixed move row built into All_CustomStyles. Most
 * refreshes end in Move_StandUp_Btn_Pressed, which reads the selected move's saved level and
 * redraws the stats panel. Ground work goes to a sibling GroundMoves component whenever GroundBool
 * is set, and the one-shot Do_Not_Perform_The_Move flag stops button selections made by code from
 * animating the preview.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using System;
using CodeStage.AntiCheat.ObscuredTypes;

/// <summary>
/// Needs LoadCustomPlayers, PlaySingleAudio and GroundMoves components on the same GameObject,
/// because Start, Buy_New_Style, UpgradeMove and the swipe methods fetch them with GetComponent.
/// </summary>
public class Moves_Custom : MonoBehaviour
{
	public Text SpecialDisText1;
	public Text SpecialDisText2;
	public GameObject StyleSpecials_Unlocked;
	public GameObject StyleSpecials_Locked;
	/// <summary>
	/// When true, Start skips the weight class lists and loads the single saved multiplayer
	/// fighter. Purchased styles are then recorded under the ALL_MY_COACHES_Multiplayer file prefix
	/// instead of ALL_MY_COACHES.
	/// </summary>
	public bool Multiplayerbool;
	/// <summary>
	/// Style preview sprites indexed by StyleCounterInt, in the same order as AllStyles. A locked
	/// style's sprite is shown on ShowUnlockBorderGO.
	/// </summary>
	public List<Sprite> ALL_Styles_Images = new List<Sprite>();



	/// <summary>
	/// Start fills this with the fighters from LoadCustomPlayers and then sorts them into the class
	/// lists below. Only fighters with QuickFight set and a WeightClassString of "Lightweight" or
	/// "Middleweight" are copied on.
	/// </summary>
	public List<GameObject> AllAvaibleFighters = new List<GameObject>();
	/// <summary>
	/// The three class lists are indexed by Player1Counter. Check_WeightClass_Left and
	/// Check_WeightClass_Right pick a list by WeightClass_Counter: 0, 1 or 2.
	/// </summary>
	public List<GameObject> Light_Weight_list = new List<GameObject>();
	public List<GameObject>  Middle_Weight_list = new List<GameObject>();
	public List<GameObject>  Heavy_Weight_list = new List<GameObject>();

    /// <summary>
    /// One image per weight class tab, indexed 0 to 2 like WeightClass_Counter. ChangeWeightClass
    /// turns the chosen one white and the rest grey.
    /// </summary>
    public List<Image> Weight_Clasees_image = new List<Image>();

    /// <summary>
    /// Every move prefab loaded from Resources/MovesPrefab. Its index is shared with
    /// All_Move_Images and All_Moves_Level_int: the sprite and level for All_Moves[n] are read from
    /// slot n of those lists. The three lists must stay in the same order and length.
    /// </summary>
    public List<GameObject> All_Moves = new List<GameObject>();
    public List<Sprite> All_Move_Images = new List<Sprite>();

    /// <summary>
    /// Purchasable styles, each with a Fighting_Styles component, indexed by StyleCounterInt. The
    /// switches in Buy_New_Style and the swipe methods map indexes 0 to 7 onto
    /// FighterStats.FightingStyle values, so reordering this list changes which enum value is
    /// saved.
    /// </summary>
    public List<GameObject> AllStyles = new List<GameObject>();
	/// <summary>
	/// Stand-up button slots. Slot i shows Standup_List[i] of the current style, or
	/// All_CustomStyles[i] for a preset fighter. There must be at least as many slots as moves in
	/// any style.
	/// </summary>
	public List<Image> All_StandUp_Btns = new List<Image>();
	/// <summary>
	/// Per-button effect objects, indexed like All_StandUp_Btns. UpgradeMove activates and plays
	/// the one for the upgraded slot.
	/// </summary>
	public List<GameObject> AllBtns_Sequences = new List<GameObject>();
	/// <summary>
	/// Saved level of each move in All_Moves, by the same index. Start, both style swipes and
	/// Show_Custom_Fighter_Btns rebuild it from ES2, using 1 for any move with no saved level.
	/// </summary>
	public List<int> All_Moves_Level_int = new List<int>();
	/// <summary>
	/// Level labels, one per button slot. Clinch and Knee Clinch slots get an empty label.
	/// </summary>
	public List<Text> All_Moves_LevelText = new List<Text>();

	/// <summary>
	/// SequenceGO plays the shared purchase effect through UI_Sequence.BlizzardFunc.
	/// ShowUnlockBorderGO and GOld_Price_GeneralGO form the locked-style overlay showing the style
	/// picture and its Silver price.
	/// </summary>
	public GameObject SequenceGO, ShowUnlockBorderGO, GOld_Price_GeneralGO;
	public Text GoldPriceText;
	/// <summary>
	/// Hired_Sequence, HiredBtnGO and Bloacked_BorderGO switch together. A locked style shows the
	/// buy button and the blocked border, with the stamp reset to "New State". A bought style hides
	/// both and plays "StamAnimation".
	/// </summary>
	public GameObject Hired_Sequence;
	public GameObject HiredBtnGO;
	public GameObject Bloacked_BorderGO;


	public GameObject Player1GO;
	/// <summary>
	/// FighterStats of the fighter on show. Its Name is part of every ES2 key this class reads or
	/// writes, so style purchases and move levels are stored per fighter.
	/// </summary>
	public FighterStats Script_Prefab_Player1;
	/// <summary>
	/// Position of the shown fighter inside the current weight class list. It wraps at both ends in
	/// the Check_WeightClass methods.
	/// </summary>
	public int Player1Counter;
	/// <summary>
	/// The preview mesh instance that CreatePlayer1 creates under Player1GO. It is destroyed and
	/// replaced on every fighter change, and it receives the "Attack" animator integer when a move
	/// button is tapped.
	/// </summary>
	public GameObject PreviousPlayer1GO;
	public Text Player1Name;
	public Text Player1SurName;
	public Text Player1Country;
	public Text Player1Style;
	public Image Player1WeightClassImage;
	public Image Player1FlagImage;

	public GameObject GroundMovesGO,StandupMovesGO;
	/// <summary>
	/// True while the ground panel is shown. UpgradeMove, the fighter swipes and ChangeWeightClass
	/// then send their button work to GroundMoves instead of the stand-up logic here.
	/// </summary>
	public bool GroundBool;
	public GameObject GroundBtnGO,StandupBtnGO;
	public GameObject GlobalSilverGo;
	/// <summary>
	/// Counts how many class lists held the saved career fighter during Start. Zero means no match,
	/// so the first lightweight fighter is shown instead.
	/// </summary>
	int Career_Fist_Time_Int;
    public GameObject SwipePlayerBtnL,SwipePlayerBtnR;
    public GameObject BeepSoundGO;

	/// <summary>
	/// Moves shown for a preset fighter, in button order. Show_Custom_Fighter_Btns rebuilds it.
	/// Move_StandUp_Btn_Pressed and UpgradeMove read it by Selected_StandupBtn when
	/// MY_OwnFighters_Bool is false.
	/// </summary>
	public List<GameObject> All_CustomStyles = new List<GameObject>();



	/// <summary>
	/// Index of the current style in AllStyles and in ALL_Styles_Images.
	/// </summary>
	public int StyleCounterInt;
	public Text Fighting_Style_Text;
	public GameObject GlobalGold_GO; 
	public GameObject UpgradeBtnGO,Clinch_Btn_GO,Max_Upgrade_GO;

	/// <summary>
	/// One-shot flag. When true, the next Move_StandUp_Btn_Pressed selects a button without making
	/// the preview play the attack, then clears the flag. Code that selects button 0 by itself sets
	/// the flag first, so only real taps animate the fighter.
	/// </summary>
	bool Do_Not_Perform_The_Move;
	 /// <summary>
	 /// Next free button slot while Show_Custom_Fighter_Btns fills All_CustomStyles. Afterwards it
	 /// holds the number of punch and kick moves added.
	 /// </summary>
	 public int CounterInt;
	public Text Base_Damage_Text;
	public Text Move_Name_Text;
	/// <summary>
	/// Divisors that turn a move's raw damage, energy cost and knockout value into bar fill
	/// amounts. A move whose value equals the maximum fills its max bar completely. These must not
	/// be zero.
	/// </summary>
	public float Max_Base_Damage, Max_Base_StaminaCost, Max_KnockoutValueF;
	public Image DamageBar;
	public Image DamageBarMax;
    public Image StaminaBar;
	public Image StaminaBarMax;
	public Text ComboMultiplierText;
	public Image KnockoutBar;
    public Image KnockoutBarMax;
    public Text StaminaCostText;
	public Text KnockoutPotentialText;

	/// <summary>
	/// Button index last passed to Move_StandUp_Btn_Pressed. UpgradeMove upgrades the move in this
	/// slot.
	/// </summary>
	int Selected_StandupBtn;
    /// <summary>
    /// Level of the selected move, reloaded from ES2 on every press and upgrade rather than kept
    /// from earlier calls. Defaults to 1.
    /// </summary>
    int load_Level_Move_Int;
	public Text GoldPrice_Move;
    /// <summary>
    /// True when the shown fighter carries one of the Your_Customize_Fighter flags. It chooses
    /// between the AllStyles path and the All_CustomStyles path in every move method, and decides
    /// whether the style swipe buttons appear.
    /// </summary>
    public bool MY_OwnFighters_Bool;
    public GameObject Swipe_StyleBtnL,Swipe_StyleBtnR; 



	#region Ground
	/// <summary>
	/// Shows the ground panel. The active tab has its Button disabled and is tinted white, and the
	/// other tab is enabled and grey, so a tab press can only switch panels. The clinch action is
	/// hidden because it belongs to the stand-up panel.
	/// </summary>
	public void ActivateGround(){
		GroundBool = true;
		GroundMovesGO.SetActive (true);
		StandupMovesGO.SetActive (false);
		GroundBtnGO.GetComponent<Button> ().enabled = false;
		StandupBtnGO.GetComponent<Button> ().enabled = true;
		GroundBtnGO.GetComponent<Image> ().color = Color.white;
		StandupBtnGO.GetComponent<Image> ().color = Color.gray;
		Clinch_Btn_GO.SetActive (false);
	}

	/// <summary>
	/// Mirror of ActivateGround for the stand-up panel. Clinch_Btn_GO is left unchanged;
	/// Move_StandUp_Btn_Pressed decides whether to show it for the selected move.
	/// </summary>
	public void ActivateStandup(){
		GroundBool = false;
		GroundMovesGO.SetActive (false);
		StandupMovesGO.SetActive (true);
		GroundBtnGO.GetComponent<Button> ().enabled = true;
		StandupBtnGO.GetComponent<Button> ().enabled = false;
		GroundBtnGO.GetComponent<Image> ().color = Color.gray;
		StandupBtnGO.GetComponent<Image> ().color = Color.white;
	}


		#endregion



	/// <summary>
	/// Buys the style at StyleCounterInt with Silver. With 500 Silver and a SilverPrice of 300, the
	/// check passes, 200 is written back under "Silver" and the hired stamp plays. With 200 Silver
	/// against that price, only the beep sounds.
	/// </summary>
	public void Buy_New_Style(){
		int SilverInt = ObscuredPrefs.GetInt ("Silver");
		if (SilverInt >= AllStyles [StyleCounterInt].GetComponent<Fighting_Styles> ().SilverPrice) {

			SilverInt -= AllStyles [StyleCounterInt].GetComponent<Fighting_Styles> ().SilverPrice;
			GOld_Price_GeneralGO.SetActive (false);
			Hired_Sequence.SetActive (true);
			Hired_Sequence.GetComponent<Animator>().Play("StamAnimation");
			HiredBtnGO.SetActive (false);
			Bloacked_BorderGO.SetActive (false);
			ObscuredPrefs.SetInt ("Silver", SilverInt);
			GlobalSilverGo.GetComponent<GlobalExpScript> ().CalcSilver (0); 
			GetComponent<PlaySingleAudio> ().SucessSound (); 
			SequenceGO.GetComponent<UI_Sequence> ().BlizzardFunc ();
			Debug.Log ("Save: " + AllStyles [StyleCounterInt].GetComponent<Fighting_Styles> ().name);
            // Ownership is recorded by writing the style name under a tag named after the style,
            // in a per-fighter coach file. Later code only checks that this tag exists. The style
            // string goes under the same fightingStyle key in both modes.
            if(!Multiplayerbool){
                ES2.Save(AllStyles[StyleCounterInt].name, "ALL_MY_COACHES" + Script_Prefab_Player1.Name + ".txt?tag=" + AllStyles[StyleCounterInt].name);
                ES2.Save(AllStyles[StyleCounterInt].GetComponent<Fighting_Styles>().FightingStyle, Script_Prefab_Player1.Name + ".txt?tag=fightingStyle");
            } else {
                ES2.Save(AllStyles[StyleCounterInt].name, "ALL_MY_COACHES_Multiplayer" + Script_Prefab_Player1.Name + ".txt?tag=" + AllStyles[StyleCounterInt].name);
                ES2.Save(AllStyles[StyleCounterInt].GetComponent<Fighting_Styles> ().FightingStyle, Script_Prefab_Player1.Name + ".txt?tag=fightingStyle");
            }
			// Maps the AllStyles index to the enum: 0 is CLASSIC through 7, OLD_SCHOOLD. An index
			// above 7 matches no case, so fightingStyle keeps its previous value, and that value
			// is saved as fightingStyleInt.
			switch(StyleCounterInt){
				case 0:
					Script_Prefab_Player1.fightingStyle = FighterStats.FightingStyle.CLASSIC;
					break;
				case 1:
					Script_Prefab_Player1.fightingStyle = FighterStats.FightingStyle.STANDARD;
					break;
				case 2:
					Script_Prefab_Player1.fightingStyle = FighterStats.FightingStyle.FREESTYLE;
					break;
			    case 3:
				    Script_Prefab_Player1.fightingStyle = FighterStats.FightingStyle.BRAWLER;
				    break;
			    case 4:
				    Script_Prefab_Player1.fightingStyle = FighterStats.FightingStyle.BRUISER;
				    break;
			case 5:
				Script_Prefab_Player1.fightingStyle = FighterStats.FightingStyle.STING;
				break;
			case 6:
				Script_Prefab_Player1.fightingStyle = FighterStats.FightingStyle.FURY;
				break;
			case 7:
				Script_Prefab_Player1.fightingStyle = FighterStats.FightingStyle.OLD_SCHOOLD;
				break;
				
			}
			ES2.Save((int)Script_Prefab_Player1.fightingStyle, Script_Prefab_Player1.Name+".txt?tag=fightingStyleInt");

            // Recomputes Unlocked for every style after the purchase. A style counts as unlocked
            // when its coach tag exists in the current mode's file or it is AvaibleOnStart. Start
            // and CreatePlayer1 use the same check.
            for (int n = 0; n < AllStyles.Count; n++){
                if (!Multiplayerbool){
                    if (ES2.Exists("ALL_MY_COACHES" + Script_Prefab_Player1.Name + ".txt?tag=" + AllStyles[n].name) || AllStyles[n].GetComponent<Fighting_Styles>().AvaibleOnStart == true){
                        Debug.Log(AllStyles[n].name);
                        AllStyles[n].GetComponent<Fighting_Styles>().Unlocked = true;
                    } else {
                        Debug.Log("Not owned: " + AllStyles[n].name);
                        AllStyles[n].GetComponent<Fighting_Styles>().Unlocked = false;
                    }
                } else {
                    if (ES2.Exists("ALL_MY_COACHES_Multiplayer" + Script_Prefab_Player1.Name + ".txt?tag=" + AllStyles[n].name) || AllStyles[n].GetComponent<Fighting_Styles>().AvaibleOnStart == true){
                        Debug.Log(AllStyles[n].name);
                        AllStyles[n].GetComponent<Fighting_Styles>().Unlocked = true;
                    } else {
                        Debug.Log("Not owned: " + AllStyles[n].name);
                        AllStyles[n].GetComponent<Fighting_Styles>().Unlocked = false;
                    }
                }
            }
		}else{
			// Not enough Silver: only the beep object's sound plays, and nothing is saved.
			BeepSoundGO.GetComponent<PlaySingleAudio> ().SucessSound (); 

		}
		
	}


    /// <summary>
    /// Builds the fighter lists, loads every move prefab and sprite, restores the last career
    /// fighter and reads saved move levels. The swipe-left then swipe-right at the end of the
    /// single-player path steps Player1Counter down and back up. That leaves the same fighter
    /// selected, but runs a full CreatePlayer1 refresh twice. The multiplayer fighter has no weight
    /// class list to swipe through.
    /// </summary>
    void Start()
    {
        if (!Multiplayerbool)
        {
            // The single-player path copies the fighters from LoadCustomPlayers, so this component
            // sorts them into its own lists without changing the source list.
            for (int i = 0; i < GetComponent<LoadCustomPlayers>().All_MY_Avaible_CustomFighters.Count; i++)
            {
                AllAvaibleFighters.Add(GetComponent<LoadCustomPlayers>().All_MY_Avaible_CustomFighters[i]);

            }
            // Only QuickFight fighters are sorted. Heavy_Weight_list receives nothing in this
            // loop, so the heavy search below only finds fighters the list already holds.
            for (int i = 0; i < AllAvaibleFighters.Count; i++)
            {
                FighterStats fighterStats_Script = AllAvaibleFighters[i].GetComponent<FighterStats>();
                fighterStats_Script.Weight_Classes();
                if(fighterStats_Script.QuickFight&&fighterStats_Script.WeightClassString == "Lightweight"){
                Light_Weight_list.Add (AllAvaibleFighters [i]);
                }
                if (fighterStats_Script.QuickFight && fighterStats_Script.WeightClassString == "Middleweight")
                {
                    Middle_Weight_list.Add(AllAvaibleFighters[i]);
                }
            }
            // With a single lightweight fighter, the fighter swipe buttons are hidden, since a
            // step would wrap back to the same fighter. This check looks only at the lightweight
            // list.
            if(Light_Weight_list.Count == 1){
                SwipePlayerBtnL.SetActive(false);
                SwipePlayerBtnR.SetActive(false);
            }
			// Resources.LoadAll fills All_Moves and All_Move_Images from two folders. Later code
			// pairs them by index, so each sprite must load at the same position as its move
			// prefab.
			foreach (UnityEngine.Object n in Resources.LoadAll("MovesPrefab"))
			{
				All_Moves.Add(n as GameObject);
			}
			foreach (UnityEngine.Object m in Resources.LoadAll<Sprite>("MoveSprites"))
			{
				All_Move_Images.Add(m as Sprite);
			}
			// CreatePlayer1 stores the last fighter shown in ObscuredPrefs. Its prefab is loaded
			// from Resources/Fighters only to read its Name, which is then matched against each
			// class list.
			string Career_Fighter_String = ObscuredPrefs.GetString("Current_Career_Fighter");
			GameObject Career_FighterGO = Resources.Load("Fighters/" + Career_Fighter_String) as GameObject;
			string Career_Fighter_Name = Career_FighterGO.GetComponent<FighterStats>().Name;
			// Setting i to 1000 ends the loop after the first match. ChangeWeightClass then
			// selects that class's tab, so Player1Counter indexes the list the swipes will use. If
			// the name is in more than one list, the later list wins.
			for (int i = 0; i < Light_Weight_list.Count; i++)
			{
				if (Light_Weight_list[i].GetComponent<FighterStats>().Name == Career_Fighter_Name)
				{
					Player1Counter = i;
					CreatePlayer1(Light_Weight_list[i], Player1GO);
					i = 1000;
					Career_Fist_Time_Int++;
					ChangeWeightClass(0);

				}
			}
			for (int i = 0; i < Middle_Weight_list.Count; i++)
			{
				if (Middle_Weight_list[i].GetComponent<FighterStats>().Name == Career_Fighter_Name)
				{
					Player1Counter = i;
					CreatePlayer1(Middle_Weight_list[i], Player1GO);
					i = 1000;
					Career_Fist_Time_Int++;
					ChangeWeightClass(1);
				}
			}
			for (int i = 0; i < Heavy_Weight_list.Count; i++)
			{
				if (Heavy_Weight_list[i].GetComponent<FighterStats>().Name == Career_Fighter_Name)
				{
					Player1Counter = i;
					CreatePlayer1(Heavy_Weight_list[i], Player1GO);
					i = 1000;
					Career_Fist_Time_Int++;
					ChangeWeightClass(2);
				}
			}

			// No list held the saved fighter, so the first lightweight fighter is shown. This
			// needs at least one lightweight fighter, and WeightClass_Counter is not changed.
			if (Career_Fist_Time_Int == 0)
			{
				CreatePlayer1(Light_Weight_list[0], Player1GO);
			}

			for (int i = 0; i < AllStyles.Count; i++){
                if (!Multiplayerbool){
                    if (ES2.Exists("ALL_MY_COACHES" + Script_Prefab_Player1.Name + ".txt?tag=" + AllStyles[i].name) || AllStyles[i].GetComponent<Fighting_Styles>().AvaibleOnStart == true){
                        AllStyles[i].GetComponent<Fighting_Styles>().Unlocked = true;
                    } else {
                        AllStyles[i].GetComponent<Fighting_Styles>().Unlocked = false;
                    }
                } else {
                    if (ES2.Exists("ALL_MY_COACHES_Multiplayer" + Script_Prefab_Player1.Name + ".txt?tag=" + AllStyles[i].name) || AllStyles[i].GetComponent<Fighting_Styles>().AvaibleOnStart == true){
                        AllStyles[i].GetComponent<Fighting_Styles>().Unlocked = true;
                    } else {
                        AllStyles[i].GetComponent<Fighting_Styles>().Unlocked = false;
                    }
                }
			}
			// Levels are read after CreatePlayer1, so the ES2 keys use the Name of the fighter now
			// on show. A move saved at level 4 gets 4 at its All_Moves index; a move never
			// upgraded gets 1.
			All_Moves_Level_int.Clear();
			for (int i = 0; i < All_Moves.Count; i++){
				if (ES2.Exists("ALL_MY_MOVES" + Script_Prefab_Player1.Name + ".txt?tag=" + All_Moves[i].GetComponent<Moves>().Name))
				{
					int Level_Int = ES2.Load<int>("ALL_MY_MOVES" + Script_Prefab_Player1.Name + ".txt?tag=" + All_Moves[i].GetComponent<Moves>().Name);
					All_Moves_Level_int.Add(Level_Int);
				}
				else
				{
					All_Moves_Level_int.Add(1);
				}
			}
	
			Player1SwipeL();
			Player1SwipeR();
		}
		else
		{
			// The multiplayer path loads the same move resources but shows one instantiated
			// fighter built from the My_Multiplayer_Fighter save file. No weight class lists are
			// built.
			foreach (UnityEngine.Object n in Resources.LoadAll("MovesPrefab"))
			{
				All_Moves.Add(n as GameObject);
			}
			foreach (UnityEngine.Object m in Resources.LoadAll<Sprite>("MoveSprites"))
			{
				All_Move_Images.Add(m as Sprite);
			}

            //		PLAYERS
            GameObject MyFighter = Instantiate(Resources.Load("Fighters/My_Multiplayer_Fighter", typeof(GameObject)), transform.position, transform.rotation) as GameObject;
            // Stats must be loaded into the new instance before CreatePlayer1, which reads its
            // Name, Height, mesh names and style.
            Load_Saved_PlayerStats_To_GO(MyFighter, "My_Multiplayer_Fighter");
            CreatePlayer1(MyFighter, Player1GO);
			
			// Inside this branch Multiplayerbool is true, so the ownership lookup uses the
			// ALL_MY_COACHES_Multiplayer file.
			for (int i = 0; i < AllStyles.Count; i++){
                if (!Multiplayerbool)
                {
                    if (ES2.Exists("ALL_MY_COACHES" + Script_Prefab_Player1.Name + ".txt?tag=" + AllStyles[i].name) || AllStyles[i].GetComponent<Fighting_Styles>().AvaibleOnStart == true)
                    {
                        AllStyles[i].GetComponent<Fighting_Styles>().Unlocked = true;
                    }
                    else
                    {
                        AllStyles[i].GetComponent<Fighting_Styles>().Unlocked = false;
                    }
                }
                else
                {
                    if (ES2.Exists("ALL_MY_COACHES_Multiplayer" + Script_Prefab_Player1.Name + ".txt?tag=" + AllStyles[i].name) || AllStyles[i].GetComponent<Fighting_Styles>().AvaibleOnStart == true)
                    {
                        AllStyles[i].GetComponent<Fighting_Styles>().Unlocked = true;
                    }
                    else
                    {
                        AllStyles[i].GetComponent<Fighting_Styles>().Unlocked = false;
                    }
                }
			}
			All_Moves_Level_int.Clear();
			for (int i = 0; i < All_Moves.Count; i++)
			{
				if (ES2.Exists("ALL_MY_MOVES" + Script_Prefab_Player1.Name + ".txt?tag=" + All_Moves[i].GetComponent<Moves>().Name))
				{
					int Level_Int = ES2.Load<int>("ALL_MY_MOVES" + Script_Prefab_Player1.Name + ".txt?tag=" + All_Moves[i].GetComponent<Moves>().Name);
					All_Moves_Level_int.Add(Level_Int);
				}
				else
				{
					All_Moves_Level_int.Add(1);
				}
			}
		}
	}

    /// <summary>
    /// Copies a saved fighter from the ES2 file named by Player_SaveFileName onto the FighterStats
    /// of PrefabGO. Each tag is loaded directly, except Afro and Chinese, which are read only when
    /// present. The other tags are expected to exist.
    /// </summary>
    void Load_Saved_PlayerStats_To_GO(GameObject PrefabGO, string Player_SaveFileName)
    {
        PrefabGO.GetComponent<FighterStats>().Name = ES2.Load<string>(Player_SaveFileName + ".txt?tag=Name");
        PrefabGO.GetComponent<FighterStats>().ShownName = ES2.Load<string>(Player_SaveFileName + ".txt?tag=ShownName");
        PrefabGO.GetComponent<FighterStats>().Skin_Name = ES2.Load<string>(Player_SaveFileName + ".txt?tag=Skin_Name");
        PrefabGO.GetComponent<FighterStats>().Surname = ES2.Load<string>(Player_SaveFileName + ".txt?tag=Surname");
        PrefabGO.GetComponent<FighterStats>().CountryName = ES2.Load<string>(Player_SaveFileName + ".txt?tag=CountryName");
        PrefabGO.GetComponent<FighterStats>().Prefab_MeshName = ES2.Load<string>(Player_SaveFileName + ".txt?tag=Prefab_MeshName");
        PrefabGO.GetComponent<FighterStats>().PantsBool = ES2.Load<bool>(Player_SaveFileName + ".txt?tag=PantsBool");
        PrefabGO.GetComponent<FighterStats>().Shorts_Name = ES2.Load<string>(Player_SaveFileName + ".txt?tag=Shorts_Name");
        if(ES2.Exists(Player_SaveFileName + ".txt?tag=Afro") == true) {
            PrefabGO.GetComponent<FighterStats>().Afrof = ES2.Load<float>(Player_SaveFileName + ".txt?tag=Afro");
        }
        if (ES2.Exists(Player_SaveFileName + ".txt?tag=Chinese") == true) {
            PrefabGO.GetComponent<FighterStats>().Chinesef = ES2.Load<float>(Player_SaveFileName + ".txt?tag=Chinese");
        }
        // PantsBool is derived from Shorts_Name and overrides the value just loaded. An empty name
        // or "NoShorts" gives true; any other name gives false.
        if (PrefabGO.GetComponent<FighterStats>().Shorts_Name == ""){
            PrefabGO.GetComponent<FighterStats>().PantsBool = true;
        } else {
            PrefabGO.GetComponent<FighterStats>().PantsBool = false;
        }
        if(PrefabGO.GetComponent<FighterStats>().Shorts_Name == "NoShorts"){
            PrefabGO.GetComponent<FighterStats>().PantsBool = true;
        }
        PrefabGO.GetComponent<FighterStats>().Gloves_Name = ES2.Load<string>(Player_SaveFileName + ".txt?tag=Gloves_Name");
        // Hair colour and fighting style are stored as ints and cast back to their FighterStats
        // enums.
        int ColorInt = ES2.Load<int>(Player_SaveFileName + ".txt?tag=ColorEnum");
        PrefabGO.GetComponent<FighterStats>().haircolor = (FighterStats.HairColor)ColorInt;
        PrefabGO.GetComponent<FighterStats>().NormalMap_Name = ES2.Load<string>(Player_SaveFileName + ".txt?tag=NormalMap_Name");
        PrefabGO.GetComponent<FighterStats>().SpecularMap_Name = ES2.Load<string>(Player_SaveFileName + ".txt?tag=SpecularMap_Name");
        PrefabGO.GetComponent<FighterStats>().Tattoo_Name = ES2.Load<string>(Player_SaveFileName + ".txt?tag=Tattoo_Name");
        PrefabGO.GetComponent<FighterStats>().Hair_Name = ES2.Load<string>(Player_SaveFileName + ".txt?tag=Hair_Name");
        PrefabGO.GetComponent<FighterStats>().Beard_Name = ES2.Load<string>(Player_SaveFileName + ".txt?tag=Beard_Name");
        PrefabGO.GetComponent<FighterStats>().Height = ES2.Load<int>(Player_SaveFileName + ".txt?tag=Height");
        PrefabGO.GetComponent<FighterStats>().Fat = ES2.Load<float>(Player_SaveFileName + ".txt?tag=Fat");
        PrefabGO.GetComponent<FighterStats>().Muscle = ES2.Load<float>(Player_SaveFileName + ".txt?tag=Muscle");
        PrefabGO.GetComponent<FighterStats>().Health = ES2.Load<float>(Player_SaveFileName + ".txt?tag=Health");
        PrefabGO.GetComponent<FighterStats>().Power = ES2.Load<float>(Player_SaveFileName + ".txt?tag=Power");
        PrefabGO.GetComponent<FighterStats>().Speed = ES2.Load<float>(Player_SaveFileName + ".txt?tag=Speed");
        PrefabGO.GetComponent<FighterStats>().Stamina = ES2.Load<float>(Player_SaveFileName + ".txt?tag=Stamina");
        PrefabGO.GetComponent<FighterStats>().Defense = ES2.Load<float>(Player_SaveFileName + ".txt?tag=Defense");
        PrefabGO.GetComponent<FighterStats>().IdleFloat = ES2.Load<float>(Player_SaveFileName + ".txt?tag=IdleFloat");
        PrefabGO.GetComponent<FighterStats>().WeightClassString = ES2.Load<string>(Player_SaveFileName + ".txt?tag=weightclass");
        PrefabGO.GetComponent<FighterStats>().FightinStyle_String = ES2.Load<string>(Player_SaveFileName + ".txt?tag=fightingStyle");
        int FightingInt = ES2.Load<int>(Player_SaveFileName + ".txt?tag=fightingStyleInt");
        PrefabGO.GetComponent<FighterStats>().fightingStyle = (FighterStats.FightingStyle)FightingInt;
        // Any save file other than the multiplayer one is marked as a quick-fight fighter owned by
        // the player.
        if(Player_SaveFileName != "My_Multiplayer_Fighter"){
            PrefabGO.GetComponent<FighterStats>().QuickFight = true;
            PrefabGO.GetComponent<FighterStats>().YourFighter = true;
        }
    }

	/// <summary>
	/// Clears the "Attack" integer 0.65 seconds after a tap plays an attack on the preview, so the
	/// animator leaves the attack. It acts on whatever PreviousPlayer1GO refers to when the wait
	/// ends.
	/// </summary>
	IEnumerator Stop_Animation(){
		yield return new WaitForSeconds (0.65f);
		Debug.Log ("RESET");
		PreviousPlayer1GO.GetComponent<Animator> ().SetInteger ("Attack", 0);
	}

	#region Upgrade Move
    /// <summary>
    /// Spends Gold to raise the selected stand-up move by one level, saves it and redraws the stats
    /// panel for the new level. Ground moves go to GroundMoves.UpgradeMove. Clinch and Knee Clinch
    /// cannot be upgraded, and level 10 is the cap.
    /// </summary>
    public void UpgradeMove()
	{
		if (GroundBool != true)
		{
            if (MY_OwnFighters_Bool)
            {
                int GoldInt = ObscuredPrefs.GetInt("Gold");
                // The level is reloaded from ES2, so the price matches the stored level rather
                // than a value left from an earlier selection.
                if (ES2.Exists("ALL_MY_MOVES" + Script_Prefab_Player1.Name + ".txt?tag=" + AllStyles[StyleCounterInt].GetComponent<Fighting_Styles>().Standup_List[Selected_StandupBtn].GetComponent<Moves>().Name))
                {
                    load_Level_Move_Int = ES2.Load<int>("ALL_MY_MOVES" + Script_Prefab_Player1.Name + ".txt?tag=" + AllStyles[StyleCounterInt].GetComponent<Fighting_Styles>().Standup_List[Selected_StandupBtn].GetComponent<Moves>().Name);

                }
                else
                {
                    load_Level_Move_Int = 1;
                }
                string Compare_Move_String = AllStyles[StyleCounterInt].GetComponent<Fighting_Styles>().Standup_List[Selected_StandupBtn].GetComponent<Moves>().Name;
                // Compare_Move_String is reused as a marker. It becomes "UpgradeIt" for the two
                // clinch moves and empty otherwise, and "UpgradeIt" sends the call to the beep
                // branch.
                if (Compare_Move_String == "Clinch" || Compare_Move_String == "Knee Clinch")
                {
                    Compare_Move_String = "UpgradeIt";
                }
                else
                {
                    Compare_Move_String = "";
                }
                if (Compare_Move_String != "UpgradeIt")
                {
                    // The price is the current level times 10. For example, level 3 with 50 Gold
                    // costs 30 and leaves 20; the level becomes 4 and the next price shown is 40.
                    if (GoldInt >= (load_Level_Move_Int * 10))
                    {
                        if (load_Level_Move_Int < 10)
                        {
                            // A stored level of 0 is charged and upgraded as level 1.
                            if (load_Level_Move_Int == 0)
                            {
                                load_Level_Move_Int = 1;
                            }
                            GoldInt -= (load_Level_Move_Int * 10);
                            ObscuredPrefs.SetInt("Gold", GoldInt);
                            GlobalGold_GO.GetComponent<GlobalGoldScript>().CalcGold(0);
                            SequenceGO.GetComponent<UI_Sequence>().BlizzardFunc();

                            load_Level_Move_Int++;
                            // After the increment, reaching level 10 swaps the upgrade button for
                            // the max marker.
                            if (load_Level_Move_Int < 10)
                            {
                                UpgradeBtnGO.SetActive(true);
                                Max_Upgrade_GO.SetActive(false);
                            }
                            else
                            {
                                UpgradeBtnGO.SetActive(false);
                                Max_Upgrade_GO.SetActive(true);
                            }
                            GoldPrice_Move.text = (load_Level_Move_Int * 10).ToString("");
                            ES2.Save(load_Level_Move_Int, "ALL_MY_MOVES" + Script_Prefab_Player1.Name + ".txt?tag=" + AllStyles[StyleCounterInt].GetComponent<Fighting_Styles>().Standup_List[Selected_StandupBtn].GetComponent<Moves>().Name);
                            // Shown damage is BaseDamage × (0.1 + P + P × 0.5 × Speed/2000) × (1 +
                            // level/6.666), where P is Power/2000. With BaseDamage 20 and Power
                            // and Speed both 1000, P is 0.5 and the factor is 0.725, giving 14.5.
                            // At level 4 the second factor is about 1.6, so 23 is shown.
                            float Damage_Calc_float = AllStyles[StyleCounterInt].GetComponent<Fighting_Styles>().Standup_List[Selected_StandupBtn].GetComponent<Moves>().BaseDamage;
                            Damage_Calc_float *= 0.1f + (1.0f * Script_Prefab_Player1.Power / 2000f) + ((1.0f * Script_Prefab_Player1.Power / 2000f) * 0.5f * Script_Prefab_Player1.Speed / 2000f);
                            Damage_Calc_float *= 1f + (load_Level_Move_Int / 6.666f);
                            if (AllStyles[StyleCounterInt].GetComponent<Fighting_Styles>().Standup_List[Selected_StandupBtn].GetComponent<Moves>().ComboBool == false)
                            {
                                Base_Damage_Text.text = Damage_Calc_float.ToString("0");
                            }
                            else
                            {
                                // Combo moves show the single-hit damage followed by a rich-text
                                // x3 tag.
                                Base_Damage_Text.text = Damage_Calc_float.ToString("0") + "<size=80><color=white>x3</color></size>";
                            }

                            Move_Name_Text.text = AllStyles[StyleCounterInt].GetComponent<Fighting_Styles>().Standup_List[Selected_StandupBtn].GetComponent<Moves>().Name;


                            // The bars use the raw move values, not the computed damage, and
                            // DamageBar reaches DamageBarMax at level 10. BaseDamage 20 with
                            // Max_Base_Damage 100 gives a max fill of 0.2 and a fill of 0.08 at
                            // level 4. A combo move triples both, to 0.6 and 0.24.
                            if (AllStyles[StyleCounterInt].GetComponent<Fighting_Styles>().Standup_List[Selected_StandupBtn].GetComponent<Moves>().ComboBool)
                            {
                                DamageBarMax.fillAmount = (AllStyles[StyleCounterInt].GetComponent<Fighting_Styles>().Standup_List[Selected_StandupBtn].GetComponent<Moves>().BaseDamage * 3f) / Max_Base_Damage;
                                DamageBar.fillAmount = ((AllStyles[StyleCounterInt].GetComponent<Fighting_Styles>().Standup_List[Selected_StandupBtn].GetComponent<Moves>().BaseDamage * 3f) / Max_Base_Damage / 10f) * load_Level_Move_Int;

                            }
                            else
                            {
                                DamageBarMax.fillAmount = AllStyles[StyleCounterInt].GetComponent<Fighting_Styles>().Standup_List[Selected_StandupBtn].GetComponent<Moves>().BaseDamage / Max_Base_Damage;
                                DamageBar.fillAmount = (AllStyles[StyleCounterInt].GetComponent<Fighting_Styles>().Standup_List[Selected_StandupBtn].GetComponent<Moves>().BaseDamage / Max_Base_Damage / 10f) * load_Level_Move_Int;
                            }


                            StaminaBarMax.fillAmount = AllStyles[StyleCounterInt].GetComponent<Fighting_Styles>().Standup_List[Selected_StandupBtn].GetComponent<Moves>().EnergyCost / Max_Base_StaminaCost;

                            // Stamina and knockout bars start at half the move's max fill and gain
                            // a twentieth of it per level, so level 10 matches the max bar.
                            // EnergyCost 40 with Max_Base_StaminaCost 100 gives 0.2 + 0.02 × 4 =
                            // 0.28 at level 4, against a max of 0.4.
                            StaminaBar.fillAmount = (AllStyles[StyleCounterInt].GetComponent<Fighting_Styles>().Standup_List[Selected_StandupBtn].GetComponent<Moves>().EnergyCost / 2f) / Max_Base_StaminaCost + (((AllStyles[StyleCounterInt].GetComponent<Fighting_Styles>().Standup_List[Selected_StandupBtn].GetComponent<Moves>().EnergyCost / Max_Base_StaminaCost) / 20f) * load_Level_Move_Int);

                            KnockoutBarMax.fillAmount = (AllStyles[StyleCounterInt].GetComponent<Fighting_Styles>().Standup_List[Selected_StandupBtn].GetComponent<Moves>().KnockoutValue) / Max_KnockoutValueF;
                            KnockoutBar.fillAmount = (AllStyles[StyleCounterInt].GetComponent<Fighting_Styles>().Standup_List[Selected_StandupBtn].GetComponent<Moves>().KnockoutValue / 2f) / Max_KnockoutValueF + (((AllStyles[StyleCounterInt].GetComponent<Fighting_Styles>().Standup_List[Selected_StandupBtn].GetComponent<Moves>().KnockoutValue / Max_KnockoutValueF) / 20f) * load_Level_Move_Int);

                            // The labels add half the raw value to the same normalised per-level
                            // term. EnergyCost 40 at level 4 gives 20.08, printed as 20.
                            StaminaCostText.text = ((AllStyles[StyleCounterInt].GetComponent<Fighting_Styles>().Standup_List[Selected_StandupBtn].GetComponent<Moves>().EnergyCost / 2f) + (((AllStyles[StyleCounterInt].GetComponent<Fighting_Styles>().Standup_List[Selected_StandupBtn].GetComponent<Moves>().EnergyCost / Max_Base_StaminaCost) / 20f) * load_Level_Move_Int)).ToString("0");
                            KnockoutPotentialText.text = ((AllStyles[StyleCounterInt].GetComponent<Fighting_Styles>().Standup_List[Selected_StandupBtn].GetComponent<Moves>().KnockoutValue / 2f) + (((AllStyles[StyleCounterInt].GetComponent<Fighting_Styles>().Standup_List[Selected_StandupBtn].GetComponent<Moves>().KnockoutValue / Max_KnockoutValueF) / 20f) * load_Level_Move_Int)).ToString("0");
                            AllBtns_Sequences[Selected_StandupBtn].SetActive(true);
                            AllBtns_Sequences[Selected_StandupBtn].GetComponent<UI_Sequence>().BlizzardFunc();

                            // Writes the new level into the cached list at the move's All_Moves
                            // index, matched by object reference, so later button rebuilds show it
                            // without another ES2 read.
                            for (int i = 0; i < All_Moves.Count; i++)
                            {
                                if (All_Moves[i] == AllStyles[StyleCounterInt].GetComponent<Fighting_Styles>().Standup_List[Selected_StandupBtn])
                                {
                                    All_Moves_Level_int[i] = load_Level_Move_Int;
                                }
                            }
                            All_Moves_LevelText[Selected_StandupBtn].text = load_Level_Move_Int.ToString("");
                            GetComponent<PlaySingleAudio>().SucessSound();
                        }
                        else
                        {
                            // Already at level 10: the max marker is shown and the beep plays
                            // without spending Gold.
                            UpgradeBtnGO.SetActive(false);
                            Max_Upgrade_GO.SetActive(true);
                            BeepSoundGO.GetComponent<PlaySingleAudio>().SucessSound();
                        }
                    }
                    else
                    {
                        // The Gold balance is below the current price, so only the beep plays.
                        BeepSoundGO.GetComponent<PlaySingleAudio>().SucessSound();
                    }
                }
                else
                {
                    // Clinch moves are neither charged nor saved.
                    BeepSoundGO.GetComponent<PlaySingleAudio>().SucessSound();
                }
            } else {
                // Preset fighter path. The move, its combo flag and its bar values come from
                // All_CustomStyles.
                int GoldInt = ObscuredPrefs.GetInt("Gold");
                // Same level read, price rule and panel formulas as the own-fighter branch, keyed
                // by the move's Name in the fighter's ALL_MY_MOVES file.
                if (ES2.Exists("ALL_MY_MOVES" + Script_Prefab_Player1.Name + ".txt?tag=" + All_CustomStyles[Selected_StandupBtn].GetComponent<Moves>().Name))
                {
                    load_Level_Move_Int = ES2.Load<int>("ALL_MY_MOVES" + Script_Prefab_Player1.Name + ".txt?tag=" + All_CustomStyles[Selected_StandupBtn].GetComponent<Moves>().Name);

                }
                else
                {
                    load_Level_Move_Int = 1;
                }
                string Compare_Move_String = All_CustomStyles[Selected_StandupBtn].GetComponent<Moves>().Name;
                Debug.Log(Compare_Move_String);
                if (Compare_Move_String == "Clinch" || Compare_Move_String == "Knee Clinch")
                {
                    Compare_Move_String = "UpgradeIt";
                }
                else
                {
                    Compare_Move_String = "";
                }
                if (Compare_Move_String != "UpgradeIt")
                {
                    if (GoldInt >= (load_Level_Move_Int * 10))
                    {
                        if (load_Level_Move_Int < 10)
                        {
                            if (load_Level_Move_Int == 0)
                            {
                                load_Level_Move_Int = 1;
                            }
                            GoldInt -= (load_Level_Move_Int * 10);
                            ObscuredPrefs.SetInt("Gold", GoldInt);
                            GlobalGold_GO.GetComponent<GlobalGoldScript>().CalcGold(0);
                            SequenceGO.GetComponent<UI_Sequence>().BlizzardFunc();

                            load_Level_Move_Int++;
                            if (load_Level_Move_Int < 10)
                            {
                                UpgradeBtnGO.SetActive(true);
                                Max_Upgrade_GO.SetActive(false);
                            }
                            else
                            {
                                UpgradeBtnGO.SetActive(false);
                                Max_Upgrade_GO.SetActive(true);
                            }
                            GoldPrice_Move.text = (load_Level_Move_Int * 10).ToString("");
                            ES2.Save(load_Level_Move_Int, "ALL_MY_MOVES" + Script_Prefab_Player1.Name + ".txt?tag=" + All_CustomStyles[Selected_StandupBtn].GetComponent<Moves>().Name);
                            float Damage_Calc_float = All_CustomStyles[Selected_StandupBtn].GetComponent<Moves>().BaseDamage;
                            Damage_Calc_float *= 0.1f + (1.0f * Script_Prefab_Player1.Power / 2000f) + ((1.0f * Script_Prefab_Player1.Power / 2000f) * 0.5f * Script_Prefab_Player1.Speed / 2000f);
                            Damage_Calc_float *= 1f + (load_Level_Move_Int / 6.666f);
                            if(All_CustomStyles[Selected_StandupBtn].GetComponent<Moves>().ComboBool == false)
                            {
                                Base_Damage_Text.text = Damage_Calc_float.ToString("0");
                            } else
                            {
                                Base_Damage_Text.text = Damage_Calc_float.ToString("0") + "<size=80><color=white>x3</color></size>";
                            }  

                            Move_Name_Text.text = All_CustomStyles[Selected_StandupBtn].GetComponent<Moves>().Name;
                            if (All_CustomStyles[Selected_StandupBtn].GetComponent<Moves>().ComboBool)
                            {
                                DamageBarMax.fillAmount = (All_CustomStyles[Selected_StandupBtn].GetComponent<Moves>().BaseDamage * 3f) / Max_Base_Damage;
                                DamageBar.fillAmount = ((All_CustomStyles[Selected_StandupBtn].GetComponent<Moves>().BaseDamage * 3f) / Max_Base_Damage / 10f) * load_Level_Move_Int;
                            } else {
                                DamageBarMax.fillAmount = All_CustomStyles[Selected_StandupBtn].GetComponent<Moves>().BaseDamage / Max_Base_Damage;
                                DamageBar.fillAmount = (All_CustomStyles[Selected_StandupBtn].GetComponent<Moves>().BaseDamage / Max_Base_Damage / 10f) * load_Level_Move_Int;
                            }
                            StaminaBarMax.fillAmount = All_CustomStyles[Selected_StandupBtn].GetComponent<Moves>().EnergyCost / Max_Base_StaminaCost;

                            StaminaBar.fillAmount = (All_CustomStyles[Selected_StandupBtn].GetComponent<Moves>().EnergyCost / 2f) / Max_Base_StaminaCost + (((All_CustomStyles[Selected_StandupBtn].GetComponent<Moves>().EnergyCost / Max_Base_StaminaCost) / 20f) * load_Level_Move_Int);

                            KnockoutBarMax.fillAmount = (All_CustomStyles[Selected_StandupBtn].GetComponent<Moves>().KnockoutValue) / Max_KnockoutValueF;
                            KnockoutBar.fillAmount = (All_CustomStyles[Selected_StandupBtn].GetComponent<Moves>().KnockoutValue / 2f) / Max_KnockoutValueF + (((All_CustomStyles[Selected_StandupBtn].GetComponent<Moves>().KnockoutValue / Max_KnockoutValueF) / 20f) * load_Level_Move_Int);

                            StaminaCostText.text = ((All_CustomStyles[Selected_StandupBtn].GetComponent<Moves>().EnergyCost / 2f) + (((All_CustomStyles[Selected_StandupBtn].GetComponent<Moves>().EnergyCost / Max_Base_StaminaCost) / 20f) * load_Level_Move_Int)).ToString("0");
                            KnockoutPotentialText.text = ((All_CustomStyles[Selected_StandupBtn].GetComponent<Moves>().KnockoutValue / 2f) + (((All_CustomStyles[Selected_StandupBtn].GetComponent<Moves>().KnockoutValue / Max_KnockoutValueF) / 20f) * load_Level_Move_Int)).ToString("0");
                            AllBtns_Sequences[Selected_StandupBtn].SetActive(true);
                            AllBtns_Sequences[Selected_StandupBtn].GetComponent<UI_Sequence>().BlizzardFunc();

                            for (int i = 0; i < All_Moves.Count; i++)
                            {
                                if (All_Moves[i] == All_CustomStyles[Selected_StandupBtn])
                                {
                                    All_Moves_Level_int[i] = load_Level_Move_Int;
                                }
                            }
                            All_Moves_LevelText[Selected_StandupBtn].text = load_Level_Move_Int.ToString("");
                            GetComponent<PlaySingleAudio>().SucessSound();
                        }
                        else
                        {
                            // At level 10 this path only beeps and leaves the upgrade and max
                            // buttons as they were.
                            BeepSoundGO.GetComponent<PlaySingleAudio>().SucessSound();
                        }
                    }
                    else
                    {
                        BeepSoundGO.GetComponent<PlaySingleAudio>().SucessSound();
                    }
                }
                else
                {
                    BeepSoundGO.GetComponent<PlaySingleAudio>().SucessSound();
                }
            }

		}
		else
		{
			// On the ground panel, GroundMoves handles the whole upgrade.
			GetComponent<GroundMoves>().UpgradeMove();
		}
	}

	#endregion

	/// <summary>
	/// Steps to the previous fighting style, wrapping around over every style in weight classes 0
	/// and 2. In weight class 1 the range stops at index 4: anything below 4 wraps to the last
	/// style, so only styles 4 and up are reachable there. For preset fighters this only rebuilds
	/// their fixed buttons.
	/// </summary>
	public void SwipeStyleL()
	{
		// Setting the flag first keeps the selection of button 0 at the end from playing an attack
		// on the preview.
		Do_Not_Perform_The_Move = true;
        if (MY_OwnFighters_Bool)
        {
            StyleCounterInt--;
            if (WeightClass_Counter == 0 || WeightClass_Counter == 2)
            {
                if (StyleCounterInt < 0)
                {
                    StyleCounterInt = AllStyles.Count - 1;
                }
            }
            if (WeightClass_Counter == 1)
            {
                if (StyleCounterInt < 4)
                {
                    StyleCounterInt = AllStyles.Count - 1;
                }
            }

            // Every button is hidden before the rebuild below shows one per move in the new style.
            for (int i = 0; i < All_StandUp_Btns.Count; i++)
            {
                All_StandUp_Btns[i].gameObject.SetActive(false);
            }

            // A locked style shows the purchase overlay with its Silver price, picture and
            // description. It is not saved as the fighter's style until it is bought.
            if (AllStyles[StyleCounterInt].GetComponent<Fighting_Styles>().Unlocked == false)
            {
                ShowUnlockBorderGO.SetActive(true);
                GoldPriceText.text = AllStyles[StyleCounterInt].GetComponent<Fighting_Styles>().SilverPrice.ToString("");
                ShowUnlockBorderGO.GetComponent<Image>().sprite = ALL_Styles_Images[StyleCounterInt];
                Bloacked_BorderGO.SetActive(true);
                GOld_Price_GeneralGO.SetActive(true);
                Hired_Sequence.GetComponent<Animator>().Play("New State");
                Hired_Sequence.SetActive(false);
                HiredBtnGO.SetActive(true);
                SpecialDisText1.text = AllStyles[StyleCounterInt].GetComponent<Fighting_Styles>().StyleDescription;
                SpecialDisText2.text = AllStyles[StyleCounterInt].GetComponent<Fighting_Styles>().StyleDescription;
            }
            else
            {
                Bloacked_BorderGO.SetActive(false);
                ShowUnlockBorderGO.SetActive(false);
                SpecialDisText1.text = AllStyles[StyleCounterInt].GetComponent<Fighting_Styles>().StyleDescription;
                SpecialDisText2.text = AllStyles[StyleCounterInt].GetComponent<Fighting_Styles>().StyleDescription;
                // Only an unlocked style is saved: the style string and the enum int are written
                // under the fighter's name, so stepping onto an owned style makes it the fighter's
                // current style.
                if (AllStyles[StyleCounterInt].GetComponent<Fighting_Styles>().Unlocked == true)
                {
                    ES2.Save(AllStyles[StyleCounterInt].GetComponent<Fighting_Styles>().FightingStyle, Script_Prefab_Player1.Name + ".txt?tag=fightingStyle");
                    switch (StyleCounterInt)
                    {
                        case 0:
                            Script_Prefab_Player1.fightingStyle = FighterStats.FightingStyle.CLASSIC;
                            break;
                        case 1:
                            Script_Prefab_Player1.fightingStyle = FighterStats.FightingStyle.STANDARD;
                            break;
                        case 2:
                            Script_Prefab_Player1.fightingStyle = FighterStats.FightingStyle.FREESTYLE;
                            break;
                        case 3:
                            Script_Prefab_Player1.fightingStyle = FighterStats.FightingStyle.BRAWLER;
                            break;
                        case 4:
                            Script_Prefab_Player1.fightingStyle = FighterStats.FightingStyle.BRUISER;
                            break;
                        case 5:
                            Script_Prefab_Player1.fightingStyle = FighterStats.FightingStyle.STING;
                            break;
                        case 6:
                            Script_Prefab_Player1.fightingStyle = FighterStats.FightingStyle.FURY;
                            break;
                        case 7:
                            Script_Prefab_Player1.fightingStyle = FighterStats.FightingStyle.OLD_SCHOOLD;
                            break;
                    }
                    ES2.Save((int)Script_Prefab_Player1.fightingStyle, Script_Prefab_Player1.Name + ".txt?tag=fightingStyleInt");
                }
            }
            // Move levels are read again for every move, so the buttons show saved levels even
            // after upgrades made under another style.
            All_Moves_Level_int.Clear();
            for (int i = 0; i < All_Moves.Count; i++)
            {
                if (ES2.Exists("ALL_MY_MOVES" + Script_Prefab_Player1.Name + ".txt?tag=" + All_Moves[i].GetComponent<Moves>().Name))
                {
                    int Level_Int = ES2.Load<int>("ALL_MY_MOVES" + Script_Prefab_Player1.Name + ".txt?tag=" + All_Moves[i].GetComponent<Moves>().Name);
                    All_Moves_Level_int.Add(Level_Int);

                }
                else
                {
                    All_Moves_Level_int.Add(1);
                }
            }
            // For each move in the style's Standup_List, slot i is shown and given the level and
            // sprite found at that move's All_Moves index. If the last move is Clinch or Knee
            // Clinch, its level label is blanked.
            for (int i = 0; i < AllStyles[StyleCounterInt].GetComponent<Fighting_Styles>().Standup_List.Count; i++)
            {
                All_StandUp_Btns[i].gameObject.SetActive(true);
                for (int n = 0; n < All_Moves.Count; n++)
                {
                    if (All_Moves[n] == AllStyles[StyleCounterInt].GetComponent<Fighting_Styles>().Standup_List[i])
                    {
                        All_Moves_LevelText[i].text = All_Moves_Level_int[n].ToString("");
                        All_StandUp_Btns[i].GetComponent<Image>().sprite = All_Move_Images[n];
                        if (i == AllStyles[StyleCounterInt].GetComponent<Fighting_Styles>().Standup_List.Count - 1)
                        {
                            string Compare_Move_String = AllStyles[StyleCounterInt].GetComponent<Fighting_Styles>().Standup_List[i].GetComponent<Moves>().Name;
                            if (Compare_Move_String == "Clinch" || Compare_Move_String == "Knee Clinch")
                            {
                                All_Moves_LevelText[i].text = "";
                            }
                        }
                    }
                }
            }
            Fighting_Style_Text.text = AllStyles[StyleCounterInt].GetComponent<Fighting_Styles>().FightingStyle;
            Player1Style.text = Fighting_Style_Text.text;
        } else {
            // Preset fighters have no style list, so their fixed buttons are rebuilt instead.
            Show_Custom_Fighter_Btns();
        }
		// Set again because the preset path's Show_Custom_Fighter_Btns ends in a button selection
		// that clears the flag. GroundMoves.SwipeStyleL then steps the ground panel in the same
		// direction.
		Do_Not_Perform_The_Move = true;
		GetComponent<GroundMoves> ().SwipeStyleL ();

		// Set once more so the final selection of button 0 does not animate.
		Do_Not_Perform_The_Move = true;
		Move_StandUp_Btn_Pressed (0);

	}


    
	/// <summary>
	/// Steps to the next style for the player's own fighter. Past the last style it wraps to 0 in
	/// weight classes 0 and 2, and to 4 in class 1, so class 1 cycles 4, 5, up to the last style,
	/// then 4 again. Preset fighters get their fixed buttons rebuilt. The ground panel is stepped
	/// the same way, and button 0 is selected without animation.
	/// </summary>
	public void SwipeStyleR()
	{
		Do_Not_Perform_The_Move = true;
        if (MY_OwnFighters_Bool) {
            StyleCounterInt++;

            if(WeightClass_Counter == 0 || WeightClass_Counter == 2){
                if (StyleCounterInt > AllStyles.Count - 1) {
                    StyleCounterInt = 0;
                }
            }
            if (WeightClass_Counter == 1)
            {
                if (StyleCounterInt > AllStyles.Count - 1)
                {
                    StyleCounterInt = 4;
                }
            }

            // A locked style shows the purchase overlay. An unlocked one is saved as the fighter's
            // current style, as in SwipeStyleL.
            if (AllStyles[StyleCounterInt].GetComponent<Fighting_Styles>().Unlocked == false)
            {
                ShowUnlockBorderGO.SetActive(true);
                GoldPriceText.text = AllStyles[StyleCounterInt].GetComponent<Fighting_Styles>().SilverPrice.ToString("");
                ShowUnlockBorderGO.GetComponent<Image>().sprite = ALL_Styles_Images[StyleCounterInt];
                Bloacked_BorderGO.SetActive(true);
                GOld_Price_GeneralGO.SetActive(true);
                Hired_Sequence.GetComponent<Animator>().Play("New State");
                Hired_Sequence.SetActive(false);
                HiredBtnGO.SetActive(true);
            } else {
                if (AllStyles[StyleCounterInt].GetComponent<Fighting_Styles>().Unlocked == true)
                {
                    ES2.Save(AllStyles[StyleCounterInt].GetComponent<Fighting_Styles>().FightingStyle, Script_Prefab_Player1.Name + ".txt?tag=fightingStyle");
                    switch (StyleCounterInt)
                    {
                        case 0:
                            Script_Prefab_Player1.fightingStyle = FighterStats.FightingStyle.CLASSIC;
                            break;
                        case 1:
                            Script_Prefab_Player1.fightingStyle = FighterStats.FightingStyle.STANDARD;
                            break;
                        case 2:
                            Script_Prefab_Player1.fightingStyle = FighterStats.FightingStyle.FREESTYLE;
                            break;
                        case 3:
                            Script_Prefab_Player1.fightingStyle = FighterStats.FightingStyle.BRAWLER;
                            break;
                        case 4:
                            Script_Prefab_Player1.fightingStyle = FighterStats.FightingStyle.BRUISER;
                            break;
                        case 5:
                            Script_Prefab_Player1.fightingStyle = FighterStats.FightingStyle.STING;
                            break;
                        case 6:
                            Script_Prefab_Player1.fightingStyle = FighterStats.FightingStyle.FURY;
                            break;
                        case 7:
                            Script_Prefab_Player1.fightingStyle = FighterStats.FightingStyle.OLD_SCHOOLD;
                            break;
                    }
                    ES2.Save((int)Script_Prefab_Player1.fightingStyle, Script_Prefab_Player1.Name + ".txt?tag=fightingStyleInt");
                    Debug.Log(AllStyles[StyleCounterInt].GetComponent<Fighting_Styles>().FightingStyle);
                }
                Bloacked_BorderGO.SetActive(false);
                ShowUnlockBorderGO.SetActive(false);
            }

            for (int i = 0; i < All_StandUp_Btns.Count; i++)
            {
                All_StandUp_Btns[i].gameObject.SetActive(false);
            }
            // The level reload and button rebuild match SwipeStyleL, without the clinch label
            // check.
            All_Moves_Level_int.Clear();
            for (int i = 0; i < All_Moves.Count; i++)
            {
                if (ES2.Exists("ALL_MY_MOVES" + Script_Prefab_Player1.Name + ".txt?tag=" + All_Moves[i].GetComponent<Moves>().Name))
                {
                    int Level_Int = ES2.Load<int>("ALL_MY_MOVES" + Script_Prefab_Player1.Name + ".txt?tag=" + All_Moves[i].GetComponent<Moves>().Name);
                    All_Moves_Level_int.Add(Level_Int);
                }
                else
                {
                    All_Moves_Level_int.Add(1);
                }
            }
            for (int i = 0; i < AllStyles[StyleCounterInt].GetComponent<Fighting_Styles>().Standup_List.Count; i++)
            {
                All_StandUp_Btns[i].gameObject.SetActive(true);
                for (int n = 0; n < All_Moves.Count; n++)
                {
                    if (All_Moves[n] == AllStyles[StyleCounterInt].GetComponent<Fighting_Styles>().Standup_List[i])
                    {
                        All_Moves_LevelText[i].text = All_Moves_Level_int[n].ToString("");
                        All_StandUp_Btns[i].GetComponent<Image>().sprite = All_Move_Images[n];
                    }
                }
            }
            Fighting_Style_Text.text = AllStyles[StyleCounterInt].GetComponent<Fighting_Styles>().FightingStyle;
            Player1Style.text = Fighting_Style_Text.text;
            
        } else {
            Show_Custom_Fighter_Btns();
        }
            // Set again because the preset path's Show_Custom_Fighter_Btns has already used up the
            // flag.
            Do_Not_Perform_The_Move = true;
            GetComponent<GroundMoves> ().SwipeStyleR ();
            Move_StandUp_Btn_Pressed (0);

    }

    /// <summary>
    /// Builds the fixed move row for a preset fighter. Moves whose Attack_Int appears in
    /// SuperPunchesList come first, then those in SuperKicksList, each in All_Moves order, and a
    /// value listed twice adds its move twice. Each move takes the next slot through CounterInt and
    /// gets its saved level and sprite.
    /// </summary>
    void Show_Custom_Fighter_Btns(){
        CounterInt = 0;
        All_CustomStyles.Clear();
        All_Moves_Level_int.Clear();
        for (int i = 0; i < All_Moves.Count; i++)
        {
            if (ES2.Exists("ALL_MY_MOVES" + Script_Prefab_Player1.Name + ".txt?tag=" + All_Moves[i].GetComponent<Moves>().Name))
            {
                int Level_Int = ES2.Load<int>("ALL_MY_MOVES" + Script_Prefab_Player1.Name + ".txt?tag=" + All_Moves[i].GetComponent<Moves>().Name);
                All_Moves_Level_int.Add(Level_Int);

            }
            else
            {
                All_Moves_Level_int.Add(1);
            }
        }

        for (int i = 0; i < All_Moves.Count; i++){
            for (int n = 0; n < Script_Prefab_Player1.SuperPunchesList.Count; n++){
                if (All_Moves[i].GetComponent<Moves>().Attack_Int == Script_Prefab_Player1.SuperPunchesList[n]){
                    All_CustomStyles.Add(All_Moves[i]);
                    All_Moves_LevelText[CounterInt].text = All_Moves_Level_int[i].ToString("");
                    All_StandUp_Btns[CounterInt].GetComponent<Image>().sprite = All_Move_Images[i];
                    CounterInt++;
                }
            }
        }
        for (int i = 0; i < All_Moves.Count; i++){
            for (int n = 0; n < Script_Prefab_Player1.SuperKicksList.Count; n++){
                if (All_Moves[i].GetComponent<Moves>().Attack_Int == Script_Prefab_Player1.SuperKicksList[n]){
                    All_CustomStyles.Add(All_Moves[i]);
                    All_Moves_LevelText[CounterInt].text = All_Moves_Level_int[i].ToString("");
                    All_StandUp_Btns[CounterInt].GetComponent<Image>().sprite = All_Move_Images[i];
                    CounterInt++;
                }
            }
        }
        // Preset fighters also get one style move chosen by FightinStyle_String. K1 and the three
        // KICKBOXING strings add All_Moves[0]; the MUAY THAI strings, WUSHU and CAPOEIRA add
        // All_Moves[1]. It goes into slot CounterInt without advancing it, and its level label is
        // blank.
        if(MY_OwnFighters_Bool == false){
        Script_Prefab_Player1.Fighting_Style(); 
        if(Script_Prefab_Player1.FightinStyle_String == "K1"){
                All_CustomStyles.Add(All_Moves[0]);
                All_Moves_LevelText[CounterInt].text = "";
                All_StandUp_Btns[CounterInt].GetComponent<Image>().sprite = All_Move_Images[0];
        }
            if (Script_Prefab_Player1.FightinStyle_String == "KICKBOXING")
            {
                All_CustomStyles.Add(All_Moves[0]);
                All_Moves_LevelText[CounterInt].text = "";
                All_StandUp_Btns[CounterInt].GetComponent<Image>().sprite = All_Move_Images[1];
            }
            if (Script_Prefab_Player1.FightinStyle_String == "KICKBOXING BRAWL")
            {
                All_CustomStyles.Add(All_Moves[0]);
                All_Moves_LevelText[CounterInt].text = "";
                All_StandUp_Btns[CounterInt].GetComponent<Image>().sprite = All_Move_Images[0];
            }
            if (Script_Prefab_Player1.FightinStyle_String == "KICKBOXING ORIGINS")
            {
                All_CustomStyles.Add(All_Moves[0]);
                All_Moves_LevelText[CounterInt].text = "";
                All_StandUp_Btns[CounterInt].GetComponent<Image>().sprite = All_Move_Images[0];
            }
            if (Script_Prefab_Player1.FightinStyle_String == "MUAY THAI")
            {
                All_CustomStyles.Add(All_Moves[1]);
                All_Moves_LevelText[CounterInt].text = "";
                All_StandUp_Btns[CounterInt].GetComponent<Image>().sprite = All_Move_Images[1];
            }
            if (Script_Prefab_Player1.FightinStyle_String == "MUAY THAI EXTREME")
            {
                All_CustomStyles.Add(All_Moves[1]);
                All_Moves_LevelText[CounterInt].text = "";
                All_StandUp_Btns[CounterInt].GetComponent<Image>().sprite = All_Move_Images[1];
            }
            if (Script_Prefab_Player1.FightinStyle_String == "MUAY THAI ORIGINS")
            {
                All_CustomStyles.Add(All_Moves[1]);
                All_Moves_LevelText[CounterInt].text = "";
                All_StandUp_Btns[CounterInt].GetComponent<Image>().sprite = All_Move_Images[1];
            }
            if (Script_Prefab_Player1.FightinStyle_String == "MUAY THAI TRADITIONAL")
            {
                All_CustomStyles.Add(All_Moves[1]);
                All_Moves_LevelText[CounterInt].text = "";
                All_StandUp_Btns[CounterInt].GetComponent<Image>().sprite = All_Move_Images[1];
            }
            if (Script_Prefab_Player1.FightinStyle_String == "WUSHU")
            {
                All_CustomStyles.Add(All_Moves[1]);
                All_Moves_LevelText[CounterInt].text = "";
                All_StandUp_Btns[CounterInt].GetComponent<Image>().sprite = All_Move_Images[1];
            }
            if (Script_Prefab_Player1.FightinStyle_String =="CAPOEIRA")
            {
                All_CustomStyles.Add(All_Moves[1]);
                All_Moves_LevelText[CounterInt].text = "";
                All_StandUp_Btns[CounterInt].GetComponent<Image>().sprite = All_Move_Images[1];
            }
        }



        // Slots are shown only up to the number of moves and only below the last slot index, so
        // the final slot stays hidden here. For example, 4 moves with 6 slots show slots 0 to 3.
        for (int i = 0; i < All_StandUp_Btns.Count; i++)
        {
            All_StandUp_Btns[i].gameObject.SetActive(false);
        }
        for (int n = 0; n < All_CustomStyles.Count; n++){
            
            if(n < All_StandUp_Btns.Count - 1){
            All_StandUp_Btns[n].gameObject.SetActive(true);
            }
            
        }
        // Shows the preset style name, then selects button 0 without animation, which clears
        // Do_Not_Perform_The_Move.
        Fighting_Style_Text.text = Script_Prefab_Player1.FightinStyle_String;
        Player1Style.text = Fighting_Style_Text.text;
            Do_Not_Perform_The_Move = true;
            Move_StandUp_Btn_Pressed (0);
    }

    /// <summary>
    /// Selects button ButtonInt and fills the move panel for it. For the player's own fighter the
    /// move comes from the current style's Standup_List; for a preset fighter it comes from
    /// All_CustomStyles. The damage text, bars and labels use the same formulas as UpgradeMove.
    /// </summary>
    public void Move_StandUp_Btn_Pressed(int ButtonInt)
	{
		Selected_StandupBtn = ButtonInt;
        if (MY_OwnFighters_Bool)
        {
            // Every button is dimmed to a grey tint, and the chosen one is turned white further
            // down.
            for (int i = 0; i < All_StandUp_Btns.Count; i++)
            {
                All_StandUp_Btns[i].GetComponent<Image>().color = new Color(0.68235296f, 0.68235296f, 0.68235296f, 1);
            }
            // A real tap plays the move on the preview through the "Attack" integer and starts the
            // reset timer. A selection made by code only clears the flag.
            if (Do_Not_Perform_The_Move == false)
            {
                if (PreviousPlayer1GO)
                {
                    PreviousPlayer1GO.GetComponent<Animator>().SetInteger("Attack", AllStyles[StyleCounterInt].GetComponent<Fighting_Styles>().Standup_List[Selected_StandupBtn].GetComponent<Moves>().Attack_Int);
                    StartCoroutine(Stop_Animation());
                }
            }
            else
            {
                Do_Not_Perform_The_Move = false;
            }
            if (ES2.Exists("ALL_MY_MOVES" + Script_Prefab_Player1.Name + ".txt?tag=" + AllStyles[StyleCounterInt].GetComponent<Fighting_Styles>().Standup_List[Selected_StandupBtn].GetComponent<Moves>().Name))
            {
                load_Level_Move_Int = ES2.Load<int>("ALL_MY_MOVES" + Script_Prefab_Player1.Name + ".txt?tag=" + AllStyles[StyleCounterInt].GetComponent<Fighting_Styles>().Standup_List[Selected_StandupBtn].GetComponent<Moves>().Name);

            }
            else
            {
                load_Level_Move_Int = 1;

            }
            GoldPrice_Move.text = (load_Level_Move_Int * 10).ToString("");
            float Damage_Calc_float = AllStyles[StyleCounterInt].GetComponent<Fighting_Styles>().Standup_List[Selected_StandupBtn].GetComponent<Moves>().BaseDamage;
            Damage_Calc_float *= 0.1f + (1.0f * Script_Prefab_Player1.Power / 2000f) + ((1.0f * Script_Prefab_Player1.Power / 2000f) * 0.5f * Script_Prefab_Player1.Speed / 2000f);
            Damage_Calc_float *= 1f + (load_Level_Move_Int / 6.666f);
            string Compare_Move_String = AllStyles[StyleCounterInt].GetComponent<Fighting_Styles>().Standup_List[Selected_StandupBtn].GetComponent<Moves>().Name;
            // Clinch moves have no damage figure, level or upgrade, and the clinch action button
            // replaces the upgrade button.
            if (Compare_Move_String == "Clinch" || Compare_Move_String == "Knee Clinch")
            {
                Base_Damage_Text.text = "";
                All_Moves_LevelText[ButtonInt].text = "";
                UpgradeBtnGO.SetActive(false);
                Clinch_Btn_GO.SetActive(true);
                Max_Upgrade_GO.SetActive(false);
            }
            else
            {
                Clinch_Btn_GO.SetActive(false);
                UpgradeBtnGO.SetActive(true);
                if (AllStyles[StyleCounterInt].GetComponent<Fighting_Styles>().Standup_List[Selected_StandupBtn].GetComponent<Moves>().ComboBool == false)
                {
                    Base_Damage_Text.text = Damage_Calc_float.ToString("0");
                }
                else
                {
                    Base_Damage_Text.text = Damage_Calc_float.ToString("0") + "<size=80><color=white>x3</color></size>";
                }
                All_Moves_LevelText[ButtonInt].text = load_Level_Move_Int.ToString("0");
            }
            Move_Name_Text.text = AllStyles[StyleCounterInt].GetComponent<Fighting_Styles>().Standup_List[Selected_StandupBtn].GetComponent<Moves>().Name;


            if (AllStyles[StyleCounterInt].GetComponent<Fighting_Styles>().Standup_List[Selected_StandupBtn].GetComponent<Moves>().ComboBool)
            {
                DamageBarMax.fillAmount = (AllStyles[StyleCounterInt].GetComponent<Fighting_Styles>().Standup_List[Selected_StandupBtn].GetComponent<Moves>().BaseDamage * 3f) / Max_Base_Damage;
                DamageBar.fillAmount = ((AllStyles[StyleCounterInt].GetComponent<Fighting_Styles>().Standup_List[Selected_StandupBtn].GetComponent<Moves>().BaseDamage * 3f) / Max_Base_Damage / 10f) * load_Level_Move_Int;

            }
            else
            {
                DamageBarMax.fillAmount = AllStyles[StyleCounterInt].GetComponent<Fighting_Styles>().Standup_List[Selected_StandupBtn].GetComponent<Moves>().BaseDamage / Max_Base_Damage;
                DamageBar.fillAmount = (AllStyles[StyleCounterInt].GetComponent<Fighting_Styles>().Standup_List[Selected_StandupBtn].GetComponent<Moves>().BaseDamage / Max_Base_Damage / 10f) * load_Level_Move_Int;
            }


            StaminaBarMax.fillAmount = AllStyles[StyleCounterInt].GetComponent<Fighting_Styles>().Standup_List[Selected_StandupBtn].GetComponent<Moves>().EnergyCost / Max_Base_StaminaCost;

            StaminaBar.fillAmount = (AllStyles[StyleCounterInt].GetComponent<Fighting_Styles>().Standup_List[Selected_StandupBtn].GetComponent<Moves>().EnergyCost / 2f) / Max_Base_StaminaCost + (((AllStyles[StyleCounterInt].GetComponent<Fighting_Styles>().Standup_List[Selected_StandupBtn].GetComponent<Moves>().EnergyCost / Max_Base_StaminaCost) / 20f) * load_Level_Move_Int);

            KnockoutBarMax.fillAmount = (AllStyles[StyleCounterInt].GetComponent<Fighting_Styles>().Standup_List[Selected_StandupBtn].GetComponent<Moves>().KnockoutValue) / Max_KnockoutValueF;
            KnockoutBar.fillAmount = (AllStyles[StyleCounterInt].GetComponent<Fighting_Styles>().Standup_List[Selected_StandupBtn].GetComponent<Moves>().KnockoutValue / 2f) / Max_KnockoutValueF + (((AllStyles[StyleCounterInt].GetComponent<Fighting_Styles>().Standup_List[Selected_StandupBtn].GetComponent<Moves>().KnockoutValue / Max_KnockoutValueF) / 20f) * load_Level_Move_Int);

            StaminaCostText.text = ((AllStyles[StyleCounterInt].GetComponent<Fighting_Styles>().Standup_List[Selected_StandupBtn].GetComponent<Moves>().EnergyCost / 2f) + (((AllStyles[StyleCounterInt].GetComponent<Fighting_Styles>().Standup_List[Selected_StandupBtn].GetComponent<Moves>().EnergyCost / Max_Base_StaminaCost) / 20f) * load_Level_Move_Int)).ToString("0");
            KnockoutPotentialText.text = ((AllStyles[StyleCounterInt].GetComponent<Fighting_Styles>().Standup_List[Selected_StandupBtn].GetComponent<Moves>().KnockoutValue / 2f) + (((AllStyles[StyleCounterInt].GetComponent<Fighting_Styles>().Standup_List[Selected_StandupBtn].GetComponent<Moves>().KnockoutValue / Max_KnockoutValueF) / 20f) * load_Level_Move_Int)).ToString("0");
            All_StandUp_Btns[ButtonInt].GetComponent<Image>().color = Color.white;
            // For other moves, the upgrade button shows below level 10 and the max marker from
            // level 10 on; a stored level of 10 hides the upgrade button.
            if (Compare_Move_String == "Clinch" || Compare_Move_String == "Knee Clinch")
            {

            }
            else
            {
                if (load_Level_Move_Int < 10)
                {
                    UpgradeBtnGO.SetActive(true);
                    Max_Upgrade_GO.SetActive(false);
                }
                else
                {
                    UpgradeBtnGO.SetActive(false);
                    Max_Upgrade_GO.SetActive(true);
                }
            }
        } else {
            for (int i = 0; i < All_StandUp_Btns.Count; i++)
            {
                All_StandUp_Btns[i].GetComponent<Image>().color = new Color(0.68235296f, 0.68235296f, 0.68235296f, 1);
            }
            // Here a missing preview also takes the else branch, so the flag is cleared even when
            // there is no mesh to animate.
            if (PreviousPlayer1GO && Do_Not_Perform_The_Move == false)
            {
                PreviousPlayer1GO.GetComponent<Animator>().SetInteger("Attack", All_CustomStyles[Selected_StandupBtn].GetComponent<Moves>().Attack_Int);
                StartCoroutine(Stop_Animation());
            }
            else
            {
                Do_Not_Perform_The_Move = false;
            }
            if (ES2.Exists("ALL_MY_MOVES" + Script_Prefab_Player1.Name + ".txt?tag=" + All_CustomStyles[Selected_StandupBtn].GetComponent<Moves>().Name))
            {
                load_Level_Move_Int = ES2.Load<int>("ALL_MY_MOVES" + Script_Prefab_Player1.Name + ".txt?tag=" + All_CustomStyles[Selected_StandupBtn].GetComponent<Moves>().Name);

            }
            else
            {
                load_Level_Move_Int = 1;

            }
            GoldPrice_Move.text = (load_Level_Move_Int * 10).ToString("");
            float Damage_Calc_float = All_CustomStyles[Selected_StandupBtn].GetComponent<Moves>().BaseDamage;
            Damage_Calc_float *= 0.1f + (1.0f * Script_Prefab_Player1.Power / 2000f) + ((1.0f * Script_Prefab_Player1.Power / 2000f) * 0.5f * Script_Prefab_Player1.Speed / 2000f);
            Damage_Calc_float *= 1f + (load_Level_Move_Int / 6.666f);
            string Compare_Move_String = All_CustomStyles[Selected_StandupBtn].GetComponent<Moves>().Name;
            if (Compare_Move_String == "Clinch" || Compare_Move_String == "Knee Clinch")
            {
                Base_Damage_Text.text = "";
                All_Moves_LevelText[ButtonInt].text = "";
                UpgradeBtnGO.SetActive(false);
                Clinch_Btn_GO.SetActive(true);
                Max_Upgrade_GO.SetActive(false);
            }
            else
            {
                Clinch_Btn_GO.SetActive(false);
                UpgradeBtnGO.SetActive(true);
                if (All_CustomStyles[Selected_StandupBtn].GetComponent<Moves>().ComboBool == false)
                {
                    Base_Damage_Text.text = Damage_Calc_float.ToString("0");
                }
                else
                {
                    Base_Damage_Text.text = Damage_Calc_float.ToString("0") + "<size=80><color=white>x3</color></size>";
                }
                All_Moves_LevelText[ButtonInt].text = load_Level_Move_Int.ToString("0");
            }
            Move_Name_Text.text = All_CustomStyles[Selected_StandupBtn].GetComponent<Moves>().Name;


            if (All_CustomStyles[Selected_StandupBtn].GetComponent<Moves>().ComboBool)
            {
                DamageBarMax.fillAmount = (All_CustomStyles[Selected_StandupBtn].GetComponent<Moves>().BaseDamage * 3f) / Max_Base_Damage;
                DamageBar.fillAmount = ((All_CustomStyles[Selected_StandupBtn].GetComponent<Moves>().BaseDamage * 3f) / Max_Base_Damage / 10f) * load_Level_Move_Int;

            }
            else
            {
                DamageBarMax.fillAmount = All_CustomStyles[Selected_StandupBtn].GetComponent<Moves>().BaseDamage / Max_Base_Damage;
                DamageBar.fillAmount = (All_CustomStyles[Selected_StandupBtn].GetComponent<Moves>().BaseDamage / Max_Base_Damage / 10f) * load_Level_Move_Int;
            }


            StaminaBarMax.fillAmount = All_CustomStyles[Selected_StandupBtn].GetComponent<Moves>().EnergyCost / Max_Base_StaminaCost;

            StaminaBar.fillAmount = (All_CustomStyles[Selected_StandupBtn].GetComponent<Moves>().EnergyCost / 2f) / Max_Base_StaminaCost + (((All_CustomStyles[Selected_StandupBtn].GetComponent<Moves>().EnergyCost / Max_Base_StaminaCost) / 20f) * load_Level_Move_Int);

            KnockoutBarMax.fillAmount = (All_CustomStyles[Selected_StandupBtn].GetComponent<Moves>().KnockoutValue) / Max_KnockoutValueF;
            KnockoutBar.fillAmount = (All_CustomStyles[Selected_StandupBtn].GetComponent<Moves>().KnockoutValue / 2f) / Max_KnockoutValueF + (((All_CustomStyles[Selected_StandupBtn].GetComponent<Moves>().KnockoutValue / Max_KnockoutValueF) / 20f) * load_Level_Move_Int);

            StaminaCostText.text = ((All_CustomStyles[Selected_StandupBtn].GetComponent<Moves>().EnergyCost / 2f) + (((All_CustomStyles[Selected_StandupBtn].GetComponent<Moves>().EnergyCost / Max_Base_StaminaCost) / 20f) * load_Level_Move_Int)).ToString("0");
            KnockoutPotentialText.text = ((All_CustomStyles[Selected_StandupBtn].GetComponent<Moves>().KnockoutValue / 2f) + (((All_CustomStyles[Selected_StandupBtn].GetComponent<Moves>().KnockoutValue / Max_KnockoutValueF) / 20f) * load_Level_Move_Int)).ToString("0");
            All_StandUp_Btns[ButtonInt].GetComponent<Image>().color = Color.white;
            if (Compare_Move_String == "Clinch" || Compare_Move_String == "Knee Clinch")
            {

            }
            else
            {
                if (load_Level_Move_Int < 10)
                {
                    UpgradeBtnGO.SetActive(true);
                    Max_Upgrade_GO.SetActive(false);
                }
                else
                {
                    UpgradeBtnGO.SetActive(false);
                    Max_Upgrade_GO.SetActive(true);
                }
            }
        }
	}


	/// <summary>
	/// Applies the fighter's look to the preview mesh. Diffuse, normal and specular textures are
	/// loaded from Resources folders by their stored names, and the tattoo overlay is set only when
	/// Tattoo_Name is non-empty.
	/// </summary>
	void ChangeTextures(SkinnedMeshRenderer PlayerMesh, FighterStats Playerer_Script, GameObject PlayerGO)
	{
		PlayerMesh.materials[0].SetTexture("_DiffuseBase", Resources.Load("Skins/" + Playerer_Script.Skin_Name) as Texture);
		PlayerMesh.materials[0].SetTexture("_NormalMap", Resources.Load("Normalmap/" + Playerer_Script.NormalMap_Name) as Texture);
		PlayerMesh.materials[0].SetTexture("_Spec", Resources.Load("SpecularMap/" + Playerer_Script.SpecularMap_Name) as Texture);
		if (Playerer_Script.Tattoo_Name != "")
			PlayerMesh.materials[0].SetTexture("_Overlay_copy", Resources.Load("Tattoos/" + Playerer_Script.Tattoo_Name) as Texture);

		// Blend shape 2 takes Fat and blend shape 3 takes Muscle, only on the Base and BasePants
		// meshes.
		if (Playerer_Script.Prefab_MeshName == "Base" || Playerer_Script.Prefab_MeshName == "BasePants")
		{
			PlayerMesh.GetComponent<SkinnedMeshRenderer>().SetBlendShapeWeight(2, Playerer_Script.Fat);
			PlayerMesh.GetComponent<SkinnedMeshRenderer>().SetBlendShapeWeight(3, Playerer_Script.Muscle);
		}
		// For base meshes, including an empty mesh name, the gloves texture goes on material 1.
		// The head bone's children named Hair_Name and Beard_Name are switched on and tinted with
		// HairColorSetup on whichever renderer they carry.
		if (Playerer_Script.Prefab_MeshName == "Base" || Playerer_Script.Prefab_MeshName == "" || Playerer_Script.Prefab_MeshName == "BasePants")
		{
			PlayerMesh.materials[1].mainTexture = Resources.Load("Gloves/" + Playerer_Script.Gloves_Name) as Texture;
			Transform HEAD = PlayerGO.transform.FindDeepChild("Bip001 Head");
			foreach (Transform child in HEAD)
			{
				if (child.name == Playerer_Script.Hair_Name)
				{
					child.gameObject.SetActive(true);
					Playerer_Script.HairColorSwitch();
					Playerer_Script.ColorSwitchFunc();
					if (child.gameObject.GetComponent<MeshRenderer>())
					{
						child.gameObject.GetComponent<MeshRenderer>().material.color = Playerer_Script.HairColorSetup;
					}
					if (child.gameObject.GetComponent<SkinnedMeshRenderer>())
					{
						child.gameObject.GetComponent<SkinnedMeshRenderer>().material.color = Playerer_Script.HairColorSetup;
					}
				}
			}
			foreach (Transform child in HEAD)
			{
				if (child.name == Playerer_Script.Beard_Name)
				{
					child.gameObject.SetActive(true);
					Playerer_Script.HairColorSwitch();
					Playerer_Script.ColorSwitchFunc();
					if (child.gameObject.GetComponent<MeshRenderer>())
					{
						child.gameObject.GetComponent<MeshRenderer>().material.color = Playerer_Script.HairColorSetup;
					}
					if (child.gameObject.GetComponent<SkinnedMeshRenderer>())
					{
						child.gameObject.GetComponent<SkinnedMeshRenderer>().material.color = Playerer_Script.HairColorSetup;
						// The "Beard Wood" beard also follows body fat through its blend shape 1.
						if (child.gameObject.name == "Beard Wood")
						{
							child.gameObject.GetComponent<SkinnedMeshRenderer>().SetBlendShapeWeight(1, Playerer_Script.Fat);
						}
					}
				}
			}
			// Last, the gloves texture is also assigned as material 0's main texture.
			PlayerMesh.materials[0].mainTexture = Resources.Load("Gloves/" + Playerer_Script.Gloves_Name) as Texture;
		}
	}
		
	/// <summary>
	/// Makes List_Player the shown fighter. It records the fighter as the career fighter in
	/// ObscuredPrefs so Start can restore it, fills the name, country, flag and weight class UI,
	/// sets up the style path or the preset move row, and replaces the preview mesh.
	/// </summary>
	void CreatePlayer1(GameObject List_Player, GameObject Player_GO)
	{
		Script_Prefab_Player1 = List_Player.GetComponent<FighterStats>();
		ObscuredPrefs.SetString("Current_Career_Fighter", Script_Prefab_Player1.Name);

		// Player1GO is scaled linearly with Height; a height of 180 gives a uniform scale of about
		// 11.84.
		float Scale_Float = 0.06575342f * Script_Prefab_Player1.Height;
		Player_GO.transform.localScale = new Vector3(Scale_Float, Scale_Float, Scale_Float);
		Player1Country.text = Script_Prefab_Player1.CountryName;
        Script_Prefab_Player1.Fighting_Style();
        if (Player1Name)
        {
			Player1Name.text = Script_Prefab_Player1.ShownName;
        }
		if (Player1SurName)
		{
			Player1SurName.text = Script_Prefab_Player1.Surname;
		}
        Player1FlagImage.sprite = Resources.Load<Sprite>("Flags/" + Script_Prefab_Player1.CountryName);

        Script_Prefab_Player1.Weight_Classes();
        Player1WeightClassImage.sprite = Resources.Load<Sprite>("Weights/" + Script_Prefab_Player1.WeightClassString);
        Script_Prefab_Player1.Fighting_Style();
        Script_Prefab_Player1.CalcAvaiblePunches();

        // Any of the Your_Customize_Fighter flags marks the player's own fighter. Its current
        // style is read from the saved fightingStyle string.
        if (Script_Prefab_Player1.Your_Customize_Fighter_LW || Script_Prefab_Player1.Your_Customize_Fighter_MW || Script_Prefab_Player1.Your_Customize_Fighter_HW || Script_Prefab_Player1.Your_Customize_Fighter_Multiplayer){
            MY_OwnFighters_Bool = true;
            Swipe_StyleBtnL.SetActive(true);
            Swipe_StyleBtnR.SetActive(true);
            string FightingString = ES2.Load<string>(Script_Prefab_Player1.Name + ".txt?tag=fightingStyle");
            for (int f = 0; f < AllStyles.Count; f++){
                if (!Multiplayerbool){
                    if (ES2.Exists("ALL_MY_COACHES" + Script_Prefab_Player1.Name + ".txt?tag=" + AllStyles[f].name) || AllStyles[f].GetComponent<Fighting_Styles>().AvaibleOnStart == true){
                        AllStyles[f].GetComponent<Fighting_Styles>().Unlocked = true;
                    } else {
                        AllStyles[f].GetComponent<Fighting_Styles>().Unlocked = false;
                    }
                } else {
                    // For a multiplayer fighter, WeightClass_Counter is forced to 1, so the style
                    // swipes use the class 1 range that starts at index 4.
                    WeightClass_Counter = 1;
                    if (ES2.Exists("ALL_MY_COACHES_Multiplayer" + Script_Prefab_Player1.Name + ".txt?tag=" + AllStyles[f].name) || AllStyles[f].GetComponent<Fighting_Styles>().AvaibleOnStart == true){
                        AllStyles[f].GetComponent<Fighting_Styles>().Unlocked = true;
                    } else {
                        AllStyles[f].GetComponent<Fighting_Styles>().Unlocked = false;
                    }
                }
            }
            // StyleCounterInt is set one past the saved style's index because SwipeStyleL, called
            // below, steps back one; a saved style at index 5 gives 6, and the swipe lands on 5.
            // In class 1, a saved style below index 4 gives at most 4, which wraps to the last
            // style. With no match, the old value is kept and the swipe steps one below it.
            for (int j = 0; j < AllStyles.Count; j++){
                if (AllStyles[j].GetComponent<Fighting_Styles>().FightingStyle == FightingString){
                    StyleCounterInt = j + 1;
                }
            }
            Player1Style.text = FightingString;
            Fighting_Style_Text.text = FightingString;
            Player1Style.text = Fighting_Style_Text.text;
            // GroundMoves gets the same FighterStats, so both panels read and save under one
            // fighter name.
            GetComponent<GroundMoves>().Script_Prefab_Player1 = Script_Prefab_Player1;
            // SwipeStyleL runs before the old preview is destroyed, and its flag keeps it from
            // animating that mesh.
            SwipeStyleL();

        } else {
            // Preset fighters cannot buy styles. Every style is marked locked, the purchase
            // overlays and style swipes are hidden, and the ground panel is stepped left then
            // right, ending on the same style, before the fixed buttons are built.
            for (int i = 0; i < AllStyles.Count; i++)
            {
                AllStyles[i].GetComponent<Fighting_Styles>().Unlocked = false;
            }
            ShowUnlockBorderGO.SetActive(false);
            Bloacked_BorderGO.SetActive(false);
            MY_OwnFighters_Bool = false;
            Swipe_StyleBtnL.SetActive(false);
            Swipe_StyleBtnR.SetActive(false);
            Player1Style.text = Script_Prefab_Player1.FightinStyle_String;
            GetComponent<GroundMoves>().Script_Prefab_Player1 = Script_Prefab_Player1;
            GetComponent<GroundMoves>().SwipeStyleL();
            GetComponent<GroundMoves>().SwipeStyleR();
            Show_Custom_Fighter_Btns();

        }

		Script_Prefab_Player1.Weight_Classes ();
		// Only one preview exists at a time. The previous mesh is destroyed before the new one
		// from Resources/PrefabMeshes is created at Player_GO's position and stored as
		// PreviousPlayer1GO.
		if (PreviousPlayer1GO) {
			Destroy (PreviousPlayer1GO);
		}
		GameObject P_Mesh = Instantiate(Resources.Load("PrefabMeshes/" + Script_Prefab_Player1.Prefab_MeshName, typeof(GameObject)), Player_GO.transform.position, Player_GO.transform.rotation) as GameObject;
        PreviousPlayer1GO = P_Mesh; 
        Transform Mesh_go = P_Mesh.transform.FindDeepChild("Mesh");
		// The preview is scaled by the screen aspect relative to 16:9: scale 12 on a 16:9 screen
		// and 9 on a 4:3 screen.
		float TargetAspect = 1.77777777777777777f;


		float aspect = (float)Screen.width / Screen.height;

        P_Mesh.transform.localScale = new Vector3(12f, 12f, 12f) / TargetAspect * aspect;
        ChangeTextures(Mesh_go.GetComponent<SkinnedMeshRenderer>(), Script_Prefab_Player1, P_Mesh);
        // The animator controller is loaded from Resources and enabled before parenting.
        // Player_GO's own animator is then rebound so it picks up the new child hierarchy.
        P_Mesh.GetComponent<Animator>().runtimeAnimatorController = Resources.Load("NewBoxerAC 1", typeof(RuntimeAnimatorController)) as RuntimeAnimatorController;
		P_Mesh.GetComponent<Animator>().enabled = true;
		P_Mesh.transform.SetParent(Player_GO.transform);
        Player_GO.GetComponent<Animator>().Rebind();
        // The lightweight class uses a different idle blend value from the other classes.
        if(Script_Prefab_Player1.weightclass == FighterStats.WeightClass.Lightweight){
            P_Mesh.GetComponent<Animator>().SetFloat("IdleFloat", 1);
        } else {
            P_Mesh.GetComponent<Animator>().SetFloat("IdleFloat", 0);
        }
	}


    /// <summary>
    /// Shows the previous fighter in the current weight class, then selects button 0 on whichever
    /// panel is active without playing an attack.
    /// </summary>
    public void Player1SwipeL() {
        Check_WeightClass_Left(WeightClass_Counter);
        if (GroundBool)
        {
            Do_Not_Perform_The_Move = true;
            GetComponent<GroundMoves>().Move_StandUp_Btn_Pressed(0);
        }
        else
        {
            Do_Not_Perform_The_Move = true;
            Move_StandUp_Btn_Pressed(0);
        }
    }

    /// <summary>
    /// Shows the next fighter in the current weight class and selects button 0 again on the active
    /// panel.
    /// </summary>
    public void Player1SwipeR() {
        Check_WeightClass_Right (WeightClass_Counter);
        if (GroundBool)
        {
            GetComponent<GroundMoves>().Move_StandUp_Btn_Pressed(0);
        }
        else
        {
            Do_Not_Perform_The_Move = true;
            Move_StandUp_Btn_Pressed(0);
        }
    }

    /// <summary>
    /// Active weight class: 0, 1 or 2, for the lightweight, middleweight and heavyweight lists.
    /// ChangeWeightClass sets it, CreatePlayer1 forces it to 1 for multiplayer fighters, and the
    /// style and fighter swipes read it.
    /// </summary>
    int WeightClass_Counter;
    /// <summary>
    /// Selects a weight class tab. Player1Counter and the shown fighter stay as they are, so the
    /// next fighter swipe steps through the chosen list from the current Player1Counter.
    /// Weight_C_Counter must be a valid index into Weight_Clasees_image.
    /// </summary>
    public void ChangeWeightClass(int Weight_C_Counter){
        WeightClass_Counter = Weight_C_Counter;
        for (int i = 0; i < Weight_Clasees_image.Count; i++){
            Weight_Clasees_image[i].color = Color.gray;
        }
        Weight_Clasees_image[Weight_C_Counter].color = Color.white;
        if (GroundBool)
        {
            Do_Not_Perform_The_Move = true;
            GetComponent<GroundMoves>().Move_StandUp_Btn_Pressed(0);
        }
        else
        {
            Do_Not_Perform_The_Move = true;
            Move_StandUp_Btn_Pressed(0);
        }
    }

    /// <summary>
    /// Steps Player1Counter back in the list for Weight_C_Counter, wrapping below 0 to the last
    /// fighter; index 0 in a list of 3 becomes 2. Values other than 0, 1 and 2 change nothing.
    /// </summary>
    public void Check_WeightClass_Left(int Weight_C_Counter){
        switch (Weight_C_Counter)
        {
            case 0:
                Player1Counter--;
                if (Player1Counter < 0)
                {
                    Player1Counter = Light_Weight_list.Count - 1;
                }
                Do_Not_Perform_The_Move = true;
                CreatePlayer1(Light_Weight_list[Player1Counter], Player1GO);
                break;
            case 1:
                Player1Counter--;
                if (Player1Counter < 0)
                {
                    Player1Counter = Middle_Weight_list.Count - 1;
                }
                Do_Not_Perform_The_Move = true;
                CreatePlayer1(Middle_Weight_list[Player1Counter], Player1GO);
                break;
            case 2:
                Player1Counter--;
                if (Player1Counter < 0)
                {
                    Player1Counter = Heavy_Weight_list.Count - 1;
                }
                Do_Not_Perform_The_Move = true;
                CreatePlayer1(Heavy_Weight_list[Player1Counter], Player1GO);
                break;
        }

    }

    /// <summary>
    /// Steps forward with wrap, so index 2 in a list of 3 becomes 0, then rebuilds the fighter with
    /// the move animation suppressed.
    /// </summary>
    public void Check_WeightClass_Right(int Weight_C_Counter)
    {
        switch (Weight_C_Counter)
        {
            case 0:
                Player1Counter++;
                if (Player1Counter > Light_Weight_list.Count - 1)
                {
                    Player1Counter = 0;
                }
                Do_Not_Perform_The_Move = true;
                CreatePlayer1(Light_Weight_list[Player1Counter], Player1GO);
                    break;
            case 1:
                Player1Counter++;
                if (Player1Counter > Middle_Weight_list.Count - 1)
                {
                    Player1Counter = 0;
                }
                Do_Not_Perform_The_Move = true;
                CreatePlayer1(Middle_Weight_list[Player1Counter], Player1GO);
                    break;
            case 2:
                Player1Counter++;
                if (Player1Counter > Heavy_Weight_list.Count - 1)
                {
                    Player1Counter = 0;
                }
                Do_Not_Perform_The_Move = true;
                CreatePlayer1(Heavy_Weight_list[Player1Counter], Player1GO);

                break;
        }

    }
}

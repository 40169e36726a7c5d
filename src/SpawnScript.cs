/*
 * Builds both fighters for a match when the scene starts. Awake picks the player's fighter (a
 * saved custom fighter, a prefab by stored name, or fixed tutorial prefabs) and then the opponent,
 * and copies their stats into the cached HealthScript, Tackle, InputScript and AICombat
 * components. ChangeTextures dresses each spawned mesh, and BodyStructure turns body shape into
 * boost factors. Player 1 must be built first, because CreatePlayer2 scales challenge and
 * tournament opponents from TotalStrengthP1, and Awake then reads TotalStrengthP2 to tune the AI.
 * MultiPlayerStrenght retunes the opponent for a multiplayer event.
 */
using UnityEngine;
using CodeStage.AntiCheat.ObscuredTypes;
using System.Collections.Generic;
using UnityEngine.UI;

public class SpawnScript : MonoBehaviour {
	
	public Sounds soundScript;

	/// <summary>
	/// Every Text in these arrays gets the fighter's surname with its digits removed.
	/// </summary>
	public Text[] Player1Text;
	public Text[] Player2Text;

	public GameObject Player1;
	public GameObject Player2;
	/// <summary>
	/// Placeholder rig and mesh objects, destroyed at the end of Awake once both real meshes are
	/// attached.
	/// </summary>
	public GameObject Player1_Dummy_Rig;
	public GameObject Player2_Dummy_Rig;
	public GameObject Player1_Dummy_Mesh;
	public GameObject Player2_Dummy_Mesh;
	
	/// <summary>
	/// Hit and body objects that the creation methods re-parent onto bones of player 1's spawned
	/// mesh, so they follow its animation.
	/// </summary>
	public GameObject LowerLegLegPlayer1_Left;
	public GameObject LowerLegPassivPlayer1_Left;
	public GameObject LowerLegLegPlayer1_Right;
	public GameObject LowerLegPassivPlayer1_Right;
	public GameObject LeftArmPlayer1;
	public GameObject RightArmPlayer1;
	public GameObject HeadPlayer1;
	public GameObject BodyColliderPlayer1;
	
	public GameObject WaterDropsPlayer1;
	public GameObject BloodDropsPlayer1;
	/// <summary>
	/// Prop attached to player 1's right hand bone at a fixed local position and rotation.
	/// </summary>
	public GameObject GlasGO;

	/// <summary>
	/// Same re-parenting as the player 1 set, done by CreatePlayer2 against player 2's mesh.
	/// </summary>
	public GameObject LowerLegLeg_Player2_Left;
	public GameObject LowerLegPassiv_Player2_Left;
	public GameObject LowerLegLeg_Player2_Right;
	public GameObject LowerLegPassiv_Player2_Right;
	public GameObject LeftArm_Player2;
	public GameObject RightArm_Player2;
	public GameObject Head_Player2;
	public GameObject BodyCollider_Player2;
	public GameObject WaterDrops_Player2;
	public GameObject BloodDrops_Player2;

	/// <summary>
	/// Flag images loaded from Resources "Flags/" by each fighter's CountryName; not set in the
	/// tutorial.
	/// </summary>
	public Image Winboard_FlagPlayer1;
	public Image Winboard_FlagPlayer2;

	/// <summary>
	/// Sum of the five stats. For player 1 it is reduced by the permanent boost percentage; for
	/// player 2 it is scaled by OverallMultiplicator and capped at 14000. Awake reads both after
	/// creation to set step counters and AI behaviour.
	/// </summary>
	public float TotalStrengthP1;
	public float TotalStrengthP2;

	/// <summary>
	/// When true, both fighters come from fixed prefabs and the multiplayer branch is skipped.
	/// Special abilities and flags are not set, and the opponent's block chance is zero.
	/// </summary>
	public bool TutorialBool;
	/// <summary>
	/// Set only when a saved custom fighter exists; the instance receives the saved stats before
	/// Create_Your_Player reads them.
	/// </summary>
	public GameObject Player1_Prefab_GO;

	private StartScript startscript;
	
	private Tackle Player2TackleScript;
	private Tackle Player1TackleScript;
	private HealthScript playe1healthscript;
	private HealthScript playe2healthscript;
	
	private Animator player1Animator;
	private Animator player2Animator;
	
	private InputScript player1Inputscript;
	private InputScript player2Inputscript;
	
	private AICombat player2AIcombat;
	
	/// <summary>
	/// Set in Awake for the Multiplayer game mode outside the tutorial; CreatePlayer2 reads it to
	/// swap in the multiplayer opponent.
	/// </summary>
	public bool MultiplayerBool;
	
	public bool Player1Lightweight;
	public bool Player2Lightweight;
	
	public bool Player1Middleweight;
	public bool Player2Middleweight;

	public bool Player1Heavyweight;
	public bool Player2Heavyweight;

	
	/// <summary>
	/// Receives the per-level tackle and ground counters in MultiPlayerStrenght.
	/// </summary>
	public CornerMiniGame AI_CornerMinigame;
	/// <summary>
	/// Random roll that chooses the opponent's defensive stance for a multiplayer level.
	/// </summary>
	private int DefensiveRoll;
	
	/// <summary>
	/// Instances of every prefab under Resources "MovesPrefab". CreatePlayer2 appends one set, and
	/// MultiPlayerStrenght appends another in multiplayer, so it can then hold each move twice.
	/// </summary>
	public List <GameObject> All_Moves_AI;

	/// <summary>
	/// FighterStats of the stat source for each side. Awake reads both after the creation methods
	/// have destroyed the fighter instances; this works because Destroy only takes effect at the
	/// end of the frame.
	/// </summary>
	public FighterStats Script_Prefab_Player1;
	public FighterStats Script_Prefab_Player2;

	public Transform HairTestGO;

	/// <summary>
	/// 1.1 on every tenth career stage, otherwise 1. It scales player 2's damage, block chance,
	/// defence and total strength.
	/// </summary>
	private float OverallMultiplicator;
	/// <summary>
	/// Game mode read from save data in CreatePlayer2. It stays null when no mode is saved, so
	/// neither the challenge flag nor the tournament flag can be set.
	/// </summary>
	private string CheckGameMode;
	private bool ChallangeBool;
	private bool TournamentBool;

	/// <summary>
	/// Opponent stats behind every player 2 value. They start as the prefab values and may be
	/// replaced, in this order, by the multiplayer fake stats, the career scaling, and the
	/// challenge or tournament scaling.
	/// </summary>
	private float HealthP2;
	private float PowerP2;
	private float DefenceP2;
	private float SpeedP2;
	private float StaminaP2;

	/// <summary>
	/// Outputs of BodyStructure, reset to 1 on each call; BodyStructure or CreatePlayer2 copies
	/// them into the health scripts.
	/// </summary>
	public float SpeedBoostF;
	public float DamageBoostF;
	public float StaminaRegenF;

	/// <summary>
	/// One-shot boost percentage read from the player's save and reset to 0 there, so it applies to
	/// one match only.
	/// </summary>
	private int Load_All_Boosts;

	/// <summary>
	/// Gold entry fee per multiplayer event, indexed by the stored MultiplayerEvent value; there
	/// must be an entry for that index.
	/// </summary>
	public List<int> EntyFee_Int = new List<int>();
	
	
	// Use this for initialization

	void Awake () {

		// Caches components of both fighter roots. The creation methods below use these caches, so
		// this must run first.
		player2AIcombat = Player2.GetComponent<AICombat>();

		Player1TackleScript = Player1.GetComponent<Tackle>();
		Player2TackleScript = Player2.GetComponent<Tackle>();
		
		playe1healthscript = Player1.GetComponent<HealthScript>();
		playe2healthscript = Player2.GetComponent<HealthScript>();
		
		startscript = GetComponent<StartScript>();
		
		player1Animator = Player1.GetComponent<Animator>();
		player2Animator = Player2.GetComponent<Animator>();

		player1Inputscript = Player1.GetComponent<InputScript>();
		player2Inputscript = Player2.GetComponent<InputScript>();
		
		// On a Multiplayer start, the entry fee is taken from the stored gold right away, before
		// any fighter is built. A stored gold of 500 and a fee of 100 leave 400.
		if(ES2.Exists("Current_GameMode.txt?tag=Name") == true)
		{
			
			string CheckGameMode = ES2.Load<string>("Current_GameMode.txt?tag=Name");
			if(CheckGameMode == "Multiplayer" && TutorialBool == false)
			{
				MultiplayerBool = true;

				int Gold_Int = ObscuredPrefs.GetInt("Gold");
				Gold_Int = Gold_Int - EntyFee_Int[ObscuredPrefs.GetInt("MultiplayerEvent")];

				ObscuredPrefs.SetInt("Gold", Gold_Int);

			}
			
			
		}
		if(TutorialBool == false)
		{
			// These keys hold the prefab or save names chosen before this scene was loaded.
			string Player1_GO_Prefab_Name = ObscuredPrefs.GetString("Player1"); // Load the fightername
			string Player2_GO_Prefab_Name = ObscuredPrefs.GetString("Player2"); // Load the fightername
			
			
			// A save entry under ALL_MY_FIGHTERS with this name marks a player-made fighter. Its
			// prefab is instantiated, overwritten with the saved stats, then set up by
			// Create_Your_Player. Otherwise CreatePlayer1 loads the prefab as it is.
			if(ES2.Exists("ALL_MY_FIGHTERS.txt?tag="+Player1_GO_Prefab_Name))
			{
				Player1_Prefab_GO = Instantiate(Resources.Load("Fighters/"+Player1_GO_Prefab_Name,typeof(GameObject)), transform.position, transform.rotation) as GameObject ;
				
				Load_Saved_PlayerStats_To_GO(Player1_Prefab_GO,Player1_GO_Prefab_Name);
				
				Create_Your_Player(Player1_Prefab_GO);
				
				// Fighters flagged as customised for any weight class or for multiplayer get their
				// moves through Load_MY_Fighter; all others go through Load_CustomFighter.
				if(Script_Prefab_Player1.Your_Customize_Fighter_HW == true || Script_Prefab_Player1.Your_Customize_Fighter_LW == true || Script_Prefab_Player1.Your_Customize_Fighter_MW == true || Script_Prefab_Player1.Your_Customize_Fighter_Multiplayer == true)
				{
					GetComponent<Load_Moves>().Load_MY_Fighter(Script_Prefab_Player1,Player1,Player2, false); // Create your own fighter
				}
				else
				{
					GetComponent<Load_Moves>().Load_CustomFighter(Script_Prefab_Player1,Player1,Player2, false); // So create normal fighter	
				}
				
			}
			else
			{
				
				// CreatePlayer1 destroys its fighter instance before returning.
				// Script_Prefab_Player1 is still usable on the next line because Destroy only
				// takes effect after the current frame's update.
				CreatePlayer1(Player1_GO_Prefab_Name);
				GetComponent<Load_Moves>().Load_CustomFighter(Script_Prefab_Player1,Player1,Player2, false);
				
			}
			
			// Runs after player 1, so TotalStrengthP1 is already set for challenge and tournament
			// scaling of the opponent.
			CreatePlayer2(Player2_GO_Prefab_Name);
		}
		else
		{
			
			// The tutorial uses fixed fighter prefabs and reads no save data for the fighters.
			CreatePlayer1("Floyd");
			GetComponent<Load_Moves>().Load_CustomFighter(Script_Prefab_Player1,Player1,Player2, false);
			
			CreatePlayer2("NikiGeneric");
		}	
		
		if(Script_Prefab_Player1.WeightClassString == "Middleweight")
		{
			soundScript.MuayThaiStartBool = true;
		}
		// The two removals shift the list. After RemoveAt(1), the entry originally at index 3 sits
		// at index 2, so original entries 1 and 3 are removed, and the list needs at least four
		// entries.
		if(Script_Prefab_Player1.WeightClassString == "Heavyweight")
		{
			startscript.WarmingUpList.RemoveAt(1);
			startscript.WarmingUpList.RemoveAt(2);

		}
		// The Heavyweight checks below run last and win, so BigCelebrationBool ends true only when
		// neither fighter is Heavyweight.
		if(Script_Prefab_Player1.WeightClassString != "Heavyweight")
		{

			GetComponent<Ending>().BigCelebrationBool = true;
		}
		if(Script_Prefab_Player2.WeightClassString != "Heavyweight")
		{

			GetComponent<Ending>().BigCelebrationBool = true;
		}

		if(Script_Prefab_Player1.WeightClassString == "Heavyweight")
		{
			
			GetComponent<Ending>().BigCelebrationBool = false;
		}
		if(Script_Prefab_Player2.WeightClassString == "Heavyweight")
		{
			
			GetComponent<Ending>().BigCelebrationBool = false;
		}

		
		float P1_modifier = TotalStrengthP1 / TotalStrengthP2;
		if(P1_modifier > 3)
		{
			P1_modifier = 3;
		}

		float P2_modifier = TotalStrengthP2 / TotalStrengthP1;
		if(P2_modifier > 3)
		{
			P2_modifier = 3;
		}

		// Stronger fighters get a longer step counter. A total strength of 5000 gives 25 + 5 = 30;
		// the cast truncates, so 4999 gives 29.
		playe1healthscript.MaxStepsCounter = 25 + (int)((10 * TotalStrengthP1 / 10000));
		playe2healthscript.MaxStepsCounter = 25 + (int)((10 * TotalStrengthP2 / 10000));

		// Opponent aggression grows with strength. A total of 3000 gives a coefficient of 1 and
		// MoreAgressivF 2; the coefficient is capped at 1.5, so MoreAgressivF is at most 3.
		float Koefficient_P2 = TotalStrengthP2 / 3000;
		if(Koefficient_P2 > 1.5f)
		{
			Koefficient_P2 = 1.5f;
		}



		player2AIcombat.MoreAgressivF = 2f * Koefficient_P2;

		// These checks stack by band: under 1500 the opponent's aggression is negative, under 2500
		// it also makes no counter attacks, and under 3500 notSoSmart is set.
		if(TotalStrengthP2 < 1500)
		{
			
			player2AIcombat.MoreAgressivF = -0.75f;
			
		}

		if(TotalStrengthP2 < 2500)
		{

			player2AIcombat.noCounterAttacks = true;

		}
		
		if(TotalStrengthP2 < 3500)
		{
		
			player2AIcombat.notSoSmart = true;
			
		}

		// Each side's Tackle gets the other side's movement speed. A Speed of 1000 gives (0.711 +
		// 0.15) * 2 = 1.722, the same formula the creation methods use for a fighter's own speed.
		Player1TackleScript.Player2SpeedF = ((0.711f) + (0.3f * Script_Prefab_Player2.Speed) / (2000f)) * 2;
		
		Player2TackleScript.Player1SpeedF = ((0.711f) + (0.3f * Script_Prefab_Player1.Speed) / (2000f)) * 2;
		player2AIcombat.Player1SpeedF = ((0.711f) + (0.3f * Script_Prefab_Player1.Speed) / (2000f)) * 2;
		
		
		
		// Each mesh scales by 0.005479452 per height unit, so 180 gives about 0.986. When the gap
		// exceeds 0.15, player 2's height is moved toward player 1's by the gap divided by 1.75
		// before scaling. For 170 against 190, player 2 is scaled as about 178.6; for 190 against
		// 170, as about 181.4.
		float Height_Difference = Script_Prefab_Player1.Height - Script_Prefab_Player2.Height;
		if (Height_Difference < 0) 
		{
			
			Height_Difference *= -1f;
			
		}
		if (Height_Difference > 0.15f) 
		{
			
			if (Script_Prefab_Player1.Height < Script_Prefab_Player2.Height) 
			{
				
				float Mesh_Height_Player1 = 0.005479452f * Script_Prefab_Player1.Height;
				float Mesh_Height_Player2 = 0.005479452f * ((Script_Prefab_Player2.Height)-(Height_Difference/1.75f));
				
				Player1.transform.localScale = new Vector3 (Mesh_Height_Player1, Mesh_Height_Player1, Mesh_Height_Player1);
				Player2.transform.localScale = new Vector3 (Mesh_Height_Player2, Mesh_Height_Player2, Mesh_Height_Player2);
				
			} 
			else 
			{
				
				float Mesh_Height_Player1 = 0.005479452f * Script_Prefab_Player1.Height;
				float Mesh_Height_Player2 = 0.005479452f * ((Script_Prefab_Player2.Height)+(Height_Difference/1.75f));
				
				Player1.transform.localScale = new Vector3 (Mesh_Height_Player1, Mesh_Height_Player1, Mesh_Height_Player1);
				Player2.transform.localScale = new Vector3 (Mesh_Height_Player2, Mesh_Height_Player2, Mesh_Height_Player2);
				
			}
			
		} 
		else 
		{
			
			float Mesh_Height_Player1 = 0.005479452f * Script_Prefab_Player1.Height;
			Player1.transform.localScale = new Vector3 (Mesh_Height_Player1, Mesh_Height_Player1, Mesh_Height_Player1);
			
			float Mesh_Height_Player2 = 0.005479452f * Script_Prefab_Player2.Height;
			Player2.transform.localScale = new Vector3 (Mesh_Height_Player2, Mesh_Height_Player2, Mesh_Height_Player2);
			
		}
		
		// The idle blend value goes to both animators and to StartScript.
		Player1.GetComponent<Animator>().SetFloat("IdleFloat", Script_Prefab_Player1.IdleFloat);
		player2Animator.SetFloat("IdleFloat", Script_Prefab_Player2.IdleFloat);
		
		startscript.Player1_IdleFloat = Script_Prefab_Player1.IdleFloat;
		startscript.Player2_IdleFloat = Script_Prefab_Player2.IdleFloat;
		
		// Runs after CreatePlayer2 has set PowerP2, SpeedP2 and OverallMultiplicator, which
		// MultiPlayerStrenght reads. It overrides the MoreAgressivF set above and the
		// RandomGroundF set in CreatePlayer2. The single & evaluates both sides, with the same
		// result for two bools.
		if(ES2.Exists("Current_GameMode.txt?tag=Name") == true)
		{
			
			string CheckGameMode = ES2.Load<string>("Current_GameMode.txt?tag=Name");
			if(CheckGameMode == "Multiplayer"& TutorialBool == false)
			{
			
				player2AIcombat.MultiplayerBool = true;

				player2Inputscript.DodgeChance = 0;
				player1Inputscript.DodgeChance = 0;
				int strengthInt = ObscuredPrefs.GetInt("MultiplayerEvent");
				MultiPlayerStrenght(strengthInt);

				player2AIcombat.RandomGroundF = 70f;
				
			}
			
			
		}
		
		
		
		// The dummies are removed last, once the real meshes are attached.
		Destroy(Player1_Dummy_Rig);
		Destroy(Player2_Dummy_Rig);
		Destroy(Player1_Dummy_Mesh);
		Destroy(Player2_Dummy_Mesh);

	}
	/// <summary>
	/// Retunes the opponent for multiplayer event level strengthInt, which the switch handles from
	/// 1 to 10. Level 4 gives MoreAgressivF 0.45 + 1.2 = 1.65 and a critical regeneration of 0.1.
	/// </summary>
	void MultiPlayerStrenght(int strengthInt)
	{
		AI_CornerMinigame.Multiplayerbool = true;
		Player2.GetComponent<HealthScript>().Multiplayerbool = true;
		Player1.GetComponent<InputScript>().Multiplayerbool = true;
		
		player2AIcombat.MoreAgressivF = 0.45f + (0.3f * strengthInt); // Multiplayer strengh
		
		// Random.Range(0,750) returns an int, so /135 is integer division giving 0 to 5 before the
		// level factor; the second term adds 0 to 23.92. Rolls of 400 and 150 at level 3 add 2 * 3
		// + 12 = 18.
		player2AIcombat.Blockchance = player2AIcombat.Blockchance + (Random.Range(0,750) / 135 * strengthInt)  + (Random.Range(0,300) / 12.5f); 
		
		Player2.GetComponent<HealthScript>().critcialMultiplayerregen = 0.025f * strengthInt;
		
		
		// The same damage formula as CreatePlayer2, recomputed from the player 2 stats. It is
		// positive here and negated where it is stored.
		float MultiplyDmgValue_Calc = (0.1f + (((1 * (PowerP2)) / 2000f) + (((1 * (PowerP2)) / 2000f) * 0.5f * (SpeedP2) / 2000f))) * 0.75f * OverallMultiplicator * 3f;
		Debug.Log(MultiplyDmgValue_Calc);
		
		
		
		// The damage table is rebuilt from scratch: 150 default slots of -50 times the multiplier,
		// after which special moves overwrite the slot at their Attack_Int. Every such Attack_Int
		// must be below 150.
		player2Inputscript.AttackListDmg2.Clear();
		
		for(int z = 0; z < 150; z++)
		{
			player2Inputscript.AttackListDmg2.Add(-50 * MultiplyDmgValue_Calc);
		}
		// Instantiates all move prefabs again and appends them to All_Moves_AI, which already
		// holds the set added in CreatePlayer2. A duplicated move writes the same value into the
		// same slot.
		Object[] Moves_Prefab_List = Resources.LoadAll("MovesPrefab");
		foreach(Object MovesPrefab in Moves_Prefab_List)
		{
			
			All_Moves_AI.Add(Instantiate(MovesPrefab as GameObject));
			
		}
		// Each super punch and super kick id is matched against every move. A match sets its slot
		// to BaseDamage times (1 + TotalStrengthP2 / 7000) times the negated multiplier, so at a
		// strength of 3500 a base of 100 gives -150 times the multiplier.
		for(int i = 0; i < Script_Prefab_Player2.SuperPunchesList.Count; i++) 
		{
			
			for(int p = 0; p < All_Moves_AI.Count; p++) 
			{
				
				if(Script_Prefab_Player2.SuperPunchesList[i] == All_Moves_AI[p].GetComponent<Moves>().Attack_Int) 
				{
					player2Inputscript.AttackListDmg2[All_Moves_AI[p].GetComponent<Moves>().Attack_Int] = All_Moves_AI[p].GetComponent<Moves>().BaseDamage * (1f + (TotalStrengthP2 / 7000f)) * -MultiplyDmgValue_Calc;
					
				}
			}
			
		}
		
		
		for(int i = 0; i < Script_Prefab_Player2.SuperKicksList.Count; i++) 
		{
			
			for(int p = 0; p < All_Moves_AI.Count; p++) 
			{
				
				if(Script_Prefab_Player2.SuperKicksList[i] == All_Moves_AI[p].GetComponent<Moves>().Attack_Int) 
				{
					player2Inputscript.AttackListDmg2[All_Moves_AI[p].GetComponent<Moves>().Attack_Int] = All_Moves_AI[p].GetComponent<Moves>().BaseDamage * (1f + (TotalStrengthP2 / 7000f)) * -MultiplyDmgValue_Calc ;
				}
			}
		}
		
		// Each level sets the corner minigame counters and rolls a defensive stance for the
		// opponent's AIMovement. The cases only ever set stance flags to true, never back to
		// false.
		switch(strengthInt)
		{
		case 1:
			
			AI_CornerMinigame.AI_TackleStrength = 3;
			
			AI_CornerMinigame.PlayerGetTackledContinue_Counter = 3;
			AI_CornerMinigame.Player_On_Ground_Counter = 6;
			AI_CornerMinigame.I_TackledownCounter = 2;
			
			// Range(0,80) yields 0 to 79, so 30 of 80 rolls (37.5 percent) make the opponent
			// medium defensive at level 1.
			DefensiveRoll = Random.Range(0,80);
			if(DefensiveRoll < 50)
			{
			}
			else if (DefensiveRoll >= 50)
			{
				Player2.GetComponent<AIMovement>().MediumDefensiv = true;
			}
			
			break;
		case 2:
			
			AI_CornerMinigame.AI_TackleStrength = 2;
			
			AI_CornerMinigame.PlayerGetTackledContinue_Counter = 3;
			AI_CornerMinigame.Player_On_Ground_Counter = 6;
			AI_CornerMinigame.I_TackledownCounter = 2;
			
			// At level 2, rolls of 50 to 75 (26 of 90) give medium defence and rolls of 76 to 89
			// (14 of 90) give full defence.
			DefensiveRoll = Random.Range(0,90);
			if(DefensiveRoll < 50)
			{
			}
			else 
			{
				if(DefensiveRoll >= 50 && DefensiveRoll <= 75)
				{
					Player2.GetComponent<AIMovement>().MediumDefensiv = true;
				} 
				if(DefensiveRoll > 75)
				{
					Player2.GetComponent<AIMovement>().DefensivBool = true;	
				}
				
			}
			
			
			break;
		case 3:
			
			AI_CornerMinigame.AI_TackleStrength = 3;
			AI_CornerMinigame.PlayerGetTackledContinue_Counter = 3;
			AI_CornerMinigame.Player_On_Ground_Counter = 6;
			AI_CornerMinigame.I_TackledownCounter = 2;
			
			// At levels 3 and 4, rolls of 50 to 75 give 26 percent medium and 76 to 99 give 24
			// percent full defence; the rest set no stance.
			DefensiveRoll = Random.Range(0,100);
			if(DefensiveRoll < 50)
			{
			}
			else 
			{
				if(DefensiveRoll >= 50 && DefensiveRoll <= 75)
				{
					Player2.GetComponent<AIMovement>().MediumDefensiv = true;
				} 
				if(DefensiveRoll > 75)
				{
					Player2.GetComponent<AIMovement>().DefensivBool = true;	
				}
				
			}
			
			break;
		case 4:
			
			AI_CornerMinigame.AI_TackleStrength = 3;
			
			AI_CornerMinigame.PlayerGetTackledContinue_Counter = 4;
			AI_CornerMinigame.Player_On_Ground_Counter = 6;
			AI_CornerMinigame.I_TackledownCounter = 2;
			
			
			DefensiveRoll = Random.Range(0,100);
			if(DefensiveRoll < 50)
			{
			}
			else 
			{
				if(DefensiveRoll >= 50 && DefensiveRoll <= 75)
				{
					Player2.GetComponent<AIMovement>().MediumDefensiv = true;
				} 
				if(DefensiveRoll > 75)
				{
					Player2.GetComponent<AIMovement>().DefensivBool = true;	
				}
				
			}
			
			break;
		case 5:
			
			AI_CornerMinigame.AI_TackleStrength = 5;
			
			AI_CornerMinigame.PlayerGetTackledContinue_Counter = 5;
			AI_CornerMinigame.Player_On_Ground_Counter = 6;
			AI_CornerMinigame.I_TackledownCounter = 3;
			
			
			
			// From level 5 on, only rolls of 0 to 24 set no stance, leaving 51 percent medium and
			// 24 percent full defence.
			DefensiveRoll = Random.Range(0,100);
			if(DefensiveRoll < 25)
			{
			}
			else 
			{
				if(DefensiveRoll >= 25 && DefensiveRoll <= 75)
				{
					Player2.GetComponent<AIMovement>().MediumDefensiv = true;
				} 
				if(DefensiveRoll > 75)
				{
					Player2.GetComponent<AIMovement>().DefensivBool = true;	
				}
				
			}
			
			
			break;
		case 6:
			
			AI_CornerMinigame.AI_TackleStrength = 5;
			
			AI_CornerMinigame.PlayerGetTackledContinue_Counter = 5;
			AI_CornerMinigame.Player_On_Ground_Counter = 7;
			AI_CornerMinigame.I_TackledownCounter = 3;
			
			
			DefensiveRoll = Random.Range(0,100);
			if(DefensiveRoll < 25)
			{
			}
			else 
			{
				if(DefensiveRoll >= 25 && DefensiveRoll <= 75)
				{
					Player2.GetComponent<AIMovement>().MediumDefensiv = true;
				} 
				if(DefensiveRoll > 75)
				{
					Player2.GetComponent<AIMovement>().DefensivBool = true;	
				}
				
			}
			
			break;
		case 7:
			
			AI_CornerMinigame.AI_TackleStrength = 6;
			
			AI_CornerMinigame.PlayerGetTackledContinue_Counter = 6;
			AI_CornerMinigame.Player_On_Ground_Counter = 7;
			AI_CornerMinigame.I_TackledownCounter = 3;
			
			
			DefensiveRoll = Random.Range(0,100);
			if(DefensiveRoll < 25)
			{
			}
			else 
			{
				if(DefensiveRoll >= 25 && DefensiveRoll <= 75)
				{
					Player2.GetComponent<AIMovement>().MediumDefensiv = true;
				} 
				if(DefensiveRoll > 75)
				{
					Player2.GetComponent<AIMovement>().DefensivBool = true;	
				}
				
			}
			
			break;
		case 8:
			
			// Level 8 sets AI_TackleStrength back to 5 while raising the other three counters.
			AI_CornerMinigame.AI_TackleStrength = 5;
			
			AI_CornerMinigame.PlayerGetTackledContinue_Counter = 6;
			AI_CornerMinigame.Player_On_Ground_Counter = 8;
			AI_CornerMinigame.I_TackledownCounter = 4;
			
			
			DefensiveRoll = Random.Range(0,100);
			if(DefensiveRoll < 25)
			{
			}
			else 
			{
				if(DefensiveRoll >= 25 && DefensiveRoll <= 75)
				{
					Player2.GetComponent<AIMovement>().MediumDefensiv = true;
				} 
				if(DefensiveRoll > 75)
				{
					Player2.GetComponent<AIMovement>().DefensivBool = true;	
				}
				
			}
			
			break;
		case 9:
			
			AI_CornerMinigame.AI_TackleStrength = 6;
			
			AI_CornerMinigame.PlayerGetTackledContinue_Counter = 6;
			AI_CornerMinigame.Player_On_Ground_Counter = 9;
			AI_CornerMinigame.I_TackledownCounter = 4;
			
			DefensiveRoll = Random.Range(0,100);
			if(DefensiveRoll < 25)
			{
			}
			else 
			{
				if(DefensiveRoll >= 25 && DefensiveRoll <= 75)
				{
					Player2.GetComponent<AIMovement>().MediumDefensiv = true;
				} 
				if(DefensiveRoll > 75)
				{
					Player2.GetComponent<AIMovement>().DefensivBool = true;	
				}
				
			}
			
			break;
		case 10:
			
			AI_CornerMinigame.AI_TackleStrength = 6;
			
			AI_CornerMinigame.PlayerGetTackledContinue_Counter = 7;
			AI_CornerMinigame.Player_On_Ground_Counter = 10;
			AI_CornerMinigame.I_TackledownCounter = 5;
			
			
			DefensiveRoll = Random.Range(0,100);
			if(DefensiveRoll < 25)
			{
			}
			else 
			{
				if(DefensiveRoll >= 25 && DefensiveRoll <= 75)
				{
					Player2.GetComponent<AIMovement>().MediumDefensiv = true;
				} 
				if(DefensiveRoll > 75)
				{
					Player2.GetComponent<AIMovement>().DefensivBool = true;	
				}
				
			}
			
			break;
		// Any other level, including 0, keeps the corner minigame's existing values and sets no
		// stance.
		default:
			
			Debug.Log("NOTHING");
			break;
		}
		
		
		
		
	}
	/// <summary>
	/// Turns on each ability whose stored flag equals 1. Any other stored value leaves the
	/// fighter's existing setting unchanged, so this method never switches an ability off.
	/// </summary>
	void LoadSpecialAbillities(FighterStats fighterStats_Script)
	{

		if(ObscuredPrefs.GetInt("ExtraBlock_Bool") == 1)
		{
			fighterStats_Script.ExtraBlock_Bool = true;
		}

		if(ObscuredPrefs.GetInt("ExtraTimeBlock_Bool") == 1)
		{
			fighterStats_Script.ExtraTimeBlock_Bool = true;
		}

		if(ObscuredPrefs.GetInt("ExtraTimeDodge_Bool") == 1)
		{
			fighterStats_Script.ExtraTimeDodge_Bool = true;
		}

		if(ObscuredPrefs.GetInt("ExtraTimeOnClinch_Bool") == 1)
		{
			fighterStats_Script.ExtraTimeOnClinch_Bool = true;
		}

		if(ObscuredPrefs.GetInt("ExtraRegenClinch_Bool") == 1)
		{
			fighterStats_Script.ExtraRegenClinch_Bool = true;
		}

		if(ObscuredPrefs.GetInt("ClinchOnCriticalEvent_Bool") == 1)
		{
			fighterStats_Script.ClinchOnCriticalEvent_Bool = true;
		}

		if(ObscuredPrefs.GetInt("CriticalStartWithBlock_Bool") == 1)
		{
			fighterStats_Script.CriticalStartWithBlock_Bool = true;
		}

		if(ObscuredPrefs.GetInt("StaminaBoost_On_CriticalEvent_Bool") == 1)
		{
			fighterStats_Script.StaminaBoost_On_CriticalEvent_Bool = true;
		}

		if(ObscuredPrefs.GetInt("StaminaBoostOnCombo_Bool") == 1)
		{
			fighterStats_Script.StaminaBoostOnCombo_Bool = true;
		}

		if(ObscuredPrefs.GetInt("Rage_When_You_are_inCritical_Bool") == 1)
		{
			fighterStats_Script.Rage_When_You_are_inCritical_Bool = true;
		}

		if(ObscuredPrefs.GetInt("Rage_When_You_Cause_Critcial_Bool") == 1)
		{

			fighterStats_Script.Rage_When_You_Cause_Critcial_Bool = true;
		}

		if(ObscuredPrefs.GetInt("ExtraTimeCriticalEventBool") == 1)
		{

			fighterStats_Script.ExtraTimeCriticalEventBool = true;
		}

		if(ObscuredPrefs.GetInt("ComboBoost_Gives_More_Damage") == 1)
		{

			fighterStats_Script.ComboBoost_Gives_More_Damage = true;
		}

		if(ObscuredPrefs.GetInt("BigStepBackward_Bool") == 1)
		{

			fighterStats_Script.BigStepBackward_Bool = true;
		}

		if(ObscuredPrefs.GetInt("ReducedStaminaCoost_Bool") == 1)
		{

			fighterStats_Script.ReducedStaminaCoost_Bool = true;
		}

		if(ObscuredPrefs.GetInt("SpecialPunchesHaveChanceToCauseCuts_Bool") == 1)
		{

			fighterStats_Script.SpecialPunchesHaveChanceToCauseCuts_Bool = true;
		}

		if(ObscuredPrefs.GetInt("Hits_25_InRow_GivesStaminaBoost") == 1)
		{

			fighterStats_Script.Hits_25_InRow_GivesStaminaBoost = true;
		}

		if(ObscuredPrefs.GetInt("Hits_30_InRow_Gives_SpecialPunch") == 1)
		{

			fighterStats_Script.Hits_30_InRow_Gives_SpecialPunch = true;
		}

		if(ObscuredPrefs.GetInt("Hits_30_Gives_extra_Combo") == 1)
		{

			fighterStats_Script.Hits_30_Gives_extra_Combo = true;
		}
	}
	/// <summary>
	/// Sets up player 1 from an already instantiated fighter whose stats were filled from save
	/// data, with the same stat, mesh and bone work as CreatePlayer1. Unlike CreatePlayer1, it does
	/// not call BodyStructure or set the warm-up animation name, and it does not destroy the
	/// fighter object.
	/// </summary>
	void Create_Your_Player(GameObject Your_Fighter)
	{
		Script_Prefab_Player1 = Your_Fighter.GetComponent<FighterStats>();
		
		
		
		// Both calls run before the fighter's abilities, style list and moves are read.
		Script_Prefab_Player1.CalcAvaiblePunches();
		Script_Prefab_Player1.Fighting_Style();  
		if(!TutorialBool)
		{
			// Saved ability flags are loaded only for the fighter whose Name is My_LW_Fighter.
			if(Script_Prefab_Player1.Name == "My_LW_Fighter")
				LoadSpecialAbillities(Script_Prefab_Player1);

			Player1.GetComponent<SpecialAbillities>().ExtraBlock_Bool = Script_Prefab_Player1.ExtraBlock_Bool;
			Player1.GetComponent<SpecialAbillities>().ExtraTimeBlock_Bool = Script_Prefab_Player1.ExtraTimeBlock_Bool;
			Player1.GetComponent<SpecialAbillities>().ExtraTimeDodge_Bool = Script_Prefab_Player1.ExtraTimeDodge_Bool;
			Player1.GetComponent<SpecialAbillities>().ExtraTimeOnClinch_Bool = Script_Prefab_Player1.ExtraTimeOnClinch_Bool;
			Player1.GetComponent<SpecialAbillities>().ExtraRegenClinch_Bool = Script_Prefab_Player1.ExtraRegenClinch_Bool;
			Player1.GetComponent<SpecialAbillities>().ClinchOnCriticalEvent_Bool = Script_Prefab_Player1.ClinchOnCriticalEvent_Bool;
			Player1.GetComponent<SpecialAbillities>().CriticalStartWithBlock_Bool = Script_Prefab_Player1.CriticalStartWithBlock_Bool;
			Player1.GetComponent<SpecialAbillities>().StaminaBoost_On_CriticalEvent_Bool = Script_Prefab_Player1.StaminaBoost_On_CriticalEvent_Bool;
			Player1.GetComponent<SpecialAbillities>().StaminaBoostOnCombo_Bool = Script_Prefab_Player1.StaminaBoostOnCombo_Bool;

			Player1.GetComponent<SpecialAbillities>().Rage_When_You_are_inCritical_Bool = Script_Prefab_Player1.Rage_When_You_are_inCritical_Bool;
			Player1.GetComponent<SpecialAbillities>().Rage_When_You_Cause_Critcial_Bool =  Script_Prefab_Player1.Rage_When_You_Cause_Critcial_Bool;
			Player1.GetComponent<SpecialAbillities>().ExtraTimeCriticalEventBool = Script_Prefab_Player1.ExtraTimeCriticalEventBool;
			Player1.GetComponent<SpecialAbillities>().ComboBoost_Gives_More_Damage = Script_Prefab_Player1.ComboBoost_Gives_More_Damage;

			Player1.GetComponent<SpecialAbillities>().BigStepBackward_Bool = Script_Prefab_Player1.BigStepBackward_Bool;
			Player1.GetComponent<SpecialAbillities>().ReducedStaminaCoost_Bool = Script_Prefab_Player1.ReducedStaminaCoost_Bool;
			Player1.GetComponent<SpecialAbillities>().SpecialPunchesHaveChanceToCauseCuts_Bool = Script_Prefab_Player1.SpecialPunchesHaveChanceToCauseCuts_Bool;
			Player1.GetComponent<SpecialAbillities>().Hits_25_InRow_GivesStaminaBoost = Script_Prefab_Player1.Hits_25_InRow_GivesStaminaBoost;
			Player1.GetComponent<SpecialAbillities>().Hits_30_InRow_Gives_SpecialPunch = Script_Prefab_Player1.Hits_30_InRow_Gives_SpecialPunch;
			Player1.GetComponent<SpecialAbillities>().Hits_30_Gives_extra_Combo = Script_Prefab_Player1.Hits_30_Gives_extra_Combo;
			Player1.GetComponent<SpecialAbillities>().enabled = true;
		}
		
		// The one-shot boost is read and immediately reset to 0 in the save, so it counts for this
		// match only. When the key is missing, Load_All_Boosts keeps its current value, which
		// starts at 0.
		if(ES2.Exists(ObscuredPrefs.GetString("Player1") + ".txt?tag=Boosts"))
		{
			Load_All_Boosts = ES2.Load<int>(ObscuredPrefs.GetString("Player1") + ".txt?tag=Boosts"); 
			ES2.Save<int>(0, ObscuredPrefs.GetString("Player1") + ".txt?tag=Boosts"); 
			
		}
		int PermanentBoost_Load = ObscuredPrefs.GetInt("PermanentBoost" + Script_Prefab_Player1.Name);
		
		int SuperiorBoost_Int = ObscuredPrefs.GetInt("SuperiorBoost");
		// SuperiorBoost adds 50 percent to the permanent boost once and is then cleared.
		if(SuperiorBoost_Int == 1)
		{
			
			PermanentBoost_Load = PermanentBoost_Load + 50 ;
			ObscuredPrefs.SetInt("SuperiorBoost",0);
			
		}
		
		// Health 100 with a one-shot boost of 10 and a permanent boost of 20 gives (100 + 10 + 20)
		// * 10 = 1300 life.
		playe1healthscript.life = ((Script_Prefab_Player1.Health) + ((Script_Prefab_Player1.Health) * Load_All_Boosts / 100) + (((Script_Prefab_Player1.Health) * PermanentBoost_Load) / 100)) * 10;
		playe1healthscript.StartLife = ((Script_Prefab_Player1.Health) + ((Script_Prefab_Player1.Health) * Load_All_Boosts / 100) + (((Script_Prefab_Player1.Health) * PermanentBoost_Load) / 100)) * 10;
		
		//Winboard_FlagPlayer1
		if(!TutorialBool)
		{
			Winboard_FlagPlayer1.sprite = Resources.Load<Sprite>("Flags/" + Script_Prefab_Player1.CountryName);
		}
		
		
		// Energy is 100 plus 5 per 100 points of boosted Stamina, so a boosted Stamina of 1000
		// gives 150.
		playe1healthscript.energy = 100 + (100 * ((Script_Prefab_Player1.Stamina) + (((Script_Prefab_Player1.Stamina)) * Load_All_Boosts / 100) + ((((Script_Prefab_Player1.Stamina)) * PermanentBoost_Load) / 100)) / 2000);
		playe1healthscript.StartEnergy = 100 + (100 * ((Script_Prefab_Player1.Stamina) + (((Script_Prefab_Player1.Stamina)) * Load_All_Boosts / 100) + ((((Script_Prefab_Player1.Stamina))* PermanentBoost_Load) / 100)) / 2000);
		
		// Power and Speed of 1000 with no boosts give (0.1 + 0.5 + 0.5 * 0.5 * 0.5) * 0.75 * 3 =
		// 1.63125, which is stored negated as MultiplyDmgValue.
		float MultiplyDmgValue_Calc = (0.1f + ((1 * ((Script_Prefab_Player1.Power) + ((Script_Prefab_Player1.Power) * Load_All_Boosts / 100) + (((Script_Prefab_Player1.Power)* PermanentBoost_Load) / 100))) / 2000f) + ((1 * ((Script_Prefab_Player1.Power) + ((Script_Prefab_Player1.Power) * Load_All_Boosts / 100) + (((Script_Prefab_Player1.Power)* PermanentBoost_Load) / 100))) / 2000f) * 0.5f * ((Script_Prefab_Player1.Speed) + ((Script_Prefab_Player1.Speed) * Load_All_Boosts / 100) + (((Script_Prefab_Player1.Speed)) * PermanentBoost_Load) / 100) / 2000f) * 0.75f * 3f;
		
		Player1TackleScript.Damage_RegularPunches = 50;
		Player1TackleScript.MultiplyDmgValue = -(MultiplyDmgValue_Calc);
		
		
		// A boosted Defense of 950 gives 1 - 0.2 = 0.8. Player 1's value has no lower floor, while
		// player 2's is floored at 0.5.
		playe1healthscript.DefenceValue = 1 - ((((Script_Prefab_Player1.Defense) + ((Script_Prefab_Player1.Defense) * Load_All_Boosts / 100) + (((Script_Prefab_Player1.Defense)) * PermanentBoost_Load) / 100) / 4750));
		// Defence keeps the unboosted stat.
		playe1healthscript.Defence = Script_Prefab_Player1.Defense;
		
		
		// The base total minus the permanent boost share: 3000 with a 10 percent boost gives 2700.
		// This figure feeds the opponent scaling in CreatePlayer2 and the AI tuning in Awake.
		TotalStrengthP1 = (Script_Prefab_Player1.Defense + Script_Prefab_Player1.Power + Script_Prefab_Player1.Speed + Script_Prefab_Player1.Stamina + Script_Prefab_Player1.Health) - 
			(Script_Prefab_Player1.Defense + Script_Prefab_Player1.Power + Script_Prefab_Player1.Speed + Script_Prefab_Player1.Stamina + Script_Prefab_Player1.Health) * PermanentBoost_Load / 100;
		
		// Player 1's style order goes into player 2's health script, the mirror of the step in
		// CreatePlayer2.
		for(int i = 0; i < Script_Prefab_Player1.FightingStyle_Order_List.Count; i++) 
		{
			playe2healthscript.SpecialGenerationList.Add(Script_Prefab_Player1.FightingStyle_Order_List[i]);
		}
		
		
		Player1TackleScript.enabled = true;
		
		
		
		// Digits are stripped from the surname before it is displayed.
		string FighterNameString = System.Text.RegularExpressions.Regex.Replace(Script_Prefab_Player1.Surname, "[0-9]", string.Empty);
		for(int i =0; i < Player1Text.Length; i++)
		{
			
			Player1Text[i].text = FighterNameString;
			
			
		}	
		
		
		
		// The body mesh comes from Resources "PrefabMeshes/" by Prefab_MeshName. Its avatar
		// replaces player 1's, so the existing Animator drives the new skeleton after Rebind.
		GameObject PlayerMesh = Instantiate(Resources.Load("PrefabMeshes/" + Script_Prefab_Player1.Prefab_MeshName ,typeof(GameObject)), Player1.transform.position, Player1.transform.rotation) as GameObject;
		
		player1Animator.avatar = PlayerMesh.GetComponent<Animator>().avatar;
		
		Transform RippedShirt_Transform = PlayerMesh.transform.FindDeepChild("RippedShirt");
		if(RippedShirt_Transform)
		{
			
			RippedShirt_Transform.gameObject.SetActive(true);
		}
		Transform PlayerMeshTransform = PlayerMesh.transform.FindDeepChild("Mesh");

		// Bones are looked up by name with FindDeepChild, so the mesh prefab must contain these
		// Bip001 bones.
		Transform Arm_R = PlayerMesh.transform.FindDeepChild("Bip001 R Hand");
		GlasGO.transform.SetParent(Arm_R);
		GlasGO.transform.localPosition = new Vector3(-0.104642f,0.04961084f,-0.07009428f);
		GlasGO.transform.localEulerAngles = new Vector3(349.274f,353.828f,83.08017f);
		
		playe1healthscript.PlayerMeshM = PlayerMeshTransform.GetComponent<SkinnedMeshRenderer>();
		
		PlayerMesh.transform.SetParent(Player1.transform);
		
		// Rebind after parenting makes the Animator rebuild its bindings to the newly attached
		// bones.
		player1Animator.Rebind();
		
		// A Speed of 1000 gives 0.861, doubled to 1.722 for StartScript, Tackle and HealthScript;
		// the dodge chance becomes 5 + 10 = 15.
		float YourSpeedF = ((0.711f) + (0.3f * Script_Prefab_Player1.Speed) / (2000));
		
		startscript.Player1SpeedF = YourSpeedF * 2;
		
		Player1TackleScript.Player1SpeedF = YourSpeedF * 2;
		playe1healthscript.PlayerSpeed = YourSpeedF * 2;
		player1Inputscript.DodgeChance = (5 + (20 * Script_Prefab_Player1.Speed) / 2000);
		// A GroundStepsInt of 3 gives the opponent's health script an interval of 5.
		playe2healthscript.GroundPunchIntervall2 = 8 - Script_Prefab_Player1.GroundStepsInt;
		
		// Deactivating and reactivating runs OnDisable and OnEnable on the mesh's components after
		// the rebind.
		PlayerMesh.SetActive(false);
		PlayerMesh.SetActive(true);
		
		Transform Player1BoneL_ForeArm = PlayerMesh.transform.FindDeepChild("Bip001 L Forearm");
		
		LeftArmPlayer1.transform.SetParent(Player1BoneL_ForeArm);
		
		
		Transform Player1BoneR_ForeArm = PlayerMesh.transform.FindDeepChild("Bip001 R Forearm");
		RightArmPlayer1.transform.SetParent(Player1BoneR_ForeArm);
		
		// ChangeTextures later destroys every head-bone child that is not the chosen hair or beard
		// and is not named NotDestroy, which includes the objects parented here unless they carry
		// one of those names.
		Transform Player1Transform_Head = PlayerMesh.transform.FindDeepChild("Bip001 Head");
		HeadPlayer1.transform.SetParent(Player1Transform_Head);
		WaterDropsPlayer1.transform.SetParent(Player1Transform_Head);
		BloodDropsPlayer1.transform.SetParent(Player1Transform_Head);
		
		Transform Player1Transform_Body = PlayerMesh.transform.FindDeepChild("Bip001 Spine1");
		BodyColliderPlayer1.transform.SetParent(Player1Transform_Body);
		
		ChangeTextures(PlayerMeshTransform.GetComponent<SkinnedMeshRenderer>(),Script_Prefab_Player1,PlayerMesh);
		
		// The look-at hook is set only when both the component and an Animator on the body mesh
		// exist.
		if(Player1.GetComponent<LookAtScript>() && PlayerMeshTransform.GetComponent<SkinnedMeshRenderer>().GetComponent<Animator>())
		{
			Player1.GetComponent<LookAtScript>().MeshAnimator = PlayerMeshTransform.GetComponent<SkinnedMeshRenderer>().GetComponent<Animator>();
		}
	}
	
	
	/// <summary>
	/// Overwrites a fighter instance's FighterStats with the values saved under the given file
	/// name, tag by tag. Every load except Afro and Chinese expects its tag to exist.
	/// </summary>
	void Load_Saved_PlayerStats_To_GO(GameObject PrefabGO, string Player_SaveFileName)
	{
		
		FighterStats Script_In_Prefab = PrefabGO.GetComponent<FighterStats>();
		
		Script_In_Prefab.Name = ES2.Load<string>(Player_SaveFileName + ".txt?tag=Name");
		Script_In_Prefab.ShownName = ES2.Load<string>(Player_SaveFileName + ".txt?tag=ShownName");
		Script_In_Prefab.Skin_Name = ES2.Load<string>(Player_SaveFileName + ".txt?tag=Skin_Name");
		Script_In_Prefab.Surname = ES2.Load<string>(Player_SaveFileName + ".txt?tag=Surname");
		Script_In_Prefab.CountryName = ES2.Load<string>(Player_SaveFileName + ".txt?tag=CountryName");
		Script_In_Prefab.Prefab_MeshName = ES2.Load<string>(Player_SaveFileName + ".txt?tag=Prefab_MeshName");
		Script_In_Prefab.PantsBool = ES2.Load<bool>(Player_SaveFileName + ".txt?tag=PantsBool");
		Script_In_Prefab.Shorts_Name = ES2.Load<string>(Player_SaveFileName + ".txt?tag=Shorts_Name");
		
		// The saved PantsBool is replaced: an empty Shorts_Name means pants, and any other name
		// means shorts.
		if(Script_In_Prefab.Shorts_Name != string.Empty)
		{
			Script_In_Prefab.PantsBool = false;
		}
		else
		{
			Script_In_Prefab.PantsBool = true;
		}
		// The Afro and Chinese weights are optional; without a saved tag, the prefab's values
		// stay.
		if(ES2.Exists(Player_SaveFileName + ".txt?tag=Afro"))
		{
			Script_In_Prefab.Afrof = ES2.Load<float>(Player_SaveFileName + ".txt?tag=Afro");
		}
		if(ES2.Exists(Player_SaveFileName + ".txt?tag=Chinese"))
		{
			Script_In_Prefab.Chinesef = ES2.Load<float>(Player_SaveFileName + ".txt?tag=Chinese");
		}
		Script_In_Prefab.Gloves_Name = ES2.Load<string>(Player_SaveFileName + ".txt?tag=Gloves_Name");
		// Hair colour and fighting style are saved as ints and cast back to their enums.
		int IntColor = ES2.Load<int>(Player_SaveFileName + ".txt?tag=ColorEnum");
		Script_In_Prefab.haircolor = (FighterStats.HairColor)IntColor;
		Script_In_Prefab.NormalMap_Name = ES2.Load<string>(Player_SaveFileName + ".txt?tag=NormalMap_Name");
		Script_In_Prefab.SpecularMap_Name = ES2.Load<string>(Player_SaveFileName + ".txt?tag=SpecularMap_Name");
		Script_In_Prefab.Tattoo_Name = ES2.Load<string>(Player_SaveFileName + ".txt?tag=Tattoo_Name");
		Script_In_Prefab.Hair_Name = ES2.Load<string>(Player_SaveFileName + ".txt?tag=Hair_Name");
		Script_In_Prefab.Beard_Name = ES2.Load<string>(Player_SaveFileName + ".txt?tag=Beard_Name");
		Script_In_Prefab.Height = ES2.Load<int>(Player_SaveFileName + ".txt?tag=Height");
		Script_In_Prefab.Fat = ES2.Load<float>(Player_SaveFileName + ".txt?tag=Fat");
		Script_In_Prefab.Muscle = ES2.Load<float>(Player_SaveFileName + ".txt?tag=Muscle");
		Script_In_Prefab.Health = ES2.Load<float>(Player_SaveFileName + ".txt?tag=Health");
		Script_In_Prefab.Power = ES2.Load<float>(Player_SaveFileName + ".txt?tag=Power");
		Script_In_Prefab.Speed = ES2.Load<float>(Player_SaveFileName + ".txt?tag=Speed");
		Script_In_Prefab.Stamina = ES2.Load<float>(Player_SaveFileName + ".txt?tag=Stamina");
		Script_In_Prefab.Defense = ES2.Load<float>(Player_SaveFileName + ".txt?tag=Defense");
		Script_In_Prefab.IdleFloat = ES2.Load<float>(Player_SaveFileName + ".txt?tag=IdleFloat");
		Script_In_Prefab.WeightClassString = ES2.Load<string>(Player_SaveFileName + ".txt?tag=weightclass");
		
		Script_In_Prefab.FightinStyle_String =  ES2.Load<string>(Player_SaveFileName + ".txt?tag=fightingStyle");
		int IntStyle = ES2.Load<int>(Player_SaveFileName + ".txt?tag=fightingStyleInt");
		Script_In_Prefab.fightingStyle = (FighterStats.FightingStyle)IntStyle;
		
		// QuickFight true makes CreatePlayer2 skip BodyStructure for a saved opponent and use
		// neutral factors instead.
		Script_In_Prefab.QuickFight = true;
		Script_In_Prefab.YourFighter = true;
	}
	
	/// <summary>
	/// Dresses a spawned mesh: the textures of material slot 0, then, for base meshes, blend
	/// shapes, hair, beard, shorts and gloves. PlayerMesh is the body renderer, and PlayerGO is the
	/// spawned mesh root where bones are searched.
	/// </summary>
	void ChangeTextures(SkinnedMeshRenderer PlayerMesh, FighterStats Playerer_Script, GameObject PlayerGO)
	{
		
		
		PlayerMesh.materials[0].SetTexture("_DiffuseBase", Resources.Load("Skins/"+ Playerer_Script.Skin_Name) as Texture);
		PlayerMesh.materials[0].SetTexture("_NormalMap", Resources.Load("Normalmap/" + Playerer_Script.NormalMap_Name ) as Texture);
		PlayerMesh.materials[0].SetTexture("_Spec", Resources.Load("SpecularMap/" + Playerer_Script.SpecularMap_Name) as Texture);
		
		
		// An empty Tattoo_Name leaves the overlay slot as it is in the material.
		if(Playerer_Script.Tattoo_Name != string.Empty)
		{
			PlayerMesh.materials[0].SetTexture("_Overlay_copy", Resources.Load("Tattoos/" + Playerer_Script.Tattoo_Name) as Texture);
		}
		
		// Only the Base and BasePants meshes get body shape weights: index 2 takes Fat, 3 Muscle,
		// 5 Afrof and 6 Chinesef.
		if(Playerer_Script.Prefab_MeshName == "Base" || Playerer_Script.Prefab_MeshName == "BasePants")
		{
			
			PlayerMesh.GetComponent<SkinnedMeshRenderer>().SetBlendShapeWeight(2, Playerer_Script.Fat);
			PlayerMesh.GetComponent<SkinnedMeshRenderer>().SetBlendShapeWeight(3, Playerer_Script.Muscle);
			
			PlayerMesh.GetComponent<SkinnedMeshRenderer>().SetBlendShapeWeight(5, Playerer_Script.Afrof);
			PlayerMesh.GetComponent<SkinnedMeshRenderer>().SetBlendShapeWeight(6, Playerer_Script.Chinesef);
			
			
			
		}
		
		// An empty mesh name also counts as a base mesh for this step.
		if(Playerer_Script.Prefab_MeshName == "Base" || Playerer_Script.Prefab_MeshName == string.Empty || Playerer_Script.Prefab_MeshName == "BasePants")
		{
			PlayerMesh.materials[1].mainTexture = Resources.Load("Gloves/" + Playerer_Script.Gloves_Name) as Texture;
			
			Transform Head_Transform = PlayerGO.transform.FindDeepChild("Bip001 Head");
			// Each head-bone child is kept only if its name equals Hair_Name or Beard_Name, or if
			// it is named NotDestroy; the count resets for every child. Destroy is deferred to the
			// end of the frame, so removing children while iterating over them works.
			foreach(Transform HeadPartsTransform in Head_Transform)
			{
				int KeptPartsCount = 0;
				if(HeadPartsTransform.name == Playerer_Script.Hair_Name)
				{
					
					HeadPartsTransform.gameObject.SetActive(true);
					KeptPartsCount = KeptPartsCount + 1;
					// Both calls run before the colour is read, so HairColorSetup reflects
					// haircolor.
					Playerer_Script.HairColorSwitch();
					Playerer_Script.ColorSwitchFunc();
					if(HeadPartsTransform.gameObject.GetComponent<MeshRenderer>())
					{
						HeadPartsTransform.gameObject.GetComponent<MeshRenderer>().material.color = Playerer_Script.HairColorSetup;
					}
					
					if(HeadPartsTransform.gameObject.GetComponent<SkinnedMeshRenderer>())
					{
						HeadPartsTransform.gameObject.GetComponent<SkinnedMeshRenderer>().material.color = Playerer_Script.HairColorSetup;
					}
				}
				if(HeadPartsTransform.name == Playerer_Script.Beard_Name)
				{
					HeadPartsTransform.gameObject.SetActive(true);
					Playerer_Script.HairColorSwitch();
					Playerer_Script.ColorSwitchFunc();
					if(HeadPartsTransform.gameObject.GetComponent<MeshRenderer>())
					{
						HeadPartsTransform.gameObject.GetComponent<MeshRenderer>().material.color = Playerer_Script.HairColorSetup;
					}
					
					if(HeadPartsTransform.gameObject.GetComponent<SkinnedMeshRenderer>())
					{
						HeadPartsTransform.gameObject.GetComponent<SkinnedMeshRenderer>().material.color = Playerer_Script.HairColorSetup;
						
						// The Beard Wood mesh also follows the body's Fat weight.
						if(HeadPartsTransform.gameObject.name == "Beard Wood")
						{
							HeadPartsTransform.gameObject.GetComponent<SkinnedMeshRenderer>().SetBlendShapeWeight(1,Playerer_Script.Fat);
						}
					}
					
					KeptPartsCount = KeptPartsCount + 1;
				}
				if(KeptPartsCount == 0 && HeadPartsTransform.gameObject.name != "NotDestroy")
				{
					Destroy(HeadPartsTransform.gameObject);	
				}
				
			}
			
			
			
			
			// With pants, the Shorts object is removed. With shorts, it gets its texture from
			// "Shorts/" and, on base meshes, takes Fat and Muscle as blend shapes 0 and 1.
			if(Playerer_Script.PantsBool == true)
			{
				Transform Shorts_Transform = PlayerGO.transform.FindDeepChild("Shorts");
				if(Shorts_Transform)
				{
					Destroy(Shorts_Transform.gameObject);
				}
				
			}
			
			if(Playerer_Script.PantsBool == false)
			{
				
				Transform Shorts_Transform = PlayerGO.transform.FindDeepChild("Shorts");
				if(Shorts_Transform)
				{
					if(Shorts_Transform.GetComponent<SkinnedMeshRenderer>())
					{
						Shorts_Transform.GetComponent<SkinnedMeshRenderer>().materials[0].mainTexture = Resources.Load("Shorts/" + Playerer_Script.Shorts_Name) as Texture;
					}
					
					if(Playerer_Script.Prefab_MeshName == "Base" || Playerer_Script.Prefab_MeshName == "BasePants")
					{
						Shorts_Transform.GetComponent<SkinnedMeshRenderer>().SetBlendShapeWeight(0,Playerer_Script.Fat);
						Shorts_Transform.GetComponent<SkinnedMeshRenderer>().SetBlendShapeWeight(1,Playerer_Script.Muscle);
					}
				}
			}
			
			// Slot 0's main texture is set to the gloves texture as well, after the shorts step.
			PlayerMesh.materials[0].mainTexture = Resources.Load("Gloves/" + Playerer_Script.Gloves_Name) as Texture;
		}
		
	}
	
	
	/// <summary>
	/// Turns Height, Muscle and Fat into speed, damage and stamina regeneration factors that start
	/// at 1. Height 195, Muscle 60 and Fat 20 give damage 1.10, speed 1 - 0.05 - 0.05 - 0.1 + 0.2 =
	/// 1.0 and stamina 1 - 0.05 + 0.1 = 1.05.
	/// </summary>
	void BodyStructure(FighterStats FighterStats_Script, bool Player1Bool)
	{
		
		SpeedBoostF = 1f;
		DamageBoostF = 1f;
		StaminaRegenF = 1f;
		
		// A Height of exactly 180 takes the shorter branch; above 190, the speed cost doubles.
		if(FighterStats_Script.Height > 180f)
		{ 
			DamageBoostF = DamageBoostF + 0.05f;
			SpeedBoostF = SpeedBoostF	- 0.05f;
			if(FighterStats_Script.Height > 190f)
			{
				SpeedBoostF = SpeedBoostF	- 0.05f;
			}
		}
		else
		{
			DamageBoostF = DamageBoostF - 0.05f;
			SpeedBoostF = SpeedBoostF + 0.05f;
		}
		
		if(FighterStats_Script.Muscle > 50f)
		{ 
			DamageBoostF = DamageBoostF + 0.05f;
			SpeedBoostF = SpeedBoostF	- 0.1f;
			StaminaRegenF = StaminaRegenF - 0.05f;
		}
		else
		{
			
		}
		
		// A Fat of exactly 33 or 66 falls into no band and changes nothing.
		if(FighterStats_Script.Fat > 66f)
		{ 
			DamageBoostF = DamageBoostF + 0.05f;
			SpeedBoostF = SpeedBoostF	- 0.2f;
			StaminaRegenF = StaminaRegenF - 0.1f;
		}
		
		if(FighterStats_Script.Fat < 66f && FighterStats_Script.Fat > 33f)
		{ 
		}
		
		if(FighterStats_Script.Fat < 33f)
		{ 
			SpeedBoostF = SpeedBoostF + 0.2f;
			StaminaRegenF = StaminaRegenF + 0.1f;
		}
		
		
		// Speed and stamina factors go to the fighter's own health script, while the damage factor
		// goes to the opponent's health script.
		if(Player1Bool)
		{
			playe1healthscript.SpeedBoostF = SpeedBoostF;
			playe1healthscript.StaminaBoost = StaminaRegenF;
			playe2healthscript.DamageBoostF = DamageBoostF;
		}
		else
		{
			playe2healthscript.SpeedBoostF = SpeedBoostF;
			playe2healthscript.StaminaBoost = StaminaRegenF;
			playe1healthscript.DamageBoostF = DamageBoostF; 
		}
	}
	/// <summary>
	/// Builds the opponent. It loads the prefab and picks the stats (prefab, multiplayer fake,
	/// career, challenge or tournament). It fills player 2's health, tackle, input and AI scripts
	/// and builds the attack table and move lists. Finally it spawns and dresses the mesh and
	/// destroys the fighter instance.
	/// </summary>
	void CreatePlayer2(string Player_To_Load)
	{
		
		// In multiplayer, the requested name is ignored; the MultiplayerOpponent prefab is loaded
		// and filled from its save.
		if(MultiplayerBool == true)
		{
			Player_To_Load = "MultiplayerOpponent";
		}
		
		
		
		GameObject PlayerGO = Instantiate(Resources.Load("Fighters/"+ Player_To_Load ,typeof(GameObject)), Player2.transform.position, Player2.transform.rotation) as GameObject ;
		
		if(MultiplayerBool == true) // Load the Multiplayer Opponent
		{
			Load_Saved_PlayerStats_To_GO(PlayerGO,"MultiplayerOpponent");
		}
		
		Script_Prefab_Player2 = PlayerGO.GetComponent<FighterStats>();
		
		if(TutorialBool == false)
		{
			Player2.GetComponent<SpecialAbillities>().ExtraBlock_Bool = Script_Prefab_Player2.ExtraBlock_Bool;
			Player2.GetComponent<SpecialAbillities>().ExtraTimeBlock_Bool = Script_Prefab_Player2.ExtraTimeBlock_Bool;
			Player2.GetComponent<SpecialAbillities>().ExtraTimeDodge_Bool = Script_Prefab_Player2.ExtraTimeDodge_Bool;
			Player2.GetComponent<SpecialAbillities>().ExtraTimeOnClinch_Bool = Script_Prefab_Player2.ExtraTimeOnClinch_Bool;
			Player2.GetComponent<SpecialAbillities>().ExtraRegenClinch_Bool = Script_Prefab_Player2.ExtraRegenClinch_Bool;
			Player2.GetComponent<SpecialAbillities>().ClinchOnCriticalEvent_Bool = Script_Prefab_Player2.ClinchOnCriticalEvent_Bool;
			Player2.GetComponent<SpecialAbillities>().CriticalStartWithBlock_Bool = Script_Prefab_Player2.CriticalStartWithBlock_Bool;
			Player2.GetComponent<SpecialAbillities>().StaminaBoost_On_CriticalEvent_Bool = Script_Prefab_Player2.StaminaBoost_On_CriticalEvent_Bool;
			Player2.GetComponent<SpecialAbillities>().StaminaBoostOnCombo_Bool = Script_Prefab_Player2.StaminaBoostOnCombo_Bool;
			
			Player2.GetComponent<SpecialAbillities>().Rage_When_You_are_inCritical_Bool = Script_Prefab_Player2.Rage_When_You_are_inCritical_Bool;
			Player2.GetComponent<SpecialAbillities>().Rage_When_You_Cause_Critcial_Bool =  Script_Prefab_Player2.Rage_When_You_Cause_Critcial_Bool;
			Player2.GetComponent<SpecialAbillities>().ExtraTimeCriticalEventBool = Script_Prefab_Player2.ExtraTimeCriticalEventBool;
			Player2.GetComponent<SpecialAbillities>().ComboBoost_Gives_More_Damage = Script_Prefab_Player2.ComboBoost_Gives_More_Damage;
			
			Player2.GetComponent<SpecialAbillities>().BigStepBackward_Bool = Script_Prefab_Player2.BigStepBackward_Bool;
			Player2.GetComponent<SpecialAbillities>().ReducedStaminaCoost_Bool = Script_Prefab_Player2.ReducedStaminaCoost_Bool;
			Player2.GetComponent<SpecialAbillities>().SpecialPunchesHaveChanceToCauseCuts_Bool = Script_Prefab_Player2.SpecialPunchesHaveChanceToCauseCuts_Bool;
			Player2.GetComponent<SpecialAbillities>().Hits_25_InRow_GivesStaminaBoost = Script_Prefab_Player2.Hits_25_InRow_GivesStaminaBoost;
			Player2.GetComponent<SpecialAbillities>().Hits_30_InRow_Gives_SpecialPunch = Script_Prefab_Player2.Hits_30_InRow_Gives_SpecialPunch;
			Player2.GetComponent<SpecialAbillities>().Hits_30_Gives_extra_Combo = Script_Prefab_Player2.Hits_30_Gives_extra_Combo;
			Player2.GetComponent<SpecialAbillities>().enabled = true;
			
			
		}
		
		// Fighters not loaded from a save get BodyStructure factors; saved ones get neutral
		// factors of 1.
		if(Script_Prefab_Player2.QuickFight == false)
		{
			BodyStructure(Script_Prefab_Player2,false);
		}
		else
		{
			SpeedBoostF = 1f;
			StaminaRegenF = 1f;
			DamageBoostF = 1f;
			
			
			playe2healthscript.SpeedBoostF = SpeedBoostF;
			playe2healthscript.StaminaBoost = StaminaRegenF;
			playe1healthscript.DamageBoostF = DamageBoostF; 
		}
		
		
		// Both calls run before the super lists, style name and AnimationName are read below.
		Script_Prefab_Player2.CalcAvaiblePunches();
		Script_Prefab_Player2.Fighting_Style();
		startscript.Player2AnimationWarmUpString = Script_Prefab_Player2.AnimationName;
		
		HealthP2 = Script_Prefab_Player2.Health;
		StaminaP2 = Script_Prefab_Player2.Stamina;
		PowerP2 = Script_Prefab_Player2.Power;
		DefenceP2 = Script_Prefab_Player2.Defense;
		SpeedP2 = Script_Prefab_Player2.Speed;
		
		// Multiplayer stats come from stored fake values instead of the opponent's prefab.
		if(MultiplayerBool == true)
		{
			HealthP2 = ObscuredPrefs.GetFloat("Fake_Health");
			StaminaP2 = ObscuredPrefs.GetFloat("Fake_Stamina");
			PowerP2 = ObscuredPrefs.GetFloat("Fake_Power");
			DefenceP2 = ObscuredPrefs.GetFloat("Fake_Defence");
			SpeedP2 = ObscuredPrefs.GetFloat("Fake_Speed");
			
		}
		
		if(ES2.Exists("Current_GameMode.txt?tag=Name") == true)
		{
			
			
			
			// Stores the mode in the CheckGameMode field, which the flag checks below read.
			CheckGameMode = ES2.Load<string>("Current_GameMode.txt?tag=Name");
			if(CheckGameMode == "Career")
			{
			
				float TotalStrength = Script_Prefab_Player2.Health + Script_Prefab_Player2.Power + Script_Prefab_Player2.Stamina + Script_Prefab_Player2.Speed + Script_Prefab_Player2.Defense;
				
				string CareerFighterName = ObscuredPrefs.GetString("Current_Career_Fighter");
				int CareerStage = ES2.Load<int>(CareerFighterName + "Career.txt?tag=CareerStage");
				
				
				// Every fifth stage adds a step of 4 to the curve. For example, stage 4 gives
				// FiveStageSteps 1 and a target of 420 + 96 * 4.8 = 880.8, while stage 0 gives 420.
				int FiveStageSteps = (CareerStage + 1) / 5;
				float DesiredAmount = 420 + 96f * (CareerStage * 0.2f + 4 * FiveStageSteps);
				// One factor scales all five stats so that their sum hits the stage target; a base
				// total of 2000 at stage 0 gives 420 / 2000 = 0.21.
				float KoefficientF = DesiredAmount / TotalStrength;
				TotalStrength = TotalStrength * KoefficientF;
				TotalStrength = Mathf.Round(TotalStrength / 10) * 10;
				
				HealthP2 = Script_Prefab_Player2.Health * KoefficientF;
				StaminaP2 = Script_Prefab_Player2.Stamina * KoefficientF;
				PowerP2 = Script_Prefab_Player2.Power * KoefficientF;
				DefenceP2 = Script_Prefab_Player2.Defense * KoefficientF;
				SpeedP2 = Script_Prefab_Player2.Speed * KoefficientF;
				
				
				// The multiplier uses the next stage number: stage 9 becomes 10, so 1.1 applies,
				// while stage 10 becomes 11 and gives 1.
				CareerStage = CareerStage + 1;
				if(CareerStage % 10 == 0)
				{
					OverallMultiplicator = 1.1f;
				}
				else
				{
					OverallMultiplicator = 1;
				}
			}
			else
			{
				
				OverallMultiplicator = 1;
			}
			
		}
		else
		{
			OverallMultiplicator = 1;
		}
		
		// Mode strings map onto the challenge and tournament flags, which are only ever set to
		// true here.
		if(CheckGameMode == "LW_Challenge")
		{
			ChallangeBool = true;
		}	
		
		if(CheckGameMode == "MW_Challenge")
		{
			ChallangeBool = true;
		}	
		
		if(CheckGameMode == "HW_Challenge")
		{
			ChallangeBool = true;
		}	
		
		if(CheckGameMode == "Rumble_Challenge")
		{
			ChallangeBool = true;
		}
		
		
		if(CheckGameMode == "LW_Tournament")
		{
			TournamentBool = true;
		}	
		
		if(CheckGameMode == "MW_Tournament")
		{
			TournamentBool = true;
		}	
		
		if(CheckGameMode == "HW_Tournament")
		{
			TournamentBool = true;
		}	
		
		if(CheckGameMode == "Rumble_Tournament")
		{
			TournamentBool = true;
		}
		
		
		
		if(ChallangeBool == true)
		{
			float TotalStrength = Script_Prefab_Player2.Health + Script_Prefab_Player2.Stamina + Script_Prefab_Player2.Power + Script_Prefab_Player2.Defense + Script_Prefab_Player2.Speed;
			
			int Slected_Stage = ObscuredPrefs.GetInt("My_Slected_Opponent_Stage");
			
			
			
			// The opponent is scaled so its total matches player 1's, plus 5 percent per stage.
			// Player 1 at 3000 against a base of 2000 at stage 2 gives 1.5 * 1.1 = 1.65. The
			// scaling starts from the prefab stats, replacing any earlier choice.
			float IncreaseF =  TotalStrengthP1/TotalStrength * (1 + (0.05f * Slected_Stage));
			HealthP2 = Script_Prefab_Player2.Health * IncreaseF;
			StaminaP2 = Script_Prefab_Player2.Stamina * IncreaseF;
			PowerP2 = Script_Prefab_Player2.Power * IncreaseF;
			DefenceP2 = Script_Prefab_Player2.Defense * IncreaseF;
			SpeedP2 = Script_Prefab_Player2.Speed * IncreaseF;
			
		}
		
		if(TournamentBool == true)
		{
			
			float TotalStrength = Script_Prefab_Player2.Health + Script_Prefab_Player2.Stamina + Script_Prefab_Player2.Power + Script_Prefab_Player2.Defense + Script_Prefab_Player2.Speed;
			
			int CheckTournamentStage = ObscuredPrefs.GetInt("My_Slected_Opponent_Stage_Tournament");
			
			int Tournament_StrengthUp = ObscuredPrefs.GetInt("Player2_Tournament_Strength");
			
			// Each stage adds 10 percent plus Tournament_StrengthUp percent.
			float IncreaseF =  TotalStrengthP1/TotalStrength * (1 + ((0.1f + (Tournament_StrengthUp/100f)) * CheckTournamentStage));
			
			
			// A player total equal to the opponent's, at stage 3 with a strength-up of 5, gives 1
			// * (1 + 0.15 * 3) = 1.45.
			HealthP2 = Script_Prefab_Player2.Health * IncreaseF;
			StaminaP2 = Script_Prefab_Player2.Stamina * IncreaseF;
			PowerP2 = Script_Prefab_Player2.Power * IncreaseF;
			DefenceP2 = Script_Prefab_Player2.Defense * IncreaseF;
			SpeedP2 = Script_Prefab_Player2.Speed * IncreaseF;
			
		}
		
		
		
		
		
		// Health 150 gives 1500 life, and Stamina 1000 gives 150 energy.
		playe2healthscript.life = HealthP2 * 10;
		playe2healthscript.StartLife = HealthP2 * 10;
		playe2healthscript.energy = 100 + 100 * (StaminaP2) / 2000;
		playe2healthscript.StartEnergy = 100 + 100 * (StaminaP2) / 2000;
		
		// The same formula as player 1's, times OverallMultiplicator. Power and Speed of 1000 on a
		// tenth career stage give 1.63125 * 1.1, about 1.794.
		float MultiplyDmgValue_Calc = (0.1f + ((1 * (PowerP2)) / 2000f) + ((1 * (PowerP2)) / 2000f) * 0.5f * (SpeedP2) / 2000f) * 0.75f * OverallMultiplicator * 3f;
		
		Player2TackleScript.Damage_RegularPunches = 50;
		Player2TackleScript.MultiplyDmgValue = -(MultiplyDmgValue_Calc);
		
		if(TutorialBool == false)
		{
			// A Defence of 1000 gives a block chance of 27.5, times OverallMultiplicator.
			player2AIcombat.Blockchance = 55 * DefenceP2 / 2000f * OverallMultiplicator;
		}
		else
		{
			player2AIcombat.Blockchance = 0;
		}
		
		// The damage-taken factor is floored at 0.5, which is reached at a Defence of 2375 with a
		// multiplier of 1.
		playe2healthscript.DefenceValue = 1 - (DefenceP2 / 4750f) * OverallMultiplicator;
		if(playe2healthscript.DefenceValue < 0.5f)
		{
			playe2healthscript.DefenceValue = 0.5f;
		}
		
		playe2healthscript.Defence = (DefenceP2);
		
		// The total is capped at 14000 and then sorted into weakness bands: below 1500 gives -3,
		// below 2500 gives -2 and below 3500 gives -1. A total of 3500 or more leaves both values
		// unchanged.
		TotalStrengthP2 = (DefenceP2 + PowerP2 + SpeedP2 + StaminaP2+ HealthP2) * OverallMultiplicator;
		
		
		if(TotalStrengthP2 > 14000)
		{
			TotalStrengthP2 = 14000;
		}
		
		if(TotalStrengthP2 >= 0 && TotalStrengthP2 < 1500)
		{
			playe2healthscript.MinusBlockToWeak = -3;
			playe2healthscript.GetComponent<AIMovement>().ToWeakToBlockMoreInt = -3;
		}
		if(TotalStrengthP2 >= 1500 && TotalStrengthP2 < 2500)
		{
			playe2healthscript.MinusBlockToWeak = -2;
			playe2healthscript.GetComponent<AIMovement>().ToWeakToBlockMoreInt = -2;
		}
		if(TotalStrengthP2 >= 2500 && TotalStrengthP2 < 3500)
		{
			playe2healthscript.MinusBlockToWeak = -1;
			playe2healthscript.GetComponent<AIMovement>().ToWeakToBlockMoreInt = -1;
		}
		
		
		
		// Elbow and hammer damage grows by 1/7000 per strength point, so at 3500 each is 50 * 1.5
		// times the multiplier. These four apply OverallMultiplicator on top of the one already
		// inside the multiplier. The take-down damages use 250, 500 and 250 without that extra
		// factor.
		Player2TackleScript.Damage_LeftElbow = 50 * (1 + (TotalStrengthP2 / 7000)) * OverallMultiplicator * MultiplyDmgValue_Calc;
		Player2TackleScript.Damage_RightElbow = 50 * (1 + (TotalStrengthP2 / 7000)) * OverallMultiplicator * MultiplyDmgValue_Calc;
		Player2TackleScript.Damage_LeftGroundHammer = 50 * (1 + (TotalStrengthP2 / 7000)) * OverallMultiplicator * MultiplyDmgValue_Calc;
		Player2TackleScript.Damage_RightGroundHammer = 50 * (1 + (TotalStrengthP2 / 7000)) * OverallMultiplicator * MultiplyDmgValue_Calc;
		Player2TackleScript.TakeDownDamageF[0] = 250 * (1 + TotalStrengthP2 / 7000) * MultiplyDmgValue_Calc;
		Player2TackleScript.TakeDownDamageF[1] = 500 * (1 + TotalStrengthP2 / 7000) * MultiplyDmgValue_Calc;
		Player2TackleScript.TakeDownDamageF[2] = 250 * (1 + TotalStrengthP2 / 7000) * MultiplyDmgValue_Calc;
		
		
		//Winboard_FlagPlayer2
		if(!TutorialBool)
		{
			Winboard_FlagPlayer2.sprite = Resources.Load<Sprite>("Flags/" + Script_Prefab_Player2.CountryName);
		}
		
		
		
		
		string FighterNameString = System.Text.RegularExpressions.Regex.Replace(Script_Prefab_Player2.Surname, "[0-9]", string.Empty);
		
		for(int i =0; i < Player2Text.Length; i++)
		{
			
			Player2Text[i].text = FighterNameString;
			
			
		}
		
		
		// The movement factor is computed from SpeedP2. The dodge chance uses 30 per 2000 Speed,
		// so a Speed of 1000 gives 20.
		float YourSpeedF = ((0.711f) + (0.3f * SpeedP2) / (2000));
		
		startscript.Player2SpeedF = YourSpeedF * 2;
		
		player2AIcombat.Player2SpeedF = YourSpeedF * 2;
		Player2TackleScript.Player2SpeedF = YourSpeedF * 2;
		playe2healthscript.PlayerSpeed = YourSpeedF * 2;
		player2Inputscript.DodgeChance = (5 + (30 * SpeedP2) / 2000);
		
		// Appends 150 default slots to the attack table; in multiplayer, MultiPlayerStrenght later
		// clears and rebuilds it.
		for(int p = 0; p < 150; p++)
		{
			player2Inputscript.AttackListDmg2.Add(-50 * MultiplyDmgValue_Calc);
		}
		
		Object[] Moves_Prefab_List = Resources.LoadAll("MovesPrefab");
		foreach(Object MovesPrefab in Moves_Prefab_List)
		{
			
			All_Moves_AI.Add(Instantiate(MovesPrefab as GameObject));
		}
		// Special moves overwrite their Attack_Int slot, as in MultiPlayerStrenght.
		for(int i = 0; i < Script_Prefab_Player2.SuperPunchesList.Count; i++) 
		{
			
			for(int p = 0; p < All_Moves_AI.Count; p++) 
			{
				
				if(Script_Prefab_Player2.SuperPunchesList[i] == All_Moves_AI[p].GetComponent<Moves>().Attack_Int) 
				{
					
					player2Inputscript.AttackListDmg2[All_Moves_AI[p].GetComponent<Moves>().Attack_Int] = All_Moves_AI[p].GetComponent<Moves>().BaseDamage * (1 + ((float)TotalStrengthP2 / 7000)) * -MultiplyDmgValue_Calc;
				}
			}
		}
		
		
		for(int i = 0; i < Script_Prefab_Player2.SuperKicksList.Count; i++) 
		{
			
			for(int p = 0; p < All_Moves_AI.Count; p++) 
			{
				
				if(Script_Prefab_Player2.SuperKicksList[i] == All_Moves_AI[p].GetComponent<Moves>().Attack_Int) 
				{
					player2Inputscript.AttackListDmg2[All_Moves_AI[p].GetComponent<Moves>().Attack_Int] = All_Moves_AI[p].GetComponent<Moves>().BaseDamage * (1 + ((float)TotalStrengthP2 / 7000)) * -MultiplyDmgValue_Calc ;
				}
			}
		}
		
		playe1healthscript.GroundPunchIntervall2 = 8 - Script_Prefab_Player2.GroundStepsInt;
		
		Player2TackleScript.enabled = true;
		
		
		
		
		// A ground percentage of 10 or less sets 7 needed special punches and GroundFighterInt 1;
		// anything above sets 5 and 2.
		player2AIcombat.RandomGroundF = Script_Prefab_Player2.GroundPercentage;
		
		if(player2AIcombat.RandomGroundF <= 10)
		{
			player2AIcombat.neededSpecialPunches = 7;
			player2AIcombat.GroundFighterInt = 1;
		}
		else
		{
			player2AIcombat.neededSpecialPunches = 5;
			player2AIcombat.GroundFighterInt = 2;
		}
		
		// The style prefab under "Styles/" must exist, because both the stand-up branch and the
		// ground list read it.
		GameObject Styles_Order = Resources.Load<GameObject>("Styles/" + Script_Prefab_Player2.FightinStyle_String);
		
		// Fighters with Avaible_Store use their own super lists. Others take the style's stand-up
		// moves: ids 100 to 199 become punches, ids below 100 become kicks, and ids of 200 and up
		// are ignored.
		if(Script_Prefab_Player2.Avaible_Store == true)
		{
			for(int i = 0; i < Script_Prefab_Player2.SuperPunchesList.Count; i++)
			{
				player2AIcombat.SuperPunchesF.Add(Script_Prefab_Player2.SuperPunchesList[i]);
			}
			for(int i = 0; i < Script_Prefab_Player2.SuperKicksList.Count; i++)
			{
				player2AIcombat.SuperKicksF.Add(Script_Prefab_Player2.SuperKicksList[i]);
			}
		}
		else
		{
			for(int i = 0; i < Styles_Order.GetComponent<Fighting_Styles>().Standup_List.Count; i++)
			{
				if(Styles_Order.GetComponent<Fighting_Styles>().Standup_List[i].GetComponent<Moves>().Attack_Int >= 100 && Styles_Order.GetComponent<Fighting_Styles>().Standup_List[i].GetComponent<Moves>().Attack_Int < 200)
				{
					player2AIcombat.SuperPunchesF.Add(Styles_Order.GetComponent<Fighting_Styles>().Standup_List[i].GetComponent<Moves>().Attack_Int);
				}
				if(Styles_Order.GetComponent<Fighting_Styles>().Standup_List[i].GetComponent<Moves>().Attack_Int < 100)
				{
					player2AIcombat.SuperKicksF.Add(Styles_Order.GetComponent<Fighting_Styles>().Standup_List[i].GetComponent<Moves>().Attack_Int);
				}
			}
		}
		// Only ground moves flagged as take-downs join TakeDownList, and any id of 3 is rewritten
		// to 1 afterwards.
		for(int i = 0; i < Styles_Order.GetComponent<Fighting_Styles>().Ground_List.Count; i++)
			
		{
			if(Styles_Order.GetComponent<Fighting_Styles>().Ground_List[i].GetComponent<Moves>().TakeDownBool == true)
			{
				player2AIcombat.TakeDownList.Add(Styles_Order.GetComponent<Fighting_Styles>().Ground_List[i].GetComponent<Moves>().Attack_Int);
			}
			
			
		}
		
		for(int i = 0; i < player2AIcombat.TakeDownList.Count; i++)
		{
			if(player2AIcombat.TakeDownList[i] == 3)
			{
				player2AIcombat.TakeDownList[i] = 1;
			}
		}
		// Mirror of player 1: the opponent's style order goes into player 1's health script.
		for(int i = 0; i < Script_Prefab_Player2.FightingStyle_Order_List.Count; i++) 
		{
			playe1healthscript.SpecialGenerationList.Add(Script_Prefab_Player2.FightingStyle_Order_List[i]);
		}
		
		// The mesh setup follows the same steps as for player 1, without the hand prop.
		GameObject PlayerMesh = Instantiate(Resources.Load("PrefabMeshes/" + Script_Prefab_Player2.Prefab_MeshName ,typeof(GameObject)), Player2.transform.position, Player2.transform.rotation) as GameObject ;				
		
		player2Animator.avatar = PlayerMesh.GetComponent<Animator>().avatar;
		
		Transform RippedShirt_Transform = PlayerMesh.transform.FindDeepChild("RippedShirt");
		if(RippedShirt_Transform)
		{
			
			RippedShirt_Transform.gameObject.SetActive(true);
		}
		Transform PlayerMeshTransform = PlayerMesh.transform.FindDeepChild("Mesh");
		
		
		playe2healthscript.PlayerMeshM = PlayerMeshTransform.GetComponent<SkinnedMeshRenderer>();
		PlayerMesh.transform.SetParent(Player2.transform);
		player2Animator.Rebind();
		PlayerMesh.SetActive(false);
		PlayerMesh.SetActive(true);
		
		
		Transform Player2BoneL_ForeArm = PlayerMesh.transform.FindDeepChild("Bip001 L Forearm");
		LeftArm_Player2.transform.SetParent(Player2BoneL_ForeArm);
		
		Transform Player2BoneR_ForeArm = PlayerMesh.transform.FindDeepChild("Bip001 R Forearm");
		RightArm_Player2.transform.SetParent(Player2BoneR_ForeArm);
		
		
		
		
		
		Transform Player2Transform_Head = PlayerMesh.transform.FindDeepChild("Bip001 Head");
		Head_Player2.transform.SetParent(Player2Transform_Head);
		WaterDrops_Player2.transform.SetParent(Player2Transform_Head);
		BloodDrops_Player2.transform.SetParent(Player2Transform_Head);
		
		Transform Player2Transform_Body = PlayerMesh.transform.FindDeepChild("Bip001 Spine1");
		BodyCollider_Player2.transform.SetParent(Player2Transform_Body);
		
		ChangeTextures(PlayerMeshTransform.GetComponent<SkinnedMeshRenderer>(),Script_Prefab_Player2,PlayerMesh);
		
		if(Player2.GetComponent<LookAtScript>() && PlayerMeshTransform.GetComponent<SkinnedMeshRenderer>().GetComponent<Animator>())
		{
			Player2.GetComponent<LookAtScript>().MeshAnimator = PlayerMeshTransform.GetComponent<SkinnedMeshRenderer>().GetComponent<Animator>();
		}
		
		// The fighter instance is only a stat source. Awake and MultiPlayerStrenght still read
		// Script_Prefab_Player2 later in this frame, which works because Destroy is deferred to
		// the end of the frame.
		Destroy(PlayerGO);
	}
	
	/// <summary>
	/// Applies the one-shot and permanent percentages to a stat: 1000 with Load_All_Boosts 10 and
	/// PermanentBoost 20 gives 1300. Load_All_Boosts must be loaded before the first call.
	/// </summary>
	float BoostedStat(float BaseValue, int PermanentBoost)
	{
		return BaseValue + BaseValue * Load_All_Boosts / 100f + BaseValue * PermanentBoost / 100f;
	}
	
	/// <summary>
	/// Builds player 1 from a fighter prefab by name, as Create_Your_Player does for saved
	/// fighters, but also applies BodyStructure and sets the warm-up animation name. It then
	/// destroys the fighter instance, while Script_Prefab_Player1 keeps its stats usable for the
	/// rest of the frame.
	/// </summary>
	void CreatePlayer1(string Player_To_Load)
	{
		GameObject FighterGO = Instantiate(Resources.Load("Fighters/" + Player_To_Load, typeof(GameObject)), Player1.transform.position, Player1.transform.rotation) as GameObject;
		
		FighterStats Stats = FighterGO.GetComponent<FighterStats>();
		Script_Prefab_Player1 = Stats;
		
		Stats.CalcAvaiblePunches();
		Stats.Fighting_Style();
		startscript.Player1AnimationWarmUpString = Stats.AnimationName;
		
		BodyStructure(Stats, true);
		
		if(Player_To_Load == "My_LW_Fighter")
		{
			LoadSpecialAbillities(Stats);
		}
		
		if(!TutorialBool)
		{
			SpecialAbillities Abillities = Player1.GetComponent<SpecialAbillities>();
			Abillities.ExtraBlock_Bool = Stats.ExtraBlock_Bool;
			Abillities.ExtraTimeBlock_Bool = Stats.ExtraTimeBlock_Bool;
			Abillities.ExtraTimeDodge_Bool = Stats.ExtraTimeDodge_Bool;
			Abillities.ExtraTimeOnClinch_Bool = Stats.ExtraTimeOnClinch_Bool;
			Abillities.ExtraRegenClinch_Bool = Stats.ExtraRegenClinch_Bool;
			Abillities.ClinchOnCriticalEvent_Bool = Stats.ClinchOnCriticalEvent_Bool;
			Abillities.CriticalStartWithBlock_Bool = Stats.CriticalStartWithBlock_Bool;
			Abillities.StaminaBoost_On_CriticalEvent_Bool = Stats.StaminaBoost_On_CriticalEvent_Bool;
			Abillities.StaminaBoostOnCombo_Bool = Stats.StaminaBoostOnCombo_Bool;
			
			Abillities.Rage_When_You_are_inCritical_Bool = Stats.Rage_When_You_are_inCritical_Bool;
			Abillities.Rage_When_You_Cause_Critcial_Bool = Stats.Rage_When_You_Cause_Critcial_Bool;
			Abillities.ExtraTimeCriticalEventBool = Stats.ExtraTimeCriticalEventBool;
			Abillities.ComboBoost_Gives_More_Damage = Stats.ComboBoost_Gives_More_Damage;
			
			Abillities.BigStepBackward_Bool = Stats.BigStepBackward_Bool;
			Abillities.ReducedStaminaCoost_Bool = Stats.ReducedStaminaCoost_Bool;
			Abillities.SpecialPunchesHaveChanceToCauseCuts_Bool = Stats.SpecialPunchesHaveChanceToCauseCuts_Bool;
			Abillities.Hits_25_InRow_GivesStaminaBoost = Stats.Hits_25_InRow_GivesStaminaBoost;
			Abillities.Hits_30_InRow_Gives_SpecialPunch = Stats.Hits_30_InRow_Gives_SpecialPunch;
			Abillities.Hits_30_Gives_extra_Combo = Stats.Hits_30_Gives_extra_Combo;
			Abillities.enabled = true;
		}
		
		// The one-shot boost is consumed here, read once and then reset to 0 in the save.
		string BoostsKey = ObscuredPrefs.GetString("Player1") + ".txt?tag=Boosts";
		if(ES2.Exists(BoostsKey))
		{
			Load_All_Boosts = ES2.Load<int>(BoostsKey);
			ES2.Save<int>(0, BoostsKey);
		}
		
		int PermanentBoost = ObscuredPrefs.GetInt("PermanentBoost" + Stats.Name);
		if(ObscuredPrefs.GetInt("SuperiorBoost") == 1)
		{
			PermanentBoost += 50;
			ObscuredPrefs.SetInt("SuperiorBoost", 0);
		}
		
		playe1healthscript.life = BoostedStat(Stats.Health, PermanentBoost) * 10;
		playe1healthscript.StartLife = BoostedStat(Stats.Health, PermanentBoost) * 10;
		
		if(!TutorialBool)
		{
			Winboard_FlagPlayer1.sprite = Resources.Load<Sprite>("Flags/" + Stats.CountryName);
		}
		
		playe1healthscript.energy = 100 + 100 * BoostedStat(Stats.Stamina, PermanentBoost) / 2000f;
		playe1healthscript.StartEnergy = 100 + 100 * BoostedStat(Stats.Stamina, PermanentBoost) / 2000f;
		
		float BoostedPower = BoostedStat(Stats.Power, PermanentBoost);
		float BoostedSpeed = BoostedStat(Stats.Speed, PermanentBoost);
		float DamageMultiplier = (0.1f + BoostedPower / 2000f + BoostedPower / 2000f * 0.5f * BoostedSpeed / 2000f) * 0.75f * 3f;
		
		Player1TackleScript.Damage_RegularPunches = 50;
		Player1TackleScript.MultiplyDmgValue = -DamageMultiplier;
		
		// A Defense of 950 with no boost gives 0.8, without the 0.5 floor used for player 2.
		playe1healthscript.DefenceValue = 1 - BoostedStat(Stats.Defense, PermanentBoost) / 4750f;
		playe1healthscript.Defence = Stats.Defense;
		
		float BaseStrength = Stats.Defense + Stats.Power + Stats.Speed + Stats.Stamina + Stats.Health;
		// A base of 3000 with a 20 percent permanent boost gives 2400 for the opponent scaling.
		TotalStrengthP1 = BaseStrength - BaseStrength * PermanentBoost / 100f;
		
		foreach(var StyleEntry in Stats.FightingStyle_Order_List)
		{
			playe2healthscript.SpecialGenerationList.Add(StyleEntry);
		}
		
		Player1TackleScript.enabled = true;
		
		string ShownSurname = System.Text.RegularExpressions.Regex.Replace(Stats.Surname, "[0-9]", string.Empty);
		foreach(Text NameText in Player1Text)
		{
			NameText.text = ShownSurname;
		}
		
		GameObject MeshGO = Instantiate(Resources.Load("PrefabMeshes/" + Stats.Prefab_MeshName, typeof(GameObject)), Player1.transform.position, Player1.transform.rotation) as GameObject;
		player1Animator.avatar = MeshGO.GetComponent<Animator>().avatar;
		
		Transform ShirtTransform = MeshGO.transform.FindDeepChild("RippedShirt");
		if(ShirtTransform)
		{
			ShirtTransform.gameObject.SetActive(true);
		}
		
		Transform BodyMeshTransform = MeshGO.transform.FindDeepChild("Mesh");
		
		Transform RightHand = MeshGO.transform.FindDeepChild("Bip001 R Hand");
		// The prop follows the right hand at the same fixed offset used in Create_Your_Player.
		GlasGO.transform.SetParent(RightHand);
		GlasGO.transform.localPosition = new Vector3(-0.104642f, 0.04961084f, -0.07009428f);
		GlasGO.transform.localEulerAngles = new Vector3(349.274f, 353.828f, 83.08017f);
		
		playe1healthscript.PlayerMeshM = BodyMeshTransform.GetComponent<SkinnedMeshRenderer>();
		MeshGO.transform.SetParent(Player1.transform);
		player1Animator.Rebind();
		
		float FighterSpeed = (0.711f + 0.3f * Stats.Speed / 2000f) * 2;
		startscript.Player1SpeedF = FighterSpeed;
		Player1TackleScript.Player1SpeedF = FighterSpeed;
		playe1healthscript.PlayerSpeed = FighterSpeed;
		player1Inputscript.DodgeChance = 5 + 20 * Stats.Speed / 2000f;
		playe2healthscript.GroundPunchIntervall2 = 8 - Stats.GroundStepsInt;
		
		MeshGO.SetActive(false);
		MeshGO.SetActive(true);
		
		LeftArmPlayer1.transform.SetParent(MeshGO.transform.FindDeepChild("Bip001 L Forearm"));
		RightArmPlayer1.transform.SetParent(MeshGO.transform.FindDeepChild("Bip001 R Forearm"));
		
		Transform HeadBone = MeshGO.transform.FindDeepChild("Bip001 Head");
		HeadPlayer1.transform.SetParent(HeadBone);
		WaterDropsPlayer1.transform.SetParent(HeadBone);
		BloodDropsPlayer1.transform.SetParent(HeadBone);
		
		BodyColliderPlayer1.transform.SetParent(MeshGO.transform.FindDeepChild("Bip001 Spine1"));
		
		SkinnedMeshRenderer BodyRenderer = BodyMeshTransform.GetComponent<SkinnedMeshRenderer>();
		ChangeTextures(BodyRenderer, Stats, MeshGO);
		
		if(Player1.GetComponent<LookAtScript>() && BodyRenderer.GetComponent<Animator>())
		{
			Player1.GetComponent<LookAtScript>().MeshAnimator = BodyRenderer.GetComponent<Animator>();
		}
		
		// Awake still reads Script_Prefab_Player1 after this call, which works because Destroy is
		// deferred to the end of the frame.
		Destroy(FighterGO);
	}
}

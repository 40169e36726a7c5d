/*
 * Builds the career versus screen. Start reads the current career fighter and its stage, spawns
 * that fighter and overwrites its stats with the saved ones, then loads or draws the stage's
 * opponent and rescales the opponent's stats to the stage's target. Only after that does it hand
 * both FighterStats to CreatePlayer, which fills each side's texts and spawns the posed model. The
 * two FighterStats fields carry the modified stats from these steps into CreatePlayer, so the
 * loading and scaling must come first.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using CodeStage.AntiCheat.ObscuredTypes;

/// <summary>
/// The career versus screen: the career fighter with its saved stats and the opponent of its
/// current stage, saved as Player1 and Player2 for the fight the way SelectionScene saves them.
/// </summary>
public class Load_Career_Fighters : MonoBehaviour {

	/// <summary>
	/// Anchors for the models: their position and rotation place the spawned models, which then
	/// become their children.
	/// </summary>
	public GameObject Player1GO;
	public GameObject Player2GO;
	/// <summary>
	/// Components of the instantiated copies, so loading saved stats and scaling change the copies,
	/// not the prefab assets.
	/// </summary>
	public FighterStats Script_Prefab_Player1;
	FighterStats Script_Prefab_Player2;
	public GameObject PreviousPlayer1GO;
	public GameObject PreviousPlayer2GO;
	public GameObject RecalcBoosts;

	public Text Player1Name, Player1SurName, Player1Power, Player1Health, Player1Speed, Player1Stamina, Player1Defence, Player1TotalStrength, Player1Country, Player1Style;
	public Image Player1FlagImage;
	public Text Player2Name, Player2SurName, Player2Power, Player2Health, Player2Speed, Player2Stamina, Player2Defence, Player2TotalStrength, Player2Country, Player2Style;
	public Image Player2FlagImage;

	void Start () {
		// An empty name falls back to the light-weight custom fighter.
		string Fighter = ObscuredPrefs.GetString ("Current_Career_Fighter");
		if (Fighter == string.Empty) {
			Fighter = "My_LW_Fighter";
		}
		// Stage stays 0 when the career file has no stage tag yet.
		int Stage = 0;
		if (ES2.Exists (Fighter + "Career.txt?tag=CareerStage")) {
			Stage = ES2.Load<int> (Fighter + "Career.txt?tag=CareerStage");
		}

		GameObject Player1 = Instantiate (Resources.Load ("Fighters/" + Fighter, typeof(GameObject)), transform.position, transform.rotation) as GameObject;
		Script_Prefab_Player1 = Player1.GetComponent<FighterStats> ();
		// Without the fighter's save file, the prefab's own stats and looks are shown.
		if (ES2.Exists (Fighter + ".txt")) {
			Load_Saved_PlayerStats_To_GO (Script_Prefab_Player1, Fighter);
		}

		// The opponent CareerStageSwiping drew for this stage; one is drawn and kept when missing.
		string OpponentTag = Fighter + "Career.txt?tag=Career_Opponent_Stage" + Stage;
		// The tag is written once, so every later visit to this stage loads the same opponent.
		if (!ES2.Exists (OpponentTag)) {
			List<string> Opponents = new List<string> ();
			Object[] Fighters = Resources.LoadAll ("Fighters");
			for (int i = 0; i < Fighters.Length; i++) {
				// Every asset under Resources/Fighters is cast to GameObject and read for
				// FighterStats, so each one must be such a prefab.
				FighterStats Stats = (Fighters [i] as GameObject).GetComponent<FighterStats> ();
				// The pool holds only stock QuickFight fighters and leaves out the career fighter
				// itself.
				if (!Stats.Your_Customize_Fighter_LW && !Stats.Your_Customize_Fighter_MW && !Stats.Your_Customize_Fighter_HW && !Stats.Your_Customize_Fighter_Multiplayer && Stats.QuickFight && Stats.Name != Fighter) {
					Opponents.Add (Stats.Name);
				}
			}
			ES2.Save<string> (Opponents [Random.Range (0, Opponents.Count)], OpponentTag);
		}
		GameObject Player2 = Instantiate (Resources.Load ("Fighters/" + ES2.Load<string> (OpponentTag), typeof(GameObject)), transform.position, transform.rotation) as GameObject;
		Script_Prefab_Player2 = Player2.GetComponent<FighterStats> ();

		// The opponent is shown with the strength SpawnScript gives it for this stage.
		float TotalStrength = Script_Prefab_Player2.Health + Script_Prefab_Player2.Power + Script_Prefab_Player2.Stamina + Script_Prefab_Player2.Speed + Script_Prefab_Player2.Defense;
		// Modulo counts finished blocks of five, so the target is 420 + 96·(0.2·Stage + 4·Modulo).
		// Stage 3 gives 477.6, stage 4 gives 880.8 and stage 9 gives 1360.8.
		int Modulo = (Stage + 1) / 5;
		// The same factor on all five stats keeps their ratios and makes their sum equal the
		// target. For example, a sum of 400 at stage 0 gives a factor of 1.05.
		float KoefficientF = (420 + 96f * (Stage * 0.2f + 4 * Modulo)) / TotalStrength;
		Script_Prefab_Player2.Health *= KoefficientF;
		Script_Prefab_Player2.Stamina *= KoefficientF;
		Script_Prefab_Player2.Power *= KoefficientF;
		Script_Prefab_Player2.Defense *= KoefficientF;
		Script_Prefab_Player2.Speed *= KoefficientF;

		// The boost is a percent stored per fighter name; the opponent is shown with 0.
		int PermanentBoost = ObscuredPrefs.GetInt ("PermanentBoost" + Script_Prefab_Player1.Name);
		PreviousPlayer1GO = CreatePlayer (Script_Prefab_Player1, Player1GO, "SelectionAnimP1", PermanentBoost, Player1Name, Player1SurName, Player1Power, Player1Health, Player1Speed, Player1Stamina, Player1Defence, Player1TotalStrength, Player1Country, Player1Style, Player1FlagImage);
		PreviousPlayer2GO = CreatePlayer (Script_Prefab_Player2, Player2GO, "SelectionAnimP2", 0, Player2Name, Player2SurName, Player2Power, Player2Health, Player2Speed, Player2Stamina, Player2Defence, Player2TotalStrength, Player2Country, Player2Style, Player2FlagImage);

		// Only the names are stored here, not the loaded or scaled stats.
		ObscuredPrefs.SetString ("Player1", Script_Prefab_Player1.Name);
		ObscuredPrefs.SetString ("Player2", Script_Prefab_Player2.Name);
		RecalcBoosts.GetComponent<Boosts> ().CalcAndShow_Boosts ();
	}

	/// <summary>
	/// Every tag is read without an Exists check, so a save file must hold all of them.
	/// </summary>
	void Load_Saved_PlayerStats_To_GO (FighterStats Stats, string Player_SaveFileName) {
		Stats.ShownName = ES2.Load<string> (Player_SaveFileName + ".txt?tag=ShownName");
		Stats.Surname = ES2.Load<string> (Player_SaveFileName + ".txt?tag=Surname");
		Stats.CountryName = ES2.Load<string> (Player_SaveFileName + ".txt?tag=CountryName");
		Stats.Skin_Name = ES2.Load<string> (Player_SaveFileName + ".txt?tag=Skin_Name");
		Stats.NormalMap_Name = ES2.Load<string> (Player_SaveFileName + ".txt?tag=NormalMap_Name");
		Stats.SpecularMap_Name = ES2.Load<string> (Player_SaveFileName + ".txt?tag=SpecularMap_Name");
		Stats.Tattoo_Name = ES2.Load<string> (Player_SaveFileName + ".txt?tag=Tattoo_Name");
		Stats.Prefab_MeshName = ES2.Load<string> (Player_SaveFileName + ".txt?tag=Prefab_MeshName");
		Stats.Gloves_Name = ES2.Load<string> (Player_SaveFileName + ".txt?tag=Gloves_Name");
		Stats.Hair_Name = ES2.Load<string> (Player_SaveFileName + ".txt?tag=Hair_Name");
		Stats.Beard_Name = ES2.Load<string> (Player_SaveFileName + ".txt?tag=Beard_Name");
		// The hair colour and fighting style are saved as ints and cast back to their enums.
		Stats.haircolor = (FighterStats.HairColor)ES2.Load<int> (Player_SaveFileName + ".txt?tag=ColorEnum");
		Stats.Height = ES2.Load<int> (Player_SaveFileName + ".txt?tag=Height");
		Stats.Fat = ES2.Load<float> (Player_SaveFileName + ".txt?tag=Fat");
		Stats.Muscle = ES2.Load<float> (Player_SaveFileName + ".txt?tag=Muscle");
		Stats.Health = ES2.Load<float> (Player_SaveFileName + ".txt?tag=Health");
		Stats.Power = ES2.Load<float> (Player_SaveFileName + ".txt?tag=Power");
		Stats.Speed = ES2.Load<float> (Player_SaveFileName + ".txt?tag=Speed");
		Stats.Stamina = ES2.Load<float> (Player_SaveFileName + ".txt?tag=Stamina");
		Stats.Defense = ES2.Load<float> (Player_SaveFileName + ".txt?tag=Defense");
		Stats.fightingStyle = (FighterStats.FightingStyle)ES2.Load<int> (Player_SaveFileName + ".txt?tag=fightingStyleInt");
	}

	/// <summary>
	/// Fills one side's texts (stats with the permanent boost in percent) and puts the fighter's
	/// model under Player_GO; returns the model.
	/// </summary>
	GameObject CreatePlayer (FighterStats Fighter, GameObject Player_GO, string Controller, int Boost, Text Name, Text SurName, Text Power, Text Health, Text Speed, Text Stamina, Text Defence, Text Total, Text Country, Text Style, Image Flag) {
		Name.text = Fighter.ShownName;
		SurName.text = Fighter.Surname;
		// Power 80 with Boost 10 shows 80 + 8 = "88"; the "0" format rounds to a whole number.
		Power.text = (Fighter.Power + Fighter.Power * Boost / 100f).ToString ("0");
		Health.text = (Fighter.Health + Fighter.Health * Boost / 100f).ToString ("0");
		Speed.text = (Fighter.Speed + Fighter.Speed * Boost / 100f).ToString ("0");
		Stamina.text = (Fighter.Stamina + Fighter.Stamina * Boost / 100f).ToString ("0");
		Defence.text = (Fighter.Defense + Fighter.Defense * Boost / 100f).ToString ("0");
		float Sum = Fighter.Health + Fighter.Stamina + Fighter.Power + Fighter.Defense + Fighter.Speed;
		// Boosting the plain sum gives the same total as adding up the boosted stats.
		Total.text = (Sum + Sum * Boost / 100f).ToString ("0");
		Country.text = Fighter.CountryName;
		Flag.sprite = Resources.Load<Sprite> ("Flags/" + Fighter.CountryName);
		// Called right before FightinStyle_String is read for the text.
		Fighter.Fighting_Style ();
		Style.text = Fighter.FightinStyle_String;

		// The model comes from Prefab_MeshName, which for the career fighter is the saved one.
		GameObject PlayerGO = Instantiate (Resources.Load ("PrefabMeshes/" + Fighter.Prefab_MeshName, typeof(GameObject)), Player_GO.transform.position, Player_GO.transform.rotation) as GameObject;
		Fighter.ChangeTextures (PlayerGO.transform.FindDeepChild ("Mesh").GetComponent<SkinnedMeshRenderer> (), PlayerGO);
		// Each side gets its own controller (SelectionAnimP1 or SelectionAnimP2), assigned before
		// the Animator is enabled.
		PlayerGO.GetComponent<Animator> ().runtimeAnimatorController = Resources.Load (Controller, typeof(RuntimeAnimatorController)) as RuntimeAnimatorController;
		PlayerGO.GetComponent<Animator> ().enabled = true;
		// SetParent keeps the world pose, so the model stays where it was spawned at the anchor.
		PlayerGO.transform.SetParent (Player_GO.transform);
		return PlayerGO;
	}
}

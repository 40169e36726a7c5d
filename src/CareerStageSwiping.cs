using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using CodeStage.AntiCheat.ObscuredTypes;

/// <summary>
/// The career's stage view beside Career: the stage reached by the current career fighter, the
/// number of stages and the opponent of the stage. Career sets the weight-class flags to the class
/// it shows and calls Load_On_Start whenever the career fighter changes.
/// </summary>
public class CareerStageSwiping : MonoBehaviour {

	public bool LightWeightBool;
	public bool MiddleWeightBool;
	public bool HeavyWeightBool;

	public int CurrentStageCounter;
	public int MaxStages;

	public Text StageText;
	public Text OpponentText;

	// Loaded before any Start, since Unboxing and Hints_AbillityShow read the stage in theirs.
	void Awake () {
		Load_On_Start ();
	}

	public void Load_On_Start () {
		string Fighter = ObscuredPrefs.GetString ("Current_Career_Fighter");
		if (Fighter == string.Empty) {
			Fighter = "My_LW_Fighter";
		}
		CurrentStageCounter = 0;
		if (ES2.Exists (Fighter + "Career.txt?tag=CareerStage")) {
			CurrentStageCounter = ES2.Load<int> (Fighter + "Career.txt?tag=CareerStage");
		}
		// Career_Max_Stages counts blocks of five fights (26 when missing, as UploadDB uploads it).
		// Unboxing keeps one reward per five fights up to MaxStages, so MaxStages counts fights.
		int Blocks = 26;
		if (ES2.Exists (Fighter + "Career.txt?tag=Career_Max_Stages")) {
			Blocks = ES2.Load<int> (Fighter + "Career.txt?tag=Career_Max_Stages");
		}
		MaxStages = Blocks * 5;

		// Each stage's opponent is drawn once per fighter; Career checks stage 0 to know whether
		// they exist, and Load_Career_Fighters reads the one of the current stage.
		if (!ES2.Exists (Fighter + "Career.txt?tag=Career_Opponent_Stage0")) {
			Save_Opponents (Fighter);
		}

		StageText.text = CurrentStageCounter.ToString () + "/" + MaxStages.ToString ();
		OpponentText.text = string.Empty;
		if (ES2.Exists (Fighter + "Career.txt?tag=Career_Opponent_Stage" + CurrentStageCounter)) {
			GameObject Opponent = Resources.Load ("Fighters/" + ES2.Load<string> (Fighter + "Career.txt?tag=Career_Opponent_Stage" + CurrentStageCounter)) as GameObject;
			if (Opponent) {
				OpponentText.text = Opponent.GetComponent<FighterStats> ().Surname;
			}
		}
	}

	/// <summary>
	/// Opponents are fighters that are not the player's own, of the career fighter's weight class
	/// when there are any.
	/// </summary>
	void Save_Opponents (string Fighter) {
		string WeightClass = string.Empty;
		GameObject FighterGO = Resources.Load ("Fighters/" + Fighter) as GameObject;
		if (FighterGO) {
			FighterGO.GetComponent<FighterStats> ().Weight_Classes ();
			WeightClass = FighterGO.GetComponent<FighterStats> ().WeightClassString;
		}
		List<string> All = new List<string> ();
		List<string> Same_Class = new List<string> ();
		Object[] Fighters = Resources.LoadAll ("Fighters");
		for (int i = 0; i < Fighters.Length; i++) {
			FighterStats Stats = (Fighters [i] as GameObject).GetComponent<FighterStats> ();
			if (Stats.Your_Customize_Fighter_LW || Stats.Your_Customize_Fighter_MW || Stats.Your_Customize_Fighter_HW || Stats.Your_Customize_Fighter_Multiplayer || !Stats.QuickFight || Stats.Name == Fighter) {
				continue;
			}
			Stats.Weight_Classes ();
			All.Add (Stats.Name);
			if (Stats.WeightClassString == WeightClass) {
				Same_Class.Add (Stats.Name);
			}
		}
		if (Same_Class.Count > 0) {
			All = Same_Class;
		}
		if (All.Count == 0) {
			return;
		}
		for (int i = 0; i < MaxStages; i++) {
			ES2.Save<string> (All [Random.Range (0, All.Count)], Fighter + "Career.txt?tag=Career_Opponent_Stage" + i);
		}
	}
}

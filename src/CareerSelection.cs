/*
 * Shows one fighter of Light_Weight_list at a time in the career picker. Start opens on the
 * fighter whose Name matches the saved current career fighter, or on index 0, and shows nothing
 * when the list is empty. The swipes move Player1Counter with wrap-around and call CreatePlayer1,
 * which fills the stat texts with the permanent boost applied, replaces the shown model and saves
 * the fighter's name under "Player1".
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using CodeStage.AntiCheat.ObscuredTypes;

/// <summary>
/// Career fighter picker. LoadCustomPlayers fills Light_Weight_list with the owned fighters and
/// then enables this component; the swipes step through the list like SelectionScene's player 1,
/// and StartCareer starts the career of the fighter shown.
/// </summary>
public class CareerSelection : MonoBehaviour {

	public GameObject Player1GO;
	public List<GameObject> Light_Weight_list = new List<GameObject> ();
	/// <summary>
	/// Index of the fighter shown; the swipes wrap it so it stays within 0..Count-1.
	/// </summary>
	public int Player1Counter;
	public FighterStats Script_Prefab_Player1;
	/// <summary>
	/// The model made by the last CreatePlayer1, destroyed before the next one is made.
	/// </summary>
	public GameObject PreviousPlayer1GO;

	public Text Player1Name, Player1SurName, Player1Power, Player1Health, Player1Speed, Player1Stamina, Player1Defence, Player1TotalStrength, Player1Country, Player1Style;
	public Image Player1FlagImage;

	void Start () {
		if (Light_Weight_list.Count == 0) {
			return;
		}
		// Opens on the current career fighter, or on the first one.
		string Current = ObscuredPrefs.GetString ("Current_Career_Fighter");
		Player1Counter = 0;
		// The loop does not stop at a match, so if several fighters share the saved name the last
		// one wins.
		for (int i = 0; i < Light_Weight_list.Count; i++) {
			if (Light_Weight_list [i].GetComponent<FighterStats> ().Name == Current) {
				Player1Counter = i;
			}
		}
		CreatePlayer1 (Light_Weight_list [Player1Counter], Player1GO);
	}

	public void Player1SwipeL () {
		Player1Counter--;
		// Stepping left from 0 wraps to the last fighter, as stepping right past the end wraps to
		// 0.
		if (Player1Counter < 0) {
			Player1Counter = Light_Weight_list.Count - 1;
		}
		CreatePlayer1 (Light_Weight_list [Player1Counter], Player1GO);
	}

	public void Player1SwipeR () {
		Player1Counter++;
		if (Player1Counter > Light_Weight_list.Count - 1) {
			Player1Counter = 0;
		}
		CreatePlayer1 (Light_Weight_list [Player1Counter], Player1GO);
	}

	void CreatePlayer1 (GameObject List_Player, GameObject Player_GO) {
		Script_Prefab_Player1 = List_Player.GetComponent<FighterStats> ();
		// The boost is a percentage per fighter name; for example, Power 120 with boost 10 shows
		// 120 + 1200 / 100 = 132.
		int PermanentBoost = ObscuredPrefs.GetInt ("PermanentBoost" + Script_Prefab_Player1.Name);
		Player1Name.text = Script_Prefab_Player1.ShownName;
		Player1SurName.text = Script_Prefab_Player1.Surname;
		Player1Power.text = (Script_Prefab_Player1.Power + Script_Prefab_Player1.Power * PermanentBoost / 100f).ToString ("0");
		Player1Health.text = (Script_Prefab_Player1.Health + Script_Prefab_Player1.Health * PermanentBoost / 100f).ToString ("0");
		Player1Speed.text = (Script_Prefab_Player1.Speed + Script_Prefab_Player1.Speed * PermanentBoost / 100f).ToString ("0");
		Player1Stamina.text = (Script_Prefab_Player1.Stamina + Script_Prefab_Player1.Stamina * PermanentBoost / 100f).ToString ("0");
		Player1Defence.text = (Script_Prefab_Player1.Defense + Script_Prefab_Player1.Defense * PermanentBoost / 100f).ToString ("0");
		// The total is the five base stats summed and then boosted once; for example, 100 each
		// with boost 10 shows 500 + 50 = 550.
		float Sum = Script_Prefab_Player1.Health + Script_Prefab_Player1.Stamina + Script_Prefab_Player1.Power + Script_Prefab_Player1.Defense + Script_Prefab_Player1.Speed;
		Player1TotalStrength.text = (Sum + Sum * PermanentBoost / 100f).ToString ("0");
		Player1Country.text = Script_Prefab_Player1.CountryName;
		Player1FlagImage.sprite = Resources.Load<Sprite> ("Flags/" + Script_Prefab_Player1.CountryName);
		Script_Prefab_Player1.Fighting_Style ();
		Player1Style.text = Script_Prefab_Player1.FightinStyle_String;

		// One model at a time, as in SelectionScene.
		if (PreviousPlayer1GO) {
			Destroy (PreviousPlayer1GO);
		}
		// The model is chosen by Prefab_MeshName, made at Player_GO's position and rotation, then
		// parented to it.
		GameObject PlayerGO = Instantiate (Resources.Load ("PrefabMeshes/" + Script_Prefab_Player1.Prefab_MeshName, typeof(GameObject)), Player_GO.transform.position, Player_GO.transform.rotation) as GameObject;
		PreviousPlayer1GO = PlayerGO;
		Script_Prefab_Player1.ChangeTextures (PlayerGO.transform.FindDeepChild ("Mesh").GetComponent<SkinnedMeshRenderer> (), PlayerGO);
		PlayerGO.GetComponent<Animator> ().runtimeAnimatorController = Resources.Load ("SelectionAnimP1", typeof(RuntimeAnimatorController)) as RuntimeAnimatorController;
		PlayerGO.GetComponent<Animator> ().enabled = true;
		PlayerGO.transform.SetParent (Player_GO.transform);

		// Saved as SelectionScene saves its pick, so boosts and the fight find the fighter.
		ObscuredPrefs.SetString ("Player1", Script_Prefab_Player1.Name);
	}
}

/*
 * Lets the player pick one of their owned fighters for a challenge ladder or tournament, then
 * saves the pick. StartChallange reads the saved mode, drops fighters of other weight classes from
 * YourFighters and shows the first. The swipe methods step through that list with wraparound, and
 * each calls CreatePlayer1 to refill the stat texts and replace the preview model. SelectFighter
 * saves the shown fighter under the mode's class, draws seven opponents for a tournament and loads
 * the tree scene. StartChallange must run before the swipes or SelectFighter, since it sets
 * GameMode and ClassName.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;
using CodeStage.AntiCheat.ObscuredTypes;

/// <summary>
/// Fighter picker of the challenge ladders and tournaments. LoadCustomPlayers adds the owned
/// fighters to YourFighters and calls StartChallange; the mode saved as Current_GameMode (for
/// example "LW_Challenge" or "Rumble_Tournament") decides the weight class and the save file.
/// </summary>
public class ChallengeSelection : MonoBehaviour {

	/// <summary>
	/// StartChallange filters this list in place, so fighters of other classes stay gone for the
	/// rest of this screen.
	/// </summary>
	public List<GameObject> YourFighters = new List<GameObject> ();
	/// <summary>
	/// The anchor whose position and rotation the preview model takes, and under which it is
	/// parented.
	/// </summary>
	public GameObject Player1GO;
	/// <summary>
	/// Index into YourFighters of the fighter being shown.
	/// </summary>
	public int Player1Counter;
	/// <summary>
	/// Set by CreatePlayer1 and null until a fighter is shown; while it is null, SelectFighter does
	/// nothing.
	/// </summary>
	public FighterStats Script_Prefab_Player1;
	/// <summary>
	/// The preview model made by the last CreatePlayer1, destroyed before the next one is spawned.
	/// </summary>
	public GameObject PreviousPlayer1GO;

	public Text Player1Name, Player1SurName, Player1Power, Player1Health, Player1Speed, Player1Stamina, Player1Defence, Player1TotalStrength, Player1Country, Player1Style;
	public Image Player1FlagImage;

	string GameMode;
	string ClassName;

	/// <summary>
	/// Keeps the fighters of the mode's weight class (all of them for Rumble) and shows the first.
	/// </summary>
	public void StartChallange () {
		// With no saved mode the class falls back to Rumble, and an empty mode matches neither
		// suffix in SelectFighter.
		GameMode = string.Empty;
		if (ES2.Exists ("Current_GameMode.txt?tag=Name")) {
			GameMode = ES2.Load<string> ("Current_GameMode.txt?tag=Name");
		}
		ClassName = "Rumble";
		if (GameMode.StartsWith ("LW_")) {
			ClassName = "Lightweight";
		}
		if (GameMode.StartsWith ("MW_")) {
			ClassName = "Middleweight";
		}
		if (GameMode.StartsWith ("HW_")) {
			ClassName = "Heavyweight";
		}
		if (ClassName != "Rumble") {
			// Walks backwards so that RemoveAt does not shift entries that are still to be
			// checked.
			for (int i = YourFighters.Count - 1; i >= 0; i--) {
				if (YourFighters [i].GetComponent<FighterStats> ().WeightClassString != ClassName) {
					YourFighters.RemoveAt (i);
				}
			}
		}
		if (YourFighters.Count == 0) {
			return;
		}
		Player1Counter = 0;
		CreatePlayer1 (YourFighters [Player1Counter], Player1GO);
	}

	public void Player1SwipeL () {
		Player1Counter--;
		// Wraps around: with three fighters, swiping left from 0 gives -1, which becomes 2.
		if (Player1Counter < 0) {
			Player1Counter = YourFighters.Count - 1;
		}
		CreatePlayer1 (YourFighters [Player1Counter], Player1GO);
	}

	public void Player1SwipeR () {
		Player1Counter++;
		if (Player1Counter > YourFighters.Count - 1) {
			Player1Counter = 0;
		}
		CreatePlayer1 (YourFighters [Player1Counter], Player1GO);
	}

	/// <summary>
	/// Saves the shown fighter for the mode and opens its tree. A tournament also draws its seven
	/// opponents (Name1 to Name7), which ChallengeScript reads to build the bracket.
	/// </summary>
	public void SelectFighter () {
		if (Script_Prefab_Player1 == null) {
			return;
		}
		if (GameMode.EndsWith ("_Challenge")) {
			// Saves are keyed by ClassName, for example MY_Challange_Lightweight.txt; Rumble modes
			// use Rumble as the key.
			ES2.Save<string> (Script_Prefab_Player1.Name, "MY_Challange_" + ClassName + ".txt?tag=Name");
			SceneManager.LoadScene ("Ch_Tree");
		}
		if (GameMode.EndsWith ("_Tournament")) {
			ES2.Save<string> (Script_Prefab_Player1.Name, "MY_Tournament_" + ClassName + ".txt?tag=Name");
			List<string> Opponents = new List<string> ();
			// The opponents are quick-fight fighters (not the player's own ones or the online opponent).
			Object[] Fighters = Resources.LoadAll ("Fighters");
			for (int i = 0; i < Fighters.Length; i++) {
				FighterStats Stats = (Fighters [i] as GameObject).GetComponent<FighterStats> ();
				if (Stats.Your_Customize_Fighter_LW || Stats.Your_Customize_Fighter_MW || Stats.Your_Customize_Fighter_HW || Stats.Your_Customize_Fighter_Multiplayer || !Stats.QuickFight || Stats.Name == Script_Prefab_Player1.Name) {
					continue;
				}
				Stats.Weight_Classes ();
				// Rumble tournaments take opponents of every weight class.
				if (ClassName == "Rumble" || Stats.WeightClassString == ClassName) {
					Opponents.Add (Stats.Name);
				}
			}
			// Seven different opponents when there are that many, else some twice.
			bool Different = Opponents.Count >= 7;
			// With fewer than seven candidates, picks repeat: with three, each of Name1 to Name7
			// is one of those three. With none, nothing is saved, yet the tree scene still loads.
			for (int i = 0; i < 7 && Opponents.Count > 0; i++) {
				int Pick = Random.Range (0, Opponents.Count);
				ES2.Save<string> (Opponents [Pick], "MY_Tournament_" + ClassName + "_Opponents.txt?tag=Name" + (i + 1));
				if (Different) {
					Opponents.RemoveAt (Pick);
				}
			}
			SceneManager.LoadScene ("Tournament_Tree");
		}
	}

	void CreatePlayer1 (GameObject List_Player, GameObject Player_GO) {
		Script_Prefab_Player1 = List_Player.GetComponent<FighterStats> ();
		// PermanentBoost is a percentage added to each shown stat, so Power 120 with a boost of 10
		// shows 132.
		int PermanentBoost = ObscuredPrefs.GetInt ("PermanentBoost" + Script_Prefab_Player1.Name);
		Player1Name.text = Script_Prefab_Player1.ShownName;
		Player1SurName.text = Script_Prefab_Player1.Surname;
		Player1Power.text = (Script_Prefab_Player1.Power + Script_Prefab_Player1.Power * PermanentBoost / 100f).ToString ("0");
		Player1Health.text = (Script_Prefab_Player1.Health + Script_Prefab_Player1.Health * PermanentBoost / 100f).ToString ("0");
		Player1Speed.text = (Script_Prefab_Player1.Speed + Script_Prefab_Player1.Speed * PermanentBoost / 100f).ToString ("0");
		Player1Stamina.text = (Script_Prefab_Player1.Stamina + Script_Prefab_Player1.Stamina * PermanentBoost / 100f).ToString ("0");
		Player1Defence.text = (Script_Prefab_Player1.Defense + Script_Prefab_Player1.Defense * PermanentBoost / 100f).ToString ("0");
		// The total boosts the five-stat sum once, which equals the sum of the boosted stats
		// before rounding.
		float Sum = Script_Prefab_Player1.Health + Script_Prefab_Player1.Stamina + Script_Prefab_Player1.Power + Script_Prefab_Player1.Defense + Script_Prefab_Player1.Speed;
		Player1TotalStrength.text = (Sum + Sum * PermanentBoost / 100f).ToString ("0");
		Player1Country.text = Script_Prefab_Player1.CountryName;
		Player1FlagImage.sprite = Resources.Load<Sprite> ("Flags/" + Script_Prefab_Player1.CountryName);
		Script_Prefab_Player1.Fighting_Style ();
		Player1Style.text = Script_Prefab_Player1.FightinStyle_String;

		// Destroying the previous model keeps a single preview under the anchor.
		if (PreviousPlayer1GO) {
			Destroy (PreviousPlayer1GO);
		}
		GameObject PlayerGO = Instantiate (Resources.Load ("PrefabMeshes/" + Script_Prefab_Player1.Prefab_MeshName, typeof(GameObject)), Player_GO.transform.position, Player_GO.transform.rotation) as GameObject;
		PreviousPlayer1GO = PlayerGO;
		// Textures go through the fighter's FighterStats onto the new model's Mesh renderer, which
		// is searched for at any depth.
		Script_Prefab_Player1.ChangeTextures (PlayerGO.transform.FindDeepChild ("Mesh").GetComponent<SkinnedMeshRenderer> (), PlayerGO);
		// The preview replaces the controller the mesh prefab carries with its selection
		// controller, then enables the Animator.
		PlayerGO.GetComponent<Animator> ().runtimeAnimatorController = Resources.Load ("SelectionAnimP1", typeof(RuntimeAnimatorController)) as RuntimeAnimatorController;
		PlayerGO.GetComponent<Animator> ().enabled = true;
		PlayerGO.transform.SetParent (Player_GO.transform);
	}
}

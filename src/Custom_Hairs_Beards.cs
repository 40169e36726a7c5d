using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// Cycles hair, beard and hair colour of the current custom fighter the way Custom_Clothes cycles
/// gloves and shorts, showing them on Create_CustomizeCharacter's preview and writing each choice to
/// the fighter's save file.
/// </summary>
public class Custom_Hairs_Beards : MonoBehaviour {

	public bool MultiplayerBool;

	string Fighter_File_Name;

	public List<GameObject> AvaibleHairs = new List<GameObject> ();
	public List<string> AvaibleHairs_String = new List<string> ();
	// Beards are not sold: the scene lists the beard children of the head that can be chosen.
	public List<string> Avaible_Beards_String = new List<string> ();

	string HairName;
	string BeardName;
	int Hair_Counter;
	int Beard_Counter;
	int ColorInt;

	void Start () {
		// Hairs free from the start, and bought ones listed in ALL_MY_HAIRS.
		Object[] HairPrefabs = Resources.LoadAll ("HairsPrefab");
		for (int i = 0; i < HairPrefabs.Length; i++) {
			AvaibleHairs.Add (HairPrefabs [i] as GameObject);
		}
		for (int i = 0; i < AvaibleHairs.Count; i++) {
			SkinScript Hair = AvaibleHairs [i].GetComponent<SkinScript> ();
			if (Hair.AvaibleByStart || ES2.Exists ("ALL_MY_HAIRS.txt?tag=" + Hair.NameString)) {
				AvaibleHairs_String.Add (Hair.NameString);
			}
		}
		RefreshAll ();
	}

	public void RefreshAll () {
		int i = CodeStage.AntiCheat.ObscuredTypes.ObscuredPrefs.GetInt ("Current_Custom_Fighter");
		if (MultiplayerBool) {
			Fighter_File_Name = "My_Multiplayer_Fighter";
		} else {
			if (i == 0) {
				Fighter_File_Name = "My_LW_Fighter";
			}
			if (i == 1) {
				Fighter_File_Name = "My_MW_Fighter";
			}
			if (i == 2) {
				Fighter_File_Name = "My_HW_Fighter";
			}
		}
		if (!ES2.Exists (Fighter_File_Name + ".txt")) {
			return;
		}
		HairName = ES2.Load<string> (Fighter_File_Name + ".txt?tag=Hair_Name");
		BeardName = ES2.Load<string> (Fighter_File_Name + ".txt?tag=Beard_Name");
		ColorInt = ES2.Load<int> (Fighter_File_Name + ".txt?tag=ColorEnum");
		for (int k = 0; k < AvaibleHairs_String.Count; k++) {
			if (AvaibleHairs_String [k] == HairName) {
				Hair_Counter = k;
			}
		}
		for (int k = 0; k < Avaible_Beards_String.Count; k++) {
			if (Avaible_Beards_String [k] == BeardName) {
				Beard_Counter = k;
			}
		}
		ShowHairs ();
	}

	public void Hair_Change () {
		if (AvaibleHairs_String.Count == 0) {
			return;
		}
		Hair_Counter++;
		if (Hair_Counter > AvaibleHairs_String.Count - 1) {
			Hair_Counter = 0;
		}
		HairName = AvaibleHairs_String [Hair_Counter];
		ES2.Save<string> (HairName, Fighter_File_Name + ".txt?tag=Hair_Name");
		ShowHairs ();
	}

	public void Beard_Change () {
		if (Avaible_Beards_String.Count == 0) {
			return;
		}
		Beard_Counter++;
		if (Beard_Counter > Avaible_Beards_String.Count - 1) {
			Beard_Counter = 0;
		}
		BeardName = Avaible_Beards_String [Beard_Counter];
		ES2.Save<string> (BeardName, Fighter_File_Name + ".txt?tag=Beard_Name");
		ShowHairs ();
	}

	/// <summary>
	/// Steps through the HairColor values; hair and beard share the colour, as the other savers
	/// write one value to ColorEnum and ColorEnum_Beard.
	/// </summary>
	public void Color_Change () {
		ColorInt++;
		if (ColorInt > System.Enum.GetValues (typeof(FighterStats.HairColor)).Length - 1) {
			ColorInt = 0;
		}
		ES2.Save<int> (ColorInt, Fighter_File_Name + ".txt?tag=ColorEnum");
		ES2.Save<int> (ColorInt, Fighter_File_Name + ".txt?tag=ColorEnum_Beard");
		ShowHairs ();
	}

	/// <summary>
	/// Only the hair and beard children of the preview's head bone are switched: the chosen ones on,
	/// in the colour FighterStats gives the saved colour, the others off.
	/// </summary>
	void ShowHairs () {
		Create_CustomizeCharacter Preview = GetComponent<Create_CustomizeCharacter> ();
		FighterStats Colors = Preview.TestDummyGO.GetComponent<FighterStats> ();
		Colors.haircolor = (FighterStats.HairColor)ColorInt;
		Colors.HairColorSwitch ();
		Colors.ColorSwitchFunc ();
		foreach (Transform child in Preview.Player1GO.transform.FindDeepChild ("Bip001 Head")) {
			if (AvaibleHairs_String.Contains (child.name) || Avaible_Beards_String.Contains (child.name)) {
				bool Shown = child.name == HairName || child.name == BeardName;
				child.gameObject.SetActive (Shown);
				if (Shown && child.GetComponent<MeshRenderer> ()) {
					child.GetComponent<MeshRenderer> ().material.color = Colors.HairColorSetup;
				}
				if (Shown && child.GetComponent<SkinnedMeshRenderer> ()) {
					child.GetComponent<SkinnedMeshRenderer> ().material.color = Colors.HairColorSetup;
				}
			}
		}
	}
}

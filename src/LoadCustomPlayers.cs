/*
 * Builds the set of saved fighters and gives fresh instances of them to whichever selection
 * component shares this object. Awake loads every prefab under Resources/Fighters, keeps those the
 * ES2 save lists, instantiates each at this transform and overlays its saved stats through
 * Load_Saved_PlayerStats_To_GO. SelectionScene and CareerSelection receive the instances in
 * Light_Weight_list and are enabled afterwards; ChallengeSelection receives them in YourFighters
 * before StartChallange is called.
 */
using UnityEngine;
using UnityEngine.UI;
using System.Collections.Generic;

public class LoadCustomPlayers : MonoBehaviour {
	public List<GameObject> All_MY_Fighters = new List<GameObject>();
	/// <summary>
	/// Filtered prefabs; index i here matches index i of All_MY_Avaible_CustomFighters.
	/// </summary>
	public List<GameObject> All_MY_Avaible_Fighters = new List<GameObject>();
	public List<GameObject> All_MY_Avaible_CustomFighters = new List<GameObject>();
	void Awake () {
		Object[] FighterGOs = Resources.LoadAll("Fighters");
		for(int i=0; i<FighterGOs.Length; i++)
		{
			All_MY_Fighters.Add (FighterGOs[i] as GameObject);
		}
		// A fighter is kept only if ALL_MY_FIGHTERS.txt has a tag with the prefab's Name, its
		// Your_Customize_Fighter_Multiplayer is false and its prefab WeightClassString is not
		// "Heavyweight"; these are prefab values, checked before any saved weightclass is loaded.
		for(int i=0; i < All_MY_Fighters.Count; i++){
			if(ES2.Exists("ALL_MY_FIGHTERS.txt?tag="+All_MY_Fighters[i].GetComponent<FighterStats>().Name) && All_MY_Fighters[i].GetComponent<FighterStats>().Your_Customize_Fighter_Multiplayer == false){
				if(All_MY_Fighters[i].GetComponent<FighterStats>().WeightClassString != "Heavyweight"){
					All_MY_Avaible_Fighters.Add (All_MY_Fighters[i]);
				}
			}
		}
		for(int i=0; i < All_MY_Avaible_Fighters.Count; i++){
			// Each fighter gets a new instance, so the saved stats applied below change that
			// instance and not the prefab asset.
			GameObject LoadedFighter_GO = Instantiate(Resources.Load("Fighters/"+All_MY_Avaible_Fighters[i].GetComponent<FighterStats>().Name, typeof(GameObject)), transform.position, transform.rotation) as GameObject;
			if(All_MY_Avaible_Fighters[i].GetComponent<FighterStats>().Name != "My_Multiplayer_Fighter"){
				Load_Saved_PlayerStats_To_GO(LoadedFighter_GO, All_MY_Avaible_Fighters[i].GetComponent<FighterStats>().Name);
			}
			All_MY_Avaible_CustomFighters.Add (LoadedFighter_GO);
			if(GetComponent<SelectionScene>()){
				LoadedFighter_GO.GetComponent<FighterStats>().Weight_Classes ();
				GetComponent<SelectionScene>().Light_Weight_list.Add (LoadedFighter_GO);
			}
			if(GetComponent<CareerSelection>()){
				LoadedFighter_GO.GetComponent<FighterStats>().Weight_Classes ();
				GetComponent<CareerSelection>().Light_Weight_list.Add (LoadedFighter_GO);
			}
		}			
		// Enabled only once every instance is in Light_Weight_list, so if these components start
		// disabled their first OnEnable and Start see the complete list.
		if(GetComponent<SelectionScene>()){
			GetComponent<SelectionScene>().enabled = true;
		}
		if(GetComponent<CareerSelection>()){
			GetComponent<CareerSelection>().enabled = true;
		}
		if(GetComponent<ChallengeSelection>()){
			// Counts over the instances but tests names in All_MY_Avaible_Fighters; both lists
			// grew by one per iteration above, so index i is the same fighter in each.
			// My_Multiplayer_Fighter stays out of YourFighters.
			for(int i=0; i<All_MY_Avaible_CustomFighters.Count; i++){
				if(All_MY_Avaible_Fighters[i].GetComponent<FighterStats>().Name != "My_Multiplayer_Fighter"){
				GetComponent<ChallengeSelection>().YourFighters.Add (All_MY_Avaible_CustomFighters[i]);
				}
			}
			GetComponent<ChallengeSelection>().StartChallange ();
		}
	}
	/// <summary>
	/// Copies one ES2 tag per field from the file named after the fighter. Only Afro and Chinese
	/// are checked for existence first, so when they are absent the prefab's Afrof and Chinesef
	/// remain.
	/// </summary>
	void Load_Saved_PlayerStats_To_GO(GameObject PrefabGO, string Player_SaveFileName){
		FighterStats LoadStats = PrefabGO.GetComponent<FighterStats>();
		LoadStats.Name = ES2.Load<string>(Player_SaveFileName+".txt?tag=Name");
		LoadStats.ShownName = ES2.Load<string>(Player_SaveFileName+".txt?tag=ShownName");
		LoadStats.Skin_Name = ES2.Load<string>(Player_SaveFileName+".txt?tag=Skin_Name");
		LoadStats.Surname = ES2.Load<string>(Player_SaveFileName+".txt?tag=Surname");
		LoadStats.CountryName = ES2.Load<string>(Player_SaveFileName+".txt?tag=CountryName");
		LoadStats.Prefab_MeshName = ES2.Load<string>(Player_SaveFileName+".txt?tag=Prefab_MeshName");

		LoadStats.PantsBool = ES2.Load<bool>(Player_SaveFileName+".txt?tag=PantsBool");
		LoadStats.Shorts_Name = ES2.Load<string>(Player_SaveFileName+".txt?tag=Shorts_Name");
		if(ES2.Exists(Player_SaveFileName+".txt?tag=Afro")){
			LoadStats.Afrof = ES2.Load<float>(Player_SaveFileName+".txt?tag=Afro");
		}
		if(ES2.Exists(Player_SaveFileName+".txt?tag=Chinese")){
			LoadStats.Chinesef = ES2.Load<float>(Player_SaveFileName+".txt?tag=Chinese");
		}

		// The loaded PantsBool is always replaced: an empty or "NoShorts" Shorts_Name gives true,
		// any other name false; "NoShorts" first hits the else branch, then the next check sets it
		// back to true.
		if(LoadStats.Shorts_Name == string.Empty){
			LoadStats.PantsBool = true;
		}else{
			LoadStats.PantsBool = false;
		}
		if(LoadStats.Shorts_Name == "NoShorts"){
			LoadStats.PantsBool = true;
		}
		LoadStats.Gloves_Name = ES2.Load<string>(Player_SaveFileName+".txt?tag=Gloves_Name");
		int HaircolorEnumInt = ES2.Load<int>(Player_SaveFileName+".txt?tag=ColorEnum");
		LoadStats.haircolor = (FighterStats.HairColor)HaircolorEnumInt;
		LoadStats.NormalMap_Name = ES2.Load<string>(Player_SaveFileName+".txt?tag=NormalMap_Name");
		LoadStats.SpecularMap_Name = ES2.Load<string>(Player_SaveFileName+".txt?tag=SpecularMap_Name");

		LoadStats.Tattoo_Name = ES2.Load<string>(Player_SaveFileName+".txt?tag=Tattoo_Name");
		LoadStats.Hair_Name = ES2.Load<string>(Player_SaveFileName+".txt?tag=Hair_Name");
		LoadStats.Beard_Name = ES2.Load<string>(Player_SaveFileName+".txt?tag=Beard_Name");

		LoadStats.Height = ES2.Load<int>(Player_SaveFileName+".txt?tag=Height");
		LoadStats.Fat = ES2.Load<float>(Player_SaveFileName+".txt?tag=Fat");
		LoadStats.Muscle = ES2.Load<float>(Player_SaveFileName+".txt?tag=Muscle");
		LoadStats.Health = ES2.Load<float>(Player_SaveFileName+".txt?tag=Health");
		LoadStats.Power = ES2.Load<float>(Player_SaveFileName+".txt?tag=Power");
		LoadStats.Speed = ES2.Load<float>(Player_SaveFileName+".txt?tag=Speed");
		LoadStats.Stamina = ES2.Load<float>(Player_SaveFileName+".txt?tag=Stamina");
		LoadStats.Defense = ES2.Load<float>(Player_SaveFileName+".txt?tag=Defense");
		LoadStats.IdleFloat = ES2.Load<float>(Player_SaveFileName+".txt?tag=IdleFloat");
		LoadStats.WeightClassString = ES2.Load<string>(Player_SaveFileName+".txt?tag=weightclass");
		LoadStats.FightinStyle_String = ES2.Load<string>(Player_SaveFileName+".txt?tag=fightingStyle");
		int FightingStyleInt = ES2.Load<int>(Player_SaveFileName+".txt?tag=fightingStyleInt");
		LoadStats.fightingStyle = (FighterStats.FightingStyle)FightingStyleInt;

		
		// Awake never passes My_Multiplayer_Fighter here, so from that caller every save except
		// MultiplayerOpponent gets both flags set.
		if(Player_SaveFileName != "My_Multiplayer_Fighter" && Player_SaveFileName != "MultiplayerOpponent"){
			LoadStats.QuickFight = true;
			LoadStats.YourFighter = true;
		}
	}
}

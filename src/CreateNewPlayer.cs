/*
 * Seeds first-launch save data and builds the player's saved fighters when this object awakes.
 * Awake checks two separate flags in ObscuredPrefs. One writes the default player names. The other
 * writes starting currency and settings, then scans the Fighters resources for prefabs whose
 * FighterStats flags mark them as the customisable light, middle, heavy and multiplayer fighters.
 * Each fighter is written as tagged values in its own ES2 file: the career one is copied from its
 * prefab, and the multiplayer one is partly drawn at random from the ShortsPrefab, GlovesPrefab,
 * TattoosPrefab and HairsPrefab resources. A matching entry is added to ALL_MY_FIGHTERS.txt, and
 * existence checks stop both files from being rewritten later.
 */
using UnityEngine;
using CodeStage.AntiCheat.ObscuredTypes;
using System.Collections.Generic;
using UnityEngine.UI;

public class CreateNewPlayer : MonoBehaviour {

	public UploadDBMultiplayer uploadMultiplayer_Script;

	/// <summary>
	/// On a fresh install both flags read 0, since ObscuredPrefs.GetInt gives 0 for a missing key,
	/// so each block runs once and then sets its flag to 1. The flags are independent, so a save
	/// that already has VeryFirstTime set still gets the player names once.
	/// CreateMultiplayerFighter runs on every Awake, outside both blocks.
	/// </summary>
	void Awake()
	{

		int Very_First_Time = ObscuredPrefs.GetInt("VeryFirstTime");
		int Very_First_Time2 = ObscuredPrefs.GetInt("VeryFirstTime2");
		if(Very_First_Time2 == 0)
		{
		
			ObscuredPrefs.SetString("Player1", "Alex");
			ObscuredPrefs.SetString("Player2", "HoshinoGeneric");

			Debug.Log(ObscuredPrefs.GetString("Player2"));

			ObscuredPrefs.SetInt("VeryFirstTime2", 1);
		}
		if(Very_First_Time == 0)
		{

			ObscuredPrefs.SetInt("My_Last_Opponent_Stage_LW", -1);
			ObscuredPrefs.SetInt("My_Last_Opponent_Stage_MW", -1);
			ObscuredPrefs.SetInt("My_Last_Opponent_Stage_HW", -1);

			ObscuredPrefs.SetInt("My_Last_Opponent_Stage_LW_Tournament", -1);
			ObscuredPrefs.SetInt("My_Last_Opponent_Stage_MW_Tournament", -1);
			ObscuredPrefs.SetInt("My_Last_Opponent_Stage_HW_Tournament", -1);

			ObscuredPrefs.SetString("Player2", "HoshinoGeneric");

			ObscuredPrefs.SetInt("AbillityPoints", 0);
			// Starting silver is the stored Coins value plus 2500, written under the separate key
			// Silver; with no Coins key this gives 0 + 2500 = 2500, and Coins itself is left
			// unchanged.
			int Other_Coins = ObscuredPrefs.GetInt("Coins");
			Other_Coins += 2500;
			ObscuredPrefs.SetInt("Silver", Other_Coins);
			ObscuredPrefs.SetInt("Gold", 100);
			// The labels are optional; Unity's bool test on an object skips a label that is
			// unassigned or destroyed.
			if(SilverText_global)
			{
				SilverText_global.text = Other_Coins.ToString();
			}
			if(GoldText)
			{
				GoldText.text = "100";
			}
			ObscuredPrefs.SetInt("QualitySetting", 2);

			// MenuScene goes to plain PlayerPrefs rather than ObscuredPrefs, so whatever reads it
			// must use PlayerPrefs as well.
			PlayerPrefs.SetString("MenuScene", "Career");
			ObscuredPrefs.SetInt("VeryFirstTime", 1);
		
			int Created_NewFighters = ObscuredPrefs.GetInt("Created_Fighter");
		
		
			ObscuredPrefs.SetString("Current_Career_Fighter", "My_LW_Fighter");
		
			Object[] FighterPrefabs = Resources.LoadAll("Fighters");
			for(int i = 0; i < FighterPrefabs.Length; i++)
			{
				AllFighters.Add(FighterPrefabs[i] as GameObject);
			}
		
			// Each match overwrites its field, so if several prefabs carry the same flag the last
			// one in load order wins. Multiplayer is only assigned here, so on later launches it
			// holds whatever the Inspector gave it.
			for(int i = 0; i < AllFighters.Count; i++)
			{
				FighterStats findFighter = AllFighters[i].GetComponent<FighterStats>();
				if(findFighter.Your_Customize_Fighter_LW)
				{
					Light_Weight = AllFighters[i];
				}
				if(findFighter.Your_Customize_Fighter_MW)
				{
					Middle_Weight = AllFighters[i];
				}
				if(findFighter.Your_Customize_Fighter_HW)
				{
					Heavy_Weight = AllFighters[i];
				}

				if(findFighter.Your_Customize_Fighter_Multiplayer)
				{
					Multiplayer = AllFighters[i];
				}
			}
			
			// The career file is written only when My_LW_Fighter.txt is absent, so existing
			// customisation survives. Light_Weight must have been found by the scan, or
			// Save_Custom_SaveFile throws on a null fighter.
			if(ES2.Exists("My_LW_Fighter.txt") == false)
			{
				Save_Custom_SaveFile(Light_Weight, "My_LW_Fighter");

				// The roster entry uses the fighter's file name as both value and tag, which gives
				// one entry per fighter and skips a second write.
				if(ES2.Exists("ALL_MY_FIGHTERS.txt?tag=My_LW_Fighter") == false)
				{
					ES2.Save<string>("My_LW_Fighter", "ALL_MY_FIGHTERS.txt?tag=My_LW_Fighter");
				}
			}
			
			ObscuredPrefs.SetInt("Created_Fighter", 1);
		}
		CreateMultiplayerFighter();
	}

	/// <summary>
	/// Writes the multiplayer save only when its Name tag is missing, so a fighter already on disk
	/// is never regenerated with new random looks. Multiplayer must reference a prefab carrying
	/// FighterStats by this point.
	/// </summary>
	public void CreateMultiplayerFighter()
	{
		
		if(ES2.Exists("My_Multiplayer_Fighter.txt?tag=Name") == false)
		{
			Save_Custom_SaveFile_Multiplayer(Multiplayer, "My_Multiplayer_Fighter");
			
			if(ES2.Exists("ALL_MY_FIGHTERS.txt?tag=My_Multiplayer_Fighter") == false)
			{
				ES2.Save<string>("My_Multiplayer_Fighter", "ALL_MY_FIGHTERS.txt?tag=My_Multiplayer_Fighter");
			}
		}
	}


	/// <summary>
	/// Repeats the career part of Awake's first-launch block without touching the flags, currency
	/// or multiplayer fighter. AllFighters is appended to, not cleared, so after Awake's scan it
	/// holds each prefab twice; the chosen fields come out the same because the last match wins.
	/// </summary>
	public void CreateNewFighters()
    {
		int Created_NewFighters = ObscuredPrefs.GetInt("Created_Fighter");
		
		Object[] FighterPrefabs = Resources.LoadAll("Fighters");
		for(int i = 0; i < FighterPrefabs.Length; i++)
		{
			AllFighters.Add(FighterPrefabs[i] as GameObject);
		}
		
		for(int i = 0; i < AllFighters.Count; i++)
		{
			FighterStats findFighter = AllFighters[i].GetComponent<FighterStats>();
			if(findFighter.Your_Customize_Fighter_LW)
			{
				Light_Weight = AllFighters[i];
			}
			if(findFighter.Your_Customize_Fighter_MW)
			{
				Middle_Weight = AllFighters[i];
			}
			if(findFighter.Your_Customize_Fighter_HW)
			{
				Heavy_Weight = AllFighters[i];
			}
		}
		
		if(ES2.Exists("My_LW_Fighter.txt") == false)
		{
			Save_Custom_SaveFile(Light_Weight, "My_LW_Fighter");

			string CareerFighter = ObscuredPrefs.GetString("Current_Career_Fighter", "My_LW_Fighter");
			
			if(ES2.Exists("ALL_MY_FIGHTERS.txt?tag=My_LW_Fighter") == false)
			{
				ES2.Save<string>("My_LW_Fighter", "ALL_MY_FIGHTERS.txt?tag=My_LW_Fighter");
			}
		}
		
		// Created_Fighter is set to 1 even when the save already existed and nothing was written.
		ObscuredPrefs.SetInt("Created_Fighter", 1);
	}

	/// <summary>
	/// Identity, mesh, maps, height, beard and idle value come from the prefab's FighterStats.
	/// Skin, shorts, gloves, tattoo, hair and colour are picked at random. The stats get the same
	/// fixed starting values as the career fighter.
	/// </summary>
	void Save_Custom_SaveFile_Multiplayer(GameObject Fighter, string Fighter_File_Name)
	{
		FighterStats FS = Fighter.GetComponent<FighterStats>();
		
		ES2.Save<string> (FS.Name, Fighter_File_Name + ".txt?tag=Name");
		ES2.Save<string> (FS.ShownName, Fighter_File_Name + ".txt?tag=ShownName");

		//GENERATE SKIN
		int RandomSkin = Random.Range (149, 1049);
		float SkinValue = RandomSkin / 100.0f;
	
		ES2.Save<string>("Skin" + (int)SkinValue , Fighter_File_Name + ".txt?tag=Skin_Name");

		ES2.Save<string> (FS.Surname, Fighter_File_Name + ".txt?tag=Surname");
		ES2.Save<string> (FS.CountryName, Fighter_File_Name + ".txt?tag=CountryName");
		ES2.Save<string> (FS.Prefab_MeshName, Fighter_File_Name + ".txt?tag=Prefab_MeshName");
		ES2.Save<bool>(FS.PantsBool, Fighter_File_Name + ".txt?tag=PantsBool");

		//GENERATE SHORTS
		Object[] ShortsPrefabs = Resources.LoadAll("ShortsPrefab");
		for(int i = 0; i < ShortsPrefabs.Length; i++)
		{
			ALL_Shorts_Prefab.Add(ShortsPrefabs[i] as GameObject);
		}
		
		// Every loaded shorts prefab is copied across with no filter, so the draw covers all
		// shorts.
		for(int i = 0; i < ALL_Shorts_Prefab.Count; i++)
		{
			ALL_AvaibleShorts.Add(ALL_Shorts_Prefab[i]);

		}
		
		// The index is drawn from 0 to Count-1. An empty folder gives Count 0, Random.Range
		// returns 0, and indexing the empty list throws, so each of these resource folders needs
		// at least one prefab with SkinScript.
		int RandomShort = Random.Range(0, ALL_AvaibleShorts.Count);
		ES2.Save<string> (ALL_AvaibleShorts[RandomShort].GetComponent<SkinScript>().NameString, Fighter_File_Name + ".txt?tag=Shorts_Name");

		//GENERATE GLOVES
		
		Object[] GlovesPrefabs = Resources.LoadAll("GlovesPrefab");
		for(int i = 0; i < GlovesPrefabs.Length; i++)
		{
			ALL_Gloves_Prefab.Add(GlovesPrefabs[i] as GameObject);
		}
		
		for(int i = 0; i < ALL_Gloves_Prefab.Count; i++)
		{
			ALL_AvaibleGloves.Add(ALL_Gloves_Prefab[i]);
		}
		
		int RandomGloves = Random.Range(0, ALL_AvaibleGloves.Count);
		ES2.Save<string> (ALL_AvaibleGloves[RandomGloves].GetComponent<SkinScript>().NameString, Fighter_File_Name + ".txt?tag=Gloves_Name");
		
		//GENERATE COLORENUM

		int RandomColor = Random.Range(0, 14);
		
		ES2.Save<int>(RandomColor, Fighter_File_Name + ".txt?tag=ColorEnum");
		ES2.Save<int>(RandomColor, Fighter_File_Name + ".txt?tag=ColorEnum_Beard");

		ES2.Save<string> (FS.NormalMap_Name, Fighter_File_Name + ".txt?tag=NormalMap_Name");
		ES2.Save<string> (FS.SpecularMap_Name, Fighter_File_Name + ".txt?tag=SpecularMap_Name");

		//GENERATE TATTOOS
		Object[] TattooPrefabs = Resources.LoadAll("TattoosPrefab");
		for(int i = 0; i < TattooPrefabs.Length; i++)
		{
			ALL_Tattoo_Prefab.Add(TattooPrefabs[i] as GameObject);
		}
		
		// Tattoos are drawn straight from the loaded list, without the separate Avaible copy used
		// for shorts, gloves and hairs.
		int RandomTattoo = Random.Range(0, ALL_Tattoo_Prefab.Count);
		ES2.Save<string> (ALL_Tattoo_Prefab[RandomTattoo].GetComponent<SkinScript>().NameString, Fighter_File_Name + ".txt?tag=Tattoo_Name");
		
		//GENERATE HAIRS

		Object[] HairPrefabs = Resources.LoadAll("HairsPrefab");
		for(int i = 0; i < HairPrefabs.Length; i++)
		{
			ALL_Hairs_Prefab.Add(HairPrefabs[i] as GameObject);
		}
		
		
		for(int i = 0; i < ALL_Hairs_Prefab.Count; i++)
		{
			ALL_AvaibleHairs.Add(ALL_Hairs_Prefab[i]);
		}
		
		int RandomHair = Random.Range(0, ALL_AvaibleHairs.Count);
		ES2.Save<string> (ALL_AvaibleHairs[RandomHair].GetComponent<SkinScript>().NameString, Fighter_File_Name + ".txt?tag=Hair_Name");
		ES2.Save<string> (FS.Beard_Name, Fighter_File_Name + ".txt?tag=Beard_Name");
		ES2.Save<int> (FS.Height, Fighter_File_Name + ".txt?tag=Height");

		// Fat and Muscle start at 0 and the five stats at 100, the same values
		// Save_Custom_SaveFile writes.
		ES2.Save<float> (0, Fighter_File_Name + ".txt?tag=Fat");

		ES2.Save<float> (0, Fighter_File_Name + ".txt?tag=Muscle");

		ES2.Save<float> (100, Fighter_File_Name + ".txt?tag=Health");
		ES2.Save<float> (100, Fighter_File_Name + ".txt?tag=Power");
		ES2.Save<float> (100, Fighter_File_Name + ".txt?tag=Speed");
		ES2.Save<float> (100, Fighter_File_Name + ".txt?tag=Stamina");
		ES2.Save<float> (100, Fighter_File_Name + ".txt?tag=Defense");
		ES2.Save<float> (FS.IdleFloat, Fighter_File_Name + ".txt?tag=IdleFloat");

		// Weight_Classes is called first because WeightClassString is read right after it.
		FS.Weight_Classes();
		ES2.Save<string> (FS.WeightClassString, Fighter_File_Name + ".txt?tag=weightclass");

		// FightingStyleInt is fixed at 0, so the switch writes STANDARD, the same string the
		// career file stores.
		int FightingStyleInt = 0;
		ES2.Save<int>(FightingStyleInt, Fighter_File_Name + ".txt?tag=fightingStyleInt");

		switch (FightingStyleInt)
		{
		case 0:
			ES2.Save<string> ("STANDARD", Fighter_File_Name + ".txt?tag=fightingStyle");
			break;
		case 1:
			ES2.Save<string>("Kickboxing", Fighter_File_Name + ".txt?tag=fightingStyle");
			break;
		case 2:
			ES2.Save<string>("Wrestling", Fighter_File_Name + ".txt?tag=fightingStyle");
			break;
		case 3:
			ES2.Save<string>("Brawling", Fighter_File_Name + ".txt?tag=fightingStyle");
			break;
		case 4:
			ES2.Save<string>("BJJ", Fighter_File_Name + ".txt?tag=fightingStyle");
			break;
		case 5:
			ES2.Save<string>("Karate", Fighter_File_Name + ".txt?tag=fightingStyle");
			break;
		case 6:
			ES2.Save<string>("Sambo", Fighter_File_Name + ".txt?tag=fightingStyle");
			break;
		case 7:
			ES2.Save<string>("Judo", Fighter_File_Name + ".txt?tag=fightingStyle");
			break;
		case 8:
			ES2.Save<string>("Taekwondo", Fighter_File_Name + ".txt?tag=fightingStyle");
			break;
		case 9:
			ES2.Save<string>("Muay Thai", Fighter_File_Name + ".txt?tag=fightingStyle");
			break;
		case 10:
			ES2.Save<string>("Capoirea", Fighter_File_Name + ".txt?tag=fightingStyle");
			break;
		case 11:
			ES2.Save<string>("Jeet Kune Do", Fighter_File_Name + ".txt?tag=fightingStyle");
			break;
		}

		// haircolor is saved as the FighterStats.HairColor enum rather than an int, so it must be
		// loaded with that type.
		ES2.Save<FighterStats.HairColor>(FS.haircolor, Fighter_File_Name + ".txt?tag=haircolor");

		Debug.Log("YEH CREATED MULTIPLAYER FIGHTER");
	}

	/// <summary>
	/// Copies the career fighter's look from the prefab with no randomness. Only the colour indices
	/// and the stats are fixed values.
	/// </summary>
	void Save_Custom_SaveFile(GameObject Fighter, string Fighter_File_Name)
	{
		FighterStats FS = Fighter.GetComponent<FighterStats>();

		ES2.Save<string> (FS.Name, Fighter_File_Name + ".txt?tag=Name");
		ES2.Save<string> (FS.ShownName, Fighter_File_Name + ".txt?tag=ShownName");
		ES2.Save<string> (FS.Skin_Name, Fighter_File_Name + ".txt?tag=Skin_Name");
		ES2.Save<string> (FS.Surname, Fighter_File_Name + ".txt?tag=Surname");
		ES2.Save<string> (FS.CountryName, Fighter_File_Name + ".txt?tag=CountryName");
		ES2.Save<string> (FS.Prefab_MeshName, Fighter_File_Name + ".txt?tag=Prefab_MeshName");
		ES2.Save<bool> (FS.PantsBool, Fighter_File_Name + ".txt?tag=PantsBool");
		ES2.Save<string> (FS.Shorts_Name, Fighter_File_Name + ".txt?tag=Shorts_Name");
		ES2.Save<string> (FS.Gloves_Name, Fighter_File_Name + ".txt?tag=Gloves_Name");

		// Body and beard colour are both set to 6 here rather than taken from the prefab.
		int CareerColor = 6;
		
		ES2.Save<int>(CareerColor, Fighter_File_Name + ".txt?tag=ColorEnum");

		int CareerBeardColor = 6;
		
		ES2.Save<int>(CareerBeardColor, Fighter_File_Name + ".txt?tag=ColorEnum_Beard");
		ES2.Save<string> (FS.NormalMap_Name, Fighter_File_Name + ".txt?tag=NormalMap_Name");
		ES2.Save<string> (FS.SpecularMap_Name, Fighter_File_Name + ".txt?tag=SpecularMap_Name");

		ES2.Save<string> (FS.Tattoo_Name, Fighter_File_Name + ".txt?tag=Tattoo_Name");
		ES2.Save<string> (FS.Hair_Name, Fighter_File_Name + ".txt?tag=Hair_Name");
		ES2.Save<string> (FS.Beard_Name, Fighter_File_Name + ".txt?tag=Beard_Name");
		ES2.Save<int> (FS.Height, Fighter_File_Name + ".txt?tag=Height");
		
		ES2.Save<float> (0, Fighter_File_Name + ".txt?tag=Fat");
		
		ES2.Save<float> (0, Fighter_File_Name + ".txt?tag=Muscle");
		
		ES2.Save<float> (100, Fighter_File_Name + ".txt?tag=Health");
		ES2.Save<float> (100, Fighter_File_Name + ".txt?tag=Power");
		ES2.Save<float> (100, Fighter_File_Name + ".txt?tag=Speed");
		ES2.Save<float> (100, Fighter_File_Name + ".txt?tag=Stamina");
		ES2.Save<float> (100, Fighter_File_Name + ".txt?tag=Defense");
		ES2.Save<float> (FS.IdleFloat, Fighter_File_Name + ".txt?tag=IdleFloat");

		FS.Weight_Classes();
		ES2.Save<string> (FS.WeightClassString, Fighter_File_Name + ".txt?tag=weightclass");

		// Fighting_Style must run before fightingStyle is cast to an int. The string tag is saved
		// as STANDARD whatever that int is.
		FS.Fighting_Style();

		ES2.Save<int> ((int)FS.fightingStyle, Fighter_File_Name + ".txt?tag=fightingStyleInt");
		ES2.Save<string> ("STANDARD", Fighter_File_Name + ".txt?tag=fightingStyle");

		ES2.Save<FighterStats.HairColor> (FS.haircolor, Fighter_File_Name + ".txt?tag=haircolor");
	}

	/// <summary>
	/// Filled by the Fighters scan and never cleared, so each scan adds to it.
	/// </summary>
	List <GameObject> AllFighters = new List<GameObject> ();

	/// <summary>
	/// Each of these holds the last prefab the scan found with the matching flag; only Light_Weight
	/// is written to a save in this class.
	/// </summary>
	GameObject Light_Weight;
	GameObject Middle_Weight;
	GameObject Heavy_Weight;
	public GameObject Multiplayer;

	/// <summary>
	/// The multiplayer save appends to these lists on every call, so repeated calls add the same
	/// prefabs again.
	/// </summary>
	public List <GameObject> ALL_Shorts_Prefab = new List<GameObject>();
	public List <GameObject> ALL_AvaibleShorts = new List<GameObject>();
	public List <GameObject> ALL_Hairs_Prefab = new List<GameObject>();
	public List <GameObject> ALL_AvaibleHairs = new List<GameObject>();
	public List <GameObject> ALL_Gloves_Prefab = new List<GameObject>();
	public List <GameObject> ALL_AvaibleGloves = new List<GameObject>();
	public List <GameObject> ALL_Tattoo_Prefab = new List<GameObject>();
	public List <GameObject> ALL_AvaibleTattoo = new List<GameObject>();

	/// <summary>
	/// Optional labels, updated only on first launch, that show the starting silver and gold.
	/// </summary>
	public UnityEngine.UI.Text SilverText_global;
	public UnityEngine.UI.Text GoldText;

	FighterStats DummyFighter;

	string SavedString;
}

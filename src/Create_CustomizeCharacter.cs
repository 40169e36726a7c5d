/*
 * Builds the player's editable fighter for the customisation screen. Awake gathers every prefab
 * under Resources/Fighters and picks a template prefab for each weight slot from its FighterStats
 * flags. It then makes sure an ES2 save file exists for the current slot, seeding it from the
 * template when absent, and loads that file into TestDummyGO's FighterStats, held in DummyFighter.
 * CreatePlayer1 reads DummyFighter to fill the name, country and style texts, highlight a weight
 * icon, scale Player1GO and apply skin, glove, hair and beard looks. The Show*Weight buttons
 * repeat this for another slot, record the slot index in Current_Custom_Fighter, redraw, and make
 * the sibling editor components reload.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using Object = System.Object;

public class Create_CustomizeCharacter : MonoBehaviour
{
	public bool MultiplayerBool;

	public GameObject Light_Weight, Middle_Weight, Heavy_Weight;

	public GameObject TestDummyGO;

	public Text Player1Country, Player1Style, Player1Name;

	public Image Player1FlagImage;

	public Image[] WeightImageList;

	/// <summary>
	/// Points at TestDummyGO's FighterStats once Load_Custom_Fighter has run; CreatePlayer1 and
	/// ChangeTextures read everything through it, so a load must happen before either is called.
	/// </summary>
	private FighterStats DummyFighter;
	/// <summary>
	/// Every asset loaded from Resources/Fighters in Awake, scanned once to choose the three
	/// weight-slot templates.
	/// </summary>
	public  List<GameObject>      AllFighters        = new List<GameObject>();
	public  GameObject            Player1GO;
	private void Awake()
	{
		Object[] objects = Resources.LoadAll("Fighters");

		for (int i = 0; i < objects.Length; i++)
		{
			AllFighters.Add(objects[i] as GameObject);
		}

		// Single-player: each slot takes the prefab flagged for it; if several prefabs carry the
		// same flag the last one in load order wins, and a slot with no flagged prefab keeps its
		// Inspector value.
		if (MultiplayerBool == false)
		{
			for (int i = 0; i < AllFighters.Count; i++)
			{
				if (AllFighters[i].GetComponent<FighterStats>().Your_Customize_Fighter_LW == true)
				{
					Light_Weight = AllFighters[i];
				}

				if (AllFighters[i].GetComponent<FighterStats>().Your_Customize_Fighter_MW == true)
				{
					Middle_Weight = AllFighters[i];
				}

				if (AllFighters[i].GetComponent<FighterStats>().Your_Customize_Fighter_HW == true)
				{
					Heavy_Weight = AllFighters[i];
				}
			}
		}
		else
		{
			// Multiplayer: all three slots end up as the same prefab, the last one flagged
			// Your_Customize_Fighter_Multiplayer.
			for (int i = 0; i < AllFighters.Count; i++)
			{
				if (AllFighters[i].GetComponent<FighterStats>().Your_Customize_Fighter_Multiplayer == true)
				{
					Light_Weight = AllFighters[i];
				}
				if (AllFighters[i].GetComponent<FighterStats>().Your_Customize_Fighter_Multiplayer == true)
				{
					Middle_Weight = AllFighters[i];
				}
				if (AllFighters[i].GetComponent<FighterStats>().Your_Customize_Fighter_Multiplayer == true)
				{
					Heavy_Weight = AllFighters[i];
				}
			}
		}






		if (MultiplayerBool == false)
		{
			// Slot index 0, 1 or 2 selects the lightweight, middleweight or heavyweight save file;
			// any other value loads nothing here, leaving DummyFighter unset for CreatePlayer1 at
			// the end of Awake.
			int i = CodeStage.AntiCheat.ObscuredTypes.ObscuredPrefs.GetInt("Current_Custom_Fighter");

			if (i == 0)
			{
				if (ES2.Exists("My_LW_Fighter.txt"))
				{
					Load_Custom_Fighter(TestDummyGO, "My_LW_Fighter");
				}
				else
				{
					// First visit to this slot: seed the file from the template prefab, then load
					// it back so DummyFighter always comes from the file rather than the prefab.
					Save_Custom_SaveFile(Light_Weight, TestDummyGO, "My_LW_Fighter");
					Load_Custom_Fighter(TestDummyGO, "My_LW_Fighter");
				}

				// Tells Customize_Body which class is being edited; exactly one of the three flags
				// is true after each branch.
				GetComponent<Customize_Body>().Lightweightbool   = true;
				GetComponent<Customize_Body>().MiddleweightBool  = false;
				GetComponent<Customize_Body>().HeavyweightBool   = false;
			}

			if (i == 1)
			{
				if (ES2.Exists("My_MW_Fighter.txt"))
				{
					Load_Custom_Fighter(TestDummyGO, "My_MW_Fighter");
				}
				else
				{
					Save_Custom_SaveFile(Middle_Weight, TestDummyGO, "My_MW_Fighter");
					Load_Custom_Fighter(TestDummyGO, "My_MW_Fighter");
				}

				GetComponent<Customize_Body>().Lightweightbool   = false;
				GetComponent<Customize_Body>().MiddleweightBool  = true;
				GetComponent<Customize_Body>().HeavyweightBool   = false;
			}

			if (i == 2)
			{
				if (ES2.Exists("My_HW_Fighter.txt"))
				{
					Load_Custom_Fighter(TestDummyGO, "My_HW_Fighter");
				}
				else
				{
					Save_Custom_SaveFile(Heavy_Weight, TestDummyGO, "My_HW_Fighter");
					Load_Custom_Fighter(TestDummyGO, "My_HW_Fighter");
				}

				GetComponent<Customize_Body>().Lightweightbool   = false;
				GetComponent<Customize_Body>().MiddleweightBool  = false;
				GetComponent<Customize_Body>().HeavyweightBool   = true;
			}
		}
		else
		{
			if (ES2.Exists("My_Multiplayer_Fighter.txt"))
			{
				Load_Custom_Fighter(TestDummyGO, "My_Multiplayer_Fighter");
			}
			else
			{
				// The multiplayer file is seeded from Heavy_Weight, which in multiplayer mode is
				// the same prefab as the other two slots.
				Save_Custom_SaveFile(Heavy_Weight, TestDummyGO, "My_Multiplayer_Fighter");
				Load_Custom_Fighter(TestDummyGO, "My_Multiplayer_Fighter");
			}

			GetComponent<Customize_Body>().Lightweightbool   = false;
			GetComponent<Customize_Body>().MiddleweightBool  = false;
			GetComponent<Customize_Body>().HeavyweightBool   = true;
		}


		// Relies on one of the loads above having set DummyFighter.
		CreatePlayer1("Base", Player1GO);

	}

	/// <summary>
	/// Button handler for the lightweight slot: load or seed the file, record slot 0, redraw, then
	/// make the sibling editors reload. SetInt must come before CreatePlayer1 and the RefreshAll
	/// calls, because in multiplayer CreatePlayer1 reads the index to pick the weight label and
	/// Custom_Clothes.RefreshAll reads it to choose its file.
	/// </summary>
	public void ShowLightWeight()
	{
		if (MultiplayerBool == false)
		{
			if (ES2.Exists("My_LW_Fighter.txt"))
			{
				Load_Custom_Fighter(TestDummyGO, "My_LW_Fighter");
			}
			else
			{
				Save_Custom_SaveFile(Light_Weight, TestDummyGO, "My_LW_Fighter");
				Load_Custom_Fighter(TestDummyGO, "My_LW_Fighter");
			}
		}
		else
		{
			// In multiplayer every slot shares one file, loaded without an existence check because
			// Awake in multiplayer mode already seeds it.
			Load_Custom_Fighter(TestDummyGO, "My_Multiplayer_Fighter");
		}

		CodeStage.AntiCheat.ObscuredTypes.ObscuredPrefs.SetInt("Current_Custom_Fighter", 0);

		CreatePlayer1("Base", Player1GO);

		GetComponent<PlayerInfoScript>().RefreshAll();

		GetComponent<Customize_Body>().RefreshAll();

		GetComponent<Custom_Clothes>().RefreshAll();

		GetComponent<Custom_Hairs_Beards>().RefreshAll();

		GetComponent<Customize_Body>().Lightweightbool   = true;
		GetComponent<Customize_Body>().MiddleweightBool  = false;
		GetComponent<Customize_Body>().HeavyweightBool   = false;
	}

	/// <summary>
	/// Same sequence as ShowLightWeight, for slot 1 and the middleweight file.
	/// </summary>
	public void ShowMiddleWeight()
	{
		if (MultiplayerBool == false)
		{
			if (ES2.Exists("My_MW_Fighter.txt"))
			{
				Load_Custom_Fighter(TestDummyGO, "My_MW_Fighter");
			}
			else
			{
				Save_Custom_SaveFile(Middle_Weight, TestDummyGO, "My_MW_Fighter");
				Load_Custom_Fighter(TestDummyGO, "My_MW_Fighter");
			}
		}
		else
		{
			Load_Custom_Fighter(TestDummyGO,"My_Multiplayer_Fighter");
		}

		CodeStage.AntiCheat.ObscuredTypes.ObscuredPrefs.SetInt("Current_Custom_Fighter", 1);

		CreatePlayer1("Base", Player1GO);

		GetComponent<PlayerInfoScript>().RefreshAll();

		GetComponent<Customize_Body>().RefreshAll();

		GetComponent<Custom_Clothes>().RefreshAll();

		GetComponent<Custom_Hairs_Beards>().RefreshAll();

	GetComponent<Customize_Body>().Lightweightbool   = false;
	GetComponent<Customize_Body>().MiddleweightBool  = true;
	GetComponent<Customize_Body>().HeavyweightBool   = false;
	}

	/// <summary>
	/// Same sequence as ShowLightWeight, for slot 2 and the heavyweight file.
	/// </summary>
	public void ShowHeavyWeight()
	{
		if (MultiplayerBool == false)
		{
			if (ES2.Exists("My_HW_Fighter.txt"))
			{
				Load_Custom_Fighter(TestDummyGO, "My_HW_Fighter");
			}
			else
			{
				Save_Custom_SaveFile(Heavy_Weight, TestDummyGO, "My_HW_Fighter");
				Load_Custom_Fighter(TestDummyGO, "My_HW_Fighter");
			}
		}
		else
		{
			Load_Custom_Fighter(TestDummyGO, "My_Multiplayer_Fighter");
		}
		
		CodeStage.AntiCheat.ObscuredTypes.ObscuredPrefs.SetInt("Current_Custom_Fighter", 2);

		CreatePlayer1("Base", Player1GO);

		GetComponent<PlayerInfoScript>().RefreshAll();
		GetComponent<Customize_Body>().RefreshAll();
		GetComponent<Custom_Clothes>().RefreshAll();
		GetComponent<Custom_Hairs_Beards>().RefreshAll();

		GetComponent<Customize_Body>().Lightweightbool   = false;
		GetComponent<Customize_Body>().MiddleweightBool  = false;
		GetComponent<Customize_Body>().HeavyweightBool   = true;
	}

	void CreatePlayer1(string Player_To_Load, GameObject Player_GO)
	{
		
		// Height scales the Y axis linearly; a Height of 180 gives about 14.79, against 15 on X
		// and Z.
		float HeightNumber = 0.08219178f * DummyFighter.Height;
		
		Player_GO.transform.localScale = new Vector3(15f, HeightNumber, 15f);
		
		Player1Country.text = DummyFighter.CountryName;
		Player1Style.text   = DummyFighter.FightinStyle_String;
		Player1Name.text    = DummyFighter.Name + " " + DummyFighter.Surname;

		// Every weight icon is greyed first so only the one matched below turns white; an
		// unrecognised WeightClassString leaves all three grey.
		for (int i = 0; i < WeightImageList.Length; i++)
		{
			WeightImageList[i].color = Color.gray;
		}


		if (MultiplayerBool == false)
		{
			if (DummyFighter.WeightClassString == "Lightweight")
			{
				WeightImageList[0].color = Color.white;
			}

			if (DummyFighter.WeightClassString == "Middleweight")
			{
				WeightImageList[1].color = Color.white;
			}

			if (DummyFighter.WeightClassString == "Heavyweight")
			{
				WeightImageList[2].color = Color.white;
			}

		}

		// In multiplayer the class follows the selected slot index rather than the loaded file,
		// and is written into the multiplayer file's weightclass tag so the next load reads it
		// back.
		if (MultiplayerBool == true)
		{

			if (CodeStage.AntiCheat.ObscuredTypes.ObscuredPrefs.GetInt("Current_Custom_Fighter") == 0)
			{
				ES2.Save<string>("Lightweight", "My_Multiplayer_Fighter.txt?tag=weightclass");
				WeightImageList[0].color = Color.white;
			}

			if (CodeStage.AntiCheat.ObscuredTypes.ObscuredPrefs.GetInt("Current_Custom_Fighter") == 1)
			{
				WeightImageList[1].color = Color.white;
				ES2.Save<string>("Middleweight", "My_Multiplayer_Fighter.txt?tag=weightclass");
				
			}

			if (CodeStage.AntiCheat.ObscuredTypes.ObscuredPrefs.GetInt("Current_Custom_Fighter") == 2)
			{
				WeightImageList[2].color = Color.white;
				ES2.Save<string>("Heavyweight", "My_Multiplayer_Fighter.txt?tag=weightclass");
			}

		}



		// Player1GO, not the Player_GO parameter, is used for the mesh lookup and the final scale.
		Transform PlayerMesh = Player1GO.transform.FindDeepChild("Mesh");

		float targetaspect = 16.0f / 9.0f;

		// determine the game window's current aspect ratio
		float windowaspect = (float) Screen.width / (float) Screen.height;

		// Scales uniformly by the window's width relative to 16:9, replacing the scale set above:
		// at 1920x1080 the factor is 1 and the scale stays 15; at 2560x1080 it is 15 / 1.778 *
		// 2.370 = 20.0; at 4:3 it is 11.25.
		Player1GO.transform.localScale = new Vector3(15f, 15f, 15f) / targetaspect * windowaspect;

		// Expects the child named Mesh to carry a SkinnedMeshRenderer.
		ChangeTextures(PlayerMesh.GetComponent<SkinnedMeshRenderer>(),DummyFighter,Player1GO);
	}

	/// <summary>
	/// Applies a fighter's look to a body renderer and its head attachments. Material slot 0
	/// receives skin, normal and specular textures by shader property name, each loaded by the
	/// FighterStats name from its own Resources folder.
	/// </summary>
	void ChangeTextures(SkinnedMeshRenderer PlayerMesh, FighterStats Playerer_Script, GameObject PlayerGO)
	{
		PlayerMesh.materials[0].SetTexture("_DiffuseBase", Resources.Load("Skins/" + Playerer_Script.Skin_Name) as Texture);
		PlayerMesh.materials[0].SetTexture("_NormalMap", Resources.Load("Normalmap/" + Playerer_Script.NormalMap_Name) as Texture);
		PlayerMesh.materials[0].SetTexture("_Spec", Resources.Load("SpecularMap/" + Playerer_Script.SpecularMap_Name) as Texture);

		// Fat and Muscle drive blend shapes 2 and 3, only on the Base and BasePants meshes.
		if (Playerer_Script.Prefab_MeshName == "Base" || Playerer_Script.Prefab_MeshName == "BasePants")
		{
			PlayerMesh.gameObject.GetComponent<SkinnedMeshRenderer>().SetBlendShapeWeight(2, Playerer_Script.Fat);
			PlayerMesh.gameObject.GetComponent<SkinnedMeshRenderer>().SetBlendShapeWeight(3, Playerer_Script.Muscle);
		}

		// An empty Prefab_MeshName is handled like Base for gloves, hair and beard.
		if (Playerer_Script.Prefab_MeshName == "Base" || Playerer_Script.Prefab_MeshName == string.Empty ||
		    Playerer_Script.Prefab_MeshName == "BasePants")
		{
			PlayerMesh.materials[1].mainTexture = Resources.Load("Gloves/" + Playerer_Script.Gloves_Name) as Texture;

			// Hair and beard are children of the head bone; the loops only switch on the child
			// whose name matches and never switch any off, so an attachment enabled earlier stays
			// visible.
			Transform head_Transform = PlayerGO.transform.FindDeepChild("Bip001 Head");

			foreach (Transform child in head_Transform)
			{
				if (child.name == Playerer_Script.Hair_Name)
				{
					child.gameObject.SetActive(true);
					
					// Both calls run before HairColorSetup is read, so whatever they set is the
					// colour the mesh receives.
					Playerer_Script.HairColorSwitch();
					Playerer_Script.ColorSwitchFunc();
					
					child.gameObject.GetComponent<MeshRenderer>().material.color = Playerer_Script.HairColorSetup;

				}
			}
			foreach (Transform child in head_Transform)
			{
				if (child.name == Playerer_Script.Beard_Name)
				{
					child.gameObject.SetActive(true);
					
					Playerer_Script.HairColorSwitch();
					Playerer_Script.ColorSwitchFunc();
					
					// A beard may use either renderer type, so each is checked and coloured if
					// present.
					if (child.gameObject.GetComponent<MeshRenderer>())
					{
						child.gameObject.GetComponent<MeshRenderer>().material.color = Playerer_Script.HairColorSetup;
					}

					if (child.gameObject.GetComponent<SkinnedMeshRenderer>())
					{
						child.gameObject.GetComponent<SkinnedMeshRenderer>().material.color = Playerer_Script.HairColorSetup;

						// Only Beard Wood follows body fat, through its blend shape 1.
						if (child.gameObject.name == "Beard Wood")
						{
							child.gameObject.GetComponent<SkinnedMeshRenderer>().SetBlendShapeWeight(1, Playerer_Script.Fat);
						}
					}
				}
			}

			// Runs after the skin textures are set, so slot 0's main texture ends as the glove
			// texture.
			PlayerMesh.materials[0].mainTexture = Resources.Load("Gloves/" + Playerer_Script.Gloves_Name) as Texture;
		}
	}

	/// <summary>
	/// Reads every tag of the named ES2 file into TestDummyGO's FighterStats and makes that
	/// component DummyFighter. The tags match those written by Save_Custom_SaveFile; hair colour is
	/// read from ColorEnum as an int and cast to FighterStats.HairColor.
	/// </summary>
	void Load_Custom_Fighter(GameObject FighterTest, string Fighter_File_Name)
	{
		DummyFighter = FighterTest.GetComponent<FighterStats>();


		DummyFighter.Name = ES2.Load<string>(Fighter_File_Name + ".txt?tag=Name");
		DummyFighter.Skin_Name = ES2.Load<string>(Fighter_File_Name + ".txt?tag=Skin_Name");
		DummyFighter.Surname = ES2.Load<string>(Fighter_File_Name + ".txt?tag=Surname");
		DummyFighter.CountryName = ES2.Load<string>(Fighter_File_Name + ".txt?tag=CountryName");
		DummyFighter.Prefab_MeshName = ES2.Load<string>(Fighter_File_Name + ".txt?tag=Prefab_MeshName");
		DummyFighter.PantsBool = ES2.Load<bool>(Fighter_File_Name + ".txt?tag=PantsBool");
		DummyFighter.Shorts_Name = ES2.Load<string>(Fighter_File_Name + ".txt?tag=Shorts_Name");
		DummyFighter.Gloves_Name = ES2.Load<string>(Fighter_File_Name + ".txt?tag=Gloves_Name");
		int ColorInt = ES2.Load<int>(Fighter_File_Name + ".txt?tag=ColorEnum");
		DummyFighter.haircolor = (FighterStats.HairColor) ColorInt;
		DummyFighter.NormalMap_Name = ES2.Load<string>(Fighter_File_Name + ".txt?tag=NormalMap_Name");
		DummyFighter.SpecularMap_Name = ES2.Load<string>(Fighter_File_Name + ".txt?tag=SpecularMap_Name");
		DummyFighter.Tattoo_Name = ES2.Load<string>(Fighter_File_Name + ".txt?tag=Tattoo_Name");
		DummyFighter.Hair_Name = ES2.Load<string>(Fighter_File_Name + ".txt?tag=Hair_Name");
		DummyFighter.Beard_Name = ES2.Load<string>(Fighter_File_Name + ".txt?tag=Beard_Name");
		DummyFighter.Height = ES2.Load<int>(Fighter_File_Name + ".txt?tag=Height");
		DummyFighter.Fat = ES2.Load<float>(Fighter_File_Name + ".txt?tag=Fat");
		DummyFighter.Muscle = ES2.Load<float>(Fighter_File_Name + ".txt?tag=Muscle");
		DummyFighter.Health = ES2.Load<float>(Fighter_File_Name + ".txt?tag=Health");
		DummyFighter.Power = ES2.Load<float>(Fighter_File_Name + ".txt?tag=Power");
		DummyFighter.Speed = ES2.Load<float>(Fighter_File_Name + ".txt?tag=Speed");
		DummyFighter.Stamina = ES2.Load<float>(Fighter_File_Name + ".txt?tag=Stamina");
		DummyFighter.Defense = ES2.Load<float>(Fighter_File_Name + ".txt?tag=Defense");
		DummyFighter.IdleFloat = ES2.Load<float>(Fighter_File_Name + ".txt?tag=IdleFloat");
		DummyFighter.WeightClassString = ES2.Load<string>(Fighter_File_Name + ".txt?tag=weightclass");
		DummyFighter.FightinStyle_String = ES2.Load<string>(Fighter_File_Name + ".txt?tag=fightingStyle");

	}

	/// <summary>
	/// Seeds a save file from a template prefab's FighterStats, writing one ES2 tag per field into
	/// Fighter_File_Name.txt.
	/// </summary>
	void Save_Custom_SaveFile(GameObject Fighter, GameObject FighterTest, string Fighter_File_Name)
	{
		FighterStats _CustomFighter = Fighter.GetComponent<FighterStats>();

		ES2.Save<string>(_CustomFighter.Name, Fighter_File_Name + ".txt?tag=Name");
		ES2.Save<string>(_CustomFighter.Skin_Name, Fighter_File_Name + ".txt?tag=Skin_Name");
		ES2.Save<string>(_CustomFighter.Surname, Fighter_File_Name + ".txt?tag=Surname");
		ES2.Save<string>(_CustomFighter.CountryName, Fighter_File_Name + ".txt?tag=CountryName");
		ES2.Save<string>(_CustomFighter.Prefab_MeshName, Fighter_File_Name + ".txt?tag=Prefab_MeshName");
		ES2.Save<bool>(_CustomFighter.PantsBool, Fighter_File_Name + ".txt?tag=PantsBool");
		ES2.Save<string>(_CustomFighter.Shorts_Name, Fighter_File_Name + ".txt?tag=Shorts_Name");
		ES2.Save<string>(_CustomFighter.Gloves_Name, Fighter_File_Name + ".txt?tag=Gloves_Name");

		// The ColorEnum tag always starts at Black (14), whatever hair colour the prefab has.
		int setc = (int)FighterStats.HairColor.Black;
		
		ES2.Save<int>(setc, Fighter_File_Name + ".txt?tag=ColorEnum");
		ES2.Save<string>(_CustomFighter.NormalMap_Name, Fighter_File_Name + ".txt?tag=NormalMap_Name");
		ES2.Save<string>(_CustomFighter.SpecularMap_Name, Fighter_File_Name + ".txt?tag=SpecularMap_Name");
		ES2.Save<string>(_CustomFighter.Tattoo_Name, Fighter_File_Name + ".txt?tag=Tattoo_Name");
		ES2.Save<string>(_CustomFighter.Hair_Name, Fighter_File_Name + ".txt?tag=Hair_Name");
		ES2.Save<string>(_CustomFighter.Beard_Name, Fighter_File_Name + ".txt?tag=Beard_Name");
		ES2.Save<int>(_CustomFighter.Height, Fighter_File_Name + ".txt?tag=Height");
		ES2.Save<float>(_CustomFighter.Fat, Fighter_File_Name + ".txt?tag=Fat");
		ES2.Save<float>(_CustomFighter.Muscle, Fighter_File_Name + ".txt?tag=Muscle");
		ES2.Save<float>(_CustomFighter.Health, Fighter_File_Name + ".txt?tag=Health");
		ES2.Save<float>(_CustomFighter.Power, Fighter_File_Name + ".txt?tag=Power");
		ES2.Save<float>(_CustomFighter.Speed, Fighter_File_Name + ".txt?tag=Speed");
		ES2.Save<float>(_CustomFighter.Stamina, Fighter_File_Name + ".txt?tag=Stamina");
		ES2.Save<float>(_CustomFighter.Defense, Fighter_File_Name + ".txt?tag=Defense");
		ES2.Save<float>(_CustomFighter.IdleFloat, Fighter_File_Name + ".txt?tag=IdleFloat");
		
		// Weight_Classes and Fighting_Style run just before their strings are saved, so the file
		// stores whatever those calls leave in WeightClassString and FightinStyle_String.
		_CustomFighter.Weight_Classes();
		
		ES2.Save<string>(_CustomFighter.WeightClassString, Fighter_File_Name + ".txt?tag=weightclass");
		
		_CustomFighter.Fighting_Style();
		
		ES2.Save<string>(_CustomFighter.FightinStyle_String, Fighter_File_Name + ".txt?tag=fightingStyle");
		
		ES2.Save<FighterStats.HairColor>(_CustomFighter.haircolor, Fighter_File_Name + ".txt?tag=haircolor");
	}
}

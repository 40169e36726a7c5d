/*
 * Lets the player cycle glove and shorts textures on the customised fighter and saves each choice
 * to the current ES2 fighter file. Start builds two name lists from the prefabs under
 * Resources/GlovesPrefab: items available from the start go into both lists, and owned items
 * tagged in ALL_MY_GLOVES go into the glove list or, when flagged MuayThai, the shorts list.
 * RefreshAll picks the file from Current_Custom_Fighter and MultiplayerBool, applies the saved
 * gloves and moves the counters onto the saved names; the change handlers then step those counters
 * and save.
 */
using System.Collections.Generic;
using UnityEngine;
using Object = System.Object;

public class Custom_Clothes : MonoBehaviour
{
	public bool MultiplayerBool;

	/// <summary>
	/// Set by RefreshAll; the change handlers save into this file, so RefreshAll must run before
	/// them.
	/// </summary>
	string Fighter_File_Name;



	#region GLOVES
	string GlovesName;
	public List<GameObject> AvaibleGloves = new List<GameObject>();
	public List<string> AvaibleGloves_String_list = new List<string>();
	int Gloves_Counter;
	public SkinnedMeshRenderer PlayerMesh_KB;
	public SkinnedMeshRenderer PlayerMesh_MT;

	#endregion GLOVES

	#region SHORTS

	public List<GameObject> Avaible_Shorts = new List<GameObject>();
	public List<string> Avaible_Shorts_String = new List<string>();
	string ShortsName;
	int ShortsCounter;
	public SkinnedMeshRenderer ShortsMesh;

	#endregion SHORTS

	void Start()
	{
		Object[] array = Resources.LoadAll("GlovesPrefab");

		for (int i = 0; i < array.Length; i++)
		{
			AvaibleGloves.Add(array[i] as GameObject);
		}

		for (int i = 0; i < AvaibleGloves.Count; i++)
		{
			if (AvaibleGloves[i].GetComponent<SkinScript>().AvaibleByStart == true)
			{
				AvaibleGloves_String_list.Add(AvaibleGloves[i].GetComponent<SkinScript>().NameString);
				Avaible_Shorts_String.Add(AvaibleGloves[i].GetComponent<SkinScript>().NameString);
			}

			if (ES2.Exists("ALL_MY_GLOVES.txt?tag=" + AvaibleGloves[i].GetComponent<SkinScript>().NameString))
			{
				// Reloads the prefab by name; an item with nothing at that path is skipped.
				GameObject GlovePrefab = Resources.Load("GlovesPrefab/" + AvaibleGloves[i].GetComponent<SkinScript>().NameString) as GameObject;

				if (GlovePrefab)
				{
					if (GlovePrefab.GetComponent<SkinScript>().MuayThai == false)
					{
						AvaibleGloves_String_list.Add(AvaibleGloves[i].GetComponent<SkinScript>().NameString);
					}
					else
					{
						Avaible_Shorts_String.Add(AvaibleGloves[i].GetComponent<SkinScript>().NameString);
					}
				}

			}
		}
		
		RefreshAll();
	}



	public void RefreshAll()
	{
		

		int i = CodeStage.AntiCheat.ObscuredTypes.ObscuredPrefs.GetInt("Current_Custom_Fighter");

		// Outside multiplayer an index other than 0, 1 or 2 loads nothing and keeps the previous
		// file name.
		if (MultiplayerBool == false)
		{
			if (i == 0)
			{
				Fighter_File_Name = "My_LW_Fighter";
				LoadMySavedPlayer("My_LW_Fighter");
			}

			if (i == 1)
			{
				Fighter_File_Name = "My_MW_Fighter";
				LoadMySavedPlayer("My_MW_Fighter");
			}

			if (i == 2)
			{
				Fighter_File_Name = "My_HW_Fighter";
				LoadMySavedPlayer("My_HW_Fighter");
			}
		}
		else
		{
			Fighter_File_Name = "My_Multiplayer_Fighter";
			LoadMySavedPlayer("My_Multiplayer_Fighter");
		}

		// Finds the saved name's position; with duplicates the last match wins, and with no match
		// the counter keeps its old value.
		for (int k = 0; k < AvaibleGloves_String_list.Count; k++)
		{
			if (AvaibleGloves_String_list[k] == GlovesName)
			{
				Gloves_Counter = k;
			}
		}

		for (int k = 0; k < Avaible_Shorts_String.Count; k++)
		{
			if (Avaible_Shorts_String[k] == ShortsName)
			{
				ShortsCounter = k;
			}
		}
	}

		/// <summary>
		/// Puts the saved glove texture on both glove renderers, so either one shows the same
		/// gloves.
		/// </summary>
		void LoadMySavedPlayer(string SaveFileName)
		{
			// With no save file, GlovesName and ShortsName keep their earlier values.
			if (ES2.Exists(SaveFileName + ".txt"))
			{
				GlovesName = ES2.Load<string>(SaveFileName + ".txt?tag=Gloves_Name");
				ShortsName = ES2.Load<string>(SaveFileName + ".txt?tag=Shorts_Name");
				PlayerMesh_KB.materials[1].mainTexture = Resources.Load("Gloves/" + GlovesName) as Texture;
				PlayerMesh_MT.materials[1].mainTexture = Resources.Load("Gloves/" + GlovesName) as Texture;
			}
		}
		

	/// <summary>
	/// Steps to the next entry and wraps: with 3 entries a counter of 2 becomes 3, exceeds 2 and
	/// resets to 0. Slot 1 cycles the shorts list instead, sharing ShortsCounter with
	/// Shorts_Change, and stores the name under the Gloves_Name tag.
	/// </summary>
	public void Gloves_Change()
	{
		int i = CodeStage.AntiCheat.ObscuredTypes.ObscuredPrefs.GetInt("Current_Custom_Fighter");


		if (i == 0) // Kick Boxer
		{
			Gloves_Counter++;
			if (Gloves_Counter > AvaibleGloves_String_list.Count - 1)
			{
				Gloves_Counter = 0;
			}

			PlayerMesh_KB.materials[1].mainTexture = Resources.Load("Gloves/" + AvaibleGloves_String_list[Gloves_Counter]) as Texture;

			ES2.Save<string>(AvaibleGloves_String_list[Gloves_Counter],Fighter_File_Name + ".txt?tag=Gloves_Name");
		}

		if (i == 1) // Muay Thai
		{
			ShortsCounter++;
			if (ShortsCounter > Avaible_Shorts_String.Count - 1)
			{
				ShortsCounter = 0;
			}

			PlayerMesh_MT.materials[1].mainTexture = Resources.Load("Gloves/" + Avaible_Shorts_String[ShortsCounter]) as Texture;

			ES2.Save<string>(Avaible_Shorts_String[ShortsCounter], Fighter_File_Name + ".txt?tag=Gloves_Name");
		}

	}

	public void Shorts_Change()
	{
		ShortsCounter++;
		if (ShortsCounter > Avaible_Shorts_String.Count - 1)
		{
			ShortsCounter = 0;
		}

		// Entry 0 hides the shorts mesh; the name is saved either way so the file records that
		// choice.
		if (ShortsCounter != 0)
		{

			ShortsMesh.enabled = true;
			ShortsMesh.materials[0].mainTexture = Resources.Load("Shorts/" + Avaible_Shorts_String[ShortsCounter]) as Texture;

			ES2.Save<string>(Avaible_Shorts_String[ShortsCounter], Fighter_File_Name + ".txt?tag=Shorts_Name");
		}
		else
		{
			ShortsMesh.enabled = false;

			ES2.Save<string>(Avaible_Shorts_String[ShortsCounter], Fighter_File_Name + ".txt?tag=Shorts_Name");
		}

	}
}

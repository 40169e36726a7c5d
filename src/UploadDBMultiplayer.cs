/*
 * Builds a local multiplayer fighter's data into one slash-delimited record and sends it to the
 * game server. It also downloads a random opponent's record and writes it back field by field into
 * the "MultiplayerOpponent" save file. Start picks the path from SearchingBool. The upload path
 * reads ES2 tags of "My_Multiplayer_Fighter" into FightersString and posts it to an insert
 * endpoint or an update endpoint, depending on the FirstTimeOnline_Multiplayer flag. The download
 * path asks for a maximum id, picks an id and tokenizes the reply on '/'. The shared counter,
 * CurrentToken and TotalFightersDownload fields assign each token to its save slot.
 */
using UnityEngine;
using System.Collections;
using CodeStage.AntiCheat.ObscuredTypes;
using UnityEngine.Purchasing;
using UnityEngine.UI;
using System.Collections.Generic;
using System.Globalization;
using ICSharpCode.SharpZipLib.Zip;
using UnityEngine.SceneManagement;

public class UploadDBMultiplayer : MonoBehaviour {
	public Text DebugText1;
	public Text DebugText2;
	public Text DebugText3;
	public GameObject SearchingPanelGO;
	public GameObject ActivateMultiplayerGO;
	/// <summary>
	/// Chooses the Start path: false uploads the local fighter, true downloads an opponent.
	/// </summary>
	public bool SearchingBool;
	public string GooglePlayID;
	public string GooglePlayAvatarURL;
	public string RealCountry;
	public bool FullVersionBool;
	public GameObject FullVersionGO;
	public GameObject FirstTimeGO;
	string MovesString;
	/// <summary>
	/// Counts how many of the three identity tags (CountryCode, GooglePlayName, AvatarURL) exist;
	/// SyncWithServer needs 3 before it uploads.
	/// </summary>
	int AllInfosCollected;
	public GameObject FightBtnGO;
	public GameObject CreateNewPlayerGO;
	#region FightersAndSaves
	
	/// <summary>
	/// The slash-delimited upload record built by Load_Saved_PlayerStats_To_GO; its field order
	/// must match the slot numbers in Save_Custom_SaveFile.
	/// </summary>
	string FightersString;
	string SavedString;
	string FighterFileName;
	string GoogleImage_Link;
	/// <summary>
	/// Appended to, never reset here, so each call to UploadClothes or UploadShorts adds another
	/// section to the end.
	/// </summary>
	string PlayerProgress;
	public List<GameObject> AvaibleGloves = new List<GameObject> ();
	#endregion
	
	string successLogin;
	string PlayerPrefsString;
	string PlayerPrefsValue;
	/// <summary>
	/// Characters read since the last reset, including the closing '/'; shared by both tokenizers
	/// in this class.
	/// </summary>
	string CurrentToken;
	/// <summary>
	/// Number of '/' seen since the last reset; the download loop resets it on every token, the
	/// moves parser after every name/value pair.
	/// </summary>
	int counter;
	string vergleich;
	
	/// <summary>
	/// Puts the three saved identity tags into the debug texts, skipping any that is absent, and
	/// then runs the real sync.
	/// </summary>
	public void Sync_With_Server () {
		if (ES2.Exists ("My_Multiplayer_Fighter.txt?tag=CountryCode") == true) {
			DebugText1.text = ES2.Load <string> ("My_Multiplayer_Fighter.txt?tag=CountryCode");
		}
		if (ES2.Exists ("My_Multiplayer_Fighter.txt?tag=GooglePlayName") == true) {
			DebugText2.text = ES2.Load <string> ("My_Multiplayer_Fighter.txt?tag=GooglePlayName");
		}
		if (ES2.Exists ("My_Multiplayer_Fighter.txt?tag=AvatarURL") == true) {
			DebugText3.text = ES2.Load <string> ("My_Multiplayer_Fighter.txt?tag=AvatarURL");
		}
		
		SyncWithServer ();
		
	}
	
	/// <summary>
	/// CreateMultiplayerFighter runs before the Name check, so the sync below only sees a fighter
	/// whose Name tag exists after that call.
	/// </summary>
	void Start () {
		
		if (SearchingBool == false) {
			
			CreateNewPlayerGO.GetComponent <CreateNewPlayer> ().CreateMultiplayerFighter();
			
			if (ES2.Exists ("My_Multiplayer_Fighter.txt?tag=Name") == true) {
				Sync_With_Server ();
			}
		}
		else {

			// Searching mode skips the upload and starts the opponent download chain.
			GetOppoent();

		}
	}
	
	/// <summary>
	/// Copies every field of a save file onto the prefab's FighterStats. Afro and Chinese are
	/// optional and keep their current values when absent; every other tag is loaded
	/// unconditionally.
	/// </summary>
	void LoadOpponentTest (GameObject PrefabGO, string Player_SaveFileName) {
		FighterStats LoadStats = PrefabGO.GetComponent <FighterStats> ();
		LoadStats.Name = ES2.Load <string> (Player_SaveFileName + ".txt?tag=Name");
		LoadStats.ShownName = ES2.Load <string> (Player_SaveFileName + ".txt?tag=ShownName");
		
		LoadStats.Skin_Name = ES2.Load <string> (Player_SaveFileName + ".txt?tag=Skin_Name");

		LoadStats.Surname = ES2.Load <string> (Player_SaveFileName + ".txt?tag=Surname");
		LoadStats.CountryName = ES2.Load <string> (Player_SaveFileName + ".txt?tag=CountryName");
		LoadStats.Prefab_MeshName = ES2.Load <string> (Player_SaveFileName + ".txt?tag=Prefab_MeshName");

		LoadStats.PantsBool = ES2.Load <bool> (Player_SaveFileName + ".txt?tag=PantsBool");

	
		LoadStats.Shorts_Name = ES2.Load <string> (Player_SaveFileName + ".txt?tag=Shorts_Name");
		if (ES2.Exists (Player_SaveFileName + ".txt?tag=Afro") == true) {
			LoadStats.Afrof = ES2.Load <float> (Player_SaveFileName + ".txt?tag=Afro");
		}
		if (ES2.Exists (Player_SaveFileName + ".txt?tag=Chinese") == true) {
			LoadStats.Chinesef = ES2.Load <float> (Player_SaveFileName + ".txt?tag=Chinese");
		}
		
		
		// The loaded PantsBool is overridden here: an empty Shorts_Name or "NoShorts" means true,
		// and any other name means false.
		if (LoadStats.Shorts_Name == string.Empty) {
			LoadStats.PantsBool = true;
		}
		else {
			LoadStats.PantsBool = false;
		}
		if (LoadStats.Shorts_Name == "NoShorts") {
			LoadStats.PantsBool = true;
		}
		
		LoadStats.Gloves_Name = ES2.Load <string> (Player_SaveFileName + ".txt?tag=Gloves_Name");

		// The saved int is cast straight to the enum, so it must be a valid HairColor index.
		int tempcolorcounter = ES2.Load <int> (Player_SaveFileName + ".txt?tag=ColorEnum");
		LoadStats.haircolor = (FighterStats.HairColor) tempcolorcounter;
		LoadStats.NormalMap_Name = ES2.Load <string> (Player_SaveFileName + ".txt?tag=NormalMap_Name");
		LoadStats.SpecularMap_Name = ES2.Load <string> (Player_SaveFileName + ".txt?tag=SpecularMap_Name");
		LoadStats.Tattoo_Name = ES2.Load <string> (Player_SaveFileName + ".txt?tag=Tattoo_Name");
		LoadStats.Hair_Name = ES2.Load <string> (Player_SaveFileName + ".txt?tag=Hair_Name");
		LoadStats.Beard_Name = ES2.Load <string> (Player_SaveFileName + ".txt?tag=Beard_Name");
		
		LoadStats.Height = ES2.Load <int> (Player_SaveFileName + ".txt?tag=Height");
		LoadStats.Fat = ES2.Load <float> (Player_SaveFileName + ".txt?tag=Fat");
		LoadStats.Muscle = ES2.Load <float> (Player_SaveFileName + ".txt?tag=Muscle");
		LoadStats.Health = ES2.Load <float> (Player_SaveFileName + ".txt?tag=Health");
		LoadStats.Power = ES2.Load <float> (Player_SaveFileName + ".txt?tag=Power");
		LoadStats.Speed = ES2.Load <float> (Player_SaveFileName + ".txt?tag=Speed");
		LoadStats.Stamina = ES2.Load <float> (Player_SaveFileName + ".txt?tag=Stamina");
		LoadStats.Defense = ES2.Load <float> (Player_SaveFileName + ".txt?tag=Defense");

		LoadStats.IdleFloat = ES2.Load <float> (Player_SaveFileName + ".txt?tag=IdleFloat");
		LoadStats.WeightClassString = ES2.Load <string> (Player_SaveFileName + ".txt?tag=weightclass");
		LoadStats.FightinStyle_String = ES2.Load <string> (Player_SaveFileName + ".txt?tag=fightingStyle");
		
		int counterstylefighterprefs = ES2.Load <int> (Player_SaveFileName + ".txt?tag=fightingStyleInt");
		LoadStats.fightingStyle = (FighterStats.FightingStyle) counterstylefighterprefs;
		
		// Only files other than the player's own multiplayer fighter are marked as QuickFight and
		// YourFighter.
		if (Player_SaveFileName != "My_Multiplayer_Fighter") {
			LoadStats.QuickFight = true;
			LoadStats.YourFighter = true;
		}
		
	}
	
	/// <summary>
	/// Does nothing offline. The FirstTimeOnline_Multiplayer flag stays 0 until Register gets a
	/// reply, so until then each sync tries the insert endpoint; afterwards it uses the update
	/// endpoint.
	/// </summary>
	public void SyncWithServer()
	{
		if (Application.internetReachability != NetworkReachability.NotReachable)
		{
			int firstonlinecheck = ObscuredPrefs.GetInt ("FirstTimeOnline_Multiplayer");
			
			if (firstonlinecheck == 0) {
				LoadFighter_Stats ();
				AllInfosCollected = 0;
				if (ES2.Exists ("My_Multiplayer_Fighter.txt?tag=CountryCode") == true) {
					AllInfosCollected += 1;
				}
				if (ES2.Exists ("My_Multiplayer_Fighter.txt?tag=GooglePlayName") == true) {
					AllInfosCollected += 1;
				}
				
				if (ES2.Exists ("My_Multiplayer_Fighter.txt?tag=AvatarURL") == true) {
					AllInfosCollected += 1;
				}
				// Uploads happen only when all three identity tags exist, so the record's trailing
				// CountryCode, GooglePlayName and avatar fields are all present.
				if (AllInfosCollected == 3) {
					if (ES2.Exists ("My_Multiplayer_Fighter.txt?tag=GooglePlayName") == true) {
						FirstTime ();
					}
				}
				
				
			}
			else {
				
				AllInfosCollected = 0;
				if (ES2.Exists ("My_Multiplayer_Fighter.txt?tag=CountryCode") == true) {
					AllInfosCollected += 1;
				}
				if (ES2.Exists ("My_Multiplayer_Fighter.txt?tag=GooglePlayName") == true) {
					AllInfosCollected += 1;
				}
				
				if (ES2.Exists ("My_Multiplayer_Fighter.txt?tag=AvatarURL") == true) {
					AllInfosCollected += 1;
				}
				if (AllInfosCollected == 3) {
					if (ES2.Exists ("My_Multiplayer_Fighter.txt?tag=GooglePlayName") == true) {
						// Rebuilds FightersString right before posting so the update carries the
						// current saved values.
						LoadFighter_Stats ();
						WWWForm form = new WWWForm();
						// As in FirstTime: the update goes to the signed-in player's record.
						GooglePlayID = ES2.Load <string> ("My_Multiplayer_Fighter.txt?tag=GooglePlayName");
						form.AddField("GooglePlayID", GooglePlayID);
						form.AddField("MultiplayerFighter", FightersString);
						
						
						
						WWW w2 = new WWW("https://www.game-server.example/Boxing2_PHP/UpdateMMA_Multiplayer.php", form);

						StartCoroutine(Update2 (w2));
					}
				}
				
			}
			
		}
	}

	
	/// <summary>
	/// Waits for the update request to finish; the reply is not read.
	/// </summary>
	IEnumerator Update2(WWW w1) {
		yield return w1;
		if (w1.error == null) {
			
		}
	}
	
	public string PlayerDLString;
	
	/// <summary>
	/// Collects glove names: those available from the start plus those recorded under
	/// ALL_MY_GLOVES. A glove that is both gets listed twice. Both lists are appended to, not
	/// cleared.
	/// </summary>
	void UploadClothes () {
		Object[] GlovePrefabs = Resources.LoadAll ("GlovesPrefab");
		for (int i = 0; i < GlovePrefabs.Length; ++i) {
			AvaibleGloves.Add (GlovePrefabs [i] as GameObject);
		}
		
		for (int i = 0; i < AvaibleGloves.Count; ++i) {
			if (AvaibleGloves[i].GetComponent <SkinScript> ().AvaibleByStart == true) {
				AvaibleGloves_String_list.Add (AvaibleGloves [i].GetComponent<SkinScript> ().NameString);
			}
			if (ES2.Exists ("ALL_MY_GLOVES.txt?tag=" + AvaibleGloves [i].GetComponent<SkinScript> ().NameString) == true) {
				SavedString = ES2.Load <string> ("ALL_MY_GLOVES.txt?tag=" + AvaibleGloves [i].GetComponent<SkinScript> ().NameString);
				AvaibleGloves_String_list.Add (AvaibleGloves [i].GetComponent<SkinScript> ().NameString);
			}
		}
		
		// With gloves A and B, this appends "_CLOTHES/A/B/" to PlayerProgress.
		PlayerProgress += "_CLOTHES" + "/";
		for (int i = 0; i < AvaibleGloves_String_list.Count; i++) {
			PlayerProgress += AvaibleGloves_String_list [i] + "/";
		}
	}
	
	public List<string> AvaibleGloves_String_list = new List<string> ();
	
	public List<GameObject> ALL_Shorts_Prefab = new List<GameObject> ();
	public List<string> ALL_AvaibleShorts = new List<string> ();
	/// <summary>
	/// Unlike gloves, only shorts that are not available from the start and are recorded under
	/// ALL_MY_SHORTS are listed. Nameless prefabs are skipped.
	/// </summary>
	void UploadShorts () {
		
		Object[] ShortsPrefabs = Resources.LoadAll ("ShortsPrefab");
		for (int i = 0; i < ShortsPrefabs.Length; ++i) {
			ALL_Shorts_Prefab.Add (ShortsPrefabs [i] as GameObject);
		}
		
		for (int i = 0; i < ALL_Shorts_Prefab.Count; ++i) {
			string tempShortsname = ALL_Shorts_Prefab [i].GetComponent<SkinScript> ().NameString;
			if (tempShortsname != string.Empty) {
				if (ALL_Shorts_Prefab [i].GetComponent<SkinScript> ().AvaibleByStart == false) {
					if (ES2.Exists ("ALL_MY_SHORTS.txt?tag=" + ALL_Shorts_Prefab [i].GetComponent<SkinScript> ().NameString) == true) {
						ALL_AvaibleShorts.Add (ALL_Shorts_Prefab[i].GetComponent <SkinScript> ().NameString);
					}
				}
				
				
				
			}
		}
		// Appends "_SHORTS/" followed by one "name/" per owned shorts.
		PlayerProgress += "_SHORTS" + "/";
		for (int i = 0; i < ALL_AvaibleShorts.Count; i++) {
			PlayerProgress += ALL_AvaibleShorts [i] + "/";
		}
	}
	
	public List<GameObject> All_MY_Avaible_CustomFighters = new List<GameObject> ();
	
	/// <summary>
	/// Without a saved Name, FightersString keeps whatever it held before, since the builder below
	/// is not called.
	/// </summary>
	void LoadFighter_Stats() {
		if (ES2.Exists ("My_Multiplayer_Fighter.txt?tag=Name") == true) {
			string tempname = ES2.Load <string> ("My_Multiplayer_Fighter.txt?tag=Name");
			GameObject MyPlayer = Resources.Load ("Fighters" + "/" + "My_Multiplayer_Fighter", typeof(GameObject)) as GameObject;
			Load_Saved_PlayerStats_To_GO (MyPlayer, "My_Multiplayer_Fighter");
		}
	}
	
	public List<GameObject> All_Moves = new List<GameObject> ();
	public List<GameObject> All_Moves_Ground = new List<GameObject> ();
	
	/// <summary>
	/// Called once per downloaded token after "_FIGHTER"; TotalFightersDownload is the 1-based slot
	/// number and picks which tag receives the value. Slot n matches the n-th field written by
	/// Load_Saved_PlayerStats_To_GO.
	/// </summary>
	void Save_Custom_SaveFile (string DB_SubString) {
		TotalFightersDownload += 1;
		// Slot 1 ignores the incoming name and sets the target file name; every later slot depends
		// on FighterFileName set here.
		if (TotalFightersDownload == 1) {
			FighterFileName = "MultiplayerOpponent";
			ES2.Save (FighterFileName, FighterFileName + ".txt?tag=" + "Name");
		}
		if (TotalFightersDownload == 2) {
			// Slot 2 receives the empty field the uploader writes right after the name, so the
			// opponent's ShownName is saved as an empty string.
			ES2.Save (DB_SubString, FighterFileName + ".txt?tag=" + "ShownName");
		}
		if (TotalFightersDownload == 3) {
			ES2.Save (DB_SubString, FighterFileName + ".txt?tag=" + "Skin_Name");
		}
		if (TotalFightersDownload == 4) {
			// Slot 4 holds the uploader's GooglePlayName, or "GUEST" when it had none.
			ES2.Save (DB_SubString, FighterFileName + ".txt?tag=" + "Surname");
		}
		if (TotalFightersDownload == 5) {
			ES2.Save (DB_SubString, FighterFileName + ".txt?tag=" + "CountryName");
		}
		if (TotalFightersDownload == 6) {
			ES2.Save (DB_SubString, FighterFileName + ".txt?tag=" + "Prefab_MeshName");
		}
		if (TotalFightersDownload == 7) {
			ES2.Save (DB_SubString, FighterFileName + ".txt?tag=" + "Shorts_Name");
		}
		if (TotalFightersDownload == 8) {
			ES2.Save (DB_SubString, FighterFileName + ".txt?tag=" + "Gloves_Name");
		}
		if (TotalFightersDownload == 9) {
			ES2.Save (DB_SubString, FighterFileName + ".txt?tag=" + "NormalMap_Name");
		}
		if (TotalFightersDownload == 10) {
			ES2.Save (DB_SubString, FighterFileName + ".txt?tag=" + "SpecularMap_Name");
		}
		if (TotalFightersDownload == 11) {
			ES2.Save (DB_SubString, FighterFileName + ".txt?tag=" + "Tattoo_Name");
		}
		if (TotalFightersDownload == 12) {
			ES2.Save (DB_SubString, FighterFileName + ".txt?tag=" + "Hair_Name");
		}
		if (TotalFightersDownload == 13) {
			ES2.Save (DB_SubString, FighterFileName + ".txt?tag=" + "Beard_Name");
		}

		if (TotalFightersDownload == 14) {
			ES2.Save (DB_SubString, FighterFileName + ".txt?tag=" + "weightclass");
		}
		if (TotalFightersDownload == 15) {
			ES2.Save (DB_SubString, FighterFileName + ".txt?tag=" + "fightingStyle");
		}
		// Floats are parsed with the invariant culture to match the uploader's
		// ToString(InvariantCulture), so "1.5" reads as 1.5 on any device locale. On a parse
		// failure TryParse leaves 0, and 0 is saved.
		if (TotalFightersDownload == 16) {
			float tempfloatdb = default (float);
			float.TryParse (DB_SubString, NumberStyles.Float, CultureInfo.InvariantCulture, out tempfloatdb);
			ES2.Save (tempfloatdb, FighterFileName + ".txt?tag=" + "Afro");
		}
		if (TotalFightersDownload == 17) {
			float tempfloatdb = default (float);
			float.TryParse (DB_SubString, NumberStyles.Float, CultureInfo.InvariantCulture, out tempfloatdb);
			ES2.Save (tempfloatdb, FighterFileName + ".txt?tag=" + "Chinese");
		}
		if (TotalFightersDownload == 18) {
			float tempfloatdb = default (float);
			float.TryParse (DB_SubString, NumberStyles.Float, CultureInfo.InvariantCulture, out tempfloatdb);
			ES2.Save (tempfloatdb, FighterFileName + ".txt?tag=" + "Fat");
		}
		if (TotalFightersDownload == 19) {
			float tempfloatdb = default (float);
			float.TryParse (DB_SubString, NumberStyles.Float, CultureInfo.InvariantCulture, out tempfloatdb);
			ES2.Save (tempfloatdb, FighterFileName + ".txt?tag=" + "Muscle");
		}
		if (TotalFightersDownload == 20) {
			float tempfloatdb = default (float);
			float.TryParse (DB_SubString, NumberStyles.Float, CultureInfo.InvariantCulture, out tempfloatdb);
			ES2.Save (tempfloatdb, FighterFileName + ".txt?tag=" + "Health");
		}
		if (TotalFightersDownload == 21) {
			float tempfloatdb = default (float);
			float.TryParse (DB_SubString, NumberStyles.Float, CultureInfo.InvariantCulture, out tempfloatdb);
			ES2.Save (tempfloatdb, FighterFileName + ".txt?tag=" + "Power");
		}
		if (TotalFightersDownload == 22) {
			float tempfloatdb = default (float);
			float.TryParse (DB_SubString, NumberStyles.Float, CultureInfo.InvariantCulture, out tempfloatdb);
			ES2.Save (tempfloatdb, FighterFileName + ".txt?tag=" + "Speed");
		}
		if (TotalFightersDownload == 23) {
			float tempfloatdb = default (float);
			float.TryParse (DB_SubString, NumberStyles.Float, CultureInfo.InvariantCulture, out tempfloatdb);
			ES2.Save (tempfloatdb, FighterFileName + ".txt?tag=" + "Stamina");

		}
		if (TotalFightersDownload == 24) {
			float tempfloatdb = default (float);
			float.TryParse (DB_SubString, NumberStyles.Float, CultureInfo.InvariantCulture, out tempfloatdb);
			ES2.Save (tempfloatdb, FighterFileName + ".txt?tag=" + "Defense");
		}
		if (TotalFightersDownload == 25) {
			float tempfloatdb = default (float);
			float.TryParse (DB_SubString, NumberStyles.Float, CultureInfo.InvariantCulture, out tempfloatdb);
			ES2.Save (tempfloatdb, FighterFileName + ".txt?tag=" + "IdleFloat");
		}
		// Ints use the current culture. A non-numeric token saves 0.
		if (TotalFightersDownload == 26) {
			int tempintdb = default (int);
			int.TryParse (DB_SubString, out tempintdb);
			ES2.Save (tempintdb, FighterFileName + ".txt?tag=" + "ColorEnum");
		}
		if (TotalFightersDownload == 27) {
			int tempintdb = default (int);
			int.TryParse (DB_SubString, out tempintdb);
			ES2.Save (tempintdb, FighterFileName + ".txt?tag=" + "Height");
		}
		if (TotalFightersDownload == 28) {
			int tempintdb = default (int);
			int.TryParse (DB_SubString, out tempintdb);
			ES2.Save (tempintdb, FighterFileName + ".txt?tag=" + "fightingStyleInt");
		}
		if (TotalFightersDownload == 29) {
			// Matches the literal "true"/"false" the uploader writes; anything else saves false.
			if (DB_SubString == "true") {
				ES2.Save (true, FighterFileName + ".txt?tag=" + "PantsBool");
			}
			else {
				ES2.Save (false, FighterFileName + ".txt?tag=" + "PantsBool");
			}
		}
		
		
		
		
		if (TotalFightersDownload == 30) {
			int tempintdb = default (int);
			int.TryParse (DB_SubString, out tempintdb);
			ES2.Save (tempintdb, FighterFileName + "Career.txt?tag=CareerStage");
		}
		if (TotalFightersDownload == 31) {
			int tempintdb = default (int);
			int.TryParse (DB_SubString, out tempintdb);
			ES2.Save (tempintdb, FighterFileName + "Career.txt?tag=Career_Max_Stages");
		}
		// Slot 32 carries the uploader's ALL_MY_FIGHTERS value and is read past without being
		// stored.
		if (TotalFightersDownload == 32) {
		}
		if (TotalFightersDownload == 33) {
			// The value becomes part of the ES2 key only when it has none of the characters used
			// by the "?tag=" key syntax.
			if (DB_SubString.IndexOfAny (new char[] { '?', '&', '=' }) < 0) {
				ES2.Save (DB_SubString, "ALL_MY_COACHES" + FighterFileName + ".txt?tag=" + DB_SubString);
			}
			// Slots 33 and 34 overwrite the fightingStyle and fightingStyleInt saved at slots 15
			// and 28, so these later values are the ones kept.
			ES2.Save (DB_SubString, FighterFileName + ".txt?tag=" + "fightingStyle");
		}
		
		if (TotalFightersDownload == 34) {
			int tempintdb = default (int);
			int.TryParse (DB_SubString, out tempintdb);
			ES2.Save (tempintdb, FighterFileName + ".txt?tag=" + "fightingStyleInt");
		}
		if (TotalFightersDownload == 35) {
			int tempintdb = default (int);
			int.TryParse (DB_SubString, out tempintdb);
			// Stored in ObscuredPrefs under "PermanentBoost" plus the file name, not in the ES2
			// file.
			ObscuredPrefs.SetInt ("PermanentBoost" + FighterFileName, tempintdb);
		}
		if (TotalFightersDownload == 36) {
			ES2.Save (DB_SubString, FighterFileName + ".txt?tag=" + "CountryCode");
		}
		if (TotalFightersDownload == 37) {
			ES2.Save (DB_SubString, FighterFileName + ".txt?tag=" + "GooglePlayName");
		}
		
		if (TotalFightersDownload == 38) {
			GoogleImage_Link = "http://" + DB_SubString;
			ES2.Save ("http://" + DB_SubString, FighterFileName + ".txt?tag=" + "AvatarURL");
		}
		
		if (TotalFightersDownload == 39) {
			GoogleImage_Link += "/" + DB_SubString;
			ES2.Save (GoogleImage_Link, FighterFileName + ".txt?tag=" + "AvatarURL");
		}
		
	}
	
	public GameObject Image_Player1;
	public GameObject Image_Player2;
	public GameObject Flag_Player1;
	public GameObject Flag_Player2;
	
	/// <summary>
	/// Rebuilds FightersString from scratch in the slot order Save_Custom_SaveFile expects. As a
	/// side effect it sets PantsBool and FightinStyle_String on the prefab's FighterStats.
	/// </summary>
	void Load_Saved_PlayerStats_To_GO (GameObject PrefabGO, string Player_SaveFileName) {
		FightersString = string.Empty;
		FightersString += "_FIGHTER" + "/";
		FighterStats LoadStats = PrefabGO.GetComponent <FighterStats> ();
		FightersString += ES2.Load <string> (Player_SaveFileName + ".txt?tag=Name") + "/";
		// An empty field; on download it becomes slot 2 (ShownName).
		FightersString += "/";
		FightersString += ES2.Load <string> (Player_SaveFileName + ".txt?tag=Skin_Name") + "/";

		// The account name or "GUEST" always comes from the player's own file, whatever
		// Player_SaveFileName is.
		if (ES2.Exists ("My_Multiplayer_Fighter.txt?tag=GooglePlayName") == true) {
			FightersString += ES2.Load <string> ("My_Multiplayer_Fighter.txt?tag=GooglePlayName") + "/";
		}
		else {
			FightersString += "GUEST" + "/";
		}
		FightersString += ES2.Load <string> (Player_SaveFileName + ".txt?tag=CountryName") + "/";
		FightersString += ES2.Load <string> (Player_SaveFileName + ".txt?tag=Prefab_MeshName") + "/";
		FightersString += ES2.Load <string> (Player_SaveFileName + ".txt?tag=Shorts_Name") + "/";
		FightersString += ES2.Load <string> (Player_SaveFileName + ".txt?tag=Gloves_Name") + "/";
		FightersString += ES2.Load <string> (Player_SaveFileName + ".txt?tag=NormalMap_Name") + "/";
		FightersString += ES2.Load <string> (Player_SaveFileName + ".txt?tag=SpecularMap_Name") + "/";
		FightersString += ES2.Load <string> (Player_SaveFileName + ".txt?tag=Tattoo_Name") + "/";
		FightersString += ES2.Load <string> (Player_SaveFileName + ".txt?tag=Hair_Name") + "/";
		FightersString += ES2.Load <string> (Player_SaveFileName + ".txt?tag=Beard_Name") + "/";
		FightersString += ES2.Load <string> (Player_SaveFileName + ".txt?tag=weightclass") + "/";
		FightersString += ES2.Load <string> (Player_SaveFileName + ".txt?tag=fightingStyle") + "/";

		// Missing optional floats are sent as "0" so the field count, and with it every later
		// slot, stays fixed.
		if (ES2.Exists (Player_SaveFileName + ".txt?tag=Afro") == true) {
			FightersString += ES2.Load <float> (Player_SaveFileName + ".txt?tag=Afro").ToString (CultureInfo.InvariantCulture) + "/";
		}
		else {
			FightersString += "0/";
		}
		if (ES2.Exists (Player_SaveFileName + ".txt?tag=Chinese") == true) {
			FightersString += ES2.Load <float> (Player_SaveFileName + ".txt?tag=Chinese").ToString (CultureInfo.InvariantCulture) + "/";
		}
		else {
			FightersString += "0/";
		}

		FightersString += ES2.Load <float> (Player_SaveFileName + ".txt?tag=Fat").ToString (CultureInfo.InvariantCulture) + "/";
		FightersString += ES2.Load <float> (Player_SaveFileName + ".txt?tag=Muscle").ToString (CultureInfo.InvariantCulture) + "/";
		FightersString += ES2.Load <float> (Player_SaveFileName + ".txt?tag=Health").ToString (CultureInfo.InvariantCulture) + "/";
		FightersString += ES2.Load <float> (Player_SaveFileName + ".txt?tag=Power").ToString (CultureInfo.InvariantCulture) + "/";
		FightersString += ES2.Load <float> (Player_SaveFileName + ".txt?tag=Speed").ToString (CultureInfo.InvariantCulture) + "/";
		FightersString += ES2.Load <float> (Player_SaveFileName + ".txt?tag=Stamina").ToString (CultureInfo.InvariantCulture) + "/";
		FightersString += ES2.Load <float> (Player_SaveFileName + ".txt?tag=Defense").ToString (CultureInfo.InvariantCulture) + "/";
		FightersString += ES2.Load <float> (Player_SaveFileName + ".txt?tag=IdleFloat").ToString (CultureInfo.InvariantCulture) + "/";
		// ToString with an empty format is the general format, so an int like 3 is written as "3".
		FightersString += ES2.Load <int> (Player_SaveFileName + ".txt?tag=ColorEnum").ToString (string.Empty) + "/";
		FightersString += ES2.Load <int> (Player_SaveFileName + ".txt?tag=Height").ToString (string.Empty) + "/";
		FightersString += ES2.Load <int> (Player_SaveFileName + ".txt?tag=fightingStyleInt").ToString (string.Empty) + "/";
		LoadStats.PantsBool = ES2.Load <bool> (Player_SaveFileName + ".txt?tag=PantsBool");
		// Written as literal "true"/"false" because the downloader compares the text exactly.
		if (LoadStats.PantsBool == true) {
			FightersString += "true" + "/";
		}
		else {
			FightersString += "false" + "/";
		}
		
		// Missing career values default to 0 stages done and 30 maximum stages.
		if (ES2.Exists (Player_SaveFileName + "Career.txt?tag=CareerStage") == true) {
			FightersString += ES2.Load <int> (Player_SaveFileName + "Career.txt?tag=CareerStage").ToString (string.Empty) + "/";
		}
		else {
			FightersString += "0/";
		}
		
		if (ES2.Exists (Player_SaveFileName + "Career.txt?tag=Career_Max_Stages") == true) {
			FightersString += ES2.Load <int> (Player_SaveFileName + "Career.txt?tag=Career_Max_Stages").ToString (string.Empty) + "/";
		}
		else {
			FightersString += "30" + "/";
		}
		
		// Slot 32, which the downloader skips.
		FightersString += ES2.Load <string> ("ALL_MY_FIGHTERS.txt?tag=" + Player_SaveFileName) + "/";

		
		LoadStats.FightinStyle_String = ES2.Load <string> (Player_SaveFileName + ".txt?tag=fightingStyle");
		
		FightersString += LoadStats.FightinStyle_String + "/";
		
		FightersString += ES2.Load <int> (Player_SaveFileName + ".txt?tag=fightingStyleInt") + "/";
		
		FightersString += (ObscuredPrefs.GetInt ("PermanentBoost" + Player_SaveFileName).ToString (string.Empty)) + "/";
		
		// These three trailing fields are appended only when present, so a missing one moves the
		// fields after it up a slot on download.
		if (ES2.Exists ("My_Multiplayer_Fighter.txt?tag=CountryCode") == true) {
			FightersString += ES2.Load <string> ("My_Multiplayer_Fighter.txt?tag=CountryCode") + "/";
		}
		if (ES2.Exists ("My_Multiplayer_Fighter.txt?tag=GooglePlayName") == true) {
			FightersString += ES2.Load <string> ("My_Multiplayer_Fighter.txt?tag=GooglePlayName") + "/";
		}
		if (ES2.Exists ("My_Multiplayer_Fighter.txt?tag=AvatarURL") == true) {
			string AvatarStringTEMP = ES2.Load <string> ("My_Multiplayer_Fighter.txt?tag=AvatarURL");
			AvatarStringTEMP = AvatarStringTEMP.Replace ("http://", string.Empty);
			FightersString += AvatarStringTEMP + "/";
		}
	}
	
	public void GetDebugs () {
		if (ES2.Exists ("My_Multiplayer_Fighter.txt?tag=CountryCode") == true) {
			Debug.Log (ES2.Load <string> ("My_Multiplayer_Fighter.txt?tag=CountryCode"));
		}

		if (ES2.Exists ("My_Multiplayer_Fighter.txt?tag=GooglePlayName") == true) {
			Debug.Log (ES2.Load <string> ("My_Multiplayer_Fighter.txt?tag=GooglePlayName"));
		}
		if (ES2.Exists ("My_Multiplayer_Fighter.txt?tag=AvatarURL") == true) {
			Debug.Log (ES2.Load <string> ("My_Multiplayer_Fighter.txt?tag=AvatarURL"));
		}
		
		
	}

	
	/// <summary>
	/// Posts the fighter record to the insert endpoint. It needs only the GooglePlayName tag,
	/// unlike SyncWithServer, which checks all three identity tags before calling it.
	/// </summary>
	public void FirstTime () {
		
		LoadFighter_Stats ();
		if (ES2.Exists ("My_Multiplayer_Fighter.txt?tag=GooglePlayName") == true) {
			WWWForm form = new WWWForm();
			
			GooglePlayID = ES2.Load <string> ("My_Multiplayer_Fighter.txt?tag=GooglePlayName");
			form.AddField("GooglePlayID", GooglePlayID);
			
			form.AddField("MultiplayerFighter", FightersString);
			
			WWW w = new WWW("https://www.game-server.example/Boxing2_PHP/InsertMMA_Multiplayer.php", form);
			
			StartCoroutine(Register(w));
		}
	}
	
	/// <summary>
	/// Any error-free reply, whatever its text, sets the FirstTimeOnline_Multiplayer flag, which
	/// switches later syncs to the update path. FightersString is then rebuilt.
	/// </summary>
	IEnumerator Register(WWW w) {
		yield return w;
		if (w.error == null) {
			string tempsuccess = w.text; 
			
			if (w.isDone == true) {
				ObscuredPrefs.SetInt ("FirstTimeOnline_Multiplayer", 1);
				LoadFighter_Stats ();
			}
			
			
		}
	}
	

	
	/// <summary>
	/// First step of the opponent chain: ask for the highest id, then DownloadMaxID picks an
	/// opponent and DownloadFuncFighter stores it.
	/// </summary>
	public void GetOppoent () {
		WWW w2 = new WWW("https://www.game-server.example/Boxing2_PHP/DownloadMMA_Fighter_MaxCount.php");
		StartCoroutine(DownloadMaxID (w2));
	}
	
	
	/// <summary>
	/// Runs even when the request failed, since it checks isDone rather than error.
	/// </summary>
	IEnumerator DownloadMaxID (WWW w2) {
		yield return w2;
		if (w2.isDone == true) {
			
			int MaxID = default (int);
			// Non-numeric text or a value below 1 gives MaxID 1, so opponent 1 is requested.
			int.TryParse (w2.text, out MaxID);
			if (MaxID < 1) {
				MaxID = 1;
			}
			// The int overload of Random.Range excludes its upper bound. With MaxID 42, ids 1 to
			// 42 can be drawn; the clamps below keep the id inside that range.
			int OpponentID = Random.Range (1, MaxID + 1);
			
			if (OpponentID < 1) {
				OpponentID = 1;
			}
			
			if (OpponentID > MaxID) {
				OpponentID = MaxID;
			}
			
			WWWForm form = new WWWForm ();
			form.AddField ("UniqueID", OpponentID);
			
			
			WWW w = new WWW ("https://www.game-server.example/Boxing2_PHP/DownloadMMA_Fighter_Opponent.php", form);
			
			StartCoroutine (DownloadFuncFighter (w));
		}
		
	}
	
	public bool NonPrefabs;
	
	int PrefCounter;
	
	/// <summary>
	/// Parses MovesString as "name/value/" pairs and saves each value under "ALL_MY_MOVES" plus the
	/// name. It shares counter and CurrentToken with the download parser.
	/// </summary>
	void SimulateDownloadMoves () {
		MovesStringDL = MovesString;
		for (int i = 0; i < MovesStringDL.Length; ++i) {
			CurrentToken += MovesStringDL [i];
			if (MovesStringDL [i] == '/') {
				counter += 1;
				if (counter == 1) {
					// The first '/' ends the name; CurrentToken is kept, so the next step sees
					// "name/value/".
					PlayerPrefsString = CurrentToken;
					PlayerPrefsString = PlayerPrefsString.Replace ("/", string.Empty);
					
					SaveFileNameMove = "ALL_MY_MOVES" + PlayerPrefsString;
					
				}
				
				
				if (counter == 2) {
					if (NonPrefabs == false) {
						PlayerPrefsValue = CurrentToken;
						PlayerPrefsValue = PlayerPrefsValue.Replace ("/", string.Empty);
						// For "Jab/3/", removing the slashes gives "Jab3" and removing the name
						// leaves "3", which is saved under "ALL_MY_MOVESJab".
						PlayerPrefsValue = PlayerPrefsValue.Replace (PlayerPrefsString, string.Empty);
						
						int tempint1 = default (int);
						int.TryParse (PlayerPrefsValue, out tempint1);
						
						// Values of 1 or less, including unparsable ones (0), are not saved.
						if (tempint1 > 1) {
							ES2.Save (tempint1, SaveFileNameMove);
						}
						// This reset happens only when NonPrefabs is false. Otherwise counter
						// keeps rising past 2 and no later pair is handled.
						counter = 0;
						CurrentToken = string.Empty;
					}
				}
				
				
				
				
			}
		}
	}
	
	int EasySaveOtherCounterInt;
	
	/// <summary>
	/// Slot position within the downloaded record; reset to 0 by the "_FIGHTER" marker.
	/// </summary>
	int TotalFightersDownload;
	
	int TotalFightersOld;
	
	string MovesStringDL;
	string SaveFileNameMove;
	
	int DownloadingFightersInt;

	string MovesString_DL;

	/// <summary>
	/// Splits the downloaded record on '/' and passes each token, in order, to
	/// Save_Custom_SaveFile. It then shows the avatars and switches the UI from searching to fight.
	/// </summary>
	IEnumerator DownloadFuncFighter (WWW w4) {
		yield return w4;
		// On an error, PlayerDLString and CurrentToken keep their earlier contents, and the loop
		// below parses those.
		if (w4.error == null) {
			PlayerDLString = w4.text;
			
			CurrentToken = string.Empty;
		}
		if (w4.isDone == true) {
			
			// A trailing field without a closing '/' is never handed on, which is why the uploader
			// ends every field with '/'.
			for (int i = 0; i < PlayerDLString.Length; ++i) {
				CurrentToken += PlayerDLString [i];
				if (PlayerDLString [i] == '/') {
					counter += 1;
					
					
					if (counter == 1) {
						PlayerPrefsValue = CurrentToken;
						PlayerPrefsValue = PlayerPrefsValue.Replace ("/", string.Empty);
						// The marker resets the slot number, so the field after it is slot 1.
						if (PlayerPrefsValue == "_FIGHTER") {
							TotalFightersDownload = 0;

						}
						if (PlayerPrefsValue != "_FIGHTER") {
							Save_Custom_SaveFile (PlayerPrefsValue);
						}
						
						
						
						// These identity steps run once per token, not once per record, so
						// AllInfosCollected goes up by up to 3 for every token.
						if (ES2.Exists ("My_Multiplayer_Fighter.txt?tag=GooglePlayName") == true) {
							ES2.Save (ES2.Load <string> ("My_Multiplayer_Fighter.txt?tag=GooglePlayName"), "My_Multiplayer_Fighter.txt?tag=" + "ShownName");
						}
						
						if (ES2.Exists ("My_Multiplayer_Fighter.txt?tag=CountryCode") == true) {
							AllInfosCollected += 1;
						}
						if (ES2.Exists ("My_Multiplayer_Fighter.txt?tag=GooglePlayName") == true) {
							AllInfosCollected += 1;
						}
						
						if (ES2.Exists ("My_Multiplayer_Fighter.txt?tag=AvatarURL") == true) {
							AllInfosCollected += 1;
						}
						
						
						
						
						// Avatars load only when both image objects are assigned. They are
						// requested on every token, using whatever AvatarURL has been saved so
						// far.
						if (Image_Player1 != null && Image_Player2 != null) {
							if (ES2.Exists ("MultiplayerOpponent.txt?tag=AvatarURL") == true) {
								Image_Player2.GetComponent <GetImageScript> ().GetImage (ES2.Load <string> ("MultiplayerOpponent.txt?tag=AvatarURL"));
							}
							if (ES2.Exists ("My_Multiplayer_Fighter.txt?tag=AvatarURL") == true) {
								Image_Player1.GetComponent <GetImageScript> ().GetImage (ES2.Load <string> ("My_Multiplayer_Fighter.txt?tag=AvatarURL"));
							}
						}
						
						// Resetting here makes every '/' end exactly one token.
						counter = 0;
						CurrentToken = string.Empty;
					}
				}
			}
			// Each UI object is optional; a null one is skipped.
			if (ActivateMultiplayerGO != null) {
				ActivateMultiplayerGO.SetActive (true);
			}
			// The 0.65 second delay keeps the searching panel up briefly before the fight button
			// appears.
			yield return new WaitForSeconds (0.65f);
			if (SearchingPanelGO != null) {
				SearchingPanelGO.SetActive (false);
			}
			if (FightBtnGO != null) {
				FightBtnGO.SetActive (true);
			}
		}
	}
	
}

/*
 * Synchronises a player's saved game state with a server, keyed by the Android device id. On a
 * first launch (the obscured int FirstTimeOnline reads 0), Start calls FirstTime. FirstTime
 * registers the device and starts a chain of coroutines: Register, DownloadFunc,
 * DownloadFuncFighter and DownloadFuncMoves. Each starts the next only if its own request
 * succeeded, and the last one sets FirstTimeOnline to 1. On later launches, CheckSupport builds
 * three slash-delimited strings (PlayerProgress, FightersString and MovesString) through the
 * Upload methods and posts them in one update request. The download parsers read these formats
 * back, sharing the token fields CurrentToken, counter and PlayerPrefsString.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using System.Globalization;

public class UploadDB : MonoBehaviour {


	/// <summary>
	/// Must be assigned in the Inspector: the first-time path calls SetActive(true) on it before
	/// syncing, and DownloadFuncMoves calls SetActive(false) after the download chain completes.
	/// </summary>
	public GameObject SyncGO;

	/// <summary>
	/// Names of obscured int prefs to sync. Each becomes a Key/Value/ pair at the front of
	/// PlayerProgress; for example, a key Level holding 5 adds "Level/5/".
	/// </summary>
	public List<string> PlayerPrefStrings = new List<string>();

	/// <summary>
	/// Read once in Start from Android's Settings.Secure and sent as the DeviceID field of every
	/// request.
	/// </summary>
	private string android_id;
	public GameObject FirstTimeGO;

	/// <summary>
	/// Upload text for move levels, rebuilt from empty by UploadMoves as
	/// FighterName.txt?tag=MoveName/Level/ pairs.
	/// </summary>
	private string MovesString;

	/// <summary>
	/// Concatenated _FIGHTER records, one per owned fighter, appended by
	/// Load_Saved_PlayerStats_To_GO; nothing in this class clears it.
	/// </summary>
	private string FightersString;
	private string SavedString;
	private string FighterFileName;
	/// <summary>
	/// Starts null, and C# string concatenation treats null as empty, so the first += yields just
	/// the appended text. The layout is the pref pairs, then the _CLOTHES, _SHORTS, _HAIRS and
	/// _TATTOOS sections, in the order CheckSupport calls the Upload methods.
	/// </summary>
	private string PlayerProgress;
	private string successLogin;

	/// <summary>
	/// Glove prefabs from Resources/GlovesPrefab and the names uploaded for them. Both lists are
	/// only appended to, so each call of UploadClothes adds the folder again.
	/// </summary>
	public List<GameObject> AvaibleGloves = new List<GameObject>();
	public List<string> AvaibleGloves_String_list = new List<string>();

	public List<GameObject> ALL_Shorts_Prefab = new List<GameObject>();
	public List<string> ALL_AvaibleShorts = new List<string>();

	public List<GameObject> ALL_Hairs_Prefab = new List<GameObject>();
	public List<string> ALL_AvaibleHairs = new List<string>();

	public List<GameObject> ALL_Tattoo_Prefab = new List<GameObject>();
	public List<string> ALL_AvaibleTattoo = new List<string>();

	/// <summary>
	/// Every fighter prefab; then those with an ALL_MY_FIGHTERS entry; then freshly loaded copies
	/// of the owned ones, whose FighterStats UploadMoves works on.
	/// </summary>
	public List<GameObject> All_MY_Fighters = new List<GameObject>();
	public List<GameObject> All_MY_Avaible_Fighters = new List<GameObject>();
	public List<GameObject> All_MY_Avaible_CustomFighters = new List<GameObject>();
	
	
	
	public List<GameObject> All_Moves = new List<GameObject>();
	public List<GameObject> All_Moves_Ground = new List<GameObject>();
	
	/// <summary>
	/// Key and value of the token being parsed. PlayerPrefsString keeps its last value between
	/// parsers, and that value is stripped from later tokens by Replace.
	/// </summary>
	private string PlayerPrefsString;
	private string PlayerPrefsValue;
	
	/// <summary>
	/// CurrentToken collects characters since the last reset, and counter counts '/' since then.
	/// All parsers share them, which works because each coroutine starts the next only after
	/// finishing its own loop.
	/// </summary>
	private string CurrentToken;
	private int counter;

	private string vergleich;
	void Start(){

		// Android JNI calls: the current activity's ContentResolver is passed to
		// Settings.Secure.getString to read the android_id value.
		AndroidJavaClass up = new AndroidJavaClass("com.unity3d.player.UnityPlayer");
		AndroidJavaObject currentActivity = up.GetStatic<AndroidJavaObject>("currentActivity");
		AndroidJavaObject contentResolver = currentActivity.Call<AndroidJavaObject>("getContentResolver");
		AndroidJavaClass secure = new AndroidJavaClass("android.provider.Settings$Secure");
		android_id = secure.CallStatic<string>("getString",contentResolver, "android_id");

		
		// The first-time path runs while this reads 0. DownloadFuncMoves sets it to 1 only after
		// the whole download chain succeeds, so a failed or offline attempt is retried on the next
		// launch.
		int FirstTimeOnline = CodeStage.AntiCheat.ObscuredTypes.ObscuredPrefs.GetInt("FirstTimeOnline");
		if(FirstTimeOnline == 0){
			// With no network nothing happens here: SyncGO stays hidden and the flag stays 0.
			if (Application.internetReachability != NetworkReachability.NotReachable) {
				SyncGO.SetActive(true);
				FirstTime();
			} else {
			}
		} else {

			// A returning device first posts its id to the support script; the upload itself
			// happens in CheckSupport once that request succeeds.
			WWWForm form = new WWWForm();
			form.AddField( "DeviceID", android_id);
			
			WWW download = new WWW("https://www.boxing-sync.example/Boxing2_PHP/SupportMMA.php", form);
			
			StartCoroutine(CheckSupport(download));
		}
	}
	/// <summary>
	/// Runs the full upload after the support request completes without error. The response text is
	/// only logged, so any successful reply proceeds.
	/// </summary>
	IEnumerator CheckSupport(WWW w)
	{
		yield return w;
		if (w.error == null)
		{
			string successLogin = w.text;
			if(w.isDone == true){

				// Reads each listed key as an obscured int, so a list entry ["Level"] with value 5
				// appends "Level/5/".
				for(int i = 0; i < PlayerPrefStrings.Count; i ++){
					PlayerProgress += PlayerPrefStrings[i] + "/" + CodeStage.AntiCheat.ObscuredTypes.ObscuredPrefs.GetInt(PlayerPrefStrings[i]) + "/";
				}

				Debug.Log("Support: " + successLogin);
				// UploadFighters must run before UploadMoves, which iterates
				// All_MY_Avaible_CustomFighters. The four item calls must stay in this order
				// because DownloadFunc assigns sections by counting markers: 1 gloves, 2 shorts, 3
				// hairs, 4 tattoos.
				UploadClothes();
				UploadShorts();
				UploadHairs();
				UploadTattoos();
				UploadFighters();
				UploadMoves();
				
				// One request carries all three strings; MovesString goes in the field named
				// Others, which DownloadFuncMoves later reads back from a separate script.
				WWWForm form = new WWWForm();
				form.AddField( "DeviceID", android_id);
				form.AddField( "GameProgress", PlayerProgress);
                form.AddField("Fighters", FightersString);
                form.AddField("Others", MovesString);
                WWW download = new WWW("https://www.boxing-sync.example/Boxing2_PHP/UpdateMMA.php", form);
                StartCoroutine(Update2(download));
			}
			
			
		}
	}
	/// <summary>
	/// Waits for a request to finish; the result is not read.
	/// </summary>
	IEnumerator SupportUpdate(WWW w6)
	{
		yield return w6;
		
		if (w6.error == null && w6.isDone == true)
		{
			
		}
	}
	/// <summary>
	/// A glove is listed if it is available from the start or has a saved ALL_MY_GLOVES entry, and
	/// the list follows a _CLOTHES marker.
	/// </summary>
	void UploadClothes(){
		// Each asset is cast with as, and the loop then calls GetComponent<SkinScript> on it, so
		// the folder is expected to hold only GameObjects carrying SkinScript.
		var standard_Gloves = Resources.LoadAll("GlovesPrefab");
		
		for (int i = 0; i < standard_Gloves.Length; i++) {
			AvaibleGloves.Add(standard_Gloves[i] as GameObject );
		}
		
		
		for (int i = 0; i < AvaibleGloves.Count; i++) {
			if(AvaibleGloves[i].GetComponent<SkinScript>().AvaibleByStart == true){
				AvaibleGloves_String_list.Add(AvaibleGloves[i].GetComponent<SkinScript>().NameString);
			}
			
			// The key ALL_MY_GLOVES.txt?tag=<NameString> is the same key DownloadFunc writes for
			// each glove it reads in the _CLOTHES section.
			if(ES2.Exists("ALL_MY_GLOVES.txt?tag="+ AvaibleGloves[i].GetComponent<SkinScript>().NameString)){
				SavedString = ES2.Load<string>("ALL_MY_GLOVES.txt?tag="+ AvaibleGloves[i].GetComponent<SkinScript>().NameString);
				AvaibleGloves_String_list.Add(AvaibleGloves[i].GetComponent<SkinScript>().NameString);
			}
		}


		// With gloves named Red and Blue, PlayerProgress grows by "_CLOTHES/Red/Blue/".
		PlayerProgress += "_CLOTHES/";
		for(int i = 0; i < AvaibleGloves_String_list.Count; i ++){
			PlayerProgress += AvaibleGloves_String_list[i] + "/";
		}


	}
	void UploadShorts(){
		var standard_Shorts = Resources.LoadAll("ShortsPrefab");
		
		for (int i = 0; i < standard_Shorts.Length; i++) {
			ALL_Shorts_Prefab.Add(standard_Shorts[i] as GameObject );
		}
		
		// Unlike gloves, only shorts that are not available from the start and have a saved
		// ALL_MY_SHORTS entry are listed. Shorts with an empty NameString are skipped.
		for (int i = 0; i < ALL_Shorts_Prefab.Count; i++) {
			string vergleich = ALL_Shorts_Prefab[i].GetComponent<SkinScript>().NameString;
			if(vergleich != string.Empty){
				if(ALL_Shorts_Prefab[i].GetComponent<SkinScript>().AvaibleByStart == false){
					
					if(ES2.Exists("ALL_MY_SHORTS.txt?tag="+ ALL_Shorts_Prefab[i].GetComponent<SkinScript>().NameString)){
						
						ALL_AvaibleShorts.Add(ALL_Shorts_Prefab[i].GetComponent<SkinScript>().NameString);
					}
				}
				
				
			}
		}

		// This marker moves DownloadFunc's EasySaveOtherCounterInt from 1 to 2. An empty gloves
		// section still parses, because "_CLOTHES/_SHORTS/" reduces to the _SHORTS marker.
		PlayerProgress += "_SHORTS/";
		for(int i = 0; i < ALL_AvaibleShorts.Count; i ++){
			PlayerProgress += ALL_AvaibleShorts[i] + "/";
		}


	}
	void UploadHairs(){
		var standard_Haircuts = Resources.LoadAll("HairsPrefab");
		
		for (int i = 0; i < standard_Haircuts.Length; i++) {
			ALL_Hairs_Prefab.Add(standard_Haircuts[i] as GameObject );
		}
		
		for (int i = 0; i < ALL_Hairs_Prefab.Count; i++) {
			string vergleich = ALL_Hairs_Prefab[i].GetComponent<SkinScript>().NameString;
			// Same rule as shorts, with no empty-name check: only hairs that are not available at
			// start and have a saved ALL_MY_HAIRS entry are listed.
			if(ALL_Hairs_Prefab[i].GetComponent<SkinScript>().AvaibleByStart == false){
				
				if(ES2.Exists("ALL_MY_HAIRS.txt?tag="+ ALL_Hairs_Prefab[i].GetComponent<SkinScript>().NameString)){
					
					ALL_AvaibleHairs.Add(ALL_Hairs_Prefab[i].GetComponent<SkinScript>().NameString);
				}
			}
				
				
		}
		// This marker moves DownloadFunc's section counter to 3.
		PlayerProgress += "_HAIRS/";
		for(int i = 0; i < ALL_AvaibleHairs.Count; i ++){
			PlayerProgress += ALL_AvaibleHairs[i] + "/";
		}


	}
	void UploadTattoos(){
		var standard_Tattoo = Resources.LoadAll("TattoosPrefab");
		
		for (int i = 0; i < standard_Tattoo.Length; i++) {
			ALL_Tattoo_Prefab.Add(standard_Tattoo[i] as GameObject );
		}
		
		for (int i = 0; i < ALL_Tattoo_Prefab.Count; i++) {
			string vergleich = ALL_Tattoo_Prefab[i].GetComponent<SkinScript>().NameString;
			if(ALL_Tattoo_Prefab[i].GetComponent<SkinScript>().AvaibleByStart == false){
				
				if(ES2.Exists("ALL_MY_TATTOO.txt?tag="+ ALL_Tattoo_Prefab[i].GetComponent<SkinScript>().NameString)){
					
					ALL_AvaibleTattoo.Add(ALL_Tattoo_Prefab[i].GetComponent<SkinScript>().NameString);
				}
			}
				
		}



		// This marker moves DownloadFunc's section counter to 4; every item after it is stored
		// under ALL_MY_TATTOO.
		PlayerProgress += "_TATTOOS/";
		for(int i = 0; i < ALL_AvaibleTattoo.Count; i ++){
			PlayerProgress += ALL_AvaibleTattoo[i] + "/";
		}

		
	}
	void UploadFighters(){

		var standard_Fighters = Resources.LoadAll("Fighters");
		
		for (int i = 0; i < standard_Fighters.Length; i++) {
			All_MY_Fighters.Add(standard_Fighters[i] as GameObject );
		}
		
		for (int i = 0; i < All_MY_Fighters.Count; i++) {
			// A fighter counts as owned when ALL_MY_FIGHTERS.txt?tag=<Name> exists, the entry that
			// Save_Custom_SaveFile writes for record field 32.
			if(ES2.Exists("ALL_MY_FIGHTERS.txt?tag="+ All_MY_Fighters[i].GetComponent<FighterStats>().Name)){
				All_MY_Avaible_Fighters.Add(All_MY_Fighters[i]);
			}
		}
		for (int i = 0; i < All_MY_Avaible_Fighters.Count; i++) {
			
			// Each owned fighter is loaded again by name from Resources/Fighters.
			// Load_Saved_PlayerStats_To_GO then appends its record to FightersString and sets
			// PantsBool and FightinStyle_String on that prefab's FighterStats.
			GameObject custom_fighter = Resources.Load("Fighters/"+ All_MY_Avaible_Fighters[i].GetComponent<FighterStats>().Name, typeof(GameObject)) as GameObject;
			Load_Saved_PlayerStats_To_GO(custom_fighter, All_MY_Avaible_Fighters[i].GetComponent<FighterStats>().Name);
			
			All_MY_Avaible_CustomFighters.Add(custom_fighter);
		}
	}
	void UploadMoves(){
		MovesString = string.Empty;
		var standard_Moves = Resources.LoadAll("MovesPrefab");
		
		for (int i = 0; i < standard_Moves.Length; i++) {
			All_Moves.Add(standard_Moves[i] as GameObject );
			// All_Moves[i] refers to the asset just added only while All_Moves starts empty. Any
			// "(Clone)" text is removed from its name.
			All_Moves[i].name = All_Moves[i].name.Replace("(Clone)",string.Empty);
		}
		
		for (int i = 0; i < All_MY_Avaible_CustomFighters.Count; i++) {
			
			FighterStats f = All_MY_Avaible_CustomFighters[i].GetComponent<FighterStats>();
			f.CalcAvaiblePunches();
			
			for (int j = 0; j < All_Moves.Count; j++) {
				// For fighter My_LW_Fighter and a move named Jab, the key is
				// "ALL_MY_MOVESMy_LW_Fighter.txt?tag=Jab", and level 3 adds
				// "My_LW_Fighter.txt?tag=Jab/3/". DownloadFuncMoves prefixes ALL_MY_MOVES to
				// rebuild the same key.
				if(ES2.Exists("ALL_MY_MOVES" + f.Name + ".txt?tag=" + All_Moves[j].GetComponent<Moves>().Name)){
					MovesString += f.Name + ".txt?tag=" + All_Moves[j].GetComponent<Moves>().Name + "/";
					int value = ES2.Load<int>("ALL_MY_MOVES" + f.Name + ".txt?tag=" + All_Moves[j].GetComponent<Moves>().Name);
					MovesString += value.ToString() + "/";
				}
			}
			
			
			f.Fighting_Style();
			
		}
	}
	
	/// <summary>
	/// Stores one field of a downloaded _FIGHTER record. TotalFightersDownload is the field's
	/// 1-based position, reset to 0 by the parser at each _FIGHTER marker, and the positions follow
	/// the order Load_Saved_PlayerStats_To_GO writes. Positions above 35 fall through the switch.
	/// </summary>
	void Save_Custom_SaveFile(string DB_SubString){//kommt aus playerpref_string(i) download
		
		TotalFightersDownload ++;
		
		switch (TotalFightersDownload){
		case 1: //Name
			// Field 1 sets FighterFileName, which prefixes every later key in this record, so a
			// record must start with the name.
			FighterFileName = DB_SubString;
			ES2.Save<string>(FighterFileName, FighterFileName + ".txt?tag=Name");
			break;
			
		case 2: //ShownName
			ES2.Save<string>(DB_SubString, FighterFileName + ".txt?tag=ShownName");
			break;
			
			
		case 3: //SkinName
			ES2.Save<string>(DB_SubString, FighterFileName + ".txt?tag=Skin_Name");
			break;

		case 4: //Surname
			ES2.Save<string>(DB_SubString, FighterFileName + ".txt?tag=Surname");
			break;
			
			
		case 5: //CountryName
			ES2.Save<string>(DB_SubString, FighterFileName + ".txt?tag=CountryName");
			break;
			
			
		case 6:	//Naked_MeshName
			//Naked_MeshName
			ES2.Save<string>(DB_SubString, FighterFileName + ".txt?tag=Prefab_MeshName");
			break;
			
			
		case 7: //Shorts_Name
			//Shorts_Name
			ES2.Save<string>(DB_SubString, FighterFileName + ".txt?tag=Shorts_Name");
			break;
			
			
		case 8://Gloves_Name
			//Gloves_Name
			ES2.Save<string>(DB_SubString, FighterFileName + ".txt?tag=Gloves_Name");
			break;
			
			
		case 9: //NormalMap_Name
			//NormalMap_Name
			ES2.Save<string>(DB_SubString, FighterFileName + ".txt?tag=NormalMap_Name");
			break;
			
			
		case 10://SpecularMap_Name
			//SpecularMap_Name
			ES2.Save<string>(DB_SubString, FighterFileName + ".txt?tag=SpecularMap_Name");
			break;
			
			
		case 11:	//Tattoo_Name
			//tattoo_name
			ES2.Save<string>(DB_SubString, FighterFileName + ".txt?tag=Tattoo_Name");
			break;
			
			
		case 12:	//Hair_Name
			ES2.Save<string>(DB_SubString, FighterFileName + ".txt?tag=Hair_Name");
			break;
			
			
		case 13:	//Beard_Name
			ES2.Save<string>(DB_SubString, FighterFileName + ".txt?tag=Beard_Name");
			break;
			
			
		case 14: //weightclass
			//weightclass
			ES2.Save<string>(DB_SubString, FighterFileName + ".txt?tag=weightclass");
			break;

		case 15: //fightingStyle
			//fightingStyle
			ES2.Save<string>(DB_SubString, FighterFileName + ".txt?tag=fightingStyle");
			break;

		case 16: //Afro
			//Afro
			float AfroValue;
			
			// Parsed with the invariant culture to match the upload's
			// ToString(CultureInfo.InvariantCulture), so "72.5" reads as 72.5 on any device
			// locale. If parsing fails, TryParse leaves 0 and 0 is saved.
			float.TryParse(DB_SubString, NumberStyles.Float, CultureInfo.InvariantCulture, out AfroValue);
			ES2.Save<float>(AfroValue, FighterFileName + ".txt?tag=Afro");
			break;
			
		case 17: //Chinese
			//Chinese
			
			
			float ChineseValue;
			
			float.TryParse(DB_SubString, NumberStyles.Float, CultureInfo.InvariantCulture, out ChineseValue);
			ES2.Save<float>(ChineseValue, FighterFileName + ".txt?tag=Chinese");
			break;
			
			
		case 18: //Fat
			//Fat
			
			
			float FatValue;
			
			float.TryParse(DB_SubString, NumberStyles.Float, CultureInfo.InvariantCulture, out FatValue);
			ES2.Save<float>(FatValue, FighterFileName + ".txt?tag=Fat");
			break;
			
			
			
		case 19: //Muscle
			//Muscle
			
			
			float MuscleValue;
			
			float.TryParse(DB_SubString, NumberStyles.Float, CultureInfo.InvariantCulture, out MuscleValue);
			ES2.Save<float>(MuscleValue, FighterFileName + ".txt?tag=Muscle");
			break;

		case 20: //Health
			
			
			float HealthValue;
			
			float.TryParse(DB_SubString, NumberStyles.Float, CultureInfo.InvariantCulture, out HealthValue);
			ES2.Save<float>(HealthValue, FighterFileName + ".txt?tag=Health");
			break;
			
		case 21: //Power
			//Power
			
			
			float PowerValue;
			
			float.TryParse(DB_SubString, NumberStyles.Float, CultureInfo.InvariantCulture, out PowerValue);
			ES2.Save<float>(PowerValue, FighterFileName + ".txt?tag=Power");
			break;
			
		case 22: //Speed
			//Speed
			
			
			float SpeedValue;
			
			float.TryParse(DB_SubString, NumberStyles.Float, CultureInfo.InvariantCulture, out SpeedValue);
			ES2.Save<float>(SpeedValue, FighterFileName + ".txt?tag=Speed");
			break;

		case 23://Stamina
			//Stamina
			
			
			float StaminaValue;
			
			float.TryParse(DB_SubString, NumberStyles.Float, CultureInfo.InvariantCulture, out StaminaValue);
			ES2.Save<float>(StaminaValue, FighterFileName + ".txt?tag=Stamina");
			break;
			
			
		case 24: //Defense
			//Defense
			
			
			float DefenseValue;
			
			float.TryParse(DB_SubString, NumberStyles.Float, CultureInfo.InvariantCulture, out DefenseValue);
			ES2.Save<float>(DefenseValue, FighterFileName + ".txt?tag=Defense");
			break;
			
			
			
		case 25: //IdleFloat
			//IdleFloat
			
			
			float IdleValue;
			
			float.TryParse(DB_SubString, NumberStyles.Float, CultureInfo.InvariantCulture, out IdleValue);
			ES2.Save<float>(IdleValue, FighterFileName + ".txt?tag=IdleFloat");
			break;
			
		
		case 26: 	//ColorEnum
			//ColorEnum
			
			
			int ColorEnumValue;
			
			// On failed parsing, int.TryParse leaves 0, which is then saved.
			int.TryParse(DB_SubString, out ColorEnumValue);
			ES2.Save<int>(ColorEnumValue, FighterFileName + ".txt?tag=ColorEnum");
			break;
			
			
		case 27: 	//Height
			//Height

			
			int HeightValue;

			
			int.TryParse(DB_SubString, out HeightValue);
			ES2.Save<int>(HeightValue, FighterFileName + ".txt?tag=Height");
			break;

		case 28:	
			//fightingStyleInt
			int StyleIntValue;

			
			int.TryParse(DB_SubString, out StyleIntValue);
			ES2.Save<int>(StyleIntValue, FighterFileName + ".txt?tag=fightingStyleInt");
			break;
			
		case 29:	//Pants
			// Only the exact lowercase text "true" saves true; the upload writes "true" or
			// "false".
			if(DB_SubString == "true"){
				ES2.Save<bool>(true, FighterFileName + ".txt?tag=PantsBool");
			} else {
				ES2.Save<bool>(false, FighterFileName + ".txt?tag=PantsBool");
			}
			break;

		case 30:	//CareerStage

			int CareerStageValue;

			int.TryParse(DB_SubString, out CareerStageValue);
			// Career fields use a separate prefix, "<name>Career.txt", which the upload checks
			// with Exists before reading.
			ES2.Save<int>(CareerStageValue, FighterFileName + "Career" + ".txt?tag=CareerStage");

			break;

		case 31:	//CareerMaxStages

			int CareerMaxStagesValue;
			
			int.TryParse(DB_SubString, out CareerMaxStagesValue);
			ES2.Save<int>(CareerMaxStagesValue, FighterFileName + "Career" + ".txt?tag=Career_Max_Stages");
			
			break;



		case 32:  //Hack um zufällige fighter; in liste zu speichern, alle Player fighter, unter einem MasterString
			// Ignores the field text and records the fighter name under ALL_MY_FIGHTERS; this is
			// what makes UploadFighters treat the fighter as owned on later uploads.
			ES2.Save(FighterFileName, "ALL_MY_FIGHTERS.txt?tag=" + FighterFileName);
			break;

		case 33: //my players startcoach stylestring
			// The upload writes the same saved fightingStyle as field 15 and field 33, and the
			// same fightingStyleInt as fields 28 and 34, so these writes repeat the earlier ones.
			ES2.Save(DB_SubString, "ALL_MY_COACHES" + FighterFileName + ".txt?tag=" + DB_SubString);
			ES2.Save(DB_SubString, FighterFileName + ".txt?tag=fightingStyle");
			break;

		case 34: //my players startcoach styleInt
			int CoachStyleIntValue;
			
			int.TryParse(DB_SubString, out CoachStyleIntValue);
			ES2.Save<int>(CoachStyleIntValue, FighterFileName + ".txt?tag=fightingStyleInt");
			break;
		case 35: //boost
			int BoostValue;
			
			int.TryParse(DB_SubString, out BoostValue);
			// Stored as the obscured int PermanentBoost<name>, which the upload reads back as
			// field 35.
			CodeStage.AntiCheat.ObscuredTypes.ObscuredPrefs.SetInt("PermanentBoost" + FighterFileName, BoostValue);
			break;

		}
		
	}
	
	/// <summary>
	/// Appends one record: a _FIGHTER marker, then 35 slash-terminated fields in the order
	/// Save_Custom_SaveFile reads them.
	/// </summary>
	void Load_Saved_PlayerStats_To_GO(GameObject PrefabGO, string Player_SaveFileName){
		FightersString += "_FIGHTER/";
		
		FighterStats f = PrefabGO.GetComponent<FighterStats>();
		
		FightersString += ES2.Load<string>(Player_SaveFileName + ".txt?tag=Name") + "/"; 
		FightersString += ES2.Load<string>(Player_SaveFileName + ".txt?tag=ShownName") + "/"; 
		FightersString += ES2.Load<string>(Player_SaveFileName + ".txt?tag=Skin_Name") + "/"; 
		FightersString += ES2.Load<string>(Player_SaveFileName + ".txt?tag=Surname") + "/"; 
		FightersString += ES2.Load<string>(Player_SaveFileName + ".txt?tag=CountryName") + "/"; 
		FightersString += ES2.Load<string>(Player_SaveFileName + ".txt?tag=Prefab_MeshName") + "/"; 
		FightersString += ES2.Load<string>(Player_SaveFileName + ".txt?tag=Shorts_Name") + "/"; 
		FightersString += ES2.Load<string>(Player_SaveFileName + ".txt?tag=Gloves_Name") + "/"; 
		FightersString += ES2.Load<string>(Player_SaveFileName + ".txt?tag=NormalMap_Name") + "/"; 
		FightersString += ES2.Load<string>(Player_SaveFileName + ".txt?tag=SpecularMap_Name") + "/"; 
		FightersString += ES2.Load<string>(Player_SaveFileName + ".txt?tag=Tattoo_Name") + "/"; 
		FightersString += ES2.Load<string>(Player_SaveFileName + ".txt?tag=Hair_Name") + "/"; 
		FightersString += ES2.Load<string>(Player_SaveFileName + ".txt?tag=Beard_Name") + "/"; 
		FightersString += ES2.Load<string>(Player_SaveFileName + ".txt?tag=weightclass") + "/";
		FightersString += ES2.Load<string>(Player_SaveFileName + ".txt?tag=fightingStyle") + "/";
		// Afro and Chinese fall back to "0" when no saved value exists, which keeps the field
		// count at 35.
		if(ES2.Exists(Player_SaveFileName + ".txt?tag=Afro")){
			FightersString += ES2.Load<float>(Player_SaveFileName + ".txt?tag=Afro").ToString(CultureInfo.InvariantCulture) + "/";
		} else {
			FightersString += "0/";
		}
		if(ES2.Exists(Player_SaveFileName + ".txt?tag=Chinese")){
			FightersString += ES2.Load<float>(Player_SaveFileName + ".txt?tag=Chinese").ToString(CultureInfo.InvariantCulture) + "/";
		} else {
			FightersString += "0/";
		}
		FightersString += ES2.Load<float>(Player_SaveFileName + ".txt?tag=Fat").ToString(CultureInfo.InvariantCulture) + "/";
		FightersString += ES2.Load<float>(Player_SaveFileName + ".txt?tag=Muscle").ToString(CultureInfo.InvariantCulture) + "/";
		FightersString += ES2.Load<float>(Player_SaveFileName + ".txt?tag=Health").ToString(CultureInfo.InvariantCulture) + "/";
		FightersString += ES2.Load<float>(Player_SaveFileName + ".txt?tag=Power").ToString(CultureInfo.InvariantCulture) + "/";
		FightersString += ES2.Load<float>(Player_SaveFileName + ".txt?tag=Speed").ToString(CultureInfo.InvariantCulture) + "/";
		FightersString += ES2.Load<float>(Player_SaveFileName + ".txt?tag=Stamina").ToString(CultureInfo.InvariantCulture) + "/";
		FightersString += ES2.Load<float>(Player_SaveFileName + ".txt?tag=Defense").ToString(CultureInfo.InvariantCulture) + "/";
		FightersString += ES2.Load<float>(Player_SaveFileName + ".txt?tag=IdleFloat").ToString(CultureInfo.InvariantCulture) + "/"; 
		FightersString += ES2.Load<int>(Player_SaveFileName + ".txt?tag=ColorEnum").ToString() + "/"; 
		FightersString += ES2.Load<int>(Player_SaveFileName + ".txt?tag=Height").ToString() + "/"; 
		FightersString += ES2.Load<int>(Player_SaveFileName + ".txt?tag=fightingStyleInt").ToString() + "/"; 
		// The saved pants flag is copied onto the prefab's FighterStats and written to the string
		// as true/ or false/.
		f.PantsBool = ES2.Load<bool>(Player_SaveFileName + ".txt?tag=PantsBool");
		
		if(f.PantsBool == true){
			FightersString += "true/"; 
		} else {
			FightersString += "false/";
		}
		
		

		// Career stage defaults to "0" and maximum stages to "26" when the career keys are absent.
		if(ES2.Exists(Player_SaveFileName + "Career" + ".txt?tag=CareerStage")){
			FightersString += ES2.Load<int>(Player_SaveFileName + "Career" + ".txt?tag=CareerStage").ToString() + "/";
		} else {
			FightersString += "0/";
		}
		if(ES2.Exists(Player_SaveFileName + "Career" + ".txt?tag=Career_Max_Stages")){
			FightersString += ES2.Load<int>(Player_SaveFileName + "Career" + ".txt?tag=Career_Max_Stages").ToString() + "/"; 
		} else {
			FightersString += "26/";
		}

		// Field 32 is the value under ALL_MY_FIGHTERS, which is the fighter name as saved by
		// Save_Custom_SaveFile.
		FightersString += ES2.Load<string>("ALL_MY_FIGHTERS.txt?tag=" + Player_SaveFileName) + "/";//MY GUYS THE COACHES DONT HAVE
		
		f.FightinStyle_String = ES2.Load<string>(Player_SaveFileName + ".txt?tag=fightingStyle");
		FightersString += f.FightinStyle_String + "/";
		FightersString += ES2.Load<int>(Player_SaveFileName + ".txt?tag=fightingStyleInt")  + "/";
		FightersString += CodeStage.AntiCheat.ObscuredTypes.ObscuredPrefs.GetInt("PermanentBoost" + Player_SaveFileName).ToString() + "/";
		


	}

	/// <summary>
	/// Registration sends only the pref pairs. The Upload methods are not run here, so this insert
	/// carries no clothes, fighters or moves.
	/// </summary>
	public void FirstTime(){

		for(int i = 0; i < PlayerPrefStrings.Count; i ++){
			PlayerProgress += PlayerPrefStrings[i] + "/" + CodeStage.AntiCheat.ObscuredTypes.ObscuredPrefs.GetInt(PlayerPrefStrings[i]) + "/";
		}

		WWWForm form = new WWWForm();
		form.AddField( "DeviceID", android_id);
		form.AddField( "GameProgress", PlayerProgress);

		WWW download11 = new WWW("https://www.boxing-sync.example/Boxing2_PHP/InsertMMA.php", form);
		
		StartCoroutine(Register(download11));
	}
	
	/// <summary>
	/// Waits for the update request; its response is not examined.
	/// </summary>
	IEnumerator Update2(WWW w2)
	{
		yield return w2;
		if (w2.error == null)
		{
			
		}
		if(w2.isDone == true){
			
		}
	}
	
	/// <summary>
	/// After the insert succeeds, this asks for the device's stored progress and hands the reply to
	/// DownloadFunc.
	/// </summary>
	IEnumerator Register(WWW w)
	{
		yield return w;
		if (w.error == null)
		{
			string successLogin = w.text;
			Debug.Log(successLogin);
			if(w.isDone == true){
				
				
				WWWForm form = new WWWForm();
				form.AddField( "DeviceID", android_id);
				
				WWW download10 = new WWW("https://www.boxing-sync.example/Boxing2_PHP/DownloadMMA.php", form);
				Debug.Log("Register");
				StartCoroutine(DownloadFunc(download10));
			}
		}
	}

	/// <summary>
	/// Text currently being parsed, either a server reply or a local upload string.
	/// </summary>
	string PlayerDLString;
	
	int PrefCounter;
	
	/// <summary>
	/// Parser phase: false while reading Key/Value/ pairs, true once the _CLOTHES marker appears.
	/// Nothing in this class sets it back.
	/// </summary>
	public bool NonPrefabs;
	/// <summary>
	/// Item section counter: 1 gloves, 2 shorts, 3 hairs, 4 tattoos.
	/// </summary>
	int EasySaveOtherCounterInt;
	

	int TotalFightersDownload;
	int TotalFightersOld;
	
	/// <summary>
	/// Runs the progress parse used by DownloadFunc over the local PlayerProgress instead of a
	/// server reply, writing the parsed prefs and item entries locally.
	/// </summary>
	void SimulateDownload(){//NORMAL PlAYER prog DOWNLOAD
		
		
		
		PlayerDLString = PlayerProgress;
		
		for (int i = 0; i < PlayerDLString.Length; i++) {
			// Characters are collected until a '/' arrives. Each '/' advances counter, and the
			// branches below act on counter 1 or 2.
			CurrentToken = CurrentToken + PlayerDLString[i];
			if(PlayerDLString[i] == '/'){
				counter ++;
				if(NonPrefabs == false){
					if(counter == 1){
						PlayerPrefsString = CurrentToken;
						PlayerPrefsString = PlayerPrefsString.Replace("/",string.Empty);
						// When the marker is found, CurrentToken is not cleared, so the next token
						// arrives as "_CLOTHES/Red/". Replacing PlayerPrefsString, now "_CLOTHES",
						// strips the marker and leaves "Red".
						if(PlayerPrefsString == "_CLOTHES"){
							NonPrefabs = true;
							EasySaveOtherCounterInt ++;
							counter = 0;
						}
					}
					
					// For "Level/5/", the token is "Level/5/"; removing slashes gives "Level5",
					// and removing the key gives "5".
					if(counter == 2 && NonPrefabs == false){
						
						PlayerPrefsValue = CurrentToken;
						PlayerPrefsValue = PlayerPrefsValue.Replace("/",string.Empty);
						PlayerPrefsValue = PlayerPrefsValue.Replace(PlayerPrefsString,string.Empty);
						int PrefInt;
						
						int.TryParse(PlayerPrefsValue, out PrefInt);
						CodeStage.AntiCheat.ObscuredTypes.ObscuredPrefs.SetInt(PlayerPrefsString, PrefInt);
						
						counter = 0;
						CurrentToken = string.Empty;
					}
				} else {
					if(NonPrefabs == true && counter == 1){
						PlayerPrefsValue = CurrentToken;
						PlayerPrefsValue = PlayerPrefsValue.Replace("/",string.Empty);
						PlayerPrefsValue = PlayerPrefsValue.Replace(PlayerPrefsString,string.Empty);
						if(PlayerPrefsValue == "_SHORTS"){
							EasySaveOtherCounterInt ++;
						}
						
						if(PlayerPrefsValue == "_HAIRS"){
							EasySaveOtherCounterInt ++;
						}
						
						if(PlayerPrefsValue == "_TATTOOS"){
							EasySaveOtherCounterInt ++;
						}
						//unlockables
						
						if(EasySaveOtherCounterInt == 1){
							ES2.Save<string>(PlayerPrefsValue, "ALL_MY_GLOVES.txt?tag=" + PlayerPrefsValue);
						}
						
						if(EasySaveOtherCounterInt == 2){
							ES2.Save<string>(PlayerPrefsValue, "ALL_MY_SHORTS.txt?tag=" + PlayerPrefsValue);
						}
						
						
						if(EasySaveOtherCounterInt == 3){
							ES2.Save<string>(PlayerPrefsValue, "ALL_MY_HAIRS.txt?tag=" + PlayerPrefsValue);
						}
						if(EasySaveOtherCounterInt == 4){
							ES2.Save<string>(PlayerPrefsValue, "ALL_MY_TATTOO.txt?tag=" + PlayerPrefsValue);
						}
						
						
						counter = 0;
						CurrentToken = string.Empty;
					}//non prefabs
					
					
					
				}//prefabs abfrage
			}
		}
		
	}
	
	/// <summary>
	/// Same per-token field handling as DownloadFuncFighter, applied to the local FightersString.
	/// </summary>
	void SimulateDownloadFighters(){//NORMAL PlAYER FIGHTERS DOWNLOAD
		
		PlayerDLString = FightersString;
		
		for (int i = 0; i < PlayerDLString.Length; i++) {
			CurrentToken = CurrentToken + PlayerDLString[i];
			if(PlayerDLString[i] == '/'){
				counter ++;
				if(counter == 1){
					PlayerPrefsValue = CurrentToken;
					PlayerPrefsValue = PlayerPrefsValue.Replace("/",string.Empty);
					PlayerPrefsValue = PlayerPrefsValue.Replace(PlayerPrefsString,string.Empty);
					if(PlayerPrefsValue == "_FIGHTER"){
						TotalFightersDownload = 0;
					}
					
					if(PlayerPrefsValue != "_FIGHTER"){
						Save_Custom_SaveFile(PlayerPrefsValue);
					}
					counter = 0;
					CurrentToken = string.Empty;
				}
			}
		}
		
	}
	
	private int DownloadingFightersInt;
	
	
	
	string MovesStringDL;
	string SaveFileNameMove;
	
	/// <summary>
	/// Local version of the move parse; unlike DownloadFuncMoves, it saves only levels above 1.
	/// </summary>
	void SimulateDownloadMoves(){//NORMAL PlAYER MOVES DOWNLOAD
		
		MovesStringDL = MovesString;
		
		for (int i = 0; i < MovesStringDL.Length; i++) {
			
			CurrentToken = CurrentToken + MovesStringDL[i];
			if(MovesStringDL[i] == '/'){
				counter ++;
				if(counter == 1){
					
					PlayerPrefsString = CurrentToken;
					PlayerPrefsString = PlayerPrefsString.Replace("/",string.Empty);
					SaveFileNameMove = "ALL_MY_MOVES" + PlayerPrefsString;
					
				}
				
				if(counter == 2 && NonPrefabs == false){
					
					PlayerPrefsValue = CurrentToken;
					PlayerPrefsValue = PlayerPrefsValue.Replace("/",string.Empty);
					PlayerPrefsValue = PlayerPrefsValue.Replace(PlayerPrefsString,string.Empty);
					int MoveLevel;
					
					int.TryParse(PlayerPrefsValue, out MoveLevel);
					if(MoveLevel > 1){
						ES2.Save<int>(MoveLevel, SaveFileNameMove);
					}
					counter = 0;
					CurrentToken = string.Empty;
				}

			}
		}
		
	}

	string MovesString_DL;

	/// <summary>
	/// Final step of the first-time chain: it parses the moves reply, then marks the device as
	/// synced.
	/// </summary>
	IEnumerator DownloadFuncMoves(WWW w4)
	{
		yield return w4;
		if (w4.error == null)
		{
			
			MovesString_DL = w4.text;
			
			CurrentToken = string.Empty;
		}
		if(w4.isDone == true && w4.error == null){
			SaveFileNameMove = string.Empty;
			// Trace: "My_LW_Fighter.txt?tag=Jab/" sets the key
			// "ALL_MY_MOVESMy_LW_Fighter.txt?tag=Jab". The kept token then becomes
			// "My_LW_Fighter.txt?tag=Jab/3/", which reduces to "3" once the slashes and key are
			// removed.
			for (int i = 0; i < MovesString_DL.Length; i++) {
				CurrentToken = CurrentToken + MovesString_DL[i];
				
				if(MovesString_DL[i] == '/'){
					counter ++;
					if(counter == 1){
						
						PlayerPrefsString = CurrentToken;
						PlayerPrefsString = PlayerPrefsString.Replace("/",string.Empty);
						SaveFileNameMove = "ALL_MY_MOVES" + PlayerPrefsString;
						
					}
					
					if(counter == 2){
						
						PlayerPrefsValue = CurrentToken;
						PlayerPrefsValue = PlayerPrefsValue.Replace("/",string.Empty);
						PlayerPrefsValue = PlayerPrefsValue.Replace(PlayerPrefsString,string.Empty);
						int MoveLevel;
						
						int.TryParse(PlayerPrefsValue, out MoveLevel);
						Debug.Log(SaveFileNameMove);
						ES2.Save<int>(MoveLevel, SaveFileNameMove );
						counter = 0;
						CurrentToken = string.Empty;
					}
				}
			}
			// This flag is set only here, so the next Start uploads instead of re-registering.
			CodeStage.AntiCheat.ObscuredTypes.ObscuredPrefs.SetInt("FirstTimeOnline", 1);
			FirstTimeGO.SetActive(true);
			SyncGO.SetActive(false);
		}
	}

	/// <summary>
	/// Parses the fighters reply. Each '/'-terminated token is handled at once, because counter and
	/// CurrentToken are reset after every token.
	/// </summary>
	IEnumerator DownloadFuncFighter(WWW w3){
		yield return w3;
		
		if (w3.error == null)
		{
			PlayerDLString = w3.text;
			//DOWNLOAD 

			CurrentToken = string.Empty;
		}
		if(w3.isDone == true && w3.error == null){
			for (int i = 0; i < PlayerDLString.Length; i++) {
				CurrentToken = CurrentToken + PlayerDLString[i];
				if(PlayerDLString[i] == '/'){
					counter ++;
					if(counter == 1){
						PlayerPrefsValue = CurrentToken;
						PlayerPrefsValue = PlayerPrefsValue.Replace("/",string.Empty);
						// Removes any occurrence of the key left in PlayerPrefsString by
						// DownloadFunc, which is "_CLOTHES" if that reply reached the marker.
						PlayerPrefsValue = PlayerPrefsValue.Replace(PlayerPrefsString,string.Empty);
						if(PlayerPrefsValue == "_FIGHTER"){
							TotalFightersDownload = 0;
						}
						
						if(PlayerPrefsValue != "_FIGHTER"){
							Save_Custom_SaveFile(PlayerPrefsValue);
						}
						counter = 0;
						CurrentToken = string.Empty;
					}
				}
			}
			// The moves request is sent only after every fighter field has been saved.
			WWWForm form = new WWWForm();
			form.AddField( "DeviceID", android_id);
			
			WWW download21 = new WWW("https://www.boxing-sync.example/Boxing2_PHP/DownloadMMA_Others.php", form);
			
			StartCoroutine(DownloadFuncMoves(download21));
		}
		
	}

	/// <summary>
	/// Parses the progress reply: Key/Value/ pairs become obscured ints, then the marked sections
	/// become ALL_MY_GLOVES, ALL_MY_SHORTS, ALL_MY_HAIRS and ALL_MY_TATTOO entries. It relies on
	/// counter, NonPrefabs and EasySaveOtherCounterInt starting at their defaults.
	/// </summary>
	IEnumerator DownloadFunc(WWW w2)
	{
		yield return w2;
		
		if (w2.error == null)
		{
			PlayerDLString = w2.text;
			//DOWNLOAD 
			CurrentToken = string.Empty;
		}
		if(w2.isDone == true && w2.error == null){
			for (int i = 0; i < PlayerDLString.Length; i++) {
				CurrentToken = CurrentToken + PlayerDLString[i];
				if(PlayerDLString[i] == '/'){
					counter ++;
					
					
					if(NonPrefabs == false){
						if(counter == 1){
							PlayerPrefsString = CurrentToken;
							PlayerPrefsString = PlayerPrefsString.Replace("/",string.Empty);
							// As in SimulateDownload, CurrentToken is kept here, and the next item
							// token has "_CLOTHES" stripped by the Replace below.
							if(PlayerPrefsString == "_CLOTHES"){
								NonPrefabs = true;
								EasySaveOtherCounterInt ++;
								counter = 0;
							}
						}
						
						if(counter == 2 && NonPrefabs == false){
							
							PlayerPrefsValue = CurrentToken;
							PlayerPrefsValue = PlayerPrefsValue.Replace("/",string.Empty);
							PlayerPrefsValue = PlayerPrefsValue.Replace(PlayerPrefsString,string.Empty);
							// Current_Career_Fighter is not parsed as an int; it is set to the
							// string My_LW_Fighter.
							if(PlayerPrefsString != "Current_Career_Fighter"){
								int PrefInt;
								
								int.TryParse(PlayerPrefsValue, out PrefInt);
								CodeStage.AntiCheat.ObscuredTypes.ObscuredPrefs.SetInt(PlayerPrefsString, PrefInt);
								
							} else {
								CodeStage.AntiCheat.ObscuredTypes.ObscuredPrefs.SetString("Current_Career_Fighter", "My_LW_Fighter");
							}
							
							counter = 0;
							CurrentToken = string.Empty;
						}
					} else {
						if(NonPrefabs == true && counter == 1){
							PlayerPrefsValue = CurrentToken;
							PlayerPrefsValue = PlayerPrefsValue.Replace("/",string.Empty);
							PlayerPrefsValue = PlayerPrefsValue.Replace(PlayerPrefsString,string.Empty);
							if(PlayerPrefsValue == "_SHORTS"){
								EasySaveOtherCounterInt += 1;
							}
							
							if(PlayerPrefsValue == "_HAIRS"){
								EasySaveOtherCounterInt += 1;
							}
							
							if(PlayerPrefsValue == "_TATTOOS"){
								EasySaveOtherCounterInt += 1;
							}
							//unlockables; the section markers themselves are not items
							bool SectionMarker = PlayerPrefsValue == "_SHORTS" || PlayerPrefsValue == "_HAIRS" || PlayerPrefsValue == "_TATTOOS";
							if(EasySaveOtherCounterInt == 1 && !SectionMarker){
								ES2.Save<string>(PlayerPrefsValue, "ALL_MY_GLOVES.txt?tag=" + PlayerPrefsValue);
							}
							
							if(EasySaveOtherCounterInt == 2 && !SectionMarker){
								ES2.Save<string>(PlayerPrefsValue, "ALL_MY_SHORTS.txt?tag=" + PlayerPrefsValue);
							}
							
							
							if(EasySaveOtherCounterInt == 3 && !SectionMarker){
								ES2.Save<string>(PlayerPrefsValue, "ALL_MY_HAIRS.txt?tag=" + PlayerPrefsValue);
							}
							if(EasySaveOtherCounterInt == 4 && !SectionMarker){
								ES2.Save<string>(PlayerPrefsValue, "ALL_MY_TATTOO.txt?tag=" + PlayerPrefsValue);
							}
							
							
							counter = 0;
							CurrentToken = string.Empty;
						}//non prefabs
						
						
					}
					
				}//prefabs abfrage
			}
			
			//FirstTimeDownLoad - Normal
			
			WWWForm form = new WWWForm();
			form.AddField( "DeviceID", android_id);
			
			WWW download12 = new WWW("https://www.boxing-sync.example/Boxing2_PHP/DownloadMMA_Fighter.php", form);
			
			// Set again after the loop, so the value holds even if the reply had no
			// Current_Career_Fighter pair.
			CodeStage.AntiCheat.ObscuredTypes.ObscuredPrefs.SetString("Current_Career_Fighter", "My_LW_Fighter");

			StartCoroutine(DownloadFuncFighter(download12));
		}
	}
}

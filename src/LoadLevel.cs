/*
 * Moves between scenes for menu and in-game buttons. Each loader resets Time.timeScale, may play
 * the selection-screen ready animation, shows either UIBlockerGO or LoadingScreen, and hands a
 * scene name to the StartLoading coroutine, which can wait before showing the loading screen and
 * then loads asynchronously. LoadLevelFunc keeps a MenuScene entry in PlayerPrefs that back
 * buttons return to. The challenge and tournament loaders pick a scene from ES2 saves: no saved
 * fighter leads to a selection scene, a finished stage count clears progress and returns to
 * MainMenu, anything else opens a tree scene. Exit_InGame repeats this choice from the mode
 * SaveGameMode stored.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;
using System.Collections;

public class LoadLevel : MonoBehaviour {
	/// <summary>
	/// Must be true for LoadLevelFunc_Multiplayer to load anything; otherwise that method shows
	/// PleaseConnectToGoogleplayBorder.
	/// </summary>
	public bool Connected_Bool;
	/// <summary>
	/// When true, LoadLevelFunc and LoadLevelFunc_Multiplayer ignore their scene argument and use
	/// the stored MenuScene.
	/// </summary>
	public bool BackBtn;
	public GameObject UnlockBtnGO;
	public GameObject Unlock_ChallangeGO;
	/// <summary>
	/// False shows LoadingScreen immediately; true shows UIBlockerGO now and LoadingScreen only
	/// after StartLoading's 1 or 1.75 second wait.
	/// </summary>
	public bool DelayBool;
	public GameObject UIBlockerGO;
	public GameObject LoadingScreen;
	public bool SelectionSceneBool;
	public bool InGameBool;
	public bool EndGameBool;
	public GameObject MyPlayer;
	public Text DebugText;
	string currentLevelName;
	public bool OfflineBool;
	/// <summary>
	/// When true, leaving a multiplayer match through Exit_InGame does not count a loss.
	/// </summary>
	public bool DoNotCalcLooseBool;
	public Load_Career_Fighters Career_Load_Script;
	public SelectionScene SelectionScript;
	public AudioClip BoostSound;
	public GameObject FlashLightsGO;
	public GameObject PleaseConnectToGoogleplayBorder;
	/// <summary>
	/// A field, so when a Stage key is missing the value from an earlier call on this component (0
	/// on a new one) is compared instead.
	/// </summary>
	int YourStageInt;
	/// <summary>
	/// Runs up to its first yield inside StartCoroutine, so with DelayBool false the async load
	/// begins before the caller shows LoadingScreen. With DelayBool true it waits 1 second, or 1.75
	/// seconds when SelectionSceneBool is set, then shows LoadingScreen.
	/// </summary>
	IEnumerator StartLoading(string LevelName){
		if(DelayBool){
			yield return new WaitForSeconds (1);
			if(SelectionSceneBool){
				yield return new WaitForSeconds (0.75f);
			}
			LoadingScreen.SetActive (true);
		}
		AsyncOperation async = SceneManager.LoadSceneAsync(LevelName);

		yield return async;
	}
	/// <summary>
	/// Loads synchronously without any of LoadLevelFunc's steps: no timeScale reset, no MenuScene
	/// entry and no loading screen.
	/// </summary>
	public void LoadLevel2(string LevelName){
		SceneManager.LoadScene(LevelName);
	}
	/// <summary>
	/// Sets Ready on both preview fighters of each assigned selection script and plays BoostSound;
	/// it needs an AudioSource on this object.
	/// </summary>
	void Play2Anims(){
		if(FlashLightsGO){
			FlashLightsGO.SetActive (true);
		}
		if(SelectionScript){
			SelectionScript.PreviousPlayer1GO.GetComponent<Animator> ().SetBool ("Ready", true);
			SelectionScript.PreviousPlayer2GO.GetComponent<Animator> ().SetBool ("Ready", true);
		}
		if(Career_Load_Script){
			Career_Load_Script.PreviousPlayer1GO.GetComponent<Animator> ().SetBool ("Ready", true);
			Career_Load_Script.PreviousPlayer2GO.GetComponent<Animator> ().SetBool ("Ready", true);
		}
		gameObject.GetComponent<AudioSource> ().clip = BoostSound;
		gameObject.GetComponent<AudioSource> ().Play ();
	}
	public void LoadLevelFunc(string LevelName){
		// StartLoading's WaitForSeconds uses scaled time, so with timeScale 0 the delayed load
		// would never start without this reset.
		Time.timeScale = 1;
		Scene currentScene = SceneManager.GetActiveScene();
		currentLevelName = currentScene.name;
		// A back button ignores the requested scene and returns to the last menu recorded in
		// PlayerPrefs (MainMenu before any is); only MainMenu and Career are ever recorded, so
		// other scenes leave the previous entry in place.
		if(BackBtn){
			LevelName = PlayerPrefs.GetString("MenuScene", "MainMenu");
		}else{
			switch (currentLevelName) {
			case "MainMenu":
				PlayerPrefs.SetString ("MenuScene", currentLevelName);
				break;
			case "Career":
				PlayerPrefs.SetString ("MenuScene", currentLevelName);
				break;
			}
		}
		if(SelectionSceneBool){
			Play2Anims ();
		}
		// With DelayBool only UIBlockerGO is shown here and StartLoading activates LoadingScreen
		// after its wait; otherwise LoadingScreen appears at once.
		if(DelayBool){
			UIBlockerGO.SetActive (true);
		}else{
			LoadingScreen.SetActive (true);
		}
		StartCoroutine("StartLoading", LevelName);
	}

	/// <summary>
	/// Same steps as LoadLevelFunc, but only for a scene named exactly "Multiplayer" while
	/// Connected_Bool is true; any other name or a false flag shows the connect prompt and loads
	/// nothing.
	/// </summary>
	public void LoadLevelFunc_Multiplayer(string LevelName){
		if(Connected_Bool && LevelName == "Multiplayer"){
			Time.timeScale = 1;
			Scene currentScene = SceneManager.GetActiveScene();
			currentLevelName = currentScene.name;
			if(BackBtn){
				LevelName = PlayerPrefs.GetString("MenuScene");
			}else{
				switch (currentLevelName) {
				case "MainMenu":
					PlayerPrefs.SetString ("MenuScene", currentLevelName);
					break;
				case "Career":
					PlayerPrefs.SetString ("MenuScene", currentLevelName);
					break;
				}
			}
			if(SelectionSceneBool){
				Play2Anims ();
			}

			if(DelayBool){
				UIBlockerGO.SetActive (true);
			}else{
				LoadingScreen.SetActive (true);
			}
			StartCoroutine("StartLoading", LevelName);
		}
		else{
			PleaseConnectToGoogleplayBorder.SetActive (true);
			Debug.Log ("Connect with the internet");
		}
	}

	/// <summary>
	/// Picks the next scene for a challenge or tournament mode by its exact GameModeCheck name; a
	/// name matching no branch starts no load but still runs the animation and blocker steps at the
	/// end. It neither reads BackBtn nor records MenuScene.
	/// </summary>
	public void LoadLevel_Challenge(string GameModeCheck){
		Time.timeScale = 1;

		//Lightweight Challenge
		if(GameModeCheck == "LW_Challenge"){
			if(!ES2.Exists("MY_Challange_Lightweight.txt?tag=Name")){
				StartCoroutine("StartLoading", "Ch_Fighter_Selection");
			}else{
				if(ES2.Exists("Challenge_Stage_LW.txt?tag=Stage")){
					YourStageInt = ES2.Load<int>("Challenge_Stage_LW.txt?tag=Stage");
				}
				// Seven or more stages ends the run: the stage save is deleted and MainMenu loads;
				// for example stage 6 opens Ch_Tree while stage 7 returns to MainMenu.
				if (YourStageInt >= 7)
				{
					ES2.Delete("Challenge_Stage_LW.txt?tag=Stage");
					StartCoroutine("StartLoading", "MainMenu");
				} else
				{
					StartCoroutine("StartLoading", "Ch_Tree");
				}
			}
		}
		//Middleweight Challenge
		if(GameModeCheck == "MW_Challenge"){
			if(!ES2.Exists("MY_Challange_Middleweight.txt?tag=Name")){
				StartCoroutine("StartLoading", "Ch_Fighter_Selection");
			}else{
				if(ES2.Exists("Challenge_Stage_MW.txt?tag=Stage")){
					YourStageInt = ES2.Load<int>("Challenge_Stage_MW.txt?tag=Stage");
				}
				if (YourStageInt >= 7)
				{
					ES2.Delete("Challenge_Stage_MW.txt?tag=Stage");
					StartCoroutine("StartLoading", "MainMenu");
				} else
				{
					StartCoroutine("StartLoading", "Ch_Tree");
				}
			}
		}
		//Heavyweight Challenge
		if(GameModeCheck == "HW_Challenge"){
			if(!ES2.Exists("MY_Challange_Heavyweight.txt?tag=Name")){
				StartCoroutine("StartLoading", "Ch_Fighter_Selection");
			}else{
				if(ES2.Exists("Challenge_Stage_HW.txt?tag=Stage")){
					YourStageInt = ES2.Load<int>("Challenge_Stage_HW.txt?tag=Stage");
				}
				if (YourStageInt >= 7)
				{
					ES2.Delete("Challenge_Stage_HW.txt?tag=Stage");
					StartCoroutine("StartLoading", "MainMenu");
				} else
				{
					StartCoroutine("StartLoading", "Ch_Tree");
				}
			}
		}
		//Rumble Challenge
		if(GameModeCheck == "Rumble_Challenge"){
			if(!ES2.Exists("MY_Challange_Rumble.txt?tag=Name")){
				StartCoroutine("StartLoading", "Ch_Fighter_Selection");
			}else{
				if(ES2.Exists("Challenge_Stage_Rumble.txt?tag=Stage")){
					YourStageInt = ES2.Load<int>("Challenge_Stage_Rumble.txt?tag=Stage");
				}
				if (YourStageInt >= 7)
				{
					ES2.Delete("Challenge_Stage_Rumble.txt?tag=Stage");
					StartCoroutine("StartLoading", "MainMenu");
				} else
				{
					StartCoroutine("StartLoading", "Ch_Tree");
				}
			}
		}
		//Lightweight Tournament
		if(GameModeCheck == "LW_Tournament"){
			if(!ES2.Exists("MY_Tournament_Lightweight.txt?tag=Name")){
				StartCoroutine("StartLoading", "TournamentSelection");
			}else{
				if(ES2.Exists("Tournament_Stage_LW.txt?tag=Stage")){
					YourStageInt = ES2.Load<int>("Tournament_Stage_LW.txt?tag=Stage");
				}
				// Tournaments use a limit of 3 instead of 7: stage 2 opens Tournament_Tree, stage
				// 3 deletes the stage save and returns to MainMenu.
				if (YourStageInt >= 3)
				{
					ES2.Delete("Tournament_Stage_LW.txt?tag=Stage");
					StartCoroutine("StartLoading", "MainMenu");
				} else
				{
					StartCoroutine("StartLoading", "Tournament_Tree");
				}
			}
		}
		//Middleweight Tournament
		if(GameModeCheck == "MW_Tournament"){
			if(!ES2.Exists("MY_Tournament_Middleweight.txt?tag=Name")){
				StartCoroutine("StartLoading", "TournamentSelection");
			}else{
				if(ES2.Exists("Tournament_Stage_MW.txt?tag=Stage")){
					YourStageInt = ES2.Load<int>("Tournament_Stage_MW.txt?tag=Stage");
				}
				if (YourStageInt >= 3)
				{
					ES2.Delete("Tournament_Stage_MW.txt?tag=Stage");
					StartCoroutine("StartLoading", "MainMenu");
				} else
				{
					StartCoroutine("StartLoading", "Tournament_Tree");
				}
			}
		}
		//Heavyweight Tournament
		if(GameModeCheck == "HW_Tournament"){
			if(!ES2.Exists("MY_Tournament_Heavyweight.txt?tag=Name")){
				StartCoroutine("StartLoading", "TournamentSelection");
			}else{
				if(ES2.Exists("Tournament_Stage_HW.txt?tag=Stage")){
					YourStageInt = ES2.Load<int>("Tournament_Stage_HW.txt?tag=Stage");
				}
				if (YourStageInt >= 3)
				{
					ES2.Delete("Tournament_Stage_HW.txt?tag=Stage");
					StartCoroutine("StartLoading", "MainMenu");
				} else
				{
					StartCoroutine("StartLoading", "Tournament_Tree");
				}
			}
		}
		//Rumble Tournament
		if(GameModeCheck == "Rumble_Tournament"){
			if(!ES2.Exists("MY_Tournament_Rumble.txt?tag=Name")){
				StartCoroutine("StartLoading", "TournamentSelection");
			}else{
				if(ES2.Exists("Tournament_Stage_Rumble.txt?tag=Stage")){
					YourStageInt = ES2.Load<int>("Tournament_Stage_Rumble.txt?tag=Stage");
				}
				if (YourStageInt >= 3)
				{
					ES2.Delete("Tournament_Stage_Rumble.txt?tag=Stage");
					StartCoroutine("StartLoading", "MainMenu");
				} else
				{
					StartCoroutine("StartLoading", "Tournament_Tree");
				}
			}
		}
		// These run after StartLoading was started; with DelayBool the coroutine is still in its
		// first wait, so the blocker appears before the load begins.
		if(SelectionSceneBool){
			Play2Anims ();
		}
		if(DelayBool){
			UIBlockerGO.SetActive (true);
		}else{
			LoadingScreen.SetActive (true);
		}
	}
	/// <summary>
	/// Same tournament routing as LoadLevel_Challenge, except a missing saved fighter leads to
	/// Tournament_Fighter instead of TournamentSelection; Exit_InGame does not call this method.
	/// </summary>
	public void LoadLevel_Tournament(string GameModeCheck){
		Time.timeScale = 1;

		//Lightweight Tournament
		if(GameModeCheck == "LW_Tournament"){
			if(!ES2.Exists("MY_Tournament_Lightweight.txt?tag=Name")){
				StartCoroutine("StartLoading", "Tournament_Fighter");
			}else{
				if(ES2.Exists("Tournament_Stage_LW.txt?tag=Stage")){
					YourStageInt = ES2.Load<int>("Tournament_Stage_LW.txt?tag=Stage");
				}
				if (YourStageInt >= 3)
				{
					ES2.Delete("Tournament_Stage_LW.txt?tag=Stage");
					StartCoroutine("StartLoading", "MainMenu");
				} else
				{
					StartCoroutine("StartLoading", "Tournament_Tree");
				}
			}
		}
		//Middleweight Tournament
		if(GameModeCheck == "MW_Tournament"){
			if(!ES2.Exists("MY_Tournament_Middleweight.txt?tag=Name")){
				StartCoroutine("StartLoading", "Tournament_Fighter");
			}else{
				if(ES2.Exists("Tournament_Stage_MW.txt?tag=Stage")){
					YourStageInt = ES2.Load<int>("Tournament_Stage_MW.txt?tag=Stage");
				}
				if (YourStageInt >= 3)
				{
					ES2.Delete("Tournament_Stage_MW.txt?tag=Stage");
					StartCoroutine("StartLoading", "MainMenu");
				} else
				{
					StartCoroutine("StartLoading", "Tournament_Tree");
				}
			}
		}
		//Heavyweight Tournament
		if(GameModeCheck == "HW_Tournament"){
			if(!ES2.Exists("MY_Tournament_Heavyweight.txt?tag=Name")){
				StartCoroutine("StartLoading", "Tournament_Fighter");
			}else{
				if(ES2.Exists("Tournament_Stage_HW.txt?tag=Stage")){
					YourStageInt = ES2.Load<int>("Tournament_Stage_HW.txt?tag=Stage");
				}
				if (YourStageInt >= 3)
				{
					ES2.Delete("Tournament_Stage_HW.txt?tag=Stage");
					StartCoroutine("StartLoading", "MainMenu");
				} else
				{
					StartCoroutine("StartLoading", "Tournament_Tree");
				}
			}
		}
		//Rumble Tournament
		if(GameModeCheck == "Rumble_Tournament"){
			if(!ES2.Exists("MY_Tournament_Rumble.txt?tag=Name")){
				StartCoroutine("StartLoading", "Tournament_Fighter");
			}else{
				if(ES2.Exists("Tournament_Stage_Rumble.txt?tag=Stage")){
					YourStageInt = ES2.Load<int>("Tournament_Stage_Rumble.txt?tag=Stage");
				}
				if (YourStageInt >= 3)
				{
					ES2.Delete("Tournament_Stage_Rumble.txt?tag=Stage");
					StartCoroutine("StartLoading", "MainMenu");
				} else
				{
					StartCoroutine("StartLoading", "Tournament_Tree");
				}
			}
		}
		if(SelectionSceneBool){
			Play2Anims ();
		}
		if(DelayBool){
			UIBlockerGO.SetActive (true);
		}else{
			LoadingScreen.SetActive (true);
		}
	}
	public void Exit_InGame(){
		Time.timeScale = 1;
		// Reads the mode written by SaveGameMode. Separate ifs are used, and Career matches twice:
		// it starts the Career load here and later passes through LoadLevel_Challenge, which has
		// no Career branch.
		string GameMode = ES2.Load<string>("Current_GameMode.txt?tag=Name");
		if(GameMode == "Career"){
			StartCoroutine("StartLoading", "Career");
		}
		if(GameMode == "QuickFight"){
			StartCoroutine("StartLoading", "CharacterScene");
		}
		if(GameMode == "Multiplayer"){
			StartCoroutine("StartLoading", "Multiplayer");
			// Leaving counts as a loss: MultiplayerLooses rises by one and StageCounterMultiplayer
			// falls by one, both through ObscuredPrefs; for example 3 losses become 4 and a
			// counter of 0 becomes -1.
			if(!DoNotCalcLooseBool){
				int LoosesInt = CodeStage.AntiCheat.ObscuredTypes.ObscuredPrefs.GetInt("MultiplayerLooses", 0);
				LoosesInt += 1;
				CodeStage.AntiCheat.ObscuredTypes.ObscuredPrefs.SetInt ("MultiplayerLooses", LoosesInt);
				int StageCounterInt = CodeStage.AntiCheat.ObscuredTypes.ObscuredPrefs.GetInt("StageCounterMultiplayer", 0);
				StageCounterInt -= 1;
				CodeStage.AntiCheat.ObscuredTypes.ObscuredPrefs.SetInt ("StageCounterMultiplayer", StageCounterInt);
			}
		}
		if(GameMode == "LW_Challenge"){
			LoadLevel_Challenge(GameMode);
		}
		if(GameMode == "MW_Challenge"){
			LoadLevel_Challenge(GameMode);
		}
		if(GameMode == "HW_Challenge"){
			LoadLevel_Challenge(GameMode);
		}
		if(GameMode == "Rumble_Challenge"){
			LoadLevel_Challenge(GameMode);
		}
		Debug.Log (GameMode);
		// Tournament modes also go through LoadLevel_Challenge, so here a missing saved fighter
		// leads to TournamentSelection.
		if(GameMode == "LW_Tournament"){
			LoadLevel_Challenge(GameMode);
		}
		if(GameMode == "MW_Tournament"){
			LoadLevel_Challenge(GameMode);
		}
		if(GameMode == "HW_Tournament"){
			LoadLevel_Challenge(GameMode);
		}
		if(GameMode == "Rumble_Tournament"){
			LoadLevel_Challenge(GameMode);
		}
		if(GameMode == "Career"){
			LoadLevel_Challenge(GameMode);
		}
		// Runs for every mode; for challenge and tournament modes these steps already ran inside
		// LoadLevel_Challenge and run a second time here.
		if(SelectionSceneBool){
			Play2Anims ();
		}
		if(DelayBool){
			UIBlockerGO.SetActive (true);
		}else{
			LoadingScreen.SetActive (true);
		}
	}
	/// <summary>
	/// Stores the mode string that Exit_InGame later reads from Current_GameMode.txt.
	/// </summary>
	public void SaveGameMode(string GameModeS){
		ES2.Save(GameModeS, "Current_GameMode.txt?tag=Name");
	}
}

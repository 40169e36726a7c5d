// The main menu's jobs, through the host's MainMenu (the ads through the Career scene,
// where the boosts and the training are), driven by the calls its UI makes.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using CodeStage.AntiCheat.ObscuredTypes;
using UnityEngine;
using UnityEngine.Purchasing;
using UnityEngine.UI;
using Xunit;

/// <summary>
/// Each test starts with its own data folder and a freshly reset engine from GameTest, boots the
/// menu or another scene, drives it through the same calls its buttons make, and then checks
/// ObscuredPrefs, the ES2 save files, the on-screen texts and which scene is active.
/// </summary>
public class MainMenuTests : GameTest {
	/// <summary>
	/// The two frames let the menu's start-up run before a test reads any prefs, saves or texts.
	/// </summary>
	static void Menu () { Boot ("MainMenu"); Frames (2); }
	static string Text (string obj) { return Obj (obj).GetComponent<Text> ().text; }
	/// <summary>
	/// Snapshots every file in the ES2 folder, keyed by full path with its text. If two snapshots
	/// are equal, a start rewrote no save with different content. The folder must already exist,
	/// which the first menu start ensures.
	/// </summary>
	Dictionary<string, string> Saves () {
		return Directory.GetFiles (Path.Combine (Data, "ES2")).ToDictionary (f => f, File.ReadAllText);
	}

	// IAPManager keeps its store in static fields for the whole process; clearing them stands for a
	// fresh process, so the store is initialized by this test's MainMenu.
	static FieldInfo StoreField (string name) { return typeof (IAPManager).GetField (name, BindingFlags.NonPublic | BindingFlags.Static); }
	/// <summary>
	/// Call this before Menu so the MainMenu under test builds the store. Without it,
	/// StoreGrantsOnlyApprovedPurchases would read a controller that an earlier test left in the
	/// static fields.
	/// </summary>
	static void FreshStore () {
		StoreField ("m_StoreController").SetValue (null, null);
		StoreField ("m_StoreExtensionProvider").SetValue (null, null);
	}

	[Fact]
	public void FirstLaunchWritesTheDefaultsOnce () {
		ObscuredPrefs.SetInt ("Coins", 40);
		Menu ();
		Assert.Equal ("Alex", ObscuredPrefs.GetString ("Player1"));
		Assert.Equal ("HoshinoGeneric", ObscuredPrefs.GetString ("Player2"));
		Assert.Equal (2540, ObscuredPrefs.GetInt ("Silver"));
		Assert.Equal (100, ObscuredPrefs.GetInt ("Gold"));
		Assert.Equal ("100", Text ("Gold"));
		// All six last-opponent stage keys start at -1 after the first launch.
		foreach (string k in new[] { "LW", "MW", "HW", "LW_Tournament", "MW_Tournament", "HW_Tournament" })
			Assert.Equal (-1, ObscuredPrefs.GetInt ("My_Last_Opponent_Stage_" + k));
		Assert.Equal ("Career", PlayerPrefs.GetString ("MenuScene"));
		Assert.Equal ("My_LW_Fighter", ObscuredPrefs.GetString ("Current_Career_Fighter"));
		Assert.Equal ("Lightweight", ES2.Load<string> ("My_LW_Fighter.txt?tag=Surname"));
		Assert.Equal (6, ES2.Load<int> ("My_LW_Fighter.txt?tag=ColorEnum"));
		Assert.Equal ("My_LW_Fighter", ES2.Load<string> ("ALL_MY_FIGHTERS.txt?tag=My_LW_Fighter"));
		Assert.Equal ("My_Multiplayer_Fighter", ES2.Load<string> ("ALL_MY_FIGHTERS.txt?tag=My_Multiplayer_Fighter"));
		// Hair, gloves and skin for the multiplayer fighter are picked at random, so only their
		// membership in the host's lists or the Skin1 to Skin10 pattern is checked.
		Assert.Contains (ES2.Load<string> ("My_Multiplayer_Fighter.txt?tag=Hair_Name"), Host.Prefabs.Hairs);
		Assert.Contains (ES2.Load<string> ("My_Multiplayer_Fighter.txt?tag=Gloves_Name"), Host.Prefabs.Gloves);
		Assert.Matches ("^Skin([1-9]|10)$", ES2.Load<string> ("My_Multiplayer_Fighter.txt?tag=Skin_Name"));
		// A second start (the player has spent gold and picked another fighter) changes nothing.
		ObscuredPrefs.SetInt ("Gold", 30);
		ObscuredPrefs.SetString ("Player1", "Floyd");
		// Taken before the second start, so the equality check below covers every ES2 file: its
		// name, its count and its text.
		Dictionary<string, string> saves = Saves ();
		Menu ();
		Assert.Equal (30, ObscuredPrefs.GetInt ("Gold"));
		Assert.Equal ("Floyd", ObscuredPrefs.GetString ("Player1"));
		Assert.Equal (saves, Saves ());
		NoExceptions ();
	}

	[Fact]
	public void LoadLevelRecordsTheMenuAndTheBackButtonReturnsThere () {
		Menu ();
		// LoadLevelFunc stores the scene it leaves in MenuScene before loading, so leaving
		// MainMenu for Career records MainMenu.
		Do ("call LoadLevel LoadLevel.LoadLevelFunc Career");
		Assert.Equal ("Career", Engine.ActiveScene);
		Assert.Equal ("MainMenu", PlayerPrefs.GetString ("MenuScene"));
		Do ("call LoadLevel LoadLevel.LoadLevelFunc Customization");
		Assert.Equal ("Career", PlayerPrefs.GetString ("MenuScene"));
		// The Back button's argument (MainMenu) is not where it goes: it returns to the recorded
		// MenuScene, which is Career.
		Do ("call Back LoadLevel.LoadLevelFunc MainMenu");
		Assert.Equal ("Career", Engine.ActiveScene);
		// The scene command loads without recording anything. The MovesShop press then records
		// MainMenu, so Back returns there even though its argument is Career.
		Do ("scene MainMenu");
		Do ("call LoadLevel LoadLevel.LoadLevelFunc MovesShop");
		Do ("call Back LoadLevel.LoadLevelFunc Career");
		Assert.Equal ("MainMenu", Engine.ActiveScene);
		NoExceptions ();
	}

	[Fact]
	public void ModeButtonsAnimateFromTheirOwnStartAndAPressPlaysThePressThenLoads () {
		// Boot without the extra frames, so the buttons' staggered starts can be timed. At 0.3 s
		// only the career button animates, and by 0.55 s the customisation button has started too.
		Boot ("MainMenu");
		Run (0.3f);
		Animator career = Obj ("CareerBtn").GetComponent<Animator> (), custom = Obj ("CustomizationBtn").GetComponent<Animator> ();
		Assert.True (career.enabled && !custom.enabled);
		Run (0.25f);
		Assert.True (custom.enabled);
		// The click plays the press animation at once, but the scene only changes on the next
		// frame.
		Obj ("CustomizationBtn").GetComponent<Button> ().onClick.Invoke ();
		Assert.True (custom.GetCurrentAnimatorStateInfo (0).IsName ("ButtonPressingAnim"));
		Frames (1);
		Assert.Equal ("Customization", Engine.ActiveScene);
		NoExceptions ();
	}

	[Fact]
	public void BackWithNoMenuSavedGoesToTheMainMenu () {
		// Straight into the customisation (as the end of the first tutorial goes), before any menu.
		Boot ("Customization");
		Frames (2);
		// MenuScene was never written in this data folder, so Back falls back to MainMenu, and the
		// menu's first-launch defaults run there.
		Do ("call Back LoadLevel.LoadLevelFunc Career");
		Assert.Equal ("MainMenu", Engine.ActiveScene);
		Assert.Equal (1, ObscuredPrefs.GetInt ("VeryFirstTime"));   // the first-launch defaults, made there
		Assert.Equal (100, ObscuredPrefs.GetInt ("Gold"));
		NoExceptions ();
	}

	[Fact]
	public void ChallengeAndTournamentButtonsOpenSelectionTreeOrMenu () {
		Menu ();
		// With no fighter saved for the mode, a challenge goes to fighter selection.
		Do ("call LoadLevel LoadLevel.LoadLevel_Challenge LW_Challenge");
		Assert.Equal ("Ch_Fighter_Selection", Engine.ActiveScene);
		Do ("scene MainMenu");
		Do ("call LoadLevel LoadLevel.LoadLevel_Tournament LW_Tournament");
		Assert.Equal ("Tournament_Fighter", Engine.ActiveScene);
		Do ("scene MainMenu");
		// Given a tournament mode name, LoadLevel_Challenge opens TournamentSelection rather than
		// a challenge scene.
		Do ("call LoadLevel LoadLevel.LoadLevel_Challenge LW_Tournament");
		Assert.Equal ("TournamentSelection", Engine.ActiveScene);
		// A fighter saved for the mode: the tree while stages remain, the menu once the ladder is done.
		ES2.Save ("My_LW_Fighter", "MY_Challange_Lightweight.txt?tag=Name");
		ES2.Save (3, "Challenge_Stage_LW.txt?tag=Stage");
		Do ("scene MainMenu");
		Do ("call LoadLevel LoadLevel.SaveGameMode LW_Challenge");
		Do ("call LoadLevel LoadLevel.LoadLevel_Challenge LW_Challenge");
		Assert.Equal ("Ch_Tree", Engine.ActiveScene);
		// At stage 7 the ladder is finished. The press reloads MainMenu and deletes the stage key,
		// so the next run starts afresh.
		ES2.Save (7, "Challenge_Stage_LW.txt?tag=Stage");
		Do ("scene MainMenu");
		// The active scene is MainMenu both before and after, so only the count of scene log lines
		// shows that a reload happened.
		int menus = LogCount ("[scene] MainMenu");
		Do ("call LoadLevel LoadLevel.LoadLevel_Challenge LW_Challenge");
		Assert.Equal (menus + 1, LogCount ("[scene] MainMenu"));
		Assert.False (ES2.Exists ("Challenge_Stage_LW.txt?tag=Stage"));
		NoExceptions ();
	}

	// The fight of the saved mode, at its end: the win camera shows the board with its exit button.
	static void ExitFight () {
		Do ("scene MMA_GameScene");
		Obj ("WinCamera2").SetActive (true);
		Do ("call Exit LoadLevel.Exit_InGame");
	}

	[Fact]
	public void ExitFromAFightReturnsToTheModeAndCountsAMultiplayerLoss () {
		Menu ();
		Do ("call LoadLevel LoadLevel.SaveGameMode QuickFight");
		ExitFight ();
		Assert.Equal ("CharacterScene", Engine.ActiveScene);
		Assert.Equal (0, ObscuredPrefs.GetInt ("MultiplayerLooses"));
		ObscuredPrefs.SetInt ("StageCounterMultiplayer", 4);
		Do ("call LoadLevel LoadLevel.SaveGameMode Multiplayer");
		// Leaving a multiplayer fight through the exit counts as a loss and takes one off the
		// stage counter, so 4 becomes 3. A quick fight changes neither.
		ExitFight ();
		Assert.Equal ("Multiplayer", Engine.ActiveScene);
		Assert.Equal (1, ObscuredPrefs.GetInt ("MultiplayerLooses"));
		Assert.Equal (3, ObscuredPrefs.GetInt ("StageCounterMultiplayer"));
	}

	[Fact]
	public void SignInAtStartShowsTheAvatarAndOpensMultiplayer () {
		Menu ();
		// Execute rather than Do, so no frames pass and the connect border can be seen before
		// Start's sign-in. Not yet signed in, the press stays on MainMenu.
		Host.Commands.Execute ("call LoadLevel LoadLevel.LoadLevelFunc_Multiplayer Multiplayer");
		Assert.True (Obj ("PleaseConnectBorder").activeSelf);
		Run (1f);   // Start's LoginDelay
		Assert.True (Social.localUser.authenticated);
		Assert.True (Obj ("PlayerAvatar").activeSelf);
		Assert.True (Comp<LoadLevel> ().Connected_Bool);
		Assert.Equal ("Player local-device-0001", ES2.Load<string> ("My_Multiplayer_Fighter.txt?tag=GooglePlayName"));
		Assert.Equal ("MainMenu", Engine.ActiveScene);
		// Once signed in, the same press opens Multiplayer and records MainMenu as the scene to go
		// back to.
		Do ("call LoadLevel LoadLevel.LoadLevelFunc_Multiplayer Multiplayer");
		Assert.Equal ("Multiplayer", Engine.ActiveScene);
		Assert.Equal ("MainMenu", PlayerPrefs.GetString ("MenuScene"));
	}

	[Fact]
	public void AchievementsAreReportedOnceAndMarked () {
		// Career stage 100 earns the 20- and 40-stage achievements but not the 60. Together with
		// the tournament flag and 25 wins, exactly five ids are reported, in the order listed
		// below.
		ES2.Save (100, "My_LW_FighterCareer.txt?tag=CareerStage");
		ObscuredPrefs.SetInt ("Complete_Tournamnet_LW", 1);
		ObscuredPrefs.SetInt ("MultiplayerWins", 25);
		Menu ();
		Run (1f);
		Do ("call MainMenu MainGui.ShowAchivements");
		string[] earned = { GPGSIds.achievement_light_weight_challenge_20_stages, GPGSIds.achievement_light_weight_challenge_40_stages,
			GPGSIds.achievement_light_weight_tournament, GPGSIds.achievement_multiplayer_wins_10, GPGSIds.achievement_multiplayer_wins_25 };
		Assert.Equal (earned, Social.ReportedProgress.Select (p => p.Key));
		foreach (string id in earned) Assert.Equal (1, ObscuredPrefs.GetInt (id));
		Assert.Equal (0, ObscuredPrefs.GetInt (GPGSIds.achievement_light_weight_challenge_60_stages));
		// On a reloaded menu the marked achievements are not reported again (the count stays 5),
		// but the achievements screen is still opened.
		Do ("scene MainMenu");
		Run (0.5f);
		Do ("call MainMenu MainGui.ShowAchivements");
		Assert.Equal (5, Social.ReportedProgress.Count);
		Assert.Equal (2, LogCount ("[social] achievements UI shown"));
	}

	[Fact]
	public void LeaderboardScoresScaleByTheDayCycles () {
		ObscuredPrefs.SetInt ("MultiplayerWins", 6);
		ObscuredPrefs.SetInt ("MultiplayerLooses", 2);
		ObscuredPrefs.SetInt ("MultiplayerEvent_diffuculty", 3);
		ObscuredPrefs.SetInt ("MultiplayerEvent_Started", 2);
		Menu ();
		Run (1f);
		Do ("call MainMenu MainGui.ShowLeaderBoard");
		// 75 % of 6 wins: (75 * 6) / 2 = 225, and 6 * 25 = 150, each times 3 / 2.
		Assert.Equal (new long[] { 6, 337, 225 }, Social.ReportedScores.Select (s => s.Value));
		// The raw win count goes to one board, and both scaled scores go to another. The ids are
		// compared as they stand.
		Assert.Equal (new[] { "CgkIufiHweIGEAIQEg", "CgkIufiHweIGEAIQEA", "CgkIufiHweIGEAIQEA" }, Social.ReportedScores.Select (s => s.Key));
		// 1 / 4 scales the scores down instead of zeroing them.
		ObscuredPrefs.SetInt ("MultiplayerEvent_diffuculty", 1);
		ObscuredPrefs.SetInt ("MultiplayerEvent_Started", 4);
		Do ("call MainMenu MainGui.ShowLeaderBoard");
		// ReportedScores keeps earlier reports, hence Skip(3). Scaled by 1/4: 225 / 4 = 56.25
		// becomes 56, and 150 / 4 = 37.5 becomes 37, truncated.
		Assert.Equal (new long[] { 6, 56, 37 }, Social.ReportedScores.Skip (3).Select (s => s.Value));
	}

	[Fact]
	public void StoreGrantsOnlyApprovedPurchases () {
		FreshStore ();
		Menu ();
		var store = (IStoreController)StoreField ("m_StoreController").GetValue (null);
		// Reads the public SKU1 to SKU27 fields by reflection. Every one must be registered with
		// the store and no two may be equal.
		string[] skus = Enumerable.Range (1, 27).Select (i => (string)typeof (IAPManager).GetField ("SKU" + i).GetValue (null)).ToArray ();
		Assert.All (skus, id => Assert.NotNull (store.products.WithID (id)));
		Assert.Equal (27, skus.Distinct ().Count ());
		// Unpaid (the billing answer unless approved), and an SKU the store does not sell.
		Do ("call MainMenu IAPManager.BuyConsumable gold500");
		Assert.Equal (1, LogCount ("OnPurchaseFailed: FAIL. Product: 'gold500'"));
		Do ("call MainMenu IAPManager.BuyConsumable gold999");
		Assert.Equal (1, LogCount ("BuyProductID: FAIL. Not purchasing product"));
		Assert.Equal (100, ObscuredPrefs.GetInt ("Gold"));
		Assert.False (ES2.Exists ("ALL_MY_FIGHTERS.txt?tag=BrunoGeneric"));
		// Paid: gold (the menu reloads), then a fighter on the reloaded menu, then the ad removal.
		TestStore.Approve ("gold1500");
		// Approved: gold goes from 100 to 1500 + 100 = 1600, and the reloaded menu's Gold text
		// shows it.
		Do ("call MainMenu IAPManager.BuyConsumable gold1500");
		Assert.Equal (1600, ObscuredPrefs.GetInt ("Gold"));
		Assert.Equal ("1600", Text ("Gold"));
		// FighterToPurchase chooses which fighter the fighter599 purchase grants. The purchase
		// then writes that fighter's saves, with Power at 170, and sets PurchasedFighter.
		Do ("call MainMenu IAPManager.FighterToPurchase BrunoGeneric");
		TestStore.Approve ("fighter599");
		Do ("call MainMenu IAPManager.BuyConsumable fighter599");
		Assert.Equal ("BrunoGeneric", ES2.Load<string> ("ALL_MY_FIGHTERS.txt?tag=BrunoGeneric"));
		Assert.Equal (170f, ES2.Load<float> ("BrunoGeneric.txt?tag=Power"));
		Assert.Equal (1, ObscuredPrefs.GetInt ("PurchasedFighter"));
		Assert.True (Obj ("AdBanner").activeSelf);
		TestStore.Approve ("addfree");
		// NoCommercial hides both the banner and the remove-ads button, which were still shown
		// after the other purchases.
		Do ("call MainMenu IAPManager.BuyConsumable addfree");
		Assert.Equal (1, ObscuredPrefs.GetInt ("NoCommercial"));
		Assert.False (Obj ("AdBanner").activeSelf);
		Assert.False (Obj ("RemoveAdsBtn").activeSelf);
		NoExceptions ();
	}

	[Fact]
	public void RewardVideoAddsFiveBoostsOnlyWhenAnAdIsLoaded () {
		Menu ();
		// The AdManager lives in the Career scene, so the test goes there before pressing.
		Do ("call LoadLevel LoadLevel.LoadLevelFunc Career");
		// With false the video plays as a reward: one interstitial shown and five boosts added,
		// from 0 to 5.
		Do ("call AdManager AdManager.ShowUnityVideo false");
		Assert.Equal (1, LogCount ("[ad] interstitial"));
		Assert.Equal (5, ObscuredPrefs.GetInt ("Boosts"));
		Assert.Equal ("5", Text ("Boosts"));
		// The shown ad is gone until the next load (1.25 s after it): this press only loads one.
		Do ("call AdManager AdManager.ShowUnityVideo false");
		Assert.Equal (1, LogCount ("[ad] interstitial"));
		Assert.Equal (5, ObscuredPrefs.GetInt ("Boosts"));
		Do ("call AdManager AdManager.ShowUnityVideo false");
		Assert.Equal (2, LogCount ("[ad] interstitial"));
		Assert.Equal (10, ObscuredPrefs.GetInt ("Boosts"));
		NoExceptions ();
	}

	[Fact]
	public void BoostButtonAsksWhenNoneAndTrainingVideosRepeatOrBuyATicket () {
		Menu ();
		Do ("call LoadLevel LoadLevel.LoadLevelFunc Career");
		// With true and no boosts owned, the boost button opens AskBoostBorder instead of showing
		// an ad.
		Do ("call AdManager AdManager.ShowUnityVideo true");
		Assert.True (Obj ("AskBoostBorder").activeSelf);
		GameObject border = Comp<TrainingPoints> ().Training_Border_GO;
		// The training video repeats the training (no ticket needed, no boosts).
		Do ("call TrainingAdManager AdManager.ShowUnityVideo false");
		Assert.True (border.activeSelf);
		Assert.Equal (0, ObscuredPrefs.GetInt ("Boosts"));
		// The ticket video adds a ticket, and the training it starts spends it.
		border.SetActive (false);
		Do ("call TrainingAdManager AdManager.Show_Tickets_Training");
		Assert.True (border.activeSelf);
		Assert.Equal (0, ObscuredPrefs.GetInt ("TrainingTickets"));
		NoExceptions ();
	}

	[Fact]
	public void LikeLinkPaysGoldOnceAndTheRateBannerHidesAfterRating () {
		Menu ();
		// The like link is logged and pays 200 gold once, from 100 to 300. It updates both gold
		// texts and hides its own button.
		Do ("call LikeBtn OpenUrl.OpenURL_Func https://example.org/like");
		Assert.Equal (1, LogCount ("[OpenURL] https://example.org/like"));
		Assert.Equal (300, ObscuredPrefs.GetInt ("Gold"));
		Assert.Equal ("300", Text ("Gold"));
		Assert.Equal ("300", Text ("StoreGold"));
		Assert.False (Obj ("LikeBtn").activeSelf);
		// Rating sets RateIt but pays nothing, and after a reload both the like button and the
		// rate banner stay hidden.
		Do ("call RateBtn OpenUrl.OpenURL_Func https://example.org/rate");
		Assert.Equal (1, ObscuredPrefs.GetInt ("RateIt"));
		Assert.Equal (300, ObscuredPrefs.GetInt ("Gold"));
		Do ("scene MainMenu");
		Assert.False (Obj ("LikeBtn").activeSelf);
		Assert.False (Obj ("RateBanner").activeSelf);
	}

	[Fact]
	public void OfflineShowsTheGateAgainWhenTheAppResumes () {
		Menu ();
		// GameTest clears GAME_SERVER, so the menu's online check fails. It locks the online
		// parts, shows the border, sets OfflineBool and keeps the ad banner.
		Assert.True (Obj ("OfflineLock").activeSelf);
		Assert.True (Obj ("NoConnectionBorder").activeSelf);
		Assert.True (Comp<LoadLevel> ().OfflineBool);
		Assert.True (Obj ("AdBanner").activeSelf);
		// The player closes the border; the engine's OnApplicationPause(false) on resume checks again.
		Do ("call CloseBorder ShowGameObject.Show");
		Assert.False (Obj ("NoConnectionBorder").activeSelf);
		Do ("call MainMenu CheckOnline.OnApplicationPause false");
		Assert.True (Obj ("NoConnectionBorder").activeSelf);
	}

	[Fact]
	public void OnlineOrAdFreeTheGateAndTheAdUIStayHidden () {
		StartServer ();
		Menu ();
		Assert.False (Obj ("OfflineLock").activeSelf);
		Assert.False (Obj ("NoConnectionBorder").activeSelf);
		Assert.False (Comp<LoadLevel> ().OfflineBool);
		Assert.True (Obj ("RemoveAdsBtn").activeSelf);
		Environment.SetEnvironmentVariable ("GAME_SERVER", null);
		// With NoCommercial set, the remove-ads button and the banner both stay hidden on the next
		// start.
		ObscuredPrefs.SetInt ("NoCommercial", 1);
		Menu ();
		Assert.False (Obj ("NoConnectionBorder").activeSelf);
		Assert.False (Obj ("RemoveAdsBtn").activeSelf);
		Assert.False (Obj ("AdBanner").activeSelf);
	}

	[Fact]
	public void LoadingScreenShowsTheNextTip () {
		Menu ();
		Assert.Equal ("If the fight is too hard remember to use boost before entering the ring.", TipOnLoading ());
		Assert.Equal ("Keep an eye on your stamina, don't get too tired or you will not be able to Punch.", TipOnLoading ());
		// Each loading screen moves the Tips counter on by one, so two loads leave it at 2.
		Assert.Equal (2, ObscuredPrefs.GetInt ("Tips"));
		// After the last tip (16) the first one comes again.
		ObscuredPrefs.SetInt ("Tips", 16);
		Assert.Equal ("Don't Forget to Block!", TipOnLoading ());
	}
	// The tip that the menu's loading screen shows when a menu button opens the career.
	static string TipOnLoading () {
		Do ("scene MainMenu");
		// The Text is fetched before the press, because once Career is loaded Obj would search the
		// new scene. The returned text is the one the loading screen set.
		Text tip = Obj ("Tip").GetComponent<Text> ();
		Do ("call LoadLevel LoadLevel.LoadLevelFunc Career");
		return tip.text;
	}

	[Fact]
	public void CountryCodesMapToTheirNames () {
		Menu ();
		Do ("scene CharacterScene");
		// CountryStrings is found in CharacterScene.
		CountryStrings c = Comp<CountryStrings> ();
		var names = new Dictionary<string, string> { { "GD", "Grenada" }, { "AS", "American Samoa" }, { "AO", "Angola" }, { "AQ", "Antarctica" }, { "DE", "Germany" } };
		foreach (var n in names) {
			Do ("call Selection CountryStrings.GiveMeCountrySting " + n.Key);
			Assert.Equal (n.Value, c.CountryString);
		}
		// An unknown (or lower-case) code leaves the last name.
		Do ("call Selection CountryStrings.GiveMeCountrySting de");
		Assert.Equal ("Germany", c.CountryString);
	}

	[Fact]
	public void SoundSettingIsAppliedWhenTheMenuStarts () {
		ObscuredPrefs.SetInt ("SoundSetting", 1);
		Menu ();
		// SoundSetting 1 mutes the listener (volume 0) and 0 restores full volume. It is applied
		// on every menu start, including the scene reload below.
		Assert.Equal (0f, AudioListener.volume);
		ObscuredPrefs.SetInt ("SoundSetting", 0);
		Do ("scene MainMenu");
		Assert.Equal (1f, AudioListener.volume);
	}

	[Fact]
	public void DebugConsoleShowsTheLogUntilToggled () {
		Boot ("DebugConsole");
		Frames (1);
		Do ("scene MainMenu");
		// The console booted first is still present after MainMenu loads and shows the menu's log
		// output.
		Assert.Contains (Host.Commands.Screen (), l => l.StartsWith ("[gui] ") && l.Contains ("Output: </color>YEH CREATED MULTIPLAYER FIGHTER"));
		Assert.Contains ("[gui button] Toggle Debug", Host.Commands.Screen ());
		Do ("gui Toggle Debug");
		Assert.DoesNotContain (Host.Commands.Screen (), l => l.StartsWith ("[gui] "));
		Do ("gui Toggle Debug");
		// Toggling again brings the output back as a single gui line.
		Assert.Single (Host.Commands.Screen (), l => l.StartsWith ("[gui] "));
	}

	[Fact]
	public void ResetSavesSceneWipesEveryKeyAndFile () {
		Menu ();
		Assert.True (ES2.Exists ("My_LW_Fighter.txt"));
		// Loading the ResetSaves scene alone deletes the ES2 files. Prefs then read back as their
		// defaults: 0 for Gold, and Player1 no longer holds a fighter name.
		Do ("scene ResetSaves");
		Assert.False (ES2.Exists ("My_LW_Fighter.txt"));
		Assert.Equal (0, ObscuredPrefs.GetInt ("Gold"));
		Assert.Equal ("", ObscuredPrefs.GetString ("Player1"));
	}
}

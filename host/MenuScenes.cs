// The menu scenes. Each builder makes the objects the scripts expect on the same object
// (GetComponent) or find through fields the fill helper cannot guess (prefab-backed models,
// objects with a given component, lists that are indexed); the fill helper does the rest.
using System;
using UnityEngine;
using UnityEngine.UI;

namespace Host {
	static class MenuScenes {
		public static void Register () {
			Game.Scene ("MainMenu", MainMenu);
			Game.Scene ("Career", Career);
			Game.Scene ("CareerFight", CareerFight);
			Game.Scene ("Customization", Customization);
			Game.Scene ("MovesShop", MovesShop);
			Game.Scene ("CharacterScene", () => Unlock (Selection (false)));
			Game.Scene ("MultiPlayerSelection", () => Selection (true));
			foreach (string s in new[] { "Ch_Selection", "Ch_Fighter_Selection", "TournamentSelection", "Tournament_Fighter" })
				Game.Scene (s, ChallengePicker);
			Game.Scene ("Ch_Tree", Ladder);
			Game.Scene ("Tournament_Tree", Ladder);
			Game.Scene ("Ch_Show_Fighter", ShowFighter);
			Game.Scene ("TournamentShow", ShowFighter);
			Game.Scene ("Multiplayer", Multiplayer);
			Game.Scene ("EmptyScene", () => B.Obj ("Loader", typeof (ContinuenExtScene)));
			// Tools of their own, which no normal start reaches: the debug console (it stays over
			// the scenes loaded after it) and the save reset (it wipes all saves at its Start).
			Game.Scene ("DebugConsole", () => B.Obj ("DebugConsoleController", typeof (PrirevexDebugConsole)));
			Game.Scene ("ResetSaves", () => B.Obj ("ResetSaves", typeof (Reset_ES2)));
		}

		// The scene's loader object: LoadLevel (with the AudioSource its animations play on), and,
		// except in the main menu, the back button (a LoadLevel with BackBtn: to the menu it came from).
		static LoadLevel Loader (bool back = true) {
			LoadLevel load = B.Obj ("LoadLevel", typeof (AudioSource), typeof (LoadLevel)).GetComponent<LoadLevel> ();
			if (back) B.Obj ("Back", typeof (Button), typeof (AudioSource), typeof (LoadLevel)).GetComponent<LoadLevel> ().BackBtn = true;
			return load;
		}

		// The currency displays (a Text each, as their scripts expect).
		static GameObject Hud<T> (string name) where T : Component {
			GameObject canvas = GameObject.Find ("Hud") ?? B.Obj ("Hud", typeof (Canvas));
			return B.Child (canvas, name, typeof (Text), typeof (T));
		}

		// A model holder: the scripts put the fighter's model under it and rebind its Animator.
		static GameObject Holder (string name) { return B.Obj (name, typeof (Animator)); }

		// A model holder with a fighter model in it (as the scene's preview stand holds one).
		static GameObject Stand (string name, string mesh = "Base") {
			GameObject holder = Holder (name);
			UnityEngine.Object.Instantiate (Resources.Load<GameObject> ("PrefabMeshes/" + mesh)).transform.SetParent (holder.transform, false);
			return holder;
		}

		static GameObject Prefab (string path) { return Resources.Load<GameObject> (path); }

		// The boost counter (Boosts on a Text) with its animated button.
		static GameObject BoostsObj () {
			GameObject boosts = B.Obj ("Boosts", typeof (Text), typeof (AudioSource), typeof (PlaySingleAudio), typeof (Boosts));
			Boosts b = boosts.GetComponent<Boosts> ();
			b.BoostBtnGO = B.Obj ("BoostBtn", typeof (Image), typeof (Button), typeof (Animator));
			// Hidden borders (a point is spent only while the unlock border is hidden), the flash and the sequence a spent point plays.
			b.UnlockBorder_GO = B.Off (B.Obj ("BoostLocked"));
			b.InfoBorder = B.Off (B.Obj ("BoostInfo"));
			b.Boost_Flash_Light_GO = B.Off (B.Obj ("BoostFlash", typeof (Animator)));
			b.UI_SequenceGO = Sequence (null, "BoostSpentSequence");
			return boosts;
		}

		// The fighter's stat texts (fields Player1Power...), shared with Boosts, which rewrites them with the boosts applied.
		static void StatTexts (object target, GameObject boosts) {
			GameObject panel = B.Obj ("Player1Stats");
			foreach (string s in new[] { "Power", "Health", "Speed", "Stamina", "Defence", "TotalStrength" }) {
				Text t = B.Txt (panel, s);
				B.Set (target, "Player1" + s, t);
				B.Set (boosts.GetComponent<Boosts> (), s + "_Text", t);
			}
		}
		static GameObject Camera () { return B.Obj ("Main Camera", typeof (Camera)); }

		static void MainMenu () {
			LoadLevel load = Loader (false);
			GameObject ui = B.Obj ("Menu", typeof (Canvas));
			// The loading screen shows the next game tip each time it opens.
			load.LoadingScreen = B.Off (B.Child (ui, "LoadingScreen", typeof (Image)));
			B.Child (load.LoadingScreen, "Tip", typeof (Text), typeof (RandomGameTips));
			load.PleaseConnectToGoogleplayBorder = B.Off (B.Child (ui, "PleaseConnectBorder", typeof (Image)));
			B.Txt (load.PleaseConnectToGoogleplayBorder, "Message", "Sign in to play online");
			GameObject menu = B.Obj ("MainMenu", typeof (MainGui), typeof (CreateNewPlayer), typeof (UploadDB), typeof (IAPManager), typeof (CheckOnline), typeof (Sound_ON_OFF));
			MainGui gui = menu.GetComponent<MainGui> ();
			gui.LoadLeveGO = load.gameObject;
			gui.G_Play_Image = B.Off (B.Child (ui, "PlayerAvatar", typeof (Image))).GetComponent<Image> ();
			CreateNewPlayer create = menu.GetComponent<CreateNewPlayer> ();
			create.Multiplayer = Prefab ("Fighters/My_Multiplayer_Fighter");
			GameObject gold = Hud<GlobalGoldScript> ("Gold");
			create.GoldText = gold.GetComponent<Text> ();
			create.SilverText_global = Hud<GlobalExpScript> ("Silver").GetComponent<Text> ();
			// Offline: the lock over the online parts and the no-connection border.
			CheckOnline online = menu.GetComponent<CheckOnline> ();
			online.LoadLevelGO = load.gameObject;
			online.loadlevelscript = load;
			online.OfflineGO = new[] { B.Off (B.Child (ui, "OfflineLock", typeof (Image))) };
			online.NoInternetBorderGO = B.Off (B.Child (ui, "NoConnectionBorder", typeof (Image)));
			B.Txt (online.NoInternetBorderGO, "Message", "No internet connection");
			B.Child (online.NoInternetBorderGO, "CloseBorder", typeof (Button), typeof (ShowGameObject)).GetComponent<ShowGameObject> ().HideGameObjectsGO = new[] { online.NoInternetBorderGO };
			// The ad UI, hidden once the ads are bought off.
			IAPManager iap = menu.GetComponent<IAPManager> ();
			iap.AddFreeBtnGO = B.Child (ui, "RemoveAdsBtn", typeof (Image), typeof (Button), typeof (CheckIfCommercialsOff));
			iap.MyAdsGO = B.Child (ui, "AdBanner", typeof (Image), typeof (CheckIfCommercialsOff));
			// The like button (200 Gold once, shown on both gold displays) and the rate banner.
			OpenUrl like = B.Child (ui, "LikeBtn", typeof (Image), typeof (Button), typeof (OpenUrl)).GetComponent<OpenUrl> ();
			like.FB_GOlD_REWARD = true;
			like.GoldGO = gold;
			like.GoldGO2 = Hud<GlobalGoldScript> ("StoreGold");
			GameObject rate = B.Child (ui, "RateBanner", typeof (Image));
			OpenUrl rateBtn = B.Child (rate, "RateBtn", typeof (Image), typeof (Button), typeof (OpenUrl)).GetComponent<OpenUrl> ();
			rateBtn.RateBannerBool = true;
			rateBtn.RateBannerGO = rate;
			// The cloud backup (UploadDB): the progress keys it saves, the panel shown while a first
			// start online restores, and the one shown when that is done.
			UploadDB backup = menu.GetComponent<UploadDB> ();
			backup.PlayerPrefStrings.AddRange (new[] { "Gold", "Silver", "AbillityPoints", "TrainingTickets", "Boosts", "Coins", "TutorialVisited", "Current_Career_Fighter" });
			backup.SyncGO = B.Off (B.Child (ui, "SyncPanel", typeof (Image)));
			backup.FirstTimeGO = B.Off (B.Child (ui, "SyncDone", typeof (Image)));
			// The tutorial choice, saved for the Tutorial scene.
			B.Child (ui, "TutorialChoice", typeof (Tutorial_Selection));
			// The mode buttons: each one's animator starts at its own time, and a press plays the press animation, then loads.
			string[] modes = { "Career", "Customization", "MovesShop" };
			for (int i = 0; i < modes.Length; i++) {
				string mode = modes[i];
				Button btn = B.Btn (ui, mode + "Btn");
				B.Disabled (btn.gameObject.AddComponent<Animator> ());
				btn.gameObject.AddComponent<DifferentStartAnimator> ().StartTime = 0.25f * (i + 1);
				PressButton press = btn.gameObject.AddComponent<PressButton> ();
				btn.onClick.AddListener (() => { press.PressBtn (); load.LoadLevelFunc (mode); });
			}
		}

		static void Career () {
			LoadLevel load = Loader ();
			GameObject career = B.Obj ("Career", typeof (LoadCustomPlayers), typeof (CareerStageSwiping), typeof (CareerSpecialAbillities), typeof (global::Career));
			global::Career c = career.GetComponent<global::Career> ();
			c.Player1GO = Holder ("Player1");
			c.PortraitPos = B.Obj ("PortraitPos");
			// The fighter's place in the class choice view, moved for the screen's aspect (Career scales the model itself).
			c.SelectionPos = B.Obj ("SelectionPos", typeof (RePosition3D_Object));
			c.SelectionPos.transform.position = new Vector3 (3, 0, 0);
			GameObject gold = Hud<GlobalGoldScript> ("Gold"), points = Hud<GlobalAbillityPoints> ("AbillityPoints"), tickets = Hud<GlobalTrainingTickets> ("TrainingTickets");
			Hud<GlobalExpScript> ("Silver");
			c.RecalcBoosts = BoostsObj ();
			c.RecalcBoosts.GetComponent<Boosts> ().SelectionScript = career;
			StatTexts (c, c.RecalcBoosts);
			// The class choice view (shown by ChangeWeightClass) and its swipe buttons.
			c.CareerSelectionGO = B.Off (B.Obj ("CareerSelectionView"));
			c.BtnLeftSwipe = B.Off (B.Obj ("SwipeLeft", typeof (Image), typeof (Button)));
			c.BtnRightSwipe = B.Off (B.Obj ("SwipeRight", typeof (Image), typeof (Button)));
			// The special abilities: three buttons a stage (locked until the stage is reached), each stage's chosen icon, the notices.
			CareerSpecialAbillities a = career.GetComponent<CareerSpecialAbillities> ();
			GameObject abilities = B.Obj ("SpecialAbilities", typeof (Canvas));
			for (int st = 1; st <= 6; st++) {
				var list = new System.Collections.Generic.List<GameObject> ();
				for (int i = 1; i <= 3; i++) {
					Button btn = B.Btn (abilities, "Ability" + (3 * st - 3 + i));
					btn.interactable = false;
					btn.GetComponent<Image> ().sprite = new Sprite { name = btn.name };
					list.Add (btn.gameObject);
				}
				B.Set (a, "Stage" + st, list);
				B.Set (a, "Stage" + st + "_Abillity", B.Img (abilities, "Stage" + st + "Choice"));
			}
			a.ShowFirstTimeBorder = B.Off (B.Child (abilities, "FirstAbilityNotice"));
			a.ShowNewCarrerStageBorder = B.Off (B.Child (abilities, "NewStageNotice"));
			c.Main_CamGO = Camera ();
			c.Canvas_GO = GameObject.Find ("Hud");
			// The stage reward popup (inactive until its button shows it; it stays until Collect).
			GameObject reward = B.Off (B.Obj ("Unboxing", typeof (Image), typeof (AudioSource), typeof (Unboxing)));
			Unboxing u = reward.GetComponent<Unboxing> ();
			u.Do_Not_Disable_It = true;
			u.GlobalGold = gold; u.GlobalAbillityPoints = points; u.GlobalBoost = c.RecalcBoosts;
			u.Main_CamGO = c.Main_CamGO; u.Canvas_GO = c.Canvas_GO;
			u.Text_1 = B.Child (reward, "AbillityPoints", typeof (Text)); u.Text_2 = B.Child (reward, "Gold", typeof (Text)); u.Text_3 = B.Child (reward, "Boosts", typeof (Text));
			u.Show_Object1 = B.Child (reward, "Reward1", typeof (Animator)); u.Show_Object2 = B.Child (reward, "Reward2", typeof (Animator)); u.Show_Object3 = B.Child (reward, "Reward3", typeof (Animator));
			B.Obj ("OpenReward", typeof (Button), typeof (ShowGameObject)).GetComponent<ShowGameObject> ().ShowGameObjectGO = new[] { reward };
			Hints_AbillityShow h = B.Obj ("Hints", typeof (Hints_AbillityShow)).GetComponent<Hints_AbillityShow> ();
			h.HintsGO = B.Off (B.Child (h.gameObject, "Hint"));
			h.Show_Abillity_earned_Border = B.Off (B.Child (h.gameObject, "AbillityEarned"));
			h.Coins_Text = B.Txt (h.Show_Abillity_earned_Border, "Coins");
			GameObject training = B.Obj ("Training", typeof (AudioSource), typeof (PlaySingleAudio), typeof (Abillity_Script), typeof (TrainingPoints));
			training.GetComponent<Abillity_Script> ().GlobalAbillityPoints = points;
			TrainingPoints t = training.GetComponent<TrainingPoints> ();
			t.GlobalTraining_Tickets_GO = tickets;
			// The training border: per stat a countdown (UI_Timer), its looping sequence (hidden until started) and the gain text.
			GameObject border = t.Training_Border_GO = B.Off (B.Obj ("TrainingBorder"));
			t.TrainingInProgress_Text = B.Txt (border, "InProgress");
			string[] stats = { "Power", "Health", "Stamina", "Speed", "Defence" };
			t.ALL_Seq = new GameObject[5];
			t.Sequences = new GameObject[5];
			for (int i = 0; i < 5; i++) {
				t.ALL_Seq[i] = B.Child (border, stats[i] + "Countdown", typeof (Text), typeof (UI_Timer));
				t.Sequences[i] = B.Off (B.Child (border, stats[i] + "Sequence", typeof (Image), typeof (AudioSource), typeof (UI_Training_Sequence)));
				UI_Training_Sequence q = t.Sequences[i].GetComponent<UI_Training_Sequence> ();
				q.LoopBool = true;
				q.SeqX = t.ALL_Seq[i];
				B.Set (q, stats[i] + "Bool", true);
				B.Set (t, stats[i] + "Text", B.Txt (border, stats[i] + "Gain"));
				B.Child (training, "Add" + stats[i], typeof (Button), typeof (Send_Training)).GetComponent<Send_Training> ().To_Add_Attribut = stats[i];
			}
			t.No_Tickets = B.Off (B.Obj ("NoTickets"));
			t.EndSeqOfTrainingGO = Sequence (null, "TrainingEndSequence");
			t.EndSoundOfTrainingGO = B.Obj ("TrainingEndSound", typeof (AudioSource), typeof (PlaySingleAudio));
			// The reward videos: 5 boosts (with the boost effect), or a repeat of the training.
			AdManager ad = B.Obj ("AdManager", typeof (AdManager)).GetComponent<AdManager> ();
			ad.Boosts = c.RecalcBoosts;
			ad.Boost_Sequence_Panel = ad.Boost_Sequence = Sequence (null, "BoostSequence");
			ad.ASK_Boost_Border_GO = B.Off (B.Obj ("AskBoostBorder", typeof (Image)));
			B.Txt (ad.ASK_Boost_Border_GO, "Message", "Watch a video for 5 boosts");
			AdManager trainingAd = B.Obj ("TrainingAdManager", typeof (AdManager)).GetComponent<AdManager> ();
			trainingAd.TrainingRewardBool = true;
			training.GetComponent<TrainingPoints> ().AdMAnagerGO = trainingAd.gameObject;
			// The career fighter picker, hidden until its button opens it on the current career fighter:
			// its own LoadCustomPlayers and model stand; StartCareer opens the career versus screen.
			GameObject picker = B.Off (B.Obj ("CareerSelection", typeof (LoadCustomPlayers)));
			B.Disabled (picker.AddComponent<CareerSelection> ()).Player1GO = B.Child (picker, "Player1", typeof (Animator));
			B.Child (picker, "StartCareer", typeof (AudioSource), typeof (StartCareer));
			B.Obj ("OpenCareerSelection", typeof (Button), typeof (ShowGameObject)).GetComponent<ShowGameObject> ().ShowGameObjectGO = new[] { picker };
		}

		// The career versus screen that StartCareer opens: the career fighter and the stage's opponent.
		static void CareerFight () {
			LoadLevel load = Loader ();
			GameObject boosts = BoostsObj ();
			Load_Career_Fighters f = B.Obj ("CareerFighters", typeof (Load_Career_Fighters)).GetComponent<Load_Career_Fighters> ();
			f.Player1GO = Holder ("Player1");
			f.Player2GO = Holder ("Player2");
			f.RecalcBoosts = boosts;
			boosts.GetComponent<Boosts> ().SelectionScript = f.gameObject;
			StatTexts (f, boosts);
			load.Career_Load_Script = f;
			load.SelectionSceneBool = true;   // the fight button plays both fighters' Ready first
			Hud<GlobalGoldScript> ("Gold");
		}

		static void Customization () {
			Loader ();
			GameObject custom = B.Obj ("Customization", typeof (Customize_Body), typeof (Custom_Clothes), typeof (Custom_Hairs_Beards), typeof (PlayerInfoScript), typeof (Create_CustomizeCharacter));
			Create_CustomizeCharacter c = custom.GetComponent<Create_CustomizeCharacter> ();
			c.Player1GO = Stand ("Player1");
			c.TestDummyGO = B.Obj ("TestDummy", typeof (FighterStats));
			GameObject classes = B.Obj ("WeightClasses");
			c.WeightImageList = new[] { B.Img (classes, "LW"), B.Img (classes, "MW"), B.Img (classes, "HW") };
			SkinnedMeshRenderer mesh = c.Player1GO.transform.FindDeepChild ("Mesh").GetComponent<SkinnedMeshRenderer> ();
			foreach (MonoBehaviour m in custom.GetComponents<MonoBehaviour> ()) {
				var body = m as Customize_Body;
				if (body != null) {
					body.PlayerMesh_KB = body.PlayerMesh_MT = mesh; body.Player_KB_GO = body.Player_MT_GO = c.Player1GO;
					// The weight and height sliders (their value changes call Body_Weight / Body_Height).
					body.BodySlider = B.Obj ("BodySlider", typeof (Scrollbar));
					body.Body_Height_Slider = B.Obj ("HeightSlider", typeof (Scrollbar));
				}
				var clothes = m as Custom_Clothes;
				if (clothes != null) { clothes.PlayerMesh_KB = clothes.PlayerMesh_MT = mesh; clothes.ShortsMesh = c.Player1GO.transform.FindDeepChild ("Shorts").GetComponent<SkinnedMeshRenderer> (); }
			}
			custom.GetComponent<Custom_Hairs_Beards> ().Avaible_Beards_String.AddRange (Prefabs.Beards);
			Hud<GlobalGoldScript> ("Gold");
			Hud<GlobalExpScript> ("Silver");
		}

		// The move shop: stand-up moves (Moves_Custom) and ground moves (GroundMoves) of a fighter.
		static void MovesShop () {
			Loader ();
			GameObject shop = B.Obj ("MovesShop", typeof (LoadCustomPlayers), typeof (AudioSource), typeof (PlaySingleAudio), typeof (Moves_Custom), typeof (GroundMoves));
			Moves_Custom m = shop.GetComponent<Moves_Custom> ();
			m.Player1GO = Holder ("Player1");
			m.GlobalGold_GO = Hud<GlobalGoldScript> ("Gold");
			m.GlobalSilverGo = Hud<GlobalExpScript> ("Silver");
			m.BeepSoundGO = B.Obj ("Beep", typeof (AudioSource), typeof (PlaySingleAudio));
			// The bars' full scale: the largest damage (a combo's x3), stamina cost and knockout of the moves.
			m.Max_Base_Damage = 150; m.Max_Base_StaminaCost = 30; m.Max_KnockoutValueF = 12;
			m.SequenceGO = Sequence (null, "UpgradeSequence");
			m.Hired_Sequence = Sequence (null, "HiredSequence");
			m.Hired_Sequence.AddComponent<Animator> ();
			m.Hired_Sequence.GetComponent<UI_Sequence> ().Do_Not_Disable_It = true;   // the stamp stays until a locked style hides it
			m.ShowUnlockBorderGO = B.Obj ("StyleLocked", typeof (Image));
			m.GroundBtnGO = B.Obj ("GroundTab", typeof (Image), typeof (Button));
			m.StandupBtnGO = B.Obj ("StandupTab", typeof (Image), typeof (Button));
			foreach (FighterStats.FightingStyle st in Enum.GetValues (typeof (FighterStats.FightingStyle))) {
				m.AllStyles.Add (Prefab ("Styles/" + st));
				m.ALL_Styles_Images.Add (new Sprite { name = st.ToString () });
			}
			GroundMoves g = shop.GetComponent<GroundMoves> ();
			GameObject buttons = B.Obj ("MoveButtons");
			for (int i = 0; i < 3; i++) m.Weight_Clasees_image.Add (B.Img (buttons, "WeightClass" + i));
			for (int i = 0; i < 8; i++) {
				m.All_StandUp_Btns.Add (B.Img (buttons, "StandupMove" + i));
				m.All_Moves_LevelText.Add (B.Txt (buttons, "StandupMoveLevel" + i));
				m.AllBtns_Sequences.Add (Sequence (buttons, "StandupMoveSeq" + i));
				g.All_Ground_Btns.Add (B.Img (buttons, "GroundMove" + i));
				g.All_Moves_LevelText.Add (B.Txt (buttons, "GroundMoveLevel" + i));
			}
		}

		// A sprite sequence effect, saved inactive until its script plays it: its frames set in the
		// inspector (blank here, no art), one each 0.1 s, then it hides.
		static GameObject Sequence (GameObject parent, string name) {
			GameObject go = B.Off (B.Child (parent, name, typeof (Image)));
			UI_Sequence seq = go.AddComponent<UI_Sequence> ();
			seq.DontLoadResources = true;
			for (int i = 0; i < 10; i++) seq.Sprite_List.Add (new Sprite { name = "Seq" + i });
			return go;
		}

		// Quick fight (CharacterScene) or the multiplayer versus screen: SelectionScene picks both fighters.
		static GameObject Selection (bool multiplayer) {
			LoadLevel load = Loader ();
			GameObject boosts = BoostsObj ();
			GameObject sel = B.Obj ("Selection", typeof (LoadCustomPlayers), typeof (CountryStrings), typeof (LoadSpecialAbilities));
			// The ability panels: 19 ability icons, six slots and an info border per side with an info
			// entry per ability. A slot's press opens its side's border (START); the end of that
			// animation sends the slot back through the border's InfoBorderSendAnimation.
			LoadSpecialAbilities abil = sel.GetComponent<LoadSpecialAbilities> ();
			GameObject panel = B.Obj ("Abilities", typeof (Canvas));
			abil.P1_InfoBorderGO = B.Off (B.Child (panel, "Player1InfoBorder", typeof (Image), typeof (Animator), typeof (InfoBorderSendAnimation)));
			abil.P2_InfoBorderGO = B.Off (B.Child (panel, "Player2InfoBorder", typeof (Image), typeof (Animator), typeof (InfoBorderSendAnimation)));
			abil.infoSendBtn = abil.P1_InfoBorderGO.GetComponent<InfoBorderSendAnimation> ();
			abil.infoSendBtn2 = abil.P2_InfoBorderGO.GetComponent<InfoBorderSendAnimation> ();
			for (int i = 0; i < 19; i++) {
				var icon = new Sprite { name = "Ability" + i };
				abil.AbillitesSprite.Add (icon);
				foreach (var infos in new[] { abil.Player1Infos, abil.Player2Infos }) {
					bool p1 = infos == abil.Player1Infos;
					GameObject info = B.Off (B.Child (p1 ? abil.P1_InfoBorderGO : abil.P2_InfoBorderGO, (p1 ? "Player1Info" : "Player2Info") + i, typeof (Image)));
					info.GetComponent<Image> ().sprite = icon;
					infos.Add (info);
				}
			}
			for (int i = 0; i < 6; i++) {
				int slot = i;
				abil.Player1Abilites.Add (B.Btn (panel, "Player1Ability" + i, () => abil.ClickOnAbilittyP1 (slot)).gameObject);
				abil.Player2Abilites.Add (B.Btn (panel, "Player2Ability" + i, () => abil.ClickOnAbilittyP2 (slot)).gameObject);
			}
			SelectionScene s = B.Disabled (sel.AddComponent<SelectionScene> ());
			s.MultiplayerBool = multiplayer;
			s.Player1GO = Holder ("Player1");
			s.Player2GO = Holder ("Player2");
			s.RecalcBoosts = boosts;
			boosts.GetComponent<Boosts> ().SelectionScript = sel;
			load.SelectionScript = s;
			// Player 1's stat texts, which Boosts rewrites with the fighter's boosts.
			foreach (string st in new[] { "Power", "Health", "Speed", "Stamina", "Defence", "TotalStrength" }) {
				Text t = B.Txt (sel, "Player1" + st);
				B.Set (s, "Player1" + st, t);
				B.Set (boosts.GetComponent<Boosts> (), st + "_Text", t);
			}
			Hud<GlobalGoldScript> ("Gold");
			return sel;
		}

		// The quick-fight unlock button: buys the shown fighter with Coins.
		static void Unlock (GameObject sel) {
			UnlockFighter u = B.Obj ("Unlock", typeof (AudioSource), typeof (PlaySingleAudio), typeof (ShowGameObject), typeof (UnlockFighter)).GetComponent<UnlockFighter> ();
			u.Selection_GO = sel;
			u.SequenceGO = Sequence (null, "UnlockSequence");
		}

		// A challenge or tournament picker: ChallengeSelection beside its LoadCustomPlayers.
		static void ChallengePicker () {
			Loader ();
			GameObject picker = B.Obj ("ChallengeSelection", typeof (ChallengeSelection), typeof (LoadCustomPlayers));
			picker.GetComponent<ChallengeSelection> ().Player1GO = Holder ("Player1");
		}

		// The challenge ladder or tournament tree (ChallengeScript): seven stages of fighters per class.
		static void Ladder () {
			GameObject tree = B.Obj ("Ladder", typeof (AudioSource), typeof (LoadLevel), typeof (ChallengeScript));
			ChallengeScript c = tree.GetComponent<ChallengeScript> ();
			c.LoadLevelGO = tree;
			c.DummyFighter_LW = Prefab ("Fighters/NikiGeneric");
			c.DummyFighter_MW = Prefab ("Fighters/BrunoGeneric");
			c.DummyFighter_HW = Prefab ("Fighters/IvanGeneric");
			c.DummyFighter_Rumble = Prefab ("Fighters/Alex");
			GameObject ui = B.Obj ("Stages", typeof (Canvas));
			c.ChallengeImages = new Image[4];
			for (int i = 0; i < 4; i++) c.ChallengeImages[i] = B.Img (ui, "Mode" + i);
			for (int i = 0; i < 7; i++) {
				c.Challenge_Btns_List.Add (B.Child (ui, "Stage" + i, typeof (Image), typeof (Button), typeof (Animator)));
				c.Stars_List.Add (B.Child (ui, "Star" + i, typeof (Image)));
			}
			// The tournament tree's name plates (8, 4 and 2 fighters); the code fills its fighter lists.
			for (int i = 0; i < 8; i++) c.Tournament_Stage1_Names.Add (B.Txt (ui, "Round1Name" + i));
			for (int i = 0; i < 4; i++) c.Tournament_Stage2_Names.Add (B.Txt (ui, "Round2Name" + i));
			for (int i = 0; i < 2; i++) c.Tournament_Stage3_Names.Add (B.Txt (ui, "Round3Name" + i));
			// Each class repeats its few fighters to fill the seven stages; Rumble takes seven of all classes.
			string[][] classes = { new[] { "Alex", "HoshinoGeneric", "Floyd", "NikiGeneric" }, new[] { "BrunoGeneric", "KenjiGeneric", "MarcoGeneric" }, new[] { "IvanGeneric", "SamGeneric", "TariqGeneric" } };
			var lists = new[] { c.Challange_Fighters_LW, c.Challange_Fighters_MW, c.Challange_Fighters_HW };
			for (int i = 0; i < 7; i++) {
				for (int k = 0; k < 3; k++) lists[k].Add (Prefab ("Fighters/" + classes[k][i % classes[k].Length]));
				c.Challange_Fighters_Rumble.Add (Prefab ("Fighters/" + classes[i % 3][i / 3]));
			}
		}

		// The versus screen of a challenge or tournament bout (SelectionScene scales the opponent by
		// stage), with the player's challenge fighter on its own stand (Show_Your_Fighter).
		static void ShowFighter () {
			SelectionScene sel = Selection (false).GetComponent<SelectionScene> ();
			Show_Your_Fighter s = B.Obj ("ShowFighter", typeof (Show_Your_Fighter)).GetComponent<Show_Your_Fighter> ();
			s.Player1GO = Holder ("YourFighter");
			s.RecalcBoosts = sel.RecalcBoosts;
		}

		// The multiplayer menu: the online fighter, the event ladder and the opponent search.
		static void Multiplayer () {
			LoadLevel load = Loader ();
			GameObject mp = B.Obj ("Multiplayer", typeof (CreateNewPlayer), typeof (UploadDBMultiplayer), typeof (MultiplayerStats));
			mp.GetComponent<CreateNewPlayer> ().Multiplayer = Prefab ("Fighters/My_Multiplayer_Fighter");
			UploadDBMultiplayer u = mp.GetComponent<UploadDBMultiplayer> ();
			u.CreateNewPlayerGO = mp;
			u.Image_Player1 = B.Obj ("Image_Player1", typeof (Image), typeof (GetImageScript));
			u.Image_Player2 = B.Obj ("Image_Player2", typeof (Image), typeof (GetImageScript));
			GameObject scroll = B.Obj ("Events", typeof (Scrollbar), typeof (AudioSource), typeof (LoadLevel), typeof (ScrollScript));
			ScrollScript sc = scroll.GetComponent<ScrollScript> ();
			int[] fee = { 0, 50, 100, 200, 400 }, gold = { 25, 75, 150, 300, 600 }, points = { 10, 20, 40, 80, 160 };
			for (int i = 0; i < fee.Length; i++) {
				GameObject ev = B.Child (scroll, "Event" + i, typeof (Image), typeof (Animator));
				sc.ScrollrectObjects.Add (ev);
				sc.EntyFee_Int.Add (fee[i]); sc.Gold_Prices_Int.Add (gold[i]); sc.Abillity_Int.Add (points[i]);
				sc.EntyFee.Add (B.Txt (ev, "EntryFee")); sc.GoldPrice.Add (B.Txt (ev, "Gold")); sc.AbillityPoints.Add (B.Txt (ev, "AbillityPoints"));
			}
			sc.GlobalGoldScript = Hud<GlobalGoldScript> ("Gold");
			sc.BeepSoundGO = B.Obj ("Beep", typeof (AudioSource), typeof (PlaySingleAudio));
			sc.BtnClickGo = B.Obj ("Click", typeof (AudioSource), typeof (PlaySingleAudio));
			// The opponent search: a panel (shown by the search button) whose UploadDBMultiplayer runs
			// GetOppoent from Start, then hides the panel and shows the fight button.
			GameObject search = B.Off (B.Obj ("Searching", typeof (Image), typeof (UploadDBMultiplayer)));
			UploadDBMultiplayer finder = search.GetComponent<UploadDBMultiplayer> ();
			finder.SearchingBool = true;
			finder.SearchingPanelGO = search;
			finder.Image_Player1 = u.Image_Player1;
			finder.Image_Player2 = u.Image_Player2;
			B.Obj ("Search", typeof (Button), typeof (ShowGameObject)).GetComponent<ShowGameObject> ().ShowGameObjectGO = new[] { search };
			finder.FightBtnGO = B.Off (B.Obj ("Fight", typeof (Button), typeof (SendIfClickMultiplayer)));
			SendIfClickMultiplayer fight = finder.FightBtnGO.GetComponent<SendIfClickMultiplayer> ();
			fight.ScrollGO = scroll;
			// Shown once the opponent is loaded: it presses the fight once (MultiplayerMoves); the
			// fight button shown after it is there if that press could not pay the event.
			finder.ActivateMultiplayerGO = B.Off (B.Obj ("OpponentFound", typeof (Button), typeof (MultiplayerMoves)));
			finder.ActivateMultiplayerGO.GetComponent<Button> ().onClick.AddListener (fight.MultiplayerPressed);
		}
	}
}

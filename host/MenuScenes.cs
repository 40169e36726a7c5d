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
			Game.Scene ("CharacterScene", () => Selection (false));
			Game.Scene ("MultiPlayerSelection", () => Selection (true));
			foreach (string s in new[] { "Ch_Selection", "Ch_Fighter_Selection", "TournamentSelection", "Tournament_Fighter" })
				Game.Scene (s, ChallengePicker);
			Game.Scene ("Ch_Tree", Ladder);
			Game.Scene ("Tournament_Tree", Ladder);
			Game.Scene ("Ch_Show_Fighter", ShowFighter);
			Game.Scene ("TournamentShow", ShowFighter);
			Game.Scene ("Multiplayer", Multiplayer);
			Game.Scene ("EmptyScene", () => B.Obj ("Loader", typeof (ContinuenExtScene)));
		}

		// The scene's loader object: LoadLevel (with the AudioSource its animations play on).
		static LoadLevel Loader () {
			return B.Obj ("LoadLevel", typeof (AudioSource), typeof (LoadLevel)).GetComponent<LoadLevel> ();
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
			((GameObject)UnityEngine.Object.Instantiate (Resources.Load<GameObject> ("PrefabMeshes/" + mesh))).transform.SetParent (holder.transform, false);
			return holder;
		}

		static GameObject Prefab (string path) { return Resources.Load<GameObject> (path); }

		// The boost counter (Boosts on a Text) with its animated button.
		static GameObject BoostsObj () {
			GameObject boosts = B.Obj ("Boosts", typeof (Text), typeof (AudioSource), typeof (PlaySingleAudio), typeof (Boosts));
			boosts.GetComponent<Boosts> ().BoostBtnGO = B.Obj ("BoostBtn", typeof (Image), typeof (Button), typeof (Animator));
			return boosts;
		}
		static GameObject Camera () { return B.Obj ("Main Camera", typeof (Camera)); }

		static void MainMenu () {
			LoadLevel load = Loader ();
			GameObject menu = B.Obj ("MainMenu", typeof (MainGui), typeof (CreateNewPlayer), typeof (UploadDB), typeof (IAPManager), typeof (CheckOnline), typeof (Sound_ON_OFF));
			menu.GetComponent<MainGui> ().LoadLeveGO = load.gameObject;
			menu.GetComponent<CreateNewPlayer> ().Multiplayer = Prefab ("Fighters/My_Multiplayer_Fighter");
			menu.GetComponent<CheckOnline> ().LoadLevelGO = load.gameObject;
			menu.GetComponent<CreateNewPlayer> ().GoldText = Hud<GlobalGoldScript> ("Gold").GetComponent<Text> ();
			menu.GetComponent<CreateNewPlayer> ().SilverText_global = Hud<GlobalExpScript> ("Silver").GetComponent<Text> ();
		}

		static void Career () {
			LoadLevel load = Loader ();
			GameObject career = B.Obj ("Career", typeof (LoadCustomPlayers), typeof (CareerStageSwiping), typeof (CareerSpecialAbillities), typeof (global::Career));
			global::Career c = career.GetComponent<global::Career> ();
			c.Player1GO = Holder ("Player1");
			c.PortraitPos = B.Obj ("PortraitPos");
			c.SelectionPos = B.Obj ("SelectionPos");
			GameObject gold = Hud<GlobalGoldScript> ("Gold"), points = Hud<GlobalAbillityPoints> ("AbillityPoints"), tickets = Hud<GlobalTrainingTickets> ("TrainingTickets");
			Hud<GlobalExpScript> ("Silver");
			c.RecalcBoosts = BoostsObj ();
			c.Main_CamGO = Camera ();
			c.Canvas_GO = GameObject.Find ("Hud");
			// The stage reward popup (inactive until its button shows it).
			GameObject reward = B.Off (B.Obj ("Unboxing", typeof (Image), typeof (AudioSource), typeof (Unboxing)));
			Unboxing u = reward.GetComponent<Unboxing> ();
			u.GlobalGold = gold; u.GlobalAbillityPoints = points; u.GlobalBoost = c.RecalcBoosts;
			u.Main_CamGO = c.Main_CamGO; u.Canvas_GO = c.Canvas_GO;
			u.Text_1 = B.Child (reward, "AbillityPoints", typeof (Text)); u.Text_2 = B.Child (reward, "Gold", typeof (Text)); u.Text_3 = B.Child (reward, "Boosts", typeof (Text));
			u.Show_Object1 = B.Child (reward, "Reward1", typeof (Animator)); u.Show_Object2 = B.Child (reward, "Reward2", typeof (Animator)); u.Show_Object3 = B.Child (reward, "Reward3", typeof (Animator));
			B.Obj ("OpenReward", typeof (Button), typeof (ShowGameObject)).GetComponent<ShowGameObject> ().ShowGameObjectGO = new[] { reward };
			B.Obj ("Hints", typeof (Hints_AbillityShow));
			GameObject training = B.Obj ("Training", typeof (AudioSource), typeof (PlaySingleAudio), typeof (Abillity_Script), typeof (TrainingPoints));
			training.GetComponent<Abillity_Script> ().GlobalAbillityPoints = points;
			training.GetComponent<TrainingPoints> ().GlobalTraining_Tickets_GO = tickets;
			foreach (string stat in new[] { "Power", "Stamina", "Speed", "Health", "Defense" })
				B.Child (training, "Add" + stat, typeof (Button), typeof (Send_Training)).GetComponent<Send_Training> ().To_Add_Attribut = stat;
			B.Obj ("AdManager", typeof (AdManager));
			// The career fighter picker: its own LoadCustomPlayers and model stand; StartCareer opens the fight.
			GameObject picker = B.Obj ("CareerSelection", typeof (LoadCustomPlayers));
			B.Disabled (picker.AddComponent<CareerSelection> ()).Player1GO = Holder ("CareerSelectionPlayer1");
			B.Obj ("StartCareer", typeof (AudioSource), typeof (StartCareer));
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
			load.Career_Load_Script = f;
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
				if (body != null) { body.PlayerMesh_KB = body.PlayerMesh_MT = mesh; body.Player_KB_GO = body.Player_MT_GO = c.Player1GO; }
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
				m.AllBtns_Sequences.Add (B.Child (buttons, "StandupMoveSeq" + i));
				g.All_Ground_Btns.Add (B.Img (buttons, "GroundMove" + i));
				g.All_Moves_LevelText.Add (B.Txt (buttons, "GroundMoveLevel" + i));
			}
		}

		// Quick fight (CharacterScene) or the multiplayer versus screen: SelectionScene picks both fighters.
		static void Selection (bool multiplayer) {
			LoadLevel load = Loader ();
			GameObject boosts = BoostsObj ();
			GameObject sel = B.Obj ("Selection", typeof (LoadCustomPlayers), typeof (CountryStrings), typeof (LoadSpecialAbilities));
			// The ability panels: 19 ability icons, six slots and an info panel per ability for each side.
			LoadSpecialAbilities abil = sel.GetComponent<LoadSpecialAbilities> ();
			GameObject panel = B.Obj ("Abilities", typeof (Canvas));
			for (int i = 0; i < 19; i++) {
				var icon = new Sprite { name = "Ability" + i };
				abil.AbillitesSprite.Add (icon);
				foreach (var infos in new[] { abil.Player1Infos, abil.Player2Infos }) {
					GameObject info = B.Off (B.Child (panel, (infos == abil.Player1Infos ? "Player1Info" : "Player2Info") + i, typeof (Image)));
					info.GetComponent<Image> ().sprite = icon;
					infos.Add (info);
				}
			}
			for (int i = 0; i < 6; i++) {
				abil.Player1Abilites.Add (B.Child (panel, "Player1Ability" + i, typeof (Image), typeof (Button)));
				abil.Player2Abilites.Add (B.Child (panel, "Player2Ability" + i, typeof (Image), typeof (Button)));
			}
			SelectionScene s = B.Disabled (sel.AddComponent<SelectionScene> ());
			s.MultiplayerBool = multiplayer;
			s.Player1GO = Holder ("Player1");
			s.Player2GO = Holder ("Player2");
			s.RecalcBoosts = boosts;
			boosts.GetComponent<Boosts> ().SelectionScript = sel;
			load.SelectionScript = s;
			Hud<GlobalGoldScript> ("Gold");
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
			string[][] classes = { new[] { "Alex", "HoshinoGeneric", "Floyd", "NikiGeneric" }, new[] { "BrunoGeneric", "KenjiGeneric", "MarcoGeneric" }, new[] { "IvanGeneric", "SamGeneric", "TariqGeneric" } };
			var lists = new[] { c.Challange_Fighters_LW, c.Challange_Fighters_MW, c.Challange_Fighters_HW };
			for (int k = 0; k < 3; k++)
				for (int i = 0; i < 7; i++) {
					lists[k].Add (Prefab ("Fighters/" + classes[k][i % classes[k].Length]));
					c.Challange_Fighters_Rumble.Add (Prefab ("Fighters/" + classes[(i + k) % 3][i % classes[(i + k) % 3].Length]));
				}
		}

		// The versus screen of a challenge or tournament bout.
		static void ShowFighter () {
			Loader ();
			GameObject boosts = BoostsObj ();
			Show_Your_Fighter s = B.Obj ("ShowFighter", typeof (Show_Your_Fighter)).GetComponent<Show_Your_Fighter> ();
			s.Player1GO = Holder ("Player1");
			s.RecalcBoosts = boosts;
			boosts.GetComponent<Boosts> ().SelectionScript = s.gameObject;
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
			sc.BeepSoundGO = sc.BtnClickGo = B.Obj ("Beep", typeof (AudioSource), typeof (PlaySingleAudio));
			B.Obj ("Fight", typeof (Button), typeof (SendIfClickMultiplayer)).GetComponent<SendIfClickMultiplayer> ().ScrollGO = scroll;
		}
	}
}

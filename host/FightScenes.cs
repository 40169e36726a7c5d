// The fight scenes: MMA_GameScene, and Tutorial (the same scene with TutorialBool set and the
// TutorialScript lessons). Layout per the fight scripts' GetComponent calls (see the notes of the
// fight classes): one game-logic object, two fighters with hitboxes, the cameras, the ring centre,
// the corner mini game and the UI that the scripts look into.
using System;
using UnityEngine;
using UnityEngine.UI;

namespace Host {
	static class FightScenes {
		public static void Register () {
			Game.Scene ("MMA_GameScene", () => Build (false));
			Game.Scene ("Tutorial", () => Build (true));
		}

		static readonly Type[] Btn = { typeof (Image), typeof (Button) };

		static void Build (bool tutorial) {
			var controller = Resources.Load<RuntimeAnimatorController> (Prefabs.FightController);
			GameObject ui = B.Obj ("Canvas", typeof (Canvas));

			// The game logic.
			GameObject logic = B.Obj ("GameLogic", typeof (AudioSource), typeof (Controller), typeof (TouchScript), typeof (RoundTimer),
				typeof (RoundPoints), typeof (WinningByPoints), typeof (Ending), typeof (WinScript), typeof (ReplayScript), typeof (SkipScript),
				typeof (HintsScript), typeof (ComboBarsScript), typeof (Load_Moves), typeof (SpawnScript), typeof (StartScript));
			GameObject sounds = B.Obj ("Sounds", typeof (AudioSource), typeof (Sounds));
			B.Obj ("Announcer", typeof (AudioSource), typeof (Announcer));
			GameObject cam = B.Obj ("Main Camera", typeof (Camera), typeof (Animator), typeof (ColorCorrectionCurves), typeof (CameraScript));
			GameObject mid = B.Obj ("RingMiddle", typeof (MidPosition));
			GameObject joystick = B.Child (ui, "JoyStick", typeof (Image), typeof (UltimateJoystick));
			joystick.GetComponent<UltimateJoystick> ().joystickName = "Movement";

			// The fighters: root components, hitboxes (hands and lower legs), and the parts SpawnScript moves onto the model.
			GameObject p1 = Fighter ("Player1", controller, false), p2 = Fighter ("Player2", controller, true);
			// Red corner and blue corner, facing each other across the ring centre.
			p1.transform.position = new Vector3 (-1.5f, 0, 0); p1.transform.eulerAngles = new Vector3 (0, 90, 0);
			p2.transform.position = new Vector3 (1.5f, 0, 0); p2.transform.eulerAngles = new Vector3 (0, 270, 0);
			Pair (p1, p2, ui);
			Pair (p2, p1, ui);
			// One clinch and one knee-clinch image for both fighters, as one art asset: Controller tells
			// an earned clinch button (player 2's HealthScript sets its sprite) by player 1's images.
			foreach (string n in new[] { "ClinchImage", "Clinch_Knee_Image" }) {
				Sprite art = new Sprite { name = n };
				B.Set (p1.GetComponent<HealthScript> (), n, art);
				B.Set (p2.GetComponent<HealthScript> (), n, art);
			}
			// The special buttons on screen are the player's (hidden until earned): player 2's HealthScript
			// shows them when the player lands hits, player 1's InputScript throws their moves (a tap
			// calls its SuperBtn1-3). The computer has none.
			InputScript input1 = p1.GetComponent<InputScript> ();
			Action[] presses = { input1.SuperBtn1, input1.SuperBtn2, input1.SuperBtn3 };
			for (int k = 0; k < 3; k++) {
				System.Reflection.FieldInfo f = typeof (HealthScript).GetField ("SuperPunchBtn" + (k + 1));
				GameObject btn = B.Off ((GameObject)f.GetValue (p1.GetComponent<HealthScript> ()));
				btn.GetComponent<Button> ().onClick.AddListener (presses[k].Invoke);
				B.Off ((GameObject)f.GetValue (p2.GetComponent<HealthScript> ()));
				f.SetValue (p2.GetComponent<HealthScript> (), btn);
			}
			// On the ground the computer's HealthScript shows the player's ground specials; a tap strikes or
			// holds through player 1's Tackle (each hides its own button).
			Tackle tackle1 = p1.GetComponent<Tackle> ();
			HealthScript health2 = p2.GetComponent<HealthScript> ();
			health2.SuperGroundBtn1.GetComponent<Button> ().onClick.AddListener (tackle1.ElbowGround);
			health2.SuperGroundBtn2.GetComponent<Button> ().onClick.AddListener (tackle1.HammerSlamGroundF);
			health2.SuperGroundBtn3.GetComponent<Button> ().onClick.AddListener (tackle1.Submission1);
			// The computer's movement and combat are saved off: the bell (StartScript.EnableALL) starts them.
			B.Disabled (B.Add<AIMovement> (p2)).OtherPlayer = p1;
			p2.GetComponent<AIMovement> ().AI_AnimC = p2.GetComponent<Animator> ();
			p2.GetComponent<AIMovement> ().RingMiddle = mid.transform;
			AICombat ai = B.Disabled (B.Add<AICombat> (p2));
			ai.AI_Animator = p2.GetComponent<Animator> (); ai.Player1Animator = p1.GetComponent<Animator> ();
			ai.AI_Inputscript = p2.GetComponent<InputScript> (); ai.TackleScript = p2.GetComponent<Tackle> ();
			ai.playerLookAtScript = p1.GetComponent<LookAtScript> (); ai.JoyStickGO = joystick;
			ai.StartTackleDistance = 1.5f;
			foreach (GameObject p in new[] { p1, p2 }) p.GetComponent<InputScript> ().AI_CombatScript = ai;
			mid.GetComponent<MidPosition> ().Player1 = p1; mid.GetComponent<MidPosition> ().Player2 = p2;

			// Cameras and camera-side helpers.
			CameraScript cs = cam.GetComponent<CameraScript> ();
			cs.Player1 = p1; cs.Player2 = p2; cs.HeadPlayer1 = p1; cs.HeadPlayer2 = p2;
			cs.CamShakeAnimator = cam.GetComponent<Animator> ();
			cs.SpeedOfCam = 3;
			GameObject getUp = B.Obj ("GettingUpCam", typeof (Camera), typeof (GettingUpCam));
			getUp.GetComponent<GettingUpCam> ().Player1HeadGO = p1; getUp.GetComponent<GettingUpCam> ().Player2HeadGO = p2;

			// The corner mini game (clinch, ground and submission meter); it hides itself in Awake.
			GameObject mini = B.Obj ("CornerMiniGame", typeof (CornerMiniGame));
			CornerMiniGame cm = mini.GetComponent<CornerMiniGame> ();
			cm.Player_1 = p1; cm.Player_2 = p2; cm.MainCamScript = cs;
			cm.ProgressBarImg = B.Img (mini, "ProgressBar");
			cm.ProgressBarImg.rectTransform.sizeDelta = new Vector2 (60, 400);
			cm.IntervallGet = 20; cm.Interval = 0.25f; cm.HardTime = 1; cm.TutorialBool = tutorial;

			// Buttons and bars shared by both fighters' scripts.
			// The ground buttons and bar show only on the ground (Tackle).
			GameObject attackBtns = B.Child (ui, "AttackButtons"), groundBtns = B.Off (B.Child (ui, "GroundButtons")), groundPassiv = B.Off (B.Child (ui, "GroundButtonsPassiv"));
			GameObject groundBar = B.Off (B.Child (ui, "GroundBar", typeof (Image)));
			foreach (GameObject p in new[] { p1, p2 }) {
				Tackle t = p.GetComponent<Tackle> ();
				t.AllButtonsGO = attackBtns; t.GroundBarGO = groundBar; t.GroundBtnsGO = groundBtns; t.GroundPassivGO = groundPassiv;
			}
			cm.GroundButtons = groundBtns;

			StartScript start = logic.GetComponent<StartScript> ();
			start.Player1 = p1; start.Player2 = p2; start.GameLogicGO = logic; start.JoyStickGO = joystick;
			start.SoundsGO = start.SoundGo = sounds; start.MainCamera = cam; start.PlayerMId_Script = mid.GetComponent<MidPosition> ();
			start.GroundBtns1 = groundBtns; start.AllGround_PassivGO = groundPassiv; start.AttackBtns = start.AttackBtnsGO = attackBtns;
			// The ground button that shows by chance each interval (RandomGround); the fight's start hides it.
			RandomGround ground = B.Obj ("RandomGround", typeof (RandomGround)).GetComponent<RandomGround> ();
			ground.GroundBtnGO = start.GroundBtns2 = B.Off (B.Child (ui, "GroundBtn", Btn));
			ground.Interval = 10; ground.RandomRangePercentage = 20;
			start.TutorialBool = tutorial;
			start.WarmingUpList.AddRange (new[] { 1, 2, 3, 4 });
			start.OptionsS = B.Off (B.Child (ui, "Options", typeof (JoyStickShow))).GetComponent<JoyStickShow> ();
			start.JoystickShowS = B.Off (B.Child (ui, "QuitBorder", typeof (JoyStickShow), typeof (pauseGame), typeof (EXITgame))).GetComponent<JoyStickShow> ();
			start.OptionsS.JoyStickGO = start.JoystickShowS.JoyStickGO = joystick;
			start.Ring_Mesh = B.Obj ("Ring", typeof (MeshRenderer)).GetComponent<MeshRenderer> ();
			start.Commercial_ADMOB_GO = B.Obj ("Banner", typeof (MyBannerAds));
			start.VolumetricFogGO = B.Obj ("Fog", typeof (VolumetricFog));
			B.Objs (start, null, new[] { typeof (Camera), typeof (Animator) }, "RedCornerCam", "BlueCornerCam", "RedCornerStart", "BlueCornerStart", "FirstStartCam", "NextRoundCamGO");
			B.Objs (start, null, new[] { typeof (Animator) }, "LogoTransitionGO", "MMA_Coach1", "MMA_Coach2", "MMA_Coach3", "MMA_Coach4");
			start.SkipBtn = B.Child (ui, "Skip", Btn);
			SpawnScript spawn = logic.GetComponent<SpawnScript> ();
			spawn.Player1 = p1; spawn.Player2 = p2; spawn.TutorialBool = tutorial; spawn.AI_CornerMinigame = cm;
			spawn.soundScript = sounds.GetComponent<Sounds> ();
			spawn.Player1Text = new[] { B.Txt (ui, "Player1Name") };
			spawn.Player2Text = new[] { B.Txt (ui, "Player2Name") };
			spawn.EntyFee_Int.AddRange (new[] { 0, 50, 100, 200, 400 });
			spawn.GlasGO = B.Obj ("Glas");
			logic.GetComponent<Load_Moves> ().CornerMiniGame_GO = mini;
			Controller c = logic.GetComponent<Controller> ();
			c.PlayerAnimator = p1.GetComponent<Animator> (); c.OtherPlayerAnimC = p2.GetComponent<Animator> ();
			c.MyHealthScript = p1.GetComponent<HealthScript> (); c.LookAtPlayer2Script = p1.GetComponent<LookAtScript> ();
			c.OtherPlayerInputScript = p2.GetComponent<InputScript> (); c.JoyStickGO = joystick; c.TutorialBool = tutorial;
			c.CamScript = c.camScript = cs;
			c.Player1Collider = Hitboxes (p1); c.Player2Collider = Hitboxes (p2);
			// The ground-special slots start as hidden blank buttons; an earned clinch or takedown special takes them.
			B.Objs (c, ui, Btn, "GroundBtnGO1", "GroundBtnGO2", "GroundBtnGO3");
			foreach (GameObject g in new[] { c.GroundBtnGO1, c.GroundBtnGO2, c.GroundBtnGO3 }) B.Off (g);
			// The block and dodge bars (shown while they last) and their cooldown fills with labels.
			foreach (string n in new[] { "Block", "Dodge" }) {
				GameObject border = B.Off (B.Child (ui, n + "BarBorder")), fill = B.Off (B.Child (ui, "Filling_CD_" + n, typeof (Image)));
				B.Set (c, n + "BarBorderGO", border); B.Set (c, n + "Bar", B.Img (border, n + "Bar"));
				B.Set (c, "Filling_CD_" + n, fill.GetComponent<Image> ()); B.Set (c, n + "CD_Text", B.Txt (fill, n + "CD"));
			}
			c.ClinchStayPos = ai.ClinchStayPos = B.Obj ("ClinchStayPos").transform;
			c.TackleFinalPos = B.Obj ("TackleFinalPos").transform;
			TouchScript touch = logic.GetComponent<TouchScript> ();
			touch.TutorialBool = touch.No_Tutorial_Punches = touch.No_BigSwipeBool = tutorial;
			// The round clock waits for the fight start (StartScript enables it) at 3:00.
			RoundTimer timer = B.Disabled (logic.GetComponent<RoundTimer> ());
			timer.GameLogicGO = logic; timer.SoundsGO = sounds; timer.SpeedTime = 2.25f; timer.TimeInt = 3;
			timer.RoundTimerText = B.Txt (ui, "RoundTimer"); timer.RoundsText = B.Txt (ui, "Rounds");
			RoundPoints points = logic.GetComponent<RoundPoints> ();
			GameObject score = B.Child (ui, "ScoreBoard");
			points.ScoreBoardGO = start.ScoreGO = score;   // shown at each round's end, hidden when the fight starts
			// Up to twelve rounds; each round's score appears when the round is scored.
			points.RoundsTextPlayer1 = new Text[12]; points.RoundsTextPlayer2 = new Text[12];
			for (int i = 0; i < 12; i++) {
				points.RoundsTextPlayer1[i] = B.Txt (score, "Player1Round" + (i + 1)); B.Off (points.RoundsTextPlayer1[i].gameObject);
				points.RoundsTextPlayer2[i] = B.Txt (score, "Player2Round" + (i + 1)); B.Off (points.RoundsTextPlayer2[i].gameObject);
			}
			points.Player1Name = B.Txt (score, "Player1Name"); points.Player2Name = B.Txt (score, "Player2Name");
			WinningByPoints wbp = logic.GetComponent<WinningByPoints> ();
			wbp.Player1 = p1; wbp.Player2 = p2; wbp.MainCamera = cam; wbp.SoundsGO = sounds; wbp.GameLogicGO = logic; wbp.JoyStickGO = joystick; wbp.MiniGameGO = mini;
			// The win board (with its exit button) is on the last win camera: WinScript turns the zoom
			// camera on after the replay, then this one.
			GameObject winCam1 = B.Off (B.Obj ("WinCamera1", typeof (Camera))), winCam2 = B.Off (B.Obj ("WinCamera2", typeof (Camera)));
			wbp.WinBoardGO = B.Child (winCam2, "WinBoard", typeof (WinBoard));
			WinBoard board = wbp.WinBoardGO.GetComponent<WinBoard> ();
			board.PointsBorderGO = B.Child (wbp.WinBoardGO, "Points");
			board.Player1PointsText = B.Txt (board.PointsBorderGO, "Player1Points"); board.Player2PointsText = B.Txt (board.PointsBorderGO, "Player2Points");
			WinScript win = logic.GetComponent<WinScript> ();
			win.Player1 = p1; win.Player2 = p2; win.OldCarema = cam; win.SoundGO = sounds; win.WinCamera1 = winCam1; win.WinCamera2 = winCam2;
			ReplayScript replay = logic.GetComponent<ReplayScript> ();
			replay.Player1 = p1; replay.Player2 = p2; replay.MainCamera = cam; replay.SoundsGO = sounds; replay.WinCamera1 = winCam1;
			replay.WhooshSoundsGO = B.Obj ("WhooshSounds", typeof (AudioSource), typeof (Sounds));
			replay.BoxingLogo = B.Obj ("BoxingLogo", typeof (Animator));
			foreach (string n in new[] { "ReplayCam1", "ReplayCam2", "ReplayCam3" }) {
				GameObject rc = B.Obj (n, typeof (Camera), typeof (ReplayCams));
				ReplayCams r = rc.GetComponent<ReplayCams> ();
				r.Player1 = p1; r.Player2 = p2; r.Player1Head = p1; r.Player2Head = p2;
				B.Set (replay, n, rc);
			}
			logic.GetComponent<Ending> ().ExitLoadLevel = B.Child (wbp.WinBoardGO, "Exit", typeof (AudioSource), typeof (LoadLevel)).GetComponent<LoadLevel> ();

			GameObject countDown = B.Obj ("CountDown", typeof (AudioSource), typeof (CountDown));
			countDown.GetComponent<CountDown> ().Player1HealthScript = p1.GetComponent<HealthScript> ();
			countDown.GetComponent<CountDown> ().Player2HealthScript = p2.GetComponent<HealthScript> ();
			// The referee's count on screen; the object is shown by a knockdown.
			countDown.GetComponent<CountDown> ().CountDownText = B.Txt (B.Off (countDown), "Count");
			// The options panel (AI_Options, its labels in the panel), the lights it swaps and the
			// fight music it mutes; the exit button (Escape presses it) opens the quit panel, paused.
			AI_Options opt = B.Child (ui, "AI_Options", typeof (AI_Options)).GetComponent<AI_Options> ();
			opt.AI_PlayerGO = p2; opt.UI_Border = start.OptionsS.gameObject; opt.RoundTimer_S = timer;
			opt.QualityText = B.Txt (opt.UI_Border, "Quality"); opt.Shadow_Text = B.Txt (opt.UI_Border, "Shadow");
			opt.Music_Text = B.Txt (opt.UI_Border, "Music"); opt.Sound_Text = B.Txt (opt.UI_Border, "Sound");
			opt.Mainlight = B.Obj ("Directional Light", typeof (Light)); opt.NO_ShadowLight = B.Off (B.Obj ("NoShadowLight", typeof (Light)));
			B.Obj ("LoopSound(Clone)", typeof (AudioSource));
			GameObject quit = start.JoystickShowS.gameObject;
			B.Btn (ui, "ExitBtn", () => { quit.SetActive (true); quit.GetComponent<pauseGame> ().PauseGame (); }).gameObject.AddComponent<IngameExit> ();
			foreach (GameObject p in new[] { p1, p2 }) {
				HealthScript h = p.GetComponent<HealthScript> ();
				h.MainCamGO = cam; h.GettingUpCamGO = getUp;
				h.P1_HealthScript = p1.GetComponent<HealthScript> (); h.P2_HealthScript = p2.GetComponent<HealthScript> ();
			}
			// The rages: the player's, and the computer's (AIBool) with its own image; one background.
			RandomRage rage = null, aiRage = null;
			GameObject rageBG = B.Off (B.Child (ui, "RageBG", typeof (Image), typeof (Animator)));
			foreach (bool computer in new[] { false, true }) {
				RandomRage r = B.Obj (computer ? "RandomRageAI" : "RandomRage", typeof (AudioSource), typeof (RandomRage)).GetComponent<RandomRage> ();
				r.Player1 = p1; r.Player2 = p2; r.MainCamGO = cam; r.SoundsGO = sounds; r.TutorialBool = tutorial; r.AIBool = computer;
				r.Interval = 10; r.RandomRangePercentage = 20; r.AddDamageValue = 1.5f;
				r.RageImgPlayer = B.Off (B.Child (ui, computer ? "RageImgAI" : "RageImg", typeof (Image)));
				r.RageBGImage = rageBG;
				if (computer) aiRage = r; else rage = r;
			}
			// The custom match settings: the sliders and their labels are in the options panel.
			CustomScript custom = B.Child (ui, "CustomSettings", typeof (CustomScript)).GetComponent<CustomScript> ();
			GameObject optPanel = start.OptionsS.gameObject;
			custom.camscript = cs;
			custom.slider_Damage = B.Child (optPanel, "DamageSlider", typeof (Slider)).GetComponent<Slider> (); custom.Damage_Text = B.Txt (optPanel, "Damage");
			custom.slider_Speed = B.Child (optPanel, "SpeedSlider", typeof (Slider)).GetComponent<Slider> (); custom.Speed_Text = B.Txt (optPanel, "Speed");
			custom.slider_LifeRegeneration = B.Child (optPanel, "LifeRegenSlider", typeof (Slider)).GetComponent<Slider> (); custom.LifeRegen_Text = B.Txt (optPanel, "LifeRegen");
			custom.Slider_CamAngle = B.Child (optPanel, "CamAngleSlider", typeof (Slider)).GetComponent<Slider> (); custom.CamAngle_Text = B.Txt (optPanel, "CamAngle");

			if (tutorial) Tutorial (logic, p1, p2, cam, mini, ui, rage.gameObject, aiRage.gameObject);
		}

		static GameObject Fighter (string name, RuntimeAnimatorController controller, bool ai) {
			GameObject p = B.Obj (name, typeof (Animator), typeof (CapsuleCollider), typeof (Rigidbody), typeof (AudioSource),
				typeof (HealthScript), typeof (InputScript), typeof (LookAtScript), typeof (Tackle), typeof (SpecialAbillities),
				typeof (Idle_Generator), typeof (Play_Single_Animation));   // the idle variant every 2 s; states played by the clips' events
			p.GetComponent<Animator> ().runtimeAnimatorController = controller;
			p.GetComponent<CapsuleCollider> ().radius = 0.35f;   // the body: fighters in contact stand 0.7 apart
			// Player 2 is the computer: its health, input and ability scripts take the AI branches.
			p.GetComponent<SpecialAbillities> ().AIBool = p.GetComponent<HealthScript> ().AIBool = p.GetComponent<InputScript> ().AI_Bool = ai;
			InputScript input = p.GetComponent<InputScript> ();
			input.MyLeftHand = Hitbox (p, "LeftHand"); input.MyRightHand = Hitbox (p, "RightHand");
			input.MyLeftLegLow = Hitbox (p, "LeftLegLow"); input.MyRightLegLow = Hitbox (p, "RightLegLow");
			// The basic move table (ids 0..44) that the attacks read energy cost and knockout value from.
			GameObject table = B.Child (p, "MoveTable");
			input.MoveList = new System.Collections.Generic.List<Moves> ();
			for (int i = 0; i < 45; i++) {
				Moves m = B.Child (table, "Move" + i, typeof (Moves)).GetComponent<Moves> ();
				m.Name = "Move" + i; m.Attack_Int = i; m.EnergyCost = 4 + i % 6; m.KnockoutValue = 1 + i % 4; m.BaseDamage = 20 + i % 10;
				input.MoveList.Add (m);
			}
			return p;
		}
		static Texture2D[] Cuts (int first) {
			var cuts = new Texture2D[2];
			for (int k = 0; k < 2; k++) {
				cuts[k] = new Texture2D (4, 4) { name = "Cut" + (first + k) };
				Color[] px = cuts[k].GetPixels ();
				px[first + k] = new Color (1, 0, 0, 1);
				cuts[k].SetPixels (px);
			}
			return cuts;
		}
		static HitScript Hitbox (GameObject p, string name) {
			return B.Child (p, name, typeof (CapsuleCollider), typeof (HitScript)).GetComponent<HitScript> ();
		}
		static GameObject[] Hitboxes (GameObject p) {
			InputScript i = p.GetComponent<InputScript> ();
			return new[] { i.MyLeftHand.gameObject, i.MyRightHand.gameObject, i.MyLeftLegLow.gameObject, i.MyRightLegLow.gameObject };
		}

		// A fighter's references to itself and to its opponent, and its own UI parts.
		static void Pair (GameObject me, GameObject other, GameObject ui) {
			HealthScript h = me.GetComponent<HealthScript> ();
			InputScript i = me.GetComponent<InputScript> ();
			h.PlayerAnimator = i.PlayerAnimator = me.GetComponent<Animator> ();
			h.StaminaRegenerationCruve = new AnimationCurve (new Keyframe (0, 1.5f), new Keyframe (1, 0.5f));   // faster when tired
			h.lifePercentage = 100; h.SuperPunchIntervall = 3;
			h.OtherPlayerAnimC = i.OtherPlayerAnimC = other.GetComponent<Animator> ();
			h.Other_Inputscript = other.GetComponent<InputScript> ();
			h.this_InpustScript = i;
			i.HealthScript = h; i.LookAtScript = me.GetComponent<LookAtScript> ();
			GameObject bars = B.Child (ui, me.name + "Bars");
			h.LifeBar = B.Img (bars, "LifeBar"); h.EnergyBar = B.Img (bars, "EnergyBar"); h.EnergyPoolBar = B.Img (bars, "EnergyPoolBar");
			h.KickBarOtherPlayer = B.Img (bars, "KickBar"); h.GroundBarImage = B.Img (bars, "GroundBar"); h.BodyImage = B.Child (bars, "Body", typeof (Image), typeof (Animator)).GetComponent<Image> ();
			foreach (Image bar in new[] { h.LifeBar, h.EnergyBar, h.EnergyPoolBar, h.KickBarOtherPlayer, h.GroundBarImage }) bar.rectTransform.sizeDelta = new Vector2 (400, 30);
			h.HealthBGBorder = B.Child (bars, "HealthBG", typeof (Image)).GetComponent<RectTransform> ();
			h.LifeText = B.Txt (bars, "Life"); h.EnergyText = B.Txt (bars, "Energy");
			h.CherringSoundGO = B.Child (me, "Cheering", typeof (AudioSource), typeof (PlaySingleAudio));
			h.CriticalSoundGO = B.Child (me, "CriticalSound", typeof (AudioSource), typeof (PlaySingleAudio));
			h.WaterDropsAnimC = B.Child (me, "WaterDrops", typeof (Animator)).GetComponent<Animator> ();
			h.BloodDropsAnimC = B.Child (me, "BloodDrops", typeof (Animator)).GetComponent<Animator> ();
			h.LogoTransition = B.Child (me, "LogoTransition", typeof (Animator));
			// Cut overlays: a clear start texture and two cuts a zone, each cut one opaque pixel of its own.
			h.StartCutTexture = new Texture2D (4, 4) { name = "CutStart" };
			h.CutLeftEye = Cuts (0); h.CutRightEye = Cuts (2); h.CutNose = Cuts (4); h.CutLeftBody = Cuts (6); h.CutRightBody = Cuts (8);
			GameObject btns = B.Child (ui, me.name + "Specials");
			B.Objs (h, btns, Btn, "SuperPunchBtn1", "SuperPunchBtn2", "SuperPunchBtn3", "SuperGroundBtn1", "SuperGroundBtn2", "SuperGroundBtn3",
				"SuperGroundBtn1_Passiv", "SuperGroundBtn2_Passiv", "SuperGroundBtn3_Passiv");
			foreach (GameObject g in new[] { h.SuperGroundBtn1, h.SuperGroundBtn2, h.SuperGroundBtn3, h.SuperGroundBtn1_Passiv, h.SuperGroundBtn2_Passiv, h.SuperGroundBtn3_Passiv })
				B.Off (g);   // the ground specials appear when earned (Get_LifeGround)
			i.SuperPunchBtn1 = h.SuperPunchBtn1; i.SuperPunchBtn2 = h.SuperPunchBtn2; i.SuperPunchBtn3 = h.SuperPunchBtn3;
			B.Objs (i, btns, Btn, "GroundBtnGO1", "GroundBtnGO2", "GroundBtnGO3");
			foreach (GameObject g in new[] { i.GroundBtnGO1, i.GroundBtnGO2, i.GroundBtnGO3 }) B.Off (g);
			i.KnockDownSoundGO = B.Child (me, "KnockDownSound", typeof (AudioSource));
			i.ComboImgs = new[] { B.Img (btns, "Combo1"), B.Img (btns, "Combo2"), B.Img (btns, "Combo3") };
			foreach (string n in new[] { "Ground Elbow Left", "Ground Elbow Right" }) h.Elbow_Images.Add (Resources.Load<Sprite> ("GroundSprites/" + n));
			foreach (string n in new[] { "Left Hammer", "Right Hammer" }) h.Hammer_Images.Add (Resources.Load<Sprite> ("GroundSprites/" + n));
			foreach (string n in new[] { "Armbar", "Kneebar", "Guitine" }) h.SubmissionImage.Add (Resources.Load<Sprite> ("GroundSprites/" + n));
			SpecialAbillities s = me.GetComponent<SpecialAbillities> ();
			s.MyInputScript = i; s.My_HealthScript = h; s.Other_InputScript = other.GetComponent<InputScript> (); s.Other_HealthScript = other.GetComponent<HealthScript> ();
		}

		// The tutorial's lessons: TutorialScript with the hint objects it shows, and Tutorial_Send reporting the moves.
		static void Tutorial (GameObject logic, GameObject p1, GameObject p2, GameObject cam, GameObject mini, GameObject ui, GameObject rage, GameObject aiRage) {
			GameObject lessons = B.Obj ("Tutorial", typeof (AudioSource), typeof (PlaySingleAudio), typeof (TutorialScript), typeof (Tutorial_Send));
			TutorialScript t = lessons.GetComponent<TutorialScript> ();
			t.Player1GO = p1; t.Player2GO = p2; t.ControllerGO = logic; t.Main_Cam = cam; t.MinibarGO = mini; t.Rage_SoundGO = rage; t.SoundGO = lessons;
			Tutorial_Send send = lessons.GetComponent<Tutorial_Send> ();
			send.TutorialBool = true; send.TutorialGO = lessons;
			B.Objs (t, B.Child (ui, "Lessons"), Btn, "ATTACK_Btn1", "Block_GO1", "BodyPunches_Bool", "Elbow_GO", "Hammer_GO", "Hook_GO", "Jabs_GO",
				"MiniBarBtnGO", "Special_Move_GO1", "Special_Move_GO2", "Susbmission_GO", "Uppercut_GO", "WalkBackwardGO", "WalkBackwardGO_BIG",
				"WalkForwardGO", "WalkForwardGO_BIG", "WalkLeftGO", "WalkLeftGO_BIG", "WalkRightGO", "WalkRightGO_BIG");
			t.JoyStick_Off_Check_Quit_GO = logic.GetComponent<StartScript> ().JoystickShowS;
			foreach (HealthScript h in new[] { p1.GetComponent<HealthScript> (), p2.GetComponent<HealthScript> () }) h.Tutorial_GO = lessons;
			mini.GetComponent<CornerMiniGame> ().TutorialGO = lessons;
			rage.GetComponent<RandomRage> ().TutorialGO = lessons;
			logic.GetComponent<TouchScript> ().TutorialSendScript = send;
			// Saved off: the prompts and hints (each lesson shows its own), the rages (the player's
			// lesson turns it on) and the opponent (the lessons that need him switch him on).
			GameObject panels = B.Child (ui, "Panels");
			foreach (string n in new[] { "Welcome_Border", "Session1_Border_GO_2", "Session1_Border_GO_3", "WalkingGrpGO_BIG", "All_PUnches_GrpGO",
				"Next_Event_Moves_GO", "Special_Move_GRP", "AttackBar_GO", "Next_Event_Block_GO", "NextEventDogeGO", "DodgeBtnGO", "NextEvent_ClinchGO",
				"NextEvent_ClinchGO_Hint", "Knee_Clinch_Border_GO", "KNee_CLinch_Hints_GO", "Next_Event_Ground", "TakeDownHints_GO", "GroundHints_GO",
				"GroundGrp", "Submission_Hints_GO", "AI_Tackled_Event_GO", "Start_Ground_Bottom_Event", "Ground_Bottom_Hints",
				"Free_Ground_Bottom_Clinch_Hints_GO", "Start_Specials_GO", "Critical_GO", "Boost", "CoinsGO", "End_TutoriaL_GO", "Completed_10K_COins_GO" })
				B.Set (t, n, B.Off (B.Child (panels, n)));
			B.Off (rage); B.Off (aiRage);
			rage.GetComponent<RandomRage> ().RandomRangePercentage = 100;   // the lesson's rage comes at its first check
			B.Disabled (p2.GetComponent<AICombat> ()); B.Disabled (p2.GetComponent<AIMovement> ());
		}
	}
}

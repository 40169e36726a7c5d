// The Resources prefabs the scripts load, with only the entries the jobs and their tests need:
// fighters (FighterStats), model meshes, moves (Moves), styles (Fighting_Styles), shop items
// (SkinScript) and the fight's animator controller. Art (textures, sprites, clips) is left to the
// engine's blank placeholders.
using System;
using System.Collections.Generic;
using UnityEngine;

namespace Host {
	public static class Prefabs {
		// Entry states of the fight controller's layers, as the fight code tests them.
		public static readonly string[] FightStates = { "idle", "New State", "New State", "New State", "NoBlock", "Layer5Idle" };
		public const string FightController = "NewBoxerAC 1";

		// Name, shown name, surname, country, weight class, style, health, power, speed, stamina, defense, price.
		// The four "My_" fighters are the templates of the player's own fighters.
		static readonly object[][] Fighters = {
			F ("My_LW_Fighter", "Rookie", "Lightweight", "Germany", 0, 0, 100, 100, 100, 100, 100, 0),
			F ("My_MW_Fighter", "Rookie", "Middleweight", "Germany", 1, 1, 100, 100, 100, 100, 100, 0),
			F ("My_HW_Fighter", "Rookie", "Heavyweight", "Germany", 2, 2, 100, 100, 100, 100, 100, 0),
			F ("My_Multiplayer_Fighter", "Rookie", "Online", "Germany", 1, 0, 100, 100, 100, 100, 100, 0),
			// The online opponent's template: filled from MultiplayerOpponent.txt, not a quick-fight fighter.
			F ("MultiplayerOpponent", "Rookie", "Online", "Germany", 1, 0, 100, 100, 100, 100, 100, 0),
			F ("Alex", "Alex", "Stone", "USA", 0, 1, 120, 110, 130, 120, 110, 0),
			F ("HoshinoGeneric", "Kaito", "Hoshino", "Japan", 0, 2, 110, 120, 140, 110, 100, 0),
			F ("Floyd", "Floyd", "Reyes", "USA", 0, 0, 150, 140, 150, 140, 130, 0),
			F ("NikiGeneric", "Niki", "Varga", "Hungary", 0, 3, 100, 100, 100, 100, 100, 0),
			F ("BrunoGeneric", "Bruno", "Costa", "Brazil", 1, 4, 160, 170, 120, 150, 150, 2000),
			F ("KenjiGeneric", "Kenji", "Mori", "Japan", 1, 5, 150, 150, 160, 150, 140, 2500),
			F ("MarcoGeneric", "Marco", "Bellini", "Italy", 1, 6, 170, 160, 140, 160, 160, 3000),
			F ("IvanGeneric", "Ivan", "Petrov", "Russia", 2, 7, 200, 210, 110, 170, 180, 3500),
			F ("SamGeneric", "Sam", "Okafor", "Nigeria", 2, 0, 190, 200, 120, 180, 170, 4000),
			F ("TariqGeneric", "Tariq", "Haddad", "Morocco", 2, 3, 210, 190, 115, 190, 190, 4500),
		};
		public static readonly string[] Hairs = { "Hair Buzz", "Hair Mohawk", "Hair Long" };
		public static readonly string[] Beards = { "Beard Wood", "Beard Goatee" };
		public static readonly string[] Gloves = { "Gloves Red", "Gloves Black", "Gloves Gold" };
		public static readonly string[] Shorts = { "Shorts Red", "Shorts Blue", "Shorts Gold" };

		// Stand-up moves: name, Attack_Int (100..149 punches, below 100 kicks, 200+ clinch), damage, energy, knockout.
		static readonly object[][] Standup = {
			M ("Superman Punch", 101, 60, 20, 8), M ("Spinning Backfist", 102, 55, 18, 7),
			M ("Overhand Right", 103, 65, 22, 9), M ("Uppercut Combo", 104, 50, 15, 6),
			M ("Head Kick", 20, 70, 25, 10), M ("Body Kick", 21, 50, 18, 5),
			M ("Leg Kick", 22, 40, 12, 3), M ("Spinning Heel Kick", 23, 80, 30, 12),
			M ("Clinch", 200, 30, 10, 2), M ("Knee Clinch", 201, 40, 14, 4),
		};
		// Ground moves: takedowns (Attack_Int the takedown code: 1 slam, 2 throw, 3 trip), ground strikes,
		// submissions (the names the fight code tests).
		static readonly object[][] Ground = {
			M ("Slam Takedown", 1, 60, 20, 5), M ("Throw Takedown", 2, 55, 18, 4), M ("Trip Takedown", 3, 45, 14, 3),
			M ("Ground Elbow Left", 310, 30, 8, 2), M ("Ground Elbow Right", 311, 30, 8, 2),
			M ("Left Hammer", 312, 25, 6, 2), M ("Right Hammer", 313, 25, 6, 2),
			M ("Armbar", 320, 120, 30, 0), M ("Kneebar", 321, 110, 30, 0), M ("Guitine", 322, 130, 30, 0),
		};

		static object[] F (params object[] v) { return v; }
		static object[] M (params object[] v) { return v; }

		public static void Register () {
			foreach (object[] d in Fighters) Resources.Register ("Fighters/" + d[0], () => Fighter (d));
			Resources.Register ("PrefabMeshes/Base", () => Mesh ("Base"));
			Resources.Register ("PrefabMeshes/BasePants", () => Mesh ("BasePants"));
			foreach (object[] d in Standup) { Resources.Register ("MovesPrefab/" + d[0], () => Move (d, false)); Art<Sprite> ("MoveSprites/" + d[0]); }
			foreach (object[] d in Ground) { Resources.Register ("GroundPrefabs/" + d[0], () => Move (d, true)); Art<Sprite> ("GroundSprites/" + d[0]); }
			foreach (FighterStats.FightingStyle s in Enum.GetValues (typeof (FighterStats.FightingStyle))) {
				int i = (int)s;
				Resources.Register ("Styles/" + s, () => Style (s.ToString (), i));
			}
			Items ("GlovesPrefab", Gloves, 2);
			Items ("ShortsPrefab", Shorts, 2);
			Items ("HairsPrefab", Hairs, 2);
			Items ("TattoosPrefab", new[] { "Tattoo Tribal", "Tattoo Dragon" }, 1);
			Items ("SkinsPrefab", new[] { "Skin1", "Skin2", "Skin3" }, 3);
			Items ("NormalMapPrefab", new[] { "Body normal 3", "Body normal 1" }, 2);
			// Blank textures under the names the fighters and items use (the scripts load them untyped).
			foreach (string t in new[] { "Skins/Skin1", "Skins/Skin2", "Skins/Skin3", "Normalmap/Body normal 3", "Normalmap/Body normal 1", "SpecularMap/Spec", "Tattoos/Tattoo Tribal", "Tattoos/Tattoo Dragon" })
				Art<Texture2D> (t);
			foreach (string n in Gloves) Art<Texture2D> ("Gloves/" + n);
			foreach (string n in Shorts) { Art<Texture2D> ("Shorts/" + n); Art<Texture2D> ("Clothes/" + n); }
			Resources.Register (FightController, () => new RuntimeAnimatorController { name = FightController, EntryStates = FightStates, Motions = FightMotions (), IntStates = FightLayerStates () });
		}

		// The fight controller's movement clips (placeholder root motion), played at the fighter's
		// MovementSpeed: the held walks loop at 1 m/s, a step covers 0.5 m in 0.5 s, a big step 1 m
		// in 0.6 s (the skilled one 1.5 m); a step's last frame has the EndOfMovement event.
		static Dictionary<string, RootMotion> FightMotions () {
			var m = new Dictionary<string, RootMotion> ();
			var dirs = new[] { new Vector3 (0, 0, 1), new Vector3 (0, 0, -1), new Vector3 (-1, 0, 0), new Vector3 (1, 0, 0) };
			string[] walks = { "ForwardBool", "BackwardBool", "LeftBool", "RightBool" }, sides = { "Forward", "Backward", "Left", "Right" };
			for (int i = 0; i < 4; i++) {
				m[walks[i]] = Clip (dirs[i], 0);
				m["Step" + sides[i]] = Clip (dirs[i], 0.5f);
				m["BigStep" + sides[i]] = Clip (dirs[i] / 0.6f, 0.6f);
			}
			m["BigStepBackwardSkilled"] = Clip (dirs[1] * 1.5f / 0.6f, 0.6f);
			return m;
		}
		// The ground layer's (2) states that the ground, clinch and hit codes lead to: on top,
		// underneath, held in the clinch, held in a submission (Passiv 132, which HealthScript sets
		// at a hold's start: no longer the ground idle the computer's submission waits for); the
		// stand-up sets GroundInt back to 0, which returns the layer to "New State".
		static Dictionary<string, KeyValuePair<int, string>> FightLayerStates () {
			var m = new Dictionary<string, KeyValuePair<int, string>> ();
			m["GroundInt=202"] = new KeyValuePair<int, string> (2, "IdleAttacker");
			m["GroundInt=201"] = new KeyValuePair<int, string> (2, "IdleDefender");
			m["SubmissionInt=201"] = new KeyValuePair<int, string> (2, "ClinchIdleDefnder");
			m["Passiv=132"] = new KeyValuePair<int, string> (2, "SubmissionDefender");
			return m;
		}
		static RootMotion Clip (Vector3 velocity, float length) {
			return new RootMotion { Velocity = velocity, Length = length, EndEvent = length > 0 ? "EndOfMovement" : null, SpeedParameter = "MovementSpeed" };
		}

		// A blank art asset under a path the scripts list or load untyped.
		static void Art<T> (string path) where T : UnityEngine.Object, new () {
			string n = path.Substring (path.LastIndexOf ('/') + 1);
			Resources.Register (path, () => new T { name = n });
		}

		static GameObject Fighter (object[] d) {
			string name = (string)d[0];
			var go = new GameObject (name);
			FighterStats s = go.AddComponent<FighterStats> ();
			int w = (int)d[4], style = (int)d[5];
			s.Name = name; s.ShownName = (string)d[1]; s.Surname = (string)d[2]; s.CountryName = (string)d[3];
			s.weightclass = (FighterStats.WeightClass)w;
			s.Weight_Classes ();
			s.fightingStyle = (FighterStats.FightingStyle)style;
			s.Fighting_Style ();
			s.Health = (int)d[6]; s.Power = (int)d[7]; s.Speed = (int)d[8]; s.Stamina = (int)d[9]; s.Defense = (int)d[10];
			s.Price = (int)d[11];
			bool own = name.StartsWith ("My_");
			s.Your_Customize_Fighter_LW = name == "My_LW_Fighter";
			s.Your_Customize_Fighter_MW = name == "My_MW_Fighter";
			s.Your_Customize_Fighter_HW = name == "My_HW_Fighter";
			s.Your_Customize_Fighter_Multiplayer = name == "My_Multiplayer_Fighter";
			s.QuickFight = !own && name != "MultiplayerOpponent";
			s.Avaible_Store = s.Price > 0;
			s.Prefab_MeshName = style % 2 == 0 ? "Base" : "BasePants";
			s.PantsBool = s.Prefab_MeshName == "BasePants";
			s.Skin_Name = "Skin" + (1 + style % 3);
			s.NormalMap_Name = "Body normal 3";
			s.SpecularMap_Name = "Spec";
			s.Tattoo_Name = "";
			s.Gloves_Name = Gloves[style % 2];
			s.Shorts_Name = s.PantsBool ? "" : Shorts[style % 2];
			s.Hair_Name = Hairs[style % 3];
			s.Beard_Name = style % 2 == 0 ? Beards[0] : "";
			s.haircolor = (FighterStats.HairColor)(style % 15);
			s.Height = 170 + 6 * w + style;
			s.Fat = 10 * w; s.Muscle = 40 + 5 * style;
			s.IdleFloat = style % 3;
			s.AnimationName = "idle";
			s.GroundStepsInt = 3;
			s.GroundPercentage = 30 + 5 * style;
			go.AddComponent<Animator> ().runtimeAnimatorController = Resources.Load<RuntimeAnimatorController> (FightController);
			return go;
		}

		// A fighter model: Animator on the root, the body "Mesh" (body and gloves materials), the
		// bones the scripts find by name (hairs and beards as inactive children of the head), the
		// ripped shirt (inactive) and the shorts.
		static GameObject Mesh (string name) {
			var root = new GameObject (name);
			root.AddComponent<Animator> ().avatar = new Avatar { name = name + "Avatar" };
			Renderer body = B.Child (root, "Mesh", typeof (SkinnedMeshRenderer)).GetComponent<Renderer> ();
			body.sharedMaterials = new[] { new Material { name = "Body" }, new Material { name = "Gloves" } };
			GameObject spine = B.Child (B.Child (root, "Bip001"), "Bip001 Spine1");
			GameObject head = B.Child (spine, "Bip001 Head");
			foreach (string h in Hairs) B.Off (B.Child (head, h, typeof (MeshRenderer)));
			foreach (string h in Beards) B.Off (B.Child (head, h, typeof (MeshRenderer), typeof (SkinnedMeshRenderer)));
			B.Child (head, "NotDestroy");
			B.Child (spine, "Bip001 L Forearm");
			B.Child (B.Child (spine, "Bip001 R Forearm"), "Bip001 R Hand");
			B.Off (B.Child (root, "RippedShirt", typeof (SkinnedMeshRenderer)));
			B.Child (root, "Shorts", typeof (SkinnedMeshRenderer));
			return root;
		}

		static GameObject Move (object[] d, bool ground) {
			string name = (string)d[0];
			var go = new GameObject (name);
			Moves m = go.AddComponent<Moves> ();
			m.Name = name; m.Attack_Int = (int)d[1]; m.BaseDamage = (int)d[2]; m.EnergyCost = (int)d[3]; m.KnockoutValue = (int)d[4];
			m.ComboBool = name == "Uppercut Combo";
			m.TakeDownBool = ground && name.EndsWith ("Takedown");
			m.GroundPunchesBool = ground && (name.StartsWith ("Ground") || name.EndsWith ("Hammer"));
			m.SubmissionBool = ground && m.Attack_Int >= 320;
			return go;
		}

		// Style i: two punches and two kicks of the pool, a clinch, two takedowns, the four ground
		// strikes and two submissions; the first two styles are owned from the start.
		static GameObject Style (string name, int i) {
			var go = new GameObject (name);
			Fighting_Styles s = go.AddComponent<Fighting_Styles> ();
			s.FightingStyle = name;
			s.StyleDescription = name + " style";
			s.SilverPrice = i < 2 ? 0 : 1000 * i;
			s.AvaibleOnStart = i < 2;
			s.Unlocked = i < 2;
			foreach (int k in new[] { i % 4, (i + 1) % 4, 4 + i % 4, 4 + (i + 2) % 4, 8 + i % 2 })
				s.Standup_List.Add (Resources.Load<GameObject> ("MovesPrefab/" + Standup[k][0]));
			foreach (int k in new[] { i % 3, (i + 1) % 3, 3, 4, 5, 6, 7 + i % 3, 7 + (i + 1) % 3 })
				s.Ground_List.Add (Resources.Load<GameObject> ("GroundPrefabs/" + Ground[k][0]));
			return go;
		}

		// Shop items: the first `free` are owned from the start, the others cost gold.
		static void Items (string folder, string[] names, int free) {
			for (int i = 0; i < names.Length; i++) {
				string n = names[i];
				bool start = i < free;
				int price = 25 * (i + 1);
				Resources.Register (folder + "/" + n, () => {
					var go = new GameObject (n);
					SkinScript s = go.AddComponent<SkinScript> ();
					s.NameString = n;
					s.AvaibleByStart = start;
					s.Gold_PriceInt = start ? 0 : price;
					s.Silver_PriceInt = start ? 0 : price * 20;
					return go;
				});
			}
		}
	}
}

/*
 * Shows a reward of ability points, gold and boosts, grants it, then hides itself. Start picks the
 * amounts, either from per-tier tables built from the career stage count or at random, writes them
 * into three texts and plays a sound. Update then reveals the three reward slots one after another
 * on a fixed tick. CollectItems adds the amounts to the totals kept in ObscuredPrefs, refreshes
 * the global counters and, in career mode, undoes the camera and portrait changes Start made.
 * BlizzardFunc replays the reveal on an object that has already started.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

public class Unboxing : MonoBehaviour
{
	public bool UnboxingRewardSystemBool;
	public CareerStageSwiping Career_Script;
	public bool SequenceOnStart;
	public AudioClip LightningBoltSound;
	/// <summary>
	/// Counts reveal ticks; the sequence runs while it is below 33.
	/// </summary>
	private int CounterInt;
	public bool Used_Sprite_Bool;
	/// <summary>
	/// Seconds gathered since the last tick.
	/// </summary>
	private float Timer;
	public bool Do_Not_Disable_It;
	public string SequenceFolder;
	public bool LoopBool;
	public List<Texture> BlizzardTexture = new List<Texture> ();

	public List<Sprite> Sprite_List = new List<Sprite> ();
	/// <summary>
	/// Per-tier reward tables with one entry per five career stages, plus entry 0. They are filled
	/// in Start and read again in CollectItems.
	/// </summary>
	public List<int> Boost = new List<int> ();
	public List<int> Gold = new List<int> ();
	public List<GameObject> ALL_TO_Unlock_Fighters = new List<GameObject> ();
	public GameObject Text_1;
	public GameObject Text_2;
	public GameObject Text_3;
	public GameObject Show_Object1;
	public GameObject Show_Object2;
	public GameObject Show_Object3;
	public GameObject ShowFighter;
	public GameObject MY_Career_Fighter_Portrait;
	public GameObject Main_CamGO;
	public GameObject Canvas_GO;
	private GameObject TO_Get_Fighter;
	private bool Get_Fighter_Bool;
	public List<int> AbillityPoints = new List<int> ();

	public Career Career_scrpt;
	/// <summary>
	/// Amounts that Start shows and that CollectItems adds to the saved totals.
	/// </summary>
	public int Boost_Int;
	public int AbillityesInt;
	public int Gold_Int;
	public GameObject GlobalBoost;
	public GameObject GlobalGold;
	public GameObject GlobalAbillityPoints;
	public Hints_AbillityShow hintsScript;
	/// <summary>
	/// Stores one fighter under the ES2 file Fighter_File_Name + ".txt", with one tag per field, so
	/// each field can be loaded on its own.
	/// </summary>
	void Save_Custom_SaveFile (FighterStats Fighter_stats, string Fighter_File_Name)
	{

		ES2.Save (Fighter_stats.Name, Fighter_File_Name + ".txt?tag=Name");
		ES2.Save (Fighter_stats.ShownName, Fighter_File_Name + ".txt?tag=ShownName");
		ES2.Save (Fighter_stats.Skin_Name, Fighter_File_Name + ".txt?tag=Skin_Name");
		ES2.Save (Fighter_stats.Surname, Fighter_File_Name + ".txt?tag=Surname");

		ES2.Save (Fighter_stats.CountryName, Fighter_File_Name + ".txt?tag=CountryName");

		ES2.Save (Fighter_stats.Prefab_MeshName, Fighter_File_Name + ".txt?tag=Prefab_MeshName");
		ES2.Save (Fighter_stats.PantsBool, Fighter_File_Name + ".txt?tag=PantsBool");
		ES2.Save (Fighter_stats.Shorts_Name, Fighter_File_Name + ".txt?tag=Shorts_Name");
		ES2.Save (Fighter_stats.Gloves_Name, Fighter_File_Name + ".txt?tag=Gloves_Name");


		// Called before ColorSwitchInt is read; the same value goes to both the hair and the beard
		// colour tags.
		Fighter_stats.HairColorSwitch ();
		int colorAdd = Fighter_stats.ColorSwitchInt;
		ES2.Save (colorAdd, Fighter_File_Name + ".txt?tag=ColorEnum");
		int colorAdd2 = Fighter_stats.ColorSwitchInt;
		ES2.Save (colorAdd2, Fighter_File_Name + ".txt?tag=ColorEnum_Beard");
		ES2.Save (Fighter_stats.NormalMap_Name, Fighter_File_Name + ".txt?tag=NormalMap_Name");
		ES2.Save (Fighter_stats.SpecularMap_Name, Fighter_File_Name + ".txt?tag=SpecularMap_Name");
		ES2.Save (Fighter_stats.Tattoo_Name, Fighter_File_Name + ".txt?tag=Tattoo_Name");
		ES2.Save (Fighter_stats.Hair_Name, Fighter_File_Name + ".txt?tag=Hair_Name");
		ES2.Save (Fighter_stats.Beard_Name, Fighter_File_Name + ".txt?tag=Beard_Name");
		ES2.Save (Fighter_stats.Height, Fighter_File_Name + ".txt?tag=Height");
		ES2.Save (Fighter_stats.Fat, Fighter_File_Name + ".txt?tag=Fat");
		ES2.Save (Fighter_stats.Muscle, Fighter_File_Name + ".txt?tag=Muscle");
		ES2.Save (Fighter_stats.Afrof, Fighter_File_Name + ".txt?tag=Afro");
		ES2.Save (Fighter_stats.Chinesef, Fighter_File_Name + ".txt?tag=Chinese");
		// The five stats are saved divided by ten, so a Power of 80 is written as 8.
		ES2.Save (Fighter_stats.Health / 10f, Fighter_File_Name + ".txt?tag=Health");
		ES2.Save (Fighter_stats.Power / 10f, Fighter_File_Name + ".txt?tag=Power");
		ES2.Save (Fighter_stats.Speed / 10f, Fighter_File_Name + ".txt?tag=Speed");
		ES2.Save (Fighter_stats.Stamina / 10f, Fighter_File_Name + ".txt?tag=Stamina");
		ES2.Save (Fighter_stats.Defense / 10f, Fighter_File_Name + ".txt?tag=Defense");

		ES2.Save (Fighter_stats.IdleFloat, Fighter_File_Name + ".txt?tag=IdleFloat");

		// Each of these calls runs right before the string field saved after it is read.
		Fighter_stats.Weight_Classes ();
		ES2.Save (Fighter_stats.WeightClassString, Fighter_File_Name + ".txt?tag=weightclass");
		Fighter_stats.Fighting_Style ();
		ES2.Save (Fighter_stats.FightinStyle_String, Fighter_File_Name + ".txt?tag=fightingStyle");
		ES2.Save ((int)Fighter_stats.fightingStyle, Fighter_File_Name + ".txt?tag=fightingStyleInt");
		ES2.Save (Fighter_stats.haircolor, Fighter_File_Name + ".txt?tag=haircolor");
	}

	void Start ()
	{
			if (!UnboxingRewardSystemBool) {
				Canvas_GO.GetComponent<Canvas> ().worldCamera = Main_CamGO.GetComponent<Camera> ();
				MY_Career_Fighter_Portrait.SetActive (false);
				// Runs MaxStages / 5 + 1 times, so 50 stages give 11 entries. The lists are
				// expected to start empty, so that Gold[i - 1] is the entry added one pass
				// earlier.
				for (int i = 0; i < Career_Script.MaxStages / 5 + 1; i++) {
					if (i != 0) {
						// Every range adds the same 5, so each tier gets exactly one boost entry
						// of 5.
						if (i < 5) {
							Boost.Add (5);
						}
						if (i >= 5 && i < 15) {
							Boost.Add (5);
						}
						if (i >= 15 && i < 20) {
							Boost.Add (5);
						}
						if (i >= 20) {
							Boost.Add (5);
						}
						// Gold grows by 25 per tier from 100, so tier 1 is 125 and tier 19 is 575.
						// Tiers past 20 are set to 1000. Tier 26 is checked last, so it ends at
						// 3000 instead.
						int gold = Gold [i - 1] + 25;
						if (i == 20) {
							gold = 2000;
						}
						if (i > 20) {
							gold = 1000;
						}
						if (i == 26) {
							gold = 3000;
						}
						Gold.Add (gold);
						int Abillity = 100;
						AbillityPoints.Add (Abillity);
					} else {
						Boost.Add (5);
						Gold.Add (100);
						AbillityPoints.Add (100);
					}
				}
				// Stages 1 to 5 map to index 1 and stages 6 to 10 to index 2, so entry 0 is never
				// read for stage counters of 1 or more.
				AbillityesInt = AbillityPoints [(Career_Script.CurrentStageCounter - 1) / 5 + 1];
				Gold_Int = Gold [(Career_Script.CurrentStageCounter - 1) / 5 + 1];
				Boost_Int = Boost [(Career_Script.CurrentStageCounter - 1) / 5 + 1];
				Text_1.GetComponent<Text> ().text = AbillityesInt.ToString ();
				Text_2.GetComponent<Text> ().text = (Gold_Int).ToString ();
				Text_3.GetComponent<Text> ().text = (Boost_Int).ToString ();
			} else {

				// Random.Range with ints excludes the upper bound. Gold is therefore 200 to 395,
				// ability points 100 to 195 and boosts 10 to 20, each a multiple of 5.
				int gold = Random.Range (40, 80);
				gold *= 5;
				int AbillityReward = Random.Range (20, 40);
				AbillityReward *= 5;
				AbillityesInt = AbillityReward;
				Gold_Int = gold;
				int BoostReward = Random.Range (2, 5);
				BoostReward *= 5;
				Boost_Int = BoostReward;
				Text_1.GetComponent<Text> ().text = AbillityesInt.ToString ();
				Text_2.GetComponent<Text> ().text = (Gold_Int).ToString ();
				Text_3.GetComponent<Text> ().text = (Boost_Int).ToString ();
			}
			PlayLightingBoltSound ();

			// The image is turned on only after the amounts and texts are set.
			GetComponent<Image> ().enabled = true;

	}



	void Update ()
	{

		if (CounterInt < 33) {

			Timer += Time.deltaTime;
			// Resetting Timer to 0 instead of subtracting allows at most one tick per frame, and
			// each tick takes at least 0.05 seconds. The 33 ticks therefore last about 1.65
			// seconds or more.
			if (Timer > 0.05f) {
				// Slots appear on ticks 2, 17 and 32. On the last tick all three play the same
				// animation together.
				if (CounterInt == 2) {
					Show_Object1.SetActive (true);
					Text_1.SetActive (true);
				}
				if (CounterInt == 17) {
					Show_Object2.SetActive (true);
					Text_2.SetActive (true);
				}
				if (CounterInt == 32) {
					Show_Object3.SetActive (true);
					Text_3.SetActive (true);
					Show_Object1.GetComponent<Animator> ().Play ("Career_Reward_Animation 1");
					Show_Object2.GetComponent<Animator> ().Play ("Career_Reward_Animation 1");
					Show_Object3.GetComponent<Animator> ().Play ("Career_Reward_Animation 1");
				}

				Timer = 0;
				CounterInt += 1;

			}
		} else {
			// With LoopBool the counter restarts and the reveals play again. With
			// Do_Not_Disable_It the object stays active and Update does nothing more.
			if (!LoopBool) {
				if (!Do_Not_Disable_It) {
					gameObject.SetActive (false);
				}
			} else {
				CounterInt = 0;
				Timer = 0;
			}
		}
	}

	public void CollectItems ()
	{
		// In reward mode the random amounts drawn in Start are kept exactly as they were shown.
		if (!UnboxingRewardSystemBool) {
			// Re-reads the tables at the index the reward was shown from.
			Gold_Int = Gold [(Career_Script.CurrentStageCounter - 1) / 5 + 1];
			AbillityesInt = AbillityPoints [(Career_Script.CurrentStageCounter - 1) / 5 + 1];
			Boost_Int = Boost [(Career_Script.CurrentStageCounter - 1) / 5 + 1];
		} else {
			//nothing
		}


		// Each total is read, increased and written back before its global display's Calc method
		// is called with 0.
		int gold = CodeStage.AntiCheat.ObscuredTypes.ObscuredPrefs.GetInt ("Gold");
		gold += Gold_Int;
		CodeStage.AntiCheat.ObscuredTypes.ObscuredPrefs.SetInt ("Gold", gold);
		GlobalGold.GetComponent<GlobalGoldScript> ().CalcGold (0);

		int boosts = CodeStage.AntiCheat.ObscuredTypes.ObscuredPrefs.GetInt ("Boosts");
		boosts += Boost_Int;
		CodeStage.AntiCheat.ObscuredTypes.ObscuredPrefs.SetInt ("Boosts", boosts);
		GlobalBoost.GetComponent<Boosts> ().CalcBoost (0);

		int Abillity = CodeStage.AntiCheat.ObscuredTypes.ObscuredPrefs.GetInt ("AbillityPoints");
		Abillity += AbillityesInt;
		CodeStage.AntiCheat.ObscuredTypes.ObscuredPrefs.SetInt ("AbillityPoints", Abillity);
		GlobalAbillityPoints.GetComponent<GlobalAbillityPoints> ().CalcAbillityPoints (0);




		// Reverses what Start did in career mode: clears the canvas camera and shows the career
		// portrait again.
		if (!UnboxingRewardSystemBool) {

			Canvas_GO.GetComponent<Canvas> ().worldCamera = null;
			ShowFighter.SetActive (false);
			MY_Career_Fighter_Portrait.SetActive (true);
			hintsScript.CheckHints ();
		}
		gameObject.SetActive (false);

	}

	/// <summary>
	/// Unity runs Start only once per component, so reactivating here replays the reveal with the
	/// amounts already chosen, not new ones.
	/// </summary>
	public void BlizzardFunc ()
	{
		gameObject.SetActive (true);
		Timer = 0;
		CounterInt = 0;
	}

	//for choosing sound of lightening effect to object 
	public void PlayLightingBoltSound ()
	{
		// Without an AudioSource on this object, no sound plays and nothing else is affected.
		if (GetComponent<AudioSource> ()) {
			gameObject.GetComponent<AudioSource> ().clip = LightningBoltSound;
			gameObject.GetComponent<AudioSource> ().Play ();
		}
	}
}

using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// The fighter component on every prefab under Resources/Fighters: who the fighter is, how the
/// mesh is dressed, the five base stats, the weight class and fighting style, and the special
/// abilities. Saved fighters are copied onto it field by field (ES2 tags of the same names).
/// </summary>
public class FighterStats : MonoBehaviour {

	// Saved as ints and cast back, so the order of the members must not change.
	public enum FightingStyle {CLASSIC, STANDARD, FREESTYLE, BRAWLER, BRUISER, STING, FURY, OLD_SCHOOLD}
	public enum HairColor {Blonde, Platinum, Ginger, Red, Auburn, LightBrown, Brown, Chestnut, DarkBrown, Grey, White, Blue, Green, Pink, Black}
	public enum WeightClass {Lightweight, Middleweight, Heavyweight}

	// Name is the prefab and save file name; ShownName and Surname are what the screens show.
	public string Name;
	public string ShownName;
	public string Surname;
	public string CountryName;
	public int Price;
	public bool Avaible_Store;
	public bool QuickFight;
	public bool YourFighter;
	public bool Your_Customize_Fighter_LW;
	public bool Your_Customize_Fighter_MW;
	public bool Your_Customize_Fighter_HW;
	public bool Your_Customize_Fighter_Multiplayer;

	// Look: resource names under PrefabMeshes/, Skins/, Normalmap/, SpecularMap/, Tattoos/,
	// Gloves/, and the names of the hair and beard children of the head bone.
	public string Prefab_MeshName;
	public string Skin_Name;
	public string NormalMap_Name;
	public string SpecularMap_Name;
	public string Tattoo_Name;
	public string Gloves_Name;
	public string Shorts_Name;
	public bool PantsBool;
	public string Hair_Name;
	public string Beard_Name;
	public HairColor haircolor;
	public int ColorSwitchInt;
	public Color HairColorSetup;
	public int Height;
	public float Fat;
	public float Muscle;
	public float Afrof;
	public float Chinesef;
	public float IdleFloat;
	public string AnimationName;

	public float Health;
	public float Power;
	public float Speed;
	public float Stamina;
	public float Defense;

	public WeightClass weightclass;
	public string WeightClassString;
	public FightingStyle fightingStyle;
	public string FightinStyle_String;
	public int GroundStepsInt;
	public float GroundPercentage;

	// Filled by CalcAvaiblePunches: Attack_Int ids of the special punches and kicks, and the order
	// of the special buttons ("P" punch, "K" kick, "G" takedown, "CD" clinch, "CK" knee clinch).
	public List<int> SuperPunchesList = new List<int>();
	public List<int> SuperKicksList = new List<int>();
	public List<string> FightingStyle_Order_List = new List<string>();

	public bool ExtraBlock_Bool;
	public bool ExtraTimeBlock_Bool;
	public bool ExtraTimeDodge_Bool;
	public bool ExtraTimeOnClinch_Bool;
	public bool ExtraRegenClinch_Bool;
	public bool ClinchOnCriticalEvent_Bool;
	public bool CriticalStartWithBlock_Bool;
	public bool StaminaBoost_On_CriticalEvent_Bool;
	public bool StaminaBoostOnCombo_Bool;
	public bool Rage_When_You_are_inCritical_Bool;
	public bool Rage_When_You_Cause_Critcial_Bool;
	public bool ExtraTimeCriticalEventBool;
	public bool ComboBoost_Gives_More_Damage;
	public bool BigStepBackward_Bool;
	public bool ReducedStaminaCoost_Bool;
	public bool SpecialPunchesHaveChanceToCauseCuts_Bool;
	public bool Hits_25_InRow_GivesStaminaBoost;
	public bool Hits_30_InRow_Gives_SpecialPunch;
	public bool Hits_30_Gives_extra_Combo;

	// One colour per HairColor member, in the same order.
	static readonly Color[] HairColors = {
		new Color(0.85f, 0.70f, 0.40f), new Color(0.90f, 0.88f, 0.80f), new Color(0.80f, 0.40f, 0.15f),
		new Color(0.60f, 0.10f, 0.05f), new Color(0.45f, 0.15f, 0.08f), new Color(0.55f, 0.40f, 0.25f),
		new Color(0.40f, 0.25f, 0.12f), new Color(0.35f, 0.18f, 0.08f), new Color(0.20f, 0.12f, 0.06f),
		new Color(0.55f, 0.55f, 0.55f), new Color(0.95f, 0.95f, 0.95f), new Color(0.10f, 0.25f, 0.75f),
		new Color(0.10f, 0.55f, 0.15f), new Color(0.95f, 0.45f, 0.70f), new Color(0.05f, 0.05f, 0.05f)
	};

	/// <summary>Fills WeightClassString ("Lightweight", "Middleweight", "Heavyweight").</summary>
	public void Weight_Classes () {
		WeightClassString = weightclass.ToString();
	}

	/// <summary>
	/// Fills FightinStyle_String, the name of the style prefab under Resources/Styles, from
	/// fightingStyle. The code gives no other names for the eight styles, so it is the member name.
	/// </summary>
	public void Fighting_Style () {
		FightinStyle_String = fightingStyle.ToString();
	}

	public void HairColorSwitch () {
		ColorSwitchInt = (int)haircolor;
	}

	public void ColorSwitchFunc () {
		HairColorSetup = HairColors[ColorSwitchInt];
	}

	/// <summary>
	/// Fills the special move lists from the fighter's style prefab: stand-up moves with Attack_Int
	/// 100..199 are punches, below 100 kicks (as the loaders sort them), the "Clinch" and "Knee
	/// Clinch" moves give clinch buttons and every takedown of Ground_List a ground button, in list
	/// order. Callers run it before Fighting_Style(), so the style name is set here first.
	/// </summary>
	public void CalcAvaiblePunches () {
		SuperPunchesList.Clear();
		SuperKicksList.Clear();
		FightingStyle_Order_List.Clear();
		Fighting_Style();
		Fighting_Styles Style = Resources.Load<GameObject>("Styles/" + FightinStyle_String).GetComponent<Fighting_Styles>();
		foreach (GameObject MoveGO in Style.Standup_List) {
			Moves Move = MoveGO.GetComponent<Moves>();
			if (Move.Name == "Clinch") {
				FightingStyle_Order_List.Add("CD");
			} else if (Move.Name == "Knee Clinch") {
				FightingStyle_Order_List.Add("CK");
			} else if (Move.Attack_Int >= 100 && Move.Attack_Int < 200) {
				SuperPunchesList.Add(Move.Attack_Int);
				FightingStyle_Order_List.Add("P");
			} else if (Move.Attack_Int < 100) {
				SuperKicksList.Add(Move.Attack_Int);
				FightingStyle_Order_List.Add("K");
			}
		}
		foreach (GameObject MoveGO in Style.Ground_List) {
			if (MoveGO.GetComponent<Moves>().TakeDownBool) {
				FightingStyle_Order_List.Add("G");
			}
		}
	}

	/// <summary>
	/// Puts this fighter's skin, maps, tattoo, body shape, gloves, hair and beard on a model, as the
	/// menus' pickers show it.
	/// </summary>
	public void ChangeTextures (SkinnedMeshRenderer PlayerMesh, GameObject PlayerGO) {
		PlayerMesh.materials [0].SetTexture ("_DiffuseBase", Resources.Load ("Skins/" + Skin_Name) as Texture);
		PlayerMesh.materials [0].SetTexture ("_NormalMap", Resources.Load ("Normalmap/" + NormalMap_Name) as Texture);
		PlayerMesh.materials [0].SetTexture ("_Spec", Resources.Load ("SpecularMap/" + SpecularMap_Name) as Texture);
		if (Tattoo_Name != string.Empty) {
			PlayerMesh.materials [0].SetTexture ("_Overlay_copy", Resources.Load ("Tattoos/" + Tattoo_Name) as Texture);
		}
		if (Prefab_MeshName == "Base" || Prefab_MeshName == "BasePants") {
			PlayerMesh.SetBlendShapeWeight (2, Fat);
			PlayerMesh.SetBlendShapeWeight (3, Muscle);
		}
		if (Prefab_MeshName == "Base" || Prefab_MeshName == string.Empty || Prefab_MeshName == "BasePants") {
			PlayerMesh.materials [1].mainTexture = Resources.Load ("Gloves/" + Gloves_Name) as Texture;
			HairColorSwitch ();
			ColorSwitchFunc ();
			// Hair and beard are children of the head bone named as the saved names.
			foreach (Transform child in PlayerGO.transform.FindDeepChild ("Bip001 Head")) {
				if (child.name == Hair_Name || child.name == Beard_Name) {
					child.gameObject.SetActive (true);
					if (child.GetComponent<MeshRenderer> ()) {
						child.GetComponent<MeshRenderer> ().material.color = HairColorSetup;
					}
					if (child.GetComponent<SkinnedMeshRenderer> ()) {
						child.GetComponent<SkinnedMeshRenderer> ().material.color = HairColorSetup;
					}
				}
			}
		}
	}
}

using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using CodeStage.AntiCheat.ObscuredTypes;

/// <summary>
/// Ground-move half of the move shop beside Moves_Custom: the same panel as its stand-up part, over
/// the Ground_List of the fighter's style. Moves_Custom sets Script_Prefab_Player1 and calls the
/// swipes after it has moved to a style, so this panel always shows that style. Levels are saved
/// per fighter Name in ALL_MY_MOVES, which Load_Moves reads for the fight.
/// </summary>
public class GroundMoves : MonoBehaviour {

	public FighterStats Script_Prefab_Player1;

	public List<Image> All_Ground_Btns = new List<Image> ();
	public List<Text> All_Moves_LevelText = new List<Text> ();
	public Text Move_Name_Text;
	public Text Base_Damage_Text;
	public Text StaminaCostText;
	public Text KnockoutPotentialText;
	public Text GoldPrice_Move;
	public Image DamageBar, DamageBarMax;
	public Image StaminaBar, StaminaBarMax;
	public Image KnockoutBar, KnockoutBarMax;
	public GameObject UpgradeBtnGO, Max_Upgrade_GO;

	int Selected_GroundBtn;
	int load_Level_Move_Int;

	public void SwipeStyleL () {
		Show_Ground_Btns ();
	}

	public void SwipeStyleR () {
		Show_Ground_Btns ();
	}

	/// <summary>
	/// A player's own fighter uses the style Moves_Custom shows; a preset fighter the style prefab
	/// its style string names, as Load_Moves loads it.
	/// </summary>
	Fighting_Styles Current_Style () {
		Moves_Custom Moves_Script = GetComponent<Moves_Custom> ();
		if (!Moves_Script.MY_OwnFighters_Bool) {
			Script_Prefab_Player1.Fighting_Style ();
			GameObject Style_GO = Resources.Load<GameObject> ("Styles/" + Script_Prefab_Player1.FightinStyle_String);
			if (Style_GO) {
				return Style_GO.GetComponent<Fighting_Styles> ();
			}
		}
		return Moves_Script.AllStyles [Moves_Script.StyleCounterInt].GetComponent<Fighting_Styles> ();
	}

	int Move_Level (Moves Move) {
		if (ES2.Exists ("ALL_MY_MOVES" + Script_Prefab_Player1.Name + ".txt?tag=" + Move.Name)) {
			return ES2.Load<int> ("ALL_MY_MOVES" + Script_Prefab_Player1.Name + ".txt?tag=" + Move.Name);
		}
		return 1;
	}

	void Show_Ground_Btns () {
		List<GameObject> Ground_List = Current_Style ().Ground_List;
		for (int i = 0; i < All_Ground_Btns.Count; i++) {
			All_Ground_Btns [i].gameObject.SetActive (i < Ground_List.Count);
			if (i < Ground_List.Count) {
				All_Ground_Btns [i].sprite = Resources.Load<Sprite> ("GroundSprites/" + Ground_List [i].name);
				All_Moves_LevelText [i].text = Move_Level (Ground_List [i].GetComponent<Moves> ()).ToString ("0");
			}
		}
		Move_StandUp_Btn_Pressed (0);
	}

	/// <summary>
	/// Shows the damage, stamina cost, knockout value and upgrade price of ground move ButtonInt of
	/// the style. The bars work as on the stand-up panel, against Moves_Custom's maxima.
	/// </summary>
	public void Move_StandUp_Btn_Pressed (int ButtonInt) {
		List<GameObject> Ground_List = Current_Style ().Ground_List;
		if (ButtonInt >= Ground_List.Count) {
			return;
		}
		Selected_GroundBtn = ButtonInt;
		Moves Move = Ground_List [Selected_GroundBtn].GetComponent<Moves> ();
		Moves_Custom Moves_Script = GetComponent<Moves_Custom> ();
		for (int i = 0; i < All_Ground_Btns.Count; i++) {
			All_Ground_Btns [i].color = new Color (0.68235296f, 0.68235296f, 0.68235296f, 1);
		}
		if (ButtonInt < All_Ground_Btns.Count) {
			All_Ground_Btns [ButtonInt].color = Color.white;
			All_Moves_LevelText [ButtonInt].text = Move_Level (Move).ToString ("0");
		}
		load_Level_Move_Int = Move_Level (Move);
		GoldPrice_Move.text = (load_Level_Move_Int * 10).ToString ("");
		Move_Name_Text.text = Move.Name;

		float Damage_Calc_float = Move.BaseDamage;
		Damage_Calc_float *= 0.1f + (1.0f * Script_Prefab_Player1.Power / 2000f) + ((1.0f * Script_Prefab_Player1.Power / 2000f) * 0.5f * Script_Prefab_Player1.Speed / 2000f);
		Damage_Calc_float *= 1f + (load_Level_Move_Int / 6.666f);
		Base_Damage_Text.text = Damage_Calc_float.ToString ("0");

		DamageBarMax.fillAmount = Move.BaseDamage / Moves_Script.Max_Base_Damage;
		DamageBar.fillAmount = (Move.BaseDamage / Moves_Script.Max_Base_Damage / 10f) * load_Level_Move_Int;
		StaminaBarMax.fillAmount = Move.EnergyCost / Moves_Script.Max_Base_StaminaCost;
		StaminaBar.fillAmount = (Move.EnergyCost / 2f) / Moves_Script.Max_Base_StaminaCost + ((Move.EnergyCost / Moves_Script.Max_Base_StaminaCost) / 20f) * load_Level_Move_Int;
		KnockoutBarMax.fillAmount = Move.KnockoutValue / Moves_Script.Max_KnockoutValueF;
		KnockoutBar.fillAmount = (Move.KnockoutValue / 2f) / Moves_Script.Max_KnockoutValueF + ((Move.KnockoutValue / Moves_Script.Max_KnockoutValueF) / 20f) * load_Level_Move_Int;
		StaminaCostText.text = ((Move.EnergyCost / 2f) + ((Move.EnergyCost / Moves_Script.Max_Base_StaminaCost) / 20f) * load_Level_Move_Int).ToString ("0");
		KnockoutPotentialText.text = ((Move.KnockoutValue / 2f) + ((Move.KnockoutValue / Moves_Script.Max_KnockoutValueF) / 20f) * load_Level_Move_Int).ToString ("0");

		UpgradeBtnGO.SetActive (load_Level_Move_Int < 10);
		Max_Upgrade_GO.SetActive (load_Level_Move_Int >= 10);
	}

	/// <summary>
	/// Raises the selected ground move one level for level x 10 Gold, up to level 10; without the
	/// Gold or at level 10 only the beep plays.
	/// </summary>
	public void UpgradeMove () {
		List<GameObject> Ground_List = Current_Style ().Ground_List;
		Moves_Custom Moves_Script = GetComponent<Moves_Custom> ();
		if (Selected_GroundBtn >= Ground_List.Count) {
			Moves_Script.BeepSoundGO.GetComponent<PlaySingleAudio> ().SucessSound ();
			return;
		}
		Moves Move = Ground_List [Selected_GroundBtn].GetComponent<Moves> ();
		int GoldInt = ObscuredPrefs.GetInt ("Gold");
		load_Level_Move_Int = Move_Level (Move);
		// A saved level of 0 is treated as 1, so the price is never 0.
		if (load_Level_Move_Int == 0) {
			load_Level_Move_Int = 1;
		}
		if (load_Level_Move_Int < 10 && GoldInt >= load_Level_Move_Int * 10) {
			GoldInt -= load_Level_Move_Int * 10;
			ObscuredPrefs.SetInt ("Gold", GoldInt);
			Moves_Script.GlobalGold_GO.GetComponent<GlobalGoldScript> ().CalcGold (0);
			load_Level_Move_Int++;
			ES2.Save (load_Level_Move_Int, "ALL_MY_MOVES" + Script_Prefab_Player1.Name + ".txt?tag=" + Move.Name);
			GetComponent<PlaySingleAudio> ().SucessSound ();
			Move_StandUp_Btn_Pressed (Selected_GroundBtn);
		} else {
			Moves_Script.BeepSoundGO.GetComponent<PlaySingleAudio> ().SucessSound ();
		}
	}
}

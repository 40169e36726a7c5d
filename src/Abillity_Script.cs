using UnityEngine;
using UnityEngine.UI;
using CodeStage.AntiCheat.ObscuredTypes;

/// <summary>
/// Training screen stats of the current career fighter. TrainingPoints adds the training gains
/// through the Recalc methods; the Send_Training buttons spend one ability point for one point of
/// a stat. The stats live in the fighter's save file under the tags the other loaders read.
/// </summary>
public class Abillity_Script : MonoBehaviour {

	public Text Power_Text;
	public Text Stamina_Text;
	public Text Speed_Text;
	public Text Health_Text;
	public Text Defence_Text;
	public GameObject GlobalAbillityPoints;

	void Start () {
		Recalc_Power (0);
		Recalc_Stamina (0);
		Recalc_Speed (0);
		Recalc_Health (0);
		Recalc_Defence (0);
	}

	public void Recalc_Power (float Amount) {
		Recalc ("Power", Amount, Power_Text);
	}

	public void Recalc_Stamina (float Amount) {
		Recalc ("Stamina", Amount, Stamina_Text);
	}

	public void Recalc_Speed (float Amount) {
		Recalc ("Speed", Amount, Speed_Text);
	}

	public void Recalc_Health (float Amount) {
		Recalc ("Health", Amount, Health_Text);
	}

	public void Recalc_Defence (float Amount) {
		Recalc ("Defense", Amount, Defence_Text);
	}

	public void ADD_Abillity_Points_Power () {
		Spend_Abillity_Point ("Power", Power_Text);
	}

	public void ADD_Abillity_Points_Stamina () {
		Spend_Abillity_Point ("Stamina", Stamina_Text);
	}

	public void ADD_Abillity_Points_Speed () {
		Spend_Abillity_Point ("Speed", Speed_Text);
	}

	public void ADD_Abillity_Points_Health () {
		Spend_Abillity_Point ("Health", Health_Text);
	}

	public void ADD_Abillity_Points_Defense () {
		Spend_Abillity_Point ("Defense", Defence_Text);
	}

	void Recalc (string Stat, float Amount, Text Stat_Text) {
		string Fighter = ObscuredPrefs.GetString ("Current_Career_Fighter");
		if (Fighter == string.Empty) {
			Fighter = "My_LW_Fighter";
		}
		float Value = 0;
		if (ES2.Exists (Fighter + ".txt?tag=" + Stat)) {
			Value = ES2.Load<float> (Fighter + ".txt?tag=" + Stat);
		}
		if (Amount != 0) {
			Value += Amount;
			ES2.Save<float> (Value, Fighter + ".txt?tag=" + Stat);
		}
		Stat_Text.text = Value.ToString ("0");
	}

	// With no points left nothing is spent or raised.
	void Spend_Abillity_Point (string Stat, Text Stat_Text) {
		int Points = ObscuredPrefs.GetInt ("AbillityPoints");
		if (Points > 0) {
			Points--;
			ObscuredPrefs.SetInt ("AbillityPoints", Points);
			GlobalAbillityPoints.GetComponent<GlobalAbillityPoints> ().CalcAbillityPoints (0);
			Recalc (Stat, 1, Stat_Text);
		}
	}
}

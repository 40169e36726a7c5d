using UnityEngine;
using UnityEngine.UI;
using CodeStage.AntiCheat.ObscuredTypes;

/// <summary>
/// Shows the silver balance (ObscuredPrefs "Silver") on this object's Text. CalcSilver reloads the
/// stored value before adding, so callers that changed the key themselves refresh the display with
/// 0.
/// </summary>
public class GlobalExpScript : MonoBehaviour {

	int CurrentSilver;

	void Start () {
		CurrentSilver = ObscuredPrefs.GetInt("Silver");
		GetComponent<Text>().text = CurrentSilver.ToString(string.Empty);
	}

	public void CalcSilver(int addSilver){
		CurrentSilver = ObscuredPrefs.GetInt("Silver");
		CurrentSilver += addSilver;
		GetComponent<Text>().text = CurrentSilver.ToString(string.Empty);
		ObscuredPrefs.SetInt("Silver",CurrentSilver);
	}
}

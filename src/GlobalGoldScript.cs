using UnityEngine;
using UnityEngine.UI;
using CodeStage.AntiCheat.ObscuredTypes;

/// <summary>
/// Shows the gold balance (ObscuredPrefs "Gold") on this object's Text. CalcGold reloads the stored
/// value before adding, so callers that changed the key themselves refresh the display with 0.
/// </summary>
public class GlobalGoldScript : MonoBehaviour {

	int CurrentGold;

	void Start () {
		CurrentGold = ObscuredPrefs.GetInt("Gold");
		GetComponent<Text>().text = CurrentGold.ToString(string.Empty);
	}

	public void CalcGold(int addGold){
		CurrentGold = ObscuredPrefs.GetInt("Gold");
		CurrentGold += addGold;
		GetComponent<Text>().text = CurrentGold.ToString(string.Empty);
		ObscuredPrefs.SetInt("Gold",CurrentGold);
	}
}

using UnityEngine;
using UnityEngine.UI;
using CodeStage.AntiCheat.ObscuredTypes;

/// <summary>
/// Shows the ability point balance (ObscuredPrefs "AbillityPoints") on this object's Text.
/// CalcAbillityPoints reloads the stored value before adding, so callers that changed the key
/// themselves refresh the display with 0.
/// </summary>
public class GlobalAbillityPoints : MonoBehaviour {

	int CurrentAbillityPoints;

	void Start () {
		CurrentAbillityPoints = ObscuredPrefs.GetInt("AbillityPoints");
		GetComponent<Text>().text = CurrentAbillityPoints.ToString(string.Empty);
	}

	public void CalcAbillityPoints(int addAbillityPoints){
		CurrentAbillityPoints = ObscuredPrefs.GetInt("AbillityPoints");
		CurrentAbillityPoints += addAbillityPoints;
		GetComponent<Text>().text = CurrentAbillityPoints.ToString(string.Empty);
		ObscuredPrefs.SetInt("AbillityPoints",CurrentAbillityPoints);
	}
}

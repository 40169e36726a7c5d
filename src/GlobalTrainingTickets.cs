using UnityEngine;
using UnityEngine.UI;
using CodeStage.AntiCheat.ObscuredTypes;

/// <summary>
/// Shows the training ticket balance (ObscuredPrefs "TrainingTickets") on this object's Text.
/// CalcTrainingTickets reloads the stored value before adding, so callers that changed the key
/// themselves refresh the display with 0.
/// </summary>
public class GlobalTrainingTickets : MonoBehaviour {

	int CurrentTrainingTickets;

	void Start () {
		CurrentTrainingTickets = ObscuredPrefs.GetInt("TrainingTickets");
		GetComponent<Text>().text = CurrentTrainingTickets.ToString(string.Empty);
	}

	public void CalcTrainingTickets(int addTrainingTickets){
		CurrentTrainingTickets = ObscuredPrefs.GetInt("TrainingTickets");
		CurrentTrainingTickets += addTrainingTickets;
		GetComponent<Text>().text = CurrentTrainingTickets.ToString(string.Empty);
		ObscuredPrefs.SetInt("TrainingTickets",CurrentTrainingTickets);
	}
}

using UnityEngine;

/// <summary>
/// On the game-logic object. Between the rounds StartScript asks for a new hint: the next hint
/// object is shown and the others are hidden, in turn.
/// </summary>
public class HintsScript : MonoBehaviour {

	public GameObject[] HintsGO;
	int HintCounter;

	public void ShowNewHints () {
		if (HintsGO.Length == 0) {
			return;
		}
		for (int i = 0; i < HintsGO.Length; i++) {
			HintsGO[i].SetActive (false);
		}
		HintsGO[HintCounter].SetActive (true);
		HintCounter++;
		if (HintCounter > HintsGO.Length - 1) {
			HintCounter = 0;
		}
	}
}

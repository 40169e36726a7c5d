using UnityEngine;

/// <summary>
/// On the game-logic object. When a round starts (StartScript.EnableALL) the combo buttons and bars
/// come on.
/// </summary>
public class ComboBarsScript : MonoBehaviour {

	public GameObject[] ComboBtnsGO;

	public void ShowComboBtns () {
		for (int i = 0; i < ComboBtnsGO.Length; i++) {
			ComboBtnsGO[i].SetActive (true);
		}
	}
}

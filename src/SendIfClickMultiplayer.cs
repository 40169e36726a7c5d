using UnityEngine;
using UnityEngine.UI;
using CodeStage.AntiCheat.ObscuredTypes;

/// <summary>
/// ScrollGO must carry a ScrollScript; only the enlarged item is bought.
/// </summary>
public class SendIfClickMultiplayer : MonoBehaviour {
	//Startobjects
	public GameObject ScrollGO;
	//Startobjects

	//This services is called when Button Are Pressed:
	public void MultiplayerPressed() {
		// TEST_LoadLevelIfClicked saves MultiplayerEvent as the int its readers load.
		ScrollGO.GetComponent<ScrollScript>().TEST_LoadLevelIfClicked();
	}
}

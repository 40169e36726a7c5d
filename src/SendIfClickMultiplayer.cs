using UnityEngine;
using UnityEngine.UI;
using CodeStage.AntiCheat.ObscuredTypes;

public class SendIfClickMultiplayer : MonoBehaviour {
	//Startobjects
	public GameObject ScrollGO;
	//Startobjects

	//This services is called when Button Are Pressed:
	public void MultiplayerPressed() {
		ScrollGO.GetComponent<ScrollScript>().LoadLevelIfClicked();
		ObscuredPrefs.SetString("MultiplayerEvent", this.name);
	}
}

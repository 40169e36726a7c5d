using UnityEngine;

/// <summary>
/// Sits on a panel that covers the fight (the options or quit panel). Opening it hides the
/// joystick; closing it shows the joystick again only while a fight is being played, which
/// StartScript and TutorialScript tell through Playing_Bool.
/// </summary>
public class JoyStickShow : MonoBehaviour {

	public bool Playing_Bool;
	public GameObject JoyStickGO;

	void OnEnable () {
		JoyStickGO.SetActive (false);
	}

	void OnDisable () {
		if (Playing_Bool && JoyStickGO) {
			JoyStickGO.SetActive (true);
			UltimateJoystick.UpdatePositioning ("Movement");
		}
	}
}

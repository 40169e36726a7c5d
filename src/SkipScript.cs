using UnityEngine;

/// <summary>
/// On the game-logic object. The skip button (and StartScript in multiplayer) ends the intro: the
/// corner cameras go off and the fight starts at once, as StartScript's SkipStartBool path stops
/// the intro steps.
/// </summary>
public class SkipScript : MonoBehaviour {

	public void SkipIntro () {
		StartScript StartScriptS = GetComponent<StartScript> ();
		// A second press must not start the fight again.
		if (StartScriptS.SkipStartBool) {
			return;
		}
		StartScriptS.SkipStartBool = true;
		StartScriptS.FirstStartCam.SetActive (false);
		StartScriptS.RedCornerStart.SetActive (false);
		StartScriptS.FirstStartFight ();
	}
}

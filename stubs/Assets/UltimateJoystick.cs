// Stand-in for the Ultimate Joystick asset (on-screen joystick, drawing not rebuilt): joysticks register on Awake; the static calls find them by joystickName.
using System.Collections.Generic;
using UnityEngine;

public class UltimateJoystick : MonoBehaviour {
	public string joystickName;
	static readonly List<UltimateJoystick> joysticks = new List<UltimateJoystick> ();

	void Awake () { joysticks.Add (this); }

	static UltimateJoystick Find (string name) {
		joysticks.RemoveAll (j => j == null);
		UltimateJoystick found = joysticks.Find (j => j.joystickName == name);
		if (found == null) Debug.LogWarning ("Ultimate Joystick - No Ultimate Joystick has been registered with the requested name: " + name);
		return found;
	}

	// Placing the joystick on the screen and its touch input are drawing and input that are not rebuilt.
	public static void UpdatePositioning (string name) { Find (name); }

	public static void ResetJoystick (string name) { Find (name); }
}

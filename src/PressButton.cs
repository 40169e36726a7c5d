/*
 * Plays the ButtonPressingAnim state on this object's Animator when the button is pressed.
 */
using UnityEngine;

public class PressButton : MonoBehaviour {

	public  void PressBtn () {
		GetComponent<Animator>().Play("ButtonPressingAnim");
	}

}

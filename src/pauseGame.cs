/*
 * Pauses or resumes scaled game time by setting Time.timeScale to 0 or 1.
 */
using UnityEngine;

public class pauseGame : MonoBehaviour {

	public void PauseGame () {
		Time.timeScale = 0;
	}
	public void ReturnGame(){
		Time.timeScale = 1;
	}
}

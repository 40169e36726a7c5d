/*
 * Runs the end-of-fight sequence. FirsCamStart hands both fighters to InputScript and starts
 * StartFirstCam, which cycles the three replay cameras. StartCelebration then plays the win and
 * defeat animations, and LastCam switches to WinCamera1 and flags WinScript. Measured from
 * FirsCamStart, camera 1 appears at 2.5 s, camera 2 at 3.5 s, camera 3 at 4.5 s, the logo at 5.5
 * s, the celebration camera at 6 s and WinCamera1 at 9 s. StartNextFight is a separate path that
 * restores the main camera and briefly pulses player 2's StayUpKO flag.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class ReplayScript : MonoBehaviour {

	public Vector3 Player1Pos;
	public Vector3 Player2Pos;
	public GameObject Player1;
	public GameObject Player2;
	public int ReplayHit;
	public GameObject MainCamera;
	public GameObject ReplayCam1, ReplayCam2, ReplayCam3;
	public GameObject CelebrationCamPlayerWin, CelebrationCamPlayer1Loose;
	/// <summary>
	/// Set by FirsCamStart and read by StartCelebration to choose who celebrates and which
	/// celebration camera is shown.
	/// </summary>
	bool Player1KOBool;
	public GameObject BoxingLogo, SoundsGO, WhooshSoundsGO;
	public GameObject ParticlePapersGO;
	public GameObject WinCamera1;
	/// <summary>
	/// Only written here: StartNextFight puts it back to 0.
	/// </summary>
	public int CamCounter;
	bool PlayLogoBool;
	/// <summary>
	/// StartCelebration sets this only after LastCam has run; from then on later runs do nothing.
	/// </summary>
	bool CelebrateOnce;

	/// <summary>
	/// Hands both fighters to InputScript with the AI turned off, then copies player 1's KO flag
	/// (true when player 1 was beaten) to all three replay cameras.
	/// </summary>
	public void FirsCamStart(bool Player1KO)
	{
		gameObject.GetComponent<TouchScript> ().enabled = false;
		gameObject.GetComponent<StartScript> ().DisableAnimations ();

		Player1.GetComponent<InputScript> ().enabled = true;
		Player2.GetComponent<InputScript> ().enabled = true;

		Player2.GetComponent<AICombat> ().enabled = false;
		Player2.GetComponent<AIMovement> ().enabled = false;
		Player1.GetComponent<HealthScript> ().GetEnergy (100);
		Player2.GetComponent<HealthScript> ().GetEnergy (100);
		Player1KOBool = Player1KO;
		StartCoroutine (StartFirstCam ());
		ReplayCam1.GetComponent<ReplayCams> ().Player1WinsBool = Player1KOBool;
		ReplayCam2.GetComponent<ReplayCams> ().Player1WinsBool = Player1KOBool;
		ReplayCam3.GetComponent<ReplayCams> ().Player1WinsBool = Player1KOBool;


	}

	/// <summary>
	/// The replay shows each camera for a second, then StartCelebration runs on to LastCam.
	/// </summary>
	IEnumerator StartFirstCam()
	{
		// Both Invoke delays count from here, so cameras 2 and 3 follow camera 1 after 1 s and 2
		// s. StartCelebration waits 3 s plus 0.5 s before switching camera 3 off, so camera 3
		// stays up for about 1.5 s.
		yield return new WaitForSeconds (2.5f);
		Debug.Log ("FirstCam");
		MainCamera.SetActive (false);
		ReplayCam1.SetActive (true);
		Invoke ("SecondCam", 1f);
		Invoke ("ThirdCam", 2f);
		StartCoroutine (StartCelebration ());
	}

	IEnumerator StartNextFight()
	{        
		Player2.GetComponent<AIMovement> ().enabled = false;
		Player2.GetComponent<AICombat> ().enabled = false;
		gameObject.GetComponent<Controller> ().enabled = false;
		gameObject.GetComponent<TouchScript> ().enabled = false;
		// The same AI and touch components are switched off again after the 3 s wait, so they are
		// off when the cameras change back.
		yield return new WaitForSeconds (3.0f);
		Player2.GetComponent<AIMovement> ().enabled = false;
		Player2.GetComponent<AICombat> ().enabled = false;
		gameObject.GetComponent<TouchScript> ().enabled = false;
		ReplayCam3.SetActive (false);
		ReplayCam2.SetActive (false);
		ReplayCam1.SetActive (false);
		MainCamera.SetActive (true);
		CamCounter = 0;
		gameObject.GetComponent<WinScript> ().ActivaceWinAgain ();
        
		// StayUpKO stays true for only 0.15 s. ReSetStayUp then clears it and plays the logo with
		// its whoosh sound.
		Player2.GetComponent<Animator> ().SetBool ("StayUpKO", true);
		StartCoroutine(ReSetStayUp ());
	}
	IEnumerator ReSetStayUp()
	{
        yield return new WaitForSeconds(0.15f);
        Player2.GetComponent<Animator>().SetBool ("StayUpKO", false);
		WhooshSoundsGO.GetComponent<Sounds> ().BoxLogoSoundPlay ();
		BoxingLogo.GetComponent<Animator> ().Play ("BoxingLogoAnim");
	}

	IEnumerator StartCelebration()
	{
		yield return new WaitForSeconds (3.0f);
		if (CelebrateOnce == false) {
			gameObject.GetComponent<StartScript> ().DisableAnimations ();
			gameObject.GetComponent<TouchScript> ().enabled = false;
			Player1.GetComponent<InputScript> ().enabled = true;
			Player2.GetComponent<InputScript> ().enabled = true;
			Player2.GetComponent<AICombat> ().enabled = false;
			Player2.GetComponent<AIMovement> ().enabled = false;
			ParticlePapersGO.SetActive (true);
			WhooshSoundsGO.GetComponent<Sounds> ().BoxLogoSoundPlay ();
			BoxingLogo.GetComponent<Animator> ().Play ("BoxingLogoAnim");
			// The win sound starts half a second after the logo and whoosh.
			yield return new WaitForSeconds (0.5f);
			SoundsGO.GetComponent<Sounds> ().WinSoundFunc ();
			// When Player1KOBool is true, Player1 gets the defeat animation and the Player1Loose
			// camera. When it is false, Player1 gets the victory jump.
			if (Player1KOBool) {
				Player1.GetComponent<Animator> ().Play ("DefeatCelebration");
				Player2.GetComponent<Animator> ().Play ("VictoryJump");
			} else {
				Player1.GetComponent<Animator> ().Play ("VictoryJump");
				Player2.GetComponent<Animator> ().Play ("DefeatCelebration");
			}
			ReplayCam3.SetActive (false);
			if (!Player1KOBool) {
				MainCamera.SetActive (false);
				CelebrationCamPlayerWin.SetActive (true);
			} else {
				MainCamera.SetActive (false);
				CelebrationCamPlayer1Loose.SetActive (true);
			}
			yield return new WaitForSeconds (3f);
			// After 3 s of celebration, the screen passes to WinCamera1.
			LastCam();
			CelebrateOnce = true;
		}
	}

	void SecondCam()
	{
		ReplayCam1.SetActive (false);
		ReplayCam2.SetActive (true);
	}
	void ThirdCam()
	{
		ReplayCam2.SetActive (false);
		ReplayCam3.SetActive (true);
	}
	void LastCam()
	{
		// Every other camera, including both celebration cameras, is switched off so that only
		// WinCamera1 renders.
		CelebrationCamPlayerWin.SetActive (false);
		CelebrationCamPlayer1Loose.SetActive (false);
		WinCamera1.SetActive (true);
		MainCamera.SetActive (false);
		ReplayCam3.SetActive (false);
		ReplayCam2.SetActive (false);
		ReplayCam1.SetActive (false);
		gameObject.GetComponent<WinScript> ().StartWinBoardBool = true;
	}
}

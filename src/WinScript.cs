/*
 * Ends a fight and runs the win cameras. Win stops input, the controller, the round timer and
 * StartScript, starts the replay for the side that was knocked out, and hides the HUD objects.
 * ActivaceWinAgain turns StartScript and the HUD back on while leaving both players' input and the
 * AI off. Once StartWinBoardBool is set, Update waits 2.5 seconds and swaps the old camera for
 * WinCamera1, then for WinCamera2 after another 2.5.
 */
using UnityEngine;
using System.Collections;

public class WinScript : MonoBehaviour {
	public GameObject HidePlayerBorder;

	public GameObject Player1;
	public GameObject Player2;
	public GameObject OldCarema;

	public GameObject WinCamera1;
	public GameObject WinCamera2;

	public GameObject WinCamera1LightGO;
	public GameObject WinCameraGym;

	public GameObject SoundGO;

	public GameObject BigBorderGO;
	public GameObject ButtonsGO;

	public GameObject ButtonsGO1;
	public GameObject ButtonsGO2;
	public GameObject ButtonsGO3;

	public GameObject KOBarBorder1;
	public GameObject KOBarBorder2;
	public GameObject SuperPunchBorder;

	public bool StartWinBoardBool;
	private float timer;


	public bool Player1KOs;
	bool  CallCommercialOnceBool;

	public void Win(bool Player1KO) {
		gameObject.GetComponent<StartScript> ().DisableInputScript ();

		GetComponent<Controller>().enabled = false;
		gameObject.GetComponent<RoundTimer>().enabled = false;
		gameObject.GetComponent<StartScript>().enabled = false;

		Player1KOs = Player1KO;

		// Player1KOs is stored just before this call and passed on to pick the replay.
		GetComponent<ReplayScript>().FirsCamStart(Player1KOs);

		BigBorderGO.SetActive (false);
		ButtonsGO.SetActive (false);

		ButtonsGO1.SetActive (false);
		ButtonsGO2.SetActive (false);
		ButtonsGO3.SetActive (false);

		KOBarBorder1.SetActive (false);
		KOBarBorder2.SetActive (false);
		SuperPunchBorder.SetActive (false);

	}


	public void ActivaceWinAgain() {
		gameObject.GetComponent<StartScript>().enabled = true;

		BigBorderGO.SetActive (true);
		ButtonsGO.SetActive (true);

		ButtonsGO1.SetActive (true);
		ButtonsGO2.SetActive (true);
		ButtonsGO3.SetActive (true);

		KOBarBorder1.SetActive (true);
		KOBarBorder2.SetActive (true);
		SuperPunchBorder.SetActive (true);

		// Both AI components and both InputScripts stay off, so neither fighter responds once the
		// HUD returns.
		Player2.GetComponent<AIMovement>().enabled = false;
		Player2.GetComponent<AICombat>().enabled = false;

		Player2.GetComponent<InputScript>().enabled = false;




		Player1.GetComponent<InputScript>().enabled = false;
	}

	public void WinAnimation(bool DoItOnce) {
	}

	private IEnumerator StartWinCam2(float waitTime) {
		yield return new WaitForSeconds (waitTime);
		WinCamera2.SetActive(true);
		WinCamera1.SetActive(false);
	}



	// Update is called once per frame
	void Update () {
		if (StartWinBoardBool)
		{
			timer += Time.deltaTime;
			if (timer > 2.5f)
			{
				Debug.Log("LastCAM!!!!");
				OldCarema.SetActive(false);
				WinCamera1.SetActive(true);//Zoom cam1
				StartCoroutine(StartWinCam2(2.5f));
				// Resetting the timer and the flag makes the camera switch fire once each time the
				// flag is raised.
				timer = 0;
				HidePlayerBorder.SetActive(false);
				StartWinBoardBool = false;
			}
		}
	}
}

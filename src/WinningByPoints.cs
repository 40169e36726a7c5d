/*
 * Ends a round on points. WinPoints freezes both fighters, input and AI, copies each side's point
 * total to the WinBoard and rings the bell. DelayLogo then plays the logo and win sounds after 2.5
 * and 0.5 second waits and hands the result to Ending.
 */
using UnityEngine;
using System.Collections;

public class WinningByPoints : MonoBehaviour {
	public Vector3 Player1Pos;
	public Vector3 Player2Pos;
	public GameObject Player1;
	public GameObject Player2;
	public GameObject MainCamera;

	bool Playerbool;

	public GameObject SoundsGO;

	public GameObject MiniGameGO;
	public GameObject BigBorderGO;
	public GameObject ComboBarGO;
	public GameObject GameLogicGO;

	public int Player1Points2;
	public int Player2Points2;

	public GameObject WinBoardGO;

	public GameObject JoyStickGO;


	public void WinPoints()
	{
		MiniGameGO.SetActive (false);

		Player1.GetComponent<InputScript>().ResetInputScript();
		Player2.GetComponent<InputScript>().ResetInputScript();

		//just ground input
		if (Player2.GetComponent<AICombat>().GroundBool2) {
			Player1.GetComponent<Tackle>().DeactivateGround();
		}

		// The WinBoard gets the totals at once, while the winner is decided three seconds later in
		// DelayLogo.
		WinBoardGO.GetComponent<WinBoard>().Player1_WinningByPoints = Player1Points2;
		WinBoardGO.GetComponent<WinBoard>().Player2_WinningByPoints = Player2Points2;

		JoyStickGO.SetActive (false);

		gameObject.GetComponent<Controller>().enabled = false;
		gameObject.GetComponent<RoundTimer>().enabled = false;
		gameObject.GetComponent<StartScript>().enabled = false;

		Player1.GetComponent<Animator>().SetBool("StopFightBool", true);
		Player2.GetComponent<Animator>().SetBool("StopFightBool", true);
		gameObject.GetComponent<TouchScript>().enabled = false;
		Player1.GetComponent<InputScript>().enabled = false;
		Player2.GetComponent<InputScript>().enabled = false;
		Player2.GetComponent<AICombat>().enabled = false;
		Player2.GetComponent<AIMovement>().enabled = false;

		StartCoroutine (DelayLogo ());

		SoundsGO.GetComponent<Sounds>().BoxingBell2();


	}
	private IEnumerator DelayLogo() {
		yield return new WaitForSeconds(2.5f);
		SoundsGO.GetComponent<Sounds>().BoxLogoSoundPlay();
		yield return new WaitForSeconds(0.5f);
		gameObject.GetComponent<StartScript>().DisableAnimations();
		SoundsGO.GetComponent<Sounds>().WinSoundFunc();

		// Ties go to Player1: 10 points each still sets Player1WinsBool true.
		if (Player1Points2 >= Player2Points2) {
			GetComponent<Ending>().Player1WinsBool = true;
		}else{
			GetComponent<Ending>().Player1WinsBool = false;
		}
		// Both decision flags are set before StartEndScene(0) is called.
		WinBoardGO.GetComponent<WinBoard>().WinningByPointsBool = true;
		GetComponent<Ending>().WinnerByDecissionBool = true;
		GetComponent<Ending>().StartEndScene(0);
	}
}

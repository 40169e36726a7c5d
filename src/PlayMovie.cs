/*
 * Plays Intro.mp4 full screen, where any input cancels it, then loads the Tutorial scene on first
 * play or MainMenu once TutorialVisited is nonzero.
 */
using UnityEngine;
using UnityEngine.UI;
using System.Collections;
using CodeStage.AntiCheat.ObscuredTypes;

public class PlayMovie : MonoBehaviour {

	public Image LoadingScreenImage;


	void Start () {


		StartCoroutine (PlayStartMovie ());
	}

	public void StartNextScene()
	{

	}

	protected IEnumerator PlayStartMovie()
	{

		yield return new WaitForSeconds (0.05f);



		Handheld.PlayFullScreenMovie ("Intro.mp4", Color.black, FullScreenMovieControlMode.CancelOnInput);





		int GetIntTutorialDone = ObscuredPrefs.GetInt ("TutorialVisited");

		if (GetIntTutorialDone != 0) {
			StartCoroutine ("StartLoading", "MainMenu");
		} else {
			StartCoroutine ("StartLoading", "Tutorial");
		}
	}

	IEnumerator StartLoading (string LevelName)
	{
		AsyncOperation async1;
		async1 = Application.LoadLevelAsync (LevelName);
		// Yielding the AsyncOperation resumes this coroutine only when the scene load has
		// finished.
		while (!async1.isDone) {
			yield return async1;
		}
	}
}

/*
 * Plays announcer clips through the AudioSource on the same object: a welcome clip one second
 * after Start, and KO, TKO, decision and submission calls on request. PlayOneShot lets clips
 * overlap rather than cutting each other off.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.Advertisements;
using GoogleMobileAds.Api;
using UnityEngine.UI;
using CodeStage.AntiCheat.ObscuredTypes;

public class Announcer : MonoBehaviour
{
	public AudioClip WelcomeSound_Clip;
	public AudioClip WelcomeSound1_Clip;
	public AudioClip TKO_Sound_Clip;
	public AudioClip KO_Sound_Clip;
	public AudioClip Winner_By_Decission;
	public AudioClip Winner_By_Submission;

	public void Start ()
	{
		StartCoroutine (WelcomeSoundDelay ());
	}
	IEnumerator WelcomeSoundDelay ()
	{
		// The wait uses scaled time, so the welcome clip waits while the game is paused.
		yield return new WaitForSeconds (1f);
		WelcomeSound ();
		StopCoroutine (WelcomeSoundDelay ());
	}



	public void WelcomeSound ()
	{
		GetComponent<AudioSource> ().PlayOneShot (WelcomeSound_Clip);
	}

	public void WelcomeSound1 ()
	{
		GetComponent<AudioSource> ().PlayOneShot (WelcomeSound1_Clip);
	}

	public void TKOSound ()
	{
		GetComponent<AudioSource> ().PlayOneShot (TKO_Sound_Clip);
	}

	public void KO_Sound ()
	{
		GetComponent<AudioSource> ().PlayOneShot (KO_Sound_Clip);
	}

	public void Winner_By_DecissionF ()
	{
		GetComponent<AudioSource> ().PlayOneShot (Winner_By_Decission); 
	}

	public void Winner_By_SubmissionF ()
	{
		GetComponent<AudioSource> ().PlayOneShot (Winner_By_Submission);
	}



}

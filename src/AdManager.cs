/*
 * Shows a full-screen interstitial and, once it is shown, grants a reward: five boosts with a UI
 * sequence, or a training retry. Start loads the first ad. RequestRewardBasedVideo shows it only
 * if it has loaded, otherwise it starts a new load and the caller must try again. GetBoostDelay
 * hands out the reward and then builds and loads the next ad. A separate path adds one training
 * ticket and starts training without showing an ad.
 */
using GoogleMobileAds.Api;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.Advertisements;
using UnityEngine.Purchasing;
using CodeStage.AntiCheat.ObscuredTypes;

public class AdManager : MonoBehaviour
{
	public GameObject Boosts;
	public GameObject Boost_Sequence;
	public GameObject Boost_Sequence_Panel;
	public GameObject ASK_Boost_Border_GO;
	public TrainingPoints Training_P_Script;
	/// <summary>
	/// When TrainingRewardBool is set, a shown ad repeats training instead of granting boosts.
	/// </summary>
	public bool BoostRewardBool;
	public bool TrainingRewardBool;
	public GameObject BoostBtnGO;
	public UnityEngine.UI.Text DummyTextGO;

	public InterstitialAd interstitial;
	InterstitialAd FullScreenVideointerstitial;
	bool rewardBasedEventHandlersSet = false;



	bool DoItOnce;



	/// <summary>
	/// Runs after Show: it waits 0.5 s of scaled time before rewarding, then 0.75 s more before
	/// building a new InterstitialAd for the next showing.
	/// </summary>
	IEnumerator GetBoostDelay ()
	{
		yield return new WaitForSeconds (0.5f);

		if (TrainingRewardBool == false) {
			Boosts.GetComponent<Boosts> ().CalcBoost (5);
			if (Boost_Sequence_Panel) {
				Boost_Sequence_Panel.SetActive (true);
				Boost_Sequence.GetComponent<UI_Sequence> ().BlizzardFunc ();
			}
		} else {
			StartCoroutine (GetRewardDelay_TrainingRetry ());
		}
		yield return new WaitForSeconds (0.75f);

		string adUnitId = "YOUR_ADMOB_INTERSTITIAL_AD_UNIT_ID"; //Interstital Regular Video
		FullScreenVideointerstitial = new InterstitialAd (adUnitId);
		AdRequest request = new AdRequest.Builder ().Build ();
		FullScreenVideointerstitial.LoadAd (request);


	}

	void RequestRewardBasedVideo ()
	{
		// If the ad has not loaded yet, nothing is shown and no reward is given; the call only
		// restarts loading.
		if (FullScreenVideointerstitial.IsLoaded ()) {
			FullScreenVideointerstitial.Show ();
			StartCoroutine (GetBoostDelay ());
		} else {
			string adUnitId = "YOUR_ADMOB_INTERSTITIAL_AD_UNIT_ID"; //Interstital Regular Video
			FullScreenVideointerstitial = new InterstitialAd (adUnitId);
			AdRequest request = new AdRequest.Builder ().Build ();

			FullScreenVideointerstitial.LoadAd (request);

		}
	}



	void Start ()
	{
		string adUnitId = "YOUR_ADMOB_INTERSTITIAL_AD_UNIT_ID"; //Interstital Regular Video
		FullScreenVideointerstitial = new InterstitialAd (adUnitId);
		AdRequest request = new AdRequest.Builder ().Build ();
		FullScreenVideointerstitial.LoadAd (request);

		if (!rewardBasedEventHandlersSet) {

			rewardBasedEventHandlersSet = true;
		}
	}



	/// <summary>
	/// False takes the ad path; true only checks the stored boost count and opens the ask panel
	/// when that count is 0.
	/// </summary>
	public void ShowUnityVideo (bool Not_Instant_Boost_Bool)
	{
		DoItOnce = true;



		if (Not_Instant_Boost_Bool == false) {
			RequestRewardBasedVideo ();
		} else {
			int Get_Boosts_INT = ObscuredPrefs.GetInt ("Boosts");
			if (Get_Boosts_INT == 0) {
				ASK_Boost_Border_GO.SetActive (true);
			}
		}
	}

	IEnumerator ShowRewardVideoADSWhenRdy ()
	{ 
		yield return null;
		InGameVideoAds ();
	}

	public void ShowVideoOnTheEnd ()
	{
		// Skipped entirely when the NoCommercial pref is non-zero.
		int NoCommercialInt = ObscuredPrefs.GetInt ("NoCommercial");
		if (NoCommercialInt == 0) {
			StartCoroutine (ShowVideoOnTheEnd_whenRdy ());
		}
	}

	IEnumerator ShowVideoOnTheEnd_whenRdy ()
	{ 
		yield return null;
		End_Video ();
	}

	bool End_Video ()
	{

		return false;
	}

	bool InGameVideoAds ()
	{

		return false;
	}


	/// <summary>
	/// Grants the same five boosts as GetBoostDelay, after 0.15 s.
	/// </summary>
	IEnumerator GetRewardDelay ()
	{
		yield return new WaitForSeconds (0.15f);
		if (Boost_Sequence_Panel) {
			Boost_Sequence_Panel.SetActive (true);
			Boost_Sequence.GetComponent<UI_Sequence> ().BlizzardFunc ();
		}
		Boosts.GetComponent<Boosts> ().CalcBoost (5);
	}



	IEnumerator GetRewardDelay_TrainingRetry ()
	{
		yield return new WaitForSeconds (0.15f);
		Training_P_Script.RepeatTraining ();
	}


	////////// GET TICKETS FUNCTIONS ///////////
	public void Show_Tickets_Training ()
	{
		StartCoroutine (ShowTicketsCommercial_WhenRdy ());
	}

	IEnumerator ShowTicketsCommercial_WhenRdy ()
	{
		StartCoroutine (Get_Ticket_Delay ());
		yield return new WaitForSeconds (0.5f);
	}

	IEnumerator Get_Ticket_Delay ()
	{
		yield return new WaitForSeconds (0.15f);
		// Adds one ticket to the stored count before the ticket display is recalculated and
		// training starts.
		int getCurrentTrainingTickets = ObscuredPrefs.GetInt ("TrainingTickets");
		getCurrentTrainingTickets++;
		ObscuredPrefs.SetInt ("TrainingTickets", getCurrentTrainingTickets);
		globalticketsScript.CalcTrainingTickets (0);
		trainingScript.StartTraining ();
	}

	public GlobalTrainingTickets globalticketsScript;
	public TrainingPoints trainingScript;

	//*********** GOLD VIDEO ************// 
	public GameObject GoldText;

	public void ShowGoldVideo ()
	{
		StartCoroutine (ShowGoldVideo_whenRdy ());
	}

	IEnumerator ShowGoldVideo_whenRdy ()
	{ 
		yield return null;
		Gold_Video ();
	}

	bool Gold_Video ()
	{

		return false;
	}
}

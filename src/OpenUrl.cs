/*
 * Opens a URL from a button and records in ObscuredPrefs that the rate or Facebook action was
 * used, so the matching banner is hidden on later starts. In the Facebook case, 0.35 seconds after
 * opening it grants 200 gold, refreshes two gold displays and hides itself.
 */
using UnityEngine;
using System.Collections;
using CodeStage.AntiCheat.ObscuredTypes;

public class OpenUrl : MonoBehaviour {

	public bool FB_GOlD_REWARD;
	public bool RateBannerBool;

	public GameObject RateBannerGO;

	public GameObject GoldGO;

	public GameObject GoldGO2;
	void Start () {
		if (!RateBannerBool) {
			int getLikeInt = ObscuredPrefs.GetInt ("FacebookLike");
			if (getLikeInt > 0) {
				gameObject.SetActive (false);
			}
		}

		if (RateBannerBool) {
			int getRateInt = ObscuredPrefs.GetInt ("RateIt");
			if (getRateInt > 0) {
				RateBannerGO.SetActive (false);
			}
		}

	}

	public void OpenURL_Func(string URL_STRING)
	{
		if (RateBannerBool) {
			ObscuredPrefs.SetInt ("RateIt", 1);
		}
		Application.OpenURL(URL_STRING);

		StartCoroutine (DelayDoIt ());
	}

	IEnumerator DelayDoIt()
	{
		yield return new WaitForSeconds (0.35f);
		if (FB_GOlD_REWARD) {

			int GetLikeInt = ObscuredPrefs.GetInt ("FacebookLike");

			// The FacebookLike flag limits the reward to one grant, because once it is 1 later
			// presses add nothing.
			if (GetLikeInt == 0) {
				GetLikeInt++;
				int GetGold = ObscuredPrefs.GetInt ("Gold");
				GetGold += 200;

				ObscuredPrefs.SetInt ("Gold", GetGold);
				ObscuredPrefs.SetInt ("FacebookLike", GetLikeInt);

				GoldGO.GetComponent<GlobalGoldScript> ().CalcGold (0);
				GoldGO2.GetComponent<GlobalGoldScript> ().CalcGold (0);

				gameObject.SetActive (false);
			}
		}
	}

}

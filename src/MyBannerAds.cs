using UnityEngine;
using GoogleMobileAds.Api;
using CodeStage.AntiCheat.ObscuredTypes;

/// <summary>
/// A banner ad shown between the rounds and hidden when the fight goes on. Nothing is shown once
/// the ad-free purchase has set NoCommercial to 1.
/// </summary>
public class MyBannerAds : MonoBehaviour {

	public string adUnitId = "YOUR_ADMOB_BANNER_AD_UNIT_ID";
	BannerView bannerView;

	public void ShowBanner () {
		if (ObscuredPrefs.GetInt ("NoCommercial") == 1) {
			return;
		}
		// The banner is requested once and then only shown and hidden.
		if (bannerView == null) {
			bannerView = new BannerView (adUnitId, AdSize.Banner, AdPosition.Bottom);
			AdRequest request = new AdRequest.Builder ().Build ();
			bannerView.LoadAd (request);
		}
		bannerView.Show ();
	}

	public void HideBanner () {
		if (bannerView != null) {
			bannerView.Hide ();
		}
	}

	void OnDestroy () {
		if (bannerView != null) {
			bannerView.Destroy ();
		}
	}
}

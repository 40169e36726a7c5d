// Stand-in for the Google Mobile Ads (AdMob) plugin (GoogleMobileAds.Api), ads not rebuilt: an ad loads at once and Show() logs it.
namespace GoogleMobileAds.Api {
	public class AdRequest {
		AdRequest () { }

		public class Builder {
			public AdRequest Build () { return new AdRequest (); }
		}
	}

	public class InterstitialAd {
		readonly string adUnitId;
		bool loaded;
		public InterstitialAd (string adUnitId) { this.adUnitId = adUnitId; }
		public void LoadAd (AdRequest request) { loaded = true; }
		public bool IsLoaded () { return loaded; }

		// An interstitial is shown once; the next one needs a new load.
		public void Show () {
			if (!loaded) return;
			loaded = false;
			UnityEngine.Debug.Log ("[ad] interstitial " + adUnitId + " shown");
		}

		public void Destroy () { loaded = false; }
	}

	public class AdSize {
		public static readonly AdSize Banner = new AdSize ();
		AdSize () { }
	}

	public enum AdPosition { Top, Bottom }

	public class BannerView {
		readonly string adUnitId;
		bool loaded;
		public BannerView (string adUnitId, AdSize size, AdPosition position) { this.adUnitId = adUnitId; }
		public bool Visible { get; private set; }

		// A loaded banner shows itself, as the plugin does.
		public void LoadAd (AdRequest request) { loaded = true; Show (); }

		public void Show () {
			if (!loaded || Visible) return;
			Visible = true;
			UnityEngine.Debug.Log ("[ad] banner " + adUnitId + " shown");
		}

		public void Hide () { Visible = false; }
		public void Destroy () { loaded = false; Visible = false; }
	}
}

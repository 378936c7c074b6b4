using UnityEngine;
using GoogleMobileAds.Api;

/// <summary>
/// The game's ads, on the object "Ads": a banner and an interstitial of the Google Mobile Ads SDK
/// for the ad unit ids that the scene sets, and the store pages.
/// </summary>
public class GoogleMobileAdsDemoScript : MonoBehaviour {
	public string bannerAdUnitId;
	public string interstitialAdUnitId;

	BannerView bannerView;
	InterstitialAd interstitial;

	// Awake, so that other scripts' Start can already call the ads.
	void Awake () {
		bannerView = new BannerView (bannerAdUnitId, AdSize.Banner, AdPosition.Bottom);
		bannerView.LoadAd (new AdRequest.Builder ().Build ());
		interstitial = new InterstitialAd (interstitialAdUnitId);
		interstitial.OnAdFailedToLoad += HandleOnAdFailedToLoad;
		RequestInterstitial ();
	}

	void RequestInterstitial () {
		interstitial.LoadAd (new AdRequest.Builder ().Build ());
	}

	void HandleOnAdFailedToLoad (object sender, AdFailedToLoadEventArgs args) {
		Debug.Log ("Interstitial failed to load: " + args.Message);
	}

	public void ShowBannerAds () {
		bannerView.Show ();
	}

	public void HideBannerAds () {
		bannerView.Hide ();
	}

	/// <summary>
	/// Shows the interstitial if one has loaded, then asks for the next one.
	/// </summary>
	public void ShowIntersialGoogle () {
		if (interstitial.IsLoaded ()) {
			interstitial.Show ();
		}
		RequestInterstitial ();
	}

	public void Rate_Us_BT () {
		Application.OpenURL ("https://play.google.com/store/apps/details?id=com.example.game");
	}

	public void More_Game_BT () {
		Application.OpenURL ("https://play.google.com/store/apps/developer?id=Example+Studio");
	}
}

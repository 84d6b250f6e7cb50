using GoogleMobileAds;
using GoogleMobileAds.Api;

namespace GoogleMobileAds.Common
{
	// This is an internal interface for a client object that communucates with a platform SDK to
	// display interstitial ads.
	internal interface IGoogleMobileAdsInterstitialClient
	{
		void CreateInterstitialAd(string adUnitId);
		void LoadAd(AdRequest request);
		/// <summary>
		/// Lets callers test readiness between LoadAd and ShowInterstitial.
		/// </summary>
		bool IsLoaded();
		void ShowInterstitial();
		void DestroyInterstitial();
	}
}

using GoogleMobileAds;
using GoogleMobileAds.Api;

namespace GoogleMobileAds.Common
{
	// This is an internal interface for a client object that communucates with a platform SDK to
	// display banner ads.
	internal interface IGoogleMobileAdsBannerClient
	{
		/// <summary>
		/// The position is set only at creation; no member here moves the banner afterwards.
		/// </summary>
		void CreateBannerView(string adUnitId, AdSize adSize, AdPosition position);
		void LoadAd(AdRequest request);
		void ShowBannerView();
		void HideBannerView();
		void DestroyBannerView();
	}
}

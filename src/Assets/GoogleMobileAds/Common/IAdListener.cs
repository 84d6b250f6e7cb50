namespace GoogleMobileAds.Common
{
	// This is an internal interface, used to by the Ad objects to communicate with the
	// GoogleMobileAdsClient objects that implement platform-specific actions.
	internal interface IAdListener
	{
		/// <summary>
		/// One Fire method per ad lifecycle event; only a failed load carries a message.
		/// </summary>
		void FireAdLoaded();
		void FireAdFailedToLoad(string message);
		void FireAdOpened();
		void FireAdClosing();
		void FireAdClosed();
		void FireAdLeftApplication();
	}
}

// Stand-in for the Google Mobile Ads plugin's missing types: the ad service is not rebuilt.
// AdSize and AdRequest are named by the plugin's client interfaces; the demo script does nothing.
using UnityEngine;

namespace GoogleMobileAds.Api
{
	public class AdSize
	{
	}

	public class AdRequest
	{
	}
}

public class GoogleMobileAdsDemoScript : MonoBehaviour
{
}

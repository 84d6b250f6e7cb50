/*
 * Three gender values; Unknown is zero, so a default Gender value means Unknown.
 */
using GoogleMobileAds;
using UnityEngine;

namespace GoogleMobileAds.Api
{
	public enum Gender
	{
		Unknown=0,
		Male,
		Female
	};
}

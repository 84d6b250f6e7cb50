/*
 * Screen anchors for a banner ad, numbered upward from Top at zero.
 */
namespace GoogleMobileAds.Api
{
	public enum AdPosition
	{
		Top = 0,
		Bottom,
		TopLeft,
		TopRight,
		BottomLeft,
		BottomRight
	};
}

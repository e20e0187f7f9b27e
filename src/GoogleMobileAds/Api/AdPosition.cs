/*
 * Screen edge, top or bottom, where CreateBannerView places a banner.
 */
namespace GoogleMobileAds.Api
{
    public enum AdPosition
    {
        Top,
        Bottom
    };
	
}

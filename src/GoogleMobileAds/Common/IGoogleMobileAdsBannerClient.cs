namespace GoogleMobileAds.Common
{
    /// <summary>
    /// Platform banner backend. CreateBannerView sets the unit, size and position that LoadAd,
    /// show, hide and destroy then act on.
    /// </summary>
    interface IGoogleMobileAdsBannerClient
    {
        // Creates a banner view
        void CreateBannerView(string adUnitId, GoogleMobileAds.Api.AdSize adSize,
            GoogleMobileAds.Api.AdPosition position);

        // Loads a Google Mobile Ads BannerView.
        void LoadAd(GoogleMobileAds.Api.AdRequest request);

        // Shows the banner view on the screen.
        void ShowBannerView();

        // Hides the banner view from the screen.
        void HideBannerView();

        // Destroys the banner view
        void DestroyBannerView();
    }
}

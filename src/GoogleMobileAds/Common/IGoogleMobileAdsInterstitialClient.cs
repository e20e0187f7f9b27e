namespace GoogleMobileAds.Common
{
    /// <summary>
    /// Platform interstitial backend. IsLoaded tells whether ShowInterstitial has a loaded ad to
    /// display.
    /// </summary>
    interface IGoogleMobileAdsInterstitialClient
    {

        // Create an InterstitialAd.
        void CreateInterstitialAd(string adUnitId);

        // Loads a Google Mobile Ads interstitial.
        void LoadAd(GoogleMobileAds.Api.AdRequest request);

        // Determines if the interstitial has been loaded.
        bool IsLoaded();

        // Shows the interstitial ad on the screen.
        void ShowInterstitial();

        // Destroy the current interstitial.
        void DestroyInterstitial();
    }
}

// Stand-in for the ad network's platform backend: an ad loads at once, and showing one prints a
// line instead of drawing it.
using System;
using GoogleMobileAds.Api;

namespace GoogleMobileAds.Common
{
    class Ad_Client : IGoogleMobileAdsBannerClient, IGoogleMobileAdsInterstitialClient
    {
        Action ad_loaded;
        string ad;
        bool loaded;

        public Ad_Client(Action ad_loaded)
        {
            this.ad_loaded = ad_loaded;
        }

        public void CreateBannerView(string adUnitId, AdSize adSize, AdPosition position)
        {
            ad = "banner " + adUnitId + " (" + adSize + ", " + position + ")";
        }

        public void CreateInterstitialAd(string adUnitId)
        {
            ad = "interstitial " + adUnitId;
        }

        public void LoadAd(AdRequest request)
        {
            loaded = true;
            ad_loaded();
        }

        public bool IsLoaded()
        {
            return loaded;
        }

        public void ShowBannerView() { Console.WriteLine("ad: " + ad + " shown"); }
        public void HideBannerView() { Console.WriteLine("ad: " + ad + " hidden"); }
        public void ShowInterstitial() { Console.WriteLine("ad: " + ad + " shown"); }

        public void DestroyBannerView() { DestroyInterstitial(); }

        public void DestroyInterstitial()
        {
            loaded = false;
            Console.WriteLine("ad: " + ad + " destroyed");
        }
    }
}

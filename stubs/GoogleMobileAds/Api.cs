// Stand-in for the ad network's API classes that Banner and Full_Screen_Ad call. Each ad drives one
// stand-in Ad_Client; the stand-in network serves every request alike, so a request keeps no
// targeting.
using System;
using GoogleMobileAds.Common;

namespace GoogleMobileAds.Api
{
    public class AdSize
    {
        public static readonly AdSize SmartBanner = new AdSize("smart banner");

        string name;

        AdSize(string name)
        {
            this.name = name;
        }

        public override string ToString()
        {
            return name;
        }
    }

    public class AdRequest
    {
        public const string TestDeviceSimulator = "SIMULATOR";

        public class Builder
        {
            public Builder AddTestDevice(string deviceId) { return this; }
            public Builder AddKeyword(string keyword) { return this; }
            public Builder SetGender(Gender gender) { return this; }
            public Builder SetBirthday(DateTime birthday) { return this; }
            public Builder TagForChildDirectedTreatment(bool tagForChildDirectedTreatment) { return this; }
            public Builder AddExtra(string key, string value) { return this; }

            public AdRequest Build()
            {
                return new AdRequest();
            }
        }
    }

    public class BannerView
    {
        IGoogleMobileAdsBannerClient client;

        public event EventHandler<EventArgs> AdLoaded;

        public BannerView(string adUnitId, AdSize adSize, AdPosition position)
        {
            client = new Ad_Client(() => { if (AdLoaded != null) AdLoaded(this, EventArgs.Empty); });
            client.CreateBannerView(adUnitId, adSize, position);
        }

        /// <summary>
        /// AdLoaded fires inside LoadAd, so a handler added after LoadAd never runs; the real
        /// plugin raises it later, once the ad arrives.
        /// </summary>
        public void LoadAd(AdRequest request) { client.LoadAd(request); }
        public void Show() { client.ShowBannerView(); }
        public void Destroy() { client.DestroyBannerView(); }
    }

    public class InterstitialAd
    {
        IGoogleMobileAdsInterstitialClient client;

        public event EventHandler<EventArgs> AdLoaded;

        public InterstitialAd(string adUnitId)
        {
            client = new Ad_Client(() => { if (AdLoaded != null) AdLoaded(this, EventArgs.Empty); });
            client.CreateInterstitialAd(adUnitId);
        }

        public void LoadAd(AdRequest request) { client.LoadAd(request); }
        public bool IsLoaded() { return client.IsLoaded(); }
        public void Show() { client.ShowInterstitial(); }
        public void Destroy() { client.DestroyInterstitial(); }
    }
}

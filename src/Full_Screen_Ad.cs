/*
 * Counts calls to show_full_screen_ad and, once the count reaches a threshold and ad removal isn't
 * owned, loads a new interstitial that shows itself when loading finishes.
 */
using System;
using UnityEngine;
using GoogleMobileAds.Api;

public class Full_Screen_Ad : MonoBehaviour {
    InterstitialAd interstitial;
    int calls = 0;
    /// <summary>
    /// The first ad needs 50 calls; after that each threshold is redrawn.
    /// </summary>
    int max = 50;


	public void show_full_screen_ad () {
        calls++;

        Debug.Log(calls.ToString());

        if (calls >= max && PlayerPrefs.GetInt("adfree",0) != 1) {
            calls = 0;
            // Integer Random.Range excludes its upper bound, so the next ad comes after 150 to 199
            // calls.
            max = UnityEngine.Random.Range(150,200);


            Debug.Log ("fff");
            RequestInterstitial();
        }
	}

    private void RequestInterstitial()
    {
        string adUnitId = "YOUR_INTERSTITIAL_AD_UNIT_ID";

        // Any earlier interstitial is released before it is replaced.
        if (interstitial != null) {
            interstitial.Destroy();
        }
        interstitial = new InterstitialAd(adUnitId);


        interstitial.AdLoaded += HandleAdLoaded;
        interstitial.LoadAd(createAdRequest());
    }

    private void HandleAdLoaded(object sender, EventArgs e)
    {

        
        try {
            // Show is called only once the ad reports it is loaded; exceptions here are swallowed.
            if (interstitial.IsLoaded())
            {
                interstitial.Show();
            }

        } catch {
        
        }

    }
    private AdRequest createAdRequest()
    {
        return new AdRequest.Builder()
            .AddTestDevice(AdRequest.TestDeviceSimulator)
            .AddTestDevice("TEST_DEVICE_ID_1")
            .AddTestDevice("TEST_DEVICE_ID_2")
            .AddTestDevice("TEST_DEVICE_ID_3")
            .AddKeyword("game")
            .AddKeyword("insurance")
            .AddKeyword("play")
            .AddKeyword("games")
            .SetGender(Gender.Male)
            .SetBirthday(new DateTime(1985, 1, 1))
            .TagForChildDirectedTreatment(false)
            .AddExtra("color_bg", "9B30FF")          
            .Build();

    }
}

/*
 * Shows one top smart banner that persists across scenes, unless the player has bought ad removal;
 * the banner appears only after its ad finishes loading.
 */
using UnityEngine;
using GoogleMobileAds.Api;

public class Banner : MonoBehaviour {

	public BannerView bannerView;

	void Start () {

        // A second object tagged Banner means one already persists from an earlier scene, so this
        // copy removes itself.
        if (GameObject.FindGameObjectsWithTag("Banner").Length > 1) {
            Destroy(gameObject);

        } else {
            if (PlayerPrefs.GetInt("adfree", 0) == 1) {
                Destroy(gameObject);
                // The banner view may never have been created on this path; the catch absorbs a
                // failing call.
                try {
                    bannerView.Destroy();
                } catch {

                }
            } else { 
                RequestBanner ();
                DontDestroyOnLoad(gameObject);
            }
        }
		
	}
	void Awake () {

	}
		

	public void RequestBanner()
	{
		string adUnitId = "YOUR_BANNER_AD_UNIT_ID";		
		bannerView = new BannerView(adUnitId, AdSize.SmartBanner, AdPosition.Top);
		bannerView.AdLoaded += HandleAdLoaded;
		bannerView.LoadAd(createAdRequest());

	}
	private AdRequest createAdRequest()
	{
		return new AdRequest.Builder()
			.AddTestDevice(AdRequest.TestDeviceSimulator)
            .AddTestDevice("TEST_DEVICE_ID_1")  
            .TagForChildDirectedTreatment(false)
			.Build();

	}

    public void HandleAdLoaded(object sender, System.EventArgs args) {
		

		Debug.Log ("'");
		bannerView.Show();

	}
}

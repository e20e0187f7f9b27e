/*
 * Persistent manager object. It logs an analytics session, screen and player event, keeps only one
 * object tagged Public, requests a banner, and optionally signs in to Google Play Games before
 * surviving scene loads.
 */
using UnityEngine;
using GooglePlayGames;





public class Public_Script : MonoBehaviour {


	public GoogleAnalyticsV3 g;
	public bool InApp_Purchases = true;
	public bool google_play_request = true;
	
	// Use this for initialization
	void Start () {
		g.StartSession();
		g.DispatchHits();
		g.LogScreen("Acronyms");
		g.LogEvent("Player", SystemInfo.deviceUniqueIdentifier, (PlayerPrefs.GetInt("level",0) + 1).ToString(), 0);
		
		
		
		// A duplicate logs its analytics first and then destroys itself.
		if(GameObject.FindGameObjectsWithTag("Public").Length > 1)
		{
			Destroy(this.gameObject);
			return;
		}
		
		try
		{
			this.gameObject.GetComponent<Banner>().RequestBanner();
		}catch{}
		
		
		if(google_play_request)
		{
			PlayGamesPlatform.Activate();
			Social.localUser.Authenticate((bool success) => {});
		}
		
		DontDestroyOnLoad(this.gameObject);
		g.StartSession();
	}
	
	void Awake()
	{
		DontDestroyOnLoad(this.gameObject);
	}
	

}

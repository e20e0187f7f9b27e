/*
 * Runs the Soomla store for the whole game: the object survives scene loads, and only one instance
 * registers purchase events and initializes the store. PlayerPrefs key "Coins" holds the coin
 * count the game reads, and Soomla currency 0 is reset to it before each purchase, so a bought
 * pack adds to the stored coins, which are then copied back. It also fades in a status note on a
 * text object named Note and hides it after 100 frames.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using Soomla.Store;

public class IAP_Start : MonoBehaviour {

    

    int note_frames = 0;

    // Use this for initialization
    void Awake () {
        DontDestroyOnLoad(gameObject);
    }

    void Start () {

        // Event handlers and store setup happen only when exactly one Public-tagged object exists,
        // so they are not added again when a scene holding another copy loads.
        if (GameObject.FindGameObjectsWithTag("Public").Length == 1) {
            StoreEvents.OnMarketPurchase += onMarketPurchase;
            StoreEvents.OnMarketPurchaseCancelled += onMarketPurchaseCancelled ;
            StoreEvents.OnSoomlaStoreInitialized += initialised;

            SoomlaStore.Initialize(new IAP());
        }
    }




    public void onMarketPurchase(PurchasableVirtualItem pvi, string payload, Dictionary<string, string> extra) {

        if (pvi.Name == "Remove Ads") {
            PlayerPrefs.SetInt("adfree", 1);

            try {
                // Destroy takes effect at the end of the frame, so the next Find still locates the
                // banner; each failure is absorbed.
                Destroy(GameObject.Find("Banner"));
                GameObject.Find("Banner").GetComponent<Banner>().bannerView.Destroy();
            } catch {

            }

            try {
                Destroy(GameObject.Find("adfree"));
            } catch {

            }

        } else {
            // For a coin pack, the Soomla balance already includes the pack: 5 stored coins reset
            // into Soomla plus a 20-coin pack give 25, which is saved.
            PlayerPrefs.SetInt("Coins", StoreInfo.Currencies[0].GetBalance());
        }

        GameObject.Find("Coins").GetComponent<Text>().text = PlayerPrefs.GetInt("Coins", 5).ToString();

        Show_Note("Purchase completed!");

    }

    public void onMarketPurchaseCancelled(PurchasableVirtualItem pvi) {

       // A cancelled purchase puts the Soomla balance back to the stored coin count.
       StoreInfo.Currencies[0].ResetBalance(PlayerPrefs.GetInt("Coins",5));

    }




    void initialised() {


        try {
            StoreInfo.Currencies[0].ResetBalance(PlayerPrefs.GetInt("Coins",5));
        } catch {

        }

        try {
            // When the price labels are missing, the failing lookups are absorbed.
            GameObject.Find("Price1").GetComponent<TextMesh>().text = "Price : " + ((PurchaseWithMarket)IAP.NO_ADS.PurchaseType).MarketItem.MarketPriceAndCurrency.ToString();
            GameObject.Find("Price2").GetComponent<TextMesh>().text = "Price : " + ((PurchaseWithMarket)IAP.Coins_20.PurchaseType).MarketItem.MarketPriceAndCurrency.ToString();
            GameObject.Find("Price3").GetComponent<TextMesh>().text = "Price : " + ((PurchaseWithMarket)IAP.Coins_50.PurchaseType).MarketItem.MarketPriceAndCurrency.ToString();
            GameObject.Find("Price4").GetComponent<TextMesh>().text = "Price : " + ((PurchaseWithMarket)IAP.Coins_110.PurchaseType).MarketItem.MarketPriceAndCurrency.ToString();
        } catch {

        }


        // An owned lifetime ad-removal item restores the adfree flag and removes the banner and
        // the purchase button.
        if (StoreInventory.GetItemBalance(IAP.NO_ADS.ItemId) == 1) {
                PlayerPrefs.SetInt("adfree", 1);

            try {
                Destroy(GameObject.Find("adfree"));
            } catch {

            }

            try {
                Destroy(GameObject.Find("Banner"));
            } catch {

            }
            }
    }


 

    public void Buy_adfree () {

        try {
            StoreInventory.BuyItem(IAP.NO_ADS.ItemId);

        } catch {
            Show_Note("Unknown error occurred");
        }
    }

    public void Buy_20Coins () {

        try {
            StoreInfo.Currencies[0].ResetBalance(PlayerPrefs.GetInt("Coins",5));
            StoreInventory.BuyItem(IAP.Coins_20.ItemId);

        } catch {
            Show_Note("Unknown error occurred");
        }
    }

    public void Buy_50Coins () {

        try {
            StoreInfo.Currencies[0].ResetBalance(PlayerPrefs.GetInt("Coins",5));
            StoreInventory.BuyItem(IAP.Coins_50.ItemId);

        } catch {
            Show_Note("Unknown error occurred");
        }
    }

    public void Buy_110Coins () {

        try {
            StoreInfo.Currencies[0].ResetBalance(PlayerPrefs.GetInt("Coins",5));
            StoreInventory.BuyItem(IAP.Coins_110.ItemId);

        } catch {
            Show_Note("Unknown error occurred");
        }
    }



    // Update is called once per frame
    void Update () {

        // While counting down, the note's alpha rises by 0.05 each frame; at zero it is set
        // transparent once and the counter parks at -1 so the reset doesn't repeat.
        if (note_frames > 0) {
            note_frames--;

            try {
                Text t = GameObject.Find("Note").GetComponent<Text>();
                t.color += new Color (0,0,0,0.05f);
            } catch {

            }
        } else if (note_frames == 0) {
            note_frames = -1;

            try {
                GameObject.Find("Note").GetComponent<Text>().color = new Color (GameObject.Find("Note").GetComponent<Text>().color.r, GameObject.Find("Note").GetComponent<Text>().color.g, GameObject.Find("Note").GetComponent<Text>().color.b, 0);
            } catch {

            }

        }

    }

    public void Show_Note (string message) {
        // Restarts the 100-frame fade even if a note is already showing.
        note_frames = 100;

        try {
            GameObject.Find("Note").GetComponent<Text>().text = message;

        } catch {

        }

    }

}

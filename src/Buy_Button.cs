/*
 * Shop buttons that send a click, chosen by the button's name, to the matching purchase method of
 * IAP_Start on the Public_Script object, and refresh the coin display on start.
 */
using UnityEngine;
using UnityEngine.UI;

public class Buy_Button : MonoBehaviour {

    // Use this for initialization
    void Start () {

        // Once ad removal is owned, the object named adfree is removed from the shop.
        if (gameObject.name == "Ads" && PlayerPrefs.GetInt("adfree", 0) == 1) {
            

            try {
                Destroy (GameObject.Find("adfree"));
            } catch {
            
            }
            
        }

        // Coins default to 5 when nothing is stored.
        GameObject.Find("Coins").GetComponent<Text>().text = PlayerPrefs.GetInt("Coins", 5).ToString();

        gameObject.GetComponent<Button>().onClick.AddListener(() => {Clicked();});


    }
	
	void Clicked () {

        if (gameObject.name == "Ads") {
            
            GameObject.Find("Public_Script").GetComponent<IAP_Start>().Buy_adfree();

        } else if (gameObject.name == "20") {

            GameObject.Find("Public_Script").GetComponent<IAP_Start>().Buy_20Coins();

           
        } else if (gameObject.name == "50") {

            GameObject.Find("Public_Script").GetComponent<IAP_Start>().Buy_50Coins();

        } else if (gameObject.name == "110") {

            GameObject.Find("Public_Script").GetComponent<IAP_Start>().Buy_110Coins();

        }


    }
}

/*
 * Opens the hint panel for the current level, showing a saved hint or offering one for 10 coins.
 */
using UnityEngine;
using UnityEngine.UI;

public class Help : MonoBehaviour {

    public GameObject Panel;
    public GameObject Help_Button;
	// Use this for initialization
	void Start () {


        gameObject.GetComponent<Button>().onClick.AddListener(() => {Clicked();});
    }

    void Clicked () {

        // GameObject.Find returns only active objects, so this stops a second open while the panel
        // is showing.
        if (GameObject.Find("Panel")) {
            return;
        }

        Panel.SetActive(true);

        Panel.GetComponent<Animator>().Play(0);

        // Hints are stored per level under "help" plus the level from Start_Game; an empty string
        // means none is saved.
        if (PlayerPrefs.GetString("help" + GameObject.Find("Main Camera").GetComponent<Start_Game>().level, "") != "") {
            try {
                GameObject.Find("Help").GetComponent<Text>().text = "One of the terms is \"" + PlayerPrefs.GetString("help" + GameObject.Find("Main Camera").GetComponent<Start_Game>().level, "") + "\"";
                Help_Button.SetActive(false);
            } catch {

            }

        } else {
            GameObject.Find("Help").GetComponent<Text>().text = "Get Help for 10 Coins :";
            Help_Button.SetActive(true);
        }

    }
	
}

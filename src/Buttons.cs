/*
 * Drives the main menu buttons: one script is attached to several buttons and picks its behaviour
 * from the GameObject's name. Start, How_To_Play and Exit play the shared Exit trigger on the
 * "Buttons" animator, then a coroutine acts one second later by loading a scene or quitting.
 * Leaderboard authenticates the local user if needed, reports the stored level as a score and
 * opens the Play Games leaderboard.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SocialPlatforms.GameCenter;
using GooglePlayGames;

public class Buttons : MonoBehaviour {

    Animator anim;
    public GoogleAnalyticsV3 g;
    String leaderboard_id = "LEADERBOARD_ID_PLACEHOLDER";

	// Use this for initialization
	void Start () {

        if (gameObject.name == "Start") {

            GameObject.Find("Coins").GetComponent<Text>().text = PlayerPrefs.GetInt("Coins", 5).ToString();
            // The level is stored zero-based and shown one-based, so a stored 2 displays "Your
            // level : 3".
            GameObject.Find("Level").GetComponent<Text>().text = "Your level : " + (PlayerPrefs.GetInt("level", 0) + 1).ToString();

            if (!GameObject.FindGameObjectWithTag("Public").GetComponent<Public_Script>().InApp_Purchases) {

                Destroy(GameObject.Find("CCC"));
            }
        }

        anim = GameObject.Find("Buttons").GetComponent<Animator>();
       

        gameObject.GetComponent<Button>().onClick.AddListener(() => { Clicked(); });
    }


    void Clicked () {
        if (gameObject.name == "Start") {
            anim.SetTrigger("Exit");
            StartCoroutine(wait());
            
        }

        else if (gameObject.name == "How_To_Play") {
            anim.SetTrigger("Exit");
            StartCoroutine(wait());

        } else if (gameObject.name == "Leaderboard") {



            if (Social.localUser.authenticated) {
                LeaderBoard();
            }
            else {
                // The callback ignores the success flag and attempts the report either way.
                Social.localUser.Authenticate(success => {
                    LeaderBoard();
                });
            }
        }
        
        else if (gameObject.name == "Exit") {
            anim.SetTrigger("Exit");
            g.StopSession();
            StartCoroutine(wait());
        }
    }

    private void LeaderBoard() {


        // The leaderboard UI opens only when the score report succeeds, and the cast requires Play
        // Games to be the active social platform.
        Social.ReportScore(PlayerPrefs.GetInt("level", 0), leaderboard_id, success => {
                    if (success) {
                        try {

                            Social.ReportProgress("ACHIEVEMENT_ID_PLACEHOLDER", 100.0f, success2 => {
                                

                            });

                        } catch {

                        }

                        ((PlayGamesPlatform)Social.Active).ShowLeaderboardUI(leaderboard_id);
                    }
                });

    }



    IEnumerator wait () {
        // The one-second delay lets the Exit animation play before the scene changes.
        yield return new WaitForSeconds(1);

        if (gameObject.name == "Exit") {
            Application.Quit();
            Debug.Log ("l");

        } else if (gameObject.name == "Start") {
            Application.LoadLevel(1);

        } else if (gameObject.name == "How_To_Play") {
            Application.LoadLevel(2);
        }
    }
}

/*
 * Handles the two paid panel buttons, chosen by GameObject name. Help_Button spends 10 coins to
 * show one answer word as a hint, and Skip_Button spends 20 coins to advance a level. Coins live
 * in PlayerPrefs with a default of 5. Without enough coins, either button replays the Coin
 * animation instead.
 */
using UnityEngine;
using UnityEngine.UI;

public class Panel_Buttons : MonoBehaviour {

	// Use this for initialization
	void Start () {
		
		this.gameObject.GetComponent<Button>().onClick.AddListener( () => {Clicked(); } ); 
		return;
	}
	
	
	void Clicked()
	{
		if(name=="Help_Button")
		{
			if(PlayerPrefs.GetInt("Coins",5)>=10)
			{
			
				// A hint is sold only while some slot is still unfilled.
				if(!GameObject.Find("Word").GetComponent<Text>().text.Contains("*")){ return; }
				
				PlayerPrefs.SetInt("Coins",PlayerPrefs.GetInt("Coins",5) - 10);
				GameObject.Find("Coins").GetComponent<Text>().text = PlayerPrefs.GetInt("Coins",5).ToString();


			
				string ans = string.Empty;
				int r = 0;
				// Int Random.Range excludes its maximum, so for a three-word answer r is 0 or 1.
				r = Random.Range(0,GameObject.Find("Main Camera").GetComponent<Start_Game>().Answer.Split(' ').Length - 1);
				ans = GameObject.Find("Main Camera").GetComponent<Start_Game>().Answer.Split(' ').GetValue(r).ToString();
				

				// If the chosen word already appears in the mask, take the next word; if that runs
				// past the end, take the word before the original choice.
				if(GameObject.Find("Word").GetComponent<Text>().text.Contains(ans))
				{
					r = r + 1;
					
					try
					{
						ans = GameObject.Find("Main Camera").GetComponent<Start_Game>().Answer.Split(' ').GetValue(r).ToString();
					}
					catch
					{
						r = r - 2;
						ans = GameObject.Find("Main Camera").GetComponent<Start_Game>().Answer.Split(' ').GetValue(r).ToString();
					}
				}
				
				
				// The hint is stored under "help" plus the level number and then read back for
				// display.
				PlayerPrefs.SetString("help" + GameObject.Find("Main Camera").GetComponent<Start_Game>().level.ToString(),ans);
				
				try
				{
					GameObject.Find("Help").GetComponent<Text>().text = "One of the terms is \"" + PlayerPrefs.GetString("help" + GameObject.Find("Main Camera").GetComponent<Start_Game>().level.ToString(), string.Empty) + "\"";
					
					GameObject.Find("Help_Button").SetActive(false);
				}
				catch{}



				return;
			}
			else
			{
				GameObject.Find("Coin").GetComponent<Animator>().enabled = true;
				GameObject.Find("Coin").GetComponent<Animator>().Play(0);
				return;
			}

		}
		
		
		if(name=="Skip_Button")
		{
			if(PlayerPrefs.GetInt("Coins",5)>=20)
			{
				PlayerPrefs.SetInt("Coins",PlayerPrefs.GetInt("Coins",5) - 20);
				GameObject.Find("Coins").GetComponent<Text>().text = PlayerPrefs.GetInt("Coins",5).ToString();
				
				// The level is saved before load_word, which rereads it from PlayerPrefs.
				GameObject.Find("Main Camera").GetComponent<Start_Game>().level = GameObject.Find("Main Camera").GetComponent<Start_Game>().level + 1;
				PlayerPrefs.SetInt("level",GameObject.Find("Main Camera").GetComponent<Start_Game>().level);
				
				GameObject.Find("Main Camera").GetComponent<Start_Game>().load_word();
				GameObject.Find("Panel").SetActive(false);
				
				return;
			}
			else
			{
				GameObject.Find("Coin").GetComponent<Animator>().enabled = true;
				GameObject.Find("Coin").GetComponent<Animator>().Play(0);
				return;
			}

		}
		
		return;

	}
}

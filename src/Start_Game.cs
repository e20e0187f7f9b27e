/*
 * Loads each level's puzzle from the Acronyms text resource, where line n holds "acronym|answer"
 * for level n. load_word reads the saved level, updates the coin and level labels, reports
 * milestones, and shows the image and the animated acronym. It then builds the Word mask that
 * Letter_Button edits through pos. Past the last line, it loads scene 3.
 */
using UnityEngine;
using UnityEngine.UI;
using GooglePlayGames;

public class Start_Game : MonoBehaviour {

	public string Acronym;
	public string Answer = string.Empty;
	public int level;
	public int pos;
	
	// Use this for initialization
	void Start () 
	{
		// When purchases are off, the object named CCC is removed.
		if(GameObject.FindGameObjectWithTag("Public").GetComponent<Public_Script>().InApp_Purchases==false)
		{
			Destroy(GameObject.Find("CCC"));
		}
		
		
		
		load_word();
		return;
	}
	
	public void load_word()
	{
		//open level
		level = PlayerPrefs.GetInt("level",0);

		TextAsset txt = (TextAsset)Resources.Load ("Acronyms");
		string content = txt.text.Replace("\r",string.Empty);

		Debug.Log(level.ToString() + "\n" + content.Split('\n').Length.ToString());
		
		if(level >= content.Split('\n').Length)
		{
			Application.LoadLevel(3);
			return;
		}
		
		GameObject.Find("Coins").GetComponent<Text>().text = PlayerPrefs.GetInt("Coins",5).ToString();
		GameObject.Find("Level").GetComponent<Text>().text = "Level " + (level + 1).ToString();
		
		Achievements();
		
		try
		{
			// A line without '|', such as an empty trailing line, throws here; the catch steps the
			// saved level back by one and loads scene 3.
			Acronym = content.Split('\n').GetValue(level).ToString().Split('|').GetValue(0).ToString();
			Answer = content.Split('\n').GetValue(level).ToString().Split('|').GetValue(1).ToString();
		}
		catch
		{
			PlayerPrefs.SetInt("level",PlayerPrefs.GetInt("level",0) - 1);
			Application.LoadLevel(3);
			return;
		}
	
		
		
		
		
		Debug.Log(Acronym);
		// The sprite is looked up under Images/ using the acronym before its dots are removed.
		GameObject.Find("Image").GetComponent<Image>().sprite = Resources.Load("Images/" + Acronym, typeof(Sprite)) as Sprite;
		
		Acronym = Acronym.Replace(".",string.Empty).Trim();
		

        GameObject.Find("Acronym").GetComponent<Text_Anim>().Show_Text(Acronym);
		
		GameObject.Find("Word").GetComponent<Text>().text = string.Empty;
		
		
		// Double spaces are collapsed once so that Split(' ') yields no empty words.
		Answer = Answer.Replace("  "," ");
		
		// For the answer "AB CD" this builds "**  **  ", with two spaces after every word.
		foreach(string word in Answer.Split(' '))
		{
			for(int i=0; i < word.Length; i++)
			{ GameObject.Find("Word").GetComponent<Text>().text = GameObject.Find("Word").GetComponent<Text>().text + "*"; }
			
			GameObject.Find("Word").GetComponent<Text>().text = GameObject.Find("Word").GetComponent<Text>().text + "  ";
		}
		
		
		pos = 0;
		return;
	}
	
	
	/// <summary>
	/// Each milestone is reported whenever the saved level exactly equals 10, 20, 30, 50 or 100,
	/// and the results are ignored.
	/// </summary>
	void Achievements()
	{
		if(Social.localUser.authenticated)
		{
			PlayGamesPlatform.Activate();
			
			if(PlayerPrefs.GetInt("level",0)==10)
			{
				Social.ReportProgress("ACHIEVEMENT_ID_LEVEL_10", 100.0, (bool success) => {
				});
			}
			else if(PlayerPrefs.GetInt("level",0)==20)
			{
				Social.ReportProgress("ACHIEVEMENT_ID_LEVEL_20", 100.0, (bool success) => {
				});
			}
			else if(PlayerPrefs.GetInt("level",0)==30)
			{
				Social.ReportProgress("ACHIEVEMENT_ID_LEVEL_30", 100.0, (bool success) => {
				});
			}
			else if(PlayerPrefs.GetInt("level",0)==50)
			{
				Social.ReportProgress("ACHIEVEMENT_ID_LEVEL_50", 100.0, (bool success) => {
				});
			}
			else if(PlayerPrefs.GetInt("level",0)==100)
			{
				Social.ReportProgress("ACHIEVEMENT_ID_LEVEL_100", 100.0, (bool success) => {
				});
			}
		}
	}
}

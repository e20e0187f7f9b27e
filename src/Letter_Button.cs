/*
 * Handles one on-screen key, whose role is chosen by its GameObject name: Erase, Ok, Clear, or a
 * letter that is typed as the name itself. Keys edit the Word text at the cursor pos held by
 * Start_Game on the Main Camera. That text is a mask of one '*' per answer letter plus two spaces
 * after each word. Presses are ignored while an active Panel exists.
 */
using UnityEngine;
using UnityEngine.UI;

public class Letter_Button : MonoBehaviour {

	string ns = string.Empty;
	GameObject Main_Camera;
	GameObject Right;
	GameObject Wrong;

	// Use this for initialization
	void Start () {
		// Only the Ok key finds Right and Wrong, which Check needs, and Find must run before they
		// are hidden.
		if(name=="Ok")
		{
			Right = GameObject.Find("Right");
			Wrong = GameObject.Find("Wrong");
			
			Right.SetActive(false);
			Wrong.SetActive(false);
		}
		
		Main_Camera = GameObject.Find("Main Camera");
		
		
		this.gameObject.GetComponent<Button>().onClick.AddListener( () => {Clicked(); } ); 
		return;
	}
	
	
	void Clicked()
	{
		if(GameObject.Find("Panel")){ return; }
		
		GameObject.Find("Public_Script").GetComponent<Full_Screen_Ad>().show_full_screen_ad();
		// slots drops the trailing two spaces, so the mask "**  **  " becomes "**  **", whose last
		// index is the last letter slot.
		string slots = GameObject.Find("Word").GetComponent<Text>().text.Remove(GameObject.Find("Word").GetComponent<Text>().text.Length - 2);
		
		
		if(name=="Erase")
		{
			try
			{
				// When the cursor is just after a word gap, step back over its two spaces; at pos
				// 0 the -1 index throws and the step is skipped.
				if(slots[Main_Camera.GetComponent<Start_Game>().pos - 1].ToString()==" ")
				{ Main_Camera.GetComponent<Start_Game>().pos = Main_Camera.GetComponent<Start_Game>().pos - 2; }
			}
			catch{}
			
			Main_Camera.GetComponent<Start_Game>().pos = Main_Camera.GetComponent<Start_Game>().pos - 1;
			if(Main_Camera.GetComponent<Start_Game>().pos < 0){ Main_Camera.GetComponent<Start_Game>().pos = 0; }
			
			// Typing leaves pos on the final slot, so if that slot is filled pos returns to it:
			// for "AB", pos 1 drops to 0, slots[1] is 'B', so pos goes back to 1 and B is erased.
			if(Main_Camera.GetComponent<Start_Game>().pos == slots.Length - 2 & slots[Main_Camera.GetComponent<Start_Game>().pos + 1] != '*')
			{ Main_Camera.GetComponent<Start_Game>().pos = Main_Camera.GetComponent<Start_Game>().pos + 1; }
			
			
			GameObject.Find("Word").GetComponent<Text>().text = Change_Letter(GameObject.Find("Word").GetComponent<Text>().text, Main_Camera.GetComponent<Start_Game>().pos, "*");
			return;
		}
		
		if(name=="Ok")
		{
			Check();
			
			return;
		}
		
		
		if(name=="Clear")
		{
			Main_Camera.GetComponent<Start_Game>().pos = 0;
			GameObject.Find("Word").GetComponent<Text>().text = string.Empty;
			
			foreach(string word in Main_Camera.GetComponent<Start_Game>().Answer.Split(' '))
			{
				for(int i=0; i < word.Length; i++)
				{ GameObject.Find("Word").GetComponent<Text>().text = GameObject.Find("Word").GetComponent<Text>().text + "*"; }
				
				GameObject.Find("Word").GetComponent<Text>().text = GameObject.Find("Word").GetComponent<Text>().text + "  ";
			}
			return;
		}
		
		// A letter that lands on a gap jumps the two spaces to the first slot of the next word.
		if(slots[Main_Camera.GetComponent<Start_Game>().pos].ToString()==" ")
		{ Main_Camera.GetComponent<Start_Game>().pos = Main_Camera.GetComponent<Start_Game>().pos + 2; }
		
		GameObject.Find("Word").GetComponent<Text>().text = Change_Letter(GameObject.Find("Word").GetComponent<Text>().text, Main_Camera.GetComponent<Start_Game>().pos, name);
		
		if(Main_Camera.GetComponent<Start_Game>().pos != slots.Length - 1){ Main_Camera.GetComponent<Start_Game>().pos = Main_Camera.GetComponent<Start_Game>().pos + 1; }
		
		return;
	}
	
	
	void Check()
	{
		int miss = 0;
		string ans = Main_Camera.GetComponent<Start_Game>().Answer.Replace(" ",string.Empty).Trim().ToUpper();
		string you = GameObject.Find("Word").GetComponent<Text>().text.Replace(" ",string.Empty).Trim();
		
		// Unfilled '*' slots count as misses, and up to two misses still pass, e.g. ABC against
		// ABX gives one miss.
		for(int i = 0; i < ans.Length; i++)
		{
			if(ans[i]!=you[i])
			{
				miss = miss + 1;
			}
		}
		
		if(miss <= 2)
		{
			Right.SetActive(true);
			
			Right.GetComponent<Animator>().Play("Wrong",0);
			Right.GetComponent<AudioSource>().Play();
			
			// The level is saved before load_word, because load_word rereads it from PlayerPrefs.
			Main_Camera.GetComponent<Start_Game>().level = Main_Camera.GetComponent<Start_Game>().level + 1;
			PlayerPrefs.SetInt("level",Main_Camera.GetComponent<Start_Game>().level);
			PlayerPrefs.SetInt("Coins",PlayerPrefs.GetInt("Coins",5) + 1);
			
			
			Main_Camera.GetComponent<Start_Game>().load_word();
			
		}
		else
		{
			Wrong.SetActive(true);
			
			Wrong.GetComponent<Animator>().Play("Wrong",0);
			Wrong.GetComponent<AudioSource>().Play();
		}
		
		return;
	}
	
	
	/// <summary>
	/// Returns a copy of Text with the character at Letter_Pos replaced by New_Letter; an
	/// out-of-range position returns the text unchanged.
	/// </summary>
	string Change_Letter(string Text, int Letter_Pos, string New_Letter)
	{
		ns = string.Empty;
		int a = 0;
		
		foreach(char c in Text)
		{
			if(a == Letter_Pos)
			{
				ns = ns + New_Letter;
			}
			else
			{
				ns = ns + c.ToString();
			}
			a++;
		}
		
		return ns;
	}
	
	
	
	
}

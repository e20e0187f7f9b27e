/*
 * Builds each scene's objects in code, one method per level, with the names, tags, parents and
 * components that the game's scripts and the example's commands look up. Host.Load first drops
 * every object that is not kept, then runs the method at the loaded level's index. AddComponent
 * wakes a new script at once, but its Start waits for the next frame. So a field set right after
 * AddComponent, such as script.g, is in place by Start but not during Awake.
 */
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// The engine's part: builds the objects of each scene, as the scripts look them up.
/// </summary>
public static class Scenes {

	/// <summary>
	/// Indexed by level number: 0 is the menu, 1 the game, 2 and 3 share the back-only layout, and
	/// 4 is the store. LoadLevel with any other index throws when the level loads.
	/// </summary>
	public static System.Action[] All = { Menu, Game, Back_Only, Back_Only, Store };

	/// <summary>
	/// A new button has no click listeners, so the click command does nothing until a script on it
	/// adds one.
	/// </summary>
	static GameObject Make_Button(string name, GameObject parent) {
		GameObject go = new GameObject(name, parent);
		go.AddComponent<Button>();
		return go;
	}

	static void Menu() {
		GameObject public_script = new GameObject("Public_Script", null);
		public_script.tag = "Public";
		Public_Script script = public_script.AddComponent<Public_Script>();
		public_script.AddComponent<IAP_Start>();
		public_script.AddComponent<Full_Screen_Ad>();
		public_script.AddComponent<AudioSource>().Play();

		GameObject ga = new GameObject("GA", null);
		ga.tag = "GA";
		script.g = ga.AddComponent<GoogleAnalyticsV3>();
		ga.AddComponent<dont_destroy>();

		GameObject banner = new GameObject("Banner", null);
		banner.tag = "Banner";
		banner.AddComponent<Banner>();

		GameObject buttons = new GameObject("Buttons", null);
		buttons.AddComponent<Animator>();
		foreach (string name in new string[] { "Start", "How_To_Play", "Leaderboard", "Exit" }) {
			Make_Button(name, buttons).AddComponent<Buttons>().g = script.g;
		}

		new GameObject("Coins", null).AddComponent<Text>();
		new GameObject("Level", null).AddComponent<Text>();
		Make_Button("CCC", null).AddComponent<Show_Store>();
		GameObject music = Make_Button("Music", null);
		music.AddComponent<music_but>();
		new GameObject("Text", music).AddComponent<Text>();
	}

	static void Game() {
		new GameObject("Main Camera", null).AddComponent<Start_Game>();
		GameObject acronym = new GameObject("Acronym", null);
		acronym.AddComponent<Text>();
		acronym.AddComponent<Text_Anim>();
		new GameObject("Image", null).AddComponent<Image>();
		new GameObject("Word", null).AddComponent<Text>();
		new GameObject("Coins", null).AddComponent<Text>();
		new GameObject("Level", null).AddComponent<Text>();
		// The coin animation starts disabled; the skip test expects it enabled once a help costs
		// more coins than the player has.
		new GameObject("Coin", null).AddComponent<Animator>().enabled = false;

		// One button per letter, named by the letter itself, so that a command such as "click D"
		// finds it.
		for (char letter = 'A'; letter <= 'Z'; letter++) {
			Make_Button(letter.ToString(), null).AddComponent<Letter_Button>();
		}
		Make_Button("Erase", null).AddComponent<Letter_Button>();
		Make_Button("Ok", null).AddComponent<Letter_Button>();
		Make_Button("Clear", null).AddComponent<Letter_Button>();
		foreach (string name in new string[] { "Right", "Wrong" }) {
			GameObject go = new GameObject(name, null);
			go.AddComponent<Animator>();
			go.AddComponent<AudioSource>();
		}

		Help help = Make_Button("Hint", null).AddComponent<Help>();
		// The panel is made inactive before its children exist. Find then skips them, and their
		// scripts start only once the panel is shown.
		help.Panel = new GameObject("Panel", null);
		help.Panel.SetActive(false);
		help.Panel.AddComponent<Animator>();
		new GameObject("Help", help.Panel).AddComponent<Text>();
		help.Help_Button = Make_Button("Help_Button", help.Panel);
		help.Help_Button.AddComponent<Panel_Buttons>();
		Make_Button("Skip_Button", help.Panel).AddComponent<Panel_Buttons>();
		Make_Button("Close", help.Panel).AddComponent<Deactivate_Panel>();

		Make_Button("Exit", null).AddComponent<In_Game_Buttons>();
		Make_Button("CCC", null).AddComponent<Show_Store>();
	}

	// Scene 2, how to play, and scene 3, all levels done.
	static void Back_Only() {
		Make_Button("Back", null).AddComponent<Back_Button>();
	}

	static void Store() {
		new GameObject("Coins", null).AddComponent<Text>();
		// A zero alpha keeps the note off the printed screen until something raises it.
		new GameObject("Note", null).AddComponent<Text>().color = new Color(1, 1, 1, 0);
		// The Ads button sits under the adfree object, so hiding or destroying that object takes
		// the button with it.
		Make_Button("Ads", new GameObject("adfree", null)).AddComponent<Buy_Button>();
		foreach (string name in new string[] { "20", "50", "110" }) {
			Make_Button(name, null).AddComponent<Buy_Button>();
		}
		string[] prices = { "$2.00", "$1.00", "$2.00", "$3.00" };
		for (int i = 0; i < prices.Length; i++) {
			// Makes Price1 to Price4. The screen prints a TextMesh whatever its colour, so all
			// four always appear.
			new GameObject("Price" + (i + 1), null).AddComponent<TextMesh>().text = "Price : " + prices[i];
		}
		Make_Button("Back", null).AddComponent<Back_Button>();
	}
}

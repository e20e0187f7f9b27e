using System;
using System.Diagnostics;
using System.IO;
using System.Text.RegularExpressions;
using GooglePlayGames;
using Soomla.Store;
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>
/// Each test starts a new game with no saved values and plays it through the example's scenes and
/// typed commands; the services' lines are read from standard output.
/// </summary>
public class Game_Tests {

	/// <summary>
	/// xUnit builds a new instance for each test, so each test counts only its own output.
	/// </summary>
	StringWriter output = new StringWriter();

	/// <summary>
	/// DeleteAll clears the values and rewrites the saved-values file empty in the working
	/// directory. Without it, coins or levels from an earlier test would leak in.
	/// </summary>
	public Game_Tests() {
		Console.SetOut(output);
		PlayerPrefs.DeleteAll();
	}

	/// <summary>
	/// Program.Load resets the printed scene to -1, so the returned screen always starts with a
	/// "scene 0" line. The "wait 0" runs exactly one frame, in which the menu's scripts start.
	/// </summary>
	static string Load() {
		Program.Load();
		return Program.Command("wait 0");
	}

	/// <summary>
	/// Only the last command's screen is returned; with no commands the result is an empty string.
	/// </summary>
	static string Run(params string[] commands) {
		string screen = "";
		foreach (string command in commands) { screen = Program.Command(command); }
		return screen;
	}

	/// <summary>
	/// Each character is clicked as a button name and runs at least one frame. For example, "DOI"
	/// clicks D, then O, then I.
	/// </summary>
	static string Type(string letters) {
		string screen = "";
		foreach (char letter in letters) { screen = Program.Command("click " + letter); }
		return screen;
	}

	/// <summary>
	/// Counts non-overlapping matches in everything printed since the test began. The line is
	/// escaped, so dots and brackets match literally.
	/// </summary>
	int Count(string line) {
		return Regex.Matches(output.ToString(), Regex.Escape(line)).Count;
	}

	/// <summary>
	/// The program runs in its own process with folder as working directory, so its saved-values
	/// file lands there and survives between calls. Standard error is drained and thrown away so
	/// that logging cannot fill the pipe and stall the process. Closing standard input makes
	/// ReadLine return null, which ends the command loop.
	/// </summary>
	static string Run_Example(string folder, string input) {
		ProcessStartInfo start = new ProcessStartInfo("dotnet", "\"" + typeof(Program).Assembly.Location + "\"");
		start.WorkingDirectory = folder;
		start.UseShellExecute = false;
		start.RedirectStandardInput = true;
		start.RedirectStandardOutput = true;
		start.RedirectStandardError = true;
		Process example = Process.Start(start);
		example.ErrorDataReceived += delegate {};
		example.BeginErrorReadLine();
		example.StandardInput.Write(input);
		example.StandardInput.Close();
		string screen = example.StandardOutput.ReadToEnd();
		example.WaitForExit();
		return screen;
	}

	[Fact]
	public void Menu_shows_coins_and_level_and_the_music_button_toggles_the_music() {
		string menu = Load();
		// The lines follow the order in which the menu scene creates its text objects.
		Assert.Contains("scene 0\nCoins: 5\nLevel: Your level : 1\nText: Music : ON\n", menu);

		Assert.Contains("Text: Music : OFF", Run("click Music"));
		Assert.False(GameObject.Find("Public_Script").GetComponent<AudioSource>().isPlaying);
		Assert.Contains("Text: Music : ON", Run("click Music"));
		Assert.True(GameObject.Find("Public_Script").GetComponent<AudioSource>().isPlaying);
	}

	[Fact]
	public void Start_opens_the_game_after_a_second_and_types_out_the_acronym() {
		Load();
		// Frames advance 0.02 s each, so after about 0.9 s the game scene has not loaded yet.
		Assert.DoesNotContain("scene 1", Run("click Start", "wait 0.9"));

		string game = Run("wait 0.1");
		Assert.Contains("scene 1\nAcronym: D\nImage: D.I.Y.\nWord: **  **  ********  \nCoins: 5\nLevel: Level 1\n", game);
		// Each further quarter second adds one letter of the acronym.
		Assert.Contains("Acronym: DI\n", Run("wait 0.25"));
		Assert.Contains("Acronym: DIY\n", Run("wait 0.25"));
	}

	[Fact]
	public void How_to_play_goes_back_by_button_or_escape_and_exit_stops_analytics_then_quits() {
		Load();
		Assert.Contains("scene 2", Run("click How_To_Play", "wait 1"));
		Assert.Contains("scene 0", Run("click Back"));
		Assert.Contains("scene 2", Run("click How_To_Play", "wait 1"));
		// "back" holds Escape for one command's frames; Command releases it afterwards.
		Assert.Contains("scene 0", Run("back"));

		Run("click Exit");
		Assert.Equal(1, Count("analytics: session stop"));
		// Exit stops analytics at once, but the quit itself waits until a later frame.
		Assert.False(Application.quit);
		Run("wait 1");
		Assert.True(Application.quit);
	}

	[Fact]
	public void Typing_fills_the_slots_over_the_gaps_and_erase_and_clear_step_back() {
		Load();
		Run("click Start", "wait 1");

		Assert.Contains("Word: DO  I*  ********  ", Type("DOI"));
		Assert.Contains("Word: D*  **  ********  ", Run("click Erase", "click Erase"));
		Assert.Contains("Word: **  **  ********  ", Run("click Clear"));
		Assert.Contains("Word: DO  IT  YOURSELF  ", Type("DOITYOURSELQF"));
		Assert.Contains("Word: DO  IT  YOURSEL*  ", Run("click Erase"));
		Assert.Contains("Word: **  **  ********  ", Run("click Erase", "click Clear", "click Erase"));
	}

	[Fact]
	public void Ok_solves_the_level_with_at_most_two_wrong_letters() {
		Load();
		Run("click Start", "wait 1");

		// XXX puts three wrong letters among the twelve, one more than allowed, so Ok leaves the
		// level unsolved. Replacing the last X with F leaves two wrong letters, and Ok passes.
		Type("DOITYOURSXXX");
		Assert.Contains("Level: Level 1", Run("click Ok"));
		Assert.True(GameObject.Find("Wrong"));
		Assert.False(GameObject.Find("Right"));

		Run("click Erase");
		string next = Type("F");
		Assert.Contains("Word: DO  IT  YOURSXXF  ", next);
		next = Run("click Ok");
		Assert.True(GameObject.Find("Right"));
		Assert.Contains("Word: ************  ******  ******  \nCoins: 6\nLevel: Level 2\n", next);
		// The saved level counts solved levels from 0, one less than the level shown.
		Assert.Equal(1, PlayerPrefs.GetInt("level", 0));
		Assert.Equal(6, PlayerPrefs.GetInt("Coins", 0));
	}

	[Fact]
	public void A_hint_costs_ten_coins_and_shows_again_while_letters_wait_for_the_panel() {
		Load();
		// Set before Start so that the game scene reads 15. A help costs 10, which leaves 5.
		PlayerPrefs.SetInt("Coins", 15);
		Run("click Start", "wait 1");

		Assert.Contains("Help: Get Help for 10 Coins :", Run("click Hint"));
		// While the help panel is open, a letter click fills no slot; after Close the same click
		// does.
		Assert.Contains("Word: **  **", Run("click D"));
		string hint = Run("click Help_Button");
		Assert.Matches("Coins: 5\n(.|\n)*Help: One of the terms is \"(DO|IT)\"", hint);
		Assert.DoesNotContain("Help:", Run("click Close"));
		Assert.Contains("Word: D*  **", Run("click D"));

		string again = Run("click Hint", "buttons");
		Assert.Contains(Regex.Match(hint, "Help: .*").Value, again);
		// The second Hint shows the same help again, and the Help_Button is absent because
		// "buttons" lists only active buttons.
		Assert.DoesNotContain("Help_Button", again);
	}

	[Fact]
	public void A_skip_costs_twenty_coins_and_too_few_coins_play_the_coin_animation() {
		Load();
		// A skip takes 20 of the 25 coins. The following help costs 10, more than the 5 left, so
		// coins stay at 5 and the coin animation turns on.
		PlayerPrefs.SetInt("Coins", 25);
		Run("click Start", "wait 1", "click Hint");

		string next = Run("click Skip_Button");
		Assert.Contains("Coins: 5\nLevel: Level 2\n", next);
		Assert.DoesNotContain("Help:", next);
		Assert.Equal(1, PlayerPrefs.GetInt("level", 0));

		Run("click Hint", "click Help_Button");
		Assert.True(GameObject.Find("Coin").GetComponent<Animator>().enabled);
		Assert.Equal(5, PlayerPrefs.GetInt("Coins", 0));
	}

	[Fact]
	public void Past_the_last_level_comes_scene_3_and_the_game_leads_to_the_menu_and_the_store() {
		Load();
		// A saved level of 12 is past the last level, so Start leads to scene 3.
		PlayerPrefs.SetInt("level", 12);
		Assert.Contains("scene 3", Run("click Start", "wait 1"));
		Assert.Contains("scene 0", Run("back"));

		PlayerPrefs.SetInt("level", 0);
		Run("click Start", "wait 1");
		Assert.Contains("scene 0", Run("click Exit"));
		Run("click Start", "wait 1");
		Assert.Contains("scene 4", Run("click CCC"));
	}

	[Fact]
	public void A_second_start_of_the_example_shows_the_saved_level_and_coins() {
		string folder = Directory.CreateTempSubdirectory().FullName;
		// Regex.Replace turns each letter into its own "click X" line, which solves level 1 in the
		// first run. The second run gets no input and only prints the menu.
		string first = Run_Example(folder, "click Start\nwait 1\n" + Regex.Replace("DOITYOURSELF", ".", "click $0\n") + "click Ok\n");
		Assert.Contains("Level: Level 2", first);

		Assert.Contains("scene 0\nCoins: 6\nLevel: Your level : 2\n", Run_Example(folder, ""));
		Directory.Delete(folder, true);
	}

	[Fact]
	public void One_banner_shows_at_the_top_and_none_for_a_player_without_ads() {
		Load();
		Assert.Equal(1, Count("ad: banner YOUR_BANNER_AD_UNIT_ID (smart banner, Top) shown"));
		Run("click How_To_Play", "wait 1", "back");
		// Going to scene 2 and back keeps the first banner rather than making a second one.
		Assert.Equal(1, Count("ad: banner"));

		PlayerPrefs.SetInt("adfree", 1);
		Load();
		// With adfree set, the new menu prints no further banner line and has no Banner object.
		Assert.Equal(1, Count("ad: banner"));
		Assert.False(GameObject.Find("Banner"));
	}

	[Fact]
	public void The_50th_click_shows_an_interstitial_then_one_each_150_to_199_unless_ad_free() {
		Load();
		Run("click Start", "wait 1");

		// The first interstitial shows on the 50th click. The next comes 150 to 199 clicks later,
		// so 149 more clicks show none and 50 after those must reach it.
		Type(new string('Z', 49));
		Assert.Equal(0, Count("ad: interstitial"));
		Type("Z");
		Assert.Equal(1, Count("ad: interstitial YOUR_INTERSTITIAL_AD_UNIT_ID shown"));
		Type(new string('Z', 149));
		Assert.Equal(1, Count("INTERSTITIAL_AD_UNIT_ID shown"));
		Type(new string('Z', 50));
		Assert.Equal(2, Count("INTERSTITIAL_AD_UNIT_ID shown"));

		PlayerPrefs.SetInt("adfree", 1);
		// Once adfree is set mid-game, even 200 clicks show no interstitial.
		Type(new string('Z', 200));
		Assert.Equal(2, Count("INTERSTITIAL_AD_UNIT_ID shown"));
	}

	[Fact]
	public void Start_logs_analytics_and_signs_in_and_a_new_menu_keeps_one_of_each_service_object() {
		PlayerPrefs.SetInt("level", 4);
		Load();
		// A saved level of 4 is logged as the label 5, one more than the saved value, with a value
		// of 0.
		Assert.Contains("analytics: session start\nanalytics: screen Acronyms\nanalytics: event Player, " + SystemInfo.deviceUniqueIdentifier + ", 5, 0\nPlay Games: signed in", output.ToString());
		Assert.True(Social.Active is PlayGamesPlatform && Social.localUser.authenticated);

		Run("click How_To_Play", "wait 1", "back");
		// Going back to the menu must not leave duplicate service objects beside the kept ones.
		Assert.Single(GameObject.FindGameObjectsWithTag("Public"));
		Assert.Single(GameObject.FindGameObjectsWithTag("GA"));
		Assert.Single(GameObject.FindGameObjectsWithTag("Banner"));
	}

	[Fact]
	public void Leaderboard_reports_the_saved_level_and_shows_it() {
		PlayerPrefs.SetInt("level", 3);
		Load();
		Run("click Leaderboard");
		Assert.Contains("Play Games: achievement ACHIEVEMENT_ID_PLACEHOLDER at 100%\nPlay Games: leaderboard LEADERBOARD_ID_PLACEHOLDER: local player 3\n", output.ToString());
	}

	[Fact]
	public void Reaching_level_10_reports_its_achievement() {
		PlayerPrefs.SetInt("level", 9);
		Load();
		Run("click Start", "wait 1", "click Hint");
		// Without enough coins to skip, nothing reaches level 10 yet. With 20 coins, the skip
		// reaches it and reports the achievement.
		Assert.Equal(0, Count("ACHIEVEMENT_ID_LEVEL"));

		PlayerPrefs.SetInt("Coins", 20);
		Run("click Skip_Button");
		Assert.Equal(1, Count("Play Games: achievement ACHIEVEMENT_ID_LEVEL_10 at 100%"));
	}

	[Fact]
	public void The_store_starts_with_the_players_coins_and_unpaid_purchases_change_nothing() {
		PlayerPrefs.SetInt("Coins", 7);
		Load();
		// Right after Load, the store's currency already holds the saved 7 coins.
		Assert.Equal(7, StoreInfo.Currencies[0].GetBalance());

		Assert.Contains("scene 4\nCoins: 7\n", Run("click CCC"));
		foreach (string item in new string[] { "Ads", "20", "50", "110" }) {
			Assert.Contains("Coins: 7\n", Run("click " + item));
		}
		// Each of the four items is refused by billing, which pays only after Pay_Next.
		Assert.Equal(4, Count(" not paid"));
		Assert.Equal(7, PlayerPrefs.GetInt("Coins", 0));
		Assert.Equal(0, PlayerPrefs.GetInt("adfree", 0));
	}

	[Fact]
	public void Paid_coins_are_added_to_a_new_players_five_and_the_note_fades_in_then_hides() {
		Load();
		Run("click CCC");
		Billing.Pay_Next();
		string bought = Run("click 20");
		// A new player's 5 coins plus the 20 bought make 25.
		Assert.Contains("Coins: 25\nNote: Purchase completed!\n", bought);
		Assert.Equal(25, PlayerPrefs.GetInt("Coins", 0));

		float alpha = GameObject.Find("Note").GetComponent<UnityEngine.UI.Text>().color.a;
		Assert.Contains("Note: Purchase completed!", Run("wait 1.9"));
		// The note's alpha grows over about 1.9 s, and by 2 s the note is hidden.
		Assert.True(GameObject.Find("Note").GetComponent<UnityEngine.UI.Text>().color.a > alpha);
		Assert.DoesNotContain("Note:", Run("wait 0.1"));

		Run("click Back", "click Start", "wait 1", "click Hint", "click Help_Button", "click CCC");
		Billing.Pay_Next();
		// The help costs 10 of the 25 coins, and a second paid 20 makes 35.
		Assert.Contains("Coins: 35\n", Run("click 20"));
	}

	[Fact]
	public void Paid_ad_removal_drops_the_offer_and_the_banner_and_comes_back_to_its_owner() {
		Load();
		Run("click CCC");
		Billing.Pay_Next();
		Run("click Ads");
		Assert.Equal(1, PlayerPrefs.GetInt("adfree", 0));
		Assert.False(GameObject.Find("Banner"));
		Assert.Contains("ad: banner YOUR_BANNER_AD_UNIT_ID (smart banner, Top) destroyed", output.ToString());
		Assert.DoesNotContain("Ads", Run("buttons"));
		// The Ads offer stays gone after the purchase and again on the next store visit.
		Assert.DoesNotContain("Ads", Run("back", "click CCC", "buttons"));

		PlayerPrefs.SetInt("adfree", 0);
		Load();
		// Only the "adfree" value is reset here; after Load it reads 1 again, and no banner is
		// shown beyond the first one.
		Assert.Equal(1, PlayerPrefs.GetInt("adfree", 0));
		Assert.Equal(1, Count("ad: banner YOUR_BANNER_AD_UNIT_ID (smart banner, Top) shown"));
	}

	[Fact]
	public void Without_in_app_purchases_the_menu_and_the_game_hide_the_store() {
		// No frame has run yet, so the scripts have not started. Setting the flag here takes
		// effect before the first Start, and "buttons" then runs that frame and lists the result.
		Program.Load();
		GameObject.Find("Public_Script").GetComponent<Public_Script>().InApp_Purchases = false;
		Assert.DoesNotContain("CCC", Program.Command("buttons"));
		Assert.DoesNotContain("CCC", Run("click Start", "wait 1", "buttons"));
	}
}

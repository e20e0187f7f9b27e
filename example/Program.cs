using System;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Runs the game from typed commands, one a line: click NAME, back, wait SECONDS, buttons. Each
/// command runs at least one frame, then the screen is printed.
/// </summary>
public static class Program {

	static int shown;

	static void Main() {
		Load();
		Console.Write(Command("wait 0"));
		string line;
		while (!Application.quit && (line = Console.ReadLine()) != null) {
			Console.Write(Command(line));
		}
	}

	/// <summary>
	/// Starts the game anew with the saved values; scene 0 starts in the first frame.
	/// </summary>
	public static void Load() {
		shown = -1;
		Host.Start(Scenes.All);
	}

	public static string Command(string line) {
		string[] words = line.Trim().Split(new char[] { ' ' }, 2);
		string screen = "";
		double end = Host.time;

		if (words[0] == "click") {
			GameObject go = GameObject.Find(words[1]);
			if (go && go.GetComponent<Button>()) { go.GetComponent<Button>().onClick.Invoke(); }
		} else if (words[0] == "back") {
			Input.held = KeyCode.Escape;
		} else if (words[0] == "wait") {
			end = end + double.Parse(words[1]);
		}

		do {
			Host.Frame();
		} while (Host.time < end);
		Input.held = KeyCode.None;

		if (words[0] == "buttons") {
			foreach (Button button in UnityEngine.Object.FindObjectsOfType<Button>()) { screen = screen + " " + button.name; }
			screen = "buttons:" + screen + "\n";
		}

		if (Application.loadedLevel != shown) {
			shown = Application.loadedLevel;
			screen = screen + "scene " + shown + "\n";
		}
		foreach (Component c in UnityEngine.Object.FindObjectsOfType<Component>()) {
			if (c is Text && ((Text)c).color.a > 0) { screen = screen + c.name + ": " + ((Text)c).text + "\n"; }
			if (c is TextMesh) { screen = screen + c.name + ": " + ((TextMesh)c).text + "\n"; }
			if (c is Image) { screen = screen + c.name + ": " + (((Image)c).sprite ? ((Image)c).sprite.name : "") + "\n"; }
		}
		return screen + "\n";
	}
}

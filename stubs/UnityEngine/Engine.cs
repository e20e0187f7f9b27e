// Stand-in for the rest of the Unity engine that the game's scripts call: levels, input, saved
// values, resources, logging, random numbers, colours and the components the scenes hold. It draws
// and plays nothing.
using System.Collections.Generic;
using System.IO;

namespace UnityEngine {

public static class Application {

	public static int loadedLevel = -1;
	public static bool quit;
	internal static int loading = -1;

	// The level loads at the end of the frame.
	public static void LoadLevel(int index) {
		loading = index;
	}

	public static void Quit() {
		quit = true;
	}
}

public enum KeyCode { None, Escape }

public static class Input {

	// The key that the host holds down.
	public static KeyCode held;

	public static bool GetKey(KeyCode key) {
		return key == held;
	}
}

/// <summary>
/// Saved values, kept in a file in the working directory.
/// </summary>
public static class PlayerPrefs {

	const string file = "PlayerPrefs.txt";
	static Dictionary<string, string> values = Read();

	static Dictionary<string, string> Read() {
		Dictionary<string, string> read = new Dictionary<string, string>();
		if (File.Exists(file)) {
			foreach (string line in File.ReadAllLines(file)) {
				read[line.Split('\t')[0]] = line.Substring(line.IndexOf('\t') + 1);
			}
		}
		return read;
	}

	public static int GetInt(string key, int defaultValue) {
		return int.Parse(GetString(key, defaultValue.ToString()));
	}

	public static void SetInt(string key, int value) {
		SetString(key, value.ToString());
	}

	public static string GetString(string key, string defaultValue) {
		string value;
		return values.TryGetValue(key, out value) ? value : defaultValue;
	}

	public static void SetString(string key, string value) {
		values[key] = value;
		Save();
	}

	public static void DeleteAll() {
		values.Clear();
		Save();
	}

	static void Save() {
		List<string> lines = new List<string>();
		foreach (KeyValuePair<string, string> pair in values) { lines.Add(pair.Key + "\t" + pair.Value); }
		File.WriteAllLines(file, lines.ToArray());
	}
}

public class TextAsset : Object {
	public string text;
}

public class Sprite : Object {
}

/// <summary>
/// Loads from the Resources folder beside the game: a text file as a TextAsset, a PNG as a Sprite.
/// </summary>
public static class Resources {

	public static Object Load(string path) {
		return Load(path, typeof(TextAsset));
	}

	public static Object Load(string path, System.Type type) {
		string file = Path.Combine(System.AppContext.BaseDirectory, "Resources", path);
		if (type == typeof(Sprite)) {
			if (!File.Exists(file + ".png")) { return null; }
			Sprite sprite = new Sprite();
			sprite.name = Path.GetFileName(path);
			return sprite;
		}
		if (!File.Exists(file + ".txt")) { return null; }
		TextAsset asset = new TextAsset();
		asset.name = Path.GetFileName(path);
		asset.text = File.ReadAllText(file + ".txt");
		return asset;
	}
}

public static class Debug {
	public static void Log(object message) {
		System.Console.Error.WriteLine(message);
	}
}

public static class Random {

	static System.Random random = new System.Random();

	// The maximum is excluded.
	public static int Range(int min, int max) {
		return max <= min ? min : random.Next(min, max);
	}
}

public class WaitForSeconds {

	public float seconds;

	public WaitForSeconds(float seconds) {
		this.seconds = seconds;
	}
}

public struct Color {

	public float r, g, b, a;

	public Color(float r, float g, float b, float a) {
		this.r = r;
		this.g = g;
		this.b = b;
		this.a = a;
	}

	public static Color operator +(Color x, Color y) {
		return new Color(x.r + y.r, x.g + y.g, x.b + y.b, x.a + y.a);
	}
}

public static class SystemInfo {
	public static string deviceUniqueIdentifier {
		get { return System.Environment.MachineName; }
	}
}

public class Animator : Behaviour {

	public void SetTrigger(string name) {
	}

	public void Play(int stateNameHash) {
	}

	public void Play(string stateName, int layer) {
	}
}

public class AudioSource : Behaviour {

	public bool isPlaying;

	public void Play() {
		isPlaying = true;
	}

	public void Stop() {
		isPlaying = false;
	}
}

public class TextMesh : Component {
	public string text = "";
}

}

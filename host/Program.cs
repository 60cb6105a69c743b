// The start: does the engine's part only. It builds the scenes, runs frames of 1/30 s and hands
// typed commands on as touches and keys (see README.md).
using System;
using System.Globalization;
using System.Linq;
using UnityEngine;

public static class Program {
	public const float FrameLength = 1f / 30;

	static void Main(string[] args) {
		Scenes.Register();
		if (args.Length > 0) PlayerPrefs.SetInt("Level", int.Parse(args[0]));
		Application.LoadLevel(args.Length > 0 ? Scenes.Level : Scenes.Menu);
		// one frame loads the scene, the next starts it
		Run(2);
		string line;
		while (!Engine.quit && (line = Console.ReadLine()) != null) Command(line);
	}

	public static void Run(int frames) {
		for (int i = 0; i < frames && !Engine.quit; i++) Engine.Frame(FrameLength);
	}

	static Vector3 Point(string[] words) {
		return new Vector3(float.Parse(words[1], CultureInfo.InvariantCulture), float.Parse(words[2], CultureInfo.InvariantCulture), 0);
	}

	public static void Command(string line) {
		string[] words = line.Split(new[] { ' ' }, StringSplitOptions.RemoveEmptyEntries);
		if (words.Length == 0) return;
		try {
			switch (words[0]) {
			case "click":
				string name = string.Join(" ", words.Skip(1));
				GameObject target = GameObject.Find(name);
				if (target == null) Console.WriteLine("nothing named " + name + " is there");
				else target.SendMessage("OnMouseDown");
				Run(1);
				break;
			case "key":
				KeyCode key = (KeyCode)Enum.Parse(typeof(KeyCode), words[1]);
				Input.Key(key, true);
				Run(1);
				Input.Key(key, false);
				Run(1);
				break;
			case "touch":
			case "drag":
				Input.Touch(true, Point(words));
				Run(1);
				break;
			case "release":
				Input.Touch(false, Input.mousePosition);
				Run(1);
				break;
			case "wait":
				Run((int)Math.Round(float.Parse(words[1], CultureInfo.InvariantCulture) / FrameLength));
				break;
			case "look":
				Look();
				break;
			default:
				Console.WriteLine("commands: click NAME, key NAME, touch X Y, drag X Y, release, wait S, look");
				break;
			}
		} catch (Exception e) when (e is FormatException || e is ArgumentException || e is IndexOutOfRangeException) {
			Console.WriteLine("cannot read: " + line);
		}
	}

	// The screen as text.
	static void Look() {
		Console.WriteLine("level: " + Application.loadedLevelName + ", time scale " + Time.timeScale.ToString("0.00", CultureInfo.InvariantCulture));
		Console.WriteLine("prefs: Level=" + PlayerPrefs.GetInt("Level") + " scoreValue=" + PlayerPrefs.GetInt("scoreValue")
			+ " Earning=" + PlayerPrefs.GetInt("Earning") + " GameOver=" + PlayerPrefs.GetString("GameOver")
			+ " " + GameConstants.remove_Ads_Preference_Tag + "=" + PlayerPrefs.GetInt(GameConstants.remove_Ads_Preference_Tag));
		foreach (GameObject g in Engine.objects.Where(o => o.activeInHierarchy)) {
			string text = "  " + g.name + " " + g.transform.position;
			if (g.GetComponent<TextMesh>() != null) text += " text \"" + g.GetComponent<TextMesh>().text + "\"";
			if (g.animation != null && g.animation.playing != null) text += " playing " + g.animation.playing;
			string[] off = g.GetComponents<Behaviour>().Where(b => !b.enabled).Select(b => b.GetType().Name).ToArray();
			if (off.Length > 0) text += " disabled " + string.Join(", ", off);
			Console.WriteLine(text);
		}
	}
}

using System;
using System.IO;
using System.Linq;
using UnityEngine;
using Xunit;

// The engine stand-in is static: one test at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

// Starts each test on a fresh run: no prefs, normal time, standard output captured.
public abstract class SceneTest : IDisposable {
	readonly TextWriter console = Console.Out;
	protected readonly StringWriter output = new StringWriter();

	protected SceneTest() {
		Console.SetOut(output);
		Console.SetError(TextWriter.Null);
		Input.Touch(false, Vector3.zero);
		PlayerPrefs.DeleteAll();
		Time.timeScale = 1;
		Engine.quit = false;
		Scenes.Register();
	}

	public void Dispose() { Console.SetOut(console); }

	// The level number is chosen once the last scene is gone, as the level selection would.
	protected static void Open(string level, int number = 0) {
		Application.LoadLevel(level);
		Program.Run(1);
		PlayerPrefs.SetInt("Level", number);
		Program.Run(1);
	}

	// Commands as a player types them to the start.
	protected static void Do(params string[] commands) {
		foreach (string command in commands) Program.Command(command);
	}

	protected static GameObject Find(string name) { return GameObject.Find(name); }

	protected static GameObject[] All(string name) { return Engine.objects.Where(o => o.name == name).ToArray(); }

	protected static string Text(string name) { return Find(name).GetComponentInChildren<TextMesh>().text; }
}

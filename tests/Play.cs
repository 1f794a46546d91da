using System;
using System.IO;
using System.Linq;
using UnityEngine;
using Xunit;

// The engine stand-in is one shared world, so the tests take turns.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>Plays the example as a user would: a scene, then typed commands.</summary>
static class Play {
	/// <summary>Opens the scene (none: goes on in the current one), runs the commands and returns what was printed.</summary>
	public static string Run(string scene, params string[] commands) {
		StringWriter printed = new StringWriter();
		TextWriter console = Console.Out;
		Console.SetOut(printed);
		try {
			if (scene != null)
				Program.Open(scene);
			foreach (string command in commands)
				Program.Do(command);
		} finally {
			Console.SetOut(console);
		}
		return printed.ToString();
	}

	public static T Find<T>(string name) {
		return GameObject.Find(name).GetComponent<T>();
	}

	/// <summary>The GUI boxes of the last frame as "texture x y".</summary>
	public static string[] Boxes() {
		return GUI.boxes.Select(b => b.image.name + " " + b.rect.x + " " + b.rect.y).ToArray();
	}
}

// The start: a console host that plays Unity's part. It loads the scenes of Scenes.cs, reads typed
// commands from standard input, one a line, delivers them as input and runs the stand-in engine's
// frames.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using UnityEngine;
using UnityEngine.SceneManagement;

public static class Program {
	const string Usage = "scene NAME, down X Y [right], move X Y, up X Y, touch X Y, click NAME [right], wait SECONDS, look, quit";

	public static void Main(string[] args) {
		Open(args.Length > 0 ? args[0] : "Start");
		string line;
		while (!Application.isQuitting && (line = Console.ReadLine()) != null && Do(line)) {
		}
	}

	/// <summary>Makes the scenes loadable and loads the named one, else Start.</summary>
	public static void Open(string scene) {
		Scenes.Register();
		Do("scene " + scene);
		if (Camera.main == null)
			Do("scene Start");
	}

	/// <summary>Carries out one typed command, running at least one frame; false when the program ends.</summary>
	public static bool Do(string line) {
		string[] words = line.Split(' ', StringSplitOptions.RemoveEmptyEntries);
		string command = words.FirstOrDefault();
		float[] numbers = words.Skip(1).Select(w => float.TryParse(w, NumberStyles.Float, CultureInfo.InvariantCulture, out float n) ? n : float.NaN).Where(n => !float.IsNaN(n)).ToArray();
		bool point = numbers.Length == 2;
		int button = words.LastOrDefault() == "right" ? 1 : 0;
		GameObject target = command == "click" && words.Length > 1 ? GameObject.Find(words[1]) : null;
		int frames = 1;
		if (command == "quit")
			return false;
		else if (command == "scene" && words.Length == 2)
			SceneManager.LoadScene(words[1]);
		else if (command == "down" && point)
			Input.Press(numbers[0], numbers[1], button);
		else if (command == "move" && point)
			Input.Move(numbers[0], numbers[1]);
		else if (command == "up" && point)
			Input.Release(numbers[0], numbers[1]);
		else if (command == "touch" && point)
			Input.Finger(numbers[0], numbers[1]);
		else if (target != null) {
			Vector3 p = Camera.main.WorldToScreenPoint(target.transform.position);
			Input.Press(p.x, p.y, button);
			Engine.Frame();
			Input.Release(p.x, p.y);
		}
		else if (command == "wait" && numbers.Length == 1)
			frames = Math.Max(1, (int)Math.Round(numbers[0] / Engine.Step));
		else if (command != "look") {
			Console.WriteLine(command == "click" && words.Length > 1 ? "No active object is named " + words[1] : "Unknown command. Commands: " + Usage);
			return true;
		}
		for (int i = 0; i < frames && !Application.isQuitting; i++)
			Engine.Frame();
		if (command == "look")
			Look();
		return !Application.isQuitting;
	}

	/// <summary>Prints each active object with its screen point and what shows of it, then the GUI boxes.</summary>
	static void Look() {
		foreach (GameObject g in Engine.Objects) {
			Vector3 p = Camera.main.WorldToScreenPoint(g.transform.position);
			List<string> shows = new List<string> {
				Quote(g.GetComponent<UnityEngine.UI.Text>()?.text),
				Quote(g.GetComponent<TextMesh>()?.text),
				Quote(g.GetComponent<GUIText>()?.text),
				g.GetComponent<SpriteRenderer>()?.color.ToString(),
				g.GetComponent<Animator>()?.lastTrigger is string trigger ? "trigger " + trigger : null,
				g.GetComponent<AudioSource>()?.isPlaying == true ? "sound played" : null
			};
			shows.AddRange(g.GetComponent<Renderer>()?.material.floats.Select(f => f.Key + " " + f.Value.ToString("0.00", CultureInfo.InvariantCulture)) ?? new string[0]);
			Console.WriteLine(string.Format(CultureInfo.InvariantCulture, "{0} at ({1:0}, {2:0}){3}", g.name, p.x, p.y, string.Concat(shows.Where(s => s != null).Select(s => "; " + s))));
		}
		foreach ((Rect rect, Texture image) in GUI.boxes)
			Console.WriteLine(string.Format(CultureInfo.InvariantCulture, "GUI box {0} at ({1}, {2})", image?.name, rect.x, rect.y));
	}

	static string Quote(string text) {
		return text == null ? null : "\"" + text.Replace("\n", "\\n") + "\"";
	}
}

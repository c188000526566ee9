// The start: plays Unity's part. Builds the scenes, loads "Title" and runs frames on the commands
// typed on standard input, one a line; the game's output (scenes, sounds, URLs, SDK calls) prints.
using System;
using System.Globalization;
using System.Linq;
using UnityEngine;

// The first argument gives the screen as width x height, with 1136x640 as the default; a malformed
// size throws in int.Parse before any scene loads.
string[] size = (args.Length > 0 ? args[0] : "1136x640").Split('x');
Commands.Open("Title", int.Parse(size[0]), int.Parse(size[1]));
for (string line; (line = Console.ReadLine()) != null; ) Commands.Run(line);

public static class Commands {

	public static void Open (string scene, int width, int height) {
		Screen.width = width;
		Screen.height = height;
		Scenes.Register();
		Engine.Load(scene);
	}

	public static void Run (string line) {
		string[] w = line.Split(' ', StringSplitOptions.RemoveEmptyEntries);
		if (w.Length == 0) return;
		// Numbers are read with the invariant culture, so 0.5 parses whatever the machine's
		// locale; a missing argument throws IndexOutOfRangeException.
		Func<int, float> number = i => float.Parse(w[i], CultureInfo.InvariantCulture);
		switch (w[0]) {
		case "tap":
		case "press":
			Vector3? point = PointAt(w[1]);
			if (point == null) return;
			Engine.Press(point.Value);
			if (w[0] == "tap") Engine.Release();
			break;
		case "release":
			Engine.Release();
			break;
		case "swipe":
			Vector3 from = new Vector3(number(1), number(2), 0), to = new Vector3(number(3), number(4), 0);
			// Each second of the swipe becomes 60 frames, with at least one. For example, swipe 0
			// 0 300 0 0.5 gives a press frame, then 30 moves of 10 pixels each, then a release
			// frame: 32 frames in all.
			int steps = Math.Max(1, (int)Math.Round(number(5) * 60));
			Engine.Press(from);
			for (int i = 1; i <= steps; i++) Engine.Move(from + (to - from) * ((float)i / steps));
			Engine.Release();
			break;
		case "wait":
			Engine.Run(number(1));
			break;
		case "key":
			Engine.Key((KeyCode)Enum.Parse(typeof(KeyCode), w[1]));
			break;
		case "pause":
			Engine.Pause();
			break;
		case "look":
			// Prints each live object with an enabled renderer: its name, world x and y, texture
			// name (or the material's name when it has no texture) and alpha.
			foreach (GameObject g in Engine.Live().Where(g => g.renderer != null && g.renderer.enabled)) {
				Material m = g.renderer.material;
				Console.WriteLine(string.Format(CultureInfo.InvariantCulture, "{0} {1:0.##} {2:0.##} {3} {4:0.##}",
					g.name, g.transform.position.x, g.transform.position.y, m.mainTexture != null ? m.mainTexture.name : m.name, m.color.a));
			}
			break;
		default:
			Console.WriteLine("unknown command: " + line);
			break;
		}
	}

	// The screen point where a camera's ray at the object's position hits it first.
	static Vector3? PointAt (string name) {
		GameObject g = GameObject.Find(name);
		// When no object has that name, the Where drops every camera, so the lookup ends in the
		// message below.
		foreach (Camera camera in Engine.Live().Select(o => o.camera).Where(c => c != null && g != null)) {
			Vector3 point = camera.WorldToScreenPoint(g.transform.position);
			RaycastHit hit;
			// The nearest box on the ray must be the object's own; any box lying in front of it
			// hides it from that camera.
			if (Physics.Raycast(camera.ScreenPointToRay(point), out hit, 1000) && hit.transform == g.transform) return new Vector3(point.x, point.y, 0);
		}
		Console.WriteLine("no camera sees " + name);
		return null;
	}
}

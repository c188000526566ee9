// Opens the start's scenes and runs its typed commands, catching what the game prints.
using System;
using System.IO;
using System.Linq;
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

static class Game {

	public static string Open (string scene, int width = 1136, int height = 640) {
		PlayerPrefs.DeleteAll();
		return Printed(() => Commands.Open(scene, width, height));
	}

	public static string Do (params string[] lines) {
		return Printed(() => { foreach (string line in lines) Commands.Run(line); });
	}

	static string Printed (Action action) {
		TextWriter console = Console.Out;
		StringWriter printed = new StringWriter();
		Console.SetOut(printed);
		try { action(); } finally { Console.SetOut(console); }
		return printed.ToString();
	}

	public static GameObject Find (string name) { return GameObject.Find(name); }

	public static string Texture (string name) { return Find(name).renderer.material.mainTexture.name; }

	// The number materials of the shown digits, ones first.
	public static string[] Digits () { return GameObject.FindGameObjectsWithTag("dynamicNumber").Select(d => d.renderer.material.name.Substring(24)).ToArray(); }
}

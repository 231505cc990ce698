// The start: does Unity's part for the game. It sets the PlayerPrefs given as Key=Value, builds the level,
// then runs frames of 1/30 s from standard input, one line a frame, and prints the screen when it changes.
using System;
using System.Globalization;
using System.Linq;
using UnityEngine;

public static class Program
{
	static string shown;

	public static void Main(string[] args)
	{
		Start(args);
		string line;
		while ((line = Console.ReadLine()) != null)
			Play(line);
	}

	// Sets the PlayerPrefs given as Key=Value, registers the level builder and builds the level (default 0).
	public static void Start(params string[] args)
	{
		int level = args.Length > 0 && int.TryParse(args[0], out var n) ? n : 0;
		foreach (var setting in args.Where(a => a.Contains('=')))
		{
			string key = setting[..setting.IndexOf('=')], value = setting[(setting.IndexOf('=') + 1)..];
			if (int.TryParse(value, out var number))
				PlayerPrefs.SetInt(key, number);
			else
				PlayerPrefs.SetString(key, value);
		}
		Engine.levelBuilder = Levels.Build;
		Engine.Load(level);
	}

	// One line of input: its frames, each followed by the screen when that has changed.
	public static void Play(string line)
	{
		var words = line.Split(' ', StringSplitOptions.RemoveEmptyEntries);
		int frames = 1;
		switch (words.FirstOrDefault())
		{
			case null:
				break;
			case "tap":
				Input.mousePosition = new Vector3(Number(words[1]), Screen.height - Number(words[2]));
				Input.mouseHeld = true;
				break;
			case "at":
				foreach (var g in Engine.scene.Where(g => g.tag == "Player" || g.tag == "MainCamera"))
					g.transform.position = new Vector3(Number(words[1]), Number(words[2]), Number(words[3]));
				break;
			case "wait":
				frames = (int)Math.Round(Number(words[1]) * 30);
				break;
			case "look":
				foreach (var g in Engine.scene.Where(g => g.activeSelf))
					Console.WriteLine($"  {g.name} {g.transform.position}");
				return;
			default:
				if (!Enum.TryParse<KeyCode>(words[0], out var key))
				{
					Console.WriteLine("unknown input: " + line);
					return;
				}
				Input.keysHeld.Add(key);
				break;
		}
		for (int i = 0; i < frames; i++)
		{
			Engine.Frame(1 / 30f);
			Input.mouseHeld = false;
			Input.keysHeld.Clear();
			var screen = GUI.drawn.Count == 0 ? "(nothing drawn)" : string.Join(" | ", GUI.drawn.Select(Item));
			if (screen != shown)
				Console.WriteLine($"{Time.time:0.00}s  {screen}");
			shown = screen;
		}
	}

	static string Item((string kind, string name, Rect rect) item) =>
		item.kind == "texture" ? $"{item.name} {item.rect.width:0}" : item.kind == "button" ? $"[{item.name}]" : item.name;

	static float Number(string word) => float.Parse(word, CultureInfo.InvariantCulture);
}

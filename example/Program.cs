// Starts the game as the engine would: loads level 0 on an 800 x 480 screen, then takes a
// player's taps and moves from standard input, one command a line.
using System;
using System.Globalization;
using System.Reflection;
using UnityEngine;

public static class Program
{
	public static void Main()
	{
		// Taps from "tap x y" are matched against GUI rects in pixels of this 800 x 480 screen.
		Screen.width = 800;
		Screen.height = 480;
		// The order of Add numbers the levels: Menu is 0 and Battle is 1, the index that
		// Application.LoadLevel takes.
		Engine.levels.Add(Levels.Menu);
		Engine.levels.Add(Levels.Battle);
		// Load only builds the objects; no Start or Update runs until a "run" command steps
		// frames.
		Engine.Load(0);
		string line;
		while ((line = Console.ReadLine()) != null)
		{
			// RemoveEmptyEntries makes runs of spaces one separator and turns a blank line into
			// zero words.
			string[] words = line.Split(' ', StringSplitOptions.RemoveEmptyEntries);
			if (words.Length == 0)
				continue;
			try
			{
				Do(words);
			}
			catch (FormatException)
			{
				Console.WriteLine("bad numbers: " + line);
			}
		}
	}

	static void Do(string[] words)
	{
		// The key joins the word to its argument count, so "tap 120 40" becomes "tap 2"; a wrong
		// count falls to the default.
		switch (words[0] + " " + (words.Length - 1))
		{
			case "tap 2":
				Engine.Tap(Number(words[1]), Number(words[2]));
				break;
			case "run 1":
				Engine.Run(int.Parse(words[1], CultureInfo.InvariantCulture));
				break;
			case "drive 2":
				GameObject jeep = GameObject.Find("jeep 1");
				if (jeep)
					jeep.transform.position = new Vector3(Number(words[1]), Terrain.activeTerrain.SampleHeight(new Vector3()), Number(words[2]));
				else
					Console.WriteLine("no jeep in level " + Application.loadedLevel);
				break;
			case "shoot 1":
				// For example, "shoot 7" sets MSPFps.isdie7. A number with no such field gives
				// null rather than an exception.
				FieldInfo signal = typeof(MSPFps).GetField("isdie" + words[1]);
				if (signal != null)
					signal.SetValue(null, true);
				else
					Console.WriteLine("no soldier " + words[1]);
				break;
			case "pause 0":
				GamePlay.isPause = true;
				break;
			case "show 0":
				Show();
				break;
			default:
				Console.WriteLine("unknown command: " + string.Join(" ", words));
				break;
		}
	}

	static float Number(string word)
	{
		return float.Parse(word, CultureInfo.InvariantCulture);
	}

	static void Show()
	{
		GameObject prop = GameObject.Find("prop");
		// The prop's turn is shown with one decimal, or "-" when the level has no prop.
		Console.WriteLine("level " + Application.loadedLevel + " score " + GamePlay.score + " health " + GamePlay.playerHealth
			+ " isVehicle " + istriiger.isVehicle + " timeScale " + Time.timeScale + " prop " + (prop ? prop.transform.eulerAngles.y.ToString("0.0") : "-"));
		for (int n = 2; n <= 30; n++)
		{
			GameObject soldier = GameObject.Find("soldier " + n);
			// Soldiers already removed after their death are skipped.
			if (!soldier)
				continue;
			Vector3 p = soldier.transform.position;
			string playing = "";
			foreach (string clip in new string[] { "walk", "attack1", "idle1", "death" })
				if (soldier.animation.IsPlaying(clip))
					playing += " " + clip;
			Console.WriteLine(string.Format(CultureInfo.InvariantCulture, "soldier {0} at {1:0.00} {2:0.00} {3:0.00} playing{4}", n, p.x, p.y, p.z, playing));
		}
	}
}

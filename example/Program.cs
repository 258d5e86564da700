/*
 * Turns lines of standard input into commands against the scene host. Main loads the scene named
 * by the first argument (Loading if there is none) and runs one frame so that Starts happen before
 * any input. It then hands each line's words to Run and follows each command with a frame. Run
 * chooses a command by the first word; quit sends OnApplicationQuit to every object and ends.
 */
using System;
using System.Globalization;
using System.Linq;
using UnityEngine;

/// <summary>
/// Does Unity's part: builds the scenes, runs frames at 30 a second and takes typed commands from
/// standard input, one a line, each followed by one frame.
/// </summary>
public static class Program
{
	/// <summary>
	/// One frame is a thirtieth of a second, so each frame adds about 0.0333 s to Time.time.
	/// </summary>
	const float Step = 1f / 30;

	public static void Main(string[] args)
	{
		Scenes.Register();
		Engine.LoadScene(args.Length > 0 ? args[0] : "Loading");
		Engine.Frame(Step);
		string line;
		while ((line = Console.ReadLine()) != null)
		{
			// Runs of spaces split to nothing, so a blank line has no words and is skipped.
			string[] w = line.Split(' ', StringSplitOptions.RemoveEmptyEntries);
			if (w.Length == 0)
				continue;
			if (w[0] == "quit")
			{
				foreach (GameObject o in Engine.Objects)
					o.SendMessage("OnApplicationQuit");
				return;
			}
			try
			{
				Run(w);
				string scene = Engine.CurrentScene;
				Engine.Frame(Step);
				// A scene loaded at the end of that frame gets its first frame too, so its Start has run.
				if (Engine.CurrentScene != scene)
					Engine.Frame(Step);
			}
			catch (Exception e)
			{
				// Unity logs a script's exception and goes on.
				Console.WriteLine(e);
			}
		}
	}

	static void Run(string[] w)
	{
		// Every word after the command becomes a number, and 0 where it does not parse: "drag 10 x
		// 30 40" gives 10, 0, 30, 40. Too few words make the n[...] reads below throw, and Main
		// prints that exception.
		float[] n = w.Skip(1).Select(s => float.TryParse(s, NumberStyles.Float, CultureInfo.InvariantCulture, out float f) ? f : 0).ToArray();
		switch (w[0])
		{
			case "show":
				Console.WriteLine("scene " + Engine.CurrentScene);
				Localization loc = Engine.Objects.Select(g => g.GetComponent<Localization>()).FirstOrDefault(l => l != null);
				if (loc != null)
					Console.WriteLine("language: " + loc.currentLanguage);
				foreach (GameObject o in Engine.Objects.Where(g => g.activeInHierarchy))
				{
					if (o.GetComponent<UILabel>() != null)
						Console.WriteLine(o.name + ": " + o.GetComponent<UILabel>().text);
					if (o.GetComponent<UISprite>() != null)
						Console.WriteLine(o.name + ": sprite " + o.GetComponent<UISprite>().spriteName);
					if (o.GetComponent<UISlider>() != null)
						Console.WriteLine(o.name + ": slider " + Text(o.GetComponent<UISlider>().sliderValue));
				}
				foreach (var drawn in Engine.Drawn)
				{
					Rect r = drawn.Key;
					Color[] pixels = drawn.Value.GetPixels();
					// This is the share of drawn pixels with alpha under 0.5. For example, 45000
					// cleared pixels out of 180000 prints 25.
					Console.WriteLine("cover (" + Text(r.x) + ", " + Text(r.y) + ", " + Text(r.width) + ", " + Text(r.height) + "): "
						+ Text(100f * pixels.Count(p => p.a < 0.5f) / pixels.Length) + "% cleared");
				}
				break;
			case "send":
				GameObject go = GameObject.Find(w[1]);
				if (go == null)
					Console.WriteLine("no object " + w[1]);
				else if (w.Length > 3)
					go.SendMessage(w[2], string.Join(" ", w.Skip(3)));
				else
					go.SendMessage(w[2]);
				break;
			case "drag":
				// Presses at the start point, then spends ten frames each moving a tenth of the
				// way, then releases. For example, "drag 0 0 100 50" is at (30, 15) on step 3.
				// Main adds one more frame afterwards.
				Input.mousePosition = new Vector3(n[0], n[1], 0);
				Input.SetMouseButton(true);
				Engine.Frame(Step);
				for (int i = 1; i <= 10; i++)
				{
					Input.mousePosition = new Vector3(n[0] + (n[2] - n[0]) * i / 10, n[1] + (n[3] - n[1]) * i / 10, 0);
					Engine.Frame(Step);
				}
				Input.SetMouseButton(false);
				Engine.Frame(Step);
				break;
			case "key":
				Input.PressKey();
				break;
			case "select":
				GameObject list = GameObject.Find(w[1]);
				if (list == null)
					Console.WriteLine("no object " + w[1]);
				else
					list.GetComponent<UIPopupList>().selection = w[2];
				break;
			case "wait":
				// Seconds become frames: "wait 1.5" gives 45 frames, and "wait 0" or a negative
				// time gives none.
				for (int i = (int)Math.Round(n[0] / Step); i > 0; i--)
					Engine.Frame(Step);
				break;
			case "pause":
				// Every object gets the pause before any object gets the resume.
				foreach (GameObject o in Engine.Objects)
					o.SendMessage("OnApplicationPause", true);
				foreach (GameObject o in Engine.Objects)
					o.SendMessage("OnApplicationPause", false);
				break;
			default:
				Console.WriteLine("unknown command " + w[0]);
				break;
		}
	}

	static string Text(float f)
	{
		return f.ToString("0.##", CultureInfo.InvariantCulture);
	}
}

// The start: does the host's part for the game's scripts. It loads "Splash", then reads commands
// from standard input, one a line, until the input ends (see README.md).
using System;
using System.Globalization;
using UnityEngine;
using UnityEngine.UI;

public static class Program
{
	public static void Main()
	{
		Levels.Register();
		Engine.Load("Splash");
		Engine.Frame();
		string line;
		while ((line = Console.ReadLine()) != null)
			run(line);
	}

	public static void run(string line)
	{
		// Empty entries are dropped, so repeated spaces are allowed and a blank line does nothing.
		string[] w = line.Split(' ', StringSplitOptions.RemoveEmptyEntries);
		if (w.Length == 0) return;
		float s, x, y, z;
		KeyCode key;
		if (w[0] == "wait" && w.Length == 2 && number(w[1], out s))
			Engine.Run(s);
		else if (w[0] == "click" && (w.Length == 3 || w.Length == 4))
		{
			GameObject target = find(w[1]);
			GameObject other = w.Length == 4 ? find(w[3]) : null;
			// An object named in the fourth word must exist; if it doesn't, find has already
			// printed the error and nothing is sent.
			if (target && (w.Length == 3 || other))
				target.SendMessage(w[2], other ? other.transform : null);
		}
		else if (w[0] == "key" && w.Length == 3 && Enum.TryParse(w[1], true, out key) && (w[2] == "down" || w[2] == "up"))
		{
			// The key name was matched ignoring case, so "space" and "Space" both work.
			if (w[2] == "down") Engine.Press(key);
			else Engine.Release(key);
		}
		else if (w[0] == "swipe" && w.Length == 2 && (w[1] == "up" || w[1] == "down"))
			swipe(w[1] == "up" ? 1 : -1);
		else if (w[0] == "move" && w.Length == 5 && number(w[2], out x) && number(w[3], out y) && number(w[4], out z))
		{
			GameObject target = find(w[1]);
			if (target) target.transform.position = new Vector3(x, y, z);
		}
		else if (w[0] == "show" && w.Length == 1)
			show();
		else
			Console.WriteLine("unknown command: " + line);
	}

	static bool number(string word, out float value)
	{
		// The invariant culture makes "0.5" parse the same under every system locale.
		return float.TryParse(word, NumberStyles.Float, CultureInfo.InvariantCulture, out value);
	}

	static GameObject find(string name)
	{
		GameObject found = GameObject.Find(name);
		if (!found) Console.WriteLine("unknown object: " + name);
		return found;
	}

	// One touch from the middle of the screen, a third of its height up or down over three frames.
	static void swipe(int direction)
	{
		// For a 720-pixel screen the touch starts at 360 and moves in steps of 80, ending at 600.
		// x stays at 640.
		float middle = Screen.height / 2f, step = Screen.height / 9f * direction;
		Engine.Touch(TouchPhase.Began, new Vector2(640, middle));
		for (int i = 1; i <= 3; i++)
			Engine.Touch(TouchPhase.Moved, new Vector2(640, middle + step * i));
		Engine.Touch(TouchPhase.Ended, new Vector2(640, middle + step * 3));
		// This is the same as a "wait" command of 5/60 seconds.
		Engine.Run(5 / 60f);
	}

	static void show()
	{
		Console.WriteLine("level " + Application.loadedLevelName);
		foreach (GameObject o in Engine.scene)
		{
			if (!o.activeInHierarchy) continue;
			string line = o.name + " [" + o.tag + "] " + o.transform.position;
			foreach (Component c in o.GetComponents<Component>())
			{
				if (c is Text) line += " text \"" + ((Text)c).text + "\"" + hidden((Text)c);
				// "0.####" keeps up to four decimals, so 1 prints as "1" and 1/3 as "0.3333".
				if (c is Scrollbar) line += " bar " + ((Scrollbar)c).size.ToString("0.####", CultureInfo.InvariantCulture);
				if (c is RawImage) line += " image " + (((RawImage)c).texture ? ((RawImage)c).texture.name : "none") + hidden((RawImage)c);
				if (c is Canvas) line += ((Canvas)c).enabled ? " shown" : " hidden";
				if (c is Button) line += ((Button)c).interactable ? " button" : " button off";
				if (c is Animation) line += " clip " + (((Animation)c).playing ?? "none");
				if (c is AudioSource) line += ((AudioSource)c).isPlaying ? " playing" : " silent";
			}
			Console.WriteLine(line);
		}
	}

	static string hidden(Behaviour b)
	{
		return b.enabled ? "" : " (hidden)";
	}
}

// The start: tells the engine stand-in which root component each scene holds, loads Init, and runs the game
// on typed commands from standard input, one a line (see README.md):
//   wait N | tap X Y | tap PATH | tap PATH X Y | press PATH | release PATH | hold X Y N | hold PATH N | drag X1 Y1 X2 Y2 N | drag PATH X2 Y2 N | type TEXT | key NAME | look | quit
// Each command is answered on standard output (`ok`, or `error: ...`); `look` first prints, by object path,
// each active UILabel's text and UISprite's sprite name that shows something. The end of input quits the
// game as the app would.
using System;
using System.Globalization;
using UnityEngine;

public static class Program
{
	public static void Main(string[] args)
	{
		Scenes();
		Host.Load("Init");
		string line;
		while (!Host.QuitRequested && (line = Console.ReadLine()) != null)
		{
			line = line.Trim();
			if (line.Length == 0) continue;
			Console.WriteLine(Command(line));
		}
		Host.Quit();
	}

	// Which root component each scene holds.
	public static void Scenes()
	{
		Host.Scene("Init", typeof(Initialization));
		Host.Scene("Title", typeof(Title));
		Host.Scene("Main", typeof(Manager));
	}

	static bool Number(string s, out float f) => float.TryParse(s, NumberStyles.Float, CultureInfo.InvariantCulture, out f);

	static string Command(string line)
	{
		string[] words = line.Split(' ', StringSplitOptions.RemoveEmptyEntries);
		string rest = line.Substring(words[0].Length).Trim();
		float x, y, n;
		switch (words[0])
		{
			case "wait":
				if (words.Length != 2 || !int.TryParse(words[1], out int frames)) return "error: wait N";
				Host.Frames(frames);
				return "ok";
			case "tap":
				if (words.Length == 3 && Number(words[1], out x) && Number(words[2], out y)) { Host.Touch(x, y, 0); return "ok"; }
				if (words.Length >= 4 && Number(words[words.Length - 2], out x) && Number(words[words.Length - 1], out y))
				{
					string path = string.Join(" ", words, 1, words.Length - 3);
					return Host.Touch(path, x, y, 0) ? "ok" : "error: no active object with a collider at " + path;
				}
				return Host.Touch(rest, 0) ? "ok" : "error: no active object with a collider at " + rest;
			case "press":
				return Host.Press(rest) ? "ok" : "error: no active object with a collider at " + rest + ", or it is pressed already";
			case "release":
				return Host.Release(rest) ? "ok" : "error: " + rest + " is not pressed";
			case "hold":
				if (words.Length == 4 && Number(words[1], out x) && Number(words[2], out y) && Number(words[3], out n)) { Host.Touch(x, y, (int)n); return "ok"; }
				if (words.Length >= 3 && Number(words[words.Length - 1], out n))
				{
					string path = rest.Substring(0, rest.Length - words[words.Length - 1].Length).Trim();
					return Host.Touch(path, (int)n) ? "ok" : "error: no active object with a collider at " + path;
				}
				return "error: hold X Y N | hold PATH N";
			case "drag":
				if (words.Length == 6 && Number(words[1], out x) && Number(words[2], out y) && Number(words[3], out float x2) && Number(words[4], out float y2) && Number(words[5], out n)) { Host.Drag(x, y, x2, y2, (int)n); return "ok"; }
				if (words.Length >= 5 && Number(words[words.Length - 3], out x) && Number(words[words.Length - 2], out y) && Number(words[words.Length - 1], out n))
				{
					string path = string.Join(" ", words, 1, words.Length - 4);
					return Host.Drag(path, x, y, (int)n) ? "ok" : "error: no active object with a collider at " + path;
				}
				return "error: drag X1 Y1 X2 Y2 N | drag PATH X2 Y2 N";
			case "type":
				return Host.Type(rest) ? "ok" : "error: no keyboard is open";
			case "key":
				if (words.Length != 2 || !Enum.TryParse(words[1], true, out KeyCode key)) return "error: key NAME";
				Host.Key(key);
				return "ok";
			case "look":
				foreach (var kv in Host.Active())
				{
					foreach (var label in kv.Value.GetComponents<UILabel>())
						if (label.enabled && label.alpha > 0f && !string.IsNullOrEmpty(label.text)) Console.WriteLine(kv.Key + " label \"" + label.text + "\"");
					foreach (var sprite in kv.Value.GetComponents<UISprite>())
						if (sprite.enabled && sprite.alpha > 0f && !string.IsNullOrEmpty(sprite.spriteName)) Console.WriteLine(kv.Key + " sprite " + sprite.spriteName);
				}
				return "ok";
			case "quit":
				Host.Quit();
				return "ok";
			default:
				return "error: unknown command " + words[0];
		}
	}
}

/*
 * The host: builds the scene and plays it from commands typed one a line. An optional argument
 * seeds Random for a repeatable run.
 */
using System;
using System.Globalization;
using UnityEngine;

static class Program
{
	/// <summary>
	/// Printed for any line whose first word is unknown, that has an argument where none is
	/// allowed, or that lacks a required one. An empty line also lands here.
	/// </summary>
	const string Commands = "commands: wait S | left | right | click STYLE | touch NAME | screen | quit";

	static void Main(string[] args)
	{
		// Setting the seed replaces the stub's generator, so the same number replays the same
		// Random.Range draws.
		if (args.Length > 0) UnityEngine.Random.seed = int.Parse(args[0]);
		Scene.Build();
		string line;
		while ((line = Console.ReadLine()) != null)
		{
			// Splits at the first space only, so "click big button" gives the argument "big
			// button".
			string[] words = line.Trim().Split(' ', 2);
			string argument = words.Length > 1 ? words[1] : null;
			if (words[0] == "quit") return;
			// Each frame advances game time by 1/60 s, so "wait 0.5" runs 30 frames and a value
			// under 1/120 runs none. The invariant culture makes "0.5" parse the same on every
			// locale.
			if (words[0] == "wait" && float.TryParse(argument, NumberStyles.Float, CultureInfo.InvariantCulture, out float seconds))
				for (int i = 0; i < (int)Math.Round(seconds * 60f); i++) Engine.Frame();
			else if (words[0] == "left" && argument == null) Press(KeyCode.LeftArrow);
			else if (words[0] == "right" && argument == null) Press(KeyCode.RightArrow);
			else if (words[0] == "click" && argument != null) Click(argument);
			else if (words[0] == "touch" && argument != null) Touch(argument);
			else if (words[0] == "screen" && argument == null) Show();
			else Console.WriteLine(Commands);
		}
	}

	static void Press(KeyCode key)
	{
		// The key stays down only through the frame that follows, because Frame clears it at its
		// end.
		Engine.Press(key);
		Engine.Frame();
	}

	static bool OnScreen(Rect r)
	{
		// True when the rect overlaps the 800x1280 screen at all, so a partly visible widget
		// counts.
		return r.x < Screen.width && r.x + r.width > 0 && r.y < Screen.height && r.y + r.height > 0;
	}

	static void Click(string style)
	{
		// Searches last frame's drawing in drawing order. The click lands in the centre, so rect
		// (100, 200, 300, 80) gives (250, 240). It is matched against the next frame's buttons, so
		// a button that has moved off that point misses.
		Drawn button = Engine.LastFrame.Find(d => d.kind == "Button" && d.style == style && OnScreen(d.rect));
		if (button == null)
		{
			Console.WriteLine("no button " + style + " on screen");
			return;
		}
		Engine.Click(new Vector2(button.rect.x + button.rect.width / 2f, button.rect.y + button.rect.height / 2f));
		Engine.Frame();
	}

	static void Touch(string name)
	{
		// Find sees active objects only, so prefabs and removed objects are reported as missing.
		GameObject target = GameObject.Find(name);
		if (target == null)
		{
			Console.WriteLine("no object " + name);
			return;
		}
		Engine.Touch(target);
		Engine.Frame();
	}

	// The GUI drawn last frame that lies on screen, then each active object.
	static void Show()
	{
		foreach (Drawn d in Engine.LastFrame)
		{
			if (!OnScreen(d.rect)) continue;
			string alpha = d.kind == "DrawTexture" ? " alpha " + d.alpha.ToString("0.00", CultureInfo.InvariantCulture) : string.Empty;
			Console.WriteLine(string.Format(CultureInfo.InvariantCulture, "{0} {1} \"{2}\" at ({3:0}, {4:0}) size {5:0}x{6:0}{7}",
				d.kind, d.style, d.text, d.rect.x, d.rect.y, d.rect.width, d.rect.height, alpha));
		}
		foreach (GameObject g in Engine.Objects)
		{
			// Skips hidden helpers such as the tween holder.
			if (g.hideFlags == HideFlags.HideInHierarchy) continue;
			AudioSource audio = g.GetComponent<AudioSource>();
			Vector3 p = g.transform.position;
			string sound = audio == null ? string.Empty : string.Format(CultureInfo.InvariantCulture, " audio {0} volume {1:0.000} pitch {2:0.000}",
				audio.enabled ? "on" : "off", audio.volume, audio.pitch);
			Console.WriteLine(string.Format(CultureInfo.InvariantCulture, "object {0} [{1}] ({2:0.000}, {3:0.000}, {4:0.000}){5}", g.name, g.tag, p.x, p.y, p.z, sound));
		}
	}
}

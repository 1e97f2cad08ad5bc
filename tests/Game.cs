/*
 * Runs the example program as a child process, as a player would, and reads what it shows. Each
 * game has its own PlayerPrefs file, so runs don't share high scores or the sound setting.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Text.RegularExpressions;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

public class Drawing
{
	public string Kind, Style, Text;
	public double X, Y, Width, Height, Alpha;
}

public class Thing
{
	public string Name, Tag, Rest;
	public double X, Y, Z;

	// "volume" or "pitch" of the object's AudioSource.
	public double Sound(string what)
	{
		return double.Parse(Regex.Match(Rest, what + " ([\\d.]+)").Groups[1].Value, CultureInfo.InvariantCulture);
	}
}

// One `screen`: the GUI on screen and the active objects.
public class Shown
{
	public List<Drawing> Gui = new List<Drawing>();
	public List<Thing> Things = new List<Thing>();

	public Shown(IEnumerable<string> lines)
	{
		foreach (string line in lines)
		{
			Match d = Regex.Match(line, "^(Box|Label|Button|DrawTexture) (.*?) \"(.*)\" at \\((-?\\d+), (-?\\d+)\\) size (\\d+)x(\\d+)(?: alpha ([\\d.]+))?$");
			if (d.Success)
				Gui.Add(new Drawing { Kind = d.Groups[1].Value, Style = d.Groups[2].Value, Text = d.Groups[3].Value, X = Number(d.Groups[4]), Y = Number(d.Groups[5]),
					Width = Number(d.Groups[6]), Height = Number(d.Groups[7]), Alpha = d.Groups[8].Success ? Number(d.Groups[8]) : 1 });
			Match o = Regex.Match(line, "^object (.+) \\[(.*)\\] \\((-?[\\d.]+), (-?[\\d.]+), (-?[\\d.]+)\\)(.*)$");
			if (o.Success)
				Things.Add(new Thing { Name = o.Groups[1].Value, Tag = o.Groups[2].Value, X = Number(o.Groups[3]), Y = Number(o.Groups[4]), Z = Number(o.Groups[5]), Rest = o.Groups[6].Value });
		}
	}

	static double Number(Group g) { return double.Parse(g.Value, CultureInfo.InvariantCulture); }

	public Drawing Draw(string style) { return Gui.FirstOrDefault(d => d.Style == style); }
	public Thing Thing(string name) { return Things.FirstOrDefault(t => t.Name == name); }
	public List<Thing> Tagged(string tag) { return Things.Where(t => t.Tag == tag).ToList(); }
	public string Score { get { return Draw("Skor").Text; } }
	public bool GameOver { get { return Gui.Any(d => d.Style.StartsWith("Game Over")); } }
}

public sealed class Game : IDisposable
{
	static readonly string Program = Path.Combine(AppContext.BaseDirectory, "example.dll");
	readonly Process process;
	public readonly string Prefs;
	readonly bool ownPrefs;
	public readonly List<string> Printed = new List<string>();

	// A given PlayerPrefs file is the caller's to delete.
	public Game(int seed = 1, string prefs = null)
	{
		ownPrefs = prefs == null;
		Prefs = prefs ?? Path.Combine(Path.GetTempPath(), Guid.NewGuid() + ".prefs");
		process = Process.Start(Start(seed, Prefs));
	}

	static ProcessStartInfo Start(int seed, string prefs)
	{
		ProcessStartInfo start = new ProcessStartInfo("dotnet", "exec \"" + Program + "\" " + seed)
		{
			RedirectStandardInput = true,
			RedirectStandardOutput = true,
			UseShellExecute = false,
		};
		start.Environment["PLAYERPREFS_FILE"] = prefs;
		return start;
	}

	// Plays the whole input and returns all that the program printed.
	public static string[] Run(string input, string prefs = null)
	{
		using Process p = Process.Start(Start(1, prefs ?? Path.Combine(Path.GetTempPath(), Guid.NewGuid() + ".prefs")));
		p.StandardInput.Write(input);
		p.StandardInput.Close();
		string output = p.StandardOutput.ReadToEnd();
		p.WaitForExit();
		if (prefs == null) File.Delete(p.StartInfo.Environment["PLAYERPREFS_FILE"]);
		return output.Split('\n', StringSplitOptions.RemoveEmptyEntries);
	}

	// Sends the commands one by one and returns what they printed; a "?" after each marks its end.
	public List<string> Do(params string[] commands)
	{
		List<string> lines = new List<string>();
		foreach (string command in commands)
		{
			process.StandardInput.WriteLine(command);
			process.StandardInput.WriteLine("?");
			string line;
			while ((line = process.StandardOutput.ReadLine()) != null && !line.StartsWith("commands:")) lines.Add(line);
		}
		Printed.AddRange(lines);
		return lines;
	}

	public Shown Screen() { return new Shown(Do("screen")); }

	public string Pref(string key)
	{
		return File.ReadAllLines(Prefs).Where(l => l.StartsWith(key + "=")).Select(l => l.Substring(key.Length + 1)).FirstOrDefault();
	}

	// From the menu to the tap-to-start prompt of a mode ("Play" swipe, "Play2" tap).
	public Shown ToPrompt(string mode)
	{
		Do("wait 1", "click MainPlayButton", "wait 0.5", "click " + mode, "wait 1");
		return Screen();
	}

	// Swipe mode as a watching player: jumps across when a broken rung is about to reach the
	// player, until `until` holds or `frames` frames have passed.
	public Shown Climb(Func<Shown, bool> until, int frames = 3000)
	{
		for (int frame = 0; ; frame++)
		{
			Shown s = Screen();
			if (until(s) || frame == frames) return s;
			Thing player = s.Thing("Player");
			string side = player.X < 0 ? "sol_basamak" : "sag_basamak";
			bool danger = s.Tagged(side).Any(t => t.Name == "kirik_merdiven(Clone)" && t.Y - player.Y > 0.5 && t.Y - player.Y < 1.1);
			Do(danger && Math.Abs(player.X) == 2.2 ? (player.X < 0 ? "right" : "left") : "wait 0.0167");
		}
	}

	// Tap mode as a watching player: taps the side where no broken rung meets the player after
	// the ladders move by one gap, a few frames apart, until `until` holds.
	public Shown Tap(Func<Shown, bool> until, int taps = 1000)
	{
		for (int tap = 0; ; tap++)
		{
			Shown s = Screen();
			if (until(s) || tap == taps) return s;
			Do(Safe(s), "wait 0.05");
		}
	}

	public static string Safe(Shown s)
	{
		double y = s.Thing("Player").Y;
		return s.Tagged("sol_basamak").Any(t => t.Name == "kirik_merdiven(Clone)" && Math.Abs(t.Y - 0.7 - y) < 0.6) ? "right" : "left";
	}

	public void Dispose()
	{
		process.StandardInput.WriteLine("quit");
		process.WaitForExit();
		if (ownPrefs) File.Delete(Prefs);
	}
}

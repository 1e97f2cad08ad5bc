/*
 * Stand-ins for the Unity engine's platform services: PlayerPrefs kept in a plain file, and
 * OpenURL, Debug.Log and the leaderboards printed one line each.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Net;

namespace UnityEngine
{
	// Int values in a "key=value" file: PLAYERPREFS_FILE, else under the user's application data.
	public static class PlayerPrefs
	{
		static string File
		{
			get
			{
				string file = Environment.GetEnvironmentVariable("PLAYERPREFS_FILE");
				if (!string.IsNullOrEmpty(file)) return file;
				return Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData), "merdiven", "PlayerPrefs.txt");
			}
		}

		static Dictionary<string, int> Read()
		{
			Dictionary<string, int> values = new Dictionary<string, int>();
			if (!System.IO.File.Exists(File)) return values;
			foreach (string line in System.IO.File.ReadAllLines(File))
			{
				string[] pair = line.Split('=');
				if (pair.Length == 2 && int.TryParse(pair[1], out int value)) values[pair[0]] = value;
			}
			return values;
		}

		public static int GetInt(string key)
		{
			return Read().TryGetValue(key, out int value) ? value : 0;
		}

		public static void SetInt(string key, int value)
		{
			Dictionary<string, int> values = Read();
			values[key] = value;
			Directory.CreateDirectory(Path.GetDirectoryName(Path.GetFullPath(File)));
			List<string> lines = new List<string>();
			foreach (KeyValuePair<string, int> pair in values) lines.Add(pair.Key + "=" + pair.Value);
			System.IO.File.WriteAllLines(File, lines);
		}
	}

	public static class Application
	{
		public static void OpenURL(string url) { Console.WriteLine("OpenURL " + url); }
	}

	public static class Debug
	{
		public static void Log(object message) { Console.WriteLine(message); }
	}

	public static class WWW
	{
		// Escapes as a URL query, space as +.
		public static string EscapeURL(string s) { return WebUtility.UrlEncode(s); }
	}

	// Leaderboards: the best score per leaderboard id.
	public static class Social
	{
		static Dictionary<string, long> boards = new Dictionary<string, long>();

		public static void ReportScore(long score, string board, Action<bool> callback)
		{
			if (!boards.ContainsKey(board) || boards[board] < score) boards[board] = score;
			callback(true);
		}

		public static void ShowLeaderboardUI()
		{
			foreach (KeyValuePair<string, long> board in boards) Console.WriteLine("Leaderboard " + board.Key + ": " + board.Value);
		}
	}
}

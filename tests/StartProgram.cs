using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Text.RegularExpressions;

[assembly: Xunit.CollectionBehavior(DisableTestParallelization = true)]

// Runs the start program as a player would, in a folder of its own that keeps its PlayerPrefs.txt.
static class StartProgram
{
	public const string ToSelection = "click MainMenu _OnButtonPress Play\nwait 0.2\nclick Advert advertisement_TryLater\n";
	public const string ToStage = ToSelection + "click LevelSelection OnSelect\nwait 0.1\n";
	public const string Finish = "touch Finish\nwait 1.6\n";

	public static string Folder(params string[] prefs)
	{
		string dir = Directory.CreateTempSubdirectory("game").FullName;
		File.WriteAllLines(Path.Combine(dir, "PlayerPrefs.txt"), prefs);
		return dir;
	}

	public static string Play(string commands, string dir = null)
	{
		var start = new ProcessStartInfo("dotnet", Path.Combine(System.AppContext.BaseDirectory, "Example.dll"))
		{
			WorkingDirectory = dir ?? Folder(),
			RedirectStandardInput = true,
			RedirectStandardOutput = true,
			RedirectStandardError = true,
		};
		using var process = Process.Start(start);
		process.ErrorDataReceived += (sender, e) => { };
		process.BeginErrorReadLine();
		process.StandardInput.Write(commands);
		process.StandardInput.Close();
		string output = process.StandardOutput.ReadToEnd();
		process.WaitForExit();
		return output;
	}

	public static string[] Lines(string output) => output.Split('\n').Select(l => l.TrimEnd('\r')).Where(l => l != "").ToArray();

	// The printed lines of one kind ("ad", "url", "scene", "sound"), in order.
	public static string[] Events(string output, string kind) => Lines(output).Where(l => l.StartsWith(kind + ": ")).ToArray();

	// Each show's lines, trimmed: the scene, the active objects, the PlayerPrefs.
	public static List<string[]> Shows(string output)
	{
		var shows = new List<string[]>();
		var lines = Lines(output);
		for (int i = 0; i < lines.Length; i++)
			if (lines[i].StartsWith("scene "))
				shows.Add(lines.Skip(i).TakeWhile((l, n) => n == 0 || !Regex.IsMatch(l, @"^(\w+: |quit$|scene )")).Select(l => l.Trim()).ToArray());
		return shows;
	}
}

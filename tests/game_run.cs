using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using Xunit;

/// <summary>
/// Starts the program (the host) as a player would, on a profile of its own, feeds it commands and
/// returns what it printed.
/// </summary>
public class game_run
{
    public readonly string folder = Path.Combine(Path.GetTempPath(), "game_test_" + Guid.NewGuid().ToString("N"));
    public string output = "";

    public game_run(Dictionary<string, string> prefs = null)
    {
        Directory.CreateDirectory(folder);
        if (prefs != null)
            File.WriteAllLines(prefs_file, prefs.Select(kv => kv.Key + "\t" + Uri.EscapeDataString(kv.Value)));
    }

    public string prefs_file => Path.Combine(folder, "playerprefs.txt");

    /// <summary>Starts the program and runs the commands; a later call starts it again on the same profile.</summary>
    public string run(string commands)
    {
        var start = new ProcessStartInfo("dotnet", "\"" + typeof(host).Assembly.Location + "\"")
        {
            RedirectStandardInput = true,
            RedirectStandardOutput = true,
            RedirectStandardError = true,
            WorkingDirectory = folder,
        };
        start.Environment["PLAYERPREFS_FILE"] = prefs_file;
        start.Environment["SAVED_GAMES_DIR"] = Path.Combine(folder, "saved_games");
        start.Environment["RANDOM_SEED"] = "7";
        using var process = Process.Start(start);
        var error = process.StandardError.ReadToEndAsync();
        var printed = process.StandardOutput.ReadToEndAsync();
        process.StandardInput.Write(commands.Replace("\r", ""));
        process.StandardInput.Close();
        Assert.True(process.WaitForExit(120000), "the program did not end");
        output = printed.Result + error.Result;
        return output;
    }

    /// <summary>The value of the last "show PATH" line.</summary>
    public string shown(string path)
    {
        var line = output.Split('\n').LastOrDefault(l => l.StartsWith(path + " = "));
        Assert.True(line != null, "not shown: " + path + "\n" + output);
        return line.Substring(path.Length + 3).TrimEnd('\r');
    }

    /// <summary>The saved value of a PlayerPrefs key.</summary>
    public string pref(string key)
    {
        foreach (var line in File.ReadAllLines(prefs_file))
            if (line.StartsWith(key + "\t")) return Uri.UnescapeDataString(line.Substring(key.Length + 1));
        return "";
    }

    public void no_exception() => Assert.DoesNotContain("Exception:", output);
}

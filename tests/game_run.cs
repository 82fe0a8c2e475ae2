using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Threading;
using Xunit;

/// <summary>
/// Starts the program (the host) as a player would, on a profile of its own, feeds it commands and
/// returns what it printed.
/// </summary>
public class game_run
{
    public readonly string folder = Path.Combine(Path.GetTempPath(), "game_test_" + Guid.NewGuid().ToString("N"));
    public string output = "";
    /// <summary>Where the game's time server address points: the shared stand-in unless set.</summary>
    public int time_port = time_server.shared.port;

    /// <summary>A profile of its own; unless prefs name DAILY_STRING_SAVE, today's daily bonus counts
    /// as taken, so a start with a monster in slot 1 pays none.</summary>
    public game_run(Dictionary<string, string> prefs = null)
    {
        Directory.CreateDirectory(folder);
        prefs = new Dictionary<string, string>(prefs ?? new Dictionary<string, string>());
        prefs.TryAdd("DAILY_STRING_SAVE", "\n" + DateTime.Now.ToString("yyyy-MM-dd"));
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
        start.Environment["WWW_HOST_MAP"] = "www.timeserver.example=127.0.0.1:" + time_port;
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

    /// <summary>Every value shown for a path, in order.</summary>
    public List<string> all_shown(string path) => output.Replace("\r", "").Split('\n')
        .Where(l => l.StartsWith(path + " = ")).Select(l => l.Substring(path.Length + 3)).ToList();

    /// <summary>The saved value of a PlayerPrefs key.</summary>
    public string pref(string key)
    {
        foreach (var line in File.ReadAllLines(prefs_file))
            if (line.StartsWith(key + "\t")) return Uri.UnescapeDataString(line.Substring(key.Length + 1));
        return "";
    }

    public void no_exception() => Assert.DoesNotContain("Exception:", output);
}

/// <summary>The time server stand-in (stubs/time_server.py) on a free port of 127.0.0.1, started
/// once for the test run and ended with it.</summary>
public class time_server : IDisposable
{
    public readonly int port = free_port();
    readonly Process process;

    public static readonly time_server shared = new time_server();

    time_server()
    {
        AppDomain.CurrentDomain.ProcessExit += (sender, e) => Dispose();
        var root = Path.GetDirectoryName(typeof(time_server).Assembly.Location);
        while (!File.Exists(Path.Combine(root, "stubs", "time_server.py"))) root = Path.GetDirectoryName(root);
        // Its output is not the test run's: a server left behind holds no pipe of the run open.
        process = Process.Start(new ProcessStartInfo("python3", "\"" + Path.Combine(root, "stubs", "time_server.py") + "\" " + port)
            { RedirectStandardOutput = true, RedirectStandardError = true });
        for (int tries = 0; ; tries++)
        {
            try { using var client = new TcpClient("127.0.0.1", port); return; }
            catch (SocketException) when (tries < 200) { Thread.Sleep(50); }
        }
    }

    /// <summary>A port of 127.0.0.1 that nothing listens on.</summary>
    public static int free_port()
    {
        var listener = new TcpListener(IPAddress.Loopback, 0);
        listener.Start();
        int port = ((IPEndPoint)listener.LocalEndpoint).Port;
        listener.Stop();
        return port;
    }

    public void Dispose()
    {
        process.Kill();
        process.WaitForExit();
    }
}

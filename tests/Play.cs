using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Text.Json;

/// <summary>
/// Runs the start (start.dll) as the player would: a new program each time, with its save folder
/// and the taps on standard input; returns what it printed.
/// </summary>
public sealed class Play
{
    /// <summary>The taps in order: each part a tap or a sequence of taps.</summary>
    public static string[] Taps(params object[] parts) => parts.SelectMany(p => p as IEnumerable<string> ?? new[] { (string)p }).ToArray();

    /// <summary>The taps, n times over.</summary>
    public static string[] Times(int n, params string[] taps) => Enumerable.Range(0, n).SelectMany(_ => taps).ToArray();

    /// <summary>A new game: the name entered, then `wait` seconds.</summary>
    public static string[] NameEntered(int wait) =>
        new[] { "wait 10", "type ENTRYWND/PInputField/Text Hero", "tap ENTRYWND EntryScript.EntryOK", "wait " + wait };

    /// <summary>The phone shop: it hands over the operator's gifts for the player.</summary>
    public const string Phone = "tap TELBTN TelScript.DENWACLICK";

    /// <summary>The material tree's exchange on B1F: the points for so many of each material, back on 1F.</summary>
    public static readonly string[] Tree = { "tap FIELDBTN/GOB1F FChangeBtnScript.fchangefunc", "wait 0.1", "tap B1F/MTREEBTN MaterialTreeScript.TreeClick",
        "tap MTreeWindow/EXCHANGEBTN MaterialTreeScript.POINT_EXCHANGE", "tap MTreeWindow/CLOSEBTN MaterialTreeScript.WindowClose",
        "tap B1F/GO1F FChangeBtnScript.fchangefunc" };

    public readonly string SaveDir = Path.Combine(Path.GetTempPath(), "game-test-" + Guid.NewGuid().ToString("N"));
    public string Server;

    public string Run(params string[] taps)
    {
        var info = new ProcessStartInfo("dotnet", Path.Combine(AppContext.BaseDirectory, "start.dll"))
        {
            RedirectStandardInput = true, RedirectStandardOutput = true, RedirectStandardError = true, UseShellExecute = false,
        };
        info.Environment["GAME_SAVE_DIR"] = SaveDir;
        info.Environment["GAME_SEED"] = "1";
        if (Server != null) info.Environment["GAME_SERVER"] = Server;
        using var p = Process.Start(info);
        var err = p.StandardError.ReadToEndAsync();
        var output = p.StandardOutput.ReadToEndAsync();
        foreach (var tap in taps) p.StandardInput.WriteLine(tap);
        p.StandardInput.Close();
        p.WaitForExit();
        return output.Result + err.Result;
    }

    /// <summary>The saved value of a PlayerPrefs key, as the game wrote it.</summary>
    public string Saved(string key)
    {
        var file = Path.Combine(SaveDir, "prefs.json");
        var prefs = System.Text.Json.JsonSerializer.Deserialize<System.Collections.Generic.Dictionary<string, string>>(File.ReadAllText(file));
        return prefs.TryGetValue(key, out var v) ? v : null;
    }

    /// <summary>Changes the saved game (prefs.json) before its next start.</summary>
    public void Change(Action<Dictionary<string, string>> change)
    {
        var file = Path.Combine(SaveDir, "prefs.json");
        var prefs = JsonSerializer.Deserialize<Dictionary<string, string>>(File.ReadAllText(file));
        change(prefs);
        File.WriteAllText(file, JsonSerializer.Serialize(prefs));
    }

    /// <summary>Time passing with the game closed: the saved time (PL_SETTIME) moved back by `seconds`.</summary>
    public void Away(long seconds) => Change(p => p["PL_SETTIME"] = (long.Parse(p["PL_SETTIME"]) - seconds).ToString());
}

/// <summary>
/// The game-server stand-in (stubs/GameServer) on a free loopback port, with the operator's data
/// given as JSON; stopped at the end.
/// </summary>
public sealed class Server : IDisposable
{
    readonly Process process;
    public readonly string Url;

    public Server(string data = "{}")
    {
        var file = Path.Combine(Path.GetTempPath(), "game-server-" + Guid.NewGuid().ToString("N") + ".json");
        File.WriteAllText(file, data);
        var dll = Path.Combine(AppContext.BaseDirectory, "GameServer.dll");
        process = Process.Start(new ProcessStartInfo("dotnet", $"\"{dll}\" --port 0 --data \"{file}\"") { RedirectStandardOutput = true });
        Url = process.StandardOutput.ReadLine().Replace("listening on ", "").TrimEnd('/');
    }

    /// <summary>The operator's data giving one player these gifts (one a call of the phone shop).</summary>
    public static string Gifts(string id, params string[] gifts)
    {
        return "{\"gifts\": {\"" + id + "\": [\"" + string.Join("\", \"", gifts) + "\"]}}";
    }

    public string Get(string path) { using var http = new System.Net.Http.HttpClient(); return http.GetStringAsync(Url + path).Result; }

    public void Dispose() { process.Kill(); process.WaitForExit(); }
}

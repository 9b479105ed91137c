using System;
using System.Collections.Generic;
using System.IO;
using System.Text.Json;
using UnityEngine;
using Xunit;

/// <summary>J78–J83: the outside services (reward video, orb store, Twitter, review, support mail, app scan).</summary>
[Collection("game in this process")]
public class ServiceTests
{
    /// <summary>
    /// Same opening taps as the other test classes, name entered on a new game.
    /// </summary>
    static readonly string[] Entry = Play.NameEntered(1);
    const string Video = "tap MOVIEICONS MoviePlayScript.MoviePlay";
    const string Store = "tap SHOPCITEM10/BuyBTN ITEMSTORESCRIPT.shopopen";
    const string Update = "tap STORECHECK/UPDATEBTN ITEMSTORESCRIPT.UPDATE_CLICK";

    /// <summary>
    /// Copies Entry into a new list, so the shared array is never changed.
    /// </summary>
    static string[] Then(params string[] taps) { var all = new List<string>(Entry); all.AddRange(taps); return all.ToArray(); }

    [Fact]
    public void VideoIconAppearsAfterItsTimeAndTheVideoPaysMaterials()
    {
        var play = new Play();
        // The icon is looked for at 250 and again at 300 seconds of play.
        var output = play.Run(Then("wait 250", "show MOVIEICONS", "wait 50", "show MOVIEICONS", Video, "show MVCHECKWND"));
        Assert.DoesNotContain("Exception", output);
        // Shown once, at the second look; the video plays after it.
        var parts = output.Split("MOVIEICONS/Text: MOVIE");
        // Exactly one MOVIE line: the icon was absent at 250 seconds and present at 300.
        Assert.Equal(2, parts.Length);
        Assert.Contains("Adfurikun: reward video watched to the end", parts[1]);
        Assert.Contains("MVCHECKWND/KEKKA: 各素材20個と冒険者の記録1個, レガシーストーンを0個獲得しました。", output);
        Assert.Equal("20", play.Saved("PL_GRASS"));
        // The record may land in either inventory list, so both are searched.
        Assert.Contains("0018,1", play.Saved("C_INV_LIST_GL") + ";" + play.Saved("O_INV_LIST_GL"));
    }

    [Fact]
    public void OrbStoreOpensAndWithNothingBoughtCreditsNothing()
    {
        var play = new Play();
        var output = play.Run(Then(Store, "wait 1", Update, "wait 1", "show MAINMAT/MMat07"));
        Assert.DoesNotContain("Exception", output);
        Assert.Contains("AppC setup finished", output);
        Assert.Contains("AppC item store opened; nothing bought", output);
        // Orbs stay at the starting 300 when nothing was bought.
        Assert.Contains("MAINMAT/MMat07/Text: 300", output);
        Assert.NotEqual("1", play.Saved("PL_ERDM"));
    }

    [Fact]
    public void TwitterSharePostsAndReturns()
    {
        var output = new Play().Run(Then("tap TWITTERBTN1 TwitterPut.TwitterClick", "wait 2", "show PlayerName"));
        Assert.DoesNotContain("Exception", output);
        Assert.Matches("CaptureScreenshot (sc\\d+\\.jpg)", output);
        Assert.Matches("Twitter: ランキング #レガシーコスト  https://goo.gl/e0ZTYi .*/sc\\d+\\.jpg", output);
        Assert.Contains("PlayerName: Hero", output);
    }

    [Fact]
    public void ReviewPromptComesAfterItsTimeForAVeteranAndOpensTheStorePage()
    {
        var play = new Play();
        var output = play.Run(Then("wait 50", "show REVICONS"));
        Assert.DoesNotContain("REVICONS", output);
        // A player of 25 starts and 40 generations.
        play.Change(p => { p["PL_GAMES_COUNTER"] = "24"; p["PL_RC"] = "40"; });
        // From 40 to 50 seconds after this start the prompt appears; the first look comes before
        // it, the second after.
        output = play.Run("wait 40", "show REVICONS", "wait 10", "show REVICONS", "tap REVICONS ReviewScript.REVIEWWNDOPEN",
            "tap REVIEWWND/CLOSEBTN ReviewScript.RClose", "wait 0.1", "tap REVIEWWND/OKBTN ReviewScript.ReviewStoreMove", "wait 1", "show REVICONS");
        Assert.DoesNotContain("Exception", output);
        var parts = output.Split("REVICONS/Text: REVIEW");
        Assert.Equal(2, parts.Length);
        // Closed, the window is gone and the prompt is not offered again.
        Assert.Contains("nothing at REVIEWWND/OKBTN", parts[1]);
        Assert.DoesNotContain("OpenURL", parts[1]);
        Assert.Equal("1", play.Saved("PL_RFLG"));
        // Offered again (a save prepared), its OK opens the store page.
        play.Change(p => p["PL_RFLG"] = "0");
        output = play.Run("wait 50", "tap REVICONS ReviewScript.REVIEWWNDOPEN", "tap REVIEWWND/OKBTN ReviewScript.ReviewStoreMove", "wait 1");
        Assert.Contains("OpenURL https://goo.gl/e0ZTYi", output);
    }

    [Fact]
    public void SupportOpensAMailWithTheInquiryNumber()
    {
        var output = new Play().Run(Then("tap INQBTN InqScript.inq_func"));
        Assert.DoesNotContain("Exception", output);
        // Subject and body are escaped with Uri.EscapeDataString, so the expected text is escaped
        // the same way, newline included.
        Assert.Contains("OpenURL mailto:support@game-server.example?subject=" + Uri.EscapeDataString("件名") + "&body=" + Uri.EscapeDataString("※問い合わせ番号:INQ0000000-X56,0,0\n"), output);
    }

    [Fact]
    public void AppScanAtStartFindsNothingAndTheGameGoesOn()
    {
        var play = new Play();
        // First run offline; the server is attached only for the next start, where the scan runs.
        play.Run(Entry);
        using var server = new Server();
        play.Server = server.Url;
        var output = play.Run("wait 35", "show PlayerName");
        Assert.DoesNotContain("Exception", output);
        Assert.Contains("Android getPackageManager.getInstalledApplications", output);
        Assert.Contains("PlayerName: Hero", output);
        // The scan marks the save with GAMEVER 56 even though it finds nothing.
        Assert.Equal("56", play.Saved("GAMEVER"));
        // The phone's android_id is the device id the reports carry (the ranking upload 30 s on).
        Assert.Contains("ADI3f9a27c41d6e08b5&", server.Get("/reports"));
    }

    // The rules the jobs rest on.

    [Fact]
    public void VideoThatCouldNotPlayPaysTheFallback()
    {
        var play = new Play();
        // The fallback handler is tapped directly, as if the video had failed.
        var output = play.Run(Then("tap ContinueOBJ ContinueObject.RHOUSYU_FAILED", "show MAIN_CANVAS"));
        Assert.DoesNotContain("Exception", output);
        Assert.Contains("TTextAnim(Clone)/Text: 動画再生失敗, 各素材を10個獲得", output);
        // The fallback pays 10 of each material, half of what a watched video pays.
        Assert.Equal("10", play.Saved("PL_GRASS"));
    }

    /// <summary>A purchase is a test's own call on the store, so this one game runs in the test's process.</summary>
    [Fact]
    public void BoughtOrbsAreCreditedOnceAndOnlyAFirstPurchaseSetsThePaidFlag()
    {
        // A fresh folder per run, so prefs.json holds only this game's values.
        var dir = Path.Combine(Path.GetTempPath(), "game-test-" + Guid.NewGuid().ToString("N"));
        Environment.SetEnvironmentVariable("GAME_SAVE_DIR", dir);
        var errors = new List<Exception>();
        // The engine's errors are collected instead of printed; the test requires none.
        Engine.onError = errors.Add;
        Host.Start();
        var screen = new StringWriter();
        // Taps are fed to the in-process host; the screen writer collects what "show" prints.
        void Taps(params string[] taps) { foreach (var tap in taps) Host.Tap(tap, screen); }
        Taps(Entry);
        // 1000 of the first item are put in the store's count before the store is opened.
        AppC.ItemStore.AddItemCount(GSD.GID, 1000);
        // Two full open and update cycles, so a second credit of the same purchase would show.
        Taps(Store, "wait 1", Update, "wait 1", Store, "wait 1", Update);
        // 300 starting orbs plus the 1000 bought, credited once.
        Assert.Equal(1300, (int)PLAYER_C.PL_ORBK);
        // The store's count is used up by the credit, which is what stops the second cycle
        // crediting it again.
        Assert.Equal(0, AppC.ItemStore.GetItemCount(GSD.GID));
        // Buying the first item leaves PL_ERDM at 0.
        Assert.Equal(0, (int)PLAYER_C.PL_ERDM);
        AppC.ItemStore.AddItemCount(GSD.GID2, 1);
        Taps(Store, "wait 1", Update);
        // Buying one of the second item sets PL_ERDM to 1.
        Assert.Equal(1, (int)PLAYER_C.PL_ERDM);
        // A paid player's video reward comes without the video.
        Taps(Video, "show MVCHECKWND");
        Assert.Contains("MVCHECKWND/KEKKA: 各素材20個", screen.ToString());
        Assert.Empty(errors);
        // The values must also be written to the save file on disk, not only held in memory.
        var prefs = JsonSerializer.Deserialize<Dictionary<string, string>>(File.ReadAllText(Path.Combine(dir, "prefs.json")));
        Assert.Equal("1300", prefs["PL_ORBK"]);
        Assert.Equal("1", prefs["PL_ERDM"]);
    }
}

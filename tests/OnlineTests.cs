/*
 * Plays games against a Server set up per test with a JSON object: versions, codes, or gifts and
 * gold corrections keyed by player id. The tests check the printed text, the save through Saved
 * and the server's own answers through Get. Settings keyed by player need the id first, so
 * NewPlayer plays with no server, and only then is a server made with that id and assigned to
 * play.Server before the next Run. A Play with no server is the offline case the last test checks.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Net.Http;
using System.Text.RegularExpressions;
using Xunit;
using static Play;

/// <summary>J70–J77: the game and the game-server stand-in, started here on a free loopback port.</summary>
public class OnlineTests
{
    static readonly string[] Entry = NameEntered(1);
    /// <summary>
    /// Posts the player's record to the ranking; the tests wait two seconds after it.
    /// </summary>
    const string Kick = "tap RANKSELECTWND/ANDROIDBTN RankScript.RANK_KICK";
    /// <summary>
    /// The ranking query read straight from the server; a posted player appears in it as "id,".
    /// </summary>
    const string Ranking = "/Legacy/RankgetN2.php?elem=0&clfl=0";

    /// <summary>A new game played offline; returns its player id.</summary>
    static string NewPlayer(Play play)
    {
        // Runs with no server set, and returns the id this run saved.
        play.Run(Entry);
        return play.Saved("PL_ID");
    }

    [Fact]
    public void VersionCheckShowsVersionsNoticeAndUpdateInfo()
    {
        // The server names 2.9.0 as latest while the game reports 2.8.1, as the NowVar line shows.
        using var server = new Server("{\"latestVersion\": \"2.9.0\", \"notice\": \"2.8.1\", \"updateInfo\": \"Ver2.9.0 fixes\"}");
        var play = new Play { Server = server.Url };
        var output = play.Run("wait 10", "show NowVar", "show ServVar", "show KINSHIWND(Clone)",
            "tap VERCHECKBTN VerCheckBtnScript.checks", "wait 1", "show UPINFOWND(Clone)");
        Assert.DoesNotContain("Exception", output);
        Assert.Contains("NowVar: 現在のバージョン：2.8.1", output);
        Assert.Contains("ServVar: 最新のバージョン：2.9.0", output);
        Assert.Contains("KINSHIWND(Clone)/Title: NOTICE", output);
        Assert.Contains("iDetail:   現在のVer：2.8.1 Ver2.9.0 fixes", output);
        // The notice value is the one saved as KORBD.
        Assert.Equal("2.8.1", play.Saved("KORBD"));
    }

    [Fact]
    public void RankingListsPostsSwitchesCategoryAndShowsEquipment()
    {
        using var server = new Server();
        // Another player (named later, so another id) posts first.
        new Play { Server = server.Url }.Run("wait 12", "type ENTRYWND/PInputField/Text Rival", "tap ENTRYWND EntryScript.EntryOK",
            "tap ContinueOBJ RankScript.RANKOPEN_FUNC", Kick, "wait 2");
        const string list = "RANKWND/RANKITEMGROUP/ScrollView/Viewport/Content/";
        var output = new Play { Server = server.Url }.Run(Taps(Entry, new[] {
            "tap ContinueOBJ RankScript.RANKOPEN_FUNC", Kick, "wait 2", "show RANKWND", "wait 1", "show RankText",
            "tap RANKWND/LVBTN RankScript.LVRANKBTNFUNC", "wait 2", "show RANKWND", "tap RANKWND/GENBTN RankScript.GENRANKBTNFUNC", "wait 2", "show RANKWND",
            "tap RANKWND/UPDATESBTN RankScript.UPDATESRANKBTNFUNC", "wait 2", "show RANKWND",
            "tap RANKBOTTOMBTN RankScript.BottomMove", "tap RANKTOPBTN RankScript.TopMove",
            "tap " + list + "RANKITEM1/PlayerDetailBtn RankEqDetailBtnScript.EQSHOW", "show EQUIPALLWND", "show EQN0" }));
        Assert.DoesNotContain("Exception", output);
        Assert.DoesNotContain("nothing at", output);
        // Each "show RANKWND" prints a list starting at RANKITEM0/RSEDAI, so parts[1] to parts[4]
        // are the gold, level, generation and newest-post lists in the order tapped; parts[0] is
        // everything before them.
        var parts = output.Split(list + "RANKITEM0/RSEDAI");
        // By gold (a tie) in the order posted; by the newest post the player's own comes first.
        Assert.Contains("RANKITEM0/RPLAYERNAME: Rival Lv.1", parts[1]);
        Assert.Contains("RANKITEM1/RPLAYERNAME: Hero Lv.1", parts[1]);
        Assert.Contains("RANKITEM1/RPLAYERGOLD: -1,000,000,120", parts[1]);
        // Two players tied on gold, with Hero, posted second, in second place.
        Assert.Contains("RankText: 現在のあなたの順位は 2 人中 2 位です。", parts[1]);
        // By level and by generation (ties) in the order posted.
        Assert.Contains("RANKITEM1/RPLAYERNAME: Hero Lv.1", parts[2]);
        Assert.Contains("RANKITEM1/RPLAYERNAME: Hero Lv.1", parts[3]);
        Assert.Contains("RANKITEM0/RPLAYERNAME: Hero Lv.1", parts[4]);
        Assert.Contains("RANKITEM1/RPLAYERNAME: Rival Lv.1", parts[4]);
        Assert.Contains("PLAYERNAMES_RANK: Rival", output);
        // RANKITEM1 in the last list is Rival, whose equipment window lists the starter sword.
        Assert.Contains("EQN0: さびまくった剣", output);
    }

    [Fact]
    public void RankingUploadsByItselfAfterItsTime()
    {
        using var server = new Server();
        var play = new Play { Server = server.Url };
        play.Run(Taps(Entry, new[] { "wait 5" }));
        var id = play.Saved("PL_ID");
        // Five seconds in, nothing has been posted yet.
        Assert.DoesNotContain(id, server.Get(Ranking));
        // Another 35 seconds pass the upload time, after which the id appears.
        var output = play.Run("wait 35");
        Assert.DoesNotContain("Exception", output);
        Assert.Contains(id + ",", server.Get(Ranking));
        // Six equipment records of eleven fields each, an empty slot's too.
        Assert.Matches(id + ",[^@]*@(?:[^,;#]*(?:,[^,;#]*){10};){6}#", server.Get(Ranking));
    }

    [Fact]
    public void ListedCodeIsAcceptedOnceAndOtherRefused()
    {
        // One listed code; any other text is refused.
        using var server = new Server("{\"codes\": [\"GOOD2016\"]}");
        var play = new Play { Server = server.Url };
        const string submit = "tap CODEWND/SUBMITBTN CodeInputScript.SubmitBtn";
        var output = play.Run(Taps(Entry, new[] {
            "tap CODEBTN2 CodeInputScript.CodeBtnClick",
            "type CODEWND/PInputField/Text WRONG", submit, "wait 1", "show MAIN_CANVAS", "wait 4",
            "type CODEWND/PInputField/Text GOOD2016", submit, "wait 1", "show MAIN_CANVAS", "wait 4",
            "tap CODEBTN2 CodeInputScript.CodeBtnClick", submit, "wait 1", "show MAIN_CANVAS" }));
        Assert.DoesNotContain("Exception", output);
        Assert.Contains("TTextAnim(Clone)/Text: コードに誤りがあります。", output);
        Assert.Contains("iDetail: クリアコードにより、オーブ500個・レガシーストーン2000個・記憶の五線譜+10[エピック]を獲得しました。", output);
        Assert.Contains("TTextAnim(Clone)/Text: 既に取得済みです。", output);
        // The code's 500 orbs are added once; the third submit is refused and adds none.
        Assert.Equal("800", play.Saved("PL_ORBK"));
        Assert.Equal("2000", play.Saved("PL_LEGACY"));
    }

    [Fact]
    public void GiftSetForThePlayerArrivesAtThePhoneShopOnce()
    {
        var play = new Play();
        var id = NewPlayer(play);
        // A gift keyed by this player's id; "X1007,3;A" ends up as 1007,3 in the others list.
        using var server = new Server("{\"gifts\": {\"" + id + "\": [\"X1007,3;A\"]}}");
        play.Server = server.Url;
        var output = play.Run("wait 10", Phone, "wait 1", "show MAIN_CANVAS", Phone, "wait 1");
        Assert.DoesNotContain("Exception", output);
        Assert.Contains("iDetail: 色んな店に電話して買い物ができそうだ！", output);
        Assert.Contains("1007,3", play.Saved("O_INV_LIST_GL"));
    }

    [Fact]
    public void ServerGoldCorrectionIsAppliedOnce()
    {
        var play = new Play();
        var id = NewPlayer(play);
        using var server = new Server("{\"goldCorrections\": {\"" + id + "\": 5000}}");
        play.Server = server.Url;
        var output = play.Run("wait 10", "tap RANKGOLDBTN RankGold.RANKCLICK", "wait 1", "show MAIN_CANVAS", "show GoldValue",
            "tap RANKGOLDBTN RankGold.RANKCLICK", "wait 1");
        Assert.DoesNotContain("Exception", output);
        Assert.Contains("iDetail: ゴールドを修正しました。", output);
        // PL_GOLD becomes exactly 5000, not -1,000,000,120 + 5000 = -999,995,120, so the
        // correction sets the gold rather than adding to it.
        Assert.Equal("5000", play.Saved("PL_GOLD"));
    }

    [Fact]
    public void AccountUploadedRestoresOnAnEmptySaveFolderOnce()
    {
        using var server = new Server();
        var first = new Play { Server = server.Url };
        var output = first.Run(Taps(Entry, new[] {
            "tap ANCHANGEBTN AnChangeScript.ANCHANGEWND", "tap ANCHANGEWND/SAVEBTN AnChangeScript.AN_SAVE",
            "tap SAVEWND/OKBTN AnChangeScript.SAVEFUNC", "wait 2", "show MAIN_CANVAS" }));
        // The upload prints the id and a numeric password, and the id must be the uploader's
        // PL_ID.
        var shown = Regex.Match(output, "ID：(\\S+) パスワード：(\\d+)");
        Assert.Equal(first.Saved("PL_ID"), shown.Groups[1].Value);
        // Restore steps for the shown id and a given password, typed into the load window.
        string[] Restore(string password) => new[] { "tap ANCHANGEBTN AnChangeScript.ANCHANGEWND", "tap ANCHANGEWND/LOADBTN AnChangeScript.AN_LOAD",
            "type LOADWND/G_INN1/Text " + shown.Groups[1].Value, "type LOADWND/G_INN2/Text " + password,
            "tap LOADWND/OKBTN AnChangeScript.LOADFUNC", "wait 2", "show MAIN_CANVAS", "wait 1" };
        var second = new Play { Server = server.Url };
        // A fresh Play with no save of its own tries a wrong password, then the right one, then
        // the right one again.
        output = second.Run(Taps(new[] { "wait 10" }, Restore("0000"), Restore(shown.Groups[2].Value), new[] { "show PlayerName" }, Restore(shown.Groups[2].Value)));
        Assert.DoesNotContain("Exception", output);
        // The wrong password finds no data.
        Assert.Contains("iDetail: サーバ上に引継データがありませんでした。", output);
        Assert.Contains("iDetail: 完了しました。", output);
        Assert.Contains("PlayerName: Hero", output);
        // The repeat restore is refused past the limit.
        Assert.Contains("iDetail: 引継限界数を超えています。引継は基本的に複数回出来ません。", output);
        Assert.Equal(shown.Groups[1].Value, second.Saved("PL_ID"));
        // The name is stored encrypted; DecStr gives back Hero.
        Assert.Equal("Hero", EncryptScript.DecStr(second.Saved("PL_NAME_E")));
    }

    [Fact]
    public void OverStrengthenedEquipmentIsReportedAndKeptOutOfTheRanking()
    {
        var play = new Play();
        var id = NewPlayer(play);
        // An equipment gift with a plus of 514 for this player.
        using var server = new Server("{\"gifts\": {\"" + id + "\": [\"X6000,514,0,0,0,0,0,0,1,0;E\"]}}");
        play.Server = server.Url;
        var output = play.Run("wait 10", Phone, "wait 35");
        Assert.DoesNotContain("Exception", output);
        // The report's peq starts with the item's ID and plus, commas URL-encoded as %2c, and
        // carries gver=59.
        Assert.Matches("RePut.php pno=" + id + "&peq=6000%2c514%2c.*&gver=59", server.Get("/reports"));
        Assert.Equal("59", play.Saved("GAMEVER"));
        // After the report the id is kept out of the ranking.
        Assert.DoesNotContain(id, server.Get(Ranking));
    }

    // The rules the jobs rest on.

    [Fact]
    public void RichYoungSaveIsMarkedAndNotRanked()
    {
        var play = new Play();
        var id = NewPlayer(play);
        // A correction to 1,000,000,000,000 gold for a level 1 save.
        using var server = new Server("{\"goldCorrections\": {\"" + id + "\": 1000000000000}}");
        play.Server = server.Url;
        var output = play.Run("wait 10", "tap RANKGOLDBTN RankGold.RANKCLICK", "wait 1", "tap ContinueOBJ RankScript.RANKOPEN_FUNC", Kick, "wait 2", "show RANKWND");
        Assert.DoesNotContain("Exception", output);
        Assert.Equal("58", play.Saved("GAMEVER"));
        // The ranking answers just "OK$", and no own rank is shown.
        Assert.Equal("OK$", server.Get(Ranking));
        Assert.DoesNotContain("RankText", output);
    }

    [Fact]
    public void UploadWithoutAnIdSendsTheNewIdItShows()
    {
        using var server = new Server();
        // No Entry step, so the upload starts from a save with no id yet.
        var output = new Play { Server = server.Url }.Run("wait 10", "tap ANCHANGEBTN AnChangeScript.ANCHANGEWND",
            "tap ANCHANGEWND/SAVEBTN AnChangeScript.AN_SAVE", "tap SAVEWND/OKBTN AnChangeScript.SAVEFUNC", "wait 2", "show MAIN_CANVAS");
        var shown = Regex.Match(output, "ID：(P\\d+) パスワード：(\\d+)");
        Assert.True(shown.Success, output);
        // The server answers OK# for the shown id and password pair.
        Assert.StartsWith("OK#", server.Get("/Legacy/LegToverGet2.php?elem=" + shown.Groups[1].Value + "&pidp=" + shown.Groups[2].Value));
    }

    [Fact]
    public void GiftFormatsEachArrive()
    {
        var play = new Play();
        var id = NewPlayer(play);
        // One gift of each format, a ";BBB" code and an equipment line, fetched by two calls.
        using var server = new Server("{\"gifts\": {\"" + id + "\": [\";BBB\", \"X6000,7,1,10,0,0,0,0,2,0;E\"]}}");
        play.Server = server.Url;
        var output = play.Run("wait 10", Phone, "wait 1", Phone, "wait 1");
        Assert.DoesNotContain("Exception", output);
        // The first arrives as 7011,50 in the consumables.
        Assert.Contains("7011,50", play.Saved("C_INV_LIST_GL"));
        // The equipment is saved with category 0 after its ID: "6000,0,7,1,10,".
        Assert.Contains("6000,0,7,1,10,", play.Saved("E_INV_LIST_GL"));
    }

    [Fact]
    public void OfflineEachSaysSoAndTheGameGoesOn()
    {
        var play = new Play();
        // Tries each online feature in turn with no server set, then waits 40 seconds so the timed
        // ranking upload runs as well.
        var output = play.Run(Taps(Entry, new[] {
            "tap VERCHECKBTN VerCheckBtnScript.checks", "wait 1",
            "tap ContinueOBJ RankScript.RANKOPEN_FUNC", Kick, "wait 1", "show MAIN_CANVAS", "wait 5",
            "tap CODEBTN2 CodeInputScript.CodeBtnClick",
            "type CODEWND/PInputField/Text GOOD2016", "tap CODEWND/SUBMITBTN CodeInputScript.SubmitBtn", "wait 1", "show MAIN_CANVAS", "wait 5",
            Phone, "tap RANKGOLDBTN RankGold.RANKCLICK",
            "tap ANCHANGEBTN AnChangeScript.ANCHANGEWND", "tap ANCHANGEWND/SAVEBTN AnChangeScript.AN_SAVE", "tap SAVEWND/OKBTN AnChangeScript.SAVEFUNC",
            "tap ANCHANGEBTN AnChangeScript.ANCHANGEWND", "tap ANCHANGEWND/LOADBTN AnChangeScript.AN_LOAD",
            "type LOADWND/G_INN1/Text P1", "type LOADWND/G_INN2/Text 1", "tap LOADWND/OKBTN AnChangeScript.LOADFUNC",
            "wait 40", "show MAIN_CANVAS", "show PlayerName" }));
        // The player's own rank fails on the empty answer: the engine logs it and goes on.
        Assert.Single(Regex.Matches(output, "Exception"));
        // The single exception comes from RankScript.PRANKGETIE.
        Assert.Contains("at RankScript.PRANKGETIE", output);
        // No version lines are shown; the update text reads 通信エラー instead.
        Assert.DoesNotContain("NowVar", output);
        Assert.Contains("iDetail:   現在のVer：2.8.1 通信エラー", output);
        Assert.Contains("TTextAnim(Clone)/Text: 通信に失敗しました。", output);
        Assert.Contains("TTextAnim(Clone)/Text: 通信失敗", output);
        // The save's upload and the restore each say so.
        Assert.Equal(2, Regex.Matches(output, "iDetail: 通信に失敗しました。ネットワーク接続を確認してください。").Count);
        // The restore never reaches loading, and the game goes on under Hero's name.
        Assert.DoesNotContain("サーバからデータをロード中。", output);
        Assert.Contains("PlayerName: Hero", output);
    }
}

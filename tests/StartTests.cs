using Xunit;

/// <summary>J01–J05: a new game, the name entry, a second start, time, quit.</summary>
public class StartTests
{
    const string Entry = "type ENTRYWND/PInputField/Text ";
    const string Ok = "tap ENTRYWND EntryScript.EntryOK";

    [Fact]
    public void NewGameOpensNameEntry()
    {
        var output = new Play().Run("wait 10", "show ENTRYWND", "show PlayerName");
        Assert.DoesNotContain("Exception", output);
        Assert.Contains("ENTRYWND/Title: NAME ENTRY", output);
        Assert.Contains("PlayerName: noname", output);
    }

    [Fact]
    public void NameEntryRefusesThenRegisters()
    {
        var play = new Play();
        var output = play.Run("wait 10",
            Entry + "noname", Ok, "show MAIN_CANVAS",
            Entry + "ninechars", Ok, "show MAIN_CANVAS",
            Entry + "a%b", Ok, "show MAIN_CANVAS", "wait 3", "show ENTRYWND", "show MAIN_CANVAS",
            Entry + "Hero", Ok, "wait 1", "show ENTRYWND", "show PlayerName");
        Assert.Contains("TTextAnim(Clone)/Text: nonameは使えません。", output);
        Assert.Contains("TTextAnim(Clone)/Text: プレイヤー名は8文字までです。", output);
        Assert.Contains("TTextAnim(Clone)/Text: %や空白、カンマ等特殊な文字は使えません。", output);
        // The messages are gone a few seconds later; then the name is taken and the entry closes.
        var after = output.Substring(output.LastIndexOf("NAME ENTRY"));
        Assert.DoesNotContain("TTextAnim", after);
        Assert.Contains("PlayerName: Hero", after);
        Assert.Equal("Hero", EncryptScript.DecStr(play.Saved("PL_NAME_E")));
    }

    [Fact]
    public void SecondStartContinuesWithOfflineRewards()
    {
        var play = new Play();
        play.Run("wait 10", Entry + "Hero", Ok, "wait 6");
        // Two hours pass with the game closed.
        play.Away(7200);
        // The save of an older version, with fewer stages and skills, loads.
        play.Change(p => (p["STAGE_L_F"], p["STAGE_L_C"], p["S_ATK_ARRAY"]) = ("1,0", "5,1", "1,1"));
        var output = play.Run("wait 10", "show ENTRYWND", "show PlayerName",
            "tap CONGICON CongBtnScript.CONGWNDOPEN", "show CONGWND", "tap CONGWND CongBtnScript.CONGWNDCLOSE");
        Assert.DoesNotContain("Exception", output);
        Assert.DoesNotContain("NAME ENTRY", output);
        Assert.Contains("PlayerName: Hero", output);
        Assert.Equal("24", play.Saved("PL_MATERIAL_POINT"));
        Assert.Contains("CONGWND/EXPValue: EXP + ", output);
        Assert.NotEqual("0", play.Saved("PL_EXP"));
    }

    [Fact]
    public void TimePassingGivesMaterialPointsAndSavesTheTime()
    {
        var play = new Play();
        play.Run("wait 10", Entry + "Hero", Ok, "wait 400");
        Assert.Equal("1", play.Saved("PL_MATERIAL_POINT"));
        Assert.NotNull(play.Saved("PL_SETTIME"));
        // The play time is saved with the time, so the records go on from it after a restart.
        var output = play.Run("wait 10", "tap AchieveBtn AchieveBtnScript.ACBTN_CLICK", "show l01_V");
        Assert.Matches("l01_V: 00 時間 0[67] 分 [0-9]{2} 秒", output);
    }

    [Fact]
    public void QuitEndsTheProgram()
    {
        var output = new Play().Run("wait 10", "tap EXITWND ExitGame.ExitFunc", "show PlayerName");
        Assert.Contains("Quit", output);
        Assert.DoesNotContain("PlayerName", output);
    }
}

/*
 * Checks the status, skill, records, artifact and settings screens by running tap and show
 * commands through a Play and reading the printed output and the saved values. Most tests start
 * from Away, which builds a levelled player through offline EXP rewards, and begin their own Run
 * with Reward so the last reward is taken first. Change edits the save between starts, so a later
 * Run can check that choices and spent points persist. The settings test also starts the game
 * through Host in this process to read the audio volumes and the frame rate directly.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using UnityEngine;
using Xunit;

/// <summary>J19–J24: the status screen and status points, skills, records, artifacts, settings.</summary>
[Collection("game in this process")]
public class CharacterTests
{
    /// <summary>
    /// Typing the name and confirming with Ok starts a new game.
    /// </summary>
    const string Entry = "type ENTRYWND/PInputField/Text Hero";
    const string Ok = "tap ENTRYWND EntryScript.EntryOK";
    const string Status = "tap StatusBtn StatusBtnScript.STBTN_CLICK";
    const string Skills = "tap SkillBtn SkillBtnScript.SKBTN_CLICK";
    /// <summary>
    /// Ends with the script name and a dot, and each use appends a method, as in Settings +
    /// "BGM_P".
    /// </summary>
    const string Settings = "tap SETTINGWND SettingScript.";

    /// <summary>
    /// A new game whose player then stays away 33 hours, `times` times: each start takes the
    /// offline EXP reward (CONGICON) and levels up. The last start is the next Run: begin it with
    /// Reward. Once: Lv 11, 14 status and 30 skill points; five times: Lv 76, 233 skill points.
    /// </summary>
    static Play Away(int times)
    {
        var play = new Play();
        // The first Run creates the new game with its name entered.
        play.Run("wait 10", Entry, Ok, "wait 6");
        for (int i = 0; i < times; i++)
        {
            // From the second pass on, the reward for the previous absence is taken before the
            // next absence starts.
            if (i > 0) play.Run(Reward);
            // 120000 s is the 33 hours above, about 33.3 h.
            play.Away(120000);
        }
        return play;
    }

    /// <summary>
    /// At a start these commands open the offline-reward window and close it, which takes the
    /// reward.
    /// </summary>
    static readonly string[] Reward = { "wait 10", "tap CONGICON CongBtnScript.CONGWNDOPEN", "tap CONGWND CongBtnScript.CONGWNDCLOSE", "wait 1" };

    /// <summary>
    /// Then(Status) gives the four Reward commands followed by Status.
    /// </summary>
    static string[] Then(params string[] taps) => Reward.Concat(taps).ToArray();

    [Fact]
    public void StatusScreenShowsThePlayersValuesOnBothPages()
    {
        // One absence gives Lv 11. The status screen is opened and both tabs visited before a bare
        // show.
        var output = Away(1).Run(Then(Status, "wait 0.2",
            "tap ST_TABBTN02 StatusPageChangeBtnScript.TabChange", "tap ST_TABBTN01 StatusPageChangeBtnScript.TabChange", "show"));
        Assert.DoesNotContain("Exception", output);
        Assert.Contains("PLAYERNAME: Hero (Lv.11)", output);
        Assert.Contains("StatusPoint: 14", output);
        Assert.Contains("STRV: 1", output);
        // HP is 400 and 8 a VIT point, ATK 10 and 3 a STR point.
        Assert.Contains("STRV_ADD: +0", output);
        // 408 is 400 + 8 × 1 VIT, and 13 is 10 + 3 × 1 STR.
        Assert.Contains("HPV: 408", output);
        Assert.Contains("ATKV: 13", output);
        Assert.Contains("ASPDV: 0.70 秒", output);
    }

    [Fact]
    public void StatusPointsRaiseTheChosenStatThenRunOutAndSurviveASecondStart()
    {
        var play = Away(1);
        // x10 is chosen first. The STR button adds one point while the VIT BTN2 button adds the
        // chosen ten.
        var output = play.Run(Then(Status, "tap ContinueOBJ SET_PARAMETER_SCRIPT.magsSet x10",
            "tap STRLabel/StatusPlusBTN StatusLvUpScript.UP", "show StatusPoint", "show STRV",
            "tap VITLabel/StatusPlusBTN2 StatusLvUpScript.UP", "show StatusPoint", "show VITV",
            "tap VITLabel/StatusPlusBTN2 StatusLvUpScript.UP", "tap STRLabel/StatusPlusBTN StatusLvUpScript.UP",
            "show StatusPoint", "show VITV", "show STRV", "show HPV", "show MAIN_CANVAS", "show VITLabel",
            "tap ContinueOBJ SET_PARAMETER_SCRIPT.magsSet x100"));
        Assert.DoesNotContain("Exception", output);
        Assert.Contains("VITLabel/StatusPlusBTN2/Text: x10", output);
        Assert.Contains("StatusPoint: 13\nSTRV: 2", output.Replace("\r", ""));
        // The 14 points go to 13 with STR 2, then to 3 with VIT 11. The last 3 take VIT to 14,
        // giving 400 + 8 × 14 = 512 HP.
        Assert.Contains("StatusPoint: 3\nVITV: 11", output.Replace("\r", ""));
        // Three points were left for ten: VIT takes them, then STR is refused.
        Assert.Contains("StatusPoint: 0\nVITV: 14\nSTRV: 2\nHPV: 512", output.Replace("\r", ""));
        Assert.Contains("TTextAnim(Clone)/Text: ステータスポイントが不足しています。", output);
        Assert.Contains("PUpTextAnimOBJ(Clone)/Text: STATUS UP!", output);
        Assert.Equal("0", play.Saved("PL_STATUSPOINT"));
        // x100 stays chosen and labelled: at the next start, with 150 points (a save prepared), a tap spends a hundred.
        play.Change(p => p["PL_STATUSPOINT"] = "150");
        // This start has 150 points. The x100 label is still shown, and one tap takes the points
        // from 150 to 50 and VIT from 14 to 114.
        var again = play.Run("wait 10", Status, "show StatusPoint", "show VITV", "show STRV", "show VITLabel/StatusPlusBTN2",
            "tap VITLabel/StatusPlusBTN2 StatusLvUpScript.UP", "show StatusPoint", "show VITV");
        Assert.Contains("StatusPoint: 150\nVITV: 14\nSTRV: 2\nVITLabel/StatusPlusBTN2/Text: x100", again.Replace("\r", ""));
        Assert.Contains("StatusPoint: 50\nVITV: 114", again.Replace("\r", ""));
        // PL_AR_STATUSPOINT is checked against 114, the VIT shown after the tap.
        Assert.Equal("114", play.Saved("PL_AR_STATUSPOINT"));
    }

    [Fact]
    public void SkillLevelsUpForItsCostRefusesWithoutPointsAndSurvivesASecondStart()
    {
        var play = Away(1);
        // A rank-4 skill costs 4 points a level, so x10 buys as many as 30 allows: 7 × 4 = 28,
        // leaving 2. A single-level tap on it is then refused, and Heal's next level costs the 1.
        var output = play.Run(Then(Skills, "show SKILLPANEL/SP_ZAN", "show ACSKILL04",
            "tap ACSKILL04/lvupbtn2 SkillLvUpScript.SkillLvUp", "show SKILLPANEL/SP_ZAN", "show ACSKILL04/name",
            "tap ACSKILL04/lvupbtn SkillLvUpScript.SkillLvUp", "show MAIN_CANVAS",
            "tap HLSKILL01/lvupbtn SkillLvUpScript.SkillLvUp", "show SKILLPANEL/SP_ZAN", "show HLSKILL01/name", "wait 6"));
        Assert.DoesNotContain("Exception", output);
        Assert.Contains("SKILLPANEL/SP_ZAN: 30", output);
        Assert.Contains("ACSKILL04/lvupbtn2/Text: x10", output);
        Assert.Contains("ACSKILL04/needskillvalue: 4", output);
        // Ten levels of a rank-4 skill: 30 points buy 7 of them.
        Assert.Contains("SKILLPANEL/SP_ZAN: 2\nACSKILL04/name: アサルトショットLv.7", output.Replace("\r", ""));
        Assert.Contains("TTextAnim(Clone)/Text: スキルポイントが不足しています。", output);
        Assert.Contains("SKILLPANEL/SP_ZAN: 1\nHLSKILL01/name: ヒールLv.2", output.Replace("\r", ""));
        // A new start keeps both skill levels and the 1 point left.
        var again = play.Run("wait 10", Skills, "show SKILLPANEL/SP_ZAN", "show ACSKILL04/name", "show HLSKILL01/name");
        Assert.Contains("SKILLPANEL/SP_ZAN: 1\nACSKILL04/name: アサルトショットLv.7\nHLSKILL01/name: ヒールLv.2", again.Replace("\r", ""));
        // 29 is the 28 spent on ACSKILL04 plus the 1 spent on Heal.
        Assert.Equal("29", play.Saved("PL_AR_SKILLPOINT"));
        // x100 chosen, with 1000 points (a save prepared): a tap buys a hundred levels, and the choice stays.
        play.Change(p => p["PL_SKILLPOINT"] = "1000");
        // With 1000 points and x100, one tap buys 100 levels at 4 each. That leaves 1000 − 400 =
        // 600 and takes the skill from Lv 7 to 107.
        again = play.Run("wait 10", Skills, "tap ContinueOBJ SET_PARAMETER_SCRIPT.magsSetS x100", "tap ACSKILL04/lvupbtn2 SkillLvUpScript.SkillLvUp",
            "show SKILLPANEL/SP_ZAN", "show ACSKILL04/name", "wait 6");
        Assert.Contains("SKILLPANEL/SP_ZAN: 600\nACSKILL04/name: アサルトショットLv.107", again.Replace("\r", ""));
        // The x100 label still shows at the start after that.
        Assert.Contains("ACSKILL04/lvupbtn2/Text: x100", play.Run("wait 10", Skills, "show ACSKILL04/lvupbtn2"));
    }

    [Fact]
    public void RecordsShowTheCounters()
    {
        var output = Away(1).Run(Then("tap AchieveBtn AchieveBtnScript.ACBTN_CLICK", "show"));
        Assert.DoesNotContain("Exception", output);
        // The play-time record, in hours, minutes and seconds.
        Assert.Matches("l01_V: 00 時間 00 分 [0-9]{2} 秒", output);
        Assert.Contains("l02_V: 0", output);
        // The EXP of the offline reward, and the two starts.
        Assert.Contains("l04_V: 14720", output);
        Assert.Contains("l12_V: 2", output);
        Assert.Contains("l15_V: 0", output);
    }

    [Fact]
    public void ArtifactsWindowShowsEachArtifactAndItsLevel()
    {
        // The artifacts a player won in battle (ART_LIST holds each one's level).
        var play = Away(1);
        // ART_LIST holds thirty comma-separated levels, with 3 at index 1 and 2 at index 6.
        play.Change(p => p["ART_LIST"] = "0,3,0,0,0,0,2" + string.Concat(Enumerable.Repeat(",0", 23)));
        // ARTn/artitemk reads the entries three to a row. ART1 items 1 to 3 are indexes 0 to 2,
        // and ART3 item 1 is index (3 − 1) × 3 = 6.
        var output = play.Run(Then("tap ContinueOBJ ContinueObject.ARTWND_SET", "show ART1", "show ART3", "show ART10",
            "tap ART1/artitem2 ArtItemClickScript.artclick", "show ArtItemName", "show ArtItemDetail",
            "tap ART3/artitem1 ArtItemClickScript.artclick", "show ArtItemName", "show ArtItemDetail",
            "tap ART1/artitem1 ArtItemClickScript.artclick", "show ArtItemName",
            "tap ARTWND/OKBTN ArtOKBtn.ART_WINDOWCLOSE", "wait 0.1", "show TP_VALUE"));
        Assert.DoesNotContain("Exception", output);
        Assert.Contains("ART1/artitem1/Count: 0\nART1/artitem2/Count: 3", output.Replace("\r", ""));
        Assert.Contains("ART3/artitem1/Count: 2", output);
        Assert.Contains("ART10/artitem3/Count: 0", output);
        // The effect is the level times the artifact's step: 3 × 1 TP, 2 × 2 HP.
        Assert.Contains("ArtItemName: 精神のアーティファクト Lv.3\nArtItemDetail: 最大TP+3", output.Replace("\r", ""));
        Assert.Contains("ArtItemName: 耐久のアーティファクト Lv.2\nArtItemDetail: 最大HP+4", output.Replace("\r", ""));
        // Tapping ART1/artitem1, whose level is 0, does not show that artifact by name.
        Assert.DoesNotContain("ArtItemName: 体力", output);
    }

    [Fact]
    public void SettingsChangeVolumesFrameRateAndLightModeAndASecondStartKeepsThem()
    {
        var play = new Play();
        // BGM goes up once, SE down twice and FPS down once. Turning light mode on enables the
        // detail options, where DMG is toggled once and ART twice before the window is closed.
        var output = play.Run("wait 10", Entry, Ok, Settings + "BGM_P", Settings + "SE_M", Settings + "SE_M",
            Settings + "FPS_M", Settings + "SET_DETAIL_OPEN", "show MAIN_CANVAS", Settings + "KEIRYOU_ON",
            Settings + "SET_DETAIL_OPEN", "wait 0.1", "tap SETDETAILWND/DMG SettingScript.DMG_CHANGE",
            "tap SETDETAILWND/ART SettingScript.ART_CHANGE", "tap SETDETAILWND/ART SettingScript.ART_CHANGE", "show SETDETAILWND",
            "tap SETDETAILWND/CLOSE SettingScript.WCLOSE", "wait 0.1", "show SETDETAILWND");
        Assert.DoesNotContain("Exception", output);
        Assert.Contains("iDetail: この設定は軽量化がONの時のみ有効です。", output);
        Assert.Contains("SETDETAILWND/DMG_V: ON\nMAIN_CANVAS/SETDETAILWND/EXPG_V: OFF\nMAIN_CANVAS/SETDETAILWND/ART_V: OFF",
            output.Replace("\r", ""));
        Assert.EndsWith("ART_V: OFF", output.TrimEnd());
        // The saved settings: music, sound, frame rate, light mode and the first detail option.
        Assert.Equal(("0.6", "0.3", "20", "1", "1"),
            (play.Saved("BGM_V"), play.Saved("SE_V"), play.Saved("PL_FPS"), play.Saved("KEIRYOU"), play.Saved("SET_OP1")));
        // The second start, in this process, to hear the sources: music 0.6, sound 0.3, 20 FPS.
        Environment.SetEnvironmentVariable("GAME_SAVE_DIR", play.SaveDir);
        var errors = new List<Exception>();
        Engine.onError = errors.Add;
        // Host.Start and a 10 s tap run the game's start in this process, so its static audio
        // sources and frame rate can be read.
        Host.Start();
        Host.Tap("wait 10", TextWriter.Null);
        Assert.Empty(errors);
        // Music sources take BGM_V's 0.6 and sound sources take SE_V's 0.3.
        Assert.Equal((0.6f, 0.6f, 0.3f, 0.3f), (GSD.mainaudio.volume, GSD.FieldAudio.volume, GSD.CanselAudio.volume, GSD.CAudioSource.volume));
        Assert.Equal(20, Application.targetFrameRate);
        Assert.Equal((1, 1), (PLAYER_C.KEIRYOU, PLAYER_C.SET_OP1));
    }

    [Fact]
    public void VolumesStopAtZeroAndOneAndFrameRateIsTwentyOrThirty()
    {
        var play = new Play();
        var taps = new List<string> { "wait 10", Entry, Ok };
        // Seven rounds of BGM up and SE down carry both volumes past their ends.
        for (int i = 0; i < 7; i++) taps.AddRange(new[] { Settings + "BGM_P", Settings + "SE_M" });
        // FPS down and then up must end at 30.
        taps.AddRange(new[] { Settings + "FPS_M", Settings + "FPS_P" });
        var output = play.Run(taps.ToArray());
        Assert.DoesNotContain("Exception", output);
        Assert.Equal(("1", "0", "30"), (play.Saved("BGM_V"), play.Saved("SE_V"), play.Saved("PL_FPS")));
    }

    [Fact]
    public void SkillCapsStopTheLevelsAndKeepThePoints()
    {
        // Lv 76 with 233 skill points: Protect (3 a level) stops at 65, and its points stay.
        var play = Away(5);
        // Seven x10 taps on Protect, at 3 points a level, stop at the level-65 cap: 65 × 3 = 195
        // spent and 233 − 195 = 38 kept. The single-level tap is then refused.
        var output = play.Run(Then(Skills, "show SKILLPANEL/SP_ZAN",
            "tap HLSKILL02/lvupbtn2 SkillLvUpScript.SkillLvUp", "tap HLSKILL02/lvupbtn2 SkillLvUpScript.SkillLvUp",
            "tap HLSKILL02/lvupbtn2 SkillLvUpScript.SkillLvUp", "tap HLSKILL02/lvupbtn2 SkillLvUpScript.SkillLvUp",
            "tap HLSKILL02/lvupbtn2 SkillLvUpScript.SkillLvUp", "tap HLSKILL02/lvupbtn2 SkillLvUpScript.SkillLvUp",
            "tap HLSKILL02/lvupbtn2 SkillLvUpScript.SkillLvUp", "show MAIN_CANVAS",
            "tap HLSKILL02/lvupbtn SkillLvUpScript.SkillLvUp", "show SKILLPANEL/SP_ZAN", "show HLSKILL02/name", "wait 6"));
        Assert.DoesNotContain("Exception", output);
        Assert.Contains("SKILLPANEL/SP_ZAN: 233", output);
        Assert.Contains("TTextAnim(Clone)/Text: レベルアップの限界値です。", output);
        Assert.Contains("SKILLPANEL/SP_ZAN: 38\nHLSKILL02/name: プロテクトLv.65", output.Replace("\r", ""));
        Assert.Equal("38", play.Saved("PL_SKILLPOINT"));
    }
}

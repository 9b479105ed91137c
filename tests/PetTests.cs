using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Linq;
using Xunit;
using static Play;

/// <summary>
/// J43–J47 and the pets taken along into battle. The eggs (item 7015) are the operator's gift the
/// phone shop hands out (TelScript, the game-server stand-in started here on a free port).
/// </summary>
public class PetTests
{
    static readonly string[] NewGame = NameEntered(1);
    const string Open = "tap PETWND/PETPAGE1 PetScript.PetPageChange";
    const string Unlock = "tap PETLOCKCONFIRMS/OKBTN PetScript.PetLockRelese";

    /// <summary>
    /// A new game; at its next start the phone shop hands over the operator's gift of `eggs` eggs,
    /// then the taps follow. Returns the game and what that start printed.
    /// </summary>
    static (Play, string) Eggs(int eggs, params object[] taps)
    {
        var play = new Play();
        play.Run(NewGame);
        using var server = new Server(Server.Gifts(play.Saved("PL_ID"), "X7015," + eggs + ";A"));
        play.Server = server.Url;
        var output = play.Run(Taps("wait 10", Phone, "wait 1", Taps(taps)));
        play.Server = null;
        return (play, output);
    }

    /// <summary>Uses the egg (the third consumable) and hatches the egg window's pet `no`, the effect
    /// slots first stepped right `right1` and `right2` times.</summary>
    static string[] Hatch(int no, int right1 = 0, int right2 = 0) => Taps(
        "tap CITEM3 InvSetTextScript.ShowDetailItem", "tap USEBTN ItemUseScript.itemuse",
        Times(right1, "tap COMPENSEWND/OP1R PetBItemScript.OP_MOVE_R"), Times(right2, "tap COMPENSEWND/OP2R PetBItemScript.OP_MOVE_R"),
        $"tap COMPENSEWND/PET{no} PetBItemScript.PETGET", "tap PETBCONFWND/OKBTN PetBItemScript.PETGETOK", "wait 0.1");

    /// <summary>The saved pets, each: ID, level, effect 1 and its value, effect 2 and its value, taken along, locked.</summary>
    static string[][] Pets(Play play) =>
        play.Saved("PET_INV_LIST").Split(';', StringSplitOptions.RemoveEmptyEntries).Select(p => p.Split(',')).ToArray();

    /// <summary>A stock of a material (or legacy stones) as the game saves it: plain and encoded.</summary>
    static Action<Dictionary<string, string>> Stock(string plain, string encoded, long count) => prefs =>
    {
        prefs[plain] = count.ToString();
        prefs[encoded] = EncryptScript.EncStr(count.ToString());
    };

    [Fact]
    public void AnEggHatchesThePetWithTheTwoEffectsChosen()
    {
        var (play, output) = Eggs(1, "tap CITEM3 InvSetTextScript.ShowDetailItem", "tap USEBTN ItemUseScript.itemuse", "show COMPENSEWND",
            "tap COMPENSEWND/PET3 PetBItemScript.PETGET", "tap COMPENSEWND/OP1L PetBItemScript.OP_MOVE_L", "show COMPENSEWND/PB_TEXT01",
            "tap COMPENSEWND/OP1R PetBItemScript.OP_MOVE_R", Times(62, "tap COMPENSEWND/OP2R PetBItemScript.OP_MOVE_R"), "show COMPENSEWND",
            Times(56, "tap COMPENSEWND/OP2L PetBItemScript.OP_MOVE_L"), "tap COMPENSEWND/PET3 PetBItemScript.PETGET", "show PETBCONFWND",
            "tap PETBCONFWND/OKBTN PetBItemScript.PETGETOK", "wait 1", "show MAIN_CANVAS", "show CITEM3",
            "tap COMPENSEWND/PET3 PetBItemScript.PETGET", "show MAIN_CANVAS");
        Assert.DoesNotContain("Exception", output);
        Assert.Contains("COMPENSEWND/PB_TEXT01: なし", output);
        Assert.Contains("選択されていない効果枠があります。", output);
        // The arrows stop at the last effect (59), and each step takes the effect's top value.
        Assert.Contains("COMPENSEWND/PB_TEXT02: 反撃パワースラッシュ+", output);
        Assert.Contains("PETBCONFWND/petname: ペット名：ハンターLv.1", output);
        Assert.Contains("PETBCONFWND/opv1: 効果1：最大HP+600", output);
        Assert.Contains("PETBCONFWND/opv2: 効果2：攻撃力+80", output);
        Assert.Contains("ハンターを獲得しました", output);
        // Both windows close: each was shown before, none after.
        Assert.Equal(2, output.Split('\n').Count(l => l.Contains("COMPENSEWND/PB_TEXT02")));
        Assert.Single(output.Split('\n'), l => l.Contains("PETBCONFWND/petname"));
        // The egg window is gone with the egg.
        Assert.Contains("nothing at COMPENSEWND/PET3", output);
        // A hatched pet comes locked; the egg is spent.
        Assert.Equal("3,1,1,600,3,80,0,1", play.Saved("PET_INV_LIST"));
        Assert.DoesNotContain("7015", play.Saved("C_INV_LIST_GL"));
    }

    [Fact]
    public void PetWindowPagesTakesAlongLevelsUpLocksAndReleases()
    {
        var (play, hatched) = Eggs(41, Hatch(0, 1, 2), Times(40, Hatch(0)));
        Assert.DoesNotContain("Exception", hatched);
        Assert.Equal(41, Pets(play).Length);
        // Two hours away: 24 material points, traded at the material tree for 24 of each material.
        play.Away(7200);
        var output = play.Run(Taps("wait 10", Tree,
            Open, "wait 0.1", "show PETINVCOUNTERS", "show PETINVCOUNTERS2", "show PETWND",
            "tap PETWND/PETPAGE3 PetScript.PetPageChange", "wait 0.1", "show PETWND", "tap PETBUGBTN PetBug.PETFUNCS", "show MAIN_CANVAS", Open, "wait 0.1",
            "tap PETITEM0/PetSelect PetScript.PETSELECT_FUNC", "tap PETITEM1/PetSelect PetScript.PETSELECT_FUNC",
            "tap PETITEM2/PetSelect PetScript.PETSELECT_FUNC", "tap PETITEM1/PetSelectRelease PetScript.PETRELEASE_FUNC",
            Times(3, "tap PETITEM3/PetLvup PetScript.PETLVUP_FUNC"), "show PETITEM3",
            "tap PetLvupLocks PLvuplockchange.PetLvupLockChangeFunc", "tap PETITEM3/PetLvup PetScript.PETLVUP_FUNC",
            "tap PetLvupLocks PLvuplockchange.PetLvupLockChangeFunc",
            "tap PETITEM1/PetLockBtn PetScript.PetLockFunc", Unlock, "tap PETITEM3/PetLockBtn PetScript.PetLockFunc", Unlock,
            "tap PETITEM4/PetLockBtn PetScript.PetLockFunc", Unlock, "tap PETITEM5/PetLockBtn PetScript.PetLockFunc", Unlock,
            "tap PETITEM4/PetLockBtn PetScript.PetLockFunc",
            "tap PETITEM3/PetIcon PetScript.PETDELETE_FUNC", "show PETDELETEWND", "tap PETDELETEWND/OKBTN PetScript.PETDELOK", "wait 0.1",
            "tap PETITEM0/PetIcon PetScript.PETDELETE_FUNC", "tap PETDELETEWND/OKBTN PetScript.PETDELOK", "tap PETDELETEWND/NGBTN PetScript.PETDELNG",
            "tap PETDELALLBTN PetScript.PETDELALLOPEN", "tap PETDELETEWND2/OKBTN PetScript.PDeleteALL", "wait 0.1", "show PETINVCOUNTERS", "show MAIN_CANVAS"));
        Assert.DoesNotContain("Exception", output);
        Assert.Contains("PETINVCOUNTERS: 41 / 60", output);
        Assert.Contains("PETINVCOUNTERS2: 連れていける数 2", output);
        Assert.Contains("PETITEM19/PetName: スライムLv.1", output);
        Assert.DoesNotContain("PETITEM20/", output.Substring(0, output.IndexOf("PETITEM40/")));
        Assert.Contains("PETITEM40/PetOP1: 最大HP+600", output);
        Assert.Contains("ペットボタンを押すと重複分が削除されます。", output);
        Assert.Contains("ペットはこれ以上連れていけません。", output);
        // A level costs the pet's material value times its level: 5 + 10 cloth, then 15 is missing.
        Assert.Contains("PETITEM3/PetName: スライムLv.3", output);
        Assert.Contains("PETITEM3/PetLvup/value: 15", output);
        Assert.Contains("PETITEM3/PetBaseOP: 最大HP+62", output);
        Assert.Contains("エサとなる素材が足りません。", output);
        Assert.Contains("レベルアップ機能がロックされています。", output);
        Assert.Contains("ペットのロックを解除しました。", output);
        Assert.Contains("ペットをロックしました。", output);
        Assert.Contains("PETDELETEWND/PETNAMES: スライムLv.3", output);
        Assert.Contains("選択中もしくはロック中のペットは逃がすことができません。", output);
        // Released: the Lv.3 pet, then all the unlocked ones not taken along (the one sent back, and
        // the fifth; the fourth was locked again).
        Assert.Contains("PETINVCOUNTERS: 38 / 60", output);
        Assert.Equal("9", play.Saved("PL_CLOTH"));
        var pets = Pets(play);
        Assert.Equal(38, pets.Length);
        Assert.Equal("1", pets[0][6]);
        Assert.All(pets, p => Assert.Equal("1", p[1]));
        Assert.All(pets, p => Assert.Equal("1", p[7]));
        var again = play.Run("wait 10", Open, "wait 0.1", "show PETINVCOUNTERS");
        Assert.Contains("PETINVCOUNTERS: 38 / 60", again);
    }

    [Fact]
    public void AnEffectIsReRolledForItsPriceAndRefusedWithout()
    {
        var (play, output) = Eggs(1, Hatch(0, 1, 2), "tap PETCOPEN PetOPChangeScript.PETC_OPEN", "wait 0.1",
            "tap PETCHANGEWND/CONFIRM PetOPChangeScript.KOUKACHANGE_CONFIRM", "tap PETCHANGE_ITEM0 PetOPChangeScript.PETITEM_TAP",
            "tap PETCHANGEWND/CONFIRM PetOPChangeScript.KOUKACHANGE_CONFIRM", "tap PETCHANGEWND/KOUKA2 PetOPChangeScript.KOUKA_SELECT",
            "tap PETCHANGEWND/CONFIRM PetOPChangeScript.KOUKACHANGE_CONFIRM", "show MAIN_CANVAS");
        Assert.DoesNotContain("Exception", output);
        Assert.Contains("ペットが選択されていません。", output);
        Assert.Contains("効果が選択されていません。", output);
        Assert.Contains("レガシーストーンが不足しています。", output);
        Assert.DoesNotContain("PETCHANGECONFIRMWND", output);
        var before = Pets(play)[0];
        play.Change(Stock("PL_LEGACY", "GENERATEV", 100000));
        output = play.Run("wait 10", "tap PETCOPEN PetOPChangeScript.PETC_OPEN", "wait 0.1", "tap PETCHANGE_ITEM0 PetOPChangeScript.PETITEM_TAP",
            "tap PETCHANGEWND/KOUKA2 PetOPChangeScript.KOUKA_SELECT", "tap PETCHANGEWND/CONFIRM PetOPChangeScript.KOUKACHANGE_CONFIRM",
            "show PETCHANGECONFIRMWND", "tap PETCHANGECONFIRMWND/OKBTN PetOPChangeScript.KOUKACHANGE_FUNC", "wait 0.1",
            "show PETCHANGERESULT", "show PEC_OP1", "show PEC_OP2", "show PETCHANGE_INVGROUPS",
            "tap PETCHANGEWND/CONFIRM PetOPChangeScript.KOUKACHANGE_CONFIRM", "show MAIN_CANVAS");
        Assert.DoesNotContain("Exception", output);
        Assert.Contains("PETCHANGECONFIRMWND/KOUKA_VALUE: 効果2", output);
        var result = output.Split('\n').First(l => l.StartsWith("MAIN_CANVAS/PETCHANGERESULT/RESULT: ")).Split(": ")[1].Trim();
        Assert.Contains("PEC_OP2: 効果2：" + result, output);
        Assert.Contains("PEC_OP1: 効果1：最大HP+600", output);
        Assert.Contains("legacyITEM_VALUE/val: 0", output);
        Assert.Contains("レガシーストーンが不足しています。", output);
        Assert.Equal("0", play.Saved("PL_LEGACY"));
        var after = Pets(play)[0];
        Assert.Equal(before.Take(4), after.Take(4));
        Assert.True(int.Parse(after[5]) >= 1);
    }

    [Fact]
    public void BreederTradesThreePetsOfItsKindAndLevelForTheChosenOne()
    {
        var (play, output) = Eggs(3, Hatch(0, 1, 2), Hatch(0), Hatch(0),
            "tap BREEDERBTN BreederScript.BreederWNDOPEN", "tap PETBREEDERWND/SELECT BreederScript.PetSelectWNDOpen",
            "tap PETBREEDERWND/PET26 BreederScript.BItemTap", "tap PETBREEDERWND/SELECT BreederScript.PetSelectWNDOpen", "wait 0.1",
            "show TradePetNameLabel", "show PETBRSELECTWND", "show PBRPANEL", "tap PETBRSELECTWND/OK BreederScript.BreederTradeConfirm", "show MAIN_CANVAS",
            "tap PETBRSELECTWND/CLOSE BreederScript.WCLOSEF", "tap PETBREEDERWND/CLOSE BreederScript.WCLOSEF");
        Assert.DoesNotContain("Exception", output);
        Assert.Contains("交換対象のペットが選択されていません。", output);
        Assert.Contains("TradePetNameLabel: ビッグスライムと交換", output);
        Assert.Contains("PETBRSELECTWND/petnames: ビッグスライム", output);
        // Only slimes of Lv.100 or more are listed for it.
        Assert.DoesNotContain("BRITEM", output);
        Assert.Contains("ペットは3匹全て指定する必要があります。", output);
        // Ten levels a tap, 1 to 101 for 5 x (1 + ... + 100) cloth each.
        play.Change(Stock("PL_CLOTH", "PL_CLOTH_A", 3 * 25250));
        output = play.Run(Taps("wait 10", Open, "wait 0.1", "tap PetLvupChanges PetScript.PETLVUPCHANGE",
            Times(10, "tap PETITEM0/PetLvup PetScript.PETLVUP_FUNC"), Times(10, "tap PETITEM1/PetLvup PetScript.PETLVUP_FUNC"),
            Times(10, "tap PETITEM2/PetLvup PetScript.PETLVUP_FUNC"), "show PETWND", "show PetLvupChanges",
            "tap BREEDERBTN BreederScript.BreederWNDOPEN", "tap PETBREEDERWND/PET26 BreederScript.BItemTap",
            "tap PETBREEDERWND/SELECT BreederScript.PetSelectWNDOpen", "wait 0.1", "show PBRPANEL",
            "tap BRITEM2/selectbtn0 BreederScript.PetSetBtnFunc", "tap BRITEM1/selectbtn1 BreederScript.PetSetBtnFunc",
            "tap BRITEM0/selectbtn2 BreederScript.PetSetBtnFunc", "show PBRINSPECT",
            "tap PETBRSELECTWND/OK BreederScript.BreederTradeConfirm", "show PETBRCONFIRMWND",
            "tap PETBRCONFIRMWND/OK BreederScript.BreederTradeFunc", "wait 1", "show MAIN_CANVAS"));
        Assert.DoesNotContain("Exception", output);
        Assert.Contains("PetLvupChanges/Value: 10回連続", output);
        Assert.Contains("PETITEM2/PetName: スライムLv.101", output);
        Assert.Contains("BRITEM2/ItemNameT: スライムLv.101", output);
        Assert.Contains("PBRINSPECT/PET00/petname: スライムLv.101", output);
        Assert.Contains("PETBRCONFIRMWND/PETNAME: ビッグスライム", output);
        Assert.Contains("ビッグスライムを獲得しました。", output);
        // The trade closes its windows: the confirm window was shown once, before it.
        Assert.Single(output.Split('\n'), l => l.Contains("PETBRCONFIRMWND/PETNAME"));
        Assert.Equal("0", play.Saved("PL_CLOTH"));
        // The new pet, Lv.1 and locked, carries the first chosen pet's effects; it stays after a new start.
        var pets = Pets(play);
        Assert.Single(pets);
        Assert.Equal("26", pets[0][0]);
        Assert.Equal("1", pets[0][1]);
        Assert.Equal("1", pets[0][7]);
        var again = play.Run("wait 10", Open, "wait 0.1", "show PETWND", "show PETINVCOUNTERS");
        Assert.Contains("PETITEM0/PetName: ビッグスライムLv.1", again);
        Assert.Contains("PETINVCOUNTERS: 1 / 60", again);
    }

    [Fact]
    public void PetCountCheckReportsANormalCountAndRemovesDuplicatesFrom500()
    {
        var play = new Play();
        var output = play.Run(Taps(NewGame, "tap PETBUGBTN PetBug.PETFUNCS", "show MAIN_CANVAS"));
        Assert.DoesNotContain("Exception", output);
        Assert.Contains("IWindowsSHOW(Clone)/iDetail: 正常なペット数です。", output);
        Assert.DoesNotContain("PETBUGCONFWND", output);
        // 500 pets (a save prepared): 498 alike, one of them locked and one taken along, one of
        // another level, one of another kind. OK removes the 495 that repeat the first and closes the window.
        const string Alike = "3,1,1,600,3,80,0,0", Kept = ";3,1,1,600,3,80,0,1;3,1,1,600,3,80,1,0;3,2,1,600,3,80,0,0;0,1,1,600,3,80,0,0";
        play.Change(p => p["PET_INV_LIST"] = string.Join(";", Enumerable.Repeat(Alike, 496)) + Kept);
        output = play.Run("wait 10", "tap PETBUGBTN PetBug.PETFUNCS", "show MAIN_CANVAS", "tap PETBUGCONFWND/OK PetBug.CONFIRMOK", "wait 0.1", "show MAIN_CANVAS");
        Assert.DoesNotContain("Exception", output);
        Assert.Single(output.Split('\n'), l => l.Contains("MAIN_CANVAS/PETBUGCONFWND/Title: PET CHECK"));
        Assert.Equal(Alike + Kept, play.Saved("PET_INV_LIST"));
    }

    [Fact]
    public void PetsTakenAlongHelpInBattleAndStayAfterANewStart()
    {
        var (play, output) = Eggs(1, Hatch(3, 1, 3), "show HP_VALUE", Open, "wait 0.1", "tap PETITEM0/PetSelect PetScript.PETSELECT_FUNC",
            "tap STAGE1 STAGE_BTN_SCRIPT.StageBtnClick", "tap ContinueOBJ STAGE_GO_SCRIPT.SGo", "wait 3", "show HP_VALUE",
            "tap PETITEM0/PetSelectRelease PetScript.PETRELEASE_FUNC", "tap PETITEM0/PetSelect PetScript.PETSELECT_FUNC", "wait 3");
        Assert.DoesNotContain("Exception", output);
        // The hunter's effect 1, max HP +600, counts once it is along.
        Assert.Contains("HP_VALUE: 408 / 408", output);
        Assert.Contains("HP_VALUE: 418 / 1008", output);
        Assert.Equal("3,1,1,600,3,80,1,1", play.Saved("PET_INV_LIST"));
        output = play.Run("wait 10", "tap STAGE1 STAGE_BTN_SCRIPT.StageBtnClick", "tap ContinueOBJ STAGE_GO_SCRIPT.SGo", "wait 3", "show HP_VALUE");
        Assert.DoesNotContain("Exception", output);
        Assert.Contains(" / 1008", output);
    }

    [Fact]
    public void LevelUpStopsAtThePetsLimit()
    {
        // The chest man (pet 13) levels up to 5 at 90000 grass times its level.
        var (play, _) = Eggs(1, Hatch(13, 1, 1));
        play.Change(Stock("PL_GRASS", "PL_GRASS_A", 90000 * 10 + 1));
        var output = play.Run("wait 10", Open, "wait 0.1", "tap PetLvupChanges PetScript.PETLVUPCHANGE",
            "tap PETITEM0/PetLvup PetScript.PETLVUP_FUNC", "show PETITEM0", "tap PETITEM0/PetLvup PetScript.PETLVUP_FUNC", "show MAIN_CANVAS");
        Assert.DoesNotContain("Exception", output);
        Assert.Contains("PETITEM0/PetName: 宝箱のおっさんLv.5", output);
        Assert.Contains("レベルアップの限界値に達しています。", output);
        Assert.Equal("1", play.Saved("PL_GRASS"));
        Assert.Equal("5", Pets(play)[0][1]);
    }
}

/*
 * Drives a scripted game through Play with tap, show and wait commands, and checks each equipment
 * job against the text output and the saved values. Weapons starts a new game that buys and opens
 * orb-shop weapon boxes. Operator plays a game's first taps, reads the saved player ID and points
 * later runs at a Server. That Server carries gifts for the ID and a gold correction, which Calls
 * and GoldFix then collect. Equipment splits the saved E_INV_LIST_GL record into per-piece field
 * arrays. Several tests call Run again on the same Play to check that the result survives a new
 * start.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Text.RegularExpressions;
using Xunit;
using static Play;

/// <summary>
/// J31–J42: equipping, locking, the detail card, strengthening, refining, grade-up, awakening,
/// reincarnation, the rebirth book, "The Equipment", composing and the mirror. Beyond the starter
/// equipment, what a job costs comes as the game grants it: weapon boxes from the orb shop, the
/// material tree, and the operator's gifts and gold correction through the game-server stand-in
/// (the phone shop, RankGold).
/// </summary>
public class EquipmentTests
{
    /// <summary>
    /// The opening taps of every game built here, used directly or through Weapons and Operator's
    /// first taps.
    /// </summary>
    static readonly string[] Entry = NameEntered(2);
    /// <summary>
    /// Each command is a verb, an object path and, for taps, the script method called. Weapons taps
    /// this buy button once per box.
    /// </summary>
    const string WeaponBox = "tap SHOPWND/SHOPPANEL/ScrollView/Viewport/Content/SHOPCITEM0/BuyBTN ShopBuyScript.ITEMBUY";
    const string Use = "tap USEBTN ItemUseScript.itemuse";
    const string Ok = "tap GATYAWindow/g_okBTN GatyaWindowOK.OK";
    const string EquipTab = "tap EQITEMBTN ITEMBTNClickScript.Wclick";
    const string List = "show ITEMWND/PANELGROUP/EQITEMPANEL";
    const string Detail = "show ITEMWND/PANELGROUP/INVGROUPS";
    const string Strengthen = "tap STRONGWND1/KYOUKAOPENBTN SET_RENSEI_SCRIPT.RENSEI_SET";
    const string Kick = "tap KYOUKABTN EQ_KYOUKA_SCRIPT.STRONG_KICK";
    const string Rankup = "tap RU_RENSEIBTN EQRankupScript.";
    const string GoldFix = "tap RANKGOLDBTN RankGold.RANKCLICK";
    /// <summary>
    /// Opens the item window and its CITEMBTN tab, where the tests find opened boxes and the gift
    /// items.
    /// </summary>
    static readonly string[] Items = { "tap ITEMWND GameObject.SetActive true", "tap CITEMBTN ITEMBTNClickScript.Wclick" };

    /// <summary>A new game playing the first taps, then the operator's gifts for its player (one a
    /// phone call) and a gold correction.</summary>
    static Server Operator(Play play, string[] first, long gold, params string[] gifts)
    {
        // The first taps run before any server is set, so the game has created and saved the
        // player ID that the gifts are keyed to.
        play.Run(first);
        var id = play.Saved("PL_ID");
        var data = Server.Gifts(id, gifts);
        // The splice relies on the Gifts text ending in its closing brace. It drops that brace,
        // appends a goldCorrections object keyed by the same ID and closes both objects again,
        // e.g. ...} becomes ..., "goldCorrections": {"ID": 0}}.
        var server = new Server(data.Substring(0, data.Length - 1) + ", \"goldCorrections\": {\"" + id + "\": " + gold + "}}");
        // Only runs after this point reach the server. Gifts arrive when the phone is tapped, and
        // the gold only through GoldFix.
        play.Server = server.Url;
        return server;
    }

    /// <summary>
    /// The tests pass as many calls as they gave gifts, one phone tap and a one-second wait each.
    /// </summary>
    static string[] Calls(int n) => Times(n, Phone, "wait 1");

    /// <summary>
    /// Rows count from 1. The tests read EITEM1 as the first listed piece, which is not always the
    /// first saved entry.
    /// </summary>
    static string Row(int n) => $"tap EITEM{n} InvSetTextScript.ShowDetailItem";

    /// <summary>
    /// The tab index c is the same category index that Equipment takes and that Material is read
    /// with.
    /// </summary>
    static string Category(int c) => $"tap EQ{c} EQSelectChangeScript.EQBTNCLICK";

    /// <summary>
    /// Kinds 1 and 2 are used for granting and rebuilding an option, and kind 3 opens the grade-up.
    /// </summary>
    static string Refine(int kind) => $"tap RENSEIWND1/RENSEIOPENBTN{kind} SET_RENSEI_SCRIPT.RENSEI_SET";

    /// <summary>A new game that buys n weapon boxes in the orb shop and opens them.</summary>
    static string[] Weapons(int n) => Taps(Entry, new[] { "tap SHOPWND GameObject.SetActive true" }, Times(n, WeaponBox),
        new[] { "tap SHOPWND GameObject.SetActive false" }, Items, new[] { "tap CITEM3 InvSetTextScript.ShowDetailItem" }, Times(n, Use, Ok));

    /// <summary>The saved equipment of one category, each entry's fields: ID, category, plus, the
    /// three options and their values, rank, equipped, locked, box flag, re-count, awakening.</summary>
    static List<string[]> Equipment(Play play, int category) =>
        play.Saved("E_INV_LIST_GL").Split(':')[category].Split(';', StringSplitOptions.RemoveEmptyEntries).Select(e => e.Split(',')).ToList();

    /// <summary>
    /// Escaping makes characters such as +, [ and . match literally. Matches do not overlap.
    /// </summary>
    static int Count(string text, string part) => Regex.Matches(text, Regex.Escape(part)).Count;

    [Fact]
    public void EquippingAnotherWeaponChangesTheStatus()
    {
        var play = new Play();
        // ATK is shown once before and once after equipping the box weapon in row 2. The category
        // 1 list in between shows the equipped starter clothing.
        var output = play.Run(Taps(Weapons(1), new[] { "tap StatusBtn StatusBtnScript.STBTN_CLICK", "show ATKV",
            EquipTab, Category(1), List, Category(0), Row(2), "tap EQBTN EQSetBTNScript.EQSetFunc", List,
            "tap StatusBtn StatusBtnScript.STBTN_CLICK", "show ATKV" }));
        Assert.DoesNotContain("Exception", output);
        Assert.Contains("EITEM1/ItemName: [E] ぼろ雑巾のような服", output);
        // The values come in output order: atk[0] is before the change and atk[1] is after it.
        var atk = Regex.Matches(output, "ATKV: ([0-9]+)").Select(m => int.Parse(m.Groups[1].Value)).ToList();
        Assert.True(atk[1] > atk[0]);
        Assert.Contains("EITEM1/ItemName: さびまくった剣", output);
        Assert.Matches("EITEM2/ItemName: \\[E\\] ", output);
        // A second start: the box weapon is still the one equipped, listed first.
        output = play.Run(Taps(new[] { "wait 3" }, Items, new[] { EquipTab, List }));
        // The negative lookahead requires the first row to be equipped and not to be the starter
        // sword.
        Assert.Matches("EITEM1/ItemName: \\[E\\] (?!さびまくった剣)", output);
        // Field 10 is the equipped flag. The saved order is unchanged, with the starter sword
        // first and now unequipped, even though the list shows the box weapon first.
        Assert.Equal(new[] { "0", "1" }, Equipment(play, 0).Select(e => e[10]));
    }

    [Fact]
    public void LockedWeaponIsSparedBySellingUntilUnlocked()
    {
        const string SellAll = "tap ALLSELLBTN AllSellBtnScript.ASellShowWindow";
        var play = new Play();
        // The weapon in row 2 is locked, then sell-all runs. The starter sword is present in every
        // count below, so the counts track only the box weapon.
        var output = play.Run(Taps(Weapons(1), new[] { EquipTab, Row(2), "tap LockTrigger EQLockScript.LTrigger", "show MAIN_CANVAS",
            SellAll, "wait 1", "tap AllSellWindow AllSellBtnScript.AllSellFunc", List }));
        Assert.DoesNotContain("Exception", output);
        Assert.Contains("ロックしました。", output);
        // The locked weapon survived the sale.
        Assert.Equal(2, Equipment(play, 0).Count);
        // Field 11 of the second saved entry is its lock flag.
        Assert.Equal("1", Equipment(play, 0)[1][11]);
        // A second start: still locked; unlocked, it sells with the rest.
        output = play.Run(Taps(new[] { "wait 3" }, Items, new[] { EquipTab, Row(2), "tap LockTrigger EQLockScript.LTrigger", "show MAIN_CANVAS",
            SellAll, "wait 1", "tap AllSellWindow AllSellBtnScript.AllSellFunc", List }));
        Assert.DoesNotContain("Exception", output);
        Assert.Contains("ロックを解除しました。", output);
        // The same taps toggle the lock off, and this sale removes the box weapon.
        Assert.Single(Equipment(play, 0));
    }

    [Fact]
    public void SummaryAndDetailCardShowTheEquippedOptions()
    {
        // First the player's ranking entry (the starter sword) is viewed; the card then shows the player's own.
        using var server = new Server();
        // The ranking lookup uses the Android button and needs the server. Next the box weapon is
        // equipped and the summary window filled, then the detail card of slot 0 is opened, closed
        // and shown again.
        var output = new Play { Server = server.Url }.Run(Taps(Weapons(1), new[] { "tap ContinueOBJ RankScript.RANKOPEN_FUNC",
            "tap RANKSELECTWND/ANDROIDBTN RankScript.RANK_KICK", "wait 2",
            "tap RANKWND/RANKITEMGROUP/ScrollView/Viewport/Content/RANKITEM0/PlayerDetailBtn RankEqDetailBtnScript.EQSHOW",
            EquipTab, Row(2), "tap EQBTN EQSetBTNScript.EQSetFunc",
            "tap EQUIPALLWND GameObject.SetActive true", "tap ContinueOBJ SET_INVENTRY_SCRIPT.EQ_ALL_SETS", "show EQUIPALLWND",
            "tap EQ_DETAILBTN0 EQDetailBtnScript.EQTAP", "show EQDETAILWND", "tap EQ_DETAILBTN0 EQDetailBtnScript.EQWNDCLOSE", "show EQDETAILWND" }));
        Assert.DoesNotContain("Exception", output);
        Assert.Contains("EQUIPALLWND/EQN1: ぼろ雑巾のような服", output);
        Assert.DoesNotContain("PLAYERNAMES_RANK", output);
        // The summary's slot-0 name and first option are captured so the card can be compared with
        // them.
        var name = Regex.Match(output, "EQUIPALLWND/EQN0: (.+)").Groups[1].Value;
        var option = Regex.Match(output, "EQUIPALLWND/EQN0OP1: 効果1：(.+)").Groups[1].Value;
        Assert.NotEqual("なし", option);
        // The card, once, until it is closed.
        Assert.Single(Regex.Matches(output, "EQDETAILWND/eg_itemname: " + Regex.Escape(name) + "\n"));
        // The card writes its option label with an ASCII colon, while the summary uses the
        // full-width one.
        Assert.Contains("EQDETAILWND/eg_op1: 効果1:" + option, output);
        Assert.Contains("EQDETAILWND/eg_basev: 攻撃力+", output);
    }

    /// <summary>Material for category c: 0 iron, 1 stone, 2 wood, 3 grass, 4 cloth, 5 soul (InvSetTextScript).</summary>
    static readonly string[] Material = { "PL_IRON", "PL_STONE", "PL_WOOD", "PL_GRASS", "PL_CLOTH", "PL_SOUL" };

    [Fact]
    public void StrengtheningRaisesOrFailsOnceAndTenTimes()
    {
        var play = new Play();
        // Three gifts, collected by the three calls in the next run.
        using var server = Operator(play, Entry, 0, "X1004,100;A", "X0030,2;A", "X7016,1;A");
        // The material boxes, then "The Equipment" (+50, epic) of the category whose material came most.
        play.Run(Taps(new[] { "wait 3" }, Calls(3), Items, new[] { "tap CITEM3 InvSetTextScript.ShowDetailItem", Use, Ok, Use, Ok }));
        // Picks the category whose saved material count is largest. OrderByDescending is stable,
        // so a tie goes to the lowest index.
        var c = Enumerable.Range(0, 6).OrderByDescending(i => long.Parse(play.Saved(Material[i]))).First();
        // In categories 0 to 2 the new piece is expected in row 2 of the list, and in the others
        // in row 1.
        var row = c <= 2 ? 2 : 1;
        // After the piece is taken, one kick runs at x1, then SUC_A_VALUE is shown as a marker,
        // then one kick at x10.
        var output = play.Run(Taps(new[] { "wait 3" }, Items, new[] { "tap CITEM3 InvSetTextScript.ShowDetailItem", Use,
            $"tap EQUIPMENTWND/EQS_EQ{c} THEEQUIPMENTScript.EQ_CHANGETAB", "wait 0.1", "tap EQS_ITEM0 THEEQUIPMENTScript.ITEM_TAP",
            "tap EQUIPMENTWND/GETBTN THEEQUIPMENTScript.GETITEM", "tap EQS_CONFIRM/OKBTN THEEQUIPMENTScript.GETFUNC",
            Strengthen, "show GUROSUTO", Category(c), Row(row), "show SUC_P_VALUE", "show KYOUKABTN",
            "tap x1BTN EQ_MagChangeScript.magChange", Kick, "wait 0.5", "show MAIN_CANVAS", "show SUC_A_VALUE", "wait 2",
            "tap x10BTN EQ_MagChangeScript.magChange", Kick, "wait 0.5", "show MAIN_CANVAS", List }));
        Assert.DoesNotContain("Exception", output);
        Assert.Contains("GUROSUTO/GROWSTONE_VALUE: 100", output);
        // +50 at strengthening level 1: 100 - 5 × 8 = 60 %.
        Assert.Contains("SUC_P_VALUE: 60.00％", output);
        Assert.Contains("KYOUKABTN/Text: 強化", output);
        // The marker split leaves the x1 result in parts[0] and the ten x10 attempts in parts[1].
        var parts = output.Split("SUC_A_VALUE:");
        const string Up = "EQ_UPTextAnimOBJ(Clone)/Text: SUCCESS!", Down = "EQ_FailTextAnimOBJ(Clone)/Text: FAILED...";
        // Each attempt prints exactly one success or failure animation text, so the counts are 1
        // and 10.
        Assert.Equal(1, Count(parts[0], Up) + Count(parts[0], Down));
        Assert.Equal(10, Count(parts[1], Up) + Count(parts[1], Down));
        Assert.Contains(Down, parts[1]);
        // Only successes are added to the starting +50, e.g. 7 successes give +57. Failures are
        // assumed to leave the plus unchanged.
        var plus = 50 + Count(output, Up);
        Assert.Contains($"EITEM{row}/ItemName: ", output);
        // The newline makes sure the whole plus value matched and not just its prefix.
        Assert.Contains("+" + plus + "\n", output);
        // A second start keeps the plus value.
        output = play.Run(Taps(new[] { "wait 3" }, Items, new[] { EquipTab, Category(c), List }));
        // After the restart the same row shows the same plus at the end of its name.
        Assert.Matches($"EITEM{row}/ItemName: .+\\+{plus}\n", output);
    }

    [Fact]
    public void ExactlyTheMaterialNeededEnablesStrengthening()
    {
        // The material tree's one point (400 s) gives one of each material: one iron, what a +0
        // sword needs, with the one growth stone the operator gave.
        var play = new Play();
        using var server = Operator(play, Entry, 0, "X1004,1;A");
        // Tree is played after a 400-second wait. The strengthen window then shows both needed
        // amounts before one kick and the button state after it.
        var output = play.Run(Taps(new[] { "wait 3" }, Calls(1), new[] { "wait 400" }, Tree,
            Items, new[] { Strengthen, Category(0), Row(1), "show KYOUKA_NEED_VALUE", "show KYOUKA_NEED_VALUE2", "show KYOUKABTN", "show KYOUKANOBTN",
            Kick, "wait 0.5", List, Row(1), "show KYOUKABTN", "show KYOUKANOBTN" }));
        Assert.DoesNotContain("Exception", output);
        // This list line appears only after the kick, so splitting on it gives exactly two parts:
        // the window before the kick and after it.
        var parts = output.Split("EQITEMPANEL/ScrollView/Viewport/Content/EITEM1/ItemName: [E] さびまくった剣+1");
        Assert.Equal(2, parts.Length);
        Assert.Contains("KYOUKA_NEED_VALUE: 1", parts[0]);
        Assert.Contains("KYOUKA_NEED_VALUE2: 1", parts[0]);
        Assert.Contains("KYOUKABTN/Text: 強化", parts[0]);
        // While enough material is held, only the enabled button exists. After the kick, the
        // disabled KYOUKANOBTN replaces it.
        Assert.DoesNotContain("KYOUKANOBTN", parts[0]);
        // Both used up: the button is disabled.
        Assert.Contains("KYOUKANOBTN/Text: 強化", parts[1]);
        Assert.DoesNotContain("KYOUKABTN", parts[1]);
        // The single iron was spent by the one kick.
        Assert.Equal("0", play.Saved("PL_IRON"));
    }

    [Fact]
    public void RefiningGrantsThenRebuildsAnOption()
    {
        const string Slot1 = "tap RENSEI_SELECT_BTN1 RENSEI_IMG_BTNSCRIPT.SELECT", Confirm = "tap RENSEIBTN EQ_RENSEI_SCRIPT.RENSEI_OKWINDOW";
        const string Go = "tap RENSEIBTN EQ_RENSEI_SCRIPT.RENSEI", Close = "tap RENSEI_RESULTWND/CLOSEBTN RENSEI_WINDOW_CLOSEBTN.WCLose";
        var play = new Play();
        using var server = Operator(play, Entry, 0, "X1005,1;A", "X1008,1;A");
        // Refine level 2 (TABBTN3's RRANKUPBTN) uncovers the rebuild.
        play.Change(p => p["SHOP_RENSEILV"] = "2");
        // Kind 1 is confirmed once before choosing a slot, which triggers the slot message. The
        // rebuild stone is shown under kind 2. The final Confirm and Go run with both stones
        // spent.
        var output = play.Run(Taps(new[] { "wait 3" }, Calls(2), Items, new[] {
            Refine(1), "show FABSTO", "show REBSTO", Category(0), Row(1), Confirm, Slot1, Confirm, "show R_CHANGE_TEXT", "show R_PERCENT_TEXT",
            Go, "show RCHANGE_RESULT_TEXT", "show RENSEI_OP1", Close, "tap RDetailOpenBTN RenseiDetailBTNScript.DetailShow",
            Refine(2), "show REBSTO", Category(0), Row(1), Slot1, Confirm, "show R_CHANGE_TEXT", Go, "show RCHANGE_RESULT_TEXT", "show RENSEI_OP1", Close,
            Confirm, Go, "tap RENSEIBTN EQ_RENSEI_SCRIPT.RENSEI_OKWINDOWCLOSE", "show MAIN_CANVAS" }));
        Assert.DoesNotContain("Exception", output);
        Assert.Contains("FABSTO/FABSTONE_VALUE: 1", output);
        // Each kind shows only its own stone.
        Assert.DoesNotContain("REBSTO/", output.Split("R_CHANGE_TEXT")[0]);
        Assert.Contains("REBSTO/REBSTONE_VALUE: 1", output);
        Assert.Contains("効果枠が選択されていません。", output);
        Assert.Contains("R_CHANGE_TEXT: 効果1：なし をランダムな効果で上書きします。", output);
        Assert.Contains("R_PERCENT_TEXT: 100.00％", output);
        // The granted effect text is reused to find the matching change text and the option shown
        // afterwards.
        var granted = Regex.Match(output, "RCHANGE_RESULT_TEXT: (.+) が付与されました！").Groups[1].Value;
        Assert.Contains("RENSEI_OP1: 効果1：" + granted, output);
        // The rebuild keeps the effect and draws its value between 1 and the effect's limit.
        var limit = Regex.Match(output, "R_CHANGE_TEXT: 効果1：" + Regex.Escape(granted) + " の値を 1 ～ ([0-9.]+)に変更します。").Groups[1].Value;
        Assert.NotEqual("", limit);
        var rebuilt = Regex.Match(output, "RCHANGE_RESULT_TEXT: (.+) に変更されました！").Groups[1].Value;
        // Each run of digits is replaced by N so only the effect wording is compared, e.g. effect
        // 12 and effect 340 both become effect N.
        Assert.Equal(Regex.Replace(granted, "[0-9.]+", "N"), Regex.Replace(rebuilt, "[0-9.]+", "N"));
        // With no rebuild stone left its button is hidden.
        Assert.Contains("out of reach: RENSEIBTN", output);
        // Fields 3 and 4 hold the first option's ID and value.
        var sword = Equipment(play, 0)[0];
        Assert.NotEqual("0", sword[3]);
        Assert.InRange(int.Parse(sword[4]), 1, 2000);
        // A second start: the item window's detail shows the rebuilt effect.
        output = play.Run(Taps(new[] { "wait 3" }, Items, new[] { EquipTab, Row(1), Detail }));
        Assert.Contains("INVGROUPS/OP1: 効果1：" + rebuilt, output);
    }

    [Fact]
    public void GradeUpWithBlessingAndGuardReachesEpic()
    {
        var play = new Play();
        // Gift counts 5, 50 and 5 fix the arithmetic on the remaining stock below.
        using var server = Operator(play, Entry, 0, "X1006,5;A", "X1011,50;A", "X1010,5;A");
        play.Change(p => p["SHOP_RENSEILV"] = "3");
        // Eleven blessing taps and two guard taps exceed both caps, giving the two limit messages
        // and the values 10 and 1. Five grade-up rounds follow on row 1.
        var output = play.Run(Taps(new[] { "wait 3" }, Calls(3), Items, new[] { Refine(3), "show MATSTONE_VALUE", Category(0), Row(1) },
            Times(11, Rankup + "UpPushPlus"), Times(2, Rankup + "GuardPushPlus"), new[] { "show RANKUPGROUP", "show MAIN_CANVAS" },
            Times(5, Row(1), Rankup + "EQPWindow", "show EQPWindow", Rankup + "EQPOKFUNC", "show EQPRESULTWindow", Rankup + "EQPCLOSE"),
            new[] { "show MAIN_CANVAS" }));
        Assert.DoesNotContain("Exception", output);
        Assert.Contains("MATSTONE_VALUE: 5", output);
        Assert.Contains("祝福の巻物は1度の錬成で10個までしか使えません。", output);
        Assert.Contains("保護の巻物は1つしかセットできません。", output);
        Assert.Contains("RANKUPGROUP/UPSCROLL_VALUE: 10", output);
        Assert.Contains("RANKUPGROUP/GUARDSCROLL_VALUE: 1", output);
        // 30 % and 5 % a blessing scroll.
        Assert.Contains("RANKUPGROUP/RUSUC_P_VALUE: 80.00％", output);
        Assert.Contains("EQPSuccess: 成功確率：80％", output);
        var up = Count(output, "EQPRESULTText: 下記の装備の等級が一段階上昇しました");
        var kept = Count(output, "EQPRESULTText: 強化に失敗しましたが保護されました");
        // The grade goes from 0 to 3 (field 9) in three steps. Rounds after that are refused with
        // the already-epic message.
        Assert.Equal(3, up);
        Assert.Contains("既にエピックになっています。", output);
        var sword = Equipment(play, 0).Single();
        Assert.Equal("3", sword[9]);
        // Each try uses a stone, and the ten blessings and the guard set with it.
        var tries = up + kept;
        // Entries that fall to zero disappear from the saved list, which keeps the gift order. For
        // example, 4 tries leave 1006,1;1011,10;1010,1, and 5 tries leave an empty string.
        var left = new[] { ("1006", 5 - tries), ("1011", 50 - 10 * tries), ("1010", 5 - tries) }.Where(x => x.Item2 > 0);
        Assert.Equal(string.Join(";", left.Select(x => x.Item1 + "," + x.Item2)), play.Saved("O_INV_LIST_GL"));
        // After the restart the name in the item detail carries the grade.
        output = play.Run(Taps(new[] { "wait 3" }, Items, new[] { EquipTab, Row(1), "show ITEMWND/PANELGROUP/INVGROUPS/ITEMN" }));
        Assert.Contains("ITEMN: さびまくった剣 [エピック]", output);
    }

    [Fact]
    public void GradeUpRefusedWithoutStoneAndFailureWithoutGuardDestroys()
    {
        var play = new Play();
        // The box weapon is in the game before the server is set, and the only gift is one
        // grade-up stone.
        using var server = Operator(play, Weapons(1), 0, "X1006,1;A");
        play.Change(p => p["SHOP_RENSEILV"] = "3");
        // The box weapon's grade (field 9) before the roll.
        var rank = int.Parse(Equipment(play, 0)[1][9]);
        // The first EQPWindow tap comes before any weapon is chosen. The box weapon in row 2 then
        // rolls once. Row 1 is then tried with the stone already used.
        var output = play.Run(Taps(new[] { "wait 3" }, Calls(1), Items, new[] { Refine(3), Rankup + "EQPWindow", Category(0), Row(2),
            Rankup + "EQPWindow", "show EQPWindow", Rankup + "EQPOKFUNC", "show EQPRESULTWindow", Rankup + "EQPCLOSE",
            Row(1), Rankup + "EQPOKFUNC", "show MAIN_CANVAS" }));
        Assert.DoesNotContain("Exception", output);
        // With no blessing set the odds stay at the base 30 % and 70 %.
        Assert.Contains("EQPSuccess: 成功確率：30％", output);
        Assert.Contains("EQPFaild: 失敗確率：70％", output);
        // The roll: either a grade higher, or, with no guard scroll, the weapon is gone.
        if (output.Contains("EQPRESULTText: 強化に失敗し完全破壊されました"))
        {
            Assert.Contains("EQPNAMEText: [消滅したアイテム]", output);
            // Only the starter sword remains.
            Assert.Single(Equipment(play, 0));
        }
        else
        {
            Assert.Contains("EQPRESULTText: 下記の装備の等級が一段階上昇しました", output);
            Assert.Equal((rank + 1).ToString(), Equipment(play, 0)[1][9]);
        }
        // With no weapon chosen, and with no stone left, the grade-up button is hidden.
        Assert.Equal(2, Regex.Matches(output, "out of reach: RU_RENSEIBTN").Count);
        // The starter sword's grade is untouched at 0.
        Assert.Equal("0", Equipment(play, 0)[0][9]);
    }

    [Fact]
    public void AwakeningNeedsHammersAndGold()
    {
        const string Confirm = "tap AWAKEWND/AWAKEBTN EQAwakeScript.AwakeFuncConfirm";
        var play = new Play();
        // A gold correction of 10,000,000 and a gift of 5, neither collected until its own tap.
        using var server = Operator(play, Entry, 10000000, "X1046,5;A");
        // Confirm runs first with no item, then before the phone call, then before GoldFix. Each
        // is refused. The fourth Confirm opens the dialog, whose OK awakens the sword.
        var output = play.Run("wait 3", "tap AWAKEOPENBTN EQAwakeScript.AwakeWNDOpen", Confirm, "tap AW_ITEM0 EQAwakeScript.ITEMTAP",
            "show AW_INSPECTOR", Confirm, Phone, "wait 1", Confirm, GoldFix, "wait 1", Confirm, "show AWAKECONFIRM",
            "tap AWAKECONFIRM/OKBTN EQAwakeScript.AwakeFUNC", "wait 0.1", "show AW_INSPECTOR", "show awITEM_VALUE", "show awGOLD_VALUE",
            "show MAIN_CANVAS", "tap AWAKEWND/CLOSEBTN EQAwakeScript.CLOSE");
        Assert.DoesNotContain("Exception", output);
        Assert.Contains("装備を選択してください。", output);
        // A rarity-1 sword: one hammer, and its price × rarity × 1500 in gold.
        Assert.Contains("AW_INSPECTOR/awitem01/value: 1", output);
        // 3,000 = 2 × 1 × 1500 for this sword.
        Assert.Contains("AW_INSPECTOR/awitem02/value: 3,000", output);
        // The refusals come in tap order: the hammers are checked before the gift is collected,
        // and the gold before the correction.
        var refusals = Regex.Matches(output, "iDetail: (.+が不足しています。)").Select(m => m.Groups[1].Value).ToList();
        Assert.Equal(new[] { "装備覚醒ハンマーが不足しています。", "ゴールドが不足しています。" }, refusals);
        // Awakened once: the next costs twice the hammers and four times the gold.
        Assert.Contains("AW_INSPECTOR/awitem01/value: 2", output);
        Assert.Contains("AW_INSPECTOR/awitem02/value: 12,000", output);
        // 5 gifted hammers less the 1 used.
        Assert.Contains("awITEM_VALUE/Value: 4", output);
        // 10,000,000 less the 3,000 paid.
        Assert.Contains("awGOLD_VALUE/Value: 9,997,000", output);
        // Field 14 is the awakening count.
        Assert.Equal("1", Equipment(play, 0)[0][14]);
        output = play.Run("wait 3", "tap AWAKEOPENBTN EQAwakeScript.AwakeWNDOpen", "show AWAKEPANEL");
        // After awakening, the name carries a suffix. The newline check rules out the bare name.
        Assert.Matches("AW_ITEM0/ItemName: \\[E\\] さびまくった剣.+", output);
        Assert.DoesNotContain("AW_ITEM0/ItemName: [E] さびまくった剣\n", output);
    }

    [Fact]
    public void ReincarnationResetsAnEpicPlus100ForFeathersAndGold()
    {
        const string Go = "tap EQREWND/EQREBTN EQREScript.EQRE_FUNC";
        var play = new Play();
        using var server = Operator(play, Entry, 10000000, "E6000,100,0,0,0,0,0,0,3,0;E", "X1035,10;A");
        // Entry 1 is tried before GoldFix and refused for gold. Entry 0 is then refused by the
        // +100 epic rule. Entry 1 is then reincarnated and confirmed.
        var output = play.Run(Taps(new[] { "wait 3" }, Calls(2), new[] { "tap EQREOPENBTN EQREScript.EQREWND_OPEN", "show eqreITEM_VALUE",
            "tap EQREITEM1 EQREScript.EQ_TAP", "show EQRE_INSPECTOR", Go, GoldFix, "wait 1",
            "tap EQREITEM0 EQREScript.EQ_TAP", Go, "tap EQREITEM1 EQREScript.EQ_TAP", Go, "tap EQRE_CONFWND/OKBTN EQREScript.EQRE_OK",
            "wait 0.1", "show EQRE_INSPECTOR", "show eqreITEM_VALUE", "show MAIN_CANVAS", "tap EQREWND/CLOSEBTN EQREScript.WindowClose" }));
        Assert.DoesNotContain("Exception", output);
        Assert.Contains("eqreITEM_VALUE/Value: 10", output);
        Assert.Contains("EQRE_INSPECTOR/ITEMN: さびまくった剣+100[エピック]", output);
        // Rarity 1: 2 feathers, and its price × rarity × 55 gold, for the next re-count.
        Assert.Contains("EQRE_INSPECTOR/eqreitem01/value: 2", output);
        // 110 = 2 × 1 × 55.
        Assert.Contains("EQRE_INSPECTOR/eqreitem02/value: 110", output);
        // Messages starting with 色んな店 are left out, so only the refusals remain.
        var refusals = Regex.Matches(output, "iDetail: (.+)").Select(m => m.Groups[1].Value).Where(t => !t.StartsWith("色んな店")).ToList();
        Assert.Equal("ゴールドが不足しています。", refusals[0]);
        Assert.Contains("対象の装備が+100以上且つ等級がエピックの場合のみ転生出来ます。", refusals);
        Assert.Contains("EQRE_INSPECTOR/ITEMN: RE1_さびまくった剣[ノーマル]", output);
        // With the re-count at 1, the next cost doubles to 220 gold.
        Assert.Contains("EQRE_INSPECTOR/eqreitem02/value: 220", output);
        // 10 feathers less the 2 used.
        Assert.Contains("eqreITEM_VALUE/Value: 8", output);
        var sword = Equipment(play, 0)[1];
        // Fields 2, 9 and 13 of the reincarnated entry: plus back to 0, grade back to normal,
        // re-count 1.
        Assert.Equal(new[] { "0", "0", "1" }, new[] { sword[2], sword[9], sword[13] });
        // 10,000,000 less the 110 paid.
        Assert.Equal("9999890", play.Saved("PL_GOLD"));
    }

    [Fact]
    public void RebirthBookAddsOneToTheReCount()
    {
        const string Confirm = "tap REBOOKWND/REBOOKBTN RebookScript.REUP_CONFIRM";
        var play = new Play();
        using var server = Operator(play, Entry, 0, "X7020,1;A");
        // The book is used from the item window. Confirm runs once before the sword is chosen and
        // once after, then OK applies it. The equipment list is shown last.
        var output = play.Run(Taps(new[] { "wait 3" }, Calls(1), Items, new[] { "tap CITEM3 InvSetTextScript.ShowDetailItem", Use,
            Confirm, "tap REB_ITEM0 RebookScript.TAPITEM", "show REBOOK_INV", Confirm, "show REBOOKCONFIRM",
            "tap REBOOKCONFIRM/OKBTN RebookScript.REUP_FUNC", "wait 0.1", "show MAIN_CANVAS", "show REBOOKWND", EquipTab, List }));
        Assert.DoesNotContain("Exception", output);
        Assert.Contains("装備が選択されていません。", output);
        Assert.Contains("REBOOK_INV/REB_ITEMN: さびまくった剣[ノーマル]", output);
        Assert.Contains("REBOOKCONFIRM/REBOOKNAME: さびまくった剣[ノーマル]", output);
        Assert.Contains("さびまくった剣[ノーマル]の転生回数を+1しました。", output);
        // No REBOOKWND line appears under MAIN_CANVAS once the book is used.
        Assert.DoesNotContain("MAIN_CANVAS/REBOOKWND", output);
        // The list name gains an RE1_ prefix for the first re-count.
        Assert.Contains("EITEM1/ItemName: [E] RE1_さびまくった剣", output);
        Assert.Equal("1", Equipment(play, 0)[0][13]);
        // The gifted book is gone from the consumable list, and only the other entries remain.
        Assert.Equal("0001,30;0006,30", play.Saved("C_INV_LIST_GL"));
    }

    [Fact]
    public void TheEquipmentGivesTheChosenPieceAtPlus50Epic()
    {
        const string Get = "tap EQUIPMENTWND/GETBTN THEEQUIPMENTScript.GETITEM";
        var play = new Play();
        using var server = Operator(play, Entry, 0, "X7016,1;A");
        // GETBTN is tapped once before anything is chosen. Category tab 1 and its item 3 are then
        // picked and confirmed.
        var output = play.Run(Taps(new[] { "wait 3" }, Calls(1), Items, new[] { "tap CITEM3 InvSetTextScript.ShowDetailItem", Use, Get,
            "tap EQUIPMENTWND/EQS_EQ1 THEEQUIPMENTScript.EQ_CHANGETAB", "wait 0.1", "tap EQS_ITEM3 THEEQUIPMENTScript.ITEM_TAP",
            "show EQS_INVGROUPS", Get, "show EQS_CONFIRM", "tap EQS_CONFIRM/OKBTN THEEQUIPMENTScript.GETFUNC", "wait 0.1", "show MAIN_CANVAS",
            EquipTab, Category(1), List }));
        Assert.DoesNotContain("Exception", output);
        Assert.Contains("アイテムが選択されていません。", output);
        // The chosen piece's name is read from the inspector, without its +50 and grade suffix.
        var name = Regex.Match(output, "EQS_ITEMN: (.+)\\+50\\[エピック\\]").Groups[1].Value;
        Assert.NotEqual("", name);
        Assert.Contains("EQS_CONFIRM/itemname: " + name + "+50[エピック]", output);
        Assert.Contains(name + "を獲得しました。", output);
        // The piece is listed in row 2 of category 1.
        Assert.Contains("EITEM2/ItemName: " + name + "+50", output);
        var piece = Equipment(play, 1)[1];
        // Fields 2 and 9: plus 50 and grade 3.
        Assert.Equal(new[] { "50", "3" }, new[] { piece[2], piece[9] });
        // The three option IDs sit at fields 3, 5 and 7, and each must be set.
        Assert.All(new[] { piece[3], piece[5], piece[7] }, op => Assert.NotEqual("0", op));
        // The item that opened the window was used up.
        Assert.Equal("0001,30;0006,30", play.Saved("C_INV_LIST_GL"));
    }

    [Fact]
    public void ComposingTwoWeaponsGivesOneMadeOfTheirParts()
    {
        const string Compose = "tap COMPOSEWND/COMPOSEBTN ComposeScript.CONFIRMWND_OPEN";
        var play = new Play();
        // Two box weapons, plus one gift needed to compose.
        using var server = Operator(play, Weapons(2), 0, "X1013,1;A");
        // Selection is tried with the equipped entry and with one weapon put in both slots. Then
        // the two box weapons are composed. Compose is tapped a third time after the gift has been
        // used.
        var output = play.Run(Taps(new[] { "wait 3" }, Calls(1), new[] { "tap COMPOSEOPENBTN ComposeScript.COMPOSE_OPEN", "show ikaiITEM_VALUE",
            "tap CMEITEM0/ItemSelectBtn1 ComposeScript.SELECTITEM", Compose, "tap CMEITEM1/ItemSelectBtn1 ComposeScript.SELECTITEM",
            "tap CMEITEM1/ItemSelectBtn2 ComposeScript.SELECTITEM", "tap CMEITEM2/ItemSelectBtn2 ComposeScript.SELECTITEM",
            "show COMPOSE_INVGROUPS", Compose, "tap COMPCONFIRM/OKBTN ComposeScript.COMPOSE_CONFIRMOK", "wait 2",
            "show COMPOSE_RESULT", Compose, "show MAIN_CANVAS/TTextAnim(Clone)" }));
        Assert.DoesNotContain("Exception", output);
        Assert.Contains("ikaiITEM_VALUE/Text: 1", output);
        Assert.Contains("装備中のものは選択できません。", output);
        Assert.Contains("既に装備1か2にセットされています。", output);
        Assert.Contains("異界の合成釜が足りません。", output);
        // The first option of each chosen weapon, read before composing.
        var one = Regex.Match(output, "CM_EQUIP1/CM_OP1: 効果1：(.+)").Groups[1].Value;
        var two = Regex.Match(output, "CM_EQUIP2/CM_OP1: 効果1：(.+)").Groups[1].Value;
        // The result's first option equals one of the two inputs.
        Assert.Contains(Regex.Match(output, "COMPOSE_RESULT/CMP_op1: 効果1：(.+)").Groups[1].Value, new[] { one, two });
        Assert.Contains("COMPOSE_RESULT/CMP_itemname: ", output);
        // The two pieces are gone and the result joined the starter sword.
        Assert.Equal(2, Equipment(play, 0).Count);
        // Composing used the only gifted item.
        Assert.Equal("", play.Saved("O_INV_LIST_GL"));
    }

    [Fact]
    public void MirrorCopiesAnEffectIntoAnotherSlot()
    {
        const string Confirm = "tap MIRRORWND/MIRRORBTN MirrorScript.MIRROR_CONFIRM";
        const string Slot = "tap MIRRORWND/MIRRORPGROUP/MIRROR_INVGROUPS/MR_EQUIP";
        const string Weapon = "tap MIRROR_ITEM1 MirrorScript.ITEM_TAP";
        var play = new Play();
        using var server = Operator(play, Weapons(1), 0, "X1007,10;A");
        // The weapon's first effect (the box gives one) into its second slot, once a try.
        var output = play.Run(Taps(new[] { "wait 3" }, Calls(1), new[] { "tap MIRROROPENBTN MirrorScript.MIRROR_OPEN", "show mirrorITEM_VALUE",
            Slot + "1/OPBTN1 MirrorScript.OP_SELECT", Weapon, Slot + "1/OPBTN1 MirrorScript.OP_SELECT", Slot + "2/OPBTN1 MirrorScript.OP_SELECT",
            Confirm, Slot + "2/OPBTN2 MirrorScript.OP_SELECT", Confirm, "show MIRROR_CONFIRM", "tap MIRROR_CONFIRM/CLOSEBTN MirrorScript.CLOSEWND" },
            Times(10, Weapon, Slot + "1/OPBTN1 MirrorScript.OP_SELECT", Slot + "2/OPBTN2 MirrorScript.OP_SELECT", Confirm,
                "tap MIRROR_CONFIRM/OKBTN MirrorScript.MIRROR_FUNC", "wait 0.1"), new[] { Confirm, "show MAIN_CANVAS", "show MIRROR_INVGROUPS" }));
        Assert.DoesNotContain("Exception", output);
        Assert.Contains("mirrorITEM_VALUE/Text: 10", output);
        Assert.Contains("装備が選択されていません", output);
        Assert.Contains("選択された効果枠が同じです。", output);
        // The base rate with no quartz.
        Assert.Contains("MIRROR_CONFIRM/kakuritsu: 成功率：20％", output);
        var effect = Regex.Match(output, "MIRROR_CONFIRM/setsumeiop1: 効果1：(.+)").Groups[1].Value;
        Assert.Contains("MIRROR_CONFIRM/setsumeiop2: 効果2：なし", output);
        // Each try uses a stone and fails or copies (the records count both).
        var tries = int.Parse(play.Saved("PL_MACS"));
        var copied = int.Parse(play.Saved("PL_MFCS"));
        Assert.True(copied > 0);
        Assert.Equal(tries - copied, Count(output, "効果の複製に失敗しました..."));
        // An empty list when all 10 stones were used. Otherwise the rest remain under the same
        // entry.
        Assert.Equal(tries == 10 ? "" : "1007," + (10 - tries), play.Saved("O_INV_LIST_GL"));
        Assert.Contains("MIRROR_RESULT/MR_op2: 効果2：" + effect, output);
        Assert.Contains("MR_EQUIP1/MR_OP2: 効果2：" + effect, output);
        Assert.Contains("ミラーストーンが不足しています。", output);
        var weapon = Equipment(play, 0)[1];
        // Option 2's ID and value (fields 5 and 6) now equal option 1's (fields 3 and 4).
        Assert.Equal(new[] { weapon[3], weapon[4] }, new[] { weapon[5], weapon[6] });
    }

    [Fact]
    public void MirrorQuartzRaisesTheRateUpToFive()
    {
        const string Slot = "tap MIRRORWND/MIRRORPGROUP/MIRROR_INVGROUPS/MR_EQUIP";
        var play = new Play();
        // One mirror stone and seven quartz. Quartz beyond five is not counted.
        using var server = Operator(play, Weapons(1), 0, "X1007,1;A", "X1043,7;A");
        var output = play.Run(Taps(new[] { "wait 3" }, Calls(2), new[] { "tap MIRROROPENBTN MirrorScript.MIRROR_OPEN",
            "tap MIRROR_ITEM1 MirrorScript.ITEM_TAP", Slot + "1/OPBTN1 MirrorScript.OP_SELECT", Slot + "2/OPBTN3 MirrorScript.OP_SELECT",
            "tap MIRRORWND/MIRRORBTN MirrorScript.MIRROR_CONFIRM", "show MIRROR_CONFIRM" }));
        Assert.DoesNotContain("Exception", output);
        // 20 % and 1 % a quartz, at most five.
        Assert.Contains("MIRROR_CONFIRM/kakuritsu: 成功率：25％", output);
        // OPBTN3 chose effect slot 3 as the target, so the second dialog line shows effect 3.
        Assert.Contains("MIRROR_CONFIRM/setsumeiop2: 効果3：なし", output);
    }
}

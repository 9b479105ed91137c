/*
 * Plays whole games through Play as lists of step strings (taps, waits, shows), then checks the
 * text the run printed and the values it left in the save through play.Saved. The constants and
 * helpers at the top build those step lists, so a renamed window path or handler changes it for
 * every test at once. Gifted and Calls bring items in through a Server and the phone shop, while
 * the other tests get items by buying boxes in the shop. Saved lists are checked by splitting
 * them: Equipment for the equipment list, plain string compares for the consumable list.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Text.RegularExpressions;
using Xunit;
using static Play;

/// <summary>J25–J30: the item window, using items, gacha boxes, selling, storage.</summary>
public class ItemTests
{
    static readonly string[] Entry = NameEntered(2);
    const string Shop = "tap SHOPWND/SHOPPANEL/";
    /// <summary>
    /// The buy button of the first entry in the shop's first list. Each tap buys one weapon box,
    /// which lands as the third consumable row after the save's 0001 and 0006 stacks, hence the
    /// Row("CITEM", 3) that follows it in the tests.
    /// </summary>
    const string WeaponBox = Shop + "ScrollView/Viewport/Content/SHOPCITEM0/BuyBTN ShopBuyScript.ITEMBUY";
    const string Use = "tap USEBTN ItemUseScript.itemuse";
    const string Ok = "tap GATYAWindow/g_okBTN GatyaWindowOK.OK";
    const string Sell = "tap SELLBTN ItemSellScript.itemsell";
    const string SellOk = "tap SELLWND ItemSellScript.SellOKFunc";
    const string EquipTab = "tap EQITEMBTN ITEMBTNClickScript.Wclick";
    /// <summary>
    /// Opens the item window and picks its CITEMBTN tab; the tests tap rows only after these two
    /// steps.
    /// </summary>
    static readonly string[] Items = { "tap ITEMWND GameObject.SetActive true", "tap CITEMBTN ITEMBTNClickScript.Wclick" };
    /// <summary>
    /// The gold of a fresh save: each sale or reward is added to it and compared with PL_GOLD, and
    /// OnlineTests shows the same figure as -1,000,000,120.
    /// </summary>
    const long StartGold = -1000000120;

    /// <summary>A new game whose player then calls the phone shop once for each gift (items "XIIII,COUNT;A").</summary>
    static Server Gifted(Play play, params string[] gifts)
    {
        // Entry runs first with no server, so the save gets a PL_ID. The server is built after
        // that because its gifts are keyed by that id, and later runs reach it through
        // play.Server. The caller owns the returned server and disposes it with using.
        play.Run(Entry);
        var server = new Server(Server.Gifts(play.Saved("PL_ID"), gifts));
        play.Server = server.Url;
        return server;
    }

    /// <summary>
    /// The Phone step and a one-second wait, n times; callers pass one call per gift, e.g. Calls(3)
    /// for three gifts.
    /// </summary>
    static string[] Calls(int n) => Times(n, Phone, "wait 1");

    /// <summary>
    /// E.g. Row("CITEM", 3) gives "tap CITEM3 InvSetTextScript.ShowDetailItem", selecting the third
    /// row of that list.
    /// </summary>
    static string Row(string list, int n) => $"tap {list}{n} InvSetTextScript.ShowDetailItem";

    /// <summary>The saved equipment of one category, each entry's fields: ID, category, plus, the
    /// three options and their values, rank, equipped, locked, box flag, re-count, awakening.</summary>
    static List<string[]> Equipment(Play play, int category) =>
        play.Saved("E_INV_LIST_GL").Split(':')[category].Split(';', StringSplitOptions.RemoveEmptyEntries).Select(e => e.Split(',')).ToList();

    /// <summary>
    /// Parses group 1 of the first match, allowing thousands separators and a sign, so "1,234"
    /// gives 1234; with no match the group is empty and long.Parse throws, failing the test.
    /// </summary>
    static long Number(string output, string pattern) =>
        long.Parse(Regex.Match(output, pattern).Groups[1].Value, NumberStyles.AllowThousands | NumberStyles.AllowLeadingSign);

    /// <summary>A new game that buys a weapon box n times in the orb shop, opens the item window and the boxes.</summary>
    static string[] WeaponsFromBoxes(int n) =>
        Taps(Entry, new[] { "tap SHOPWND GameObject.SetActive true" }, Times(n, WeaponBox), new[] { "tap SHOPWND GameObject.SetActive false" },
            Items, new[] { Row("CITEM", 3) }, Times(n, Use, Ok));

    /// <summary>
    /// Buys a weapon box and, from the TABBTN1 tab, a stone box, then opens both from row 3: once
    /// the first is used, the second moves up into that row. Each tab's panel and a row's details
    /// are then shown for the checks below.
    /// </summary>
    [Fact]
    public void TabsListEachKindAndShowTheirDetails()
    {
        // A weapon box, and from the shop's second tab a box of stones.
        var output = new Play().Run(Taps(Entry, new[] { "tap SHOPWND GameObject.SetActive true", WeaponBox,
            Shop + "TABBTN1 ShopBuyScript.TabChange", Shop + "ScrollView2/Viewport/Content/SHOPBITEM0/BuyBTN ShopBuyScript.ITEMBUY",
            "tap SHOPWND GameObject.SetActive false" }, Items, new[] { Row("CITEM", 3), Use, Ok, Row("CITEM", 3), Use, Ok,
            "tap CITEMBTN ITEMBTNClickScript.Wclick", "show ITEMWND/PANELGROUP/CITEMPANEL", Row("CITEM", 1), "show ITEMWND/PANELGROUP/INVGROUPS",
            EquipTab, "show ITEMWND/PANELGROUP/EQITEMPANEL", Row("EITEM", 2), "show ITEMWND/PANELGROUP/INVGROUPS",
            "tap OITEMBTN ITEMBTNClickScript.Wclick", "show ITEMWND/PANELGROUP/OITEMPANEL", Row("OITEM", 1), "show ITEMWND/PANELGROUP/INVGROUPS/ITEMN", "show NOWBAGSIZE",
            "tap CITEMBTN ITEMBTNClickScript.Wclick", Row("CITEM", 1), "show ITEMWND/PANELGROUP/INVGROUPS" }));
        Assert.DoesNotContain("Exception", output);
        Assert.Contains("CITEM1/ItemName: ミニポーション", output);
        // The save's 0006 stack of thirty, as the second row.
        Assert.Contains("CITEM2/CountValue: x 30", output);
        Assert.Contains("INVGROUPS/SETSUMEI: HPを100回復できる。", output);
        // The potion's price; the selling tests rely on the same 5 G each.
        Assert.Contains("INVGROUPS/URINE: 5 G", output);
        Assert.Contains("EITEM1/ItemName: [E] さびまくった剣", output);
        // The weapon from the box: its name, rank, stat, sell price and effects.
        var weapon = Regex.Match(output, "EITEM2/ItemName: (.+)").Groups[1].Value;
        Assert.Matches("INVGROUPS/ITEMN: " + Regex.Escape(weapon) + " \\[(ノーマル|レア)\\]", output);
        Assert.Matches("INVGROUPS/NOURYOKU: 攻撃力\\+[0-9]+", output);
        Assert.Matches("INVGROUPS/URINE: [1-9][0-9]* G", output);
        Assert.Matches("INVGROUPS/OP1: 効果1：.+", output);
        // The stones: the others tab lists them and their details name them.
        var other = Regex.Match(output, "OITEM1/ItemName: (.+)").Groups[1].Value;
        Assert.NotEqual("", other);
        Assert.Contains("INVGROUPS/ITEMN: " + other, output);
        // One stone stack in the others bag, read while its tab is open.
        Assert.Contains("NOWBAGSIZE: 1 / 60", output);
        // A consumable after the weapon: no effect lines.
        var potion = output.Substring(output.IndexOf("NOWBAGSIZE: "));
        Assert.Contains("INVGROUPS/ITEMN: ミニポーション", potion);
        Assert.DoesNotContain("INVGROUPS/OP", potion);
    }

    [Fact]
    public void PotionHealsElixirAndExpBoostRunSeedsGivePoints()
    {
        // Gifts two status seeds, the elixir and the EXP boost. The three calls fetch them, and
        // each comes up to row 3 in turn as the one before it is used up.
        var play = new Play();
        using var server = Gifted(play, "X0013,2;A", "X0012,1;A", "X0018,1;A");
        var output = play.Run(Taps(new[] { "wait 10" }, Calls(3), Items, new[] {
            // Two status seeds, spent on VIT (max HP +8) and INT (max TP +5).
            Row("CITEM", 3), Use, Use, "tap VITLabel/StatusPlusBTN StatusLvUpScript.UP", "tap INTLabel/StatusPlusBTN StatusLvUpScript.UP",
            "wait 2", "show HP_VALUE", "show TP_VALUE",
            // The potion, then the elixir that keeps TP full for 30 ticks, then the EXP boost.
            Row("CITEM", 1), Use, Row("CITEM", 3), Use, "wait 2", "show HP_VALUE", "show TP_VALUE",
            Row("CITEM", 3), Use, "wait 3", "show EXPMAG", Use }));
        Assert.DoesNotContain("Exception", output);
        // VIT's +8 lifts max HP to 416 while HP stays at 408; the potion's 100 then fills it only
        // up to the cap of 416.
        Assert.Contains("HP_VALUE: 408 / 416", output);
        // INT's +5 lifts max TP to 30 with TP still at 25, until the elixir fills it.
        Assert.Contains("TP_VALUE: 25 / 30", output);
        Assert.Contains("HP_VALUE: 416 / 416", output);
        Assert.Contains("TP_VALUE: 30 / 30", output);
        Assert.Matches("EXPMAG/Times:  29[0-9]秒", output);
        // The boost used up, its row is empty and the use button hidden.
        Assert.Contains("out of reach: USEBTN", output);
        // Only one potion is spent (30 to 29); the seeds, elixir and boost leave no stack behind.
        Assert.Equal("0001,29;0006,30", play.Saved("C_INV_LIST_GL"));
    }

    [Fact]
    public void BoxesShowTheirResultUntilClosed()
    {
        var play = new Play();
        // Buys the weapon box and the SHOPCITEM3 item, then opens them one at a time from row 3,
        // showing the result window before and after each Ok.
        var output = play.Run(Taps(Entry, new[] { "tap SHOPWND GameObject.SetActive true", WeaponBox,
            Shop + "ScrollView/Viewport/Content/SHOPCITEM3/BuyBTN ShopBuyScript.ITEMBUY", "tap SHOPWND GameObject.SetActive false" }, Items, new[] {
            Row("CITEM", 3), Use, "show GATYAWindow", Ok, "show GATYAWindow", Row("CITEM", 3), Use, "show GATYAWindow", Ok, "show GATYAWindow" }));
        Assert.DoesNotContain("Exception", output);
        // Two results, each shown until closed: the weapon with its unique effect and a rolled
        // option, then what the second box held.
        Assert.Equal(2, Regex.Matches(output, "GATYAWindow/g_itemname: ").Count);
        Assert.Matches("GATYAWindow/g_opori: 固有効果：", output);
        Assert.Matches("GATYAWindow/g_op1: 効果1：", output);
        Assert.DoesNotContain("g_op1: 効果1：なし", output);
        Assert.Matches("GATYAWindow/g_itemname: .+ x [0-9]+", output);
        // Entry 0 is the starter sword, so [1] is the box's weapon: field 3 is its first option
        // and field 12 its box flag.
        var weapon = Equipment(play, 0)[1];
        Assert.NotEqual("0", weapon[3]);
        Assert.Equal("1", weapon[12]);
        // Neither box ID is left in the consumable list, so both boxes were used up.
        Assert.DoesNotContain("0020", play.Saved("C_INV_LIST_GL"));
        Assert.DoesNotContain("0036", play.Saved("C_INV_LIST_GL"));
    }

    [Fact]
    public void SellingAddsTheValueAndRemovesTheItems()
    {
        var play = new Play();
        // Sells the potion with the count raised twice, from 1 to 3. Then it sells the box weapon
        // at count 1 and taps Sell once more on the emptied row.
        var output = play.Run(Taps(WeaponsFromBoxes(1), new[] {
            Row("CITEM", 1), Sell, "tap SELLWND ItemSellScript.itemsell_plus", "tap SELLWND ItemSellScript.itemsell_plus", "show SELLWND", SellOk,
            EquipTab, Row("EITEM", 2), Sell, "show SELLWND", SellOk, "show ITEMWND/PANELGROUP/EQITEMPANEL", Sell }));
        Assert.DoesNotContain("Exception", output);
        Assert.Contains("SELLWND/SellItemCountValue: 3", output);
        // Three potions at 5 G each: 15.
        Assert.Contains("SELLWND/SellValue: 15", output);
        // The potion sale showed a count of 3, so the first SellValue after a count of 1 is the
        // weapon's price.
        var weapon = Number(output, "SellItemCountValue: 1\\s+SELLWND/SellValue: ([0-9]+)");
        Assert.True(weapon > 0);
        // Both sales add to the start: StartGold + 15 + the weapon's price.
        Assert.Equal((StartGold + 15 + weapon).ToString(), play.Saved("PL_GOLD"));
        // Thirty potions minus the three sold.
        Assert.Equal("0001,27;0006,30", play.Saved("C_INV_LIST_GL"));
        Assert.Single(Equipment(play, 0));
        // Nothing after the last sale value lists a second equipment row.
        Assert.DoesNotContain("EITEM2/ItemName", output.Substring(output.LastIndexOf("SellValue")));
        // Its row is empty now: the sell button is hidden.
        Assert.Contains("out of reach: SELLBTN", output);
    }

    [Fact]
    public void SellAllSparesLockedAndEquipped()
    {
        var play = new Play();
        // Four weapons, the equipped starter and three from boxes. EITEM2, the first box weapon,
        // is locked before selling all.
        var output = play.Run(Taps(WeaponsFromBoxes(3), new[] { EquipTab, Row("EITEM", 2), "tap LockTrigger EQLockScript.LTrigger",
            "tap ALLSELLBTN AllSellBtnScript.ASellShowWindow", "wait 1", "show AllSellWindow",
            "tap AllSellWindow AllSellBtnScript.AllSellFunc", "show ITEMWND/PANELGROUP/EQITEMPANEL" }));
        Assert.DoesNotContain("Exception", output);
        // The gold total from the confirmation window, commas allowed; sz07's figure must match
        // the saved PL_LEGACY.
        var gold = Number(output, "AllSellWindow/sz06/szt: ([0-9,]+)");
        Assert.True(gold > 0);
        Assert.Equal((StartGold + gold).ToString(), play.Saved("PL_GOLD"));
        Assert.Equal(Number(output, "AllSellWindow/sz07/szt: ([0-9]+)").ToString(), play.Saved("PL_LEGACY"));
        // Of the four weapons the equipped one and the locked one are left; the armour stays.
        var weapons = Equipment(play, 0);
        Assert.Equal(2, weapons.Count);
        // Entry 0 must be the equipped one (field 10) and entry 1 the locked one (field 11).
        Assert.Equal("1", weapons[0][10]);
        Assert.Equal("1", weapons[1][11]);
        Assert.Single(Equipment(play, 1));
    }

    [Fact]
    public void StorageKeepsEquipmentAcrossAStartAndGivesItBack()
    {
        var play = new Play();
        // Deposits AREITEM1, the box weapon, then tries AREITEM0, the equipped starter, which is
        // refused with the message checked below.
        var output = play.Run(Taps(WeaponsFromBoxes(1), new[] { "tap ITEMWND GameObject.SetActive false",
            "tap SOUKOBTN ArcSetScript.ARPREFOPEN", "tap ARCONFWND/AZUKERU ArcSetScript.ARC_FUNC", "show ARCHIVEWND",
            "tap AREITEM1 ARCScript.SELECT_FUNC", "show ARCHIVEWND/ARPANELGROUP/ARC_INVGROUPS", "tap AzukeruBTN ArcSetScript.ARC_PUSH",
            "tap AREITEM0 ARCScript.SELECT_FUNC", "tap AzukeruBTN ArcSetScript.ARC_PUSH", "wait 0.1", "show MAIN_CANVAS", "show AR_NOWBAGSIZE2",
            "tap AzukeruBTN ArcSetScript.ARCWNDCLOSE", "tap ARCONFWND/CLOSE ArcSetScript.SOUKOCLOSE" }));
        Assert.DoesNotContain("Exception", output);
        Assert.Contains("AREITEM0/ItemName: [E] さびまくった剣", output);
        Assert.Matches("ARC_INVGROUPS/AR_OP1: 効果1：", output);
        Assert.Contains("装備を預けました。", output);
        Assert.Contains("装備中のものは預けられません。", output);
        // One stored weapon out of 40 places.
        Assert.Contains("AR_NOWBAGSIZE2: 1 / 40", output);
        Assert.Single(Equipment(play, 0));
        // A second start: the stored weapon is still there and comes back to the bag.
        output = play.Run("wait 10", "tap SOUKOBTN ArcSetScript.ARPREFOPEN", "tap ARCONFWND/HIKIDASU ArcSetScript.ARC_FUNC",
            "tap ARCHIVEWND/ARPANELGROUP/ARTAB1 ARCScript.EQCHANGE", "show AR_NOWBAGSIZE2",
            "tap ARCHIVEWND/ARPANELGROUP/ARTAB0 ARCScript.EQCHANGE", "show AR_NOWBAGSIZE2", "tap AREITEM0 ARCScript.SELECT_FUNC",
            "tap HikidasuBTN ArcSetScript.ARC_POP", "wait 0.1", "show MAIN_CANVAS", "show AR_NOWBAGSIZE2", "show AR_NOWBAGSIZE");
        Assert.DoesNotContain("Exception", output);
        // After the withdrawal, storage is empty again.
        Assert.Contains("AR_NOWBAGSIZE2: 0 / 40", output);
        Assert.Contains("装備を引き出しました。", output);
        // The bag holds the starter and the returned weapon: 2 of 10.
        Assert.Contains("AR_NOWBAGSIZE: 2 / 10", output);
        Assert.Equal(2, Equipment(play, 0).Count);
    }

    [Fact]
    public void WeaponBoxGivesGrantableOptionsUntilTheBagIsFull()
    {
        var play = new Play();
        // Ten boxes bought and ten Use and Ok pairs; the tenth use meets a full bag.
        var output = play.Run(Taps(WeaponsFromBoxes(10), new[] { "show MAIN_CANVAS" }));
        Assert.DoesNotContain("Exception", output);
        // The bag holds ten weapons: the starter and nine from boxes; the tenth box is refused and
        // kept (with any the shop's lottery added).
        Assert.Contains("カバン[武器]に空きがありません。", output);
        // The two starting stacks are untouched, and the refused box (0020) remains with a count
        // of at least one.
        Assert.Matches("^0001,30;0006,30;0020,[1-9][0-9]*$", play.Saved("C_INV_LIST_GL"));
        // Skips the starter; the nine box weapons follow it.
        var boxed = Equipment(play, 0).Skip(1).ToList();
        Assert.Equal(9, boxed.Count);
        // Option IDs that field 3 must never hold.
        var notGranted = new[] { 0, 11, 14, 15, 27, 28, 30, 33, 43, 44, 45, 46, 47, 53, 54, 55, 56, 57, 58, 59 };
        foreach (var e in boxed)
        {
            Assert.DoesNotContain(int.Parse(e[3]), notGranted);
            Assert.True(int.Parse(e[4]) >= 1);
            // Plus (field 2) from 0 to 5, and rank (field 9) 0 or 1.
            Assert.InRange(int.Parse(e[2]), 0, 5);
            Assert.InRange(int.Parse(e[9]), 0, 1);
            // Fields 5 to 8, the second and third options and their values, stay empty.
            Assert.Equal(new[] { "0", "0", "0", "0" }, e[5..9]);
            // Fields 10 to 12: not equipped, not locked, box flag set.
            Assert.Equal(new[] { "0", "0", "1" }, e[10..13]);
        }
    }

    [Fact]
    public void TicketDrawnFromABoxUsesUpTheBoxAndOpensLockedEquipment()
    {
        var play = new Play();
        using var server = Gifted(play, "X0028,400;A");
        // Opens the 400 gifted boxes one by one from row 3, showing each result name before Ok,
        // then taps Use once more.
        var output = play.Run(Taps(new[] { "wait 10" }, Calls(1), Items, new[] { Row("CITEM", 3) },
            Times(400, Use, "show GATYAWindow/g_itemname", Ok), new[] { Row("CITEM", 3), Use, "show MAIN_CANVAS" }));
        Assert.DoesNotContain("Exception", output);
        Assert.Contains("g_itemname: 天の宝箱[", output);
        // The box, not the first potion, is used up on the draw that gives a ticket.
        Assert.Matches("^0001,30;0006,30(;00(3[7-9]|4[0-2]),[0-9]+)*$", play.Saved("C_INV_LIST_GL"));
        Assert.Matches("IWindowsSHOW\\(Clone\\)/iDetail: \\[.\\]を入手しました。", output);
        // Field 11 is set on at least one item across categories 0 to 5.
        Assert.Contains(Enumerable.Range(0, 6).SelectMany(c => Equipment(play, c)), e => e[11] == "1");
    }

    [Fact]
    public void GoldTicketBookAndSkillSeedGiveTheirRewards()
    {
        var play = new Play();
        using var server = Gifted(play, "X0015,1;A", "X7014,1;A", "X0014,1;A");
        // Three single gifts, each used from row 3 as the one before it is used up.
        var output = play.Run(Taps(new[] { "wait 10" }, Calls(3), Items, new[] {
            Row("CITEM", 3), Use, Row("CITEM", 3), Use, Row("CITEM", 3), Use, "show MAIN_CANVAS", "wait 1", "show GoldValue", "show PlayerName" }));
        Assert.DoesNotContain("Exception", output);
        var gold = Number(output, "([0-9]+)Gを獲得しました。");
        // The reward is read from its message and must lie between 5,000,000 and 49,999,999.
        Assert.InRange(gold, 5000000, 49999999);
        // ToString("N0") uses the current culture's separators; with gold 5,000,000 the expected
        // text is "GoldValue: -995,000,120".
        Assert.Contains("GoldValue: " + (StartGold + gold).ToString("N0"), output);
        // The book's EXP is the next level's requirement, so the player goes up a level.
        Assert.Matches("経験値を[1-9][0-9]*獲得しました。", output);
        Assert.Contains("PlayerName: Hero　 < Lv.2 >", output);
        Assert.Equal("1", play.Saved("PL_SKILLSEED"));
        // All three were used, leaving just the two starting stacks.
        Assert.Equal("0001,30;0006,30", play.Saved("C_INV_LIST_GL"));
    }

    [Fact]
    public void SellCountWrapsAroundTheStack()
    {
        var play = new Play();
        // Sells CITEM2, the stack of 30. Minus from 1 wraps to 30 (150 G, 5 each), plus from 30
        // wraps back to 1, minus again gives 30, and all 30 are sold.
        var output = play.Run(Taps(Entry, Items, new[] { Row("CITEM", 2), Sell,
            "tap SELLWND ItemSellScript.itemsell_minus", "show SELLWND/SellValue", "tap SELLWND ItemSellScript.itemsell_plus", "show SELLWND/SellItemCountValue",
            "tap SELLWND ItemSellScript.itemsell_minus", SellOk, "show ITEMWND/PANELGROUP/CITEMPANEL", "show NOWBAGSIZE" }));
        Assert.DoesNotContain("Exception", output);
        Assert.Contains("SELLWND/SellValue: 150", output);
        Assert.Contains("SELLWND/SellItemCountValue: 1", output);
        // The sold stack's row is gone, leaving one row in the bag.
        Assert.DoesNotContain("CITEM2/ItemName", output);
        Assert.Contains("NOWBAGSIZE: 1 / 60", output);
        Assert.Equal((StartGold + 150).ToString(), play.Saved("PL_GOLD"));
        Assert.Equal("0001,30", play.Saved("C_INV_LIST_GL"));
    }
}

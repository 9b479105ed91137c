/*
 * Drives the town side of the game through scripted runs and checks what each run prints and
 * saves. Most tests build one Play, start a new game through New, write the values a longer game
 * would have through Saved, then start again through Again, so a single Play carries its saved
 * values from one Run to the next. Run takes tap, show and wait commands and returns the printed
 * text, which the asserts search for. Lines counts printed lines for things that must appear
 * exactly once or a set number of times. Go and BuildMachine assemble tap sequences that recur,
 * and Today gives the day number that the daily checks compare against.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text.RegularExpressions;
using Xunit;

/// <summary>J48–J53, J62–J69: floors, facilities, the material tree, juice, the boat, the gate,
/// generations, slates, the hole, login coins, tips and windows, the one-time notices.</summary>
public class TownTests
{
    /// <summary>
    /// Kaichiku is the path prefix shared by both renovation tabs. Machine adds the second tab's
    /// item row to it, so Machine + "0" or Machine + "1" addresses one machine's row.
    /// </summary>
    const string Kaichiku = "KAICHIKUWND/RENOGROUP/RENOPANEL/";
    const string Machine = Kaichiku + "ScrollView2/Viewport/Content/RENOITEMB";
    /// <summary>
    /// Juice, Slates and Coins each end at an item-row prefix. Callers append the row index, so
    /// Juice + "0" is the first juice row and Slates + "1" is the second slate.
    /// </summary>
    const string Juice = "FLUITSWND/FLPANEL/ScrollView/Viewport/Content/FLITEMA";
    const string Slates = "SLATEMANAGEWND/SLATEUSEGROUP/SLATEU_PANEL/ScrollView/Viewport/Content/SLATEU_ITEM";
    const string Coins = "TRADEWND2/TRADEPANEL/ScrollView4/Viewport/Content/CTITEM";

    /// <summary>A new game, the name entered, then the taps.</summary>
    static string[] New(params string[] taps) =>
        Play.NameEntered(1).Concat(taps).ToArray();

    /// <summary>A second start (the save of a longer game), then the taps.</summary>
    static string[] Again(params string[] taps) => new[] { "wait 10" }.Concat(taps).ToArray();

    /// <summary>
    /// Builds the floor-change tap for the GO button under the panel that is on screen.
    /// Go("FIELDBTN", "2F") gives "tap FIELDBTN/GO2F FChangeBtnScript.fchangefunc". The from panel
    /// has to be the one currently shown, which is why the tests go back through FIELDBTN2F, B1F or
    /// OTHERBTN before the next Go from FIELDBTN.
    /// </summary>
    static string Go(string from, string floor) => $"tap {from}/GO{floor} FChangeBtnScript.fchangefunc";

    /// <summary>Machine n (0 the material changer, 1 the juicer) one level up from the renovation menu.</summary>
    static string[] BuildMachine(int n) => new[] { "tap FIELDBTN2F/O_TAB02 OssanScript.KAICHIKU_MENU", $"tap {Kaichiku}K_MENUBTN02 KaichikuScript.TABCHANGE",
        $"tap {Machine}{n}/BuyBTN KaichikuScript.LVUP", "tap KAICHIKUWND/CLOSEBTN OssanScript.KAICHIKUCLOSE" };

    /// <summary>What a longer game would have saved: each value with the encoded copy the game
    /// reads instead of the plain one.</summary>
    static void Saved(Play play, params (string key, string value)[] values)
    {
        // Maps a plain key to the key of its encoded copy. A key that is not listed here is
        // written plain only. VCASTS and VCASTS2 map to themselves, so the encoded write replaces
        // the plain one and those two keys end up holding only the encoded value; that is why the
        // daily test decodes them.
        var twins = new Dictionary<string, string>
        {
            ["PL_LV"] = "PMAGS", ["PL_GOLD"] = "PDMAGS", ["PL_LEGACY"] = "GENERATEV", ["C_INV_LIST_GL"] = "CIMAGS", ["O_INV_LIST_GL"] = "OIMAGS",
            ["PL_GRASS"] = "PL_GRASS_A", ["PL_WOOD"] = "PL_WOOD_A", ["PL_CLOTH"] = "PL_CLOTH_A", ["PL_IRON"] = "PL_IRON_A",
            ["PL_STONE"] = "PL_STONE_A", ["PL_SOUL"] = "PL_SOUL_A", ["VCASTS"] = "VCASTS", ["VCASTS2"] = "VCASTS2",
        };
        // Change edits the Play's saved values between runs, and the next Run, usually through
        // Again, starts from what it wrote.
        play.Change(prefs =>
        {
            foreach (var (key, value) in values)
            {
                prefs[key] = value;
                // The plain value is written before its twin, so for a key that maps to itself the
                // encoded value is the one that stays.
                if (twins.TryGetValue(key, out var twin)) prefs[twin] = EncryptScript.EncStr(value);
            }
        });
    }

    /// <summary>
    /// Gives all six material keys the same count: Materials(100) yields ("PL_GRASS", "100")
    /// through ("PL_SOUL", "100"). Every one of them has a twin, so Saved also writes the encoded
    /// copies.
    /// </summary>
    static (string, string)[] Materials(int each) =>
        new[] { "PL_GRASS", "PL_WOOD", "PL_CLOTH", "PL_IRON", "PL_STONE", "PL_SOUL" }.Select(k => (k, each.ToString())).ToArray();

    /// <summary>
    /// Counts lines, not occurrences, so a line holding the text twice counts once. A show whose
    /// target is closed prints nothing, which lets a count of 1 prove that a window opened and was
    /// later gone.
    /// </summary>
    static int Lines(string output, string text) => output.Split('\n').Count(l => l.Contains(text));

    /// <summary>The day number the game compares for its daily things (TimeManageScript.Hinichi).</summary>
    static int Today => (int)(DateTime.Now.Ticks / TimeSpan.TicksPerDay);

    [Fact]
    public void EachFloorOpensItsFacilities()
    {
        // Each Go starts from the panel the previous one opened. The 3FBTN tap comes before 3F is
        // built, so the run records it as out of reach and FIELDBTN3F never prints.
        var output = new Play().Run(New(Go("FIELDBTN", "2F"), "show FIELDBTN", "show FIELDBTN2F", Go("FIELDBTN2F", "1F"),
            Go("FIELDBTN", "B1F"), "wait 0.1", "show B1F", Go("B1F", "1F"), Go("FIELDBTN", "OTHER"), "show OTHERBTN", Go("OTHERBTN", "1F"),
            Go("FIELDBTN", "OTHER2"), "show OTHERBTN2", Go("OTHERBTN2", "1F"), Go("FIELDBTN", "OTHER4"), "show OTHERBTN4",
            Go("FIELDBTN", "2F"), "tap FIELDBTN2F/3FBTN FChangeBtnScript.fchangefunc", "wait 0.1", "show BaseOBJ", Go("FIELDBTN2F", "1F"), "wait 0.1",
            "show FIELDBTN", "show BaseOBJ"));
        Assert.DoesNotContain("Exception", output);
        // 2F: the renovation and extension, no way to 3F before it is built; 1F's buttons are off there.
        Assert.Contains("FIELDBTN2F/O_TAB02/Text: 改築", output);
        Assert.Contains("FIELDBTN2F/O_TAB03/Text: 増築", output);
        // While 3F is unbuilt its button prints no text line at all, even when FIELDBTN2F is
        // shown.
        Assert.DoesNotContain("3FBTN/Text", output);
        Assert.Equal(1, Lines(output, "FIELDBTN/GO2F/Text: 2F"));
        Assert.Contains("B1F/MTREEBTN/Text: 素材の樹", output);
        Assert.Contains("B1F/AnaBTN/Text: 床", output);
        Assert.DoesNotContain("AnaBTN2", output);
        Assert.Contains("OTHERBTN/MONBANOBJ/Text: 門番", output);
        Assert.DoesNotContain("MUGENOBJ", output);
        Assert.Contains("OTHERBTN2/HUNEOBJ/Text: 船", output);
        Assert.Contains("OTHERBTN4/SEKIBANOBJ/Text: 石板", output);
        // 3F is out of reach before it is built; each floor's map replaces the last.
        Assert.Contains("out of reach: FIELDBTN2F/3FBTN", output);
        Assert.DoesNotContain("FIELDBTN3F", output);
        Assert.Equal(3, Lines(output, "BaseOBJ/BaseOBJSon/B1F/"));
    }

    [Fact]
    public void FacilitiesAndMachinesTakeGoldAndParts()
    {
        var play = new Play();
        // A new game has too little gold for either purchase, so both taps print a refusal. The
        // machine row still reads LV.0, with its price of 10 parts and 100億G.
        var refused = play.Run(New("tap FIELDBTN2F/O_TAB02 OssanScript.KAICHIKU_MENU",
            $"tap {Kaichiku}ScrollView1/Viewport/Content/RENOITEMA0/BuyBTN KaichikuScript.LVUP", "show TTextAnim(Clone)",
            $"tap {Kaichiku}K_MENUBTN02 KaichikuScript.TABCHANGE", $"tap {Machine}0/BuyBTN KaichikuScript.LVUP", "show KAICHIKUWND", "show TTextAnim(Clone)"));
        Assert.DoesNotContain("Exception", refused);
        Assert.Contains("TTextAnim(Clone)/Text: ゴールドが足りません。", refused);
        Assert.Contains("RENOITEMB0/RENOItemLV: LV.0", refused);
        Assert.Contains("RENOITEMB0/BuyBTN/Values1: 10個", refused);
        Assert.Contains("RENOITEMB0/BuyBTN/Values2: 100億G", refused);
        Assert.Contains("TTextAnim(Clone)/Text: ゴールドもしくは部品が不足しています。", refused);
        // With 12 billion gold and ten parts: the foreign merchant (1 billion), then the material changer.
        Saved(play, ("PL_GOLD", "12000000000"), ("O_INV_LIST_GL", "1029,10"));
        // Trace: 12,000,000,000 minus 1,000,000,000 for the merchant minus 10,000,000,000 for the
        // machine leaves 1,000,000,000, and all ten 1029 are spent. The second merchant tap hits
        // the cover. The second machine tap, now at LV.1, meets a price of 25 parts and 200億G and
        // buys nothing.
        var output = play.Run(Again("tap FIELDBTN2F/O_TAB02 OssanScript.KAICHIKU_MENU",
            $"tap {Kaichiku}ScrollView1/Viewport/Content/RENOITEMA0/BuyBTN KaichikuScript.LVUP",
            $"tap {Kaichiku}ScrollView1/Viewport/Content/RENOITEMA0/BuyBTN KaichikuScript.LVUP", "show TTextAnim(Clone)",
            $"tap {Kaichiku}K_MENUBTN02 KaichikuScript.TABCHANGE", $"tap {Machine}0/BuyBTN KaichikuScript.LVUP", "show KAICHIKUWND",
            "show IWindowsSHOW(Clone)", $"tap {Machine}0/BuyBTN KaichikuScript.LVUP", "tap KAICHIKUWND/CLOSEBTN OssanScript.KAICHIKUCLOSE",
            "tap FIELDBTN2F/3FBTN FChangeBtnScript.fchangefunc", "wait 1", "show FIELDBTN3F", "show GoldValue", "show KAICHIKUWND"));
        Assert.DoesNotContain("Exception", output);
        // The merchant's level is the highest: its button's cover is shown.
        Assert.Contains("out of reach: " + Kaichiku + "ScrollView1/Viewport/Content/RENOITEMA0/BuyBTN", output);
        Assert.Contains("IWindowsSHOW(Clone)/iDetail: 機械を3Fに設置しました。", output);
        Assert.Contains("RENOITEMB0/RENOItemLV: LV.1", output);
        Assert.Contains("RENOITEMB0/BuyBTN/Values1: 25個", output);
        Assert.Contains("RENOITEMB0/BuyBTN/Values2: 200億G", output);
        Assert.Contains("FIELDBTN3F/RENOOBJ_A1/Text: 異国の商人", output);
        Assert.Contains("FIELDBTN3F/RENOOBJ_B1/Text: 素材変換機", output);
        Assert.DoesNotContain("RENOOBJ_B2", output);
        // GoldValue prints with thousands separators, while the saved PL_GOLD is the bare digits.
        Assert.Contains("GoldValue: 1,000,000,000", output);
        Assert.Equal("1000000000", play.Saved("PL_GOLD"));
        Assert.DoesNotContain("1029", play.Saved("O_INV_LIST_GL"));
    }

    [Fact]
    public void ThirdFloorIsBuiltForItsPrice()
    {
        var play = new Play();
        // With a new game's gold the extension is refused, so PL_BSVER never becomes "1".
        var refused = play.Run(New("tap FIELDBTN2F/O_TAB03 OssanScript.ZOUCHIKU", "tap ZOUCHIKUWND/OKBTN OssanScript.ZOUCHIKUOK",
            "wait 0.1", "show TTextAnim(Clone)", "show ZOUCHIKUWND", "tap ZOUCHIKUWND/CLOSEBTN OssanScript.ZOUCHIKUDESTROY"));
        Assert.Contains("TTextAnim(Clone)/Text: ゴールドが不足しています。", refused);
        Assert.NotEqual("1", play.Saved("PL_BSVER"));
        // 10 billion is exactly the extension's price, which is why GoldValue reads 0 after it is
        // built.
        Saved(play, ("PL_GOLD", "10000000000"));
        var output = play.Run(Again(Go("FIELDBTN", "2F"), "tap FIELDBTN2F/O_TAB03 OssanScript.ZOUCHIKU", "tap ZOUCHIKUWND/OKBTN OssanScript.ZOUCHIKUOK",
            "wait 1", "show FIELDBTN2F", "show IWindowsSHOW(Clone)", "show GoldValue", "show ZOUCHIKUWND"));
        Assert.DoesNotContain("Exception", output);
        Assert.Contains("IWindowsSHOW(Clone)/iDetail: 3Fを増築しました。", output);
        Assert.Contains("FIELDBTN2F/3FBTN/Text: 3F", output);
        Assert.DoesNotContain("O_TAB03", output);
        Assert.DoesNotContain("ZOUCHIKUWND", output);
        Assert.Contains("GoldValue: 0", output);
        Assert.Equal("1", play.Saved("PL_BSVER"));
        // Built once: at the next start 2F offers no second extension, whatever the gold.
        Saved(play, ("PL_GOLD", "10000000000"));
        output = play.Run(Again(Go("FIELDBTN", "2F"), "tap FIELDBTN2F/O_TAB03 OssanScript.ZOUCHIKU", "show FIELDBTN2F", "show GoldValue"));
        Assert.Contains("out of reach: FIELDBTN2F/O_TAB03", output);
        Assert.Contains("FIELDBTN2F/3FBTN/Text: 3F", output);
        Assert.Contains("GoldValue: 10,000,000,000", output);
    }

    [Fact]
    public void MaterialMachineConvertsMaterials()
    {
        var play = new Play();
        play.Run(New());
        // 100 of each material, plus the 10 billion gold and the ten 1029 that BuildMachine(0)
        // spends.
        Saved(play, Materials(100).Append(("PL_GOLD", "10000000000")).Append(("O_INV_LIST_GL", "1029,10")).ToArray());
        // The first CHANGE1 uses the starting pair and is refused as the same material. R_P moves
        // the target on. CHANGE10 then spends all 100 of material 0 for 10 of material 1 (100 / 10
        // at level 1, so 100 + 10 = 110). The last CHANGE1 finds none of material 0 left.
        var output = play.Run(Again(BuildMachine(0).Concat(new[] { "tap FIELDBTN2F/3FBTN FChangeBtnScript.fchangefunc",
            "tap FIELDBTN3F/RENOOBJ_B1 RenoScript.WND_OPEN", "show MATCHANGEWND", "tap MATCHANGEWND/CHANGE1 MatChangeScript.CHANGEMAT",
            "show TTextAnim(Clone)", "tap MATCHANGEWND/RECPLUS MatChangeScript.R_P", "tap MATCHANGEWND/CHANGE10 MatChangeScript.CHANGEMAT",
            "tap MATCHANGEWND/CHANGE1 MatChangeScript.CHANGEMAT", "wait 0.5", "show MAINMAT", "show TTextAnim(Clone)",
            "tap MATCHANGEWND/CLOSEBTN MatChangeScript.WINDOW_CLOSE", "wait 0.1", "show MATCHANGEWND" }).ToArray()));
        Assert.DoesNotContain("Exception", output);
        // Level 1 of the machine takes 10 of a material for 1 of another (11 minus the level).
        Assert.Equal(1, Lines(output, "MATCHANGEWND/CountText: 10個を"));
        Assert.Contains("TTextAnim(Clone)/Text: 交換する素材が同じです。", output);
        Assert.Contains("MAINMAT/MMat00/Text: 0", output);
        Assert.Contains("MAINMAT/MMat01/Text: 110", output);
        Assert.Contains("MAINMAT/MMat02/Text: 100", output);
        Assert.Contains("TTextAnim(Clone)/Text: 素材が不足しています。", output);
    }

    [Fact]
    public void TreeLevelsUpAndTradesItsPointsForMaterials()
    {
        var play = new Play();
        play.Run(New());
        // 1500 stones and a full 300 of 300 points. PL_LEGACY also gets its GENERATEV twin.
        Saved(play, ("PL_LEGACY", "1500"), ("PL_MATERIAL_POINT", "300"));
        // The first level-up costs 1000 stones (1500 → 500). The second meets a cost above 500 and
        // is refused. The exchange at Lv.2 gives 300 × 2 = 600 of each material and empties the
        // points, so the second exchange finds no energy.
        var output = play.Run(Again(Go("FIELDBTN", "B1F"), "tap B1F/MTREEBTN MaterialTreeScript.TreeClick", "show MTreeWindow",
            "tap MTreeWindow/LVUPBTN MaterialTreeScript.MTPLvUp", "show MTreeWindow", "tap MTreeWindow/LVUPBTN MaterialTreeScript.MTPLvUp",
            "tap MTreeWindow/EXCHANGEBTN MaterialTreeScript.POINT_EXCHANGE", "wait 1", "show ETCWINDOW(Clone)", "show MTreeWindow/MTPOINT", "show MAINMAT",
            "tap ETCWINDOW(Clone)/OKBTN ETCWindowsScript.OKFUnc", "tap MTreeWindow/EXCHANGEBTN MaterialTreeScript.POINT_EXCHANGE",
            "tap MTreeWindow/CLOSEBTN MaterialTreeScript.WindowClose", "wait 0.1", "show ETCWINDOW(Clone)", "show MTreeWindow", "show TTextAnim(Clone)"));
        Assert.DoesNotContain("Exception", output);
        Assert.Contains("MTreeWindow/MTLV: Lv.1", output);
        Assert.Contains("MTreeWindow/MTPOINT: 300 / 300", output);
        Assert.Contains("MTreeWindow/MTGET: 300個", output);
        Assert.Contains("MTreeWindow/MTCOST: 1000", output);
        Assert.Contains("MTreeWindow/MTLV: Lv.2", output);
        Assert.Contains("MTreeWindow/MTGET: 600個", output);
        Assert.Contains("TTextAnim(Clone)/Text: 素材の樹レベルアップ！", output);
        Assert.Contains("TTextAnim(Clone)/Text: レガシーストーンが足りません。", output);
        // ETCWINDOW is closed with OKBTN before the second exchange, and that exchange is refused,
        // so the result line appears once.
        Assert.Equal(1, Lines(output, "ETCWINDOW(Clone)/iDetail: 草・木・布・鉄・石・魂を 600個獲得しました！"));
        Assert.Contains("MTreeWindow/MTPOINT: 0 / 300", output);
        Assert.Contains("MAINMAT/MMat05/Text: 600", output);
        Assert.Contains("TTextAnim(Clone)/Text: エネルギーが足りません。", output);
        // MTreeWindow is shown twice while open. The last show comes after WindowClose and prints
        // nothing.
        Assert.Equal(2, Lines(output, "MTreeWindow/MTLV"));
        // The level, the stones, the materials and the spent points stay so after a restart.
        Assert.Equal("2", play.Saved("PL_TIMEBER"));
        Assert.Equal("500", play.Saved("PL_LEGACY"));
        Assert.Equal("600", play.Saved("PL_GRASS"));
        Assert.Equal("0", play.Saved("PL_MATERIAL_POINT"));
    }

    [Fact]
    public void JuiceIsMadeFromFruitAndPotions()
    {
        var play = new Play();
        play.Run(New());
        // Each list is "item,count" pairs joined by ";". The 30 of 1029 and the 5 billion gold pay
        // for BuildMachine(1).
        Saved(play, ("PL_GOLD", "5000000000"), ("O_INV_LIST_GL", "1029,30"), ("C_INV_LIST_GL", "0001,30;0002,5;7000,20;7001,20"));
        var output = play.Run(Again(BuildMachine(1).Concat(new[] { "tap FIELDBTN2F/3FBTN FChangeBtnScript.fchangefunc",
            "tap FIELDBTN3F/RENOOBJ_B2 RenoScript.WND_OPEN", $"tap {Juice}1/BuyBTN FLUITSScript.CHANGE_ITEM", "show TTextAnim(Clone)",
            $"tap {Juice}0/BuyBTN FLUITSScript.CHANGE_ITEM", $"tap {Juice}0/BuyBTN FLUITSScript.CHANGE_ITEM", "wait 0.1", "show TTextAnim(Clone)",
            "tap FLUITSWND/CLOSEBTN TipsWindowScript.WINDOW_CLOSE", "wait 0.1", "show FLUITSWND" }).ToArray()));
        Assert.DoesNotContain("Exception", output);
        // The juicer at level 1 makes only grape juice: 5 mini potions and 20 grapes.
        Assert.Contains("TTextAnim(Clone)/Text: ジューサーのレベルが不足しています。", output);
        Assert.Contains("TTextAnim(Clone)/Text: 材料が不足しています。", output);
        // Trace: FLITEMA0 takes 5 of 0001 (30 → 25) and all 20 of 7000, which then drops out of
        // the list, and adds one 7006. The second tap finds no 7000 and is refused. 0002 and 7001
        // are left untouched.
        Assert.Equal("0001,25;0002,5;7001,20;7006,1", play.Saved("C_INV_LIST_GL"));
    }

    [Fact]
    public void BoatGoesToAnIslandAndItsStage()
    {
        var play = new Play();
        play.Run(New());
        // 400 million gold. ISLAND2 is refused. ISLAND1 costs 300 million (400,000,000 →
        // 100,000,000).
        Saved(play, ("PL_GOLD", "400000000"));
        var output = play.Run(Again(Go("FIELDBTN", "OTHER2"), "tap OTHERBTN2/HUNEOBJ HuneScript.MenuOPEN", "tap HUNEWND/ISLAND2 HuneScript.SelectBtn",
            "show IWindowsSHOW(Clone)", "tap HUNEWND/ISLAND1 HuneScript.SelectBtn", "show HUNEWCHECKWND", "tap HUNEWCHECKWND/OKBTN HuneScript.CONFIRM_OK",
            "wait 3", "show NOWFIELD_NAME", "show GoldValue", "show HUNEWND", "show HUNEWCHECKWND"));
        Assert.DoesNotContain("Exception", output);
        Assert.Contains("IWindowsSHOW(Clone)/iDetail: おっと、ゴールドが足りてないぜ。", output);
        Assert.Contains("HUNEWCHECKWND/TextT: 氷の洞窟に行くかい？", output);
        Assert.Contains("NOWFIELD_NAME: 氷の洞窟 1", output);
        Assert.Contains("GoldValue: 100,000,000", output);
        // HUNEWCHECKWND prints once. After CONFIRM_OK the stage has started, and the later show
        // prints nothing.
        Assert.Equal(1, Lines(output, "HUNEWCHECKWND"));
        Assert.Equal("100000000", play.Saved("PL_GOLD"));
        // The material island is free, once a day.
        var daily = play.Run(Again(Go("FIELDBTN", "OTHER2"), "tap OTHERBTN2/HUNEOBJ HuneScript.MenuOPEN", "tap HUNEWND/ISLAND0 HuneScript.SelectBtn", "show HUNEWCHECKWND",
            "tap HUNEWCHECKWND/OKBTN HuneScript.CONFIRM_OK", "wait 3", "show NOWFIELD_NAME"));
        Assert.Contains("HUNEWCHECKWND/TextT: 素材島に行くかい？", daily);
        Assert.Contains("NOWFIELD_NAME: 素材島 1", daily);
        // The bare show at the end is expected to print the IWindowsSHOW refusal and no check
        // window, because today's trip was already taken in the previous run.
        var again = play.Run(Again(Go("FIELDBTN", "OTHER2"), "tap OTHERBTN2/HUNEOBJ HuneScript.MenuOPEN", "tap HUNEWND/ISLAND0 HuneScript.SelectBtn", "show"));
        Assert.Contains("IWindowsSHOW(Clone)/iDetail: 今日はもう素材島への便は出ていない。また時間が経ってから来てくれ。", again);
        Assert.DoesNotContain("HUNEWCHECKWND", again);
    }

    [Fact]
    public void GateTakesItsFeeAndOpensTheInfiniteDungeonAtLevel500()
    {
        var play = new Play();
        // MONBANWND is switched on directly with GameObject.SetActive instead of walking to the
        // OTHER floor first. The MUGENOBJ tap is out of reach before the fee is paid.
        var refused = play.Run(New("tap MONBANWND GameObject.SetActive true", "tap MONBANWND/PAYBTN MonbanScript.BtnPush",
            "tap OTHERBTN/MUGENOBJ MugenScript.MUGENOPEN", "show"));
        Assert.Contains("TTextAnim(Clone)/Text: あと1005000120.0G足りません。", refused);
        Assert.Contains("out of reach: OTHERBTN/MUGENOBJ", refused);
        Assert.DoesNotContain("MUGENWND", refused);
        // The payment brings gold from 5,000,000 to 0 and sets PL_REL to "1". After that, MUGENOBJ
        // is reachable but refuses below level 500.
        Saved(play, ("PL_GOLD", "5000000"));
        var output = play.Run(Again(Go("FIELDBTN", "OTHER"), "tap MONBANWND GameObject.SetActive true", "tap MONBANWND/PAYBTN MonbanScript.BtnPush",
            "wait 1", "show OTHERBTN", "show IWindowsSHOW(Clone)", "show GoldValue", "tap IWindowsSHOW(Clone)/OKBTN WindowOKScript.OKWND",
            "tap OTHERBTN/MUGENOBJ MugenScript.MUGENOPEN", "show IWindowsSHOW(Clone)", "show MUGENWND", "wait 6"));
        Assert.DoesNotContain("Exception", output);
        Assert.Contains("IWindowsSHOW(Clone)/iDetail: ふん。500万貰った以上はどいてやる他あるまい。この金は全て株に突っ込もう。", output);
        Assert.Contains("OTHERBTN/MUGENOBJ/Text: 無限のダンジョン", output);
        Assert.Contains("GoldValue: 0", output);
        Assert.Contains("IWindowsSHOW(Clone)/iDetail: 無限のダンジョンにはレベル500以上ないと入れません。", output);
        Assert.DoesNotContain("MUGENWND", output);
        Assert.Equal("1", play.Saved("PL_REL"));
        // The gate stays open: the gatekeeper is gone from the floor after a restart; at level 500 the dungeon opens.
        Saved(play, ("PL_LV", "500"));
        var after = play.Run(Again(Go("FIELDBTN", "OTHER"), "show OTHERBTN", "tap OTHERBTN/MUGENOBJ MugenScript.MUGENOPEN",
            "tap MUGENWND/OKBTN STAGE_GO_SCRIPT.SGo", "wait 3", "show NOWFIELD_NAME"));
        Assert.Contains("OTHERBTN/MUGENOBJ/Text: 無限のダンジョン", after);
        Assert.DoesNotContain("MONBANOBJ", after);
        Assert.Contains("NOWFIELD_NAME: 無限のダンジョン 1", after);
    }

    [Fact]
    public void GenerationChangeResetsAndGivesLegacyStones()
    {
        var play = new Play();
        // A new game is below level 65, so the change is refused from the confirm window.
        var refused = play.Run(New("tap STAGEWND/GENBTN GenerationsScript.GenWindowOpen", "tap GENERATIONSWND/GENOKBTN GenerationsScript.GenTipsOpen",
            "tap GENERATIONSWND/GEN_WND_2/OKBTN GenerationsScript.GENERATIONS_FUNC", "show IWindowsSHOW(Clone)"));
        Assert.Contains("IWindowsSHOW(Clone)/iDetail: レベル65以上の場合のみ世代交代できます。", refused);
        // Level 86, 6 stages cleared and 100 of each material. The materials are what the change
        // consumes.
        Saved(play, Materials(100).Append(("PL_LV", "86")).Append(("PL_ACC_STAGE", "6")).ToArray());
        // TIPSBTN and the GEN_WND_1 CLOSEBTN run through the tips once. Then GENOKBTN opens
        // GEN_WND_2, whose reward is printed before the change.
        var output = play.Run(Again("tap STAGEWND/GENBTN GenerationsScript.GenWindowOpen", "tap GENERATIONSWND/TIPSBTN GenerationsScript.GenTipsOpen",
            "tap GENERATIONSWND/GEN_WND_1/CLOSEBTN GenerationsScript.GenTipsClose", "tap GENERATIONSWND/GENOKBTN GenerationsScript.GenTipsOpen",
            "show GENERATIONSWND", "tap GENERATIONSWND/GEN_WND_2/OKBTN GenerationsScript.GENERATIONS_FUNC", "wait 1",
            "show IWindowsSHOW(Clone)", "show PlayerName", "show GENERATIONSWND", "show MAINMAT"));
        Assert.DoesNotContain("Exception", output);
        // 65 stones, and for 21 levels above 65: 41 points times a sixth of the 6 stages cleared.
        Assert.Contains("GEN_WND_2/GetLegacyStoneC: レガシーストーン x 106", output);
        Assert.Contains("IWindowsSHOW(Clone)/iDetail: 初回の世代交代特典で神秘の宝箱[武器],[防具],[強化錬成]を1つずつ入手しました！", output);
        // The name stays and the level returns to 1. Materials go to 0, PL_ACC_STAGE to 0, and
        // PL_RC counts one change.
        Assert.Contains("PlayerName: Hero　 < Lv.1 >", output);
        Assert.Contains("MAINMAT/MMat00/Text: 0", output);
        Assert.Equal(1, Lines(output, "GENERATIONSWND"));
        Assert.Equal("1", play.Saved("PL_LV"));
        Assert.Equal("106", play.Saved("PL_LEGACY"));
        Assert.Equal("1", play.Saved("PL_RC"));
        Assert.Equal("0", play.Saved("PL_ACC_STAGE"));
        Assert.Equal("0001,30;0006,30;0036,1;0023,1;0024,1;0025,1", play.Saved("C_INV_LIST_GL"));
        Assert.Equal("1020,1", play.Saved("O_INV_LIST_GL"));
        // Without the materials a second change is refused.
        Saved(play, ("PL_LV", "86"));
        var again = play.Run(Again("tap GENERATIONSWND/GENOKBTN GenerationsScript.GenTipsOpen",
            "tap GENERATIONSWND/GEN_WND_2/OKBTN GenerationsScript.GENERATIONS_FUNC", "show TTextAnim(Clone)"));
        Assert.Contains("TTextAnim(Clone)/Text: 素材が不足しています。", again);
    }

    [Fact]
    public void SlatesAreCraftedSortedLockedDeletedAndUsed()
    {
        var play = new Play();
        play.Run(New());
        // 30 of 1033 and 6 of 1036 with no gold. Three creations at 10 and 2 per slate use up all
        // 30 and all 6.
        Saved(play, ("O_INV_LIST_GL", "1033,30;1036,6"), ("PL_GOLD", "0"));
        // One creation: confirm it, read the result, close the result. The sequence is
        // concatenated three times.
        var create = new[] { "tap SLATECREATEWND/CREATEBTN SekibanScript.CREATE_FUNC", "tap SLCREATECONFIRM/OKBTN SekibanScript.CREATE_ACT",
            "show SLATE_RESULT", "tap SLATE_RESULT/OKBTN WindowOKScript.OKWND", "wait 0.1" };
        // The first CREATE_FUNC runs before the values are raised and is refused. The manage part
        // locks row 0, tries to delete it (refused as locked), deletes row 1 (3 → 2), sorts, then
        // deletes all (2 → 1, because the locked slate is kept), and finally uses row 0.
        var output = play.Run(Again(new[] { Go("FIELDBTN", "OTHER4"), "tap OTHERBTN4/SEKIBANOBJ SekibanScript.SEKIBAN_WNDOPEN",
            "tap SLATECHECKWND/CREATEBTN SekibanScript.SLATE_CREATE_WNDOPEN", "tap SLATECREATEWND/CREATEBTN SekibanScript.CREATE_FUNC",
            "show IWindowsSHOW(Clone)", "tap SLATECREATEWND/SLPLUS SekibanScript.SL_PLUS", "tap SLATECREATEWND/ADHPLUS SekibanScript.SL_PLUS",
            "tap SLATECREATEWND/ADHPLUS SekibanScript.SL_PLUS", "show SLATECREATEWND" }
            .Concat(create).Concat(create).Concat(create).Concat(new[] { "show SLATECREATEWND", "tap SLATECREATEWND/SLPLUS SekibanScript.SL_PLUS",
            "tap SLATECREATEWND/SLMINUS SekibanScript.SL_MINUS", "show TTextAnim(Clone)", "tap SLATECREATEWND/NGBTN SekibanScript.WCLOSE",
            "tap SLATECHECKWND/USEBTN SekibanScript.SLATE_USE_WNDOPEN", "wait 0.1", "show SLATE_INV_COUNT",
            $"tap {Slates}0 SekibanScript.ITEM_TAP", "tap SLATEMANAGEWND/SLATEBTNGROUP/LOCKBTN SekibanScript.ITEM_LOCK", "show SLATEU_ITEMN",
            "tap SLATEMANAGEWND/SLATEBTNGROUP/DELETEBTN SekibanScript.ITEM_DELETE_CONFIRM", "show TTextAnim(Clone)",
            $"tap {Slates}1 SekibanScript.ITEM_TAP", "tap SLATEMANAGEWND/SLATEBTNGROUP/DELETEBTN SekibanScript.ITEM_DELETE_CONFIRM",
            "tap SLATEALLDELETEWND1/OKBTN SekibanScript.ITEM_DELETE", "wait 0.1", "show SLATE_INV_COUNT",
            "tap SLATEMANAGEWND/SORTBTN SekibanScript.SLATE_SORT", "wait 0.1", "show ItemName",
            "tap SLATEMANAGEWND/ALLDELETEBTN SekibanScript.ITEM_ALL_DELETE_CONFIRM", "tap SLATEALLDELETEWND2/OKBTN SekibanScript.ITEM_ALL_DELETEFUNC",
            "wait 0.1", "show SLATE_INV_COUNT", $"tap {Slates}0 SekibanScript.ITEM_TAP", "tap SLATEMANAGEWND/SLATEBTNGROUP/USEBTN SekibanScript.ITEM_USE_CONFIRM",
            "show SLATEUSEOKWND", "tap SLATEUSEOKWND/OKBTN SekibanScript.ITEM_USE", "wait 3", "show NOWFIELD_NAME", "show SLATEMANAGEWND" }).ToArray()));
        Assert.DoesNotContain("Exception", output);
        Assert.Contains("IWindowsSHOW(Clone)/iDetail: 石板のかけらか接着剤が不足しています。", output);
        Assert.Contains("SLATECREATEWND/SLVALUE: 10", output);
        Assert.Contains("SLATECREATEWND/ADHVALUE: 2", output);
        Assert.Contains("SLATECREATEWND/sc_kakera/Text: 30", output);
        Assert.Equal(3, Lines(output, "SLATE_RESULT/SLT_itemc: 報酬アイテム数：2個"));
        Assert.Contains("SLATECREATEWND/sc_kakera/Text: 0", output);
        Assert.Contains("TTextAnim(Clone)/Text: 石板のかけらが不足しています。", output);
        Assert.Contains("SLATE_INV_COUNT: 3/50", output);
        Assert.Contains("TTextAnim(Clone)/Text: 石板をロックしました。", output);
        Assert.Contains("TTextAnim(Clone)/Text: 石板がロックされています。", output);
        Assert.Contains("SLATE_INV_COUNT: 2/50", output);
        Assert.Contains("SLATE_INV_COUNT: 1/50", output);
        // The slate's own name is the dungeon's, its fields counted from 1.
        var name = Regex.Match(output, "SLATEUSEOKWND/SLATENAME: (\\S+石板) Lv\\.").Groups[1].Value;
        Assert.Contains($"NOWFIELD_NAME: {name} 1 / ", output);
        // After the stage starts nothing under SLATEMANAGEWND prints, because using the slate
        // closed the window.
        Assert.DoesNotContain("SLATEMANAGEWND/", output.Substring(output.IndexOf("NOWFIELD_NAME")));
        Assert.Equal("", EncryptScript.DecStr(play.Saved("SLATELIST")));
        // The pieces were all spent on the three creations, so 1033 drops out of the list.
        Assert.DoesNotContain("1033", play.Saved("O_INV_LIST_GL"));
    }

    [Fact]
    public void GoldenPickaxeBreaksTheFloorToTheUnderground()
    {
        var play = new Play();
        // Without the item the floor only cracks, and HOLEDESTROYWND does not print.
        var cracked = play.Run(New(Go("FIELDBTN", "B1F"), "tap B1F/AnaBTN AnaScript.ANACLICK", "show IWindowsSHOW(Clone)", "show HOLEDESTROYWND"));
        Assert.Contains("IWindowsSHOW(Clone)/iDetail: 床が少しひび割れている。", cracked);
        // One 1032 and no gold. HAKAI spends the item, not gold.
        Saved(play, ("PL_GOLD", "0"), ("O_INV_LIST_GL", "1032,1"));
        var output = play.Run(Again(Go("FIELDBTN", "B1F"), "tap B1F/AnaBTN AnaScript.ANACLICK", "tap HOLEDESTROYWND/OKBTN AnaScript.HAKAI",
            "wait 0.1", "show B1F", "show IWindowsSHOW(Clone)", "show HOLEDESTROYWND", "tap B1F/AnaBTN2 AnaScript.SPECSTAGE",
            "tap KUZURETAWND/OKBTN STAGE_GO_SCRIPT.SGo", "wait 3", "show NOWFIELD_NAME"));
        Assert.DoesNotContain("Exception", output);
        Assert.Contains("IWindowsSHOW(Clone)/iDetail: 床を破壊しました。", output);
        Assert.Contains("B1F/AnaBTN2/Text: 崩れた地下", output);
        Assert.DoesNotContain("B1F/AnaBTN/", output);
        Assert.Contains("NOWFIELD_NAME: 崩れた地下 1", output);
        // PLHOLE stays "1", and at the next start B1F still shows AnaBTN2 in place of AnaBTN.
        Assert.Equal("1", play.Saved("PLHOLE"));
        var after = play.Run(Again(Go("FIELDBTN", "B1F"), "show B1F"));
        Assert.Contains("B1F/AnaBTN2/Text: 崩れた地下", after);
    }

    [Fact]
    public void LoginCoinsComeOnceADayAndBuyItems()
    {
        var play = new Play();
        // The first start shows no login window. The second start that same day gives one coin.
        var first = play.Run(New("wait 5", "show LOGINWND(Clone)"));
        Assert.DoesNotContain("LOGINWND", first);
        // TRADEWND2 is switched on directly, and TABBTN3 opens the coin tab. Row 1 is refused for
        // too few coins. Row 0 spends the single coin (Mat0C 1 → 0) and yields "1004,10".
        var output = play.Run(Again("show LOGINWND(Clone)", "tap LOGINWND(Clone)/OKBTN WindowOKScript.OKWND", "wait 0.1", "show LOGINWND(Clone)",
            "tap TRADEWND2 GameObject.SetActive true", "tap ContinueOBJ SET_TRADE_SCRIPT.TradeWindowSet",
            "tap TRADEWND2/TRADEPANEL/TABBTN3 TradeMenuChangeScript.Change", "show Mat0C",
            $"tap {Coins}1/BuyBTN LoginCoinTScript.CoinTrade", "show TTextAnim(Clone)", $"tap {Coins}0/BuyBTN LoginCoinTScript.CoinTrade", "show Mat0C"));
        Assert.DoesNotContain("Exception", output);
        Assert.Equal(1, Lines(output, "LOGINWND(Clone)/COINV: コインを1枚ゲット！"));
        Assert.Contains("TTextAnim(Clone)/Text: コインが不足しています。", output);
        Assert.Contains("MaterialGroups/Mat0C/Text: 1", output);
        Assert.Contains("MaterialGroups/Mat0C/Text: 0", output);
        Assert.Equal("1004,10", play.Saved("O_INV_LIST_GL"));
        // A third start on the same day brings no login window.
        Assert.DoesNotContain("LOGINWND", play.Run(Again("show LOGINWND(Clone)")));
    }

    [Fact]
    public void TipsHelpAndPlainWindowsOpenAndClose()
    {
        // Each window is shown, closed, then shown again. The second show prints nothing, so each
        // text counts as one line. SmallWindowScript.WindowShow takes its text as the word after
        // the method name.
        var output = new Play().Run(New("tap TIPSWND GameObject.SetActive true", "tap TIPSWND/TIPS3 TipsOBJScript.TipsClick", "show BigWND",
            "tap BigWND/CLOSEBTN BigWindowTextScript.WindowClose", "show BigWND", "tap SmallWND SmallWindowScript.WindowShow 素材はモンスターが落とします。",
            "show SmallWND", "tap SmallWND/CLOSEBTN SmallWindowScript.WindowClose", "show SmallWND", Go("FIELDBTN", "B1F"),
            "tap B1F/MTREEBTN MaterialTreeScript.TreeClick", "show INFO10", "tap INFO10 WindowCloseBTNScript.WClose", "show INFO10",
            "tap B1F/AnaBTN AnaScript.ANACLICK", "show IWindowsSHOW(Clone)", "tap IWindowsSHOW(Clone)/OKBTN WindowOKScript.OKWND", "wait 0.1", "show"));
        Assert.DoesNotContain("Exception", output);
        Assert.Equal(1, Lines(output, "BigWND/TipsText_3: TIPS 3"));
        Assert.DoesNotContain("TipsText_1", output);
        Assert.Equal(1, Lines(output, "SmallWND/SmallWindowDetail: 素材はモンスターが落とします。"));
        Assert.Equal(1, Lines(output, "INFO10/Text: 素材の樹の説明"));
        Assert.Equal(1, Lines(output, "IWindowsSHOW(Clone)/iDetail: 床が少しひび割れている。"));
    }

    [Fact]
    public void CompensationAndDebtNoticesComeOnce()
    {
        var play = new Play();
        play.Run(New());
        // Out of debt: the notice comes at the next check (every 30 seconds) and not after a restart.
        Saved(play, ("PL_GOLD", "0"));
        // The debt check fires within the 30-second wait. HOTENWND stays away on this second
        // start.
        var second = play.Run(Again("wait 30", "show SYAKKINWND", "show HOTENWND(Clone)"));
        Assert.Contains("SYAKKINWND/Text: 借金を完済しました！", second);
        Assert.DoesNotContain("HOTENWND", second);
        Assert.Equal("1", play.Saved("PLGEF"));
        // From the third start, the compensation once.
        var third = play.Run(Again("wait 30", "show SYAKKINWND", "show HOTENWND(Clone)", "tap HOTENWND(Clone)/OKBTN WindowOKScript.OKWND",
            "wait 0.1", "show HOTENWND(Clone)"));
        Assert.DoesNotContain("Exception", third);
        Assert.DoesNotContain("SYAKKINWND", third);
        Assert.Equal(1, Lines(third, "HOTENWND(Clone)/Text: 補填アイテムをお送りしました。"));
        Assert.Equal("0001,30;0006,30;7011,30;7012,30;7013,30;7021,30;0026,1;0027,2;0028,2;0030,3", play.Saved("C_INV_LIST_GL"));
        Assert.DoesNotContain("HOTENWND", play.Run(Again("wait 30", "show HOTENWND(Clone)")));
    }

    // The rules the jobs rest on.

    [Fact]
    public void TreeGivesItsPointsTimesItsLevelUpToLevel60()
    {
        var play = new Play();
        play.Run(New());
        // Level 60 with a million stones. The level-up is refused at the cap and costs no stones.
        // The exchange gives 300 × 60 = 18000 of each material.
        Saved(play, ("PL_TIMEBER", "60"), ("PL_MATERIAL_POINT", "300"), ("PL_LEGACY", "1000000"));
        var output = play.Run(Again(Go("FIELDBTN", "B1F"), "tap B1F/MTREEBTN MaterialTreeScript.TreeClick", "tap MTreeWindow/LVUPBTN MaterialTreeScript.MTPLvUp",
            "show MTreeWindow", "show TTextAnim(Clone)", "tap MTreeWindow/EXCHANGEBTN MaterialTreeScript.POINT_EXCHANGE", "show ETCWINDOW(Clone)"));
        Assert.Contains("MTreeWindow/MTCOST: MAX", output);
        Assert.Contains("MTreeWindow/MTGET: 18000個", output);
        Assert.Contains("TTextAnim(Clone)/Text: 素材の樹はこれ以上レベルアップできません。", output);
        Assert.Contains("ETCWINDOW(Clone)/iDetail: 草・木・布・鉄・石・魂を 18000個獲得しました！", output);
        Assert.Equal("1000000", play.Saved("PL_LEGACY"));
    }

    /// <summary>
    /// A shared second start that opens the generation confirm window and prints the reward without
    /// confirming. Because nothing changes, it can run again after a new Saved.
    /// </summary>
    static readonly string[] Generation = { "wait 10", "tap STAGEWND/GENBTN GenerationsScript.GenWindowOpen",
        "tap GENERATIONSWND/GENOKBTN GenerationsScript.GenTipsOpen", "show GetLegacyStoneC" };

    [Fact]
    public void GenerationRewardCountsLevelsStagesAndBadges()
    {
        var play = new Play();
        play.Run(New());
        // 65 + 41 points × 12 stages / 6, then +10% for one 1034 and +1% for each of ten 1037: 147 × 1.2.
        Saved(play, ("PL_LV", "86"), ("PL_ACC_STAGE", "12"), ("O_INV_LIST_GL", "1034,1;1037,10"));
        // 147 × 1.2 is 176.4, which prints as 176.
        var output = play.Run(Generation);
        Assert.Contains("GetLegacyStoneC: レガシーストーン x 176", output);
        // Far past level 65: 300 levels are worth 2×19 + 3×30 + 4×30 + 5×30 + 6×15 + 8×25 + 9×25 + 10×25 + 11×25 + 12×25 + 14×50 = 2438 points.
        Saved(play, ("PL_LV", "365"), ("PL_ACC_STAGE", "6"), ("O_INV_LIST_GL", ""));
        // With 6 stages the stage factor is 6 / 6 = 1 and the empty inventory adds no bonus, so 65
        // + 2438 = 2503.
        Assert.Contains("GetLegacyStoneC: レガシーストーン x 2503", play.Run(Generation));
    }

    [Fact]
    public void DailyCoinsAndTheFreeIslandComeBackTheNextDay()
    {
        var play = new Play();
        play.Run(New());
        // A free island trip after the new game writes today's day number into both VCASTS and
        // VCASTS2.
        play.Run(Again(Go("FIELDBTN", "OTHER2"), "tap OTHERBTN2/HUNEOBJ HuneScript.MenuOPEN", "tap HUNEWND/ISLAND0 HuneScript.SelectBtn", "tap HUNEWCHECKWND/OKBTN HuneScript.CONFIRM_OK"));
        // Today is whole days since 0001-01-01 in local time: DateTime.Now.Ticks divided by
        // 864,000,000,000 ticks per day.
        Assert.Equal(Today.ToString(), EncryptScript.DecStr(play.Saved("VCASTS")));
        Assert.Equal(Today.ToString(), EncryptScript.DecStr(play.Saved("VCASTS2")));
        // Both keys are set back to Today − 1, so the next start counts as a new day for the login
        // coin and for the island.
        Saved(play, ("VCASTS", (Today - 1).ToString()), ("VCASTS2", (Today - 1).ToString()));
        var output = play.Run(Again("show LOGINWND(Clone)", Go("FIELDBTN", "OTHER2"), "tap OTHERBTN2/HUNEOBJ HuneScript.MenuOPEN", "tap HUNEWND/ISLAND0 HuneScript.SelectBtn",
            "show HUNEWCHECKWND", "show IWindowsSHOW(Clone)"));
        Assert.Contains("LOGINWND(Clone)/COINV: コインを", output);
        Assert.Contains("HUNEWCHECKWND/TextT: 素材島に行くかい？", output);
        Assert.DoesNotContain("今日はもう", output);
    }
}

/*
 * Drives the game through tap, wait, show and type commands in one shared process, then checks the
 * text each run prints and the values it saves. Each test builds a command list with Taps, NewGame
 * and the helpers below and runs it through a Play. Values and plain Contains checks read the
 * output, and Saved and Change read and rewrite the save between starts. The collection attribute
 * puts these tests in one xUnit collection with others that share the in-process game, so they run
 * one at a time. The last three tests call ContinueObject and GSD directly and check the hit and
 * option-drop odds by sampling.
 */
using System.Collections.Generic;
using System.Linq;
using System.Text.RegularExpressions;
using Xunit;
using static Play;

/// <summary>J06–J18: stages, monsters, attacks, rewards, level-up, death, town, chests, quick slots.</summary>
[Collection("game in this process")]
public class BattleTests
{
    /// <summary>
    /// The commands that start a fresh game with its name entered. Tests that begin on a new Play
    /// start from it, and Saved runs it once to leave a save behind.
    /// </summary>
    static readonly string[] NewGame = NameEntered(3);
    /// <summary>
    /// Each tap command names the object and then the script method the tap calls. Go starts the
    /// stage chosen in the list.
    /// </summary>
    const string Go = "tap ContinueOBJ STAGE_GO_SCRIPT.SGo";
    const string Reverse = "tap STAGEWND STAGE_PAGE_MOVE.REV_FUNC";
    const string Town = "tap TOWNBTN STAGE_GO_SCRIPT.TownBackWNDON";

    /// <summary>
    /// Stage(3) gives "tap STAGE3 STAGE_BTN_SCRIPT.StageBtnClick", which chooses stage 3 in the
    /// stage list.
    /// </summary>
    static string Stage(int no) => "tap STAGE" + no + " STAGE_BTN_SCRIPT.StageBtnClick";

    /// <summary>`wait step` and the shows, `times` times over.</summary>
    static IEnumerable<string> Every(double step, int times, params string[] shows) =>
        Enumerable.Range(0, times).SelectMany(_ => new[] { "wait " + step }.Concat(shows.Select(s => "show " + s)));

    /// <summary>
    /// Takes the first captured group of each match and parses it as a long after dropping commas,
    /// so "1,234" reads as 1234. A captured leading minus is kept in the result.
    /// </summary>
    static IEnumerable<long> Values(string output, string pattern) =>
        Regex.Matches(output, pattern).Select(m => long.Parse(m.Groups[1].Value.Replace(",", "")));

    /// <summary>
    /// Any exception text printed during the run fails the test, before the value checks run.
    /// </summary>
    static void Clean(string output) => Assert.DoesNotContain("Exception", output);

    /// <summary>A new game saved, then changed as `change` says before the next start.</summary>
    static Play Saved(System.Action<Dictionary<string, string>> change)
    {
        // Saved runs NewGame once so that a save exists. Change then edits that save, and the
        // Play's next Run starts from the edited values.
        var play = new Play();
        play.Run(NewGame);
        play.Change(change);
        return play;
    }

    [Fact]
    public void StageListPagesSwitchesToReverseAndSelects()
    {
        // These two commands open the stage list at its default page. The test reuses them after
        // each return from town.
        var open = new[] { "tap STAGEWND GameObject.SetActive True", "tap ContinueOBJ ContinueObject.DEFAULTPAGE" };
        var play = new Play();
        // Pages right three times and back once, tries stage 1, stage 2 and the second special
        // stage, then switches the list to reverse and back, with the stage panel shown after each
        // step.
        var output = play.Run(Taps(NewGame, open,
            "tap STAGEWND STAGE_PAGE_MOVE.PMOVE_R", "tap STAGEWND STAGE_PAGE_MOVE.PMOVE_R", "tap STAGEWND STAGE_PAGE_MOVE.PMOVE_R",
            "tap STAGEWND STAGE_PAGE_MOVE.PMOVE_L", Stage(1), "show STAGENAME", "show STAGELV_VALUE", "show STAGE_F_VALUE",
            Stage(2), "tap SPSTAGE2 STAGE_BTN_SCRIPT.StageBtnClick", "show STAGENAME",
            Reverse, "show MAIN_CANVAS", "show STAGENAME", Stage(1), "show STAGENAME", "show STAGELV_VALUE",
            "wait 3", Reverse, "show MAIN_CANVAS"));
        Clean(output);
        // Multi-line checks compare against output with carriage returns removed, so each expected
        // line break is a bare \n.
        Assert.Contains("STAGENAME: エリア1\nSTAGELV_VALUE: 敵レベル：1 ～ \nSTAGE_F_VALUE: フィールド：1", output.Replace("\r", ""));
        // The next stage and the special ones stay covered until cleared or the level is reached.
        Assert.Contains("out of reach: STAGE2", output);
        Assert.Contains("out of reach: SPSTAGE2", output);
        // The reverse list shows ten times the level; switching clears the choice.
        Assert.Contains("TTextAnim(Clone)/Text: ステージを裏に切り替えました。\nSTAGENAME: エリア1[裏]\nSTAGELV_VALUE: 敵レベル：10 ～ ",
            output.Replace("\r", ""));
        Assert.Contains("TTextAnim(Clone)/Text: ステージを表に切り替えました。", output);
        // At level 100 the second special stage opens; clearing stage 1 (at its last field) uncovers
        // stage 2 at once; the reverse list hides the special stages.
        play.Change(p =>
        {
            (p["PL_LV"], p["PMAGS"]) = ("100", EncryptScript.EncStr("100"));
            (p["STAGE_L_C"], p["STAGE_L_F"]) = ("30" + string.Concat(Enumerable.Repeat(",1", 29)), "0" + string.Concat(Enumerable.Repeat(",0", 29)));
        });
        // The edited save applies from this run's start. The run selects special stage 2, plays
        // stage 1 from its last field through the boss in 45 s, goes home, reopens the list, picks
        // stage 2 and tries the special stage on the reverse list.
        output = play.Run(Taps("wait 10", open, "tap SPSTAGE2 STAGE_BTN_SCRIPT.StageBtnClick", "show STAGENAME", "show STAGELV_VALUE",
            Stage(1), Go, "wait 45", Town, "tap TownBackWND TownBackScript.TGo", "wait 1", open,
            Stage(2), "show STAGENAME", Reverse, "tap SPSTAGE2 STAGE_BTN_SCRIPT.StageBtnClick"));
        Assert.Contains("STAGENAME: 幽霊船\nSTAGELV_VALUE: 敵レベル：100 ～ ", output.Replace("\r", ""));
        Assert.Contains("STAGENAME: エリア2", output);
        Assert.Contains("out of reach: SPSTAGE2", output);
    }

    [Fact]
    public void EnteringAStageShowsItsNameMonsterAndFieldCount()
    {
        // The label window shows the stage name 0.2 s after Go, and by 3 s the field display is
        // up.
        var output = new Play().Run(Taps(NewGame, Stage(1), Go, "wait 0.2", "show MAIN_CANVAS", "wait 3", "show FIELD_GUI"));
        Clean(output);
        Assert.Contains("MAIN_CANVAS/LABELWND(Clone)/Text: エリア1", output);
        Assert.Contains("FIELD_GUI/NOWFIELD_NAME: STAGE1 エリア1 ", output);
        // Stage 1's monsters, levels 1 to 3.
        Assert.Matches("FIELD_GUI/MOBNAME: (スライム|したっぱ山賊|プラント)(EX)? +Lv\\.[123]\\b", output);
    }

    [Fact]
    public void MonstersSpawnAndTheBossComesAfterTheFieldCount()
    {
        // Sixty two-second steps, 120 s of game time in all, with the field display and the banner
        // shown after each step.
        var output = new Play().Run(Taps(NewGame, Stage(1), Go, Every(2, 60, "FIELD_GUI", "OBIKITEN")));
        Clean(output);
        // Reads each stage-1 field counter shown. For example, "STAGE1 エリア1 12 / 30" gives 12.
        var fields = Values(output, "NOWFIELD_NAME: STAGE1 エリア1 (\\d+) / 30").ToList();
        Assert.True(fields.Max() >= 30);
        // No boss before field 30; then the boss, announced.
        var boss = output.IndexOf("Boss  Lv.");
        Assert.True(boss > 0);
        // After the first boss line, no counter below 30 may appear. The group matches 0 to 29
        // only: for "30 / 30" the optional digit is skipped, 3 is taken, and then the 0 does not
        // match the space.
        Assert.DoesNotMatch("NOWFIELD_NAME: STAGE1 エリア1 ([12]?[0-9]) / 30", output.Substring(boss));
        Assert.Contains("OBIOBJ(Clone)/Text: ボスが出現しました！", output);
    }

    [Fact]
    public void PlayerAttacksShowDamageNumbersAndKillTheMonster()
    {
        // One hundred 0.1 s steps, 10 s in all, with the damage and effect panels shown each time.
        var output = new Play().Run(Taps(NewGame, Stage(1), Go, Every(0.1, 100, "DAMAGEPANEL", "EFFECTPANEL")));
        Clean(output);
        // Both DamageText and DamageText2 clones count as damage numbers.
        Assert.NotEmpty(Values(output, "DAMAGEPANEL/DamageText2?\\(Clone\\)/DMText: (\\d+)"));
        Assert.Contains("EXPANIM(Clone)/expt: EXP+", output);
    }

    [Fact]
    public void MonsterAttacksLowerThePlayersHp()
    {
        // Reverse stage 1: monsters of level 10 and more against a new player.
        var output = new Play().Run(Taps(NewGame, Reverse, Stage(1), Go, Every(0.5, 20, "HP_VALUE", "EFFECTPANEL")));
        Clean(output);
        // 408 is a new player's maximum HP, so any lower value shown means a monster hit landed.
        Assert.True(Values(output, "HP_VALUE: (\\d+) / 408").Min() < 408);
        // A monster's hit is printed in a HealText clone as a number, MISS or PARRY.
        Assert.Matches("HealText\\(Clone\\)/DMText: (\\d+|MISS|PARRY)\\b", output);
    }

    [Fact]
    public void TappedAndAutomaticSkillsTakeEffect()
    {
        // Tapped: the attack skill costs 3 TP and hits, the heal heals.
        var output = new Play().Run(Taps(NewGame, Stage(1), Go, "wait 4", "show TP_VALUE", "tap ASKILL_1 SkillPushScript.SkillPush",
            "wait 0.1", "show TP_VALUE", "show DAMAGEPANEL", "tap HSKILL_1 SkillPushScript.SkillPush", "wait 0.05", "show EFFECTPANEL"));
        Clean(output);
        // The three lines must follow one another exactly: TP is full just before the tap and 3
        // lower just after it, then the damage panel shows.
        Assert.Contains("TP_VALUE: 25 / 25\nTP_VALUE: 22 / 25\nDAMAGEPANEL/DamageText", output.Replace("\r", ""));
        Assert.Matches("HealText\\(Clone\\)/DMText: \\+\\d+", output);
        // Automatic: a pet taken along gives auto-heal 100 % every 5 s.
        var play = Saved(p => p["PET_INV_LIST"] = "0,1,53,100,0,0,1,0");
        // The pet from the edited save comes along from this start. The 12 s of 0.1 s steps give
        // the 5 s auto-heal at least two chances to fire.
        output = play.Run(Taps("wait 10", Stage(1), Go, Every(0.1, 120, "EFFECTPANEL")));
        Clean(output);
        Assert.Matches("HealText\\(Clone\\)/DMText: \\+\\d+", output);
    }

    [Fact]
    public void DefeatsGiveGoldExpMaterialsAndTheBossClearsTheStage()
    {
        var play = new Play();
        // Gold and the remaining-EXP count are shown before the stage. After 60 s and a bare show,
        // 150 one-second steps cover the rest of stage 1 and its boss.
        var output = play.Run(Taps(NewGame, "show GoldValue", "show REMAIN_VALUE", Stage(1), Go, "wait 60", "show",
            Every(1, 150, "FIELD_GUI", "OBIKITEN", "MAIN_CANVAS")));
        Clean(output);
        var gold = Values(output, "GoldValue: (-[\\d,]+)").ToList();
        Assert.True(gold.Last() > gold.First());
        // The remaining-EXP count must change at least once, which means experience was gained.
        Assert.True(Values(output, "REMAIN_VALUE: あと (\\d+)").Distinct().Count() > 1);
        // The six material counters MMat00 to MMat05 are summed across every show, and any drop
        // makes the sum positive.
        Assert.True(Values(output, "MMat0[0-5]/Text: (\\d+)").Sum() > 0);
        Assert.Contains("OBIOBJ(Clone)/Text: ボスの討伐に成功！", output);
        Assert.Contains("LABELWND(Clone)/Text: エリア2", output);
        Assert.Contains("NOWFIELD_NAME: STAGE2 エリア2 ", output);
        // STAGE_L_F is saved as comma-separated flags, one per stage, so "1,0," means stage 1 is
        // cleared and stage 2 is not.
        Assert.StartsWith("1,0,", play.Saved("STAGE_L_F"));
        // The defeat counter is saved as a value other than 0.
        Assert.NotEqual("0", play.Saved("PL_MOB_COUNTER"));
    }

    [Fact]
    public void ExpRaisesTheLevelWithStatusAndSkillPoints()
    {
        var play = new Play();
        var output = play.Run(Taps(NewGame, Stage(1), Go, Every(1, 60, "OBIKITEN", "PlayerName")));
        Clean(output);
        Assert.Contains("OBIOBJ(Clone)/Text: レベルが2にアップしました！", output);
        Assert.Contains("PlayerName: Hero　 < Lv.2 >", output);
        // Each level gives 1 status point and 2 skill points.
        var lv = int.Parse(play.Saved("PL_LV"));
        Assert.True(lv >= 2);
        // Nothing is spent during the run, so at Lv 5 the saved points must be 4 status and 8
        // skill.
        Assert.Equal((lv - 1).ToString(), play.Saved("PL_STATUSPOINT"));
        Assert.Equal((2 * (lv - 1)).ToString(), play.Saved("PL_SKILLPOINT"));
        // Experience for several levels just below the cap stops at the cap.
        play.Change(p => (p["PMAGS"], p["EDMAGS"]) = (EncryptScript.EncStr("9998"), EncryptScript.EncStr("10000000000")));
        // The edited save is read at this start. The huge EXP against level 9998 must end at the
        // cap, Lv 9999, and no higher.
        output = play.Run("wait 10", "show PlayerName");
        Clean(output);
        Assert.Contains("PlayerName: Hero　 < Lv.9999 >", output);
    }

    [Fact]
    public void BuffTimersRunHpRegeneratesAndTheHudFollows()
    {
        // Levels from stage 1 buy Protect; its buff counts down. Hurt on reverse stage 1, the HP
        // then comes back by itself in town.
        var output = new Play().Run(Taps(NewGame, Stage(1), Go, "wait 80", "tap SkillBtn SkillBtnScript.SKBTN_CLICK",
            "tap HLSKILL02/lvupbtn SkillLvUpScript.SkillLvUp", "tap HSKILL_2 SkillPushScript.SkillPush", "wait 0.1", "show EFFECTPANEL",
            "wait 6", "show HEAL1OBJ", "wait 3", "show HEAL1OBJ", Town, "tap TownBackWND TownBackScript.TGo", "wait 1",
            Reverse, Stage(1), Go, "wait 8", Town, "tap TownBackWND TownBackScript.TGo", "wait 1", Every(5, 4, "HP_VALUE", "TP_VALUE")));
        // Protect is bought with the levels from 80 s on stage 1. Its timer is read 6 s and 9 s
        // after the cast. The player is hurt for 8 s on reverse stage 1 and then watched in town
        // every 5 s.
        Clean(output);
        Assert.Contains("HealText(Clone)/DMText: DEFEBSE UP!!", output);
        var timer = Values(output, "HEAL1OBJ/Times: (\\d+) 秒").ToList();
        // The two timer reads are 3 s apart and must differ by exactly 3. For example, a first
        // read of 24 requires 21.
        Assert.Equal(timer[0] - 3, timer[1]);
        var hp = Values(output, "HP_VALUE: (\\d+) / \\d+").ToList();
        // The last HP read in town must be above the first, after the damage taken on reverse
        // stage 1.
        Assert.True(hp.Last() > hp.First());
        Assert.Matches("TP_VALUE: \\d+ / \\d+", output);
    }

    [Fact]
    public void DeathRevivesByItselfOrNowOrGoesBackToTownTenFieldsBack()
    {
        // A new player who has opened stage 10 (stages 1 to 9 cleared) and reached its field 25
        // goes there and dies at once; then 20 s pass, a revive now, or the way home.
        var cases = new (string Tap, string Shown)[]
        {
            ("wait 20", "FIELD_GUI/NOWFIELD_NAME: STAGE10 エリア10 15 / 30"),
            ("tap DEADWND/revivebtn DeadScript.DEAD_CLOSE", "HP_VALUE: 408 / 408\nFIELD_GUI/NOWFIELD_NAME: STAGE10 エリア10 15 / 30"),
            ("tap DEADWND/returnbtn DeadScript.RETURN_TOWN", "HP_VALUE: 408 / 408"),
        };
        // Each case edits a fresh save, so one way of reviving cannot affect the next.
        foreach (var (tap, shown) in cases)
        {
            var play = Saved(p =>
            {
                // Both lists hold thirty comma-separated entries. The flags are 1 for stages 1 to
                // 9 and 0 from stage 10 on. The counters are 1 everywhere except 25 for stage 10,
                // at index 9.
                p["STAGE_L_F"] = string.Concat(Enumerable.Repeat("1,", 9)) + "0" + string.Concat(Enumerable.Repeat(",0", 20));
                p["STAGE_L_C"] = string.Concat(Enumerable.Repeat("1,", 9)) + "25" + string.Concat(Enumerable.Repeat(",1", 20));
            });
            // Five seconds on stage 10 are enough to die. The death window and 0 HP are shown,
            // then the case's command runs, then a 0.15 s wait. Dying at field 25 puts the player
            // back at 25 − 10 = 15.
            var output = play.Run("wait 10", Stage(10), Go, "wait 5", "show DEADWND", "show HP_VALUE", tap, "wait 0.15",
                "show PlayerName", "show DEADWND", "show HP_VALUE", "show FIELD_GUI/NOWFIELD_NAME").Replace("\r", "").TrimEnd();
            Clean(output);
            Assert.Matches("DEADWND/HUKKATSU: 自動復活まであと \\d+ 秒\nHP_VALUE: 0 / 408\n", output);
            Assert.EndsWith(shown, output);
            // After 20 s back at field 15 (saved), where the monster soon wins again; otherwise no countdown.
            if (tap == "wait 20") Assert.Equal("15", play.Saved("STAGE_L_C").Split(',')[9]);
            else Assert.DoesNotContain("HUKKATSU", output.Substring(output.IndexOf("PlayerName")));
        }
    }

    [Fact]
    public void ReturnToTownEndsTheFight()
    {
        // The first trip home is cancelled with Close and the second confirmed with TGo. The
        // output is later split at the PlayerName show that follows arrival in town.
        var output = new Play().Run(Taps(NewGame, Stage(1), Go, "wait 10", Town, "tap TownBackWND TownBackScript.Close", "wait 5",
            "show FIELD_GUI/MOBNAME", Town, "tap TownBackWND TownBackScript.TGo", "wait 1", "show PlayerName", "show FIELD_GUI",
            "show GoldValue", "wait 20", "show GoldValue"));
        Clean(output);
        // Closing the window keeps the fight; going back hides the field display and the gold stops.
        var (fight, town) = (output.Substring(0, output.IndexOf("PlayerName")), output.Substring(output.IndexOf("PlayerName")));
        Assert.Contains("FIELD_GUI/MOBNAME", fight);
        Assert.DoesNotContain("FIELD_GUI", town);
        // Gold shown on arrival and again 20 s later must be one and the same value.
        Assert.Single(Values(town, "GoldValue: (-[\\d,]+)").Distinct());
    }

    [Fact]
    public void ADroppedChestIsTakenOrBrokenDown()
    {
        // At field 30 of stage 1 the boss comes first; it always drops a chest (gone after 30 s).
        static int Items(Play play) => play.Saved("E_INV_LIST_GL").Split(';', ':').Count(e => e != "");
        // Both branches edit a fresh save. true takes the dropped equipment and false breaks it
        // down.
        foreach (var take in new[] { true, false })
        {
            // A field counter of 30 on stage 1 makes the boss appear first.
            var play = Saved(p => p["STAGE_L_C"] = "30" + string.Concat(Enumerable.Repeat(",1", 29)));
            // CHEST* names whichever chest object dropped. MAINMAT is shown before and after the
            // choice, six material counts each time.
            var output = play.Run("wait 10", Stage(1), Go, "wait 40", "show MAINMAT", "tap CHESTGROUP/CHEST* ChestScript.ChestClick",
                "show CHESTWGROUP", take ? "tap D_okBTN ChestScript.OK" : "tap D_ngBTN ChestScript.NG", "wait 0.5", "show CHESTWGROUP", "show MAINMAT");
            Clean(output);
            Assert.Matches("CHESTWGROUP/DROPW\\d+/D_itemname: ", output);
            // The window closes; taking adds the equipment, breaking down gives its materials.
            var after = output.Substring(output.LastIndexOf("D_SELLOBJ/D_MatC2"));
            Assert.DoesNotContain("CHESTWGROUP", after);
            // The material counts in printed order: the first six come before the choice and the
            // next six after it.
            var mats = Regex.Matches(output, "MMat0[0-5]/Text: (\\d+)").Select(m => int.Parse(m.Groups[1].Value)).ToList();
            if (take)
            {
                // Items counts the non-empty entries of the saved equipment list split at ';' and
                // ':'. The 3 of the new game become 4 when the drop is taken.
                Assert.Equal(4, Items(play));
                Assert.Equal(mats.Take(6), mats.Skip(6));
            }
            else
            {
                Assert.Equal(3, Items(play));
                // The breakdown window prints one "D_MatC:  x n" line. The materials must then
                // grow by at least n in total.
                var parts = Values(output, "D_SELLOBJ/D_MatC:  x (\\d+)").Single();
                Assert.True(mats.Skip(6).Sum() >= mats.Take(6).Sum() + parts);
            }
        }
    }

    [Fact]
    public void DroppedChestsAreCollectedAutomaticallyWithAPet()
    {
        // The edited save brings a pet along. The two toggles turn auto-collect off and then on
        // again, each announced on screen.
        var play = Saved(p => p["PET_INV_LIST"] = "0,1,0,0,0,0,1,0");
        var output = play.Run(Taps("wait 10", Stage(1), Go, "tap EQAUTOGET_SPACE/EAOFF EQAutoGetChangeScript.EQA_CHANGE",
            "show MAIN_CANVAS", "tap EQAUTOGET_SPACE/EAON EQAutoGetChangeScript.EQA_CHANGE", "show MAIN_CANVAS",
            Every(2, 60, "OBIKITEN")));
        Clean(output);
        Assert.Contains("TTextAnim(Clone)/Text: 自動収集が無効になりました。", output);
        Assert.Contains("TTextAnim(Clone)/Text: 自動収集が有効になりました。", output);
        Assert.Contains("OBIOBJ(Clone)/Text: 獲得:", output);
        // After the second toggle, auto-collect is saved as on (1).
        Assert.Equal("1", play.Saved("PL_EQAUTO_GET"));
        // More equipment entries than the new game's 3 means some chests were collected without a
        // tap.
        Assert.True(play.Saved("E_INV_LIST_GL").Split(';', ':').Count(e => e != "") > 3);
    }

    [Fact]
    public void QuickSlotHoldsAnItemAndUsesItInBattle()
    {
        var play = new Play();
        // CITEM1's detail is opened and the item is set to quick slot 0. Reverse stage 1 then
        // hurts the player within 8 s, and the slot is used.
        var output = play.Run(Taps(NewGame, "tap CITEM1 InvSetTextScript.ShowDetailItem", "tap SHORTCUTSET0 ShortCutSetScript.SetShortCut",
            "show ShortcutText01", Reverse, Stage(1), Go, "wait 8", "show HP_VALUE", "show ITEMSC0",
            "tap ITEMSC0 ShortcutItemClickScript.ItemSCFunc", "wait 0.1", "show ITEMSC0", "show EFFECTPANEL"));
        Clean(output);
        Assert.Contains("ShortcutText01: ミニポーション", output);
        // The slot shows the item's count, 30 before the use and 29 after it.
        Assert.Contains("ITEMSC0/Text: 30", output);
        Assert.Contains("ITEMSC0/Text: 29", output);
        Assert.Contains("HealText(Clone)/DMText: HP+100", output);
        // SCLIST begins with the item number held in slot 0.
        Assert.StartsWith("0001,", play.Saved("SCLIST"));
    }

    [Fact]
    public void HitNeedsHitAgainstAvoidWithAFloorOfFivePercent()
    {
        var co = new ContinueObject();
        // Each case draws HitCalc 4000 times and counts the hits.
        int Hits(int hit, int avoid) => Enumerable.Range(0, 4000).Count(_ => co.HitCalc(hit, avoid, 0));
        // Hit 1 against avoid 0 never misses.
        Assert.Equal(4000, Hits(1, 0));
        // Equal hit and avoid give about half, near 2000. The range allows for sampling spread.
        Assert.InRange(Hits(100, 100), 1700, 2300);
        // Three times the avoid gives about three quarters, near 3000.
        Assert.InRange(Hits(300, 100), 2800, 3200);
        // Even a hopeless hit lands at about the 5 % floor, near 200 of 4000.
        Assert.InRange(Hits(0, 100000), 120, 300);
    }

    [Fact]
    public void DroppedOptionsAreValidAndWeightedByTheirDropCoefficient()
    {
        // GSD.OPSET fills the option tables before any draw.
        GSD.OPSET();
        var co = new ContinueObject();
        // 20000 draws from the drop table. Every drawn number must be a key in both the limit
        // table and the option table.
        var ops = Enumerable.Range(0, 20000).Select(_ => co.OPNO_RANDGET_DROP()).ToList();
        Assert.All(ops, o => Assert.True(GSD.OP_LIMIT_LIST_GL.ContainsKey(o) && GSD.OP_LIST_GL.ContainsKey(o)));
        // Weight 0 never drops; weight 200 (option 1) about six times weight 35 (option 12).
        Assert.DoesNotContain(31, ops);
        Assert.DoesNotContain(33, ops);
        // The ratio of option 1's count to option 12's count should be near 200 / 35 ≈ 5.7. The
        // range allows for sampling spread.
        Assert.InRange(ops.Count(o => o == 1) / (double)ops.Count(o => o == 12), 4.0, 8.5);
    }

    [Fact]
    public void LevelThresholdIsTheExpTableAndTheRestCarriesOver()
    {
        // Lv n + 1 needs 25 (n + 1)² EXP from Lv n; the bar shows what is left.
        var play = new Play();
        // After 60 s on stage 1, the saved level and the leftover EXP are read.
        var output = play.Run(Taps(NewGame, Stage(1), Go, "wait 60", "show REMAIN_VALUE"));
        Clean(output);
        int lv = int.Parse(play.Saved("PL_LV"));
        long exp = long.Parse(play.Saved("PL_EXP"));
        // At Lv 3 the need is 25 × 4 × 4 = 400. The saved EXP must be below it, and the bar must
        // show 400 minus that EXP.
        long need = 25L * (lv + 1) * (lv + 1);
        Assert.InRange(exp, 0, need - 1);
        Assert.Contains("REMAIN_VALUE: あと " + (need - exp), output);
    }
}

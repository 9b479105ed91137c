// The host's part of Unity: it builds each scene's objects that carry scripts (named as the code
// looks them up, with the scripts the scene would hold on them), declares the few prefab contents
// the jobs need, loads the first scene, and carries out taps. Tests build the scene through it.
using System;
using System.IO;
using System.Linq;
using System.Reflection;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

public static class Host
{
    /// <summary>Loads the first scene, as a new start of the game does.</summary>
    public static void Start()
    {
        var seed = Environment.GetEnvironmentVariable("GAME_SEED");
        if (!string.IsNullOrEmpty(seed)) UnityEngine.Random.InitState(int.Parse(seed));
        PlayerPrefs.Reload();
        SceneManager.build = Build;
        Resources.declare = Declare;
        Build("Loading");
    }

    static void Build(string scene)
    {
        if (scene == "Loading")
        {
            Engine.Add<LoadingOBJ>(new GameObject("LoadingOBJ"));
            return;
        }
        // "Continue": the game's one scene. ContinueOBJ's Start runs first, as the other scripts
        // read what it sets up.
        var co = new GameObject("ContinueOBJ");
        Engine.Add<ContinueObject>(co);
        Engine.Add<TimeManageScript>(co);
        Engine.Add<SET_INVENTRY_SCRIPT>(co);
        Engine.Add<SET_PARAMETER_SCRIPT>(co);
        Engine.Add<SET_TRADE_SCRIPT>(co);
        Engine.Add<RankScript>(co);
        Engine.Add<PackageGetScript>(co);
        Engine.Add<Camera>(new GameObject("Main Camera"));
        var entry = new GameObject("ENTRYWND");
        entry.transform.FindChild("Title").GetComponent<Text>().text = "NAME ENTRY";
        entry.transform.FindChild("PInputField/Text");
        entry.SetActive(false);
        Battle();
        Character();
        Pets();
        Items();
        Equipment();
        Services(co);
        Shops();
        Town();
        Menu();
        // The loops nothing in src/ creates, each on an object of its own (some remove their object).
        Loop<LoadingTitleScript>(); Loop<GameSetupScript>(); Loop<TimeManager>(); Loop<TimeSave>();
        Loop<AUTOHEAL_SCRIPT>(); Loop<HEAL_MANAGE>(); Loop<PosionTimeManager>(); Loop<ExpUpFixedScript>();
        Loop<ExpFixedText>(); Loop<TextFixScript>(); Loop<FieldTextFixedScript>(); Loop<MOB_INSTANTIATE>();
        Loop<DeadLoop>(); Loop<SkillShortCutUpdateScript>(); Loop<PoisonStanScript>(); Loop<WaitScript>();
        Loop<LoginLoopCheck>(); Loop<TenHScript>(); Loop<GoldPlusCheckloop>(); Loop<AutoRank>();
        Loop<RankingAutoScript>(); Loop<ChecksScript>(); Loop<AssultCScript>(); Loop<MovieIconScript>();
        Loop<ReviewScriptLoop>();
    }

    static void Loop<T>() where T : MonoBehaviour, new()
    {
        Engine.Add<T>(new GameObject(typeof(T).Name));
    }

    /// <summary>
    /// The item window: its tab buttons, the rows of each list (each shows its own slot's details),
    /// the use and sell-all buttons, and the windows they open, with their texts inside them.
    /// </summary>
    static void Items()
    {
        Engine.Add<ITEMBTNClickScript>(new GameObject("CITEMBTN")).cNO = 0;
        Engine.Add<ITEMBTNClickScript>(new GameObject("EQITEMBTN")).cNO = 1;
        Engine.Add<ITEMBTNClickScript>(new GameObject("OITEMBTN")).cNO = 2;
        var lists = new GameObject("ITEMWND").transform.FindChild("PANELGROUP");
        Rows(lists.FindChild("CITEMPANEL"), "CITEM", PLAYER_C.PL_INVSIZE, 0);
        Rows(lists.FindChild("EQITEMPANEL"), "EITEM", PLAYER_C.PL_INV_E_MAX, 1);
        Rows(lists.FindChild("OITEMPANEL"), "OITEM", PLAYER_C.PL_INVSIZE, 2);
        // The details' effect lines, which ContinueObject.Start finds by name (OP0-OP3) and hides for a consumable.
        for (int i = 0; i < 4; i++) lists.FindChild("INVGROUPS/OP" + i);
        Engine.Add<ItemUseScript>(new GameObject("USEBTN"));
        Engine.Add<AllSellBtnScript>(new GameObject("ALLSELLBTN"));
        Children("GATYAWindow", "g_img", "g_elemimg", "g_itemname", "g_op1", "g_op2", "g_op3", "g_opori", "g_tokusyou", "g_okBTN");
        Children("SELLWND", "itemnamelabel", "SellItemCountValue", "SellValue", "MatSellValue", "MatSellValue2");
        Children("AllSellWindow", "sz00/szt", "sz01/szt", "sz02/szt", "sz03/szt", "sz04/szt", "sz05/szt", "sz06/szt", "sz07/szt");
        // The storage window: its list, and a tab for each equipment category.
        var archive = new GameObject("ARCHIVEWND").transform.FindChild("ARPANELGROUP");
        archive.FindChild("AREQITEMPANEL/ScrollView/Viewport/Content");
        for (int i = 0; i < 6; i++) Engine.Add<ARCScript>(archive.FindChild("ARTAB" + i).gameObject).EQ_ELEM = i;
    }

    static void Rows(Transform panel, string name, int count, int list)
    {
        var content = panel.FindChild("ScrollView/Viewport/Content");
        for (int i = 1; i <= count; i++)
        {
            var row = Engine.Add<InvSetTextScript>(content.FindChild(name + i).gameObject);
            row.itemno = i - 1;
            row.itemel = list;
        }
    }

    static void Children(string parent, params string[] paths)
    {
        var window = new GameObject(parent).transform;
        foreach (var path in paths) window.FindChild(path);
    }

    /// <summary>The battle's scene objects: stage buttons, the player and monster groups, skill buttons.</summary>
    static void Battle()
    {
        // The stage buttons with their Inspector numbers; the special ones are stage 99 and their number,
        // in STAGEOBJCT/SPECIAL, which the reverse list hides (STAGE_PAGE_MOVE.REV_FUNC).
        for (int i = 1; i <= GSD.STAGE_COUNTER; i++) Engine.Add<STAGE_BTN_SCRIPT>(new GameObject("STAGE" + i)).STAGE_NO = i;
        var special = new GameObject("STAGEOBJCT").transform.FindChild("SPECIAL");
        for (int i = 1; i <= GSD.STAGE_SP_COUNTER; i++)
        {
            var sp = Engine.Add<STAGE_BTN_SCRIPT>(special.FindChild("SPSTAGE" + i).gameObject);
            sp.STAGE_NO = 99;
            sp.STAGE_P_NO = i;
        }
        // The player in PLAYERGROUP and the monsters' MOB_GROUP stay apart: the player's attacks are
        // put at MOB_GROUP, the monsters' at PLAYERGROUP, where the triggers meet them.
        var group = new GameObject("PLAYERGROUP");
        var player = new GameObject("PLAYER_OBJ");
        player.transform.SetParent(group.transform);
        Engine.Add<PLayerScript>(player);
        Engine.Add<Collider2D>(player);
        group.transform.position = new Vector3(-2, 0, 0);
        new GameObject("STAGE_OBJECTS").transform.FindChild("MOB_GROUP").position = new Vector3(2, 0, 0);
        // The field display, hidden in town (STAGE_OFF): the monster's name and HP bar, the field count.
        var gui = new GameObject("FIELD_GUI").transform;
        foreach (var part in new[] { "MOBNAME", "NOWFIELD_NAME", "MOBHP_VAR_GROUP/MOBHP_VAR", "MOBHP_VAR_GROUP/MOBHPVAR_VALUE" })
            gui.FindChild(part);
        // The skill buttons: attack skills (SELEM 0) and support skills (SELEM 1), SNO 0 to 2.
        for (int i = 0; i < 3; i++)
        {
            Engine.Add<SkillPushScript>(new GameObject("ASKILL_" + (i + 1))).SNO = i;
            var heal = Engine.Add<SkillPushScript>(new GameObject("HSKILL_" + (i + 1)));
            heal.SELEM = 1;
            heal.SNO = i;
        }
        // The quick slots (ITEMSC0-3) and the buttons that set them from the selected item.
        for (int i = 0; i < 4; i++)
        {
            Engine.Add<ShortcutItemClickScript>(new GameObject("ITEMSC" + i)).SNO = i;
            Engine.Add<ShortCutSetScript>(new GameObject("SHORTCUTSET" + i)).scno = i;
        }
        // The automatic collection switch of the field: ON (elem 1) and OFF (elem 0).
        var auto = new GameObject("EQAUTOGET_SPACE");
        Engine.Add<EQAutoGetChangeScript>(auto.transform.FindChild("EAON").gameObject).elem = 1;
        Engine.Add<EQAutoGetChangeScript>(auto.transform.FindChild("EAOFF").gameObject);
    }

    /// <summary>The character screens' buttons with the numbers the scene sets on them.</summary>
    static void Character()
    {
        Engine.Add<StatusPageChangeBtnScript>(new GameObject("ST_TABBTN01"));
        Engine.Add<StatusPageChangeBtnScript>(new GameObject("ST_TABBTN02")).TABNO = 2;
        // Each stat's plus buttons: one point, and ten (StatusPlusBTN2, labelled by magsSet).
        var stats = new[] { "STRLabel", "INTLabel", "VITLabel", "DEXLabel", "LUKLabel" };
        for (int i = 0; i < stats.Length; i++)
        {
            Engine.Add<StatusLvUpScript>(GameObject.Find(stats[i] + "/StatusPlusBTN")).SNO = i;
            var ten = Engine.Add<StatusLvUpScript>(GameObject.Find(stats[i] + "/StatusPlusBTN2"));
            ten.SNO = i;
            ten.CNT = 10;
        }
        // A skill level costs the skill's rank in SKILL_C (its needskillvalue); lvupbtn2 (labelled
        // by magsSetS) levels ten times; the third passive skill has no such button.
        Skills("ACSKILL", 0, 1, 1, 2, 4);
        Skills("HLSKILL", 1, 1, 3, 15);
        Skills("PSSKILL", 2, 1, 1, 7);
        // The artifact icons ContinueObject.Start finds, ART1/artitem1 to ART10/artitem3.
        for (int i = 0; i < 30; i++)
            Engine.Add<ArtItemClickScript>(GameObject.Find("ART" + (i / 3 + 1) + "/artitem" + (i % 3 + 1))).ARTITEM_NO = i;
    }

    static void Skills(string name, int elem, params int[] costs)
    {
        for (int i = 0; i < costs.Length; i++)
            foreach (var count in elem < 2 || i < 2 ? new[] { 1, 10 } : new[] { 1 })
            {
                var button = Engine.Add<SkillLvUpScript>(GameObject.Find(name + "0" + (i + 1) + (count == 1 ? "/lvupbtn" : "/lvupbtn2")));
                button.SKILL_NO = i;
                button.SKILL_ELEM = elem;
                button.SKILL_NANIDO = costs[i];
                button.Count = count;
            }
    }

    /// <summary>The outside services' objects: the ad component reports a watched video to ContinueOBJ,
    /// the item store's setup to its callback object; the icons the timers show carry a label.</summary>
    static void Services(GameObject co)
    {
        var ad = Engine.Add<Adfurikun>(new GameObject("AdfurikunMovieRewardUtility"));
        ad.delegateObject = co;
        ad.finishedMessage = "RHOUSYU";
        var appc = new GameObject("AppCCallBackOBJ");
        Engine.Add<AppCCallBackOBJScript>(appc);
        Engine.Add<AppCCloud>(appc).callbackObject = appc;
        new GameObject("MOVIEICONS").transform.FindChild("Text").GetComponent<Text>().text = "MOVIE";
        new GameObject("REVICONS").transform.FindChild("Text").GetComponent<Text>().text = "REVIEW";
    }

    /// <summary>The pet window's page buttons, with their page numbers.</summary>
    static void Pets()
    {
        var window = new GameObject("PETWND");
        for (int i = 1; i <= 3; i++) Engine.Add<PetScript>(window.transform.FindChild("PETPAGE" + i).gameObject).PAGE_NO = i;
    }

    /// <summary>
    /// The shops, which their town buttons open (GameObject.SetActive): the trade window's tabs and
    /// rows, the orb shop's tabs and rows, the travelling merchant; each buy button carries what
    /// it sells and its price.
    /// </summary>
    static void Shops()
    {
        // The trade window: its tabs, the materials held, and on the fourth tab the trade level.
        var trade = new GameObject("TRADEWND2").transform.FindChild("TRADEPANEL");
        for (int i = 0; i < 4; i++) Engine.Add<TradeMenuChangeScript>(trade.FindChild("TABBTN" + i).gameObject).BTNNO = i;
        for (int i = 0; i < 8; i++) trade.FindChild("MaterialGroups/Mat0" + i + "/Text");
        var level = trade.FindChild("ScrollView4/Viewport/Content");
        level.FindChild("KOUKANLV");
        Engine.Add<RankUpScript>(level.FindChild("KRANKUPBTN").gameObject);
        // The strengthen level (wood) and the refine level (soul), whose covers open the refine kinds.
        level.FindChild("KYOUKALV");
        Engine.Add<RankUpScript>(level.FindChild("SRANKUPBTN").gameObject).ShopNO = 1;
        level.FindChild("RENSEILV");
        Engine.Add<RankUpScript>(level.FindChild("RRANKUPBTN").gameObject).ShopNO = 2;
        level.FindChild("RRANKUPBTN/renseirankupvalue");
        // Items for one material each (0 grass, 1 wood, 2 cloth, 3 iron, 4 stone, 5 soul); rows 5
        // to 15 open as the trade level rises (SET_TRADE_SCRIPT).
        var items = new[] { ("0001", "ミニポーション", 0, 10), ("0006", "ミニテクニカルポーション", 0, 10),
            ("0002", "ポーション", 1, 30), ("0007", "テクニカルポーション", 1, 30), ("1004", "グロウストーン", 3, 50),
            ("0003", "ヒールポーション", 2, 80), ("0008", "ハイテクニカルポーション", 2, 80), ("1005", "ファベルストーン", 4, 150),
            ("1011", "祝福の巻物", 4, 200), ("0004", "エクスポーション", 5, 300), ("1008", "リビルドストーン", 3, 400),
            ("1010", "保護の巻物", 5, 500), ("1006", "マテリアストーン", 4, 800), ("0010", "治療の妙薬", 5, 1000),
            ("0018", "冒険者の記録", 0, 1500), ("1013", "異界の合成釜", 3, 3000) };
        var content = trade.FindChild("ScrollView/Viewport/Content");
        for (int i = 0; i < items.Length; i++)
        {
            var buy = Goods<TradeItemBuyScript>(content, "TRITEM" + i, items[i].Item2, "MATERIAL/IMG01/Count", items[i].Item4);
            (buy.ITEMID, buy.ElemUseFlg1, buy.NeedElemNO1, buy.NeedMaterialCount1) = (items[i].Item1, 1, items[i].Item3, items[i].Item4);
        }
        // Legacy stones for items, one or ten (BuyBTN10), for the spawn time (77778, LTRITEM2) and
        // for a bag slot (77777, LTRITEM6), whose prices come from their tables.
        var legacy = new[] { ("1004", "グロウストーン", 10), ("1005", "ファベルストーン", 50), ("77778", "敵の出現時間-0.1秒", 0),
            ("1011", "祝福の巻物", 30), ("1010", "保護の巻物", 100), ("0013", "ステータスシード", 500), ("77777", "鞄の拡張+1", 0),
            ("0014", "スキルシード", 500), ("1006", "マテリアストーン", 300), ("1013", "異界の合成釜", 1000),
            ("1035", "転生の羽", 2000), ("0016", "ある職人の記録", 300), ("1046", "装備覚醒ハンマー", 5000) };
        content = trade.FindChild("ScrollView2/Viewport/Content");
        for (int i = 0; i < legacy.Length; i++)
        {
            var buy = Goods<LegacyTradeScript>(content, "LTRITEM" + i, legacy[i].Item2, "MATERIAL/IMG01/Count", legacy[i].Item3);
            (buy.ItemNO, buy.Svalue) = (legacy[i].Item1, legacy[i].Item3);
            if (i != 0 && i != 1 && i != 3 && i != 4) continue;
            var ten = Engine.Add<LegacyTradeScript>(content.FindChild("LTRITEM" + i + "/BuyBTN10").gameObject);
            (ten.ItemNO, ten.Svalue, ten.Count) = (legacy[i].Item1, legacy[i].Item3 * 10, 10);
            ten.transform.FindChild("Text").GetComponent<Text>().text = "x10";
        }
        content.FindChild("LTRITEM2/PopValueT");
        content.FindChild("LTRITEM6/PopValueK");
        Engine.Add<LegacyTradeScript>(trade.FindChild("ScrollView2/MAGBTN").gameObject);
        // Six materials, so many of each, for items, badges (priced by how many are held), 100
        // legacy stones (XXXX) or a random pet (YYYY).
        var materials = new[] { ("1001", "ゴールドバッヂ", 0), ("1002", "エクスペリエンスバッヂ", 0), ("XXXX", "レガシーストーンx100", 100),
            ("YYYY", "ランダムなペット", 100), ("1003", "マテリアルバッヂ", 300), ("0022", "不思議な宝箱[素材]", 50), ("1031", "商人の極意", 1000) };
        content = trade.FindChild("ScrollView3/Viewport/Content");
        for (int i = 0; i < materials.Length; i++)
        {
            var buy = Goods<OrbTradeScript>(content, "OTRITEM" + i, materials[i].Item2, "MATERIAL/ItemValueCount", materials[i].Item3);
            (buy.ITEMID, buy.Value) = (materials[i].Item1, materials[i].Item3);
            buy.transform.FindChild("Text").GetComponent<Text>().text = "交換";
        }
        // The orb shop: its three tabs (the third opens when the server says so) and their goods.
        var shop = new GameObject("SHOPWND").transform.FindChild("SHOPPANEL");
        for (int i = 0; i < 3; i++) Engine.Add<ShopBuyScript>(shop.FindChild("TABBTN" + i).gameObject).C_NO = i;
        shop.FindChild("ScrollView2").gameObject.SetActive(false);
        shop.FindChild("ScrollView3").gameObject.SetActive(false);
        var orbs = new[] { ("0020", "不思議な宝箱[武器]", 30), ("0021", "不思議な宝箱[防具]", 30), ("0022", "不思議な宝箱[素材]", 30),
            ("0036", "不思議な宝箱[強化錬成]", 50), ("ARCCAGE", "倉庫の拡張+5", 100), ("1023", "天使の加護", 200),
            ("1024", "悪魔の加護", 200), ("1025", "マカイノツルギ", 800), ("1026", "ハカイノツルギ", 800), ("PETCAGE", "ペットの枠+1", 300),
            ("1027", "チカイノツルギ", 800), ("0023", "神秘の宝箱[武器]", 100), ("1034", "死神の加護", 300), ("1028", "セカイノツルギ", 800),
            ("0024", "神秘の宝箱[防具]", 100), ("1038", "インタラプター", 500), ("1039", "パッシー小判", 1000),
            ("1040", "ホーリーウィング", 1000), ("1042", "懐中電灯", 1000), ("1045", "富豪の極意", 1000),
            ("0025", "神秘の宝箱[強化錬成]", 100), ("0026", "至高の宝箱[武器]", 300), ("0027", "至高の宝箱[防具]", 300),
            ("0028", "至高の宝箱[強化錬成]", 300), ("0030", "至高の宝箱[素材]", 300), ("0029", "異国の宝箱[装備]", 1000) };
        for (int i = 0; i < orbs.Length; i++)
        {
            // SHOPCITEM10 is the store's (ITEMSTORESCRIPT); the second tab holds 20 to 24, the third 25.
            var (tab, row) = i < 20 ? ("ScrollView", "SHOPCITEM" + (i < 10 ? i : i + 1)) : i < 25 ? ("ScrollView2", "SHOPBITEM" + (i - 20)) : ("ScrollView3", "SHOPSITEM0");
            var buy = Goods<ShopBuyScript>(shop.FindChild(tab + "/Viewport/Content"), row, orbs[i].Item2, "Value", orbs[i].Item3);
            (buy.ITEMID, buy.ITEMVALUE) = (orbs[i].Item1, orbs[i].Item3);
        }
        // The travelling merchant: the merchant himself (his wares, tips, a tap) and his wares' list.
        var passy = new GameObject("PASSYWND").transform;
        Engine.Add<PassyScript>(passy.FindChild("PASSY").gameObject);
        passy.FindChild("PASSYURIMONO/ScrollView/Viewport/Content");
        Children("EQDETAILWND", "eg_itemname", "eg_elemimg", "eg_img", "eg_basev", "eg_opori", "eg_op1", "eg_op2", "eg_op3", "eg_details");
    }

    /// <summary>A row of goods: its name and price, and its buy button carrying script T.</summary>
    static T Goods<T>(Transform content, string row, string name, string price, int value) where T : Component, new()
    {
        var t = content.FindChild(row);
        t.FindChild("ItemName").GetComponent<Text>().text = name;
        t.FindChild(price).GetComponent<Text>().text = value.ToString();
        return Engine.Add<T>(t.FindChild("BuyBTN").gameObject);
    }

    /// <summary>The equipment screens' buttons with the numbers the scene sets on them.</summary>
    static void Equipment()
    {
        // The item window's modes (SET_RENSEI_SCRIPT): the menu's item button, strengthen in
        // STRONGWND1, the refine kinds 1 to 4 in RENSEIWND1.
        Engine.Add<SET_RENSEI_SCRIPT>(new GameObject("ITEMOPENBTN"));
        Engine.Add<SET_RENSEI_SCRIPT>(GameObject.Find("STRONGWND1/KYOUKAOPENBTN")).WINDOWNO = 1;
        for (int i = 1; i <= 4; i++)
        {
            var open = Engine.Add<SET_RENSEI_SCRIPT>(GameObject.Find("RENSEIWND1/RENSEIOPENBTN" + i));
            open.WINDOWNO = 2;
            open.RENSEINO = i;
        }
        // The covers over the kinds the refine level opens (RankUpScript scales them to 0).
        for (int i = 2; i <= 6; i++) GameObject.Find("RENSEIWND1").transform.FindChild("RENSEIOPENBTN" + i + "huta");
        // Each stone's count sits on its panel, which STONE_SHOW_SCALE shows for the mode.
        new GameObject("GUROSUTO").transform.FindChild("GROWSTONE_VALUE");
        new GameObject("FABSTO").transform.FindChild("FABSTONE_VALUE");
        new GameObject("REBSTO").transform.FindChild("REBSTONE_VALUE");
        new GameObject("MIRSTO").transform.FindChild("MIRSTONE_VALUE");
        for (int i = 0; i < 6; i++) Engine.Add<EQSelectChangeScript>(new GameObject("EQ" + i)).EQNO = i;
        for (int i = 0; i < 3; i++) Engine.Add<RENSEI_IMG_BTNSCRIPT>(new GameObject("RENSEI_SELECT_BTN" + (i + 1))).btnno = i;
        Engine.Add<EQ_MagChangeScript>(new GameObject("x1BTN"));
        Engine.Add<EQ_MagChangeScript>(new GameObject("x10BTN")).mag = 10;
        // The strengthen button, and in its place when it cannot be used the disabled one.
        Engine.Add<EQ_KYOUKA_SCRIPT>(new GameObject("KYOUKABTN")).transform.FindChild("Text").GetComponent<Text>().text = "強化";
        new GameObject("KYOUKANOBTN").transform.FindChild("Text").GetComponent<Text>().text = "強化";
        Engine.Add<RENSEI_WINDOW_CLOSEBTN>(GameObject.Find("RENSEI_RESULTWND/CLOSEBTN")).gname = "RENSEI_RESULTWND";
        // The summary of what is equipped, with a detail button on each row, and the name plate of a
        // ranked player whose equipment it shows (RankEqDetailBtnScript.EQSHOW).
        var all = new GameObject("EQUIPALLWND").transform;
        all.FindChild("PLAYERPRATE/PLAYERPRATE2/PLAYERNAMES_RANK");
        for (int i = 0; i < 6; i++)
        {
            foreach (var row in new[] { "", "OP1", "OP2", "OP3" }) all.FindChild("EQN" + i + row);
            Engine.Add<EQDetailBtnScript>(all.FindChild("EQ_DETAILBTN" + i).gameObject).ELEMS = i;
        }
        // The grade-up windows (EQRankupScript on RU_RENSEIBTN): the odds, and the result.
        Engine.Add<EQRankupScript>(new GameObject("RU_RENSEIBTN"));
        Children("EQPWindow", "EQPTextGroup/EQPSuccess", "EQPTextGroup/EQPFaild", "EQPFaildLabel");
        Children("EQPRESULTWindow", "EQPNAMEText", "EQPRESULTText");
        // The buttons that open the other equipment windows.
        Engine.Add<EQAwakeScript>(new GameObject("AWAKEOPENBTN"));
        Engine.Add<EQREScript>(new GameObject("EQREOPENBTN"));
        Engine.Add<ComposeScript>(new GameObject("COMPOSEOPENBTN"));
        Engine.Add<MirrorScript>(new GameObject("MIRROROPENBTN"));
    }

    /// <summary>The equipment windows: their tabs with the category each shows, the rows' buttons,
    /// and the buttons that close their window (a child of it).</summary>
    static void EquipmentWindow(string path, GameObject prefab)
    {
        var w = prefab.transform;
        switch (path)
        {
            case "AWAKEWND":
                for (int i = 0; i < 6; i++) Engine.Add<EQAwakeScript>(w.FindChild("AW_EQ" + i).gameObject).EQELEM = i;
                Engine.Add<EQAwakeScript>(w.FindChild("AWAKEBTN").gameObject);
                Engine.Add<EQAwakeScript>(w.FindChild("CLOSEBTN").gameObject);
                break;
            case "AWAKECONFIRM": Engine.Add<EQAwakeScript>(w.FindChild("OKBTN").gameObject); Engine.Add<EQAwakeScript>(w.FindChild("CLOSEBTN").gameObject); break;
            case "EQREWND":
                for (int i = 0; i < 6; i++) Engine.Add<EQREScript>(w.FindChild("EQREPANELGROUP/EQREEQITEMPANEL/ER_EQ" + i).gameObject).EQELEM = i;
                w.FindChild("EQREPANELGROUP/EQREEQITEMPANEL/ScrollView/Viewport/Content");
                Engine.Add<EQREScript>(w.FindChild("EQREBTN").gameObject);
                Engine.Add<EQREScript>(w.FindChild("CLOSEBTN").gameObject);
                break;
            case "EQRE_CONFWND": Engine.Add<EQREScript>(w.FindChild("OKBTN").gameObject); Engine.Add<EQREScript>(w.FindChild("CLOSEBTN").gameObject); break;
            case "REBOOKWND":
                for (int i = 0; i < 6; i++) Engine.Add<RebookScript>(w.FindChild("REB_EQ" + i).gameObject).ELEMNO = i;
                Engine.Add<RebookScript>(w.FindChild("REBOOKBTN").gameObject);
                Engine.Add<RebookScript>(w.FindChild("CLOSEBTN").gameObject);
                break;
            case "REBOOKCONFIRM": Engine.Add<RebookScript>(w.FindChild("OKBTN").gameObject); break;
            case "EQUIPMENTWND":
                for (int i = 0; i < 6; i++) Engine.Add<THEEQUIPMENTScript>(w.FindChild("EQS_EQ" + i).gameObject).EQS_ELEM = i;
                Engine.Add<THEEQUIPMENTScript>(w.FindChild("GETBTN").gameObject);
                Engine.Add<THEEQUIPMENTScript>(w.FindChild("CLOSEBTN").gameObject);
                break;
            case "EQS_CONFIRM": Engine.Add<THEEQUIPMENTScript>(w.FindChild("OKBTN").gameObject); break;
            case "COMPOSEWND":
                for (int i = 0; i < 6; i++) Engine.Add<ComposeScript>(w.FindChild("COMPOSEPANELGROUP/COMPOSEEQITEMPANEL/CM_EQ" + i).gameObject).TABNO = i;
                Engine.Add<ComposeScript>(w.FindChild("COMPOSEBTN").gameObject);
                Engine.Add<ComposeScript>(w.FindChild("CLOSEBTN").gameObject);
                break;
            case "CMEITEM":
                Engine.Add<ComposeScript>(w.FindChild("ItemSelectBtn1").gameObject).EQ_SELECT_NO = 1;
                Engine.Add<ComposeScript>(w.FindChild("ItemSelectBtn2").gameObject).EQ_SELECT_NO = 2;
                break;
            case "COMPCONFIRM": Engine.Add<ComposeScript>(w.FindChild("OKBTN").gameObject); break;
            case "MAZEMAZEWND": Engine.Add<MazeScript>(prefab); break;
            case "MIRRORWND":
                for (int i = 0; i < 6; i++) Engine.Add<MirrorScript>(w.FindChild("MIRRORPGROUP/MIRROREQPANEL/MR_EQ" + i).gameObject).TABNO = i;
                // The effect slots of the source (EQNO 0) and target (1) panels.
                for (int e = 0; e < 2; e++)
                    for (int i = 0; i < 3; i++)
                    {
                        var slot = Engine.Add<MirrorScript>(w.FindChild("MIRRORPGROUP/MIRROR_INVGROUPS/MR_EQUIP" + (e + 1) + "/OPBTN" + (i + 1)).gameObject);
                        slot.EQNO = e;
                        slot.OP_ELEM = i;
                    }
                Engine.Add<MirrorScript>(w.FindChild("MIRRORBTN").gameObject);
                Engine.Add<MirrorScript>(w.FindChild("CLOSEBTN").gameObject);
                break;
            case "MIRROR_CONFIRM": Engine.Add<MirrorScript>(w.FindChild("OKBTN").gameObject); Engine.Add<MirrorScript>(w.FindChild("CLOSEBTN").gameObject); break;
            case "MIRROR_RESULT":
                foreach (var text in new[] { "MR_itemname", "MR_opori", "MR_op1", "MR_op2", "MR_op3" }) w.FindChild(text);
                Engine.Add<MirrorScript>(w.FindChild("CLOSEBTN").gameObject);
                break;
        }
    }

    /// <summary>The town: each floor's buttons (its map's name on the floor buttons), its facilities, and the
    /// windows of the scene the town's jobs use, with the numbers the scene sets on their scripts.</summary>
    static void Town()
    {
        string[] maps = { "", "1F", "2F", "B1F", "OTHER", "OTHER2", "3F", "OTHER3", "OTHER4" };
        // 1F leads to every floor but 3F (2F's 3FBTN, once built); B1F's way back is on its map.
        foreach (var f in new[] { 2, 3, 4, 5, 7, 8 }) Btn<FChangeBtnScript>(GameObject.Find("FIELDBTN"), "GO" + maps[f], maps[f]).fNO = f;
        foreach (var g in new[] { "FIELDBTN2F", "FIELDBTN3F", "OTHERBTN", "OTHERBTN2", "OTHERBTN3", "OTHERBTN4" }) Btn<FChangeBtnScript>(GameObject.Find(g), "GO1F", "1F");
        Btn<FChangeBtnScript>(GameObject.Find("FIELDBTN2F"), "3FBTN", "3F").fNO = 6;
        Btn<OssanScript>(GameObject.Find("FIELDBTN2F"), "O_TAB02", "改築");
        Btn<OssanScript>(GameObject.Find("FIELDBTN2F"), "O_TAB03", "増築");
        // 3F's facilities (RenoScript's RENO_ELEM and RENO_EVENT_NO), shown once built (FChangeBtnScript.ONOFFCHECK).
        string[] reno = { "異国の商人", "ペット交換所", "素材変換機", "ジューサー" };
        for (int i = 0; i < 4; i++)
        {
            var r = Btn<RenoScript>(GameObject.Find("FIELDBTN3F"), "RENOOBJ_" + "AB"[i / 2] + (i % 2 + 1), reno[i]);
            r.RENO_ELEM = i / 2;
            r.RENO_EVENT_NO = i % 2;
        }
        // The gate floor: the gatekeeper (his window, MONBANWND, opens by itself in the scene) and the
        // infinite dungeon, hidden until the fee is paid.
        GameObject.Find("OTHERBTN/MONBANOBJ/Text").GetComponent<Text>().text = "門番";
        Btn<MugenScript>(GameObject.Find("OTHERBTN"), "MUGENOBJ", "無限のダンジョン").transform.localScale = new Vector2(0, 0);
        Btn<MonbanScript>(GameObject.Find("MONBANWND"), "PAYBTN");
        Btn<MonbanScript>(GameObject.Find("MONBANWND"), "TALKBTN").btnelem = 1;
        Btn<HuneScript>(GameObject.Find("OTHERBTN2"), "HUNEOBJ", "船");
        Btn<SekibanScript>(GameObject.Find("OTHERBTN4"), "SEKIBANOBJ", "石板");
        // The material tree's window, the generation change (from the stage window) and its two windows.
        foreach (var b in new[] { "LVUPBTN", "EXCHANGEBTN", "CLOSEBTN" }) Btn<MaterialTreeScript>(GameObject.Find("MTreeWindow"), b);
        Btn<GenerationsScript>(GameObject.Find("STAGEWND"), "GENBTN", "世代交代");
        var gen = GameObject.Find("GENERATIONSWND");
        Btn<GenerationsScript>(gen, "TIPSBTN");
        Btn<GenerationsScript>(gen, "GENOKBTN").ButtonNo = 1;
        Btn<GenerationsScript>(gen, "CLOSEBTN");
        Btn<GenerationsScript>(gen, "GEN_WND_1/CLOSEBTN");
        gen.transform.FindChild("GEN_WND_2/GetLegacyStoneC");
        Btn<GenerationsScript>(gen, "GEN_WND_2/OKBTN");
        Btn<GenerationsScript>(gen, "GEN_WND_2/NGBTN").ButtonNo = 1;
        // Tips (TIPSWND opens by itself in the scene) in the big window, and the small help window.
        for (int i = 1; i <= 6; i++)
        {
            Btn<TipsOBJScript>(GameObject.Find("TIPSWND"), "TIPS" + i, "TIPS " + i).TipsNO = i;
            GameObject.Find("BigWND/TipsText_" + i).GetComponent<Text>().text = "TIPS " + i;
        }
        Btn<BigWindowTextScript>(GameObject.Find("BigWND"), "CLOSEBTN");
        Btn<SmallWindowScript>(GameObject.Find("SmallWND"), "CLOSEBTN");
        // The material tree's help panel (shown once, MaterialTreeScript.TreeClick) closes by its scale.
        var info = Engine.Add<WindowCloseBTNScript>(GameObject.Find("INFO10"));
        info.transform.FindChild("Text").GetComponent<Text>().text = "素材の樹の説明";
        // The login coins' exchange on the trade window's fourth tab, its coins on Mat0C; no file holds
        // its goods: ten growth stones for a coin, an adhesive for 3, a full heal potion for 5.
        var trade = GameObject.Find("TRADEWND2/TRADEPANEL");
        trade.transform.FindChild("MaterialGroups/Mat0C/Text");
        foreach (var (i, id, value, count) in new[] { (0, "1004", 1, 10), (1, "1036", 3, 1), (2, "0005", 5, 1) })
        {
            var c = Btn<LoginCoinTScript>(trade, "ScrollView4/Viewport/Content/CTITEM" + i + "/BuyBTN");
            c.ITEMID = id;
            c.Value = value;
            c.Count = count;
        }
    }

    /// <summary>The menu's buttons, named by the start (nothing in src/ looks them up), and the buttons of the
    /// scene's windows the game finds by name, each with the script it binds and the numbers the scene sets.</summary>
    static void Menu()
    {
        Engine.Add<StatusBtnScript>(new GameObject("StatusBtn"));
        Engine.Add<SkillBtnScript>(new GameObject("SkillBtn"));
        Engine.Add<AchieveBtnScript>(new GameObject("AchieveBtn"));
        Engine.Add<TelScript>(new GameObject("TELBTN"));
        Engine.Add<RankGold>(new GameObject("RANKGOLDBTN"));
        Engine.Add<AnChangeScript>(new GameObject("ANCHANGEBTN"));
        Engine.Add<VerCheckBtnScript>(new GameObject("VERCHECKBTN"));
        Engine.Add<InqScript>(new GameObject("INQBTN"));
        Engine.Add<PetBug>(new GameObject("PETBUGBTN"));
        Engine.Add<PetOPChangeScript>(new GameObject("PETCOPEN"));
        Engine.Add<PetScript>(new GameObject("PETDELALLBTN"));
        Engine.Add<PetScript>(new GameObject("PetLvupChanges"));
        Engine.Add<PLvuplockchange>(new GameObject("PetLvupLocks"));
        Btn<PetScript>(GameObject.Find("PETDELETEWND"), "OKBTN");
        Btn<PetScript>(GameObject.Find("PETDELETEWND"), "NGBTN");
        Btn<PetScript>(GameObject.Find("PETDELETEWND2"), "OKBTN");
        Engine.Add<BreederScript>(new GameObject("BREEDERBTN"));
        Engine.Add<HougyokuScript>(new GameObject("WISHBTN"));
        Engine.Add<InfiniteScript>(new GameObject("INFINITEBTN"));
        foreach (var b in new[] { "SOUKOBTN", "AzukeruBTN", "HikidasuBTN" }) Engine.Add<ArcSetScript>(new GameObject(b));
        foreach (var b in new[] { "RANKTOPBTN", "RANKBOTTOMBTN", "RANKWND/UPDATESBTN", "RANKWND/GOLDBTN", "RANKWND/LVBTN", "RANKWND/GENBTN" }) Engine.Add<RankScript>(GameObject.Find(b));
        // The code buttons: the store's code (0) and the clear code (1); the code window's own buttons.
        for (int i = 0; i < 2; i++) Engine.Add<CodeInputScript>(new GameObject("CODEBTN" + (i + 1))).CodeNO = i;
        Btn<CodeInputScript>(GameObject.Find("CODEWND"), "SUBMITBTN");
        Btn<CodeInputScript>(GameObject.Find("CODEWND"), "CLOSEBTN");
        GameObject.Find("CODEWND/PInputField/Text");
        // The share buttons, each with its message (twno 0-5).
        for (int i = 0; i < 6; i++) Engine.Add<TwitterPut>(new GameObject("TWITTERBTN" + i)).twno = i;
        Btn<ArtOKBtn>(GameObject.Find("ARTWND"), "OKBTN");
        Btn<DeadScript>(GameObject.Find("DEADWND"), "revivebtn");
        Btn<DeadScript>(GameObject.Find("DEADWND"), "returnbtn");
        Btn<ITEMSTORESCRIPT>(GameObject.Find("STORECHECK"), "UPDATEBTN");
        Btn<ITEMSTORESCRIPT>(GameObject.Find("SHOPWND/SHOPPANEL/ScrollView/Viewport/Content"), "SHOPCITEM10/BuyBTN");
    }

    /// <summary>A button at the path under the object, with the script it binds (and the words on it).</summary>
    static T Btn<T>(GameObject under, string path, string words = null) where T : Component, new()
    {
        var go = under.transform.FindChild(path).gameObject;
        if (words != null) go.transform.FindChild("Text").GetComponent<Text>().text = words;
        return Engine.Add<T>(go);
    }

    /// <summary>What the prefabs the jobs need carry.</summary>
    static void Declare(string path, GameObject prefab)
    {
        TownPrefab(path, prefab);
        switch (path)
        {
            // Messages and popups (ContinueObject.PetsAndTexts.cs), each with the script that ends it.
            case "TTextAnim": Engine.Add<TTextAnimScript>(prefab); break;
            case "DamageText": case "DamageText2": Engine.Add<DamageDelete>(prefab); break;
            case "HealText": Engine.Add<MoveTextScript>(prefab); break;
            case "DrainText": Engine.Add<MoveTextScript2>(prefab); break;
            case "OBIOBJ": Engine.Add<TextDestroyScript>(prefab).times = 2.5f; break;
            case "LABELWND": Engine.Add<LabelWindowDelete>(prefab); break;
            case "ETCWINDOW": Engine.Add<ETCWindowsScript>(prefab.transform.FindChild("OKBTN").gameObject); break;
            case "NATKEFFECT": Engine.Add<DamageDeleteP>(prefab); break;
            case "ReturnText": Engine.Add<DamageDeleteR>(prefab); break;
            case "LvUpTextAnimOBJ": Words(prefab, "SKILL LV UP!"); break;
            case "PUpTextAnimOBJ": Words(prefab, "STATUS UP!"); break;
            case "RUpTextAnimOBJ": Words(prefab, "RANK UP!"); break;
            case "EQ_UPTextAnimOBJ": Words(prefab, "SUCCESS!"); break;
            case "EQ_FailTextAnimOBJ": Words(prefab, "FAILED..."); break;
            // The window the server's notice for this version opens (LoadingTitleScript, KINSHI_W).
            case "KINSHIWND": prefab.transform.FindChild("Title").GetComponent<Text>().text = "NOTICE"; break;
            // The pet-count check's window (PetBug.PETFUNCS, 500 pets or more).
            case "PETBUGCONFWND":
                prefab.transform.FindChild("Title").GetComponent<Text>().text = "PET CHECK";
                Btn<PetBug>(prefab, "OK");
                Btn<PetBug>(prefab, "CLOSE");
                break;
            // Battle: what meets in the triggers, and the effects and numbers with the script that ends them.
            case string mob when mob.StartsWith("MOB/"):
                Engine.Add<MobMainScript>(prefab); Engine.Add<SpriteRenderer>(prefab); Engine.Add<Collider2D>(prefab); break;
            case "A_ATKCOL": Engine.Add<Collider2D>(prefab); Engine.Add<ColliderDel>(prefab); break;
            case "CHEST": Engine.Add<ChestScript>(prefab); Engine.Add<ChestDeleteScript>(prefab); break;
            case "POPEFFECT": case "NATKEFFECT2": case "PARRYEFFECT": case "KDANIMOBJ": case "GoldAnim": case "EXPANIM":
            case "GOLDANIMS": case "MATOBJ": case "A_E_1": case "A_E_2": case "A_E_3": case "A_E_4": case "A_E_5":
            case "A_E_6": case "A_E_7":
                Engine.Add<EffectDeleteScript>(prefab); break;
            // Pets: the egg's effect arrows (slot 1 or 2) and the pets it offers (PETEGGLIMIT, Lv.1),
            // the effect buttons of the re-roll window, the pets the breeder trades for, and the three
            // slot buttons of each pet it lists.
            case "COMPENSEWND":
                foreach (var (arrow, slot) in new[] { ("OP1L", 1), ("OP1R", 1), ("OP2L", 2), ("OP2R", 2) })
                    Engine.Add<PetBItemScript>(prefab.transform.FindChild(arrow).gameObject).OP_B_NO = slot;
                for (int i = 0; i < GSD.PETEGGLIMIT; i++)
                {
                    var pet = Engine.Add<PetBItemScript>(prefab.transform.FindChild("PET" + i).gameObject);
                    pet.PETNO = i;
                    pet.LV = 1;
                }
                prefab.transform.FindChild("PB_TEXT01").GetComponent<Text>();
                prefab.transform.FindChild("PB_TEXT02").GetComponent<Text>();
                break;
            case "PETBREEDERWND":
                foreach (var no in GSD.PETDIC.Keys.Where(k => k >= GSD.PETEGGLIMIT))
                    Engine.Add<BreederScript>(prefab.transform.FindChild("PET" + no).gameObject).TradePetNO = no;
                Btn<BreederScript>(prefab, "SELECT");
                Btn<BreederScript>(prefab, "CLOSE");
                break;
            case "PETCHANGEWND":
                for (int i = 1; i <= 2; i++) Engine.Add<PetOPChangeScript>(prefab.transform.FindChild("KOUKA" + i).gameObject).KOUKA_NO = i;
                Btn<PetOPChangeScript>(prefab, "CONFIRM");
                Btn<PetOPChangeScript>(prefab, "CLOSE");
                break;
            case "PETBRSELECTITEM":
                for (int i = 0; i < 3; i++) Engine.Add<BreederScript>(prefab.transform.FindChild("selectbtn" + i).gameObject).BRSELECTNO = i;
                break;
            // The storage's choice window (ArcSetScript.ARPREFOPEN): deposit, withdraw, close.
            case "ARCONFWND":
                Engine.Add<ArcSetScript>(prefab.transform.FindChild("AZUKERU").gameObject).AFLG = 0;
                Engine.Add<ArcSetScript>(prefab.transform.FindChild("HIKIDASU").gameObject).AFLG = 1;
                Engine.Add<ArcSetScript>(prefab.transform.FindChild("CLOSE").gameObject);
                break;
            // The foreign merchant's wares for legacy stones (RenoScript); the pickaxe (1032) is sold
            // once, then its cover (BuyBTNHUTA) is shown.
            case "FOREIGNWND":
                foreach (var (i, id, price) in new[] { (0, "1037", 100), (1, "1032", 1000), (2, "0029", 500), (3, "1009", 300) })
                {
                    var buy = Goods<IkokuScript>(prefab.transform, "FOREIGNITEM" + i, GSD.ITEMDIC[id].ITEM_NAME, "Price", price);
                    (buy.ITEMID, buy.VALUE) = (id, price);
                }
                prefab.transform.FindChild("FOREIGNITEM1/BuyBTNHUTA").localScale = new Vector2(0, 0);
                break;
            // The infinite-shard exchange (InfiniteScript): items for shards, and its close button.
            case "INFINITEWND":
                Engine.Add<InfiniteScript>(prefab.transform.FindChild("CLOSEBTN").gameObject);
                foreach (var (i, id, price) in new[] { (0, "1043", 10), (1, "1044", 10), (2, "7018", 20), (3, "1007", 3), (4, "0029", 5) })
                {
                    var buy = Goods<InfiniteScript>(prefab.transform.FindChild("INFPAIN"), "INFITEM" + i, GSD.ITEMDIC[id].ITEM_NAME, "Price", price);
                    (buy.ITEMID, buy.COUNT, buy.VALUE) = (id, 1, price);
                }
                break;
            // The wish-orb exchange (HougyokuScript): items for wish orbs, its close button, and the
            // confirmation window with its OK and cancel buttons.
            case "WISHWND":
                Engine.Add<HougyokuScript>(prefab.transform.FindChild("CLOSEBTN").gameObject);
                foreach (var (i, id, count, price) in new[] { (0, "1037", 5, 1), (1, "7020", 1, 1), (2, "1040", 1, 2), (3, "1047", 1, 3) })
                {
                    var buy = Goods<HougyokuScript>(prefab.transform, "WISHITEM" + i, GSD.ITEMDIC[id].ITEM_NAME + "x" + count, "Price", price);
                    (buy.ItemID, buy.ItemCount, buy.ItemValue) = (id, count, price);
                }
                break;
            case "WISHCFWND":
                Engine.Add<HougyokuScript>(prefab.transform.FindChild("OKBTN").gameObject);
                Engine.Add<HougyokuScript>(prefab.transform.FindChild("CANCELBTN").gameObject);
                break;
            // A row of the travelling merchant's wares: its buy button and its icon (the details).
            case "PASSYITEM":
                Engine.Add<PassyItemScript>(prefab.transform.FindChild("ItemBuy").gameObject);
                Engine.Add<PASSYEQDetailBtnScript>(prefab.transform.FindChild("ItemIcon").gameObject);
                break;
            // The other windows the jobs tap in.
            case "RANKSELECTWND": Btn<RankScript>(prefab, "ANDROIDBTN"); break;
            case "REVIEWWND": Btn<ReviewScript>(prefab, "OKBTN"); Btn<ReviewScript>(prefab, "CLOSEBTN"); break;
            case "ANCHANGEWND": Btn<AnChangeScript>(prefab, "SAVEBTN"); Btn<AnChangeScript>(prefab, "LOADBTN"); break;
            case "SAVEWND": Btn<AnChangeScript>(prefab, "OKBTN"); break;
            case "LOADWND": Btn<AnChangeScript>(prefab, "OKBTN"); prefab.transform.FindChild("G_INN1/Text"); prefab.transform.FindChild("G_INN2/Text"); break;
            case "SETDETAILWND": foreach (var b in new[] { "DMG", "EXPG", "ART", "CLOSE" }) Btn<SettingScript>(prefab, b); break;
            case "PETBCONFWND": Btn<PetBItemScript>(prefab, "OKBTN"); break;
            case "PETLOCKCONFIRMS": Btn<PetScript>(prefab, "OKBTN"); break;
            case "PETBRSELECTWND": Btn<BreederScript>(prefab, "OK"); Btn<BreederScript>(prefab, "CLOSE"); break;
            case "PETBRCONFIRMWND": Btn<BreederScript>(prefab, "OK"); break;
            case "PETCHANGECONFIRMWND": Btn<PetOPChangeScript>(prefab, "OKBTN"); break;
            case "AWAKEWND": case "AWAKECONFIRM": case "EQREWND": case "EQRE_CONFWND": case "REBOOKWND": case "REBOOKCONFIRM":
            case "EQUIPMENTWND": case "EQS_CONFIRM": case "COMPOSEWND": case "CMEITEM": case "COMPCONFIRM": case "MAZEMAZEWND":
            case "MIRRORWND": case "MIRROR_CONFIRM": case "MIRROR_RESULT":
                EquipmentWindow(path, prefab); break;
            // The sound effects (LoadingTitleScript): each clip player plays through CAudioSource.
            case "ClipOBJ":
                foreach (var clip in Clips)
                    Engine.Add<ClipPlayScript>(prefab.transform.FindChild(clip).gameObject).gname = "CAudioSource";
                break;
        }
    }

    /// <summary>The town's window prefabs: their buttons, with the numbers the prefab sets on their scripts,
    /// and the texts the code finds by name while the window is open.</summary>
    static void TownPrefab(string path, GameObject p)
    {
        switch (path)
        {
            case "IWindowsSHOW": case "LOGINWND": Btn<WindowOKScript>(p, "OKBTN"); break;
            // The one-time notices (TenHScript, GoldPlusCheckloop), their words part of the art.
            case "HOTENWND": Btn<WindowOKScript>(p, "OKBTN"); p.transform.FindChild("Text").GetComponent<Text>().text = "補填アイテムをお送りしました。"; break;
            case "SYAKKINWND": Btn<WindowOKScript>(p, "OKBTN"); p.transform.FindChild("Text").GetComponent<Text>().text = "借金を完済しました！"; break;
            case "B1F":
                Btn<FChangeBtnScript>(p, "GO1F", "1F");
                Btn<MaterialTreeScript>(p, "MTREEBTN", "素材の樹");
                Btn<AnaScript>(p, "AnaBTN", "床");
                Btn<AnaScript>(p, "AnaBTN2", "崩れた地下").transform.localScale = new Vector2(0, 0);
                break;
            case "KAICHIKUWND":
                Btn<OssanScript>(p, "CLOSEBTN");
                Btn<KaichikuScript>(p, "RENOGROUP/RENOPANEL/K_MENUBTN01");
                Btn<KaichikuScript>(p, "RENOGROUP/RENOPANEL/K_MENUBTN02").TABNO = 1;
                // Facilities (tab 0) cost VALUE gold (no file holds it: a billion each); machines (tab 1)
                // cost parts and gold from GSD's tables.
                for (int i = 0; i < 2; i++)
                {
                    var a = Btn<KaichikuScript>(p, "RENOGROUP/RENOPANEL/ScrollView1/Viewport/Content/RENOITEMA" + i + "/BuyBTN");
                    a.SCROLLNO = i;
                    a.VALUE = 1000000000;
                    var b = Btn<KaichikuScript>(p, "RENOGROUP/RENOPANEL/ScrollView2/Viewport/Content/RENOITEMB" + i + "/BuyBTN");
                    b.TABNO = 1;
                    b.SCROLLNO = i;
                }
                break;
            case "ZOUCHIKUWND": Btn<OssanScript>(p, "OKBTN"); Btn<OssanScript>(p, "CLOSEBTN"); break;
            case "MATCHANGEWND":
                foreach (var b in new[] { "CLOSEBTN", "PUTPLUS", "PUTMINUS", "RECPLUS", "RECMINUS" }) Btn<MatChangeScript>(p, b);
                Btn<MatChangeScript>(p, "CHANGE1").COUNTER = 1;
                Btn<MatChangeScript>(p, "CHANGE10").COUNTER = 10;
                break;
            case "FLUITSWND":
                Btn<TipsWindowScript>(p, "CLOSEBTN");
                // Fruit i (7000 + i) with potion 000(i + 1) makes juice 7006 + i.
                for (int i = 0; i < 5; i++)
                {
                    var f = Btn<FLUITSScript>(p, "FLPANEL/ScrollView/Viewport/Content/FLITEMA" + i + "/BuyBTN");
                    f.FLUIT_ELEM = i;
                    f.GETITEMID = (7006 + i).ToString();
                }
                break;
            case "HUNEWND":
                Btn<HuneScript>(p, "CLOSEBTN");
                for (int i = 0; i < 9; i++) Btn<HuneScript>(p, "ISLAND" + i).MENUNO = i;
                break;
            case "HUNEWCHECKWND": Btn<HuneScript>(p, "OKBTN"); Btn<HuneScript>(p, "NGBTN"); break;
            case "MUGENWND": Btn<STAGE_GO_SCRIPT>(p, "OKBTN"); Btn<MugenScript>(p, "NGBTN"); break;
            case "HOLEDESTROYWND": Btn<AnaScript>(p, "OKBTN"); Btn<AnaScript>(p, "NGBTN"); break;
            case "KUZURETAWND": Btn<STAGE_GO_SCRIPT>(p, "OKBTN"); Btn<AnaScript>(p, "NGBTN"); break;
            // The slates: the menu, crafting, the list (its rows are SLATEU_ITEM), deleting, using.
            case "SLATECHECKWND":
                foreach (var b in new[] { "CREATEBTN", "USEBTN", "DETAILBTN", "NGBTN" }) Btn<SekibanScript>(p, b);
                break;
            case "SLCREATECONFIRM": case "SLATEALLDELETEWND1": case "SLATEALLDELETEWND2": case "SLATEUSEOKWND":
                Btn<SekibanScript>(p, "OKBTN");
                Btn<SekibanScript>(p, "NGBTN");
                break;
            case "SEKIBANDETAILS": Btn<SekibanScript>(p, "NGBTN"); break;
            case "SLATE_RESULT": Btn<WindowOKScript>(p, "OKBTN"); break;
            case "SLATECREATEWND":
                foreach (var b in new[] { "SLPLUS", "SLMINUS", "CREATEBTN", "NGBTN" }) Btn<SekibanScript>(p, b);
                Btn<SekibanScript>(p, "ADHPLUS").SL_ELEM = 1;
                Btn<SekibanScript>(p, "ADHMINUS").SL_ELEM = 1;
                foreach (var t in new[] { "SLVALUE", "ADHVALUE", "sc_kakera/Text", "sc_settyaku/Text" }) p.transform.FindChild(t);
                break;
            case "SLATEMANAGEWND":
                foreach (var b in new[] { "NGBTN", "SORTBTN", "ALLDELETEBTN", "SLATEBTNGROUP/LOCKBTN", "SLATEBTNGROUP/DELETEBTN", "SLATEBTNGROUP/USEBTN" })
                    Btn<SekibanScript>(p, b);
                foreach (var t in new[] { "SLATEU_PANEL/ScrollView/Viewport/Content", "SLATEU_INVGROUPS/SLATE_INV_COUNT", "SLATEU_ITEMN",
                    "ITEM_SLATEUICON", "SLATEU_RATE", "SLATEU_ITEMCOUNT" })
                    p.transform.FindChild("SLATEUSEGROUP/" + t);
                break;
            case "SLATEU_ITEM": Engine.Add<SekibanScript>(p); break;
        }
    }

    static readonly string[] Clips =
    {
        "MatClip", "KnockAudio", "Knock2Audio", "Knock3Audio", "EqgetAudio", "ChestAudio", "HealAudio", "hozyoAudio",
        "MissAudio", "PassyAudio", "DagekiAudio", "GuardAudio", "TenseiAudio", "ReturnAudio", "KeysAudio", "garasuAudio",
        "DcountAudio", "SlashClip", "CriticalClip", "ItemUseAudio", "LvupAudioClip", "SLvupAudioClip", "GoldClip",
        "EqGetClip", "WakiClip", "MGetClip",
    };

    /// <summary>A text prefab whose words are part of its art, gone after a while.</summary>
    static void Words(GameObject prefab, string words)
    {
        Engine.Add<TextDestroyScript>(prefab).times = 1.5f;
        prefab.transform.FindChild("Text").GetComponent<Text>().text = words;
    }

    /// <summary>Carries out one line of the tap language.</summary>
    public static void Tap(string line, TextWriter output)
    {
        var words = line.Trim().Split(' ', 2);
        var rest = words.Length > 1 ? words[1] : "";
        switch (words[0])
        {
            case "": break;
            case "wait": Engine.Run(float.Parse(rest)); break;
            case "tap": Call(rest); break;
            case "type":
                {
                    var p = rest.Split(' ', 2);
                    var go = Find(p[0]);
                    if (go != null) go.GetComponent<Text>().text = p.Length > 1 ? p[1] : "";
                    break;
                }
            case "show": Show(rest, output); break;
            default: output.WriteLine("unknown tap: " + line); break;
        }
    }

    /// <summary>What a tap on a Button bound in the scene does: a public method of a script. A button
    /// scaled away, or under a shown cover, takes no tap.</summary>
    static void Call(string rest)
    {
        var p = rest.Split(' ', 3);
        var go = Find(p[0]);
        if (go == null) return;
        if (ScaledAway(go.transform) || Covered(go.transform)) { Console.WriteLine("out of reach: " + p[0]); return; }
        var (target, member) = Member(go, p[1]);
        var m = target.GetType().GetMethod(member, BindingFlags.Instance | BindingFlags.Public);
        if (m == null) { Console.WriteLine("no method " + p[1]); return; }
        var args = m.GetParameters().Select(a => p.Length > 2 ? Convert.ChangeType(p[2], a.ParameterType) : a.DefaultValue).ToArray();
        try { m.Invoke(target, args); }
        catch (TargetInvocationException e) { Engine.onError(e.InnerException); }
    }

    static (object, string) Member(GameObject go, string scriptDotMember)
    {
        var dot = scriptDotMember.IndexOf('.');
        // A Button may also be bound to the object itself: GameObject.SetActive opens a window.
        if (scriptDotMember.StartsWith("GameObject.")) return (go, scriptDotMember.Substring(dot + 1));
        var type = typeof(ContinueObject).Assembly.GetType(scriptDotMember.Substring(0, dot))
                   ?? typeof(Text).Assembly.GetType("UnityEngine.UI." + scriptDotMember.Substring(0, dot));
        var get = typeof(GameObject).GetMethod("GetComponent").MakeGenericMethod(type);
        return ((Component)get.Invoke(go, null), scriptDotMember.Substring(dot + 1));
    }

    /// <summary>The object the scene holds at the path, or null, said. A last part ending in '*' is the
    /// first child whose name starts so: a clone the game names at random, such as a dropped chest (CHESTGROUP/CHEST*).</summary>
    static GameObject Find(string path)
    {
        var slash = path.LastIndexOf('/');
        GameObject go = null;
        if (!path.EndsWith("*") || slash < 0) go = Engine.Held(path);
        else if (Engine.Held(path.Substring(0, slash)) is GameObject parent)
            foreach (Transform child in parent.transform)
                if (go == null && child.gameObject.name.StartsWith(path.Substring(slash + 1).TrimEnd('*'))) go = child.gameObject;
        if (go == null) Console.WriteLine("nothing at " + path);
        return go;
    }

    /// <summary>The screen in words: the active, non-empty Texts at or under the path.</summary>
    public static void Show(string path, TextWriter output)
    {
        foreach (var text in Engine.Active<Text>())
        {
            var full = Engine.PathOf(text.gameObject);
            if (path != "" && !("/" + full + "/").Contains("/" + path.Trim('/') + "/")) continue;
            if (!string.IsNullOrEmpty(text.text) && !ScaledAway(text.transform)) output.WriteLine(full + ": " + text.text.Replace("\n", " "));
        }
    }

    /// <summary>A cover (huta) the game shows over the object or a parent, until it scales it to 0 to
    /// unlock what is under it: a child "huta" (STAGEn/huta, TRITEMn/huta) or a sibling of the same
    /// name and "huta" (RENSEIOPENBTNnhuta, BuyBTNHUTA).</summary>
    static bool Covered(Transform t)
    {
        for (Transform under = null; t != null; under = t, t = t.parent)
        {
            foreach (Transform c in t)
                if (c != under && c.gameObject.name.ToLower() == "huta" && !ScaledAway(c)) return true;
            if (t.parent != null)
                foreach (Transform c in t.parent)
                    if (c.gameObject.name.ToLower() == t.gameObject.name.ToLower() + "huta" && !ScaledAway(c)) return true;
        }
        return false;
    }

    /// <summary>A zero scale on the object or a parent hides it from the screen, as the game hides windows.</summary>
    static bool ScaledAway(Transform t)
    {
        for (; t != null; t = t.parent)
            if (t.localScale.x == 0 || t.localScale.y == 0) return true;
        return false;
    }
}

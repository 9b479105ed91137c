/*
 * Builds the whole game session when the scene starts. Start fills the static GSD tables and
 * PLAYER_C fields from saved data, caches scene objects and Resources prefabs into GSD, and hides
 * windows. It then applies time-based rewards and consistency checks before setting SETUP_FLG. The
 * helper methods below each fill one part: the material tree, item icons, shop prices, shortcut
 * slots, stages and the EXP curve. Start calls each helper at a point where the data it reads
 * already exists. Order matters throughout: lookup tables come before the loads that index them,
 * and scene objects are found before their parent windows are deactivated.
 */
using UnityEngine;
using CodeStage.AntiCheat.ObscuredTypes;
using System;
using System.Collections.Generic;
using UnityEngine.Networking;
using CodeStage.AntiCheat;
using System.Security.Cryptography;
using UnityEngine.UI;
using UnityEngine.Advertisements;

public partial class ContinueObject : MonoBehaviour {

    /// <summary>
    /// Unity calls this once when the ContinueOBJ component first runs. Every GSD collection used
    /// here is replaced with a new instance, so references held from earlier are dropped. SETUP_FLG
    /// turns true only after the loads are done, windows are hidden and the frame rate is applied.
    /// </summary>
    void Start()
    {
        if (GSD.DEBUGFLG) {
        }
        // PL_AR_LOAD returning false, or DEBUGFLG being set, makes PL_ALREADY 1 and saves it at
        // once, and raises syokai. Later in Start, syokai grants the starting equipment and items.
        // The other branch destroys YubiBTN and ENTRYWND and sets yubiGL to 1.
        if (!PLAYER_C.PL_AR_LOAD() || GSD.DEBUGFLG)
        {
            PLAYER_C.PL_ALREADY = 1;
            PLAYER_C.PL_SAVE();
            syokai = true;
        }
        //self
        GSD.ITEMDIC = new Dictionary<string, ITEM_C>();
        GSD.ITEMDIC_ID = new List<string>();
        // ITEMSET fills ITEMDIC and ITEMSETID fills ITEMDIC_ID. Both must be complete before
        // ALLICONGET, which builds one icon entry per ID. They must also be complete before
        // SHORTCUT_GET, which looks up ITEMDIC with each saved shortcut ID.
        GSD.ITEMSET();
        GSD.ITEMSETID();
        //self
        GSD.PETDIC = new Dictionary<int, PET_C>();
        // PETDIC is filled before PET_INV_GL is created, so PET_INVLOAD runs with the pet table
        // already populated.
        GSD.PETSET();
        GSD.PET_INV_GL = new List<PET_INV_C>();
        PLAYER_C.PET_INVLOAD();
        //フラグリスト作成
        GSD.FLG_LIST = new List<int>();
        // FLG_LIST gets exactly 30 zero entries, indices 0 to 29, before FLG_LOAD runs. Every
        // index in that range therefore exists when saved flags are applied; an index of 30 or
        // more would be outside the list.
        for (int i = 0; i < 30; i++)
        {
            GSD.FLG_LIST.Add(0);
        }
        PLAYER_C.FLG_LOAD();
        //self
        GSD.ARTIFACT_C_LIST = new List<ART_C>();
        //#0　STR+10
        GSD.ARTIFACT_C_LIST.Add(new ART_C(0, "体力のアーティファクト", 1, 1, GameObject.Find("ART1/artitem1")));
        //#1　INT+10
        GSD.ARTIFACT_C_LIST.Add(new ART_C(1, "精神のアーティファクト", 2, 1, GameObject.Find("ART1/artitem2")));
        //#2　DRC+2
        GSD.ARTIFACT_C_LIST.Add(new ART_C(2, "攻撃のアーティファクト", 3, 1, GameObject.Find("ART1/artitem3")));
        //#3　DEF+2
        GSD.ARTIFACT_C_LIST.Add(new ART_C(3, "防御のアーティファクト", 4, 1, GameObject.Find("ART2/artitem1")));
        //#4　HIT2
        GSD.ARTIFACT_C_LIST.Add(new ART_C(4, "命中のアーティファクト", 5, 1, GameObject.Find("ART2/artitem2")));
        //#5　AVD2
        GSD.ARTIFACT_C_LIST.Add(new ART_C(5, "回避のアーティファクト", 6, 1, GameObject.Find("ART2/artitem3")));
        //#6　DEF
        GSD.ARTIFACT_C_LIST.Add(new ART_C(6, "耐久のアーティファクト", 1, 2, GameObject.Find("ART3/artitem1")));
        //#7　STR
        GSD.ARTIFACT_C_LIST.Add(new ART_C(7, "祈りのアーティファクト", 2, 2, GameObject.Find("ART3/artitem2")));
        //#8　INT
        GSD.ARTIFACT_C_LIST.Add(new ART_C(8, "力のアーティファクト", 3, 2, GameObject.Find("ART3/artitem3")));
        //#9　VIT2
        GSD.ARTIFACT_C_LIST.Add(new ART_C(9, "守りのアーティファクト", 4, 2, GameObject.Find("ART4/artitem1")));
        //#10　追い打ち3
        GSD.ARTIFACT_C_LIST.Add(new ART_C(10, "追い打ちのアーティファクト", 29, 1, GameObject.Find("ART4/artitem2")));
        //#11　DEX2
        GSD.ARTIFACT_C_LIST.Add(new ART_C(11, "致命打のアーティファクト", 7, 1, GameObject.Find("ART4/artitem3")));
        //#12　補助+100％
        GSD.ARTIFACT_C_LIST.Add(new ART_C(12, "治療のアーティファクト", 34, 1, GameObject.Find("ART5/artitem1")));
        //#13　毒状態にならない
        GSD.ARTIFACT_C_LIST.Add(new ART_C(13, "毒抵抗のアーティファクト", 41, 1, GameObject.Find("ART5/artitem2")));
        //#14　麻痺状態にならない
        GSD.ARTIFACT_C_LIST.Add(new ART_C(14, "麻痺抵抗のアーティファクト", 42, 1, GameObject.Find("ART5/artitem3")));
        //#15　体力自然回復100％
        GSD.ARTIFACT_C_LIST.Add(new ART_C(15, "体力自然治癒のアーティファクト", 37, 1, GameObject.Find("ART6/artitem1")));
        //#16　精神自然回復100％
        GSD.ARTIFACT_C_LIST.Add(new ART_C(16, "精神自然治癒のアーティファクト", 38, 1, GameObject.Find("ART6/artitem2")));
        //#17　回復ポーション100％
        GSD.ARTIFACT_C_LIST.Add(new ART_C(17, "回復のアーティファクト", 25, 1, GameObject.Find("ART6/artitem3")));
        //#18　DEF3
        GSD.ARTIFACT_C_LIST.Add(new ART_C(18, "鉄壁のアーティファクト", 10, 1, GameObject.Find("ART7/artitem1")));

        //#19　大D
        GSD.ARTIFACT_C_LIST.Add(new ART_C(19, "決定打のアーティファクト", 29, 2, GameObject.Find("ART7/artitem2")));
        //#20　追撃15%
        GSD.ARTIFACT_C_LIST.Add(new ART_C(20, "追撃のアーティファクト", 9, 1, GameObject.Find("ART7/artitem3")));
        
        //#21　STR15%
        GSD.ARTIFACT_C_LIST.Add(new ART_C(21, "STRのアーティファクト", 20, 1, GameObject.Find("ART8/artitem1")));
        //#22　INT15%
        GSD.ARTIFACT_C_LIST.Add(new ART_C(22, "INTのアーティファクト", 21, 1, GameObject.Find("ART8/artitem2")));
        //#23　VIT15%
        GSD.ARTIFACT_C_LIST.Add(new ART_C(23, "VITのアーティファクト", 22, 1, GameObject.Find("ART8/artitem3")));
        //#24　DEX15%
        GSD.ARTIFACT_C_LIST.Add(new ART_C(24, "DEXのアーティファクト", 23, 1, GameObject.Find("ART9/artitem1")));
        //#25　回避15%
        GSD.ARTIFACT_C_LIST.Add(new ART_C(25, "LUKのアーティファクト", 24, 1, GameObject.Find("ART9/artitem2")));
        //#26　経験値30%
        GSD.ARTIFACT_C_LIST.Add(new ART_C(26, "経験のアーティファクト", 12, 1, GameObject.Find("ART9/artitem3")));
        //#27　ドロップ上昇100%
        GSD.ARTIFACT_C_LIST.Add(new ART_C(27, "金運のアーティファクト", 13, 1, GameObject.Find("ART10/artitem1")));

        //#28　限界精神200
        GSD.ARTIFACT_C_LIST.Add(new ART_C(28, "限界精神のアーティファクト", 18, 1, GameObject.Find("ART10/artitem2")));
        //#29　限界体力
        GSD.ARTIFACT_C_LIST.Add(new ART_C(29, "限界体力のアーティファクト", 17, 1, GameObject.Find("ART10/artitem3")));
       
        // All 30 artifacts, IDs 0 to 29, are added in ID order, so an artifact's list index equals
        // its first constructor argument. Each Find needs its ARTn/artitemN object active in the
        // scene, otherwise that entry holds null. ARTLIST_SET and ARTIFACT_LOAD run only once the
        // whole list exists.
        GSD.ARTLIST_SET();
        PLAYER_C.ARTIFACT_LOAD();
        //装備アイテムインスタンス
        GSD.E_INV_LIST_LIST_GL = new List<List<EQUIP_INV_C>>();
        
        //置き場
        //ロクテン
        GSD.ROKUTEN_LIST = new List<int>();
        // Thirteen zero slots are created in the order the trailing labels give, before PL_LOAD,
        // so loading finds indices 0 to 12 present.
        GSD.ROKUTEN_LIST.Add(0);//DEF
        GSD.ROKUTEN_LIST.Add(0);//ATK
        GSD.ROKUTEN_LIST.Add(0);//VIT
        GSD.ROKUTEN_LIST.Add(0);//STR
        GSD.ROKUTEN_LIST.Add(0);//INT
        GSD.ROKUTEN_LIST.Add(0);//DEX
        GSD.ROKUTEN_LIST.Add(0);//LUK
        GSD.ROKUTEN_LIST.Add(0);//TYOUKOU
        GSD.ROKUTEN_LIST.Add(0);//KOUBOU
        GSD.ROKUTEN_LIST.Add(0);//HIT
        GSD.ROKUTEN_LIST.Add(0);//AVD
        GSD.ROKUTEN_LIST.Add(0);//DEXC
        GSD.ROKUTEN_LIST.Add(0);//MAXP
        // PL_LOAD runs after ROKUTEN_LIST exists and before BASE_STATUS_SET, whose base values the
        // HP and TP clamps below compare against.
        PLAYER_C.PL_LOAD();
        //パークリスト作成
        GSD.BSLIST_GL = new List<BASE_S_C>();
        // Five BASE_S_C entries numbered 0 to 4, added in order so each one's position equals its
        // constructor number.
        GSD.BSLIST_GL.Add(new BASE_S_C(0)); GSD.BSLIST_GL.Add(new BASE_S_C(1));
        GSD.BSLIST_GL.Add(new BASE_S_C(2)); GSD.BSLIST_GL.Add(new BASE_S_C(3));
        GSD.BSLIST_GL.Add(new BASE_S_C(4));
        // The level and status-point Text components are cached here so later updates go through
        // GSD instead of searching the scene again.
        GSD.LVTEXTGL = GameObject.Find("PlayerName").GetComponent<Text>();
        GSD.STATUSPOINTGL = GameObject.Find("StatusPoint").GetComponent<Text>();
        //アイテムデータベースからidごとのインベントリを作る
        for (int i = 0; i < GSD.EQUIP_CGL; i++)//種類ごとのインベントリを用意する。
        {
            //種類ごとのインベントリ
            GSD.E_INV_LIST_GL = new List<EQUIP_INV_C>();
            //追加
            GSD.E_INV_LIST_LIST_GL.Add(GSD.E_INV_LIST_GL);
        }
        // By this point E_INV_LIST_LIST_GL holds EQUIP_CGL separate empty lists, one per
        // iteration. E_INV_LIST_GL is left pointing at the last of them. The clamps that follow
        // compare the loaded HP and TP with BASE_HP and BASE_TP after BASE_STATUS_SET.
        GSD.BASE_STATUS_SET();
        //ステータスセット
        if ((long)PLAYER_C.PL_NOW_HP >= GSD.BASE_HP)
        {
            PLAYER_C.PL_NOW_HP = (long)GSD.BASE_HP;
        }
        if ((long)PLAYER_C.PL_NOW_TP >= GSD.BASE_TP)
        {
            PLAYER_C.PL_NOW_TP = (long)GSD.BASE_TP;
        }
        // Together the clamps keep current HP and TP within 1 to base. Saved HP 5000 with BASE_HP
        // 3000 becomes 3000, and a saved 0 or negative value becomes 1. The reset step further on
        // overwrites both with NOW_STATUS_GET, so these clamped values only matter to code that
        // runs in between.
        if (PLAYER_C.PL_NOW_HP <= 0)
        {
            PLAYER_C.PL_NOW_HP = 1;
        }
        if (PLAYER_C.PL_NOW_TP <= 0)
        {
            PLAYER_C.PL_NOW_TP = 1;
        }
        //遺産の点字セット
        PL_DATA.PLAYER_BS_LOAD();//遺産の点字読み込み
        //スキルブースターLv
        PLAYER_SLV_C.SLV_LOAD();
        //スキル簡易テキストセット
        SKILL_C.SETSKILLDETAIL();
        //回復オブジェクト
        int healSlots = 6;
        // Six heal slots: index i of HEAL_TIME, HEAL_OBJ, HEAL_TEXT and HEAL_FLG all refer to
        // HEAL(i+1)OBJ. HEAL_TIME gets its six entries by hand, so it must stay in step with
        // healSlots if that count changes.
        GSD.HEAL_TIME = new List<int>();
        GSD.HEAL_TIME.Add(0);
        GSD.HEAL_TIME.Add(0);
        GSD.HEAL_TIME.Add(0);
        GSD.HEAL_TIME.Add(0);
        GSD.HEAL_TIME.Add(0);
        GSD.HEAL_TIME.Add(0);
        GSD.HEAL_OBJ = new Transform[healSlots];
        GSD.HEAL_OBJ[0] = GameObject.Find("HEAL1OBJ").transform;//0
        GSD.HEAL_OBJ[1] = GameObject.Find("HEAL2OBJ").transform;//1
        GSD.HEAL_OBJ[2] = GameObject.Find("HEAL3OBJ").transform;//2
        GSD.HEAL_OBJ[3] = GameObject.Find("HEAL4OBJ").transform;//3
        GSD.HEAL_OBJ[4] = GameObject.Find("HEAL5OBJ").transform;//4
        GSD.HEAL_OBJ[5] = GameObject.Find("HEAL6OBJ").transform;//5
        // Zero scale hides each heal object while leaving it active, so it stays visible to
        // GameObject.Find and can be shown again by restoring its scale.
        GSD.HEAL_OBJ[0].localScale = new Vector2(0, 0);
        GSD.HEAL_OBJ[1].localScale = new Vector2(0, 0);
        GSD.HEAL_OBJ[2].localScale = new Vector2(0, 0);
        GSD.HEAL_OBJ[3].localScale = new Vector2(0, 0);
        GSD.HEAL_OBJ[4].localScale = new Vector2(0, 0);
        GSD.HEAL_OBJ[5].localScale = new Vector2(0, 0);
        //プレイヤーの誰が使ったか名前
        GSD.HEAL_TEXT = new Text[healSlots];
        GSD.HEAL_TEXT[0] = GameObject.Find("HEAL1OBJ/Times").GetComponent<Text>();//0
        GSD.HEAL_TEXT[1] = GameObject.Find("HEAL2OBJ/Times").GetComponent<Text>();//1
        GSD.HEAL_TEXT[2] = GameObject.Find("HEAL3OBJ/Times").GetComponent<Text>();//2
        GSD.HEAL_TEXT[3] = GameObject.Find("HEAL4OBJ/Times").GetComponent<Text>();//3
        GSD.HEAL_TEXT[4] = GameObject.Find("HEAL5OBJ/Times").GetComponent<Text>();//4
        GSD.HEAL_TEXT[5] = GameObject.Find("HEAL6OBJ/Times").GetComponent<Text>();//5
        GSD.HEAL_FLG = new bool[healSlots];
        GSD.HEAL_FLG[0] = false;//0
        GSD.HEAL_FLG[1] = false;//1
        GSD.HEAL_FLG[2] = false;//2
        GSD.HEAL_FLG[3] = false;//3
        GSD.HEAL_FLG[4] = false;//4
        GSD.HEAL_FLG[5] = false;//5
        //毒ダメージ蓄積
        GSD.POSION_TIME = new List<int>();
        // Five zero counters, one fewer than the heal slots; code indexing POSION_TIME must stay
        // within 0 to 4.
        GSD.POSION_TIME.Add(0);
        GSD.POSION_TIME.Add(0);
        GSD.POSION_TIME.Add(0);
        GSD.POSION_TIME.Add(0);
        GSD.POSION_TIME.Add(0);
        //get op
        GSD.OPSET();
        //天稟
        GSD.SLATESET();
        //ショートカット
        //スキル番号2000までを入れるとして4桁必要かな
        GSD.SHORTCUT_ARRAY = new string[4];
        // Each of the four item shortcut slots starts as "9998" before ShortCutLoad. SHORTCUT_GET
        // later looks every slot up in ITEMDIC, so each value left here, "9998" included, must be
        // an ITEMDIC key. Otherwise that lookup throws KeyNotFoundException.
        for (int i = 0; i < 4; i++)
        {
            GSD.SHORTCUT_ARRAY[i] = "9998";//空の値を用意
        }
        SC.ShortCutLoad();
        //置き場
        GSD.C_INV_LIST_GL = new List<CONSUME_INV_C>();
        GSD.O_INV_LIST_GL = new List<ITEM_INV_C>();
        // INVLOAD fills the consume and other inventories created just above. With DEBUGFLG2 set,
        // the loaded inventory is written straight back through INVSAVE(1).
        INVITEM_SAVE.INVLOAD();
        if (GSD.DEBUGFLG2) { INVITEM_SAVE.INVSAVE(1); }
        // MATERIALTREE_SET builds the material tree cost table and caches WOODPARENT; nothing
        // before this point reads either.
        MATERIALTREE_SET();
        //スキルweapon種以外の数を代入
        GSD.SKILL_ALL_COUNT = 20;//プレイヤーランク1あがるごとに増加
        //フラグ表示関連のUIの後付け緊急対応
        GSD.LvLabelSet();
        //フラグ取得タグ取得
        //医療ウィンドウ
        //武器店ウィンドウあたり
        ALLICONGET();
        #region 店テキストセット
        // TRADE_T_SET writes the current shop levels into three labels, so the SHOP_*LV fields it
        // reads must already be loaded.
        TRADE_T_SET();
        //素材nameTEXTセット
        GSD.MATERIAL_TEXTGL = new Text[8];
        // Eight material name Texts, MMat00 to MMat07. MAT_IMGLIST below reaches MMat09, so the
        // Image list has two more material slots than this Text array.
        GSD.MATERIAL_TEXTGL[0] = GameObject.Find("MAINMAT/MMat00/Text").GetComponent<Text>();
        GSD.MATERIAL_TEXTGL[1] = GameObject.Find("MAINMAT/MMat01/Text").GetComponent<Text>();
        GSD.MATERIAL_TEXTGL[2] = GameObject.Find("MAINMAT/MMat02/Text").GetComponent<Text>();
        GSD.MATERIAL_TEXTGL[3] = GameObject.Find("MAINMAT/MMat03/Text").GetComponent<Text>();
        GSD.MATERIAL_TEXTGL[4] = GameObject.Find("MAINMAT/MMat04/Text").GetComponent<Text>();
        GSD.MATERIAL_TEXTGL[5] = GameObject.Find("MAINMAT/MMat05/Text").GetComponent<Text>();
        GSD.MATERIAL_TEXTGL[6] = GameObject.Find("MAINMAT/MMat06/Text").GetComponent<Text>();
        GSD.MATERIAL_TEXTGL[7] = GameObject.Find("MAINMAT/MMat07/Text").GetComponent<Text>();
        //商人素材nameTEXTセット
        GSD.ASELLMAT_TEXTGL = new Text[8];
        GSD.ASELLMAT_TEXTGL[0] = GameObject.Find("sz00/szt").GetComponent<Text>();
        GSD.ASELLMAT_TEXTGL[1] = GameObject.Find("sz01/szt").GetComponent<Text>();
        GSD.ASELLMAT_TEXTGL[2] = GameObject.Find("sz02/szt").GetComponent<Text>();
        GSD.ASELLMAT_TEXTGL[3] = GameObject.Find("sz03/szt").GetComponent<Text>();
        GSD.ASELLMAT_TEXTGL[4] = GameObject.Find("sz04/szt").GetComponent<Text>();
        GSD.ASELLMAT_TEXTGL[5] = GameObject.Find("sz05/szt").GetComponent<Text>();
        GSD.ASELLMAT_TEXTGL[6] = GameObject.Find("sz06/szt").GetComponent<Text>();
        GSD.ASELLMAT_TEXTGL[7] = GameObject.Find("sz07/szt").GetComponent<Text>();
        //セット
        GSD.ALS_SET();
        //トレードウィンドウImgUIセット
        GSD.MAT_IMGLIST = new List<Image>();
        // MAT_IMGLIST layout: positions 0 to 9 are the MMat00 to MMat09 Images. Positions 10 to 16
        // are the seven item icons added next, in the order written. Code indexing this list
        // relies on that order.
        GSD.MAT_IMGLIST.Add(GameObject.Find("MAINMAT/MMat00").GetComponent<Image>());
        GSD.MAT_IMGLIST.Add(GameObject.Find("MAINMAT/MMat01").GetComponent<Image>());
        GSD.MAT_IMGLIST.Add(GameObject.Find("MAINMAT/MMat02").GetComponent<Image>());
        GSD.MAT_IMGLIST.Add(GameObject.Find("MAINMAT/MMat03").GetComponent<Image>());
        GSD.MAT_IMGLIST.Add(GameObject.Find("MAINMAT/MMat04").GetComponent<Image>());
        GSD.MAT_IMGLIST.Add(GameObject.Find("MAINMAT/MMat05").GetComponent<Image>());
        GSD.MAT_IMGLIST.Add(GameObject.Find("MAINMAT/MMat06").GetComponent<Image>());
        GSD.MAT_IMGLIST.Add(GameObject.Find("MAINMAT/MMat07").GetComponent<Image>());
        GSD.MAT_IMGLIST.Add(GameObject.Find("MAINMAT/MMat08").GetComponent<Image>());
        GSD.MAT_IMGLIST.Add(GameObject.Find("MAINMAT/MMat09").GetComponent<Image>());
        
        //武器イメージリストセット
        GSD.MAT_IMGLIST.Add(GameObject.Find("IC1000").GetComponent<Image>());
        GSD.MAT_IMGLIST.Add(GameObject.Find("IC7014").GetComponent<Image>());
        GSD.MAT_IMGLIST.Add(GameObject.Find("IC1035").GetComponent<Image>());
        GSD.MAT_IMGLIST.Add(GameObject.Find("IC1030").GetComponent<Image>());
        GSD.MAT_IMGLIST.Add(GameObject.Find("IC1020").GetComponent<Image>());
        GSD.MAT_IMGLIST.Add(GameObject.Find("IC7005").GetComponent<Image>());
        GSD.MAT_IMGLIST.Add(GameObject.Find("IC1029").GetComponent<Image>());
        // FL_IMGLIST layout: positions 0 to 4 are IC7000 to IC7004, and positions 5 to 10 are six
        // item icons. IC1000, IC7014, IC1035 and IC1030 are also in MAT_IMGLIST, so both lists
        // reference the same Image components and a sprite set through one shows in the other.
        GSD.FL_IMGLIST = new List<Image>();
        GSD.FL_IMGLIST.Add(GameObject.Find("IC7000").GetComponent<Image>());
        GSD.FL_IMGLIST.Add(GameObject.Find("IC7001").GetComponent<Image>());
        GSD.FL_IMGLIST.Add(GameObject.Find("IC7002").GetComponent<Image>());
        GSD.FL_IMGLIST.Add(GameObject.Find("IC7003").GetComponent<Image>());
        GSD.FL_IMGLIST.Add(GameObject.Find("IC7004").GetComponent<Image>());
        //武器イメージリストセット
        GSD.FL_IMGLIST.Add(GameObject.Find("IC1000").GetComponent<Image>());
        GSD.FL_IMGLIST.Add(GameObject.Find("IC7014").GetComponent<Image>());
        GSD.FL_IMGLIST.Add(GameObject.Find("IC1035").GetComponent<Image>());
        GSD.FL_IMGLIST.Add(GameObject.Find("IC1030").GetComponent<Image>());
        GSD.FL_IMGLIST.Add(GameObject.Find("IC1033").GetComponent<Image>());
        GSD.FL_IMGLIST.Add(GameObject.Find("IC1036").GetComponent<Image>());
        // FL_NAME holds five names, as many as the IC7000 to IC7004 entries at the front of
        // FL_IMGLIST.
        GSD.FL_NAME = new List<string>();
        GSD.FL_NAME.Add("ぶどう");
        GSD.FL_NAME.Add("りんご");
        GSD.FL_NAME.Add("みかん");
        GSD.FL_NAME.Add("れもん");
        GSD.FL_NAME.Add("めろん");
        #endregion
        // Six EQRL_N images under EQALL, kept at indices 0 to 5 in name order.
        GSD.EQALL_RL_IMGLIST = new Image[6];
        GSD.EQALL_RL_IMGLIST[0] = GameObject.Find("EQALL/EQRL_N0").GetComponent<Image>();
        GSD.EQALL_RL_IMGLIST[1] = GameObject.Find("EQALL/EQRL_N1").GetComponent<Image>();
        GSD.EQALL_RL_IMGLIST[2] = GameObject.Find("EQALL/EQRL_N2").GetComponent<Image>();
        GSD.EQALL_RL_IMGLIST[3] = GameObject.Find("EQALL/EQRL_N3").GetComponent<Image>();
        GSD.EQALL_RL_IMGLIST[4] = GameObject.Find("EQALL/EQRL_N4").GetComponent<Image>();
        GSD.EQALL_RL_IMGLIST[5] = GameObject.Find("EQALL/EQRL_N5").GetComponent<Image>();
        //OMISETABLESET
        OMISE_TABLESET();
        // Four trade scroll views, ScrollView to ScrollView4, stored at indices 0 to 3. They are
        // found after OMISE_TABLESET has already written the cost labels.
        GSD.TRADE_TAB_GL = new GameObject[4];
        GSD.TRADE_TAB_GL[0] = GameObject.Find("TRADEPANEL/ScrollView");
        GSD.TRADE_TAB_GL[1] = GameObject.Find("TRADEPANEL/ScrollView2");
        GSD.TRADE_TAB_GL[2] = GameObject.Find("TRADEPANEL/ScrollView3");
        GSD.TRADE_TAB_GL[3] = GameObject.Find("TRADEPANEL/ScrollView4");
        //プレイヤーのいろんなフラグをセット
        GSD.COGL = GameObject.Find("ContinueOBJ");
        GSD.COGL_SCRIPT = GameObject.Find("ContinueOBJ").GetComponent<ContinueObject>();
        // GET_EQOP_STATUS runs here with the loaded equipment. On the syokai path it runs again
        // after the starting equipment is added.
        GSD.GET_EQOP_STATUS();//装備上昇値取得
        // Value Texts and bar transforms for the remaining, HP, TP and EXP displays are cached so
        // later refreshes avoid scene searches.
        GSD.REMAIN_PERCENT = GameObject.Find("REMAIN_PERCENT").GetComponent<Text>();
        GSD.REMAIN_VALUE = GameObject.Find("REMAIN_VALUE").GetComponent<Text>();
        GSD.HP_VALUE = GameObject.Find("HP_VALUE").GetComponent<Text>();
        GSD.TP_VALUE = GameObject.Find("TP_VALUE").GetComponent<Text>();

        GSD.HP_TR = GameObject.Find("HPVAR").transform;
        GSD.TP_TR = GameObject.Find("TPVAR").transform;
        GSD.EXP_TR = GameObject.Find("EXPVAR").transform;
        GSD.TIPSOBJECT = GameObject.Find("TIPSOBJECT");
        //ボタントランスフォーム
        //アイテムウィンドウ
        GSD.USEBTN_TR = GameObject.Find("USEBTN").transform;
        GSD.EQBTN_TR = GameObject.Find("EQBTN").transform;
        GSD.SELLBTN_TR = GameObject.Find("SELLBTN").transform;
        GSD.ALLEQBTN_TR = GameObject.Find("ALLEQBTN").transform;
        GSD.SCBTN = GameObject.Find("SCBTN").transform;
        GSD.OP0_TR = GameObject.Find("OP0").transform;
        GSD.OP1_TR = GameObject.Find("OP1").transform;
        GSD.OP2_TR = GameObject.Find("OP2").transform;
        GSD.OP3_TR = GameObject.Find("OP3").transform;
        //POP
        GSD.RENSEI_OP1_TR = GameObject.Find("RENSEI_OP1").transform;
        GSD.RENSEI_OP2_TR = GameObject.Find("RENSEI_OP2").transform;
        GSD.RENSEI_OP3_TR = GameObject.Find("RENSEI_OP3").transform;
        //強化ボタン
        GSD.KYOUKABTN_TR = GameObject.Find("KYOUKABTN").transform;
        GSD.KYOUKANOBTN_TR = GameObject.Find("KYOUKANOBTN").transform;
        GSD.RU_RENSEIBTN = GameObject.Find("RU_RENSEIBTN").transform;
        GSD.RENSEIBTN_TR = GameObject.Find("RENSEIBTN").transform;
        GSD.RENSEINOBTN_TR = GameObject.Find("RENSEINOBTN").transform;
        //プレイヤー状態異常アイコン
        GSD.PLICON = new Transform[4];
        GSD.PLICON[0] = GameObject.Find("POISONICON").transform;
        GSD.PLICON[1] = GameObject.Find("STANICON").transform;
        GSD.PLICON[2] = GameObject.Find("SLOWICON").transform;
        GSD.PLICON[3] = GameObject.Find("REVICON").transform;
        // All four player status icons start hidden by zero scale, like the heal objects, so they
        // stay active and findable.
        for (int i = 0; i < 4; i++)
        {
            GSD.PLICON[i].localScale = new Vector2(0, 0);
        }
        //モブ状態異常アイコン
        GSD.MOBICON = new List<Transform>();
        // MOBICON currently holds one entry, index 0.
        GSD.MOBICON.Add(GameObject.Find("MOBSTANICON").transform);//0
        GSD.CANVAS_GL = GameObject.Find("MAIN_CANVAS");
        //assetgetload
        GSD.TextRes_GL = (GameObject)Resources.Load("TTextAnim");
        // Resources.Load returns null when no asset of that name sits in a Resources folder, and
        // casting null to GameObject succeeds. A missing prefab therefore shows up only when
        // something first uses it.
        GSD.LvUpTextAnimOBJ_GL = (GameObject)Resources.Load("LvUpTextAnimOBJ");
        GSD.DamageTAnim = (GameObject)Resources.Load("DamageText");
        GSD.DamageTAnim2 = (GameObject)Resources.Load("DamageText2");
        GSD.ReturnText = (GameObject)Resources.Load("ReturnText");
        GSD.GoldAnim = (GameObject)Resources.Load("GoldAnim");
        GSD.PUpTextAnimOBJ_GL = (GameObject)Resources.Load("PUpTextAnimOBJ");
        GSD.RUpTextAnimOBJ_GL = (GameObject)Resources.Load("RUpTextAnimOBJ");
        GSD.EQ_UPTextAnimOBJ = (GameObject)Resources.Load("EQ_UPTextAnimOBJ");
        GSD.EQ_FailTextAnimOBJ = (GameObject)Resources.Load("EQ_FailTextAnimOBJ");
        //assetgetload
        GSD.kEFFECTAnimOBJ = (GameObject)Resources.Load("kEEFECT");
        GSD.rEFFECTAnimOBJ = (GameObject)Resources.Load("rEEFECT");
        GSD.HaneEffectAnim = (GameObject)Resources.Load("HaneEffect");
        GSD.POPEFFECT = (GameObject)Resources.Load("POPEFFECT");
        GSD.NATKEFFECT = (GameObject)Resources.Load("NATKEFFECT");
        GSD.NATKEFFECT2 = (GameObject)Resources.Load("NATKEFFECT2");
        GSD.PARRYEFFECT = (GameObject)Resources.Load("PARRYEFFECT");
        GSD.OBIOBJ = (GameObject)Resources.Load("OBIOBJ");
        //強化Window内スプライトロケーション
        GSD.K_MAT_IMG = GameObject.Find("KYOUKAMAT_IMG").GetComponent<Image>();
        GSD.K_MAT_NEED_V1 = GameObject.Find("KYOUKA_NEED_VALUE").GetComponent<Text>();
        GSD.K_MAT_NEED_V2 = GameObject.Find("KYOUKA_NEED_VALUE2").GetComponent<Text>();
        //しらみつぶしに頼ってた初期化とか
        GSD.STAGEBTN_GL = GameObject.Find("STAGEBTN");
        GSD.TOWNBTN_GL = GameObject.Find("TOWNBTN");
        GSD.CHESTGROUP_GL = GameObject.Find("CHESTGROUP");
        GSD.CHESTWGROUP_GL = GameObject.Find("CHESTWGROUP");
        GSD.DGroupGL = GameObject.Find("DAMAGEPANEL");
        GSD.EGroupGL = GameObject.Find("EFFECTPANEL");

        GSD.EXPANIM = (GameObject)Resources.Load("EXPANIM");
        GSD.GOLDANIMS = (GameObject)Resources.Load("GOLDANIMS");
        GSD.LABELWND_GL = (GameObject)Resources.Load("LABELWND");

        GSD.AEF_GL = new GameObject[7];
        // AEF_GL maps index to prefab in a different order from the file names. Index 0 loads
        // A_E_2, 1 loads A_E_3 and 2 loads A_E_1, while indices 3 to 6 load A_E_4 to A_E_7.
        GSD.AEF_GL[0] = (GameObject)Resources.Load("A_E_2");//攻撃順
        GSD.AEF_GL[1] = (GameObject)Resources.Load("A_E_3");//STR
        GSD.AEF_GL[2] = (GameObject)Resources.Load("A_E_1");//DEXC
        GSD.AEF_GL[3] = (GameObject)Resources.Load("A_E_4");//INT
        GSD.AEF_GL[4] = (GameObject)Resources.Load("A_E_5");//VIT
        GSD.AEF_GL[5] = (GameObject)Resources.Load("A_E_6");//DEX
        GSD.AEF_GL[6] = (GameObject)Resources.Load("A_E_7");//LUK

        GSD.KDANIM = (GameObject)Resources.Load("KDANIMOBJ");
        GSD.MATOBJ = (GameObject)Resources.Load("MATOBJ");
        GSD.CHEST_GL = (GameObject)Resources.Load("CHEST");
        GSD.DROP_W_GL = (GameObject)Resources.Load("DROP_W");
        GSD.HEAL_SHOW = (GameObject)Resources.Load("HealText");
        GSD.DRAIN_SHOW = (GameObject)Resources.Load("DrainText");
        GSD.ETCWINDOW = (GameObject)Resources.Load("ETCWINDOW");
        GSD.IWindowsSHOW = (GameObject)Resources.Load("IWindowsSHOW");
        GSD.IWindowsSHOW2 = (GameObject)Resources.Load("IWindowsSHOW2");
        GSD.UPINFOWND = (GameObject)Resources.Load("UPINFOWND");
        GSD.PETBUGCONFWND = (GameObject)Resources.Load("PETBUGCONFWND");
        GSD.TakaraImg = new List<GameObject>();
        // Three treasure prefabs at indices 0 to 2: TakaraRare, TakaraLege, TakaraEpic.
        GSD.TakaraImg.Add((GameObject)Resources.Load("TakaraRare"));
        GSD.TakaraImg.Add((GameObject)Resources.Load("TakaraLege"));
        GSD.TakaraImg.Add((GameObject)Resources.Load("TakaraEpic"));
        GSD.DRNOT_MES = new List<string>();
        // Eight bag-full messages in the order weapon, armour, helmet, hands, feet, accessory,
        // consumable, other. The index used to pick one must follow that order.
        GSD.DRNOT_MES.Add("カバン[武器]に空きがありません。");
        GSD.DRNOT_MES.Add("カバン[鎧]に空きがありません。");
        GSD.DRNOT_MES.Add("カバン[兜]に空きがありません。");
        GSD.DRNOT_MES.Add("カバン[手]に空きがありません。");
        GSD.DRNOT_MES.Add("カバン[足]に空きがありません。");
        GSD.DRNOT_MES.Add("カバン[装飾]に空きがありません。");
        GSD.DRNOT_MES.Add("カバン[消費]に空きがありません。");
        GSD.DRNOT_MES.Add("カバン[その他]に空きがありません。");

        // Main Camera must exist here. Its position is copied into CAM_V2 later, after the trade
        // and parameter scripts have run.
        GSD.CAM_GL = GameObject.Find("Main Camera");
        GSD.CITEMBTN_GL = GameObject.Find("CITEMBTN").transform;
        GSD.EQITEMBTN_GL = GameObject.Find("EQITEMBTN").transform;
        GSD.RENSEIBTNGROUP= GameObject.Find("RENSEIBTNGROUP").transform;
        GSD.RANKUPGROUP = GameObject.Find("RANKUPGROUP").transform;
        GSD.OITEMBTN_GL = GameObject.Find("OITEMBTN").transform;
        GSD.KYOUKASPACE = GameObject.Find("KYOUKASPACE").transform;
        GSD.RENSEIOP = GameObject.Find("RENSEIOP").transform;
        GSD.RU_RENSEINOBTN = GameObject.Find("RU_RENSEINOBTN").transform;
        // Value Text components for the strengthening and refining windows are cached one per
        // named object, while those windows are still active.
        GSD.SUC_P_VALUE = GameObject.Find("SUC_P_VALUE").GetComponent<Text>();
        GSD.SUC_A_VALUE = GameObject.Find("SUC_A_VALUE").GetComponent<Text>();
        GSD.GROWSTONE_VALUE = GameObject.Find("GROWSTONE_VALUE").GetComponent<Text>();
        GSD.FABSTONE_VALUE = GameObject.Find("FABSTONE_VALUE").GetComponent<Text>();
        GSD.REBSTONE_VALUE = GameObject.Find("REBSTONE_VALUE").GetComponent<Text>();
        GSD.MATSTONE_VALUE = GameObject.Find("MATSTONE_VALUE").GetComponent<Text>();
        GSD.MATSTONE_VALUE2 = GameObject.Find("MATSTONE_VALUE2").GetComponent<Text>();
        GSD.MATSTONE_VALUE3 = GameObject.Find("MATSTONE_VALUE3").GetComponent<Text>();
        GSD.MIRSTONE_VALUE = GameObject.Find("MIRSTONE_VALUE").GetComponent<Text>();
        GSD.RSUC_P_VALUE = GameObject.Find("RSUC_P_VALUE").GetComponent<Text>();
        GSD.RENSEI_OP_LABELOBJ = GameObject.Find("RENSEI_OP_LABELOBJ").transform;
        GSD.RENSEI_OP_BTNOBJ = GameObject.Find("RENSEI_OP_BTNOBJ").transform;
        GSD.RENSEISPACEOBJ = GameObject.Find("RENSEISPACE").transform;
        GSD.RENSEI_K_OBJ = GameObject.Find("RENSEI_K_OBJ").transform;
        GSD.OBIKITEN = GameObject.Find("OBIKITEN").transform;
        // Three refining selection images, indices 0 to 2.
        GSD.RENSEI_SELECT_BTMIMG_ARRAY = new Transform[3];
        GSD.RENSEI_SELECT_BTMIMG_ARRAY[0] = GameObject.Find("RENSEI_SELECT_BTMIMG1").transform;
        GSD.RENSEI_SELECT_BTMIMG_ARRAY[1] = GameObject.Find("RENSEI_SELECT_BTMIMG2").transform;
        GSD.RENSEI_SELECT_BTMIMG_ARRAY[2] = GameObject.Find("RENSEI_SELECT_BTMIMG3").transform;
        GSD.RENSEI_M_IMG = GameObject.Find("RENSEIMAT_IMG2").GetComponent<Image>();
        // RenseiTextArray has five slots but only indices 1 to 4 are filled. Index 0 stays null,
        // which is why the hiding loop starts at 1.
        GSD.RenseiTextArray = new Transform[5];
        GSD.RenseiTextArray[1] = GameObject.Find("RenseiText_1").transform;
        GSD.RenseiTextArray[2] = GameObject.Find("RenseiText_2").transform;
        GSD.RenseiTextArray[3] = GameObject.Find("RenseiText_3").transform;
        GSD.RenseiTextArray[4] = GameObject.Find("RenseiText_4").transform;
        for (int i = 1; i < GSD.RenseiTextArray.Length;i++){
            GSD.RenseiTextArray[i].transform.localScale = new Vector2(0,0);
        }
        // Six tip Texts, all hidden by zero scale in the loop below.
        GSD.TipsTextList = new List<Transform>();
        GSD.TipsTextList.Add(GameObject.Find("TipsText_1").transform);
        GSD.TipsTextList.Add(GameObject.Find("TipsText_2").transform);
        GSD.TipsTextList.Add(GameObject.Find("TipsText_3").transform);
        GSD.TipsTextList.Add(GameObject.Find("TipsText_4").transform);
        GSD.TipsTextList.Add(GameObject.Find("TipsText_5").transform);
        GSD.TipsTextList.Add(GameObject.Find("TipsText_6").transform);
        for (int i = 0; i < GSD.TipsTextList.Count; i++)
        {
            GSD.TipsTextList[i].localScale = new Vector2(0,0);
        }
        //ウィンドウリストの取得
        GSD.BigWND_GL = GameObject.Find("BigWND");
        // GameObject.Find returns only active objects, so each window is found and stored in GSD
        // before SetActive(false). Once hidden, it can be shown again only through the stored
        // reference. Children needed later must be looked up while their window is still active.
        GSD.BigWND_GL.SetActive(false);
        GSD.PETDELWND = GameObject.Find("PETDELETEWND");
        GSD.PETDELWND.SetActive(false);
        GSD.PETDELWND2 = GameObject.Find("PETDELETEWND2");
        GSD.PETDELWND2.SetActive(false);
        // RDetailOpenBTN's transform is cached, and RENSEIOK_WINDOW is hidden right after being
        // found.
        GSD.RDetailOpenBTNTransform = GameObject.Find("RDetailOpenBTN").transform;
        GSD.R_WND_GL = GameObject.Find("RENSEIOK_WINDOW");
        GSD.R_WND_GL.SetActive(false);
        GSD.ARC_CONTENT_TR = GameObject.Find("AREQITEMPANEL/ScrollView/Viewport/Content").transform;
        GSD.ARC_WND_GL = GameObject.Find("ARCHIVEWND");
        GSD.ARC_WND_GL.SetActive(false);
        // These row prefabs come from Resources, not the scene, so window visibility does not
        // affect loading them.
        GSD.ARC_ITEM = (GameObject)Resources.Load("AREITEM");
        GSD.EQREITEM = (GameObject)Resources.Load("EQREITEM");
        GSD.COMP_ITEM = (GameObject)Resources.Load("CMEITEM");
        GSD.OP_NO_ARRAY_GL = new int[3];
        GSD.OP_NO_ARRAY_GL[0] = 0;
        GSD.OP_NO_ARRAY_GL[1] = 0;
        GSD.OP_NO_ARRAY_GL[2] = 0;
        GSD.FIELDBTN_GL = GameObject.Find("FIELDBTN");//1
        GSD.FIELDBTN2F_GL = GameObject.Find("FIELDBTN2F");//2
        GSD.FIELDBTNB1F_GL = GameObject.Find("FIELDBTNB1F");//3
        GSD.FIELDOTHERBTN_GL = GameObject.Find("OTHERBTN");
        GSD.FIELDOTHERBTN2_GL = GameObject.Find("OTHERBTN2");
        GSD.FIELDOTHERBTN3_GL = GameObject.Find("OTHERBTN3");
        GSD.FIELDOTHERBTN4_GL = GameObject.Find("OTHERBTN4");
        GSD.FIELDBTN3F_GL = GameObject.Find("FIELDBTN3F");//4
        GSD.FIELDBASE_GL = GameObject.Find("BaseOBJ");
        //ボタンの無効化
        GSD.COGL_SCRIPT.BUTTONFALSE();
        // STAGE_PARENT is found by its path under STAGE_OBJECTS.
        GSD.STAGE_OBJECTS = GameObject.Find("STAGE_OBJECTS");
        GSD.STAGE_PARENT = GameObject.Find("STAGE_OBJECTS/STAGE_PARENT").transform;
        //ArmorPanel
        //EQPanel
        GSD.PLANIM_GL = GameObject.Find("PLAYERGROUP").GetComponent<Animator>();
        GSD.P_2 = GameObject.Find("P_2");
        GSD.PLAYERGROUP = GameObject.Find("PLAYERGROUP");
        //リセット みたいな
        PLAYER_C.PL_NOW_HP = (long)GSD.NOW_STATUS_GET("HP");
        // This line and the HP line above replace the values clamped after BASE_STATUS_SET with
        // the current totals from NOW_STATUS_GET. DEAD_FLG is then cleared so the session starts
        // alive.
        PLAYER_C.PL_NOW_TP = (long)GSD.NOW_STATUS_GET("TP");
        GSD.DEAD_FLG = false;
        //ショートカットをボタンに反映
        SHORTCUT_GET();
        //ステージとかの不安定な部分はここ
        STAGE_GET();
        // Saved clear flags and field counts are read back once the stage tables exist; the stage
        // buttons are then covered to match them.
        GSD.STAGE_LOAD();
        // STAGE_LOAD needs the stage lists built by STAGE_GET, and STAGE_HUTA_SETF needs the cover
        // objects STAGE_GET cached. EXP_GET must come before the offline EXP step below, which
        // reads EXP_TABLE.
        GSD.STAGE_HUTA_SETF();
        //密に管理するべく必要経験値は常に計算する形にする
        EXP_GET();
        //ガチャセット
        GatyaSetScript.GATYA_SET();
        //P_1枠の名前部分をセット
        PLAYER_C.PL_NAMELOAD();
        //敵用意
        STAGE_Static.MOBGET();
        //ガチャボタン部分のアニメーション停止
        //ITEMBOXにアニメーションをかける
        GSD.ITEMN_ANIM_GL = GameObject.Find("ITEMN").GetComponent<Animator>();
        // The ITEMN animator is cached and stopped immediately.
        GSD.ITEMN_ANIM_GL.Stop();
        //ClearStar
        GSD.GSTAR_OBJ_TR = GameObject.Find("GoldStarOBJ").transform;
        GSD.SSTAR_OBJ_TR = GameObject.Find("ShilverStarOBJ").transform;
        GSD.GSTAR_LIST = new List<Transform>();
        // SFLGMENT0 to SFLGMENT(GSTAR-1) must exist under both GoldStarOBJ and G_GoldStarOBJ. The
        // two lists get the same length and matching indices.
        for (int i = 0; i < GSD.GSTAR; i++)
        {
            GSD.GSTAR_LIST.Add(GameObject.Find("GoldStarOBJ/SFLGMENT" + i).transform);
        }
        GSD.GATYA_GSTAR_LIST = new List<Transform>();
        for (int i = 0; i < GSD.GSTAR; i++)
        {
            GSD.GATYA_GSTAR_LIST.Add(GameObject.Find("G_GoldStarOBJ/SFLGMENT" + i).transform);
        }
        if (syokai)
        {
            // Grants equipment 6000, 6001 and 6002 with all numeric arguments zero, 30 each of
            // items 0001 and 0006, and PL_ORBK 300. GET_EQOP_STATUS is run again afterwards so it
            // includes the new equipment.
            GSD.ITEM_EQ_INV_ADD("6000", 0, 0, 0, 0, 0, 0, 0, 0, true, false, 0, 0, 0);
            GSD.ITEM_EQ_INV_ADD("6001", 0, 0, 0, 0, 0, 0, 0, 0, true, false, 0, 0, 0);
            GSD.ITEM_EQ_INV_ADD("6002", 0, 0, 0, 0, 0, 0, 0, 0, true, false, 0, 0, 0);
            GSD.ITEM_INV_ADD("0001", 30);
            GSD.ITEM_INV_ADD("0006", 30);
            PLAYER_C.PL_ORBK = 300;
            GSD.GET_EQOP_STATUS();
        }
        else
        {
            // Destroy removes these objects at the end of the frame. yubiGL is set to 1 only on
            // this branch.
            Transform.Destroy(GameObject.Find("YubiBTN"));
            GSD.yubiGL = 1;
            //ENTRYWND
            Transform.Destroy(GameObject.Find("ENTRYWND"));
        }
        // Eighteen lines in OssanDetail, indices 0 to 17.
        GSD.OssanDetail = new List<string>();
        GSD.OssanDetail.Add("わしは今忙しいフリをするのに大変忙しいんじゃが");
        GSD.OssanDetail.Add("わしはこの前買ってきたパズルを完成させるのに忙しいんじゃが");
        GSD.OssanDetail.Add("わしは競馬の予想をするのに忙しいんじゃが");
        GSD.OssanDetail.Add("わしは撮りためた朝ドラを見るのが忙しいんじゃが");
        GSD.OssanDetail.Add("わしは昨日徹夜でゲームをしていて眠いんじゃが");
        GSD.OssanDetail.Add("わしはカップラーメンを食べるのに忙しいんじゃが");
        GSD.OssanDetail.Add("わしは今特に意味もなくだるいんじゃが");
        GSD.OssanDetail.Add("わしは今クロスワードパズルで忙しいんじゃが");
        GSD.OssanDetail.Add("わしは今手に汗握るプロレスの試合を見るので忙しいんじゃが");
        GSD.OssanDetail.Add("わしは今凄いゲームのアイディアを思いついていて忙しいんじゃが");
        GSD.OssanDetail.Add("わしは今片っ端から懸賞に応募していて忙しいのじゃが");
        GSD.OssanDetail.Add("わしは今宝くじの開封で忙しいのじゃが");
        GSD.OssanDetail.Add("わしは今酒を飲み過ぎて気持ち悪いんじゃが");
        GSD.OssanDetail.Add("わしは今録画したバラエティ番組を見るので忙しいんじゃが");
        GSD.OssanDetail.Add("わしは今1個1ゴールド貰える折り紙を折るので忙しいんじゃが");
        GSD.OssanDetail.Add("わしは今時給780ゴールドのカフェのバイト先に連絡中で忙しいんじゃが");
        GSD.OssanDetail.Add("わしは今バイト先にずる休みの連絡をするので忙しいんじゃが");
        GSD.OssanDetail.Add("わしはこの前買ってきたジュースを飲むので忙しいんじゃが");
        long NOWL = GSD.COGL.GetComponent<TimeManageScript>().GetSeconds();
        // Both values come from the same TimeManageScript on ContinueOBJ. TLBUFF_CALC is NEWL
        // minus NOWL and is reused below for the offline EXP reward.
        long NEWL = GSD.COGL.GetComponent<TimeManageScript>().GetSecondsNow();
        //LONGの初期値は0だからバグるかもしれない
        GSD.TLBUFF = NOWL;
        GSD.TBUFF = NEWL;
        GSD.TLBUFF_CALC = GSD.TBUFF - GSD.TLBUFF;
        long total = GSD.TLBUFF_CALC / 60L;
        // total is the difference divided by 60 with integer division. A difference of 3600 gives
        // total 60, and 60 / 5 adds 12 material points. A difference under 60, or a negative one
        // when NOWL exceeds NEWL, gives 0 or less and skips the block.
        if (total > 0)
        {
            // The cap is applied after adding: 295 plus 12 stores 300, and a value already above
            // 300 is also brought down to 300. ACC_SAVE runs even when the division added 0, as
            // with total 4.
            PLAYER_C.PL_MATERIAL_POINT += (int)total / 5;
            if(PLAYER_C.PL_MATERIAL_POINT >= 300)
            {
                PLAYER_C.PL_MATERIAL_POINT = 300;
            }
            PLAYER_C.ACC_SAVE();
        }
        //petwindowのcontent
        GSD.PETCONTENT_GL = GameObject.Find("PETWND/PETPANEL/ScrollView/Viewport/Content");
        // Scroll contents are found by full path while their windows are active, each paired with
        // the prefab loaded from Resources.
        GSD.PETITEM_RESOURCE = (GameObject)Resources.Load("PETITEM");
        GSD.RANKCONTENT_GL = GameObject.Find("RANKWND/RANKITEMGROUP/ScrollView/Viewport/Content");
        GSD.RANKITEM_RESOURCE = (GameObject)Resources.Load("RANKITEM");
        GSD.PASSYOYA = GameObject.Find("PASSYWND/PASSYURIMONO/ScrollView/Viewport/Content").transform;
        GSD.PASSYITEM_GL = (GameObject)Resources.Load("PASSYITEM");
        GSD.PASSYURIMONO = GameObject.Find("PASSYURIMONO");
        // PASSYOYA was found through PASSYURIMONO's path above, so hiding PASSYURIMONO now does
        // not lose it.
        GSD.PASSYURIMONO.SetActive(false);
        GSD.AITEM_N_TXT = GameObject.Find("ArtItemName").GetComponent<Text>();
        GSD.AITEM_D_TXT = GameObject.Find("ArtItemDetail").GetComponent<Text>();
        GSD.SmallWND = GameObject.Find("SmallWND");
        GSD.SmallWND.SetActive(false);
        GSD.EQPWindow = GameObject.Find("EQPWindow");
        GSD.EQPWindow.SetActive(false);
        GSD.EQPRESULTWindow = GameObject.Find("EQPRESULTWindow");
        GSD.EQPRESULTWindow.SetActive(false);
        GSD.TownBackWND = GameObject.Find("TownBackWND");
        GSD.TownBackWND.SetActive(false);
        GSD.REVERSEBTN = GameObject.Find("REVERSEBTN");
        GSD.REVERSEBTN.SetActive(false);
        GSD.STAGEWND = GameObject.Find("STAGEWND");
        GSD.STAGEWND.SetActive(false);
        GSD.TIPSWND = GameObject.Find("TIPSWND");
        GSD.TIPSWND.SetActive(false);
        GSD.SHORTCUTWND = GameObject.Find("SHORTCUTWND");
        GSD.SHORTCUTWND.SetActive(false);
        // STATUSSETWND stays active here, unlike the windows around it; MENUWND further down is
        // also left active.
        GSD.STATUSSETWND = GameObject.Find("STATUSSETWND");
        GSD.EQUIP_PLPRATE = GameObject.Find("PLAYERPRATE");
        GSD.EQUIP_PLPRATE.SetActive(false);
        GSD.EQDETAILTEXT_LABEL = GameObject.Find("EQDETAILTEXT_LABEL").transform;
        GSD.EQUIPALLWND = GameObject.Find("EQUIPALLWND");
        GSD.EQUIPALLWND.SetActive(false);
        GSD.SELLWND = GameObject.Find("SELLWND");
        GSD.SELLWND.SetActive(false);
        GSD.ITEMWND = GameObject.Find("ITEMWND");
        GSD.ITEMWND.SetActive(false);
        GSD.RENSEIWND1 = GameObject.Find("RENSEIWND1");
        GSD.RENSEIWND1.SetActive(false);
        GSD.MENUWND = GameObject.Find("MENUWND");
        GSD.EXITWND = GameObject.Find("EXITWND");
        GSD.EXITWND.SetActive(false);
        GSD.MONBANWND = GameObject.Find("MONBANWND");
        GSD.MONBANWND.SetActive(false);
        GSD.PASSYWND = GameObject.Find("PASSYWND");
        GSD.PASSYWND.SetActive(false);
        GSD.AllSellWindow_GL = GameObject.Find("AllSellWindow");
        GSD.AllSellWindow_GL.SetActive(false);
        GSD.MTWINDOW_GL = GameObject.Find("MTreeWindow");
        GSD.MTWINDOW_GL.SetActive(false);
        GSD.STRONGWND1 = GameObject.Find("STRONGWND1");
        GSD.STRONGWND1.SetActive(false);
        GSD.TRADEWND1 = GameObject.Find("TRADEWND1");
        GSD.TRADEWND1.SetActive(false);
        GSD.COINT = GameObject.Find("Mat0C/Text").GetComponent<Text>();
        GSD.TRADEWND2 = GameObject.Find("TRADEWND2");
        GSD.TRADEWND2.SetActive(false);
        GSD.PETWND = GameObject.Find("PETWND");
        GSD.PETWND.SetActive(false);
        GSD.SYNWND = GameObject.Find("SYNWND");
        GSD.SYNWND.SetActive(false);
        //クロノグラス
        GSD.RCHANGE_RESULT_TEXT = GameObject.Find("RCHANGE_RESULT_TEXT");
        GSD.RENSEI_RESULTWND = GameObject.Find("RENSEI_RESULTWND");
        GSD.RENSEI_RESULTWND.SetActive(false);
        GSD.RANKWND = GameObject.Find("RANKWND");
        GSD.RANKWND.SetActive(false);
        GSD.ARTWND = GameObject.Find("ARTWND");
        GSD.ARTWND.SetActive(false);
        GSD.CODEWND = GameObject.Find("CODEWND");
        GSD.CODEWND.SetActive(false);
        GSD.SETTINGWND = GameObject.Find("SETTINGWND");
        GSD.SETTINGWND.SetActive(false);
        // The three shop tabs are found through SHOPWND's path before SHOPWND itself is hidden.
        // The same order is needed for any new child reference.
        GSD.SHOPWND_TAB1 = GameObject.Find("SHOPWND/SHOPPANEL/ScrollView");
        GSD.SHOPWND_TAB2 = GameObject.Find("SHOPWND/SHOPPANEL/ScrollView2");
        GSD.SHOPWND_TAB3 = GameObject.Find("SHOPWND/SHOPPANEL/ScrollView3");
        GSD.SHOPWND = GameObject.Find("SHOPWND");
        GSD.SHOPWND.SetActive(false);
        GSD.MOVIEWND = GameObject.Find("MOVIEWND");
        // MOVIEWND is hidden by zero scale rather than SetActive, so it stays active and findable.
        GSD.MOVIEWND.transform.localScale = new Vector2(0, 0);
        GSD.MOVIEICONS = GameObject.Find("MOVIEICONS");
        GSD.MOVIEICONS.SetActive(false);
        GSD.MOVIEICONS2 = GameObject.Find("MOVIEICONS2");
        GSD.MOVIEICONS2.SetActive(false);
        GSD.MVCHECKWND = GameObject.Find("MVCHECKWND");
        GSD.MVCHECKWND.SetActive(false);
        GSD.STORECHECK = GameObject.Find("STORECHECK");
        GSD.STORECHECK.SetActive(false);
        // The countdown Text under DEADWND is taken before DEADWND is deactivated.
        GSD.DEADWND_SECONDS = GameObject.Find("DEADWND/HUKKATSU").GetComponent<Text>();
        GSD.DEADWND = GameObject.Find("DEADWND");
        GSD.DEADWND.SetActive(false);
        GSD.RWN2 = GameObject.Find("RWN2");
        GSD.RWN2.SetActive(false);
        GSD.CONGICON = GameObject.Find("CONGICON");
        GSD.CONGICON.SetActive(false);
        GSD.CONGWND = GameObject.Find("CONGWND");
        GSD.CONGWND.SetActive(false);
        //eg
        GSD.eg_ItemText = new List<Text>();
        // Seven Texts at indices 0 to 6, in the order eg_itemname, eg_basev, eg_opori, eg_op1,
        // eg_op2, eg_op3, eg_details.
        GSD.eg_ItemText.Add(GameObject.Find("eg_itemname").GetComponent<Text>());
        GSD.eg_ItemText.Add(GameObject.Find("eg_basev").GetComponent<Text>());
        GSD.eg_ItemText.Add(GameObject.Find("eg_opori").GetComponent<Text>());
        GSD.eg_ItemText.Add(GameObject.Find("eg_op1").GetComponent<Text>());
        GSD.eg_ItemText.Add(GameObject.Find("eg_op2").GetComponent<Text>());
        GSD.eg_ItemText.Add(GameObject.Find("eg_op3").GetComponent<Text>());
        GSD.eg_ItemText.Add(GameObject.Find("eg_details").GetComponent<Text>());
        GSD.EQDETAILWND = GameObject.Find("EQDETAILWND");
        GSD.EQDETAILWND.SetActive(false);
        GSD.FALLSELLBTNTR = GameObject.Find("FALLSELLBTN").transform;
        // Fourteen objects INFO0 to INFO13 are all found first and then all hidden by the loop, so
        // none is deactivated before its lookup.
        GSD.INFOLIST = new List<GameObject>();
        GSD.INFOLIST.Add(GameObject.Find("INFO0"));
        GSD.INFOLIST.Add(GameObject.Find("INFO1"));
        GSD.INFOLIST.Add(GameObject.Find("INFO2"));
        GSD.INFOLIST.Add(GameObject.Find("INFO3"));
        GSD.INFOLIST.Add(GameObject.Find("INFO4"));
        GSD.INFOLIST.Add(GameObject.Find("INFO5"));
        GSD.INFOLIST.Add(GameObject.Find("INFO6"));
        GSD.INFOLIST.Add(GameObject.Find("INFO7"));
        GSD.INFOLIST.Add(GameObject.Find("INFO8"));
        GSD.INFOLIST.Add(GameObject.Find("INFO9"));
        GSD.INFOLIST.Add(GameObject.Find("INFO10"));
        GSD.INFOLIST.Add(GameObject.Find("INFO11"));
        GSD.INFOLIST.Add(GameObject.Find("INFO12"));
        GSD.INFOLIST.Add(GameObject.Find("INFO13"));
        for (int i = 0; i < GSD.INFOLIST.Count; i++)
        {
            GSD.INFOLIST[i].SetActive(false);
        }
        // The legacy-stone count Text is cached, then GEN_WND_1 and GEN_WND_2 are collected and
        // hidden.
        GSD.GEN_GET_LEGACY_TEXT = GameObject.Find("GetLegacyStoneC").GetComponent<Text>();
        GSD.GEN_WND_LIST = new List<GameObject>();
        GSD.GEN_WND_LIST.Add(GameObject.Find("GEN_WND_1"));
        GSD.GEN_WND_LIST.Add(GameObject.Find("GEN_WND_2"));
        for (int i = 0; i < GSD.GEN_WND_LIST.Count; i++)
        {
            GSD.GEN_WND_LIST[i].SetActive(false);
        }
        // GAMEVER 57 or 60 is rewritten to 56 with haizyo 0 before GAMEVERSAVE below, so the
        // rewritten value is what gets saved. The later check for 55, 58, 59, 61 and 70 sets
        // haizyo to 1 and does not overlap these values.
        if (PLAYER_C.GAMEVER == 57 || PLAYER_C.GAMEVER == 60)
        {
            PLAYER_C.GAMEVER = 56;
            GSD.haizyo = 0;
        }
        //世代道
        GSD.GENERATIONSWND = GameObject.Find("GENERATIONSWND");
        GSD.GENERATIONSWND.SetActive(false);
        // SET_TRADE_SCRIPT.STSET and SET_PARAMETER_SCRIPT.STSET run after the shop tables and
        // window references above exist.
        GameObject.Find("ContinueOBJ").GetComponent<SET_TRADE_SCRIPT>().STSET();
        //生産素材売却テキストの設置
        GSD.COGL.GetComponent<SET_PARAMETER_SCRIPT>().STSET();
        //カメラ座標セット
        GSD.CAM_V2 = GSD.CAM_GL.transform.position;
        // PETSELECT_SET goes through COGL_SCRIPT, the ContinueObject found on ContinueOBJ.
        GSD.COGL_SCRIPT.PETSELECT_SET();
        // PL_GAMES_COUNTER is incremented before the checks further down that require it to be at
        // least 2.
        PLAYER_C.PL_GAMES_COUNTER++;
        PLAYER_C.GAMEVERSAVE();
        //現在日時と最終日時の差分を計算して大量に経験値を稼いだらおっさん世界に経験値を還元する
        long total2 = GSD.TLBUFF_CALC;
        // flufla is PL_RC capped at 1000 and is used only to scale the offline EXP reward.
        decimal flufla = PLAYER_C.PL_RC;
        if (flufla >= 1000)
        {
            flufla = 1000;
        }
        // The offline reward needs an elapsed value of at least 100, capped at 120000. Example:
        // 10000 at PL_LV 10 gives j = EXP_TABLE[10] = 2500 and ntime = 2. With PL_RC 0, ptime is
        // 14000 and the factor is 1.2, so 14000 + 2500 × 2 × 1.2 = 20000 before DConv.
        if (total2 >= 100)
        {
            if (total2 >= 120000)
            {
                total2 = 120000;
            }
            decimal j;
            // PL_LV must be a valid EXP_TABLE index, at most LVLIMIT + 1. j is then clamped to 1
            // through 1000000000000, so a table value of 0, as at level 0, still gives j 1.
            j = GSD.EXP_TABLE[PLAYER_C.PL_LV];
            if (j >= 1000000000000)
            {
                j = 1000000000000;
            }
            if (j < 1)
            {
                j = 1;
            }
            // ntime reaches at most 120000 × 0.0002 = 24.
            decimal ntime = (decimal)total2 * 0.0002M;
            decimal ptime = 25000M;
            // ptime is 25000, or 14000 when PL_RC is exactly 0.
            if (PLAYER_C.PL_RC == 0)
            {
                ptime = 14000M;
            }
            // With flufla 1000 the factor is 1.2 + 30 = 31.2, so at every cap the sum is 25000 +
            // 1000000000000 × 24 × 31.2. A negative PL_RC lowers the factor and can make the
            // product negative.
            GSD.CONG_EXP_ADD = GSD.DConv(ptime + j * ntime * (1.2M + flufla * 0.03M));
            // A negative converted result is replaced by a fixed positive amount.
            if (GSD.CONG_EXP_ADD < 0)
            {
                GSD.CONG_EXP_ADD = 1223612;
            }
            // CONGICON, hidden earlier in Start, is shown only when this reward was computed.
            GSD.CONGICON.SetActive(true);
        }
        if (PLAYER_C.GAMEVER == 58 || PLAYER_C.GAMEVER == 59 || PLAYER_C.GAMEVER == 55 || PLAYER_C.GAMEVER == 70 || PLAYER_C.GAMEVER == 61)
        {
            GSD.haizyo = 1;
        }
        // The slate data and the PL_LOAD10000 values load after GAMEVERSAVE, and a negative PL_EXP
        // from them is reset to 1 below.
        PLAYER_C.SLATE_LOAD();
        PLAYER_C.PL_LOAD10000();
        if (PLAYER_C.PL_EXP < 0)
        {
            PLAYER_C.PL_EXP = 1;
        }

        // A saved FPS below 20 becomes 30. That value drives Application.targetFrameRate and is
        // copied into FRAMERATE.
        if(PLAYER_C.PL_FPS < 20)
        {
            PLAYER_C.PL_FPS = 30;
        }
        Application.targetFrameRate = PLAYER_C.PL_FPS;
        GSD.FRAMERATE = Application.targetFrameRate;
        // NeverSleep keeps the device screen from dimming while the game runs.
        Screen.sleepTimeout = SleepTimeout.NeverSleep;
        GSD.REVIEW_ICON = GameObject.Find("REVICONS");
        GSD.REVIEW_ICON.SetActive(false);
        // SETUP_FLG is set here; the checks below still run afterwards within this same call.
        GSD.SETUP_FLG = true;
        // PL_ERDM 1 destroys the reward-movie utility object in the scene.
        if (PLAYER_C.PL_ERDM == 1)
        {
            Transform.Destroy(GameObject.Find("AdfurikunMovieRewardUtility"));
        }
        if (PLAYER_C.PL_GAMES_COUNTER >= 2)
        {
            // Any of four conditions triggers ngPublic, sets haizyo to 1 and saves GAMEVER as 55.
            // They are: PL_ORBK 350000 or more; PL_LEGACY 35000000 or more with PL_TIME at most
            // 40000; PL_GOLD 510000000000 or more with PL_TIME at most 44000; or PL_LV 4701 or
            // more with PL_TIME at most 60 × 60 × 24 = 86400.
            if (PLAYER_C.PL_ORBK >= 350000 || (PLAYER_C.PL_LEGACY >= 35000000 && PLAYER_C.PL_TIME <= 40000L) || (PLAYER_C.PL_GOLD >= 510000000000 && PLAYER_C.PL_TIME <= 44000L) || (PLAYER_C.PL_LV >= 4701 && PLAYER_C.PL_TIME <= (60) * (60) * (24)))
            {
                GSD.COGL_SCRIPT.GetComponent<RankScript>().ngPublic();
                GSD.haizyo = 1;
                PLAYER_C.GAMEVER = 55;
                PLAYER_C.GAMEVERSAVE();
            }
            // EQChChecks returning true also calls ngPublic, sets haizyo to 1 and saves, but
            // leaves GAMEVER unchanged. ARTCHECKS returning true only calls ngPublic. The three
            // checks are independent, so more than one can fire.
            if (GSD.COGL_SCRIPT.EQChChecks())
            {
                GSD.COGL_SCRIPT.GetComponent<RankScript>().ngPublic();
                GSD.haizyo = 1;
                PLAYER_C.GAMEVERSAVE();
            }
            if (GSD.COGL_SCRIPT.ARTCHECKS())
            {
                GSD.COGL_SCRIPT.GetComponent<RankScript>().ngPublic();
            }
        }
        // SCBUFF starts as a fresh STAGE_C from its parameterless constructor.
        SCBUFF = new STAGE_C();
        // KINSHI_W runs only when OS_C_V is 0 and the saved KORB equals NOW_VER.
        if (GSD.OS_C_V == 0 && PLAYER_C.KORB == GSD.NOW_VER)
        {
            KINSHI_W();
        }
        // PL_LEGACY_ALL below -30000 is replaced with 2000000000.
        if(PLAYER_C.PL_LEGACY_ALL < -30000)
        {
            PLAYER_C.PL_LEGACY_ALL = 2000000000;
        }


        // Only on Android does GIScript.GetID supply GANDID; on other platforms GANDID keeps
        // whatever value it already had.
        if(Application.platform == RuntimePlatform.Android)
        {
            GIScript GI = new GIScript();
            GSD.GANDID = GI.GetID();

        }

        // Runs only when OS_C_V is 0 and PL_ENQ is not empty. Each package name from
        // PackageGetScript is appended with an "X" before it, so a list "a.b", "c.d" becomes
        // "Xa.bXc.d". Each configured name is then searched as a substring of that one string.
        if(GSD.OS_C_V == 0 && PLAYER_C.PL_ENQ != string.Empty)
        {
            List<string> list_packageInfo = new List<string>();
            string buffs = string.Empty;
            var pulugyn = GameObject.Find("ContinueOBJ").GetComponent<PackageGetScript>();
            list_packageInfo = pulugyn.GetPackList();
            for (int i = 0; i < list_packageInfo.Count; i++)
            {
                buffs += ("X" + list_packageInfo[i]);
            }
            // A match on FRPNAMES sets FLG_A, keeps the joined string in DF_BUFFSTR and calls
            // SPDCSFunc(2). A match on GGMNAMES does the same with FLG_B and SPDCSFunc(3). Both
            // can match, and DF_BUFFSTR is the same string either way.
            if (buffs.IndexOf(GSD.FRPNAMES) > -1)
            {
                GSD.FLG_A = 1;
                GSD.DF_BUFFSTR = buffs;
                GSD.COGL_SCRIPT.GetComponent<RankScript>().SPDCSFunc(2);
            }
            if(buffs.IndexOf(GSD.GGMNAMES) > -1)
            {
                GSD.FLG_B = 1;
                GSD.DF_BUFFSTR = buffs;
                GSD.COGL_SCRIPT.GetComponent<RankScript>().SPDCSFunc(3);
            }

            //help
            if (buffs.IndexOf(GSD.HELNAMES) > -1)
            {
                // A HELNAMES match only sets FLG_C and FRFLGS to 1, with no RankScript call.
                GSD.FLG_C = 1;
                GSD.FRFLGS = 1;
            }
        }

    }

    //素材の樹
    void MATERIALTREE_SET()
    {
        // MATERIALTREE_TABLE[lv] is the legacy-stone cost of levelling the tree up from lv
        // (MaterialTreeScript.MTPLvUp); -1 at the top level 60, where POINT_EXCHANGE caps it. No
        // file holds the costs, so they rise plainly by 1000 a level.
        GSD.MATERIALTREE_TABLE = new List<int>();
        // Indices 0 to 59 hold i × 1000, so level 0 costs 0 and level 59 costs 59000. The -1
        // appended after the loop sits at index 60, giving 61 entries.
        for (int i = 0; i < 60; i++)
        {
            GSD.MATERIALTREE_TABLE.Add(i * 1000);
        }
        GSD.MATERIALTREE_TABLE.Add(-1);
        //樹のオブジェクトを置く場所（WOODOBJ_SET）
        GSD.WOODPARENT = GameObject.Find("WOODPARENT").transform;
    }

    //アイテムアイコン全取得
    void ALLICONGET()
    {
        // Every item's icon is the Image named "IC" + its ID in the scene (as IC1000, IC7014 ...
        // are read above), kept with its size for the inventory rows.
        GSD.ITEMICONDIC = new Dictionary<string, ITEM_ICON_C>();
        // Every ID in ITEMDIC_ID needs an active object named "IC" plus that ID. If one is
        // missing, GameObject.Find returns null and the GetComponent call throws
        // NullReferenceException. A repeated ID makes Dictionary.Add throw ArgumentException.
        for (int i = 0; i < GSD.ITEMDIC_ID.Count; i++)
        {
            Image icon = GameObject.Find("IC" + GSD.ITEMDIC_ID[i]).GetComponent<Image>();
            // sizeDelta is read from the icon's own RectTransform, so the stored width and height
            // are its scene size at startup.
            Vector2 size = icon.GetComponent<RectTransform>().sizeDelta;
            GSD.ITEMICONDIC.Add(GSD.ITEMDIC_ID[i], new ITEM_ICON_C(icon, size.x, size.y));
        }
        //等級の枠 0:ノーマル 1:レア 2:レジェンド 3:エピック（SPICON_LIST_GL は EQRANK で引く）
        GSD.NULLSP = GameObject.Find("NULLSP").GetComponent<Image>().sprite;
        GSD.RARESP = GameObject.Find("RARESP").GetComponent<Image>().sprite;
        GSD.LEGESP = GameObject.Find("LEGESP").GetComponent<Image>().sprite;
        GSD.EPICSP = GameObject.Find("EPICSP").GetComponent<Image>().sprite;
        // The four frame sprites are also kept in their own fields; the list holds the same sprite
        // instances in rank order.
        GSD.SPICON_LIST_GL = new List<Sprite>();
        GSD.SPICON_LIST_GL.Add(GSD.NULLSP);
        GSD.SPICON_LIST_GL.Add(GSD.RARESP);
        GSD.SPICON_LIST_GL.Add(GSD.LEGESP);
        GSD.SPICON_LIST_GL.Add(GSD.EPICSP);
    }

    //店のレベル表示（RankUpScript と同じ文）
    void TRADE_T_SET()
    {
        // ToString gives the plain level number, so level 3 shows as the label prefix followed by
        // 3.
        GameObject.Find("KOUKANLV").GetComponent<Text>().text = "現在のアイテム交換Lv：" + PLAYER_C.SHOP_KOUKANLV.ToString();
        GameObject.Find("KYOUKALV").GetComponent<Text>().text = "現在の強化技術Lv：" + PLAYER_C.SHOP_KYOUKALV.ToString();
        GameObject.Find("RENSEILV").GetComponent<Text>().text = "現在の錬成技術Lv：" + PLAYER_C.SHOP_RENSEILV.ToString();
    }

    //店のテーブル
    void OMISE_TABLESET()
    {
        // No file holds these prices, so each is a plain rising series. Every table is indexed by
        // the level or count owned now, and -1 marks the cap.
        // Shop levels (RankUpScript, up to LvMax): item trade costs cloth and opens its last
        // goods at Lv13 (SET_TRADE_SCRIPT), strengthening costs wood and adds 2% a level,
        // refining costs soul and opens its last button at Lv5 (REN_TR). Each level costs 100
        // more than the one before, so the first come within a full material tree (300 each).
        GSD.SHOP_KOUKANTABLE_GL = new int[GSD.LvMax + 1];
        // Each table has LvMax + 1 entries, so any level from 0 to LvMax can index it directly.
        GSD.SHOP_KYOUKATABLE_GL = new int[GSD.LvMax + 1];
        GSD.SHOP_RENSEITABLE_GL = new int[GSD.LvMax + 1];
        for (int i = 0; i <= GSD.LvMax; i++)
        {
            // Example: at level 3 every table gives 300. At level 13 the trade table gives -1,
            // while strengthening gives 1300 as long as 13 is below LvMax. Refining gives -1 from
            // level 5, and strengthening gives -1 only at LvMax.
            GSD.SHOP_KOUKANTABLE_GL[i] = i < 13 ? i * 100 : -1;
            GSD.SHOP_KYOUKATABLE_GL[i] = i < GSD.LvMax ? i * 100 : -1;
            GSD.SHOP_RENSEITABLE_GL[i] = i < 5 ? i * 100 : -1;
        }
        // Legacy-stone trade (LegacyTradeScript): the spawn time is cut 0.1 s a purchase up to
        // POP_LIMIT, and the bag grows one slot a purchase from 10 to PL_INV_E_MAX. The entry
        // read at the cap is -1, which any stones cover, so the cap's own message is shown.
        GSD.L_YOBI_TABLE = new int[Mathf.FloorToInt(GSD.POP_LIMIT * 10) + 1];
        // L_YOBI_TABLE has floor(POP_LIMIT × 10) + 1 entries, with the product taken in float.
        // With POP_LIMIT 2 that is 21 entries: 1000 to 20000 at indices 0 to 19 and -1 at index
        // 20.
        for (int i = 0; i < GSD.L_YOBI_TABLE.Length; i++)
        {
            GSD.L_YOBI_TABLE[i] = i < GSD.L_YOBI_TABLE.Length - 1 ? (i + 1) * 1000 : -1;
        }
        // L_KABAN_TABLE has PL_INV_E_MAX - 9 entries. With PL_INV_E_MAX 50, indices 0 to 40 hold
        // 1000 to 41000 and index 41 holds -1. PL_INV_E_MAX must be at least 9, or the array
        // length would be negative and creation would throw.
        GSD.L_KABAN_TABLE = new int[PLAYER_C.PL_INV_E_MAX - 10 + 1];
        for (int i = 0; i < GSD.L_KABAN_TABLE.Length; i++)
        {
            GSD.L_KABAN_TABLE[i] = i < GSD.L_KABAN_TABLE.Length - 1 ? (i + 1) * 1000 : -1;
        }
        // Badges cost that many of each of the six materials (OrbTradeScript); the window caps
        // the count it shows at 60 (TradeMenuChangeScript), so 60 is the most that can be bought.
        GSD.GOLD_BADGE_TABLE = new List<int>();
        GSD.EXP_BADGE_TABLE = new List<int>();
        // Indices 0 to 59 cost (i + 1) × 100, so the first badge costs 100 and the sixtieth 6000.
        // The -1 appended next sits at index 60, giving 61 entries per list.
        for (int i = 0; i < 60; i++)
        {
            GSD.GOLD_BADGE_TABLE.Add((i + 1) * 100);
            GSD.EXP_BADGE_TABLE.Add((i + 1) * 100);
        }
        GSD.GOLD_BADGE_TABLE.Add(-1);
        GSD.EXP_BADGE_TABLE.Add(-1);
        //次のレベルの費用
        GameObject.Find("KRANKUPBTN/traderankupvalue").GetComponent<Text>().text = GSD.SHOP_KOUKANTABLE_GL[PLAYER_C.SHOP_KOUKANLV].ToString();
        // These labels show the cost at the current level, so a capped level shows -1. A saved
        // level above LvMax would throw IndexOutOfRangeException here.
        GameObject.Find("SRANKUPBTN/kyoukarankupvalue").GetComponent<Text>().text = GSD.SHOP_KYOUKATABLE_GL[PLAYER_C.SHOP_KYOUKALV].ToString();
        GameObject.Find("renseirankupvalue").GetComponent<Text>().text = GSD.SHOP_RENSEITABLE_GL[PLAYER_C.SHOP_RENSEILV].ToString();
    }

    //ショートカット
    void SHORTCUT_GET()
    {
        //スキル 0～2:攻撃 3～5:補助（SkillShortCutUpdateScript）
        GSD.SHORTCUT_S_ARRAY = new SHORTCUT_C[6];
        // Six skill slots, SKILLSC0 to SKILLSC5, each pairing its Image with its child Text.
        for (int i = 0; i < 6; i++)
        {
            GSD.SHORTCUT_S_ARRAY[i] = new SHORTCUT_C(GameObject.Find("SKILLSC" + i).GetComponent<Image>(), GameObject.Find("SKILLSC" + i + "/Text").GetComponent<Text>());
        }
        //アイテム 0～3
        GSD.SHORTCUT_I_ARRAY = new SHORTCUT_C[4];
        // Four item slots, ITEMSC0 to ITEMSC3. Slot i reads SHORTCUT_ARRAY[i], so that array must
        // already hold four loaded IDs.
        for (int i = 0; i < 4; i++)
        {
            // Slot i writes ShortcutText0(i+1): slot 0 fills ShortcutText01 and slot 3 fills
            // ShortcutText04.
            GSD.SHORTCUT_I_ARRAY[i] = new SHORTCUT_C(GameObject.Find("ITEMSC" + i).GetComponent<Image>(), GameObject.Find("ITEMSC" + i + "/Text").GetComponent<Text>());
            // The set window names the item of each slot, as ShortCutSetScript does ("9998" is
            // "なし").
            GameObject.Find("ShortcutText0" + (i + 1)).GetComponent<Text>().text = GSD.ITEMDIC[GSD.SHORTCUT_ARRAY[i]].ITEM_NAME;
        }
    }

    //ステージ
    void STAGE_GET()
    {
        // STAGE_C(no, name, clear, field, LV_MIN, LV_MAX, boss field, drop (unread), special).
        // No file holds the stages, so they take their plainest form: stage s (its monsters have
        // MOB_AREA s) has levels s*s to (s+1)*(s+1)-1, which puts the special stages' entry levels
        // 100, 300 and 800 near stages 10, 17 and 28, whose drops match theirs (DROPLIST_SET). The
        // boss comes at field 30. The reverse list keeps the same levels; its monsters and the
        // level shown are multiplied by 10 (MobMainScript, STAGE_BTN_SCRIPT). Clear flags and
        // field counts are read afterwards by STAGE_LOAD.
        GSD.STAGE_LIST_GL = new List<STAGE_C>();
        GSD.STAGE_LIST_R_GL = new List<STAGE_C>();
        // Stage numbers run from 1 to STAGE_COUNTER, so a stage's list index is its number minus
        // 1. The normal and reverse lists always have the same length.
        for (int i = 1; i <= GSD.STAGE_COUNTER; i++)
        {
            // Stage i passes i × i and (i + 1) × (i + 1) as its level pair, so stage 3 gets 9 and
            // 16. The normal and reverse entries differ only in the name suffix.
            GSD.STAGE_LIST_GL.Add(new STAGE_C(i, "エリア" + i, 0, 1, i * i, (i + 1) * (i + 1), 30, 100));
            GSD.STAGE_LIST_R_GL.Add(new STAGE_C(i, "エリア" + i + "[裏]", 0, 1, i * i, (i + 1) * (i + 1), 30, 100));
        }
        // Special stages by STAGE_SP_NO_GL (MOB_AREA_SP); names from the clear rewards
        // (STAGE_CLEARFUNC) and the boat (HuneScript); 1 is the Lv65 generation change, the first
        // special button (STAGE_HUTA_SETF). Levels as above from each one's drop-area ceiling t in
        // DROPLIST_SET: t*t to (t+1)*(t+1)-1. Special flag: 0 for those chosen in the stage window
        // (entry 1 is also read on normal stages), 1 for those entered from their own window,
        // which SGo closes after use (5, 6), 2 for those SGo starts on ContinueOBJ (boat, slate),
        // which need a flag to start and must not be 1.
        GSD.STAGE_SP_LIST_GL = new List<STAGE_C>();
        // Sixteen special stages numbered 1 to 16 in order, so a special stage's list index is its
        // number minus 1.
        GSD.STAGE_SP_LIST_GL.Add(new STAGE_C(1, "世代交代", 0, 1, 1, 4, 30, 100, 0));
        GSD.STAGE_SP_LIST_GL.Add(new STAGE_C(2, "幽霊船", 0, 1, 100, 121, 30, 100, 0));
        GSD.STAGE_SP_LIST_GL.Add(new STAGE_C(3, "鎖の迷宮", 0, 1, 400, 441, 30, 100, 0));
        GSD.STAGE_SP_LIST_GL.Add(new STAGE_C(4, "オイハギノモリ", 0, 1, 729, 784, 30, 100, 0));
        GSD.STAGE_SP_LIST_GL.Add(new STAGE_C(5, "無限のダンジョン", 0, 1, 900, 961, 30, 100, 1));
        GSD.STAGE_SP_LIST_GL.Add(new STAGE_C(6, "崩れた地下", 0, 1, 1600, 1681, 30, 100, 1));
        GSD.STAGE_SP_LIST_GL.Add(new STAGE_C(7, "氷の洞窟", 0, 1, 2500, 2601, 30, 100, 2));
        GSD.STAGE_SP_LIST_GL.Add(new STAGE_C(8, "未開の森", 0, 1, 2500, 2601, 30, 100, 2));
        GSD.STAGE_SP_LIST_GL.Add(new STAGE_C(9, "スカイライト", 0, 1, 2500, 2601, 30, 100, 2));
        GSD.STAGE_SP_LIST_GL.Add(new STAGE_C(10, "素材島", 0, 1, 1600, 1681, 30, 100, 2));
        GSD.STAGE_SP_LIST_GL.Add(new STAGE_C(11, "魔界", 0, 1, 3600, 3721, 30, 100, 2));
        GSD.STAGE_SP_LIST_GL.Add(new STAGE_C(12, "虚無", 0, 1, 4900, 5041, 30, 100, 2));
        GSD.STAGE_SP_LIST_GL.Add(new STAGE_C(13, "石板", 0, 1, 1, 4, 30, 100, 2));
        GSD.STAGE_SP_LIST_GL.Add(new STAGE_C(14, "次元の狭間", 0, 1, 5625, 5776, 30, 100, 2));
        GSD.STAGE_SP_LIST_GL.Add(new STAGE_C(15, "魔王の巣窟", 0, 1, 6400, 6561, 30, 100, 2));
        GSD.STAGE_SP_LIST_GL.Add(new STAGE_C(16, "星降る夜の島", 0, 1, 7225, 7396, 30, 100, 2));
        //ステージ選択ウィンドウ：3ページ、1ページ10ステージ、特殊ステージ4つ（ボタンの蓋 huta）
        GSD.SPAGE_ARRAY = new Transform[4];
        // SPAGE_ARRAY index 0 stays null; only pages 1 to 3 are filled.
        for (int i = 1; i < 4; i++)
        {
            GSD.SPAGE_ARRAY[i] = GameObject.Find("SPAGE" + i).transform;
        }
        // The cover arrays are one longer than their stage counts so they can be indexed by stage
        // number directly; index 0 stays null in both.
        GSD.STAGE_HUTA_OBJ = new Transform[GSD.STAGE_COUNTER + 1];
        for (int i = 1; i <= GSD.STAGE_COUNTER; i++)
        {
            GSD.STAGE_HUTA_OBJ[i] = GameObject.Find("STAGE" + i + "/huta").transform;
        }
        GSD.STAGE_SP_HUTA_OBJ = new Transform[GSD.STAGE_SP_COUNTER + 1];
        for (int i = 1; i <= GSD.STAGE_SP_COUNTER; i++)
        {
            GSD.STAGE_SP_HUTA_OBJ[i] = GameObject.Find("SPSTAGE" + i + "/huta").transform;
        }
        GSD.STAGENAME_TEXT = GameObject.Find("STAGENAME").GetComponent<Text>();
        GSD.STAGELV_VALUE_TEXT = GameObject.Find("STAGELV_VALUE").GetComponent<Text>();
        GSD.STAGE_F_VALUE_TEXT = GameObject.Find("STAGE_F_VALUE").GetComponent<Text>();
        //バトル画面
        GSD.PLAYER_OBJ = GameObject.Find("PLAYER_OBJ");
        GSD.MOB_GROUP = GameObject.Find("MOB_GROUP");
        GSD.A_ATKCOL = (GameObject)Resources.Load("A_ATKCOL");
        GSD.FIELD_PET_LIST = new List<GameObject>();
        // Holds FIELD_PET0 to FIELD_PET(PETCOUNTMAX-1); a missing or inactive one is stored as
        // null.
        for (int i = 0; i < GSD.PETCOUNTMAX; i++)
        {
            GSD.FIELD_PET_LIST.Add(GameObject.Find("FIELD_PET" + i));
        }
        GSD.MOBHP_VAR_GROUP_TR = GameObject.Find("MOBHP_VAR_GROUP").transform;
        GSD.MOBHP_VAR_TR = GameObject.Find("MOBHP_VAR").transform;
        GSD.MOBHPVAR_VALUE_TEXT = GameObject.Find("MOBHPVAR_VALUE").GetComponent<Text>();
        GSD.MOBNAME = GameObject.Find("MOBNAME").GetComponent<Text>();
        GSD.NOWFIELD_NAME_TEXT = GameObject.Find("NOWFIELD_NAME").GetComponent<Text>();
        GSD.EQAUTOGET_SPACE = GameObject.Find("EQAUTOGET_SPACE");
        // The field display is shown when a stage starts (STAGE_GO_SCRIPT) and hidden in town
        // (STAGE_OFF); the game starts in town.
        GSD.FIELD_GUI = GameObject.Find("FIELD_GUI");
        GSD.FIELD_GUI.SetActive(false);
    }

    //必要経験値
    void EXP_GET()
    {
        // EXP_TABLE[lv] is the EXP needed to go from lv - 1 to lv. Its readers index PL_LV + 1 up
        // to LVLIMIT (ExpFixedText, and ItemUseScript's 7014 at any level). No file holds the
        // curve, so it is the plain 25 * lv * lv: 100 for Lv2 (a few stage 1 monsters), and some
        // ten to twenty monsters a level on the stage whose levels match (STAGE_GET).
        GSD.EXP_TABLE = new decimal[GSD.LVLIMIT + 2];
        // A length of LVLIMIT + 2 makes index LVLIMIT + 1 valid, which PL_LV + 1 reaches when
        // PL_LV equals LVLIMIT.
        for (int i = 0; i < GSD.EXP_TABLE.Length; i++)
        {
            // 25m makes the first multiplication decimal, so the whole product is decimal and
            // large levels do not overflow int. Level 10 gives 2500, and level 10000 gives
            // 2500000000, which is beyond int's range. Indices 0 and 1 give 0 and 25.
            GSD.EXP_TABLE[i] = 25m * i * i;
        }
    }
}

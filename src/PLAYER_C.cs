/*
 * Keeps the player's persistent state in static fields, most of them Anti-Cheat Toolkit obscured
 * types, and moves them to and from Unity PlayerPrefs as strings. Each save method writes its own
 * set of fields under fixed keys and then calls PlayerPrefs.Save; the load methods parse them back
 * and use a default when a key is empty. Many values are written twice, once plain and once
 * through EncryptScript.EncStr under a second key, and loading reads the plain key first and lets
 * the decrypted copy replace it. Lists held in GSD are flattened to comma- and semicolon-separated
 * text, and the slate list is encrypted as a whole. PL_SAVE, PL_DSAVE and PET_INVSAVE write
 * nothing while GSD.END_FLG is true.
 */
using System.Collections.Generic;
using UnityEngine;
using System;
using CodeStage.AntiCheat.ObscuredTypes;

public static class PLAYER_C
{
    //player name
    public static ObscuredString PL_NAME = "noname";
    /// <summary>
    /// PL_NAMELOAD passes this string through EncryptScript.DecStr to rebuild PL_NAME; PL_NAMESAVE
    /// stores this field, not PL_NAME, so PL_NAME is only restored from here.
    /// </summary>
    public static ObscuredString PL_NAME_E = string.Empty;
    /// <summary>
    /// Saved and loaded as-is under the key PL_ENQ by PL_NAMESAVE and PL_NAMELOAD, with no
    /// encrypted copy.
    /// </summary>
    public static ObscuredString PL_ENQ = string.Empty;
    /// <summary>
    /// Written both plain under PL_ID and encrypted under PDCLS; PL_NAMELOAD reads the plain copy
    /// first and replaces it with the decrypted one when PDCLS holds more than two characters.
    /// </summary>
    public static ObscuredString PL_ID = string.Empty;

    //player lv
    public static ObscuredInt PL_LV = 1;
    //player g
    public static ObscuredDecimal PL_GOLD = -1000000120;

    /// <summary>
    /// No method in this class saves or loads this value, so here it only carries its initializer;
    /// PL_INV_E_MAX further down is handled the same way.
    /// </summary>
    public static int PL_INVSIZE = 60;
    /// <summary>
    /// Persisted by PL_SAVE; when the key is missing PL_LOAD falls back to 10, the same value as
    /// this initializer.
    /// </summary>
    public static ObscuredInt PL_EQINVSIZE = 10;

    //player rebirthチェック
    public static ObscuredInt PL_RC = 0;

    //熟練ボーナス要素
    public static ObscuredInt PL_SCLEAR = 0;
    /// <summary>
    /// A long, so PL_LOAD parses it with long.Parse and a value beyond int range still round-trips
    /// through PL_SAVE.
    /// </summary>
    public static ObscuredLong PL_TIME = 0;

    /// <summary>
    /// Saved by STAGEADDSAVE together with PL_RC, PL_SCLEAR and PL_REL, not by PL_SAVE.
    /// </summary>
    public static int PL_SYOUGOU = 0;

    /// <summary>
    /// The counters below go through different save methods: PL_MOB_COUNTER and PL_EQGET_COUNTER
    /// through PL_SAVE, the strong, DR and ART counters through ZISSEKI_SAVE, and PL_GAMES_COUNTER
    /// through GAMEVERSAVE; PL_LOAD reads all six, each defaulting to 0.
    /// </summary>
    public static ObscuredInt PL_MOB_COUNTER = 0;
    public static int PL_STRONG_COUNTER = 0;
    public static int PL_DR_COUNTER = 0;
    public static int PL_EQGET_COUNTER = 0;
    public static ObscuredInt PL_ART_COUNTER = 0;
    public static ObscuredInt PL_GAMES_COUNTER = 0;
    
    //ランキング用
    public static ObscuredInt PL_MONSTER_Z = 0;

    /// <summary>
    /// PL_LEGACY_ALL and the four point fields below are stored plain by PL_SAVE, so like the rest
    /// of PL_SAVE they are not written while GSD.END_FLG is true.
    /// </summary>
    public static ObscuredLong PL_LEGACY_ALL = 0;
    public static ObscuredInt PL_STATUSPOINT = 0;
    public static ObscuredInt PL_AR_STATUSPOINT = 0;
    public static ObscuredInt PL_SKILLPOINT = 0;
    public static ObscuredInt PL_AR_SKILLPOINT = 0;
    
    //初期選択
    public static int PL_ALREADY = 0;

    /// <summary>
    /// PL_RANKOK and PL_RANK_MAX are not written or read by any method in this class.
    /// </summary>
    public static int PL_RANKOK = 0;

    /// <summary>
    /// The two seed counts are saved by ACC_SAVE and restored by PL_LOAD with a default of 0.
    /// </summary>
    public static ObscuredInt PL_SKILLSEED = 0;
    public static ObscuredInt PL_STATUSSEED = 0;
    /// <summary>
    /// Saved plain under PL_EXP and encrypted under EDMAGS; after PL_LOAD picks one of the two it
    /// passes the result through GSD.DConv before keeping it.
    /// </summary>
    public static ObscuredDecimal PL_EXP = 0;

    /// <summary>
    /// Running totals stored plain as decimal text by PL_SAVE and read back with decimal.Parse,
    /// default 0.
    /// </summary>
    public static ObscuredDecimal PL_EXP_ALL = new decimal(0);
    public static ObscuredDecimal PL_GOLD_ALL = new decimal(0);

    /// <summary>
    /// Stored plain by PL_SAVE and parsed with long.Parse; the per-material counts further down
    /// have their own keys.
    /// </summary>
    public static ObscuredLong PL_MATERIAL = 0;

    public static int PL_RANK_MAX = 0;

    /// <summary>
    /// Both current values are stored by PL_SAVE and read by PL_LOAD, which uses 0 when a key is
    /// missing.
    /// </summary>
    public static ObscuredLong PL_NOW_HP = 1;
    public static ObscuredLong PL_NOW_TP = 1;
    
    //肥料
    public static ObscuredInt PL_ERDM = 0;

    //自然回復率(%表示)
    public static ObscuredFloat PL_HP_AUTOT = 3.5f;
    /// <summary>
    /// The two regeneration rates are not persisted by this class.
    /// </summary>
    public static ObscuredFloat PL_TP_AUTOT = 3.5f;

    //ボーナス経験値
    public static ObscuredFloat PL_ADDPOP = 0;

    //熟練パワーアップ時
    public static ObscuredInt PL_EXPUP_S = 0;

    //熟練度HP,TPが一定間隔で回復する
    //それぞれ2％回復
    //熟練度TP5で「TP自動回復量上昇」
    //熟練度HP15で「HP自動回復量上昇」
    //熟練度HP40で「初回ボス阻止」
    public static ObscuredInt AUTOHEAL = 0;
    /// <summary>
    /// Saved by PL_SML_SAVE; PL_LOAD uses 1 when the key is missing, matching this initializer.
    /// </summary>
    public static ObscuredInt PL_TIMEBER = 1;

    //肥料獲得ポイント
    public static ObscuredInt PL_MATERIAL_POINT = 0;

    //アカウントレベル物資到達フラグ
    public static ObscuredInt PL_ACC_STAGE = 0;

    //ガチャ回数
    public static ObscuredInt PL_EQ_RC = 0;
    /// <summary>
    /// Saved plain by PL_SML_SAVE and reloaded by PL_LOAD with a default of 0.
    /// </summary>
    public static int L100FLG = 0;

    //空容器
    public static ObscuredInt PL_PET_CAGE = 2;

    //素材装備自動取得
    public static int PL_EQAUTO_GET = 0;

    //プレステータス
    public static ObscuredInt PL_D = 0;
    /// <summary>
    /// Written by GAMEVERSAVE both plain and encrypted under PDGVR; PL_LOAD reads the plain key,
    /// defaulting to 56 like this initializer, then lets any non-empty PDGVR value replace it.
    /// </summary>
    public static ObscuredInt GAMEVER = 56;
    /// <summary>
    /// Kept only in encrypted form, under the key PL_DMAGS, by PL_SML_SAVE; PL_LOAD sets 0 when
    /// that key is empty and decrypts it only when it is longer than three characters, otherwise
    /// leaving the current value.
    /// </summary>
    public static ObscuredInt PL_DEC = 0;
    /// <summary>
    /// Not saved or loaded by this class.
    /// </summary>
    public static ObscuredInt PLAWADD = 1;

    
    /// <summary>
    /// Stored by ACC_SAVE under the key PL_ACCAR rather than its own name; PL_LOAD reads the same
    /// key.
    /// </summary>
    public static int ADD_ARC = 0;

    /// <summary>
    /// Both volumes are floats saved by PL_SML_SAVE through ToString and read with float.Parse;
    /// PL_LOAD uses 0.5 when a key is missing.
    /// </summary>
    public static float SE_V = 0.5f;
    public static float BGM_V = 0.5f;

    //啓雷
    public static int KEIRYOU = 0;

    //リセットエリア
    public static int PL_RFLG = 0;
    /// <summary>
    /// PL_LD and PL_S_I are stored only encrypted, under VCASTS and VCASTS2, by PL_SML_SAVE;
    /// PL_LOAD resets each to 0 when its key is empty.
    /// </summary>
    public static int PL_LD = 0;
    public static int PL_S_I = 0;
    /// <summary>
    /// Stored plain by PL_SML_SAVE, default 0 on load.
    /// </summary>
    public static int PLRAND = 0;

    //二段階暗号化用
    public static int PL_M = 0;
    /// <summary>
    /// PL_M, PL_M2 and PL_M3 are not saved or loaded by this class.
    /// </summary>
    public static int PL_M2 = 1;
    public static int PL_M3 = 1;
    /// <summary>
    /// PL_M5 and PL_M6 are persisted only through PL_SAVE10000 and PL_LOAD10000, encrypted under
    /// MCASTS5 and MCASTS6, with 200 as the default when a key is empty.
    /// </summary>
    public static int PL_M5 = 200;
    public static int PL_M6 = 200;
    /// <summary>
    /// Scratch string reused by PL_SAVE, ACC_SAVE and STAGEADDSAVE to hold each encrypted value
    /// just before it is written, so after a save it holds the last value encrypted.
    /// </summary>
    public static string plleg = string.Empty;

    //回数制商品
    public static int PL_SMAG_C = 0;
    /// <summary>
    /// Both purchase counts are saved by PL_SML_SAVE and loaded by PL_LOAD with default 0.
    /// </summary>
    public static int PL_SKMAG_C = 0;
    /// <summary>
    /// Saved by PL_SML_SAVE; PL_LOAD falls back to 30, matching this initializer.
    /// </summary>
    public static int PL_FPS = 30;

    /// <summary>
    /// PL_REL goes through STAGEADDSAVE; PL_WORK is not persisted by this class.
    /// </summary>
    public static int PL_REL = 0;
    public static int PL_WORK = 0;
    /// <summary>
    /// MERCH, PL_BUILD and GOLDEVENTFLG are saved by ACC_SAVE under the keys PL_MERCH, PL_BSVER and
    /// PLGEF, so searching PlayerPrefs keys by field name will not find them.
    /// </summary>
    public static int MERCH = 0;
    public static int PL_BUILD = 0;
    public static int GOLDEVENTFLG = 0;
    /// <summary>
    /// These four are saved by ACC_SAVE under their own names and loaded by PL_LOAD with default 0.
    /// </summary>
    public static int MACNFLG = 0;
    public static int PLHOLE = 0;
    public static int PLDACC = 0;
    public static int PLRESTART = 0;

    //ガード時間上昇
    public static int G_CM = 0;

    //ミラー使用時間
    public static int MIRCM = 0;
    /// <summary>
    /// MIRCM and MIRCMC are not persisted by this class.
    /// </summary>
    public static int MIRCMC = 0;

    //もってる素材ブースト
    public static ObscuredInt MATREBUFF = 0;
    /// <summary>
    /// Saved plain by PL_SML_SAVE; PL_LOAD defaults it to 0.
    /// </summary>
    public static int EXP_FLG = 0;
    /// <summary>
    /// Stored only encrypted, under PLG_STR, by ACC_SAVE; PL_LOAD resets it to 0 when the key is
    /// empty and decrypts only values longer than two characters.
    /// </summary>
    public static int G_STR = 0;

    //幸運度変動ペット
    public static ObscuredInt PET_RS = 0;

    //スレート
    public static int SLATE_COUNTER = 0;

    //機構金
    public static ObscuredInt PL_MACS = 0;
    /// <summary>
    /// PL_MACS and PL_MFCS are saved plain by PL_SML_SAVE and loaded with default 0.
    /// </summary>
    public static ObscuredInt PL_MFCS = 0;
    
    /// <summary>
    /// Free text saved as-is under KORBD by PL_KORB_SAVE; PL_LOAD substitutes the string v0.0 when
    /// the key is empty.
    /// </summary>
    public static string KORB = string.Empty;
    
    //スレートフラグ
    public static int SLATEFLG = 0;
    
    //進化の輝き
    public static ObscuredInt PETLVUP_MAG = 1;
    
    //ペットスペシャルステータス
    public static ObscuredInt PETSP_LABEL = 0;
    /// <summary>
    /// PETSP_LABEL and PETSP_SPDH are stored encrypted by PL_SML_SAVE; unlike most encrypted
    /// fields, PL_LOAD leaves them untouched when their keys are empty instead of resetting them.
    /// </summary>
    public static ObscuredInt PETSP_SPDH = 0;

    //継承1次ステータス
    public static int SET_OP1 = 0;
    /// <summary>
    /// SET_OP1 to SET_OP3 are saved together by PL_SET_SAVE and each defaults to 0 in PL_LOAD.
    /// </summary>
    public static int SET_OP2 = 0;
    public static int SET_OP3 = 0;
    
    //新命神殿進捗
    public static ObscuredInt NLC_LABEL = 0;
    /// <summary>
    /// Both progress labels are saved encrypted by PL_LBC_SAVE; PL_LOAD resets each to 0 on an
    /// empty key and decrypts only values longer than two characters.
    /// </summary>
    public static ObscuredInt NLC_LABEL2 = 0;

    //スペシャルBOSS登場リセットフラグ
    public static int PLvLockFlg = 0;

    /// <summary>
    /// STORE_F and OIHR_F are saved plain by PL_SML_SAVE and default to 0 on load.
    /// </summary>
    public static int STORE_F = 0;
    public static int OIHR_F = 0;


    /// <summary>
    /// The three shop levels are saved by PL_SML_SAVE and, unlike most fields, default to 1 when
    /// PL_LOAD finds no key.
    /// </summary>
    public static ObscuredInt SHOP_KOUKANLV = 1;
    public static ObscuredInt SHOP_KYOUKALV = 1;
    public static ObscuredInt SHOP_RENSEILV = 1;

    //プレイヤー装備インベントリサイズ
    public static int PL_INV_E_MAX = 50;

    //今持ってる素材
    public static ObscuredInt PL_GRASS = 0;
    /// <summary>
    /// Each material count, PL_GRASS included, is saved by PL_SAVE twice: plain under its own name
    /// and encrypted under the same name plus _A, and PL_LOAD lets a non-empty _A value replace the
    /// plain one.
    /// </summary>
    public static ObscuredInt PL_WOOD = 0;
    public static ObscuredInt PL_CLOTH = 0;
    public static ObscuredInt PL_IRON = 0;
    public static ObscuredInt PL_STONE = 0;
    public static ObscuredInt PL_SOUL = 0;
    
    //レガシー
    public static ObscuredLong PL_LEGACY = 0;
    
    //執行の証ACT識別
    public static ObscuredInt PL_ORBK = 0;



    /// <summary>
    /// Joins GSD.FLG_LIST into one comma-separated string stored under FLG_LIST; FLG_LOAD reads it
    /// back by position, so the list order is the format.
    /// </summary>
    public static void FLG_SAVE()
    {
        string data = string.Empty;

        for (int i = 0; i < GSD.FLG_LIST.Count; i++)
        {
            // Each element gets a trailing comma, e.g. the list 3, 0, 7 builds 3,0,7, with one
            // extra comma at the end.
            data = data + GSD.FLG_LIST[i].ToString() + ",";
        }

        // The guard keeps Substring from being asked for length -1 on an empty list; an empty list
        // stores an empty string.
        if (data != string.Empty)
        {
            data = data.Substring(0, data.Length - 1);
        }

        PlayerPrefs.SetString("FLG_LIST", data);
        PlayerPrefs.Save();
    }

    /// <summary>
    /// Restores GSD.FLG_LIST by index from the string FLG_SAVE wrote; it writes into existing
    /// slots, so GSD.FLG_LIST must already hold at least 30 elements.
    /// </summary>
    public static void FLG_LOAD()
    {
        string data = PlayerPrefs.GetString("FLG_LIST");
        // An empty or missing key leaves GSD.FLG_LIST as it is.
        if (data == string.Empty)
        {
            return;
        }

        string[] dataclass = new string[30];
        dataclass = data.Split(',');

        // Copies exactly the first 30 entries, so the stored string needs at least 30
        // comma-separated parts; entries past 30 are ignored.
        for (int i = 0; i < 30; i++)
        {
            // Empty parts, as between two adjacent commas, keep the current flag value.
            if (dataclass[i] != string.Empty)
            {
                GSD.FLG_LIST[i] = int.Parse(dataclass[i]);
            }
        }
    }

    /// <summary>
    /// Rebuilds GSD.SLATE_INV_GL from the encrypted string SLATE_SAVE wrote; the list is replaced
    /// with a new one first, so an empty or short key leaves it empty.
    /// </summary>
    public static void SLATE_LOAD()
    {
        GSD.SLATE_INV_GL = new List<SLATE_C>();

        string data2 = PlayerPrefs.GetString("SLATELIST");
        // Stored strings of two characters or fewer, including an empty one, are treated as no
        // slates.
        if (data2 == string.Empty)
        {
            
        }
        else if (data2.Length > 2)
        {
            // The whole list was encrypted as one string, so it is decrypted once before splitting
            // into records.
            string data = EncryptScript.DecStr(data2);
            string[] dataclass = new string[10];
            string[] datalist = new string[10];

            if (data != string.Empty)
            {
                // Records are separated by semicolons and fields by commas, e.g.
                // 1,2,3,4,5,0,0;6,7,8,9,10,1,0 gives two slates.
                datalist = data.Split(';');

                for (int i = 0; i < datalist.Length; i++)
                {
                    dataclass = datalist[i].Split(',');
                    // The seven fields are passed to SLATE_C in the order SLATE_SAVE writes them,
                    // from CROWN_A to ETC, so both methods must change together; a record with
                    // fewer than seven fields or a non-integer field throws.
                    GSD.SLATE_INV_GL.Add(new SLATE_C(int.Parse(dataclass[0]), int.Parse(dataclass[1]),
                        int.Parse(dataclass[2]), int.Parse(dataclass[3])
                        , int.Parse(dataclass[4]), int.Parse(dataclass[5])
                        ,int.Parse(dataclass[6])));
                }
            }
        }
    }

    /// <summary>
    /// Serializes GSD.SLATE_INV_GL into the format SLATE_LOAD expects, encrypts it with
    /// EncryptScript.EncStr, and also stores SLATEFLG.
    /// </summary>
    public static void SLATE_SAVE()
    {
        string data = string.Empty;
        string data2 = string.Empty;
        for (int i = 0; i < GSD.SLATE_INV_GL.Count; i++)
        {
            // Each slate becomes seven comma-separated integers ending in a semicolon; the field
            // order here defines the save format.
            data2 = GSD.SLATE_INV_GL[i].CROWN_A.ToString() + ","
                    + GSD.SLATE_INV_GL[i].CROWN_B.ToString() + ","
                    + GSD.SLATE_INV_GL[i].SLATE_REM.ToString() + ","
                    + GSD.SLATE_INV_GL[i].SLATE_LV.ToString() + ","
                    + GSD.SLATE_INV_GL[i].SLATE_RATE.ToString() + ","
                    + GSD.SLATE_INV_GL[i].SLATE_LOCK_FLG.ToString() + ","
                    + GSD.SLATE_INV_GL[i].ETC.ToString() + ";";
            
            data += data2;
        }

        // Drops the final semicolon so Split on load does not yield an empty trailing record; with
        // no slates the string stays empty before encryption.
        if (data != string.Empty)
        {
            data = data.Substring(0, data.Length - 1);
        }

        string data3 = string.Empty;
        data3 = EncryptScript.EncStr(data);

        PlayerPrefs.SetString("SLATELIST", data3);

        // SLATEFLG is stored plain here but restored by PL_LOAD, not by SLATE_LOAD.
        PlayerPrefs.SetString("SLATEFLG", SLATEFLG.ToString());

        PlayerPrefs.Save();
    }

    /// <summary>
    /// Stores KORB exactly as it is under KORBD; PL_LOAD restores it.
    /// </summary>
    public static void PL_KORB_SAVE()
    {
        PlayerPrefs.SetString("KORBD", KORB);
        PlayerPrefs.Save();
    }

    /// <summary>
    /// Saves a mixed set of settings, shop levels, flags and counters, some plain and some
    /// encrypted, plus GSD.ARTIFACT_LIST; PL_LOAD and ARTIFACT_LOAD read them back.
    /// </summary>
    public static void PL_SML_SAVE()
    {
        string data = string.Empty;

        // MATREBUFF is kept only in encrypted form; PL_LOAD resets it to 0 when this key is empty.
        data = EncryptScript.EncStr(MATREBUFF.ToString());
        PlayerPrefs.SetString("MATREBUFF", data);
        PlayerPrefs.SetString("L100FLG", L100FLG.ToString());
        PlayerPrefs.SetString("PL_TIMEBER", PL_TIMEBER.ToString());
        PlayerPrefs.SetString("PL_MONSTER_Z", PL_MONSTER_Z.ToString());
        PlayerPrefs.SetString("STORE_F", STORE_F.ToString());
        PlayerPrefs.SetString("OIHR_F", OIHR_F.ToString());
        PlayerPrefs.SetString("PL_PET_CAGE", PL_PET_CAGE.ToString());
        PlayerPrefs.SetString("PL_EQ_RC", PL_EQ_RC.ToString());
        PlayerPrefs.SetString("SE_V", SE_V.ToString());
        PlayerPrefs.SetString("BGM_V", BGM_V.ToString());
        PlayerPrefs.SetString("SHOP_KOUKANLV", SHOP_KOUKANLV.ToString());
        PlayerPrefs.SetString("SHOP_KYOUKALV", SHOP_KYOUKALV.ToString());
        PlayerPrefs.SetString("SHOP_RENSEILV", SHOP_RENSEILV.ToString());

        //啓雷
        PlayerPrefs.SetString("KEIRYOU", KEIRYOU.ToString());

        PlayerPrefs.SetString("PL_RFLG", PL_RFLG.ToString());
        PlayerPrefs.SetString("PLRAND", PLRAND.ToString());
        PlayerPrefs.SetString("PL_SMAG_C", PL_SMAG_C.ToString());
        PlayerPrefs.SetString("PL_SKMAG_C", PL_SKMAG_C.ToString());
        PlayerPrefs.SetString("PL_FPS", PL_FPS.ToString());
        PlayerPrefs.SetString("G_CM", G_CM.ToString());

        PlayerPrefs.SetString("SLATE_COUNTER", SLATE_COUNTER.ToString());

        PlayerPrefs.SetString("PL_MACS", PL_MACS.ToString());
        PlayerPrefs.SetString("PL_MFCS", PL_MFCS.ToString());

        // The pet special values are stored only encrypted; there is no plain key for them.
        data = EncryptScript.EncStr(PETSP_LABEL.ToString());
        PlayerPrefs.SetString("PETSP_LABEL", data);
        data = EncryptScript.EncStr(PETSP_SPDH.ToString());
        PlayerPrefs.SetString("PETSP_SPDH", data);
	
	    PlayerPrefs.SetString("EXP_FLG", EXP_FLG.ToString());

        data = string.Empty;
        // PL_LD is stored under VCASTS and PL_S_I under VCASTS2; PL_LOAD reads those keys, not the
        // field names.
        data = EncryptScript.EncStr(PL_LD.ToString());
        PlayerPrefs.SetString("VCASTS", data);

        data = string.Empty;
        data = EncryptScript.EncStr(PET_RS.ToString());
        PlayerPrefs.SetString("PET_RS", data);

        data = string.Empty;
        data = EncryptScript.EncStr(PL_S_I.ToString());
        PlayerPrefs.SetString("VCASTS2", data);

        // PL_DEC is stored under PL_DMAGS, which PL_LOAD decrypts only when longer than three
        // characters.
        data = EncryptScript.EncStr(PL_DEC.ToString());
        PlayerPrefs.SetString("PL_DMAGS", data);

        data = string.Empty;

        // Flattens GSD.ARTIFACT_LIST into a comma-separated string in list order, which
        // ARTIFACT_LOAD restores by index.
        for (int i = 0; i < GSD.ARTIFACT_LIST.Count; i++)
        {
            data = data + GSD.ARTIFACT_LIST[i] + ",";
        }
		
        // Removes the trailing comma; an empty list stores an empty string.
        if (data != string.Empty)
        {
            data = data.Substring(0, data.Length - 1);
        }

        PlayerPrefs.SetString("ART_LIST", data.ToString());
        
        PlayerPrefs.SetString("PETLVUP_MAG", PETLVUP_MAG.ToString());

        PlayerPrefs.Save();
    }

    /// <summary>
    /// Saves the three SET_OP values together; PL_LOAD restores them with 0 for any missing key.
    /// </summary>
    public static void PL_SET_SAVE()
    {
        PlayerPrefs.SetString("SET_OP1", SET_OP1.ToString());
        PlayerPrefs.SetString("SET_OP2", SET_OP2.ToString());
        PlayerPrefs.SetString("SET_OP3", SET_OP3.ToString());

        PlayerPrefs.Save();
    }

    /// <summary>
    /// Writes the two NLC labels in encrypted form only; there is no plain copy to fall back on
    /// when loading.
    /// </summary>
    public static void PL_LBC_SAVE()
    {
        string data = string.Empty;

        data = EncryptScript.EncStr(NLC_LABEL.ToString());
        PlayerPrefs.SetString("NLC_LABEL", data);

        data = string.Empty;
        data = EncryptScript.EncStr(NLC_LABEL2.ToString());
        PlayerPrefs.SetString("NLC_LABEL2", data);

        PlayerPrefs.Save();
    }

    /// <summary>
    /// Writes the core progress values, level, experience, gold, legacy, materials and counters,
    /// and skips everything, including the final PlayerPrefs.Save, while GSD.END_FLG is true.
    /// </summary>
    public static void PL_SAVE()
    {// リタイア・死亡時はlv入力キャンセル
        if (GSD.END_FLG == false)
        {
            // Each main value is written twice, plain under its own name and encrypted under a
            // second key (PL_LV as PMAGS, PL_EXP as EDMAGS, PL_GOLD as PDMAGS, PL_LEGACY as
            // GENERATEV, PL_ORBK as PLDDS); PL_LOAD prefers the decrypted copy, so both must be
            // kept in step.
            PlayerPrefs.SetString("PL_LV", PL_LV.ToString());
            plleg = EncryptScript.EncStr(PL_LV.ToString());
            PlayerPrefs.SetString("PMAGS", plleg);
            PlayerPrefs.SetString("PL_EXP", PL_EXP.ToString());
            plleg = EncryptScript.EncStr(PL_EXP.ToString());
            PlayerPrefs.SetString("EDMAGS", plleg);
            PlayerPrefs.SetString("PL_GOLD", PL_GOLD.ToString());
            plleg = EncryptScript.EncStr(PL_GOLD.ToString());
            PlayerPrefs.SetString("PDMAGS", plleg);
            PlayerPrefs.SetString("PL_LEGACY", PL_LEGACY.ToString());
            plleg = EncryptScript.EncStr(PL_LEGACY.ToString());
            PlayerPrefs.SetString("GENERATEV", plleg);
            PlayerPrefs.SetString("PL_ORBK", PL_ORBK.ToString());
            plleg = EncryptScript.EncStr(PL_ORBK.ToString());
            PlayerPrefs.SetString("PLDDS", plleg);
            // From here to the materials, values are stored plain only.
            PlayerPrefs.SetString("PL_EQINVSIZE", PL_EQINVSIZE.ToString());

            PlayerPrefs.SetString("PL_TIME", PL_TIME.ToString());
            PlayerPrefs.SetString("PL_MOB_COUNTER", PL_MOB_COUNTER.ToString());
            PlayerPrefs.SetString("PL_EQGET_COUNTER", PL_EQGET_COUNTER.ToString());
            PlayerPrefs.SetString("PL_LEGACY_ALL", PL_LEGACY_ALL.ToString());
            PlayerPrefs.SetString("PL_STATUSPOINT", PL_STATUSPOINT.ToString());
            PlayerPrefs.SetString("PL_AR_STATUSPOINT", PL_AR_STATUSPOINT.ToString());
            PlayerPrefs.SetString("PL_SKILLPOINT", PL_SKILLPOINT.ToString());
            PlayerPrefs.SetString("PL_AR_SKILLPOINT", PL_AR_SKILLPOINT.ToString());
            PlayerPrefs.SetString("PL_ALREADY", PL_ALREADY.ToString());
            PlayerPrefs.SetString("PL_EXP_ALL", PL_EXP_ALL.ToString());
            PlayerPrefs.SetString("PL_GOLD_ALL", PL_GOLD_ALL.ToString());
            PlayerPrefs.SetString("PL_MATERIAL", PL_MATERIAL.ToString());

            // Material counts follow the same pairing, with the encrypted copy under the name plus
            // _A.
            PlayerPrefs.SetString("PL_GRASS", PL_GRASS.ToString());
            plleg = EncryptScript.EncStr(PL_GRASS.ToString());
            PlayerPrefs.SetString("PL_GRASS_A", plleg);
            PlayerPrefs.SetString("PL_WOOD", PL_WOOD.ToString());
            plleg = EncryptScript.EncStr(PL_WOOD.ToString());
            PlayerPrefs.SetString("PL_WOOD_A", plleg);
            PlayerPrefs.SetString("PL_CLOTH", PL_CLOTH.ToString());
            plleg = EncryptScript.EncStr(PL_CLOTH.ToString());
            PlayerPrefs.SetString("PL_CLOTH_A", plleg);
            PlayerPrefs.SetString("PL_IRON", PL_IRON.ToString());
            plleg = EncryptScript.EncStr(PL_IRON.ToString());
            PlayerPrefs.SetString("PL_IRON_A", plleg);
            PlayerPrefs.SetString("PL_STONE", PL_STONE.ToString());
            plleg = EncryptScript.EncStr(PL_STONE.ToString());
            PlayerPrefs.SetString("PL_STONE_A", plleg);
            PlayerPrefs.SetString("PL_SOUL", PL_SOUL.ToString());
            plleg = EncryptScript.EncStr(PL_SOUL.ToString());
            PlayerPrefs.SetString("PL_SOUL_A", plleg);

            //保険で
            PlayerPrefs.SetString("PL_NOW_HP", PL_NOW_HP.ToString());
            PlayerPrefs.SetString("PL_NOW_TP", PL_NOW_TP.ToString());

            PlayerPrefs.SetString("PL_EXPUP_S", PL_EXPUP_S.ToString());
            
            PlayerPrefs.Save();
        }
    }

    /// <summary>
    /// Saves the strong, DR and ART counters; unlike PL_SAVE it does not check GSD.END_FLG.
    /// </summary>
    public static void ZISSEKI_SAVE()
    {
        PlayerPrefs.SetString("PL_STRONG_COUNTER", PL_STRONG_COUNTER.ToString());
        PlayerPrefs.SetString("PL_DR_COUNTER", PL_DR_COUNTER.ToString());
        PlayerPrefs.SetString("PL_ART_COUNTER", PL_ART_COUNTER.ToString());
        PlayerPrefs.Save();
    }

    /// <summary>
    /// Saves account-level flags and counters, several under keys that differ from the field names,
    /// and G_STR only in encrypted form under PLG_STR.
    /// </summary>
    public static void ACC_SAVE()
    {
        PlayerPrefs.SetString("PL_ACC_STAGE", PL_ACC_STAGE.ToString());
        PlayerPrefs.SetString("PL_EQAUTO_GET", PL_EQAUTO_GET.ToString());
        PlayerPrefs.SetString("PL_MATERIAL_POINT", PL_MATERIAL_POINT.ToString());
        // PL_ADDPOP is a float written with ToString and read back by PL_LOAD with float.Parse,
        // default 0.0.
        PlayerPrefs.SetString("PL_ADDPOP", PL_ADDPOP.ToString());
        PlayerPrefs.SetString("PL_ERDM", PL_ERDM.ToString());
        PlayerPrefs.SetString("PL_STATUSSEED", PL_STATUSSEED.ToString());
        PlayerPrefs.SetString("PL_SKILLSEED", PL_SKILLSEED.ToString());
        PlayerPrefs.SetString("PL_MERCH", MERCH.ToString());
        PlayerPrefs.SetString("PL_ACCAR", ADD_ARC.ToString());
        PlayerPrefs.SetString("PL_BSVER", PL_BUILD.ToString());
        PlayerPrefs.SetString("PLGEF", GOLDEVENTFLG.ToString());
        PlayerPrefs.SetString("MACNFLG", MACNFLG.ToString());
        PlayerPrefs.SetString("PLHOLE", PLHOLE.ToString());
        PlayerPrefs.SetString("PLDACC", PLDACC.ToString());
        PlayerPrefs.SetString("PLRESTART", PLRESTART.ToString());


        plleg = EncryptScript.EncStr(G_STR.ToString());
        PlayerPrefs.SetString("PLG_STR", plleg);

        PlayerPrefs.Save();
    }

    /// <summary>
    /// Saves PL_RC plain and encrypted under PRMAGS along with the stage-related counters; PL_LOAD
    /// prefers the decrypted PL_RC.
    /// </summary>
    public static void STAGEADDSAVE()
    {
        PlayerPrefs.SetString("PL_RC", PL_RC.ToString());
        plleg = EncryptScript.EncStr(PL_RC.ToString());
        PlayerPrefs.SetString("PRMAGS", plleg);
        PlayerPrefs.SetString("PL_SCLEAR", PL_SCLEAR.ToString());
        PlayerPrefs.SetString("PL_SYOUGOU", PL_SYOUGOU.ToString());
        PlayerPrefs.SetString("PL_REL", PL_REL.ToString());

        PlayerPrefs.Save();
    }

    /// <summary>
    /// Saves the games counter and GAMEVER, the latter plain and encrypted under PDGVR.
    /// </summary>
    public static void GAMEVERSAVE()
    {
        PlayerPrefs.SetString("PL_GAMES_COUNTER", PL_GAMES_COUNTER.ToString());
        PlayerPrefs.SetString("GAMEVER", GAMEVER.ToString());

        string data = string.Empty;
        data = EncryptScript.EncStr(GAMEVER.ToString());
        PlayerPrefs.SetString("PDGVR", data);

        PlayerPrefs.Save();
    }

    /// <summary>
    /// Restores GSD.ARTIFACT_LIST by index from ART_LIST; each non-empty entry overwrites the slot
    /// at the same position, so the list must already have at least as many elements as stored
    /// entries.
    /// </summary>
    public static void ARTIFACT_LOAD()
    {
        string data = PlayerPrefs.GetString("ART_LIST");
        string[] dataclass = new string[128];

        // Splitting an empty string yields one empty part, so a missing key changes nothing.
        dataclass = data.Split(',');

        for (int i = 0; i < dataclass.Length; i++)
        {
            if (dataclass[i] != string.Empty)
            {
                GSD.ARTIFACT_LIST[i] = int.Parse(dataclass[i]);
            }
        }
    }

    /// <summary>
    /// Stores the name in its already encoded PL_NAME_E form and the ID both plain and encrypted
    /// under PDCLS; PL_NAME itself is not written.
    /// </summary>
    public static void PL_NAMESAVE()
    {
        PlayerPrefs.SetString("PL_NAME_E", PL_NAME_E);
        PlayerPrefs.SetString("PL_ID", PL_ID);
		
		string data = string.Empty;
		data = EncryptScript.EncStr(PL_ID);
		PlayerPrefs.SetString("PDCLS", data);
        PlayerPrefs.SetString("PL_ENQ", PL_ENQ);

        PlayerPrefs.Save();
    }

    /// <summary>
    /// Restores the name, ID and PL_ENQ; PL_NAME changes only when PL_NAME_E is non-empty,
    /// otherwise it keeps its current value, noname at startup.
    /// </summary>
    public static void PL_NAMELOAD()
    {
        string data;

        data = PlayerPrefs.GetString("PL_NAME_E");
        PL_NAME_E = data;
        if (PL_NAME_E == string.Empty)
        {
        }
        else
        {
            PL_NAME = EncryptScript.DecStr(PL_NAME_E);
        }

		// PL_ID is first set from the plain key, even to an empty string, and then replaced if
		// PDCLS is present.
		data = PlayerPrefs.GetString("PL_ID");
        PL_ID = data;

		data = PlayerPrefs.GetString("PDCLS");
		if (data == string.Empty)
		{
		
		}
		else if (data.Length > 2) {
			string id = EncryptScript.DecStr(data);
			PL_ID = id;
		}

        data = PlayerPrefs.GetString("PL_ENQ");
        PL_ENQ = data;
    }

    /// <summary>
    /// Saves PL_D alone, and only while GSD.END_FLG is false.
    /// </summary>
    public static void PL_DSAVE()
    {
        if (GSD.END_FLG == false)
        {
            PlayerPrefs.SetString("PL_D", PL_D.ToString());
            PlayerPrefs.Save();
        }
    }

    /// <summary>
    /// Reads PL_D back, using 0 when the key is missing; a non-numeric value makes int.Parse throw.
    /// </summary>
    public static void PL_DLOAD()
    {
        string data = PlayerPrefs.GetString("PL_D");

        if (data == string.Empty)
        {
            data = "0";
        }

        PL_D = int.Parse(data);
    }

    /// <summary>
    /// Serializes GSD.PET_INV_GL as semicolon-separated records of eight comma-separated fields.
    /// </summary>
    public static void PET_INVSAVE()
    {
        if (GSD.END_FLG == false)
        {
            string data = string.Empty;
            for (int i = 0; i < GSD.PET_INV_GL.Count; i++)
            {
                // Field order here, from PETID to PET_LOCK_FLG, is the order PET_INVLOAD passes to
                // PET_INV_C.
                data = data + GSD.PET_INV_GL[i].PETID.ToString() + ","
                    + GSD.PET_INV_GL[i].PETLV.ToString() + ","
                    + GSD.PET_INV_GL[i].PET_OP_1.ToString() + ","
                    + GSD.PET_INV_GL[i].PET_OP_1_V.ToString() + ","
                    + GSD.PET_INV_GL[i].PET_OP_2.ToString() + ","
                    + GSD.PET_INV_GL[i].PET_OP_2_V.ToString() + ","
                    + GSD.PET_INV_GL[i].PET_SET_FLG.ToString() + ","
                    + GSD.PET_INV_GL[i].PET_LOCK_FLG.ToString() +
                    ";";
            }

            // Trailing semicolon removed so the last record does not split into an empty one.
            if (data != string.Empty)
            {
                data = data.Substring(0, data.Length - 1);
            }

            PlayerPrefs.SetString("PET_INV_LIST", data);
            PlayerPrefs.Save();
        }
    }

    /// <summary>
    /// Appends the stored pets to GSD.PET_INV_GL without clearing it first, so the caller decides
    /// whether the list starts empty.
    /// </summary>
    public static void PET_INVLOAD()
    {
        string data;

        // The parsed fields are declared outside the loop; each complete record sets all of them
        // before they are used.
        int a, b, c, d, e, f, f2, i2;

        a = 0;
        b = 0;
        c = 0;
        d = 0;
        e = 0;
        f = 0;
        f2 = 0;
        i2 = 0;

        data = PlayerPrefs.GetString("PET_INV_LIST");
        if (data != string.Empty)
        {
            // An empty key skips everything; otherwise each semicolon-separated part becomes one
            // pet entry.
            string[] bodyclass = data.Split(';');
            string[] dataclass = new string[10];

            for (int i = 0; i < bodyclass.Length; i++)
            {
                dataclass = bodyclass[i].Split(',');

                // Records with seven fields get 0 for the eighth argument, e.g. 12,5,1,20,2,30,1
                // adds a pet with 0 as its last value; records with fewer than seven fields,
                // including an empty part, still add a placeholder pet, so the list grows by one
                // per record.
                if (dataclass.Length >= 7)
                {
                    a = int.Parse(dataclass[0]);
                    b = int.Parse(dataclass[1]);
                    c = int.Parse(dataclass[2]);
                    d = int.Parse(dataclass[3]);
                    e = int.Parse(dataclass[4]);
                    f = int.Parse(dataclass[5]);
                    f2 = int.Parse(dataclass[6]);

                    if (dataclass.Length >= 8)
                    {
                        i2 = int.Parse(dataclass[7]);
                    }
                    else
                    {
                        i2 = 0;
                    }

                    GSD.PET_INV_GL.Add(new PET_INV_C(a, b, c, d, e, f, f2, i2));
                }
                else
                {
                    //NULLでペットフィルダー以下なら空データ
                    GSD.PET_INV_GL.Add(new PET_INV_C(0, 1, 0, 0, 0, 0, 0, 0));
                }
            }
        }
    }

    /// <summary>
    /// Only flushes pending PlayerPrefs writes to disk; it sets no keys itself.
    /// </summary>
    public static void PL_FLG_SAVE()
    {
        PlayerPrefs.Save();
    }

    public static void PL_FLG_LOAD()
    {
    }

    /// <summary>
    /// Reads most scalar fields back in one pass; FLG_LIST, ART_LIST, the pet and slate lists,
    /// names, PL_D and the MCASTS values have their own loaders. A missing key gives the default
    /// written in each branch, usually 0, and a stored value that cannot be parsed throws, leaving
    /// every field after it unchanged.
    /// </summary>
    public static void PL_LOAD()
    {
        string data = string.Empty;

        data = PlayerPrefs.GetString("PL_EQINVSIZE");
        if (data == string.Empty)
        {
            data = "10";
        }
        PL_EQINVSIZE = int.Parse(data);
        
        data = PlayerPrefs.GetString("PL_SCLEAR");
        if (data == string.Empty)
        {
            data = "0";
        }
        PL_SCLEAR = int.Parse(data);

        data = PlayerPrefs.GetString("PL_TIME");
        if (data == string.Empty)
        {
            data = "0";
        }
        PL_TIME = long.Parse(data);

        data = PlayerPrefs.GetString("PL_SYOUGOU");
        if (data == string.Empty)
        {
            data = "0";
        }
        PL_SYOUGOU = int.Parse(data);

        data = PlayerPrefs.GetString("PL_MOB_COUNTER");
        if (data == string.Empty)
        {
            data = "0";
        }
        PL_MOB_COUNTER = int.Parse(data);

        data = PlayerPrefs.GetString("PL_STRONG_COUNTER");
        if (data == string.Empty)
        {
            data = "0";
        }
        PL_STRONG_COUNTER = int.Parse(data);

        data = PlayerPrefs.GetString("PL_DR_COUNTER");
        if (data == string.Empty)
        {
            data = "0";
        }
        PL_DR_COUNTER = int.Parse(data);

        data = PlayerPrefs.GetString("PL_EQGET_COUNTER");
        if (data == string.Empty)
        {
            data = "0";
        }
        PL_EQGET_COUNTER = int.Parse(data);
        
        data = PlayerPrefs.GetString("PL_ART_COUNTER");
        if (data == string.Empty)
        {
            data = "0";
        }
        PL_ART_COUNTER = int.Parse(data);

        data = PlayerPrefs.GetString("PL_GAMES_COUNTER");
        if (data == string.Empty)
        {
            data = "0";
        }
        PL_GAMES_COUNTER = int.Parse(data);

        data = PlayerPrefs.GetString("PL_LEGACY_ALL");
        if (data == string.Empty)
        {
            data = "0";
        }
        PL_LEGACY_ALL = long.Parse(data);

        data = PlayerPrefs.GetString("PL_STATUSPOINT");
        if (data == string.Empty)
        {
            data = "0";
        }
        PL_STATUSPOINT = int.Parse(data);

        data = PlayerPrefs.GetString("PL_AR_STATUSPOINT");
        if (data == string.Empty)
        {
            data = "0";
        }
        PL_AR_STATUSPOINT = int.Parse(data);

        data = PlayerPrefs.GetString("PL_SKILLPOINT");
        if (data == string.Empty)
        {
            data = "0";
        }
        PL_SKILLPOINT = int.Parse(data);

        data = PlayerPrefs.GetString("PL_AR_SKILLPOINT");
        if (data == string.Empty)
        {
            data = "0";
        }
        PL_AR_SKILLPOINT = int.Parse(data);

        data = PlayerPrefs.GetString("PL_ALREADY");
        if (data == string.Empty)
        {
            data = "0";
        }
        PL_ALREADY = int.Parse(data);

        data = PlayerPrefs.GetString("PL_SKILLSEED");
        if (data == string.Empty)
        {
            data = "0";
        }
        PL_SKILLSEED = int.Parse(data);

        data = PlayerPrefs.GetString("PL_STATUSSEED");
        if (data == string.Empty)
        {
            data = "0";
        }
        PL_STATUSSEED = int.Parse(data);

        data = PlayerPrefs.GetString("PL_EXP_ALL");
        if (data == string.Empty)
        {
            data = "0";
        }
        PL_EXP_ALL = decimal.Parse(data);

        data = PlayerPrefs.GetString("PL_GOLD_ALL");
        if (data == string.Empty)
        {
            data = "0";
        }
        PL_GOLD_ALL = decimal.Parse(data);

        data = PlayerPrefs.GetString("PL_MATERIAL");
        if (data == string.Empty)
        {
            data = "0";
        }
        PL_MATERIAL = long.Parse(data);

        // For each material the plain key is read first and the encrypted _A key, if present, then
        // overwrites it; reversing the order would let the plain value win.
        data = PlayerPrefs.GetString("PL_WOOD");
        if (data == string.Empty)
        {
            data = "0";
        }
        PL_WOOD = int.Parse(data);

        data = PlayerPrefs.GetString("PL_WOOD_A");
        if (data == string.Empty)
        {
        }
        else if (data.Length > 0)
        {
            string data2 = EncryptScript.DecStr(data);

            PL_WOOD = int.Parse(data2);
        }

        data = PlayerPrefs.GetString("PL_GRASS");
        if (data == string.Empty)
        {
            data = "0";
        }
        PL_GRASS = int.Parse(data);

        data = PlayerPrefs.GetString("PL_GRASS_A");
        if (data == string.Empty)
        {
        }
        else if (data.Length > 0)
        {
            string data2 = EncryptScript.DecStr(data);
            PL_GRASS = int.Parse(data2);
        }

        data = PlayerPrefs.GetString("PL_CLOTH");
        if (data == string.Empty)
        {
            data = "0";
        }
        PL_CLOTH = int.Parse(data);

        data = PlayerPrefs.GetString("PL_CLOTH_A");
        if (data == string.Empty)
        {
        }
        else if (data.Length > 0)
        {
            string data2 = EncryptScript.DecStr(data);
            PL_CLOTH = int.Parse(data2);
        }

        data = PlayerPrefs.GetString("PL_IRON");

        if (data == string.Empty)
        {
            data = "0";
        }
        PL_IRON = int.Parse(data);

        data = PlayerPrefs.GetString("PL_IRON_A");
        if (data == string.Empty)
        {
        }
        else if (data.Length > 0)
        {
            string data2 = EncryptScript.DecStr(data);
            PL_IRON = int.Parse(data2);
        }

        data = PlayerPrefs.GetString("PL_STONE");
        if (data == string.Empty)
        {
            data = "0";
        }
        PL_STONE = int.Parse(data);

        data = PlayerPrefs.GetString("PL_STONE_A");
        if (data == string.Empty)
        {
        }
        else if (data.Length > 0)
        {
            string data2 = EncryptScript.DecStr(data);
            PL_STONE = int.Parse(data2);
        }

        data = PlayerPrefs.GetString("PL_SOUL");
        if (data == string.Empty)
        {
            data = "0";
        }
        PL_SOUL = int.Parse(data);

        data = PlayerPrefs.GetString("PL_SOUL_A");
        if (data == string.Empty)
        {
        }
        else if (data.Length > 0)
        {
            string data2 = EncryptScript.DecStr(data);
            PL_SOUL = int.Parse(data2);
        }

        data = PlayerPrefs.GetString("PL_NOW_HP");
        if (data == string.Empty)
        {
            data = "0";
        }
        PL_NOW_HP = long.Parse(data);

        data = PlayerPrefs.GetString("PL_NOW_TP");
        if (data == string.Empty)
        {
            data = "0";
        }
        PL_NOW_TP = long.Parse(data);

        data = PlayerPrefs.GetString("PL_ERDM");
        if (data == string.Empty)
        {
            data = "0";
        }

        PL_ERDM = int.Parse(data);

        data = PlayerPrefs.GetString("SHOP_KOUKANLV");
        if (data == string.Empty)
        {
            data = "1";
        }
        SHOP_KOUKANLV = int.Parse(data);

        data = PlayerPrefs.GetString("SHOP_KYOUKALV");
        if (data == string.Empty)
        {
            data = "1";
        }
        SHOP_KYOUKALV = int.Parse(data);

        data = PlayerPrefs.GetString("SHOP_RENSEILV");
        if (data == string.Empty)
        {
            data = "1";
        }
        SHOP_RENSEILV = int.Parse(data);

        data = PlayerPrefs.GetString("PL_EXPUP_S");
        if (data == string.Empty)
        {
            data = "0";
        }
        PL_EXPUP_S = int.Parse(data);

        data = PlayerPrefs.GetString("PL_TIMEBER");
        if (data == string.Empty)
        {
            data = "1";
        }
        PL_TIMEBER = int.Parse(data);

        data = PlayerPrefs.GetString("PL_MONSTER_Z");
        if (data == string.Empty)
        {
            data = "0";
        }
        PL_MONSTER_Z = int.Parse(data);

        data = PlayerPrefs.GetString("PL_MATERIAL_POINT");
        if (data == string.Empty)
        {
            data = "0";
        }
        PL_MATERIAL_POINT = int.Parse(data);

        data = PlayerPrefs.GetString("PL_ACC_STAGE");
        if (data == string.Empty)
        {
            data = "0";
        }
        PL_ACC_STAGE = int.Parse(data);

        data = PlayerPrefs.GetString("PL_EQ_RC");
        if (data == string.Empty)
        {
            data = "0";
        }
        PL_EQ_RC = int.Parse(data);

        data = PlayerPrefs.GetString("L100FLG");
        if (data == string.Empty)
        {
            data = "0";
        }
        L100FLG = int.Parse(data);

        data = PlayerPrefs.GetString("PL_PET_CAGE");
        if (data == string.Empty)
        {
            data = "2";
        }
        PL_PET_CAGE = int.Parse(data);

        data = PlayerPrefs.GetString("PL_EQAUTO_GET");
        if (data == string.Empty)
        {
            data = "0";
        }
        PL_EQAUTO_GET = int.Parse(data);

        data = PlayerPrefs.GetString("PL_ADDPOP");
        if (data == string.Empty)
        {
            data = "0.0";
        }
        PL_ADDPOP = float.Parse(data);
		
		data = PlayerPrefs.GetString("STORE_F");
        if (data == string.Empty)
        {
            data = "0";
        }
        STORE_F = int.Parse(data);
		
		data = PlayerPrefs.GetString("OIHR_F");
        if (data == string.Empty)
        {
            data = "0";
        }
        OIHR_F = int.Parse(data);

        data = PlayerPrefs.GetString("SE_V");
        if (data == string.Empty)
        {
            data = "0.5";
        }
        SE_V = float.Parse(data);

        data = PlayerPrefs.GetString("BGM_V");
        if (data == string.Empty)
        {
            data = "0.5";
        }
        BGM_V = float.Parse(data);

        data = PlayerPrefs.GetString("KEIRYOU");
        if (data == string.Empty)
        {
            data = "0";
        }
        KEIRYOU = int.Parse(data);

        data = PlayerPrefs.GetString("PL_RFLG");
        if (data == string.Empty)
        {
            data = "0";
        }
        PL_RFLG = int.Parse(data);

        data = PlayerPrefs.GetString("PLRAND");
        if (data == string.Empty)
        {
            data = "0";
        }
        PLRAND = int.Parse(data);
		
        data = PlayerPrefs.GetString("PL_SMAG_C");
        if (data == string.Empty)
        {
            data = "0";
        }
        PL_SMAG_C = int.Parse(data);

        data = PlayerPrefs.GetString("PL_SKMAG_C");
        if (data == string.Empty)
        {
            data = "0";
        }
        PL_SKMAG_C = int.Parse(data);

        data = PlayerPrefs.GetString("PL_REL");
        if (data == string.Empty)
        {
            data = "0";
        }
        PL_REL = int.Parse(data);

        data = PlayerPrefs.GetString("PL_MERCH");
        if (data == string.Empty)
        {
            data = "0";
        }
        MERCH = int.Parse(data);

        data = PlayerPrefs.GetString("PL_ACCAR");
        if (data == string.Empty)
        {
            data = "0";
        }
        ADD_ARC = int.Parse(data);

        data = PlayerPrefs.GetString("PL_BSVER");
        if (data == string.Empty)
        {
            data = "0";
        }
        PL_BUILD = int.Parse(data);

        data = PlayerPrefs.GetString("PLGEF");
        if (data == string.Empty)
        {
            data = "0";
        }
        GOLDEVENTFLG = int.Parse(data);

        data = PlayerPrefs.GetString("MACNFLG");
        if (data == string.Empty)
        {
            data = "0";
        }
        MACNFLG = int.Parse(data);

        data = PlayerPrefs.GetString("PLHOLE");
        if (data == string.Empty)
        {
            data = "0";
        }
        PLHOLE = int.Parse(data);

        data = PlayerPrefs.GetString("PL_FPS");
        if (data == string.Empty)
        {
            data = "30";
        }
        PL_FPS = int.Parse(data);

        data = PlayerPrefs.GetString("G_CM");
        if (data == string.Empty)
        {
            data = "0";
        }
        G_CM = int.Parse(data);
        
        data = PlayerPrefs.GetString("SLATE_COUNTER");
        if (data == string.Empty)
        {
            data = "0";
        }
        SLATE_COUNTER = int.Parse(data);
        
        data = PlayerPrefs.GetString("PL_MACS");
        if (data == string.Empty)
        {
            data = "0";
        }
        PL_MACS = int.Parse(data);

        data = PlayerPrefs.GetString("PL_MFCS");
        if (data == string.Empty)
        {
            data = "0";
        }
        PL_MFCS = int.Parse(data);

        data = PlayerPrefs.GetString("PLDACC");
        if (data == string.Empty)
        {
            data = "0";
        }
        PLDACC = int.Parse(data);
	
	    data = PlayerPrefs.GetString("EXP_FLG");
        if (data == string.Empty)
        {
            data = "0";
        }
        EXP_FLG = int.Parse(data);
	
	    data = PlayerPrefs.GetString("PLRESTART");
        if (data == string.Empty)
        {
            data = "0";
        }
        PLRESTART = int.Parse(data);

        // Restores GSD.ROKUTEN_LIST by index from the string ROKUTEN_SAVE writes; the list must
        // already be long enough for every stored entry.
        data = PlayerPrefs.GetString("ROKUTEN");
        string[] dataclass = new string[128];

        dataclass = data.Split(',');

        for (int i = 0; i < dataclass.Length; i++)
        {
            // Empty parts, including the single part produced by a missing key, leave that slot
            // unchanged.
            if (dataclass[i] != string.Empty)
            {
                GSD.ROKUTEN_LIST[i] = int.Parse(dataclass[i]);
            }
        }


        data = PlayerPrefs.GetString("PL_ORBK");
        if (data == string.Empty)
        {
            data = "0";
        }
        PL_ORBK = int.Parse(data);

        // PLDDS, the encrypted copy PL_SAVE writes for PL_ORBK, replaces the plain value when
        // non-empty.
        data = PlayerPrefs.GetString("PLDDS");
        if (data == string.Empty)
        {
        }
        else if (data.Length > 0)
        {
            string data2 = EncryptScript.DecStr(data);

            PL_ORBK = int.Parse(data2);
        }

        // PET_RS has no plain key; an empty key resets it to 0.
        data = PlayerPrefs.GetString("PET_RS");
        if (data == string.Empty)
        {
            PET_RS = 0;
        }
        else if (data.Length > 0)
        {
            string data2 = EncryptScript.DecStr(data);

            PET_RS = int.Parse(data2);
        }

        data = PlayerPrefs.GetString("NLC_LABEL");
        if (data == string.Empty)
        {
            NLC_LABEL = 0;
        }
        else if (data.Length > 2)
        {
            string data2 = EncryptScript.DecStr(data);
            NLC_LABEL = int.Parse(data2);
        }

        data = PlayerPrefs.GetString("NLC_LABEL2");
        if (data == string.Empty)
        {
            NLC_LABEL2 = 0;
        }
        else if (data.Length > 2)
        {
            string data2 = EncryptScript.DecStr(data);
            NLC_LABEL2 = int.Parse(data2);
        }

        // GAMEVER defaults to 56 when its plain key is missing and is then overridden by PDGVR if
        // that key holds anything.
        data = PlayerPrefs.GetString("GAMEVER");
        if (data == string.Empty)
        {
            data = "56";
        }
        GAMEVER = int.Parse(data);

        data = PlayerPrefs.GetString("PDGVR");
        if (data == string.Empty)
        {
        }
        else if (data.Length > 0)
        {
            string data2 = EncryptScript.DecStr(data);
            GAMEVER = int.Parse(data2);
        }

        data = PlayerPrefs.GetString("PL_LV");
        if (data == string.Empty)
        {
            data = "1";
        }
        PL_LV = int.Parse(data);
        {
            // The encrypted PMAGS value overrides the plain level only when it is longer than two
            // characters; a shorter value leaves the plain level in place, e.g. plain 12 with an
            // empty PMAGS loads level 12.
            data = PlayerPrefs.GetString("PMAGS");
            if (data == string.Empty)
            {
            }
            else if (data.Length > 2)
            {
                string data2 = EncryptScript.DecStr(data);
                PL_LV = int.Parse(data2);
            }
        }

        // Gold follows the same two-step pattern with PDMAGS, using decimal.Parse, and is 0 when
        // the plain key is missing.
        data = PlayerPrefs.GetString("PL_GOLD");
        if (data == string.Empty)
        {
            data = "0";
        }
        PL_GOLD = decimal.Parse(data);

        data = PlayerPrefs.GetString("PDMAGS");
        if (data == string.Empty)
        {
        }
        else if (data.Length > 2)
        {
            string data2 = EncryptScript.DecStr(data);
            PL_GOLD = decimal.Parse(data2);
        }


        {
            data = PlayerPrefs.GetString("PL_EXP");
            if (data == string.Empty)
            {
                data = "0";
            }
            PL_EXP = decimal.Parse(data);

            data = PlayerPrefs.GetString("EDMAGS");
            if (data == string.Empty)
            {
            }
            else if (data.Length > 2)
            {
                string data2 = EncryptScript.DecStr(data);
                PL_EXP = decimal.Parse(data2);
            }
        }

        // Applied after both the plain and encrypted sources are read, so whichever one won goes
        // through GSD.DConv.
        PL_EXP = GSD.DConv(PL_EXP);

        data = PlayerPrefs.GetString("PL_RC");
        if (data == string.Empty)
        {
            data = "0";
        }

        PL_RC = int.Parse(data);

        // PRMAGS is the encrypted PL_RC copy from STAGEADDSAVE.
        data = PlayerPrefs.GetString("PRMAGS");
        if (data == string.Empty)
        {
        }
        else if (data.Length > 2)
        {
            string data2 = EncryptScript.DecStr(data);
            PL_RC = int.Parse(data2);
        }

        data = PlayerPrefs.GetString("PL_LEGACY");
        if (data == string.Empty)
        {
            data = "0";
        }
        PL_LEGACY = long.Parse(data);

        // GENERATEV is used only when longer than three characters.
        data = PlayerPrefs.GetString("GENERATEV");
        if (data == string.Empty)
        {
        }
        else if (data.Length > 3)
        {
            string data2 = EncryptScript.DecStr(data);
            PL_LEGACY = long.Parse(data2);
        }

        // PL_DMAGS also needs more than three characters; an empty key resets PL_DEC to 0.
        data = PlayerPrefs.GetString("PL_DMAGS");
        if (data == string.Empty)
        {
            PL_DEC = 0;
        }
        else if (data.Length > 3)
        {
            string data2 = EncryptScript.DecStr(data);
            PL_DEC = int.Parse(data2);
        }

        data = PlayerPrefs.GetString("VCASTS");
        if (data == string.Empty)
        {
            PL_LD = 0;
        }
        else if (data.Length > 0)
        {
            string data2 = EncryptScript.DecStr(data);

            PL_LD = int.Parse(data2);
        }

        data = PlayerPrefs.GetString("MATREBUFF");
        if (data == string.Empty)
        {
            MATREBUFF = 0;
        }
        else if (data.Length > 0)
        {
            string data2 = EncryptScript.DecStr(data);

            MATREBUFF = int.Parse(data2);
        }

        data = PlayerPrefs.GetString("VCASTS2");
        if (data == string.Empty)
        {
            PL_S_I = 0;
        }
        else if (data.Length > 0)
        {
            string data2 = EncryptScript.DecStr(data);

            PL_S_I = int.Parse(data2);
        }

        data = PlayerPrefs.GetString("PLG_STR");
        if (data == string.Empty)
        {
            G_STR = 0;
        }
        else if (data.Length > 2)
        {
            string data2 = EncryptScript.DecStr(data);

            G_STR = int.Parse(data2);
        }

        // SLATEFLG is written by SLATE_SAVE.
        data = PlayerPrefs.GetString("SLATEFLG");
        if (data == string.Empty)
        {
            data = "0";
        }
        SLATEFLG = int.Parse(data);

        data = PlayerPrefs.GetString("PETLVUP_MAG");
        if (data == string.Empty)
        {
            data = "1";
        }
        PETLVUP_MAG = int.Parse(data);

        // KORB keeps whatever text was stored, or v0.0 when nothing was.
        data = PlayerPrefs.GetString("KORBD");
        if (data == string.Empty)
        {
            data = "v0.0";
        }
        KORB = data;

        // An empty PETSP_LABEL or PETSP_SPDH key leaves the field at its current value instead of
        // resetting it.
        data = PlayerPrefs.GetString("PETSP_LABEL");
        if (data == string.Empty)
        {
        }
        else if (data.Length > 2)
        {
            string data2 = EncryptScript.DecStr(data);
            PETSP_LABEL = int.Parse(data2);
        }

        data = PlayerPrefs.GetString("PETSP_SPDH");
        if (data == string.Empty)
        {
        }
        else if (data.Length > 2)
        {
            string data2 = EncryptScript.DecStr(data);
            PETSP_SPDH = int.Parse(data2);
        }

        data = PlayerPrefs.GetString("SET_OP1");
        if (data == string.Empty)
        {
            data = "0";
        }
        SET_OP1 = int.Parse(data);

        data = PlayerPrefs.GetString("SET_OP2");
        if (data == string.Empty)
        {
            data = "0";
        }
        SET_OP2 = int.Parse(data);

        data = PlayerPrefs.GetString("SET_OP3");
        if (data == string.Empty)
        {
            data = "0";
        }
        SET_OP3 = int.Parse(data);

        // PLvLockFlg is written by PLvLockFlgSave.
        data = PlayerPrefs.GetString("PLvLockFlg");
        if (data == string.Empty)
        {
            data = "0";
        }
        PLvLockFlg = int.Parse(data);
    }
    
    //賭けボス２回目以降の固定化
    public static void PLvLockFlgSave()
    {
        // Stores only PLvLockFlg and flushes; PL_LOAD restores it with 0 for a missing key.
        PlayerPrefs.SetString("PLvLockFlg", PLvLockFlg.ToString());
        PlayerPrefs.Save();
    }

    /// <summary>
    /// Writes GSD.ROKUTEN_LIST as comma-separated text in list order, with the trailing comma
    /// trimmed; PL_LOAD restores it by index.
    /// </summary>
    public static void ROKUTEN_SAVE()
    {
        string data = string.Empty;
        for (int i = 0; i < GSD.ROKUTEN_LIST.Count; i++)
        {

            data = data + GSD.ROKUTEN_LIST[i] + ",";
        }
        if (data != string.Empty)
        {
            data = data.Substring(0, data.Length - 1);
        }
        PlayerPrefs.SetString("ROKUTEN", data.ToString());

        PlayerPrefs.Save();
    }

    /// <summary>
    /// Loads PL_M5 and PL_M6 from their encrypted keys, using 200 for an empty key, matching the
    /// initializers; PL_LOAD does not read these keys.
    /// </summary>
    public static void PL_LOAD10000()
    {
        string data = string.Empty;

        data = PlayerPrefs.GetString("MCASTS5");
        if (data == string.Empty)
        {
            PL_M5 = 200;
        }
        else if (data.Length > 0)
        {
            string data2 = EncryptScript.DecStr(data);

            PL_M5 = int.Parse(data2);
        }

        //MCASTS6暗号化
        data = PlayerPrefs.GetString("MCASTS6");
        if (data == string.Empty)
        {
            PL_M6 = 200;
        }
        else if (data.Length > 0)
        {
            string data2 = EncryptScript.DecStr(data);

            PL_M6 = int.Parse(data2);
        }
    }

    /// <summary>
    /// Encrypts and stores PL_M5 and PL_M6 under MCASTS5 and MCASTS6, the keys PL_LOAD10000 reads.
    /// </summary>
    public static void PL_SAVE10000()
    {
        string data = string.Empty;

        data = EncryptScript.EncStr(PL_M5.ToString());
        PlayerPrefs.SetString("MCASTS5", data);

        //MCASTS6暗号化
        data = EncryptScript.EncStr(PL_M6.ToString());
        PlayerPrefs.SetString("MCASTS6", data);
        PlayerPrefs.Save();
    }

    /// <summary>
    /// Loads only PL_ALREADY and reports whether it is non-zero, e.g. a missing key gives 0 and
    /// returns false; the field is updated as a side effect.
    /// </summary>
    public static bool PL_AR_LOAD()
    {
        string data = string.Empty;

        data = PlayerPrefs.GetString("PL_ALREADY");
        if (data == string.Empty)
        {
            data = "0";
        }
        PL_ALREADY = int.Parse(data);

        if (PL_ALREADY == 0)
        {
            return false;
        }
        else
        {
            return true;
        }
    }
}

/*
 * Restores per-stage clear flags and field counts from comma-separated PlayerPrefs strings. It
 * also provides numeric helpers that scale enemy stats by the current STAGE_NO_GL, derive luck and
 * heal values from player status, and check or add crafting materials. It builds the pet table
 * from Resources prefabs and scene sprites, fills the item-id list that ITEMSHOW searches, pushes
 * one volume value to the sound-effect or BGM sources, and formats short label strings for item
 * display. Everything works on the shared static state of GSD and PLAYER_C, so the order of calls
 * matters: STAGE_LOAD needs the three stage lists already filled, ITEMSETID needs ITEMDIC filled,
 * and PETSET needs its named scene objects active.
 */
using UnityEngine;
using System;
using UnityEngine.UI;
using CodeStage.AntiCheat.ObscuredTypes;
using UnityEngine.EventSystems;
using System.Runtime.CompilerServices;
using UnityEngine.Video;
public static partial class GSD {

    ///<summary> クリアデータロード </summary>
    public static void STAGE_LOAD()
    {
        // Six saved strings are read the same way: each is split on commas, and position i fills
        // stage i of STAGE_LIST_GL, STAGE_LIST_R_GL or STAGE_SP_LIST_GL. Clear-flag lists default
        // to 0 and field-count lists default to 1, so the lists must already hold their stages
        // before this runs. int.Parse throws FormatException on any non-numeric entry, which stops
        // the rest of the load.
        string stagedata_load0 = string.Empty;
        stagedata_load0 = PlayerPrefs.GetString("STAGE_L_F");
        string[] stagedata_load1 = stagedata_load0.Split(','); //版,でSTAGE_LISTに分割

        // A string with no comma, including the empty string returned for a missing key, splits
        // into one element and takes the else branch, so every stage is reset; for example "1"
        // alone resets all flags to 0 rather than loading stage 0.
        if (stagedata_load1.Length > 1) //文字列が存在したら
        {
            for (int i = 0; i < STAGE_LIST_GL.Count; i++)
            {
                // Stages missing from a shorter saved list count as 0.
                if (stagedata_load1.Length <= i)
                {
                    STAGE_LIST_GL[i].S_CLEAR_FLG = 0;
                    continue;
                }
                // An empty slot, such as the middle of "1,,2", is read as 0, and saved entries
                // beyond the list count are ignored.
                if (stagedata_load1[i] == string.Empty)
                {
                    stagedata_load1[i] = "0";
                }
                STAGE_LIST_GL[i].S_CLEAR_FLG = int.Parse(stagedata_load1[i]);
            }
        }
        else
        {
            for (int i = 0; i < STAGE_LIST_GL.Count; i++)
            {
                STAGE_LIST_GL[i].S_CLEAR_FLG = 0;
            }
        }

        // Field counts use the same layout, but here a missing tail entry becomes 1 while an empty
        // slot becomes 0; with four stages, "3,,2" gives 3, 0, 2 and then 1 for the fourth.
        string stagedata_load0_2 = PlayerPrefs.GetString("STAGE_L_C");
        string[] stagedata_load1_2 = stagedata_load0_2.Split(','); //版,でSTAGE_LISTに分割

        if (stagedata_load1_2.Length > 1) //文字列が存在したら
        {
            for (int i = 0; i < STAGE_LIST_GL.Count; i++)
            {
                if (stagedata_load1_2.Length <= i)
                {
                    STAGE_LIST_GL[i].FIELD_CNT = 1;
                    continue;
                }
                if (stagedata_load1_2[i] == string.Empty)
                {
                    stagedata_load1_2[i] = "0";
                }
                STAGE_LIST_GL[i].FIELD_CNT = int.Parse(stagedata_load1_2[i]);
            }
        }
        else
        {
            for (int i = 0; i < STAGE_LIST_GL.Count; i++)
            {
                STAGE_LIST_GL[i].FIELD_CNT = 1;
            }
        }

        //ロストクリアデータロード
        string stagedata_loadR0 = string.Empty;
        // The R list is restored from its own two keys with the same rules, sized by
        // STAGE_LIST_R_GL.Count.
        stagedata_loadR0 = PlayerPrefs.GetString("STAGE_L_FR");
        string[] stagedata_loadR1 = stagedata_loadR0.Split(','); //版,でSTAGE_LISTに分割

        if (stagedata_loadR1.Length > 1) //文字列が存在したら
        {
            for (int i = 0; i < STAGE_LIST_R_GL.Count; i++)
            {
                if (stagedata_loadR1.Length <= i)
                {
                    STAGE_LIST_R_GL[i].S_CLEAR_FLG = 0;
                    continue;
                }
                if (stagedata_loadR1[i] == string.Empty)
                {
                    stagedata_loadR1[i] = "0";
                }
                STAGE_LIST_R_GL[i].S_CLEAR_FLG = int.Parse(stagedata_loadR1[i]);
            }
        }
        else
        {
            for (int i = 0; i < STAGE_LIST_R_GL.Count; i++)
            {
                STAGE_LIST_R_GL[i].S_CLEAR_FLG = 0;
            }
        }

        string stagedata_loadR0_2 = PlayerPrefs.GetString("STAGE_L_CR");
        string[] stagedata_loadR1_2 = stagedata_loadR0_2.Split(','); //版,でSTAGE_LISTに分割

        if (stagedata_loadR1_2.Length > 1) //文字列が存在したら
        {
            for (int i = 0; i < STAGE_LIST_R_GL.Count; i++)
            {
                if (stagedata_loadR1_2.Length <= i)
                {
                    STAGE_LIST_R_GL[i].FIELD_CNT = 1;
                    continue;
                }
                if (stagedata_loadR1_2[i] == string.Empty)
                {
                    stagedata_loadR1_2[i] = "0";
                }
                STAGE_LIST_R_GL[i].FIELD_CNT = int.Parse(stagedata_loadR1_2[i]);
            }
        }
        else
        {
            for (int i = 0; i < STAGE_LIST_R_GL.Count; i++)
            {
                STAGE_LIST_R_GL[i].FIELD_CNT = 1;
            }
        }

        // The SP list repeats the same rules with the length test turned into an if/else; the
        // results match the loops above.
        string stagedata_load0_1 = string.Empty;
        stagedata_load0_1 = PlayerPrefs.GetString("STAGE_L_F_SP");
        string[] stagedata_load1_1 = stagedata_load0_1.Split(','); //版,でSTAGE_LISTに分割

        if (stagedata_load1_1.Length > 1) //文字列が存在したら
        {
            for (int i = 0; i < STAGE_SP_LIST_GL.Count; i++)
            {
                if (stagedata_load1_1.Length > i)
                {
                    if (stagedata_load1_1[i] == string.Empty)
                    {
                        stagedata_load1_1[i] = "0";
                    }
                    STAGE_SP_LIST_GL[i].S_CLEAR_FLG = int.Parse(stagedata_load1_1[i]);
                }
                else
                {
                    STAGE_SP_LIST_GL[i].S_CLEAR_FLG = 0;
                }
            }
        }
        else
        {
            for (int i = 0; i < STAGE_SP_LIST_GL.Count; i++)
            {
                STAGE_SP_LIST_GL[i].S_CLEAR_FLG = 0;
            }
        }

        string stagedata_load0_1_1 = PlayerPrefs.GetString("STAGE_L_C_SP");
        string[] stagedata_load1_1_1 = stagedata_load0_1_1.Split(','); //版,でSTAGE_LISTに分割

        if (stagedata_load1_1_1.Length > 1) //文字列が存在したら
        {
            for (int i = 0; i < STAGE_SP_LIST_GL.Count; i++)
            {
                if (stagedata_load1_1_1.Length > i)
                {
                    if (stagedata_load1_1_1[i] == string.Empty)
                    {
                        stagedata_load1_1_1[i] = "0";
                    }
                    STAGE_SP_LIST_GL[i].FIELD_CNT = int.Parse(stagedata_load1_1_1[i]);
                }
                else
                {
                    STAGE_SP_LIST_GL[i].FIELD_CNT = 1;
                }
            }
        }
        else
        {
            for (int i = 0; i < STAGE_SP_LIST_GL.Count; i++)
            {
                STAGE_SP_LIST_GL[i].FIELD_CNT = 1;
            }
        }
       

        stagedata_load0 = string.Empty;
    }


    ///<summary>ロスト部屋で追加される敵のレベル補正 </summary>

    public static int DR_RLP_ADD(int stage, int stagesp)
    {
        // Any positive stagesp overrides stage and gives 15, or 20 when stagesp is 4 or more.
        // Otherwise the stage number is returned capped at 12, so stage 20 gives 12 and stage 5
        // gives 5. Stage values below 13 pass through unchanged, negatives included.
        int val = (0);
        int val2 = (0);
        
        if(stagesp > 0)
        {
            val2 += 15;
            if(stagesp > 3)
            {
                val2 += 5;
            }
            return val2;
        }

        val = stage;
      
        if (val > 12)
        {
            val = 12;
        }
        val2 += val;
       
        return val2;
    }

    ///<summary>敵の属性値系列算出 </summary>
    public static int DR_OP_CALC(int opno,int hosei,int randi)
    {
        int retop = 0;
       
        float aaa = 1.0f;
        // These option numbers bypass the stage scaling, the randi offset and the minimum of 1,
        // and return hosei as given.
        if(opno == 11 || opno == 14 || opno == 15 || opno == 27 || opno == 28 || opno == 30 || opno == 31|| opno == 32 || opno == 33 || opno == 35)
        {
            return hosei;
        }

        // The multiplier starts at 1.0 and loses 0.1 for each threshold the current stage is at or
        // below. The tests are not else-if, so they stack: stage 26 or higher keeps 1.0, stage 10
        // passes 25, 21, 17 and 13 for about 0.6, and stage 3 or lower reaches about 0.2.
        if ((int)STAGE_NO_GL <= 25)
        {
            aaa -= 0.1f;
        }
        if ((int)GSD.STAGE_NO_GL <= 21)
        {
            aaa -= 0.1f;
        }
        if ((int)GSD.STAGE_NO_GL <= 17)
        {
            aaa -= 0.1f;
        }
        if ((int)GSD.STAGE_NO_GL <= 13)
        {
            aaa -= 0.1f;
        }
        if ((int)GSD.STAGE_NO_GL <= 9)
        {
            aaa -= 0.1f;
        }
        if ((int)GSD.STAGE_NO_GL <= 7)
        {
            aaa -= 0.1f;
        }
        if ((int)GSD.STAGE_NO_GL <= 5)
        {
            aaa -= 0.1f;
        }
        if ((int)GSD.STAGE_NO_GL <= 3)
        {
            aaa -= 0.1f;
        }

        // The scaled value is floored before randi is added and then clamped up to 1. For example,
        // hosei 100 at stage 2 gives about 20, and randi 3 makes it about 23; a large negative
        // randi still yields 1.
        retop = Mathf.FloorToInt(hosei * aaa);
        retop += randi;
        if (retop <= 1)
        {
            retop = 1;
        }
        return retop;
    }



    ///<summary>敵のパラメーター算出 </summary>
    public static int DR_P_CALC(int pval)
    {
        // Uses the same stacking scale as DR_OP_CALC with an extra threshold at 28, so nine steps
        // take the multiplier from 1.0 down to about 0.1 at stage 3 or lower. There is no lower
        // clamp: pval 5 at stage 3 floors to 0.
        int retop = 0;
        
        float aaa = 1.0f;

        if ((int)GSD.STAGE_NO_GL <= 28)
        {
            aaa -= 0.1f;
        }
        if ((int)GSD.STAGE_NO_GL <= 25)
        {
            aaa -= 0.1f;
        }
        if ((int)GSD.STAGE_NO_GL <= 21)
        {
            aaa -= 0.1f;
        }
        if ((int)GSD.STAGE_NO_GL <= 17)
        {
            aaa -= 0.1f;
        }
        if ((int)GSD.STAGE_NO_GL <= 13)
        {
            aaa -= 0.1f;
        }
        if ((int)GSD.STAGE_NO_GL <= 9)
        {
            aaa -= 0.1f;
        }
        if ((int)GSD.STAGE_NO_GL <= 7)
        {
            aaa -= 0.1f;
        }
        if ((int)GSD.STAGE_NO_GL <= 5)
        {
            aaa -= 0.1f;
        }
        if ((int)GSD.STAGE_NO_GL <= 3)
        {
            aaa -= 0.1f;
        }

        retop = Mathf.FloorToInt(pval * aaa);
       

        return retop;
    }

    ///<summary> 運要素計算 </summary>
    public static int LUCKCALC(int no)
    {
        // Integer division by 70 means each 70 LUK adds one point, so LUK 7000 gives 100, which is
        // capped to 75. The cap is applied before dividing by no, so the luck part never exceeds
        // 75 / no. no must be non-zero, or the integer division throws DivideByZeroException.
        int retluk = (RETURN_STATUS("LUK") / 70);
        
        if (retluk >= 75)
        {
            retluk = 75;
        }

        retluk = retluk / no;

        // A positive LEGACYCOST status adds a flat 20 after the division, so 75 / 3 = 25 becomes
        // 45.
        if (GSD.NOW_STATUS_GET("LEGACYCOST") > 0)
        {
            retluk += 20;
        }

        return retluk;
    }

    ///<summary> 運要素計算 </summary>
    public static long LUCKBONUSGET(long value)
    {
        // Returns value raised by one percent per full 250 LUK, floored through FDC.
        long LUVALUE = 0;
        double DV = 0;
        int PLLUK = GSD.RETURN_STATUS("LUK");

        // PLLUK / 250 is integer division done before the multiply, so LUK 999 gives 3 and a 0.03
        // rate. The cap of 10 is a 1000 percent bonus, reached at 250000 LUK. For example, LUK
        // 1000 gives 0.04, so value 500 becomes 520.
        double PLUV = ((PLLUK / 250) * 0.01);
        if (PLUV >= 10)
        {
            PLUV = 10;
        }
        DV = value + (value * PLUV);
        LUVALUE = GSD.FDC(DV);


        return LUVALUE;
    }




    ///<summary> 回復プラス値算出 </summary>
    public static long HEAL_GET(float Rand)
    {
        // The base heal is 20, plus the heal skill level, plus floor(INT × iryokuzoukati × skill
        // level); this sum is scaled by Rand and floored to int. For example, level 2, INT 100 and
        // iryokuzoukati 0.5 give 20 + 2 + 100 = 122, and Rand 1.1 gives 134.
        long hp = Mathf.FloorToInt((20 + PLAYER_SLV_C.S_HL_ARRAY[0] +
               Mathf.Floor(GSD.RETURN_STATUS("INT") * 2 / 2 * SKILL_C.DETAIL_HL_LIST[0].iryokuzoukati * PLAYER_SLV_C.S_HL_ARRAY[0]))
               * Rand);
        // HEAL_ADD is a percent bonus applied after the first floor, and 100f makes it float
        // division, so HEAL_ADD 10 turns 134 into 147. FloorToInt keeps both stages in int range
        // before the result widens to long.
        hp = Mathf.FloorToInt(hp * (1f + GSD.NOW_STATUS_GET("HEAL_ADD") / 100f));

        return hp;
    }

    public static void MenuGoldSet()
    {
        // Writes the gold amount with thousands separators to both gold labels. The labels are
        // found by name on each call, so both objects must be active in the scene.
        GameObject.Find("ItemWNDGoldValue").GetComponent<Text>().text = PLAYER_C.PL_GOLD.ToString("N0");
        // The green outline is set only while gold is positive; at zero the label keeps whatever
        // outline color it already had.
        if(PLAYER_C.PL_GOLD > 0)
        {
            GameObject.Find("ItemWNDGoldValue").GetComponent<Outline>().effectColor = GSD.ColorGet("#006722FF");
        }
        GameObject.Find("GoldValue").GetComponent<Text>().text = PLAYER_C.PL_GOLD.ToString("N0");
    }


    /// <summary> 16進数字からカラーへ </summary>
    public static Color ColorGet(string s16_c)
    {
        string s16 = s16_c; // 値をセットしてください
        Color col;
        // The parse result is not checked, so the color is returned whichever way
        // TryParseHtmlString went; on a bad string the caller gets whatever it wrote to the out
        // value.
        if (UnityEngine.ColorUtility.TryParseHtmlString(s16, out col))
        {
        }
        return col;
    }


    /// <summary> 素材精錬の場合に利用 </summary>
    public static bool MATERIAL_C_CHECK(int Value)
    {
        // Returns true only when each of the six material counts is at least Value; one short
        // material makes it false.
        if (PLAYER_C.PL_GRASS >= Value && PLAYER_C.PL_WOOD >= Value && PLAYER_C.PL_CLOTH >= Value && PLAYER_C.PL_IRON >= Value && PLAYER_C.PL_STONE >= Value && PLAYER_C.PL_SOUL >= Value)
        {
            return true;
        }
        else
        {
            return false;
        }
    }

    /// <summary> 素材精錬の場合に利用 </summary>
    public static bool MATERIAL_S_CHECK(int matelem,int matvalue)
    {
        bool result = false;

        // Indexes 0 to 5 map to grass, wood, cloth, iron, stone and soul; any other index leaves
        // result false.
        switch (matelem)
        {
            case 0:
                if (PLAYER_C.PL_GRASS >= matvalue)
                {
                    result = true;
                }
                break;

            case 1:
                if (PLAYER_C.PL_WOOD >= matvalue)
                {
                    result = true;
                }
                break;

            case 2:
                if (PLAYER_C.PL_CLOTH >= matvalue)
                {
                    result = true;
                }
                break;

            case 3:
                if (PLAYER_C.PL_IRON >= matvalue)
                {
                    result = true;
                }
                break;

            case 4:
                if (PLAYER_C.PL_STONE >= matvalue)
                {
                    result = true;
                }
                break;

            case 5:
                if (PLAYER_C.PL_SOUL >= matvalue)
                {
                    result = true;
                }
                break;
            default:
                break;
        }

        return result;
    }

    public static void MATERIAL_ADD(int count)
    {
        // Adds count to each of the six materials and count × 6 to PL_MATERIAL, so the total moves
        // by the same amount as the six together. A negative count subtracts, with no floor at
        // zero.
        PLAYER_C.PL_GRASS += count;
        PLAYER_C.PL_WOOD += count;
        PLAYER_C.PL_CLOTH += count;
        PLAYER_C.PL_IRON += count;
        PLAYER_C.PL_STONE += count;
        PLAYER_C.PL_SOUL += count;
        PLAYER_C.PL_MATERIAL += count * 6;

        // Saving here means every call is persisted at once.
        PLAYER_C.PL_SAVE();
    }

    /// <summary>  スレート装備情報を追加 </summary>
    public static void SLATE_INV_ADD(int kanmei1, int kanmei2, int slaterem, int slatelv, int slaterate, int slatelock,int etc)
    {
        // Appends the slate and saves straight away, so the inventory and its stored copy change
        // together.
        SLATE_INV_GL.Add(new SLATE_C(kanmei1, kanmei2, slaterem, slatelv, slaterate, slatelock,etc)); //インベントリにを登録
        PLAYER_C.SLATE_SAVE(); //スレートデータの登録
    }

    ///<summary> 切り捨てる </summary>
    public static long FDC(double dd)
    {
        // Math.Floor rounds toward negative infinity, so -1.5 becomes -2, where a plain (long)
        // cast would give -1.
        long result_v = (long)System.Math.Floor(dd);
        return result_v;
    }

    ///<summary> ペットウィンドウのセッティングなどなど </summary>
    public static void PETSET()
    {
        //-PET_ID-
        PETDIC.Add(0, new PET_C(0, "スライム", 1, 2, 5, 1,50,4,0.6f, 9999
           , (GameObject)Resources.Load("PET/PM1"), -1, -1, GameObject.Find("PMR_1").GetComponent<Image>().sprite));
        // Keys 0 to 45 are added with Dictionary.Add, which throws ArgumentException on a key
        // already present, so PETSET can fill an empty PETDIC only once. Each entry loads the
        // prefab PET/PMn from Resources and takes the sprite of scene object PMR_n, where n is the
        // key plus one. GameObject.Find returns only active objects, so each PMR_n must be active
        // when this runs.
        PETDIC.Add(1, new PET_C(1, "グリズリー", 2, 0, 12, 3, 23, 3, 0.9f, 5000
            , (GameObject)Resources.Load("PET/PM2"), -1, -1, GameObject.Find("PMR_2").GetComponent<Image>().sprite));
        PETDIC.Add(2, new PET_C(2, "グライフ", 3, 3, 25, 4, 18, 2, 2f, 5000
           , (GameObject)Resources.Load("PET/PM3"), -1, -1, GameObject.Find("PMR_3").GetComponent<Image>().sprite));
        PETDIC.Add(3, new PET_C(3, "ハンター", 4, 4, 47, 5, 18, 3, 1.1f, 5000
           , (GameObject)Resources.Load("PET/PM4"), -1, -1, GameObject.Find("PMR_4").GetComponent<Image>().sprite));
        PETDIC.Add(4, new PET_C(4, "ケルベロス", 5, 5, 68, 6, 12, 4, 1.0f, 5000
           , (GameObject)Resources.Load("PET/PM5"), -1, -1, GameObject.Find("PMR_5").GetComponent<Image>().sprite));
        PETDIC.Add(5, new PET_C(5, "デビルバトラー", 6, 1, 90, 29, 20, 4, 1.3f, 5000
           , (GameObject)Resources.Load("PET/PM6"), -1, -1, GameObject.Find("PMR_6").GetComponent<Image>().sprite));
        PETDIC.Add(6, new PET_C(6, "エンジェルメイジ", 7, 4, 130, 37, 25, 2, 0.6f, 5000
           , (GameObject)Resources.Load("PET/PM7"), -1, -1, GameObject.Find("PMR_7").GetComponent<Image>().sprite));
        PETDIC.Add(7, new PET_C(7, "ガウンリゼン", 8, 5, 142, 17, 23, 2, 1.1f, 5000
           , (GameObject)Resources.Load("PET/PM8"), -1, -1, GameObject.Find("PMR_8").GetComponent<Image>().sprite));
        PETDIC.Add(8, new PET_C(8, "フレアカーブ", 9, 6, 50, 12, 18, 2, 0.7f, 150
           , (GameObject)Resources.Load("PET/PM9"), -1, -1, GameObject.Find("PMR_9").GetComponent<Image>().sprite));
        PETDIC.Add(9, new PET_C(9, "アンノウン", 10, 6, 150, 9, 25, 5, 0.9f, 500
           , (GameObject)Resources.Load("PET/PM10"), -1, -1, GameObject.Find("PMR_10").GetComponent<Image>().sprite));
        PETDIC.Add(10, new PET_C(10, "デーモン", 8, 4, 420, 19, 50, 9, 0.8f, 500
           , (GameObject)Resources.Load("PET/PM11"), -1, -1, GameObject.Find("PMR_11").GetComponent<Image>().sprite));
        PETDIC.Add(11, new PET_C(11, "ルシファー", 8, 5, 400, 36, 10, 1, 0.8f, 89
           , (GameObject)Resources.Load("PET/PM12"), -1, -1, GameObject.Find("PMR_12").GetComponent<Image>().sprite));
        PETDIC.Add(12, new PET_C(12, "ミニパッシー", 8, 2, 650, 10, 30, 6, 0.7f, 500
           , (GameObject)Resources.Load("PET/PM13"), -1, -1, GameObject.Find("PMR_13").GetComponent<Image>().sprite));
        PETDIC.Add(13, new PET_C(13, "宝箱のおっさん", 10, 0, 90000, 35, 1, 1, 0.8f, 5
           , (GameObject)Resources.Load("PET/PM14"), -1, -1, GameObject.Find("PMR_14").GetComponent<Image>().sprite));
        PETDIC.Add(14, new PET_C(14, "ロストリザード", 10, 6, 90000, 43, 1, 1, 1.0f, 15
           , (GameObject)Resources.Load("PET/PM15"), -1, -1, GameObject.Find("PMR_15").GetComponent<Image>().sprite));
        PETDIC.Add(15, new PET_C(15, "フレアバーン", 10, 6, 300, 12, 60, 13, 0.8f, 150
           , (GameObject)Resources.Load("PET/PM16"), -1, -1, GameObject.Find("PMR_16").GetComponent<Image>().sprite));
        PETDIC.Add(16, new PET_C(16, "ゴーゴン", 7, 3, 300, 23, 20, 5, 0.6f, 300
           , (GameObject)Resources.Load("PET/PM17"), -1, -1, GameObject.Find("PMR_17").GetComponent<Image>().sprite));
        PETDIC.Add(17, new PET_C(17, "キャットリーダー", 7, 2, 300, 24, 20, 5, 0.5f, 300
           , (GameObject)Resources.Load("PET/PM18"), -1, -1, GameObject.Find("PMR_18").GetComponent<Image>().sprite));
        PETDIC.Add(18, new PET_C(18, "ブルータイガー", 8, 3, 700, 25, 200, 80, 0.6f, 300
           , (GameObject)Resources.Load("PET/PM19"), -1, -1, GameObject.Find("PMR_19").GetComponent<Image>().sprite));
        PETDIC.Add(19, new PET_C(19, "アビス", 10, 6, 1000000, 11, 0, 1, 0.9f, 4
           , (GameObject)Resources.Load("PET/PM20"), -1, -1, GameObject.Find("PMR_20").GetComponent<Image>().sprite));
        PETDIC.Add(20, new PET_C(20, "セイント", 10, 2, 360000, 46, 0, 1, 1.1f, 10
          , (GameObject)Resources.Load("PET/PM21"), -1, -1, GameObject.Find("PMR_21").GetComponent<Image>().sprite));
        PETDIC.Add(21, new PET_C(21, "デスフレア", 10, 6, 1900, 12, 200, 25, 0.8f, 150
           , (GameObject)Resources.Load("PET/PM22"), -1, -1, GameObject.Find("PMR_22").GetComponent<Image>().sprite));
        PETDIC.Add(22, new PET_C(22, "ゴブリンキング", 10, 1, 4700, 9, 100, 18, 1.2f, 500
          , (GameObject)Resources.Load("PET/PM23"), -1, -1, GameObject.Find("PMR_23").GetComponent<Image>().sprite));
        PETDIC.Add(23, new PET_C(23, "ヴァルハラ", 10, 4, 520000, 48, 0, 1, 0.9f, 7
         , (GameObject)Resources.Load("PET/PM24"), -1, -1, GameObject.Find("PMR_24").GetComponent<Image>().sprite));
        PETDIC.Add(24, new PET_C(24, "無限の屍", 10, 5, 360000, 47, 0, 1, 1.0f, 10
          , (GameObject)Resources.Load("PET/PM25"), -1, -1, GameObject.Find("PMR_25").GetComponent<Image>().sprite));
        PETDIC.Add(25, new PET_C(25, "キングパッシー", 10, 2, 1800, 10, 70, 20, 1.7f, 500
         , (GameObject)Resources.Load("PET/PM26"), -1, -1, GameObject.Find("PMR_26").GetComponent<Image>().sprite));


        //-ギフト等で取得するもの
        PETDIC.Add(26, new PET_C(26, "ビッグスライム", 1, 3, 10, 1, 800, 18, 0.9f, 5000
           , (GameObject)Resources.Load("PET/PM27"), 0, 100, GameObject.Find("PMR_27").GetComponent<Image>().sprite));
        // From key 26 onward, the two arguments after the prefab carry numbers, where keys 0 to 25
        // all pass -1 and -1.
        PETDIC.Add(27, new PET_C(27, "テリブルロード", 2, 1, 50, 3, 150, 19, 0.8f, 5000
           , (GameObject)Resources.Load("PET/PM28"), 1, 300, GameObject.Find("PMR_28").GetComponent<Image>().sprite));
        PETDIC.Add(28, new PET_C(28, "キマイラ", 3, 5, 75, 4, 180, 16, 1.0f, 5000
           , (GameObject)Resources.Load("PET/PM29"), 2, 300, GameObject.Find("PMR_29").GetComponent<Image>().sprite));
        PETDIC.Add(29, new PET_C(29, "タンタリ", 4, 3, 120, 5, 200, 18, 1.0f, 5000
           , (GameObject)Resources.Load("PET/PM30"), 3, 300, GameObject.Find("PMR_30").GetComponent<Image>().sprite));
        PETDIC.Add(30, new PET_C(30, "シリウス", 5, 2, 170, 6, 200, 21, 1.0f, 5000
           , (GameObject)Resources.Load("PET/PM31"), 4, 400, GameObject.Find("PMR_31").GetComponent<Image>().sprite));
        PETDIC.Add(31, new PET_C(31, "魔界戦士", 6, 3, 270, 29, 150, 18, 1.0f, 5000
           , (GameObject)Resources.Load("PET/PM32"), 5, 300, GameObject.Find("PMR_32").GetComponent<Image>().sprite));
        PETDIC.Add(32, new PET_C(32, "ピクシー", 7, 12, 18, 7, 400, 70, 0.8f, 5000
           , (GameObject)Resources.Load("PET/PM33"), 6, 400, GameObject.Find("PMR_33").GetComponent<Image>().sprite));
        PETDIC.Add(33, new PET_C(33, "スプリガン", 8, 4, 380, 17, 150, 13, 1f, 5000
           , (GameObject)Resources.Load("PET/PM34"), 7, 300, GameObject.Find("PMR_34").GetComponent<Image>().sprite));
        PETDIC.Add(34, new PET_C(34, "ダークマター", 10, 9, 53, 9, 150, 22, 1.0f, 700
           , (GameObject)Resources.Load("PET/PM35"), 9, 150, GameObject.Find("PMR_35").GetComponent<Image>().sprite));
        PETDIC.Add(35, new PET_C(35, "フォルネウス", 8, 13, 3, 58, 10, 2, 1.0f, 95
           , (GameObject)Resources.Load("PET/PM36"), 10, 150, GameObject.Find("PMR_36").GetComponent<Image>().sprite));
        PETDIC.Add(36, new PET_C(36, "サタン", 8, 11, 65, 45, 0, 1, 0.9f, 10
           , (GameObject)Resources.Load("PET/PM37"), 11, 89, GameObject.Find("PMR_37").GetComponent<Image>().sprite));
        PETDIC.Add(37, new PET_C(37, "黄金の宝箱のおっさん", 10, 15, 30, 13, 40, 3, 0.8f, 100
          , (GameObject)Resources.Load("PET/PM38"), 13, 5, GameObject.Find("PMR_38").GetComponent<Image>().sprite));

        PETDIC.Add(38, new PET_C(38, "オロチ", 10, 6, 290000, 43, 1, 1, 1.0f, 20
          , (GameObject)Resources.Load("PET/PM39"), 14, 15, GameObject.Find("PMR_39").GetComponent<Image>().sprite));
        PETDIC.Add(39, new PET_C(39, "アスラ", 7, 3, 1800, 23, 473, 26, 0.8f, 999
          , (GameObject)Resources.Load("PET/PM40"), 16, 180, GameObject.Find("PMR_40").GetComponent<Image>().sprite));
        PETDIC.Add(40, new PET_C(40, "キャットエリート", 7, 2, 1500, 24, 473, 26, 0.7f, 999
          , (GameObject)Resources.Load("PET/PM41"), 17, 180, GameObject.Find("PMR_41").GetComponent<Image>().sprite));
        PETDIC.Add(41, new PET_C(41, "メタルタイガー", 8, 16, 16, 56, 10, 1, 0.7f, 50
         , (GameObject)Resources.Load("PET/PM42"), 18, 150, GameObject.Find("PMR_42").GetComponent<Image>().sprite));
        PETDIC.Add(42, new PET_C(42, "アビスエンペラー", 10, 6, 1100000, 14, 0, 1, 0.9f, 9
          , (GameObject)Resources.Load("PET/PM43"), 19, 4, GameObject.Find("PMR_43").GetComponent<Image>().sprite));
        PETDIC.Add(43, new PET_C(43, "イビルセイント", 10, 2, 420000, 46, 0, 1, 1.0f, 15
        , (GameObject)Resources.Load("PET/PM44"), 20, 10, GameObject.Find("PMR_44").GetComponent<Image>().sprite));
        PETDIC.Add(44, new PET_C(44, "バフォメット", 10, 10, 400, 48, 0, 1, 1.0f, 20
           , (GameObject)Resources.Load("PET/PM45"), 23, 7, GameObject.Find("PMR_45").GetComponent<Image>().sprite));
        PETDIC.Add(45, new PET_C(45, "次元の屍", 10, 14, 30, 51, 5, 2, 1.0f, 25
          , (GameObject)Resources.Load("PET/PM46"), 24, 10, GameObject.Find("PMR_46").GetComponent<Image>().sprite));

        // The pet result window is looked up before it is hidden, because Find would not locate it
        // once it is inactive.
        PETRESWND = GameObject.Find("PETRESWND");
        PETRESWND.SetActive(false);
    }

    public static void ITEMSETID()
    {
        // Copies each ITEM_ID from ITEMDIC into ITEMDIC_ID in dictionary enumeration order. The
        // list is not cleared first, so a second call appends every id again.
        foreach (ITEM_C AFO in ITEMDIC.Values)
        {
            ITEMDIC_ID.Add(AFO.ITEM_ID);
        }
    }

    public static bool ITEMSHOW(string itemid)
    {
        bool resul = false;
        // Searches ITEMDIC_ID linearly and returns true on the first matching id. It returns false
        // when nothing matches or the list is empty, so ITEMSETID must have run first for any id
        // to be found.
        for (int o =0; o < ITEMDIC_ID.Count; o++)
        {
            if (ITEMDIC_ID[o] == itemid)
            {
                resul = true;
                break;
            }
        }
        return resul;
    }

    public static bool OPBOOLCHECK(int OPNO)
    {
        // A negative OPNO also returns true, since only the upper bound is tested.
        bool resul = true;
        // True while OPNO is below the option count, so it is a valid index of OP_LIST_GL.
        if(OP_LIST_GL.Count <= OPNO)
        {
            resul = false;
        }
        return resul;
    }

    /// <summary>
    /// SE専用の音量調整
    /// </summary>
    public static void SE_SET(float v)
    {
        // Applies one volume to every sound-effect source listed here. BGM sources are set
        // separately by BGM_SET, so the two levels stay independent.
        CanselAudio.volume = (v);
        SelectAudio.volume = (v);
        NotAudio.volume = (v);
        AtkAudio.volume = (v);
        kirikaeAudio.volume = (v);
        KeyInAudio.volume = (v);
        SellAudio.volume = (v);
        EquipBtnAudio.volume = (v);
        PopAudio.volume = (v);
        ItemGetAudio.volume = (v);
        StrongSuccessAudio.volume = (v);
        renseiaudio.volume = (v);
        MatGetAudio.volume = (v);
        UpAudio.volume = (v);
        LGAudio.volume = (v);
        CAudioSource.volume = (v);
        WAudioSource.volume = (v);
        WAudioSource2.volume = (v);
        WAudioSource3.volume = (v);
        WAudioSource4.volume = (v);
        CDXAudioSource.volume = (v);
    }
    /// <summary>
    /// BGM専用の音量調整
    /// </summary>
    public static void BGM_SET(float volume)
    {
        // Applies one volume to the five music sources.
        FieldAudio.volume = volume;
        mainaudio.volume = volume;
        OihagiAudio.volume = volume;
        AR11Audio.volume = volume;
        AR12Audio.volume = volume;
    }

    public static string REN(int RECOUNT)
    {
        // Builds a prefix from the count, so 3 gives "RE3_" and -2 gives "RE-2_"; zero gives an
        // empty string.
        string RESTR = string.Empty;
        if(RECOUNT != 0)
        {
            RESTR = "RE" + RECOUNT + "_";
        }
       

        return RESTR;
    }



    public static string AWSTRGET( int Aw)
    {
        string RESTR = string.Empty;

        // Maps 1, 2 and 3 to the suffixes DX, EX and ULT; 0 and any other value give an empty
        // string.
        switch (Aw)
        {
            case 0:
                RESTR = string.Empty;
                break;
            case 1:
                RESTR = "DX";
                break;
            case 2:
                RESTR = "EX";
                break;
            case 3:
                RESTR = "ULT";
                break;
        }
        return RESTR;
    }

    public static string PLUSSTRGET(int PlusValue)
    {
        string RESTR = string.Empty;
        // Positive values get an explicit plus, so 5 gives "+5". Negatives keep their own minus
        // sign, so -3 gives "-3". Zero gives an empty string.
        if (PlusValue > 0)
        {
            RESTR = "+" + PlusValue;
        }
        if (PlusValue == 0)
        {
            RESTR = string.Empty;
        }
        if (PlusValue < 0)
        {
            RESTR = PlusValue + string.Empty;
        }
        return RESTR;
    }

    public static string RARESTRGET( int Rare)
    {
        // Starts from the normal label, so 0 and any value other than 1, 2 or 3 come back as
        // normal. 1, 2 and 3 give the rare, legend and epic labels.
        string RESTR = "[ノーマル]";

        switch (Rare)
        {
            case 1:
                RESTR = "[レア]";
                break;
            case 2:
                RESTR = "[レジェンド]";
                break;
            case 3:
                RESTR = "[エピック]";
                break;
        }
        return RESTR;
    }

    public static int UQV_GET(string ITEMID,int AWAKE)
    {
        int retuqv = 0;
        // Picks one of the item's four unique values by awakening level 0 to 3 and casts it to
        // int; any other level returns 0. An ITEMID missing from ITEMDIC throws
        // KeyNotFoundException from the indexer.
        switch (AWAKE)
        {
            case 0:
                retuqv = (int)GSD.ITEMDIC[ITEMID].ITEM_UQ_VALUE;
                break;

            case 1:
                retuqv = (int)GSD.ITEMDIC[ITEMID].ITEM_UQ_VALUE2;
                break;

            case 2:
                retuqv = (int)GSD.ITEMDIC[ITEMID].ITEM_UQ_VALUE3;
                break;

            case 3:
                retuqv = (int)GSD.ITEMDIC[ITEMID].ITEM_UQ_VALUE4;
                break;
        }

        return retuqv;

    }

    public static string REV(float  ADD_VALUE,int RECNT,int pflg = 0)
    {
        // The amount comes from COGL_SCRIPT.EQRE_CALC. A zero result gives an empty string;
        // otherwise the result is " (+n)", with a full-width percent sign inside when pflg is 1 or
        // more, so 12 with pflg 1 gives " (+12％)".
        int retval = (COGL_SCRIPT.EQRE_CALC(ADD_VALUE, RECNT));
        string retstr = string.Empty;
        if(retval != 0)
        {
            retstr = " (+" + retval + ")";

            if(pflg >= 1)
            {
                retstr = " (+" + retval + "％)";
            }
        }
 

        return retstr;
    }

    public static string PERSTRGET(int eqelem)
    {
       

        string retpstr = string.Empty;
        // Only eqelem 5 gets the full-width percent sign; every other value gives an empty string.
        if (eqelem == 5)
        {
            retpstr = "％";
        }
        return retpstr;
    }


}

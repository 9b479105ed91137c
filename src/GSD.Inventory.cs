/*
 * Holds the game's static inventory and stage-progress logic as part of the GSD partial class.
 * SLATESET fills the lookup tables and the slate icon list. The inventory helpers check, add,
 * count and remove items across three stores: consumables in C_INV_LIST_GL, other items in
 * O_INV_LIST_GL, and equipment in E_INV_LIST_LIST_GL, which holds one list per equipment element.
 * Each change is followed by INVITEM_SAVE.INVSAVE with slot 0, 2 or 1 respectively. Small helpers
 * format option and element text, scale UI labels, and floor numbers. STAGE_SAVE writes the clear
 * flags and field counts of three stage lists to PlayerPrefs.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Gsd.
/// スレートの生成
/// </summary>
public static partial class GSD {

    /// <summary>
    /// スレートを作る
    /// </summary>
    public static void SLATESET() {

        
        // Each table is created anew with new, so calling SLATESET again replaces the earlier
        // lists rather than appending to them. Here twenty entries are built, with ids 0 to 19
        // that match their list index.
        CROWN_LIST_A_GL = new List<CROWN_C>();
        CROWN_LIST_A_GL.Add(new CROWN_C(0, "下級の"));
        CROWN_LIST_A_GL.Add(new CROWN_C(1, "淀んだ"));
        CROWN_LIST_A_GL.Add(new CROWN_C(2, "汚れた"));
        CROWN_LIST_A_GL.Add(new CROWN_C(3, "荒れた"));
        CROWN_LIST_A_GL.Add(new CROWN_C(4, "廃れた"));
        CROWN_LIST_A_GL.Add(new CROWN_C(5, "かすかな"));
        CROWN_LIST_A_GL.Add(new CROWN_C(6, "寂れた"));
        CROWN_LIST_A_GL.Add(new CROWN_C(7, "濁った"));
        CROWN_LIST_A_GL.Add(new CROWN_C(8, "普通の"));
        CROWN_LIST_A_GL.Add(new CROWN_C(9, "綺麗な"));
        CROWN_LIST_A_GL.Add(new CROWN_C(10, "煌めく"));
        CROWN_LIST_A_GL.Add(new CROWN_C(11, "光る"));
        CROWN_LIST_A_GL.Add(new CROWN_C(12, "静かな"));
        CROWN_LIST_A_GL.Add(new CROWN_C(13, "派手な"));
        CROWN_LIST_A_GL.Add(new CROWN_C(14, "神秘的な"));
        CROWN_LIST_A_GL.Add(new CROWN_C(15, "夢の"));
        CROWN_LIST_A_GL.Add(new CROWN_C(16, "至高の"));
        CROWN_LIST_A_GL.Add(new CROWN_C(17, "輝く"));
        CROWN_LIST_A_GL.Add(new CROWN_C(18, "高級な"));
        CROWN_LIST_A_GL.Add(new CROWN_C(19, "究極の"));

        // Twenty entries, ids 0 to 19. Each one also carries a prefab loaded from Resources, where
        // id i is paired with path STAGE/ST(i+1); for example, id 0 loads STAGE/ST1 and id 19
        // loads STAGE/ST20.
        CROWN_LIST_B_GL = new List<CROWN_C>();
        // Resources.Load returns null when no asset exists at the path, and the cast to GameObject
        // then passes that null through without throwing.
        CROWN_LIST_B_GL.Add(new CROWN_C(0, "淡い",(GameObject)Resources.Load("STAGE/ST1")));
        CROWN_LIST_B_GL.Add(new CROWN_C(1, "小さい", (GameObject)Resources.Load("STAGE/ST2")));
        CROWN_LIST_B_GL.Add(new CROWN_C(2, "細かい", (GameObject)Resources.Load("STAGE/ST3")));
        CROWN_LIST_B_GL.Add(new CROWN_C(3, "脆い", (GameObject)Resources.Load("STAGE/ST4")));
        CROWN_LIST_B_GL.Add(new CROWN_C(4, "固い", (GameObject)Resources.Load("STAGE/ST5")));
        CROWN_LIST_B_GL.Add(new CROWN_C(5, "繊細な", (GameObject)Resources.Load("STAGE/ST6")));
        CROWN_LIST_B_GL.Add(new CROWN_C(6, "鋼鉄の", (GameObject)Resources.Load("STAGE/ST7")));
        CROWN_LIST_B_GL.Add(new CROWN_C(7, "大きい", (GameObject)Resources.Load("STAGE/ST8")));
        CROWN_LIST_B_GL.Add(new CROWN_C(8, "巨大な", (GameObject)Resources.Load("STAGE/ST9")));
        CROWN_LIST_B_GL.Add(new CROWN_C(9, "悪魔の", (GameObject)Resources.Load("STAGE/ST10")));
        CROWN_LIST_B_GL.Add(new CROWN_C(10, "魔物の", (GameObject)Resources.Load("STAGE/ST11")));
        CROWN_LIST_B_GL.Add(new CROWN_C(11, "死神の", (GameObject)Resources.Load("STAGE/ST12")));
        CROWN_LIST_B_GL.Add(new CROWN_C(12, "大地の", (GameObject)Resources.Load("STAGE/ST13")));
        CROWN_LIST_B_GL.Add(new CROWN_C(13, "天界の", (GameObject)Resources.Load("STAGE/ST14")));
        CROWN_LIST_B_GL.Add(new CROWN_C(14, "魔界の", (GameObject)Resources.Load("STAGE/ST15")));
        CROWN_LIST_B_GL.Add(new CROWN_C(15, "地獄の", (GameObject)Resources.Load("STAGE/ST16")));
        CROWN_LIST_B_GL.Add(new CROWN_C(16, "時空の", (GameObject)Resources.Load("STAGE/ST17")));
        CROWN_LIST_B_GL.Add(new CROWN_C(17, "金の", (GameObject)Resources.Load("STAGE/ST18")));
        CROWN_LIST_B_GL.Add(new CROWN_C(18, "異空間の", (GameObject)Resources.Load("STAGE/ST19")));
        CROWN_LIST_B_GL.Add(new CROWN_C(19, "虚無の", (GameObject)Resources.Load("STAGE/ST20")));


            // Eighty-four entries are built, with ids 0 to 83 in list order. Each entry has an
            // item id string and two integers. The same item id can appear more than once with
            // different numbers; for example, "1004" appears at indexes 7, 9, 10, 11 and 12.
            SLATE_ITEM_LIST_GL = new List<SLATE_ITEM_C>();
        SLATE_ITEM_LIST_GL.Add(new SLATE_ITEM_C(0, "0003", 200, 0));
        SLATE_ITEM_LIST_GL.Add(new SLATE_ITEM_C(1, "0004", 200, 0));
        SLATE_ITEM_LIST_GL.Add(new SLATE_ITEM_C(2, "0005", 100, 0));
        SLATE_ITEM_LIST_GL.Add(new SLATE_ITEM_C(3, "0008", 200, 0));
        SLATE_ITEM_LIST_GL.Add(new SLATE_ITEM_C(4, "0009", 100, 0));
        SLATE_ITEM_LIST_GL.Add(new SLATE_ITEM_C(5, "0015", 2, 0));
        SLATE_ITEM_LIST_GL.Add(new SLATE_ITEM_C(6, "0018", 2, 0));
        SLATE_ITEM_LIST_GL.Add(new SLATE_ITEM_C(7, "1004", 20, 0));
        SLATE_ITEM_LIST_GL.Add(new SLATE_ITEM_C(8, "1000", 20, 0));
        SLATE_ITEM_LIST_GL.Add(new SLATE_ITEM_C(9, "1004", 40, 0));
        SLATE_ITEM_LIST_GL.Add(new SLATE_ITEM_C(10, "1004", 70, 20));
        SLATE_ITEM_LIST_GL.Add(new SLATE_ITEM_C(11, "1004", 120, 40));
        SLATE_ITEM_LIST_GL.Add(new SLATE_ITEM_C(12, "1004", 350, 80));
        SLATE_ITEM_LIST_GL.Add(new SLATE_ITEM_C(13, "1005", 5, 0));
        SLATE_ITEM_LIST_GL.Add(new SLATE_ITEM_C(14, "1008", 5, 0));
        SLATE_ITEM_LIST_GL.Add(new SLATE_ITEM_C(15, "1006", 3, 10));
        SLATE_ITEM_LIST_GL.Add(new SLATE_ITEM_C(16, "1010", 3, 10));
        SLATE_ITEM_LIST_GL.Add(new SLATE_ITEM_C(17, "1011", 20, 12));
        SLATE_ITEM_LIST_GL.Add(new SLATE_ITEM_C(18, "1013", 2, 15));
        SLATE_ITEM_LIST_GL.Add(new SLATE_ITEM_C(19, "0020", 3, 0));
        SLATE_ITEM_LIST_GL.Add(new SLATE_ITEM_C(20, "0021", 3, 0));
        SLATE_ITEM_LIST_GL.Add(new SLATE_ITEM_C(21, "0022", 3, 0));
        SLATE_ITEM_LIST_GL.Add(new SLATE_ITEM_C(22, "7000", 150, 0));
        SLATE_ITEM_LIST_GL.Add(new SLATE_ITEM_C(23, "7001", 150, 0));
        SLATE_ITEM_LIST_GL.Add(new SLATE_ITEM_C(24, "7002", 150, 0));
        SLATE_ITEM_LIST_GL.Add(new SLATE_ITEM_C(25, "7003", 80, 0));
        SLATE_ITEM_LIST_GL.Add(new SLATE_ITEM_C(26, "7004", 80, 0));
        SLATE_ITEM_LIST_GL.Add(new SLATE_ITEM_C(27, "7005", 120, 0));
        SLATE_ITEM_LIST_GL.Add(new SLATE_ITEM_C(28, "0010", 10, 6));
        SLATE_ITEM_LIST_GL.Add(new SLATE_ITEM_C(29, "0011", 10, 6));
        SLATE_ITEM_LIST_GL.Add(new SLATE_ITEM_C(30, "7006", 7, 15));
        SLATE_ITEM_LIST_GL.Add(new SLATE_ITEM_C(31, "7007", 7, 15));
        SLATE_ITEM_LIST_GL.Add(new SLATE_ITEM_C(32, "7008", 7, 15));
        SLATE_ITEM_LIST_GL.Add(new SLATE_ITEM_C(33, "7009", 7, 30));
        SLATE_ITEM_LIST_GL.Add(new SLATE_ITEM_C(34, "7010", 7, 50));
        SLATE_ITEM_LIST_GL.Add(new SLATE_ITEM_C(35, "0012", 5,50));
        SLATE_ITEM_LIST_GL.Add(new SLATE_ITEM_C(36, "1029", 7, 60));
        SLATE_ITEM_LIST_GL.Add(new SLATE_ITEM_C(37, "1035", 6, 20));
        SLATE_ITEM_LIST_GL.Add(new SLATE_ITEM_C(38, "1005", 8, 20));
        SLATE_ITEM_LIST_GL.Add(new SLATE_ITEM_C(39, "1008", 8, 20));
        SLATE_ITEM_LIST_GL.Add(new SLATE_ITEM_C(40, "1006", 6, 20));
        SLATE_ITEM_LIST_GL.Add(new SLATE_ITEM_C(41, "1030", 18, 85));
        SLATE_ITEM_LIST_GL.Add(new SLATE_ITEM_C(42, "1029", 15, 70));
        SLATE_ITEM_LIST_GL.Add(new SLATE_ITEM_C(43, "1013", 8, 40));
        SLATE_ITEM_LIST_GL.Add(new SLATE_ITEM_C(44, "0023", 3, 20));
        SLATE_ITEM_LIST_GL.Add(new SLATE_ITEM_C(45, "0024", 3, 20));
        SLATE_ITEM_LIST_GL.Add(new SLATE_ITEM_C(46, "1046", 3, 800));
        SLATE_ITEM_LIST_GL.Add(new SLATE_ITEM_C(47, "0016", 1, 100));
        SLATE_ITEM_LIST_GL.Add(new SLATE_ITEM_C(48, "0016", 1, 150));
        SLATE_ITEM_LIST_GL.Add(new SLATE_ITEM_C(49, "7014", 5, 80));
        SLATE_ITEM_LIST_GL.Add(new SLATE_ITEM_C(50, "0029", 3, 20));
        SLATE_ITEM_LIST_GL.Add(new SLATE_ITEM_C(51, "7011", 5, 120));
        SLATE_ITEM_LIST_GL.Add(new SLATE_ITEM_C(52, "7012", 5, 100));
        SLATE_ITEM_LIST_GL.Add(new SLATE_ITEM_C(53, "7013", 5, 100));
        SLATE_ITEM_LIST_GL.Add(new SLATE_ITEM_C(54, "1037", 2, 150));
        SLATE_ITEM_LIST_GL.Add(new SLATE_ITEM_C(55, "0013", 2, 120));
        SLATE_ITEM_LIST_GL.Add(new SLATE_ITEM_C(56, "0014", 2, 120));
        SLATE_ITEM_LIST_GL.Add(new SLATE_ITEM_C(57, "1001", 2, 130));
        SLATE_ITEM_LIST_GL.Add(new SLATE_ITEM_C(58, "1002", 2, 100));
        SLATE_ITEM_LIST_GL.Add(new SLATE_ITEM_C(59, "1007", 1, 900));
        SLATE_ITEM_LIST_GL.Add(new SLATE_ITEM_C(60, "0037", 1, 700));
        SLATE_ITEM_LIST_GL.Add(new SLATE_ITEM_C(61, "0038", 1, 700));
        SLATE_ITEM_LIST_GL.Add(new SLATE_ITEM_C(62, "0039", 1, 700));
        SLATE_ITEM_LIST_GL.Add(new SLATE_ITEM_C(63, "0040", 1, 650));
        SLATE_ITEM_LIST_GL.Add(new SLATE_ITEM_C(64, "0041", 1, 650));
        SLATE_ITEM_LIST_GL.Add(new SLATE_ITEM_C(65, "0042", 1, 650));
        SLATE_ITEM_LIST_GL.Add(new SLATE_ITEM_C(66, "0026", 1, 230));
        SLATE_ITEM_LIST_GL.Add(new SLATE_ITEM_C(67, "0027", 1, 230));
        SLATE_ITEM_LIST_GL.Add(new SLATE_ITEM_C(68, "0028", 1, 220));
        SLATE_ITEM_LIST_GL.Add(new SLATE_ITEM_C(69, "0030", 2, 220));
        SLATE_ITEM_LIST_GL.Add(new SLATE_ITEM_C(70, "7018", 1, 420));
        SLATE_ITEM_LIST_GL.Add(new SLATE_ITEM_C(71, "7020", 1, 920));
        SLATE_ITEM_LIST_GL.Add(new SLATE_ITEM_C(72, "7016", 1, 499));
        SLATE_ITEM_LIST_GL.Add(new SLATE_ITEM_C(73, "1007", 1, 399));
        SLATE_ITEM_LIST_GL.Add(new SLATE_ITEM_C(74, "0037", 1, 399));
        SLATE_ITEM_LIST_GL.Add(new SLATE_ITEM_C(75, "0038", 1, 399));
        SLATE_ITEM_LIST_GL.Add(new SLATE_ITEM_C(76, "0039", 1, 399));
        SLATE_ITEM_LIST_GL.Add(new SLATE_ITEM_C(77, "0040", 1, 399));
        SLATE_ITEM_LIST_GL.Add(new SLATE_ITEM_C(78, "0041", 1, 399));
        SLATE_ITEM_LIST_GL.Add(new SLATE_ITEM_C(79, "0026", 2, 450));
        SLATE_ITEM_LIST_GL.Add(new SLATE_ITEM_C(80, "0027", 2, 450));
        SLATE_ITEM_LIST_GL.Add(new SLATE_ITEM_C(81, "0028", 2, 450));
        SLATE_ITEM_LIST_GL.Add(new SLATE_ITEM_C(82, "0030", 2, 450));
        SLATE_ITEM_LIST_GL.Add(new SLATE_ITEM_C(83, "7019", 1, 650));


        

        // The icon list is rebuilt on every call. It reads SLATE_ELEM_COUNTER icons, named SLATE0
        // up to SLATE(SLATE_ELEM_COUNTER - 1) under SLATEALL.
        SLATE_ICONLIST_GL = new List<Image>();
        //ItemIcoのSEt
        for (int i = 0; i < SLATE_ELEM_COUNTER; i++) {
            // GameObject.Find returns null for a missing or inactive object, and GetComponent on
            // that null throws. Every SLATEn object must therefore exist and be active when
            // SLATESET runs.
            SLATE_ICONLIST_GL.Add(GameObject.Find("SLATEALL/SLATE"+i).GetComponent<Image>());
        }

    }

    /// <summary>
    /// 強化時加護文字列取得
    /// </summary>
    public static string RET_OPSTR(int OPNO, int OPVALUE) {
        // Option numbers 14, 15, 31, 32, 35, 39 and 40 store their value in tenths and are shown
        // with one decimal place. Every other option is shown as a plain integer. The format
        // string comes from OP_LIST_GL[OPNO], so OPNO must be a valid index into that list.
        string ret = string.Empty;
        if (OPNO == 14 || OPNO == 15 || OPNO == 31 || OPNO == 32 || OPNO == 35 || OPNO == 39 || OPNO == 40) {
            // For example, OPNO 14 with OPVALUE 25 gives 25 / 10 = 2.5, which is formatted as
            // "2.5". The cast to float keeps the division from truncating to 2.
            ret = string.Format(OP_LIST_GL[OPNO],((float)OPVALUE / 10).ToString("F1"));

            

            // Options 31 and 32 replace the string built above with one that adds 1 to the value.
            // For example, OPVALUE 25 gives 2.5 + 1, shown as "3.5".
            if (OPNO == 31 || OPNO == 32) {
                ret = string.Format(OP_LIST_GL[OPNO], ((float)OPVALUE / 10 + 1).ToString("F1"));
            }

            
        }
        else {
            // Integer options are passed as text. For example, OPVALUE 120 fills the format slot
            // with "120".
            ret = string.Format(OP_LIST_GL[OPNO], OPVALUE.ToString());
        }

        return ret;
    }

    /// <summary>
    /// Returns true while the chosen store still has room. no 0 checks the consumable list against
    /// PL_INVSIZE, no 1 checks the equipment list of element elem against PL_EQINVSIZE, and no 2
    /// checks the other-item list against PL_INVSIZE. Any other no returns true. A list is full
    /// once its count reaches the size; for example, size 30 with 30 entries gives false.
    /// </summary>
    public static bool ITEM_INV_CHECK(int no, int elem, int mesflg = 0) {
        bool retFLG = true;

        switch (no) {
            case 0:
                if ((int)PLAYER_C.PL_INVSIZE <= GSD.C_INV_LIST_GL.Count) {
                    retFLG = false;
                }

                break;

            case 1:
                if ((int)PLAYER_C.PL_EQINVSIZE <= GSD.E_INV_LIST_LIST_GL[elem].Count) {
                    retFLG = false;
                }

                break;

            case 2:
                if ((int)PLAYER_C.PL_INVSIZE <= GSD.O_INV_LIST_GL.Count) {
                    retFLG = false;
                }

                break;


            default:
                break;
        }

        // On failure, no 1 shows DRNOT_MES[elem] unless mesflg is nonzero, and no 0 opens a window
        // with a fixed message. No 2 fails silently, leaving the caller to report it.
        if (retFLG == false) {
            if (no == 1 && mesflg == 0) {
                COGL_SCRIPT.InstantText(DRNOT_MES[elem]);
            } else if (no == 0) {
                COGL_SCRIPT.IWindowShow("消費欄に空きスペースがありません", true);
            }

            
        }

        return retFLG;
    }

    

    /// <summary>
    /// アイテムを持ち物に追加する
    /// </summary>
    public static bool ITEM_INV_ADD(string itemid, int itemcnt) {

        // invFlg is never set to true here, so the outcome of the add depends only on addFLG.
        bool invFlg = false;

        bool addFLG = false;

        bool ret = false;

        // The item's ITEM_ELEM chooses the store. Element 0 goes to the consumable list, and any
        // other element is searched in the other-item list. ITEMDIC must contain itemid, or the
        // dictionary lookup throws.
        int elem = ITEMDIC[itemid].ITEM_ELEM;

        // An existing stack is grown by itemcnt with no capacity check, so stacking succeeds even
        // when the list is full. Only the first entry with a matching id is updated.
        if (elem == 0) {
            for (int i = 0; i < C_INV_LIST_GL.Count; i++) {

                if (C_INV_LIST_GL[i].ID == itemid) {
                    C_INV_LIST_GL[i].COUNTv += itemcnt;
                    addFLG = true;
                    ret = true;
                    break;
                }
            }
        } else {
            for (int i = 0; i < O_INV_LIST_GL.Count; i++) {

                if (O_INV_LIST_GL[i].IDs == itemid) {
                    O_INV_LIST_GL[i].COUNTv += itemcnt;
                    addFLG = true;
                    ret = true;
                    break;
                }
            }
        }

        // When no stack was found, a new entry is added only if the list count is below
        // PL_INVSIZE; for example, size 30 with 29 entries accepts one more. Element values other
        // than 0 and 2 reach default and leave ret false.
        if (!invFlg && !addFLG) {
            switch (elem) {
                case 0:
                    if ((int)PLAYER_C.PL_INVSIZE > GSD.C_INV_LIST_GL.Count) {
                        C_INV_LIST_GL.Add(new CONSUME_INV_C(itemid, itemcnt));
                        ret = true;
                    } else {
                        ret = false;
                    }



                    break;


                // Elements other than 0 were searched in the other-item list above, but only
                // element 2 creates a new entry in it here.
                case 2:
                    if ((int)PLAYER_C.PL_INVSIZE > GSD.O_INV_LIST_GL.Count) {
                        O_INV_LIST_GL.Add(new ITEM_INV_C(itemid, itemcnt));
                        ret = true;
                    } else {
                        ret = false;
                    }

                    break;

                default:
                    break;

            }
        }


            // The save slot follows the element: 0 for consumables and 2 otherwise. The save runs
            // whether or not the add succeeded.
            if (elem == 0) {
            INVITEM_SAVE.INVSAVE(0);
        } else {
            INVITEM_SAVE.INVSAVE(2);
        }


        return ret;
    }





    


    /// <summary>
    /// 装備を持ち物にいれる。
    /// </summary>
    public static bool ITEM_EQ_INV_ADD(string itemid,int pvalue,int op1,int op1v,int op2,int op2v,int op3,int op3v, int eqrank,bool eqflg,bool lockflg,int gatyaflg,int recnt,int awake) {
        // Adds one equipment entry built from the given stats to the list for the item's equipment
        // element. It returns false, adding nothing, when that list already holds PL_EQINVSIZE
        // entries.
        bool ret = false;

        // ITEM_EQ_ELEM chooses which inner list of E_INV_LIST_LIST_GL receives the item. It must
        // be a valid index into that outer list.
        ITEM_C ic = ITEMDIC[itemid]; 

        if (PLAYER_C.PL_EQINVSIZE > GSD.E_INV_LIST_LIST_GL[ic.ITEM_EQ_ELEM].Count) {
            E_INV_LIST_LIST_GL[ic.ITEM_EQ_ELEM].Add(new EQUIP_INV_C(itemid, ic.ITEM_EQ_ELEM, pvalue, op1, op1v, op2, op2v, op3, op3v,eqrank,eqflg,lockflg,gatyaflg, recnt, awake));
            ret = true;
        }

        // Slot 1 is saved after the attempt, including when the list was full and nothing was
        // added.
        INVITEM_SAVE.INVSAVE(1);
        return ret;

    }


    /// <summary>
    /// 装備を持ち物にリストから再格納。
    /// </summary>
    public static bool ITEM_EQ_INV_READD(string itemids, int pvalue, int op1, int op1v, int op2, int op2v, int op3, int op3v, int eqrank, bool eqflg, bool lockflg, int gatyaflg, int recnt, int awake) {
        // Does the same as ITEM_EQ_INV_ADD but takes a longer id string. It rebuilds the entry
        // from the dictionary's ITEM_ID rather than from the given string.
        bool ret = false;

        // Takes the four characters that start at index 1 of the stored string. For example,
        // "X0123Y" gives "0123". The input must be at least five characters long, or Substring
        // throws.
        string itemid = itemids.Substring(1, 4);

        ITEM_C ic = new ITEM_C();
        ic = ITEMDIC[itemid];

        


        // The capacity rule matches ITEM_EQ_INV_ADD: the element's list must hold fewer than
        // PL_EQINVSIZE entries.
        if ((int)PLAYER_C.PL_EQINVSIZE > GSD.E_INV_LIST_LIST_GL[ic.ITEM_EQ_ELEM].Count) {
            E_INV_LIST_LIST_GL[ic.ITEM_EQ_ELEM].Add(new EQUIP_INV_C(ic.ITEM_ID, ic.ITEM_EQ_ELEM, pvalue, op1, op1v, op2, op2v, op3, op3v,eqrank,eqflg,lockflg,gatyaflg, recnt, awake));
            ret = true;
        }

        INVITEM_SAVE.INVSAVE(1);
        return ret;

    }

    public static void EQ_INV_ADD_FUNC(int sizeadd) {
        // The equipment inventory grows by sizeadd only while its current size is below
        // PL_INV_E_MAX. The inventory layout is then refreshed, and the player data is saved.
        if ((int)PLAYER_C.PL_EQINVSIZE < PLAYER_C.PL_INV_E_MAX) {
            PLAYER_C.PL_EQINVSIZE += sizeadd;
            COGL.GetComponent<SET_INVENTRY_SCRIPT>().PositionSet(PLAYER_C.PL_INVSIZE);
            PLAYER_C.PL_SAVE();
        }
    }


    /// <summary>
    /// 所持成長スレートの数を返す。
    /// </summary>
    public static int GROW_STONE_CHECK() {
        // Returns the count of the first other-item entry whose id is "1004", truncated to int. It
        // returns 0 when no such entry exists.
        int ret = 0;
        for (int i = 0; i < O_INV_LIST_GL.Count; i++) {
            if (O_INV_LIST_GL[i].IDs == "1004") {
                ret=(int)O_INV_LIST_GL[i].COUNTv;
                break;
            }
        }

        return ret;

    }

    /// <summary>
    /// decimalの小数点以下切り捨て
    /// </summary>
    public static decimal DConv(decimal dc) {
        // Math.Floor rounds toward negative infinity, so 2.7 becomes 2 and -2.5 becomes -3.
        decimal ret = System.Math.Floor(dc);
        return ret;
    }

    /// <summary>
    /// doubleの小数点以下切り捨て
    /// </summary>
    public static double DoubleConv(double dc) {
        // As with the decimal version, 3.9 becomes 3 and -0.1 becomes -1.
        double ret = System.Math.Floor(dc);
        return ret;
    }

    /// <summary>
    /// Returns the count of the first other-item entry with a matching id, or 0 when the id is
    /// absent. A caller cannot tell an absent item apart from a stack of zero.
    /// </summary>
    public static int OTHERITEM_COUNT_CHECK(string itemid) {
        int ret = 0;
        for (int i = 0; i < O_INV_LIST_GL.Count; i++) {
            if (O_INV_LIST_GL[i].IDs == itemid) {
                ret=(int)O_INV_LIST_GL[i].COUNTv;
                break;
            }
        }

        return ret;

    }

    /// <summary>
    /// Works like OTHERITEM_COUNT_CHECK, but over the consumable list and its ID field.
    /// </summary>
    public static int C_COUNT_CHECK(string itemid) {
        int ret = 0;
        for (int i = 0; i < C_INV_LIST_GL.Count; i++) {
            if (C_INV_LIST_GL[i].ID == itemid) {
                ret=(int)C_INV_LIST_GL[i].COUNTv;
                break;
            }
        }

        return ret;

    }

    /// <summary>
    /// Returns the list index of the first consumable with a matching id, or -1 when none matches.
    /// Callers must check for -1 before indexing with the result.
    /// </summary>
    public static int C_INDEX_CHECK(string itemid) {
        int ret = -1;
        for (int i = 0; i < C_INV_LIST_GL.Count; i++) {
            if (C_INV_LIST_GL[i].ID == itemid) {
                return i;
            }
        }

        return ret;

    }

    /// <summary>
    /// もちものアイテムをチェックするメソッド
    /// </summary>
    public static bool ITEM_BOOL_CHECK(int no, string itemid,int itemcount) {

        // Reports whether store no holds at least itemcount of itemid. For example, a stack of 5
        // passes for itemcount 5 but fails for 6.
        bool retb=false;
        int cnt = 0;

        // Only stores 0 and 2 set a loop bound. For no 1 or any other value, cnt stays 0, the loop
        // never runs, and the method returns false.
        if (no == 0) {
            cnt = GSD.C_INV_LIST_GL.Count;
        }

        if (no == 2) {
            cnt = O_INV_LIST_GL.Count;
        }


        for (int i = 0; i < cnt;i++) {
            switch (no) {
                case 0:
                    if (C_INV_LIST_GL[i].ID == itemid && (int)C_INV_LIST_GL[i].COUNTv >= itemcount) {
                        retb = true;
                    }

                    break;

                case 1:

                    break;

                case 2:
                    if (O_INV_LIST_GL[i].IDs == itemid && (int)O_INV_LIST_GL[i].COUNTv >= itemcount) {
                        retb = true;
                    }

                    break;

                default:

                    break;
            }

            // Scanning stops at the first entry that satisfies both the id and the count.
            if (retb) {
                break;
            }

        }

        return retb;
    }


    /// <summary>
    /// 装備要素の文字列取得
    /// </summary>
    public static string EQ_ELEM_STRINGCHANGE(int elem) {
        string str = string.Empty;

        // Maps an equipment element 0 to 5 to its label prefix. Elements 1 and 2 share the same
        // text, and any value outside 0 to 5 returns an empty string.
        switch (elem) {
            case 0:
                str = "攻撃力+";
                break;

            case 1:
                str = "防御力+";
                break;

            case 2:
                str = "防御力+";
                break;

            case 3:
                str = "命中+";
                break;

            case 4:
                str = "回避+";
                break;

            case 5:
                str = "追加ダメージ+";
                break;

            default:
                break;
        }

        return str;

    }

    /// <summary>
    /// 装備要素からメッセージを再取得
    /// </summary>
    public static string EQ_ELEM_CHECK(int elem) {
        // Gives the same mapping as EQ_ELEM_STRINGCHANGE, element for element, including the empty
        // string for values outside 0 to 5.
        string str = string.Empty;

        switch (elem) {
            case 0:
                str = "攻撃力+";
                break;

            case 1:
                str = "防御力+";
                break;

            case 2:
                str = "防御力+";
                break;

            case 3:
                str = "命中+";
                break;

            case 4:
                str = "回避+";
                break;

            case 5:
                str = "追加ダメージ+";
                break;

            default:
				break;
        }

        return str;

    }

    /// <summary>
    /// 装備要素によって加護とその値を返す
    /// </summary>
    public static string EQ_OPNGET(int elem,string value) {
        string str = string.Empty;

        // Builds the label with the value appended. Only element 5 adds a full-width percent sign;
        // for example, element 5 with "12" gives "追加ダメージ+12％". Values outside 0 to 5 give an empty
        // string.
        switch (elem) {
            case 0:
                str = "攻撃力+"+value;
                break;

            case 1:
                str = "防御力+"+value;
                break;

            case 2:
                str = "防御力+" + value;
                break;

            case 3:
                str = "命中+" + value;
                break;

            case 4:
                str = "回避+" + value;
                break;

            case 5:
                str = "追加ダメージ+" + value+"％";
                break;

            default:
				break;
        }

        return str;

    }

    /// <summary>
    /// バフのクリア
    /// </summary>
    public static void INVBUFF_CLEAR() {
        // Resets the shared selection fields to 0 and the empty string, so that a later inventory
        // action does not read values left over from an earlier one.
        INVELEMENT_GL = 0;
        INVNO_GL = 0;
        INVCOUNT_GL = 0;
        EQ_ELEM_GL = 0;
        ITEM_SELL_GL = 0;
        ITEMID_GL = string.Empty;

    }

    /// <summary>
    /// 装備アイテムのセット
    /// </summary>
    /// <param name="elem">装備</param>
    /// <param name="invno">操作対象</param>
    public static void EQ_SET(int elem,int invno) {
    }

    /// <summary>
    /// 消費アイテムの使用
    /// </summary>
    /// <param name="elem">消費</param>
    /// <param name="invno">操作対象</param>
    public static void ITEM_USE(int elem,int invno) {

        // The count is decremented only while it is at least 1, so it never goes below zero. The
        // entry stays in the list even when it reaches 0, and slot 0 is saved on every call. invno
        // must be a valid index into the consumable list.
        if ((int)C_INV_LIST_GL[invno].COUNTv >= 1) {
            C_INV_LIST_GL[invno].COUNTv--;
        }
        INVITEM_SAVE.INVSAVE(0);
    }

    /// <summary>
    /// アイテム削除
    /// </summary>
    public static void ITEM_DELETE(int no, string itemid,int value) {

        // Store 1 changes no list here. It only refreshes the equipment count display on
        // ContinueOBJ and saves slot 1, so itemid and value are ignored for equipment.
        if (no == 1) {          
            GameObject.Find("ContinueOBJ").GetComponent<SET_INVENTRY_SCRIPT>().EQCOUNTONLYSET();
            INVITEM_SAVE.INVSAVE(1);
        }

        // Subtracts value from the first matching consumable. A result of zero or below is passed
        // to C_DELETECHECK with that index. For example, a count of 3 minus 5 gives -2 and
        // triggers the check. Nothing is saved when the id is not found.
        if (no == 0) {
            for (int i = 0; i < C_INV_LIST_GL.Count; i++) {
                if (C_INV_LIST_GL[i].ID == itemid) {
                    C_INV_LIST_GL[i].COUNTv -= value;
                    if ((int)C_INV_LIST_GL[i].COUNTv <= 0) {
                        COGL.GetComponent<SET_INVENTRY_SCRIPT>().C_DELETECHECK(i);
                    }
                    INVITEM_SAVE.INVSAVE(0);

                    break;
                }
            }
        }

        if (no == 2) {
            for (int i = 0; i < O_INV_LIST_GL.Count; i++) {
                //アイテムが見つかった。
                if (O_INV_LIST_GL[i].IDs == itemid) {
                    O_INV_LIST_GL[i].COUNTv -= value;

                    // In the other-item store, OTHER_STONECHECK is called only when the count
                    // lands exactly on 0 after the subtraction.
                    if ((int)O_INV_LIST_GL[i].COUNTv == 0) {
                        COGL.GetComponent<SET_INVENTRY_SCRIPT>().OTHER_STONECHECK(i);
                    }

                    // The Materia-stone label is re-read from the list after the subtraction, so it
                    // shows the count after any change made by OTHER_STONECHECK.
                    if (itemid == "1006") {
                        MATSTONE_VALUE.text = OTHERITEM_COUNT_CHECK(itemid).ToString();
                    }

                    // Slot 2 is saved only when a matching entry was found, because the loop exits
                    // right after this save.
                    INVITEM_SAVE.INVSAVE(2);
                    break;
                }
            }
        }


    }

    /// <summary>
    /// 連成デバイスモード時のラベルスケール
    /// </summary>
    public static void OPLABEL_SCALE(float scale) {
        // Applies one uniform scale to all four option label transforms. The Vector2 converts
        // implicitly to a Vector3 whose z is 0.
        OP0_TR.localScale = new Vector2(scale, scale);
        OP1_TR.localScale = new Vector2(scale, scale);
        OP2_TR.localScale = new Vector2(scale, scale);
        OP3_TR.localScale = new Vector2(scale, scale);

    }

    /// <summary>
    /// 連成デバイスモード時のラベルスケール
    /// </summary>
    public static void RENSEI_SCALE(float scale) {
        // Scales the label, button and K objects together with the same factor, using the same
        // Vector2 conversion as OPLABEL_SCALE.
        RENSEI_OP_LABELOBJ.localScale = new Vector2(scale, scale);
        RENSEI_OP_BTNOBJ.localScale = new Vector2(scale, scale);
        RENSEI_K_OBJ.localScale = new Vector2(scale, scale);

    }



    public static void STAGE_SAVE() {

        // Nothing is written while END_FLG is set. Otherwise the clear flags and field counts of
        // each of the three stage lists are joined with commas under their own PlayerPrefs keys.
        if (!END_FLG) {

            string strF = string.Empty;
            string strC = string.Empty;

            for (int i = 0; i < STAGE_LIST_GL.Count; i++) {
                strF += STAGE_LIST_GL[i].S_CLEAR_FLG.ToString() + ",";
            }

            // Removing the last character strips the trailing comma; for example, entries 1, 0 and
            // 2 build "1,0,2," and become "1,0,2". Each stage list must hold at least one entry,
            // since Substring with length -1 throws on an empty string.
            strF = strF.Substring(0, strF.Length - 1);

            for (int i = 0; i < STAGE_LIST_GL.Count; i++) {
                strC += STAGE_LIST_GL[i].FIELD_CNT.ToString() + ",";
            }

            strC = strC.Substring(0, strC.Length - 1);


            // The normal stage list uses the keys STAGE_L_F and STAGE_L_C. Both strings list the
            // stages in the same order, so the nth value in each belongs to the same stage.
            PlayerPrefs.SetString("STAGE_L_F", strF);
            PlayerPrefs.SetString("STAGE_L_C", strC);

            // The builders are emptied before the next list, or its values would be appended after
            // the previous list's values.
            strC = string.Empty;
            strF = string.Empty;

            for (int i = 0; i < STAGE_LIST_R_GL.Count; i++) {
                strF += STAGE_LIST_R_GL[i].S_CLEAR_FLG.ToString() + ",";
            }

            strF = strF.Substring(0, strF.Length - 1);

            for (int i = 0; i < STAGE_LIST_R_GL.Count; i++) {
                strC += STAGE_LIST_R_GL[i].FIELD_CNT.ToString() + ",";
            }

            strC = strC.Substring(0, strC.Length - 1);



            // The R stage list is stored under keys ending in R, built the same way as the normal
            // list.
            PlayerPrefs.SetString("STAGE_L_FR", strF);
            PlayerPrefs.SetString("STAGE_L_CR", strC);


            strC = string.Empty;
            strF = string.Empty;

            // The special stage list is stored under keys ending in _SP.
            for (int i = 0; i < STAGE_SP_LIST_GL.Count; i++) {
                strF += STAGE_SP_LIST_GL[i].S_CLEAR_FLG.ToString() + ",";
            }

            strF = strF.Substring(0, strF.Length - 1);

            for (int i = 0; i < STAGE_SP_LIST_GL.Count; i++) {
                strC += STAGE_SP_LIST_GL[i].FIELD_CNT.ToString() + ",";
            }

            strC = strC.Substring(0, strC.Length - 1);


            PlayerPrefs.SetString("STAGE_L_F_SP", strF);
            PlayerPrefs.SetString("STAGE_L_C_SP", strC);

            // PlayerPrefs.Save writes all three pairs of keys to storage in one call, after every
            // SetString has run.
            PlayerPrefs.Save();



        }
    }




}

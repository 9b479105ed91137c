/*
 * Builds and refreshes several UI lists and panels from global state held in GSD and PLAYER_C: the
 * item archive list, the composition list with its two material slots, machine upgrade entries,
 * and a few button and icon toggles. The two list builders share one pattern: they blank the
 * detail texts and icons, destroy the old rows under a scroll content transform, then instantiate
 * one prefab row per entry of a shared inventory list and stamp each row with its index.
 * COMP_INSTANTIATE must run before COMPOSE_SELECT, because it stores the category in
 * GSD.COMP_EQ_ELEM, which COMPOSE_SELECT uses to pick its list, and it resets both selection
 * numbers to -1. Visibility is mostly toggled by setting localScale to 1 or 0; BUTTONFALSE
 * deactivates objects instead.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// 継続オブジェクトに入るスクリプト（グロ領域から直接参照できないマテリアルの管理を行う）
/// </summary>
public partial class ContinueObject : MonoBehaviour
{
    /// <summary>
    /// 試験装備のレベルチェック
    /// </summary>
    public void PET_LVCHECK()
    {
        // Acts only while the flag is 0 and then sets it to 1, so later calls do nothing until
        // other code puts the flag back to 0.
        if (GSD.PETCHECKFLGS == 0)
        {
            GSD.PETCHECKFLGS = 1;

            // The refresh runs once per flag reset, on the trade script attached to the GSD.COGL
            // object.
            GSD.COGL.GetComponent<SET_TRADE_SCRIPT>().TRADE_MAT_SHOW_UPDATE();
        }
    }

    /// <summary>
    /// アイテム図鑑のインスタンス生成処理
    /// </summary>
    /// <param name="eqelem">図鑑の分類、0装備、1ペット、2メガネ、3消費品</param>
    /// <param name="arflg">未使用（アイテムリストか図鑑保管庫かの選択はGSD.ARC_FLG_GLで行う）</param>
    /// <param name="topflg">0なら図鑑用のアイテム保管庫欄のリストをそのままに、1ならリストを整列、ポジションを指定最上段へ</param>
    public void ARC_INSTANTIATE(int eqelem,int arflg,int topflg=0)
    {
        //星関連のステを初期化
        for (int eqi = 0; eqi < GSD.GSTAR; eqi++)
        {
            // Hides each of the GSD.GSTAR gold star fragments by zero scale. The objects stay
            // active, so GameObject.Find can still locate them by path on later calls.
            GameObject.Find("ARGoldStarOBJ/SFLGMENT" + eqi).transform.transform.localScale = new Vector2(0, 0);//ゴールド
        }
        GameObject.Find("ARSTARGROUP").transform.transform.localScale = new Vector2(0, 0);//レジェンド
        GSD.ARC_WND_GL.transform.FindChild("ARPANELGROUP/ARC_INVGROUPS/AR_LOCK_IMG").transform.localScale = new Vector2(0, 0);//ロックマーク
        GSD.ARC_WND_GL.transform.FindChild("ARPANELGROUP/ARC_INVGROUPS/AR_ITEMN").GetComponent<Text>().text = string.Empty;//アイテム名
        GSD.ARC_WND_GL.transform.FindChild("ARPANELGROUP/ARC_INVGROUPS/AR_SETSUMEI").GetComponent<Text>().text = string.Empty;//アイテム説明
        GSD.ARC_WND_GL.transform.FindChild("ARPANELGROUP/ARC_INVGROUPS/AR_NOURYOKU").GetComponent<Text>().text = string.Empty;//アイテム能力説明
        GSD.ARC_WND_GL.transform.FindChild("ARPANELGROUP/ARC_INVGROUPS/AR_SPDOBJ/SPD_VALUE").GetComponent<Text>().text = string.Empty;//アイテム速度
        GSD.ARC_WND_GL.transform.FindChild("ARPANELGROUP/ARC_INVGROUPS/AR_OP0").GetComponent<Text>().text = string.Empty;//アイテム操作1
        GSD.ARC_WND_GL.transform.FindChild("ARPANELGROUP/ARC_INVGROUPS/AR_OP1").GetComponent<Text>().text = string.Empty;//アイテム操作2
        GSD.ARC_WND_GL.transform.FindChild("ARPANELGROUP/ARC_INVGROUPS/AR_OP2").GetComponent<Text>().text = string.Empty;//アイテム操作3
        GSD.ARC_WND_GL.transform.FindChild("ARPANELGROUP/ARC_INVGROUPS/AR_OP3").GetComponent<Text>().text = string.Empty;//アイテム操作4
        // Shows the current category's inventory count against the player's inventory size, for
        // example 12 entries with a size of 50 gives "12 / 50".
        GameObject.Find("AR_NOWBAGSIZE").GetComponent<Text>().text = GSD.E_INV_LIST_LIST_GL[eqelem].Count + " / " + PLAYER_C.PL_EQINVSIZE.ToString();//現在の装備カテゴリを見ている時のみの容量
        // The capacity here is the base archive count plus the player's extra capacity, for
        // example 30 + 10 with 25 stored gives "25 / 40".
        GameObject.Find("AR_NOWBAGSIZE2").GetComponent<Text>().text = GSD.E_ARCHIVE_LIST_GL[eqelem].Count + " / " + (GSD.ARCHIVE_COUNT + PLAYER_C.ADD_ARC).ToString();//図鑑全カテゴリ共通容量
        GSD.ARC_WND_GL.transform.FindChild("ARPANELGROUP/ARC_INVGROUPS/ITEM_ARICON").GetComponent<Image>().sprite = GSD.NULLSP;//アイテムグラフィック

        //子要素の削除
        foreach (Transform obj in GSD.ARC_CONTENT_TR) {
            // Destroy is deferred to the end of the frame, so removing children while iterating
            // the transform does not disturb the loop. The new rows below are added in the same
            // frame.
            Destroy(obj.gameObject);
        }

        // This empty list is replaced at once; after that, ARCLIST refers to the global list
        // itself rather than to a copy, so any write to its entries changes the stored data.
        List<EQUIP_INV_C> ARCLIST = new List<EQUIP_INV_C>();


        //図鑑の保管庫へのインスタンス生成とアイテムリストへのインスタンス生成をフラグで判定
        if (GSD.ARC_FLG_GL==0)
        {
            // Flag 0 selects the inventory list for this category; any other value selects the
            // archive list.
            ARCLIST = GSD.E_INV_LIST_LIST_GL[eqelem];
        }
        else
        {
            ARCLIST = GSD.E_ARCHIVE_LIST_GL[eqelem];
        }
        for (int eqi =0;eqi < ARCLIST.Count;eqi++)
        {
            //生成
            GameObject instantv;
            // Each row is a copy of the GSD.ARC_ITEM prefab, named AREITEM plus its index.
            instantv = Instantiate(GSD.ARC_ITEM, new Vector2(0, 0), Quaternion.identity);
            if (instantv != null)
            {
                instantv.transform.SetParent(GSD.ARC_CONTENT_TR);
                instantv.transform.localScale = new Vector2(1, 1);
                instantv.name = "AREITEM" + eqi;
                // Rows are stacked downward from a base height, for example with a base of 0 and a
                // margin of 40, row 2 sits at y = -80.
                instantv.GetComponent<RectTransform>().anchoredPosition = new Vector2(0, GSD.ARC_BASETR - (eqi * GSD.ARC_ITEMMARGIN));
                // The text returned for the awakening level is appended right after the item name.
                string Awakestr = GSD.AWSTRGET((int)ARCLIST[eqi].AWAKE);
                // A positive plus value is written with a "+" sign, for example "+3". Zero adds
                // nothing. A negative value carries its own minus sign, for example "-2".
                if (ARCLIST[eqi].PLUSVALUE > 0)
                {
                    instantv.transform.FindChild("ItemName").GetComponent<Text>().text = GSD.REN(ARCLIST[eqi].RECNT) + GSD.ITEMDIC[ARCLIST[eqi].ID].ITEM_NAME + Awakestr + "+" + ARCLIST[eqi].PLUSVALUE;
                }
                else if (ARCLIST[eqi].PLUSVALUE == 0)
                {
                    instantv.transform.FindChild("ItemName").GetComponent<Text>().text = GSD.REN(ARCLIST[eqi].RECNT) + GSD.ITEMDIC[ARCLIST[eqi].ID].ITEM_NAME + Awakestr;
                }
                else
                {
                    instantv.transform.FindChild("ItemName").GetComponent<Text>().text = GSD.REN(ARCLIST[eqi].RECNT) + GSD.ITEMDIC[ARCLIST[eqi].ID].ITEM_NAME + Awakestr + ARCLIST[eqi].PLUSVALUE;
                }
                // Items whose EQFLG is set get an "[E] " prefix and a teal color; every other row
                // is reset to dark grey.
                if (ARCLIST[eqi].EQFLG == true)
                {
                    instantv.transform.FindChild("ItemName").GetComponent<Text>().text = "[E] " + instantv.transform.FindChild("ItemName").GetComponent<Text>().text;
                    instantv.transform.FindChild("ItemName").GetComponent<Text>().color = new Color(0.2f, 0.5f, 0.5f);
                }
                else
                {
                    instantv.transform.FindChild("ItemName").GetComponent<Text>().color = new Color(0.2f, 0.2f, 0.2f);
                }
                instantv.transform.FindChild("ItemID").GetComponent<Text>().text = ARCLIST[eqi].ID;
                // The row index is kept twice, as hidden text here and as SCR_NO below. Both index
                // the list chosen above, so they match the data only until that list changes or
                // the list is rebuilt.
                instantv.transform.FindChild("ItemHideNO").GetComponent<Text>().text = eqi.ToString();
                instantv.transform.FindChild("ItemIcon").GetComponent<Image>().sprite = GSD.ITEMICONDIC[ARCLIST[eqi].ID].ICON_IMG.sprite;

                // Ranks above 3 are written back as 3 into the stored entry itself, since ARCLIST
                // is the global list, so the clamp persists beyond this display.
                if ((int)ARCLIST[eqi].EQRANK > 3)
                {
                    ARCLIST[eqi].EQRANK = (CodeStage.AntiCheat.ObscuredTypes.ObscuredInt)3;
                }
                // The rank icon list is indexed by rank, so after the clamp the index ranges up to
                // 3.
                instantv.transform.FindChild("ItemRLIcon").GetComponent<Image>().sprite = GSD.SPICON_LIST_GL[(int)ARCLIST[eqi].EQRANK];
                // The lock icon is only ever scaled up here; unlocked rows keep the prefab's
                // scale.
                if (ARCLIST[eqi].LOCKFLG==true)
                {
                    instantv.transform.FindChild("ItemLockIcon").transform.localScale = new Vector2(1, 1);
                }
                // The row's own script receives the same index used for the hidden number.
                instantv.GetComponent<ARCScript>().SCR_NO = eqi;
            }
        }
        //topflgでリストトップ表示か、リストの位置保持か、切り替える
        if (topflg == 1)
        {
            // With topflg 1 the content is moved to (21, 0), which scrolls the list back to the
            // first row; with 0 the scroll position is kept.
            GSD.ARC_CONTENT_TR.localPosition = new Vector2(21, 0);
        }
        // The ARGROUP panel is hidden after every rebuild.
        GameObject.Find("ARGROUP").transform.localScale = new Vector2(0, 0);
    }



    /// <summary>
    /// 機械のレベルアップ処理に伴う再表示処理
    /// </summary>
    /// <param name="elem">機械のタイプ</param>
    /// <param name="scno">リストNO</param>
    public void RENO_SHOW_SET(int elem,int scno)
    {
        // Only elem 0 and 1 are handled; any other value changes nothing.
        switch (elem)
        {
            // Case 0 ignores scno and only checks the first two entries, covering their buy button
            // once their level is 1 or more.
            case 0:
                if(GSD.RENO_LIST_GL1[0]>=1)
                {
                    GameObject.Find("RENOGROUP/RENOPANEL/ScrollView1/Viewport/Content/RENOITEMA0/BuyBTNHUTA").transform.localScale = new Vector2(1, 1);
                }
                if (GSD.RENO_LIST_GL1[1] >= 1)
                {
                    GameObject.Find("RENOGROUP/RENOPANEL/ScrollView1/Viewport/Content/RENOITEMA1/BuyBTNHUTA").transform.localScale = new Vector2(1, 1);
                }
                break;
            case 1:
                // For machine type B, the row for scno shows its current level, read from
                // GSD.RENO_LIST_GL2.
                GameObject.Find("RENOGROUP/RENOPANEL/ScrollView2/Viewport/Content/RENOITEMB"+ scno + "/RENOItemLV").GetComponent<Text>().text = "LV." + GSD.RENO_LIST_GL2[scno];
                // The count shown is the table entry at the current level, written before the -1
                // check below.
                GameObject.Find("RENOGROUP/RENOPANEL/ScrollView2/Viewport/Content/RENOITEMB" + scno + "/BuyBTN/Values1").GetComponent<Text>().text = GSD.MACHINE_TABLE[scno][GSD.RENO_LIST_GL2[scno]] + "個";
                // The price grows linearly with level, for example a base of 100000000 at level 2
                // gives 100000000 × 3 = 300000000.
                long RNGOLD = GSD.MACHINE_GOLD_TABLE[scno] * (GSD.RENO_LIST_GL2[scno] + 1);
                // When the table entry at the current level is -1, the buy button is covered and
                // the price text is left unchanged.
                if (GSD.MACHINE_TABLE[scno][GSD.RENO_LIST_GL2[scno]] == -1)
                {
                    GameObject.Find("RENOGROUP/RENOPANEL/ScrollView2/Viewport/Content/RENOITEMB" + scno + "/BuyBTNHUTA").transform.localScale = new Vector2(1, 1);
                }
                else
                {
                    // The price is shown in units of 10^8 with integer division, so 300000000
                    // becomes "3億G" and 250000000 becomes "2億G".
                    GameObject.Find("RENOGROUP/RENOPANEL/ScrollView2/Viewport/Content/RENOITEMB" + scno + "/BuyBTN/Values2").GetComponent<Text>().text = (RNGOLD / (long)100000000) + "億G";
                }
                
                break;
        }

    }

    /// <summary>
    /// アイテムウィンドウを閉じた際のボタン逆引き配置処理
    /// </summary>
    public void BUTTONFALSE()
    {
        // Unlike most toggles in this class, these eight button groups are deactivated with
        // SetActive(false), not hidden by scale.
        GSD.FIELDBTN_GL.SetActive(false);
        GSD.FIELDBTN2F_GL.SetActive(false);
        GSD.FIELDBTNB1F_GL.SetActive(false);
        GSD.FIELDOTHERBTN_GL.SetActive(false);
        GSD.FIELDOTHERBTN2_GL.SetActive(false);
        GSD.FIELDOTHERBTN3_GL.SetActive(false);
        GSD.FIELDOTHERBTN4_GL.SetActive(false);
        GSD.FIELDBTN3F_GL.SetActive(false);

    }

    /// <summary>
    /// 機械ウィンドウオープン時の初期化処理
    /// </summary>
    public void MACHINE_SHOW_SET()
    {
        // Both sprites are looked up by the material indices already stored in GSD.PUSH_MAT_ELEM
        // and GSD.RECV_MAT_ELEM, so those must be valid before the window opens.
        GameObject.Find("MATCHANGEWND/PUTIMG").GetComponent<Image>().sprite = GSD.MAT_IMGLIST[GSD.PUSH_MAT_ELEM].sprite;
        GameObject.Find("MATCHANGEWND/RECIMG").GetComponent<Image>().sprite = GSD.MAT_IMGLIST[GSD.RECV_MAT_ELEM].sprite;
    }

    /// <summary>
    /// 採掘機械の2層目ボタンをレベルに応じてすぐに表示
    /// </summary>
    public void ANA_CHECK()
    {
        // Only the value 1 swaps the buttons; any other value leaves both buttons as they are.
        if (PLAYER_C.PLHOLE == 1)
        {
            GameObject.Find("AnaBTN2").transform.localScale = new Vector2(1, 1);
            GameObject.Find("AnaBTN").transform.localScale = new Vector2(0, 0);
        }
    }


    /// <summary>
    /// アイテム合成のウィンドウオープン時に各リストの初期化
    /// </summary>
    /// <param name="eqelem">図鑑の分類を渡す、0装備、1ペット、2メガネ、3消費品</param>
    /// <param name="topflg">0なら合成用リストをそのままに、1ならリストを整列、ポジションを指定最上段へ</param>
    public void COMP_INSTANTIATE(int eqelem, int topflg = 0)
    {
        List<EQUIP_INV_C> ARCLIST = new List<EQUIP_INV_C>();
        // Stores the category so that COMPOSE_SELECT reads entries from the same list these rows
        // were built from.
        GSD.COMP_EQ_ELEM = eqelem;

        // Both material slots are cleared: icon, name and three effect texts each.
        string cindex = "COMPOSE_INVGROUPS";
        GameObject.Find(cindex + "/CM_EQUIP1/ITEM_CMICON").GetComponent<Image>().sprite = GSD.NULLSP;//アイテムグラフィック
        GameObject.Find(cindex + "/CM_EQUIP2/ITEM_CMICON").GetComponent<Image>().sprite = GSD.NULLSP;//アイテムグラフィック
        GameObject.Find(cindex + "/CM_EQUIP1/COMP_ITEMN").GetComponent<Text>().text = string.Empty;//アイテム名
        GameObject.Find(cindex + "/CM_EQUIP2/COMP_ITEMN").GetComponent<Text>().text = string.Empty;//アイテム名
        GameObject.Find(cindex + "/CM_EQUIP1/CM_OP1").GetComponent<Text>().text = string.Empty;//効果1
        GameObject.Find(cindex + "/CM_EQUIP1/CM_OP2").GetComponent<Text>().text = string.Empty;//効果2
        GameObject.Find(cindex + "/CM_EQUIP1/CM_OP3").GetComponent<Text>().text = string.Empty;//効果3
        GameObject.Find(cindex + "/CM_EQUIP2/CM_OP1").GetComponent<Text>().text = string.Empty;//効果1
        GameObject.Find(cindex + "/CM_EQUIP2/CM_OP2").GetComponent<Text>().text = string.Empty;//効果2
        GameObject.Find(cindex + "/CM_EQUIP2/CM_OP3").GetComponent<Text>().text = string.Empty;//効果3
        // The composition group stays hidden until both slots hold a selection.
        GameObject.Find("COMP_GROUP").transform.localScale = new Vector2(0, 0);

        // GameObject.Find only returns active objects, so this content path must be active when
        // the method runs.
        Transform PoolPar = GameObject.Find("COMPOSEEQITEMPANEL/ScrollView/Viewport/Content").transform;
        //子要素の削除
        foreach (Transform obj in PoolPar)
        {
            Destroy(obj.gameObject);
        }

        // The composition list is always built from the inventory list, whatever the value of
        // GSD.ARC_FLG_GL.
        ARCLIST = GSD.E_INV_LIST_LIST_GL[eqelem];

        // Clears both selections to -1. COMPOSE_SELECT treats values of 0 or more as chosen.
        GSD.COMPOSE_S_NO1 = -1;
        GSD.COMPOSE_S_NO2 = -1;
        for (int eqi = 0; eqi < ARCLIST.Count; eqi++)
        {
            //生成
            GameObject instantv;
            instantv = Instantiate(GSD.COMP_ITEM, new Vector2(0, 0), Quaternion.identity);
            if (instantv != null)
            {
                instantv.transform.SetParent(PoolPar);
                instantv.transform.localScale = new Vector2(1, 1);
                instantv.name = "CMEITEM" + eqi;
                // Rows are placed as in ARC_INSTANTIATE, using the composition base height and
                // margin.
                instantv.GetComponent<RectTransform>().anchoredPosition = new Vector2(0, GSD.COMP_BASETR - (eqi * GSD.COMP_ITEMMARGIN));
                string Awakestr = GSD.AWSTRGET((int)ARCLIST[eqi].AWAKE);
                
                // The name suffix follows the same plus-value rules as the archive list.
                if (ARCLIST[eqi].PLUSVALUE > 0)
                {
                    instantv.transform.FindChild("ItemName").GetComponent<Text>().text = GSD.REN((int)ARCLIST[eqi].RECNT) + GSD.ITEMDIC[ARCLIST[eqi].ID].ITEM_NAME + Awakestr + "+" + ARCLIST[eqi].PLUSVALUE;
                }
                else if (ARCLIST[eqi].PLUSVALUE == 0)
                {
                    instantv.transform.FindChild("ItemName").GetComponent<Text>().text = GSD.REN((int)ARCLIST[eqi].RECNT) + GSD.ITEMDIC[ARCLIST[eqi].ID].ITEM_NAME + Awakestr;
                }
                else
                {
                    instantv.transform.FindChild("ItemName").GetComponent<Text>().text = GSD.REN((int)ARCLIST[eqi].RECNT) + GSD.ITEMDIC[ARCLIST[eqi].ID].ITEM_NAME + Awakestr + ARCLIST[eqi].PLUSVALUE;
                }
                // Equipped entries get the "[E] " prefix and teal color.
                if (ARCLIST[eqi].EQFLG == true)
                {
                    instantv.transform.FindChild("ItemName").GetComponent<Text>().text = "[E] " + instantv.transform.FindChild("ItemName").GetComponent<Text>().text;
                    instantv.transform.FindChild("ItemName").GetComponent<Text>().color = new Color(0.2f, 0.5f, 0.5f);
                }
                else
                {
                    instantv.transform.FindChild("ItemName").GetComponent<Text>().color = new Color(0.2f, 0.2f, 0.2f);
                }
                instantv.transform.FindChild("ItemID").GetComponent<Text>().text = ARCLIST[eqi].ID;
                // The hidden number is the index into the inventory list for GSD.COMP_EQ_ELEM.
                instantv.transform.FindChild("ItemHideNO").GetComponent<Text>().text = eqi.ToString();
                instantv.transform.FindChild("ItemIcon").GetComponent<Image>().sprite = GSD.ITEMICONDIC[ARCLIST[eqi].ID].ICON_IMG.sprite;
                // Ranks above 3 use the rank 3 icon here, without changing the stored entry.
                instantv.transform.FindChild("ItemRLIcon").GetComponent<Image>().sprite = GSD.SPICON_LIST_GL[Mathf.Min((int)ARCLIST[eqi].EQRANK, 3)];
                // The lock icon is shown only for locked entries.
                if (ARCLIST[eqi].LOCKFLG == true)
                {
                    instantv.transform.FindChild("ItemLockIcon").transform.localScale = new Vector2(1, 1);
                }
                // Both select buttons on a row carry the same index; they differ in which slot
                // they fill, not in which entry they point to.
                instantv.transform.FindChild("ItemSelectBtn1").GetComponent<ComposeScript>().SCROLLNO = eqi;
                instantv.transform.FindChild("ItemSelectBtn2").GetComponent<ComposeScript>().SCROLLNO = eqi;
            }
        }
        //topflgでリストトップ表示か、リストの位置保持か、切り替える
        if (topflg == 1)
        {
            // Resets the scroll to the top when topflg is 1, as in the archive list.
            GameObject.Find("COMPOSEEQITEMPANEL/ScrollView/Viewport/Content").transform.localPosition = new Vector2(21, 0);
        }

    }

    /// <summary>
    /// アイテム合成の選択時に選択枠の情報を表示し、素材が両方選ばれていれば合成グループを表示
    /// </summary>
    /// <param name="eqno">資材選択枠1か2を指定</param>
    /// <param name="scrollno">選択したリストNO</param>
    public void COMPOSE_SELECT(int eqno, int scrollno)
    {
        string cindex = "COMPOSE_INVGROUPS";
        // The entry is taken from the category stored by COMP_INSTANTIATE; scrollno must be a
        // valid index into that list.
        EQUIP_INV_C AWTMP = GSD.E_INV_LIST_LIST_GL[GSD.COMP_EQ_ELEM][scrollno];
        // This default has no brackets and is kept, along with the text's previous color, when the
        // rank is outside 0 to 3.
        string Rarestr = "ノーマル";
        string Awakestr = string.Empty;
        switch (eqno)
        {
            case 1:
                GameObject.Find(cindex + "/CM_EQUIP1/ITEM_CMICON").GetComponent<Image>().sprite = GSD.ITEMICONDIC[AWTMP.ID].ICON_IMG.sprite;
                // Ranks 0 to 3 each set a bracketed rarity label and a name color for slot 1.
                switch ((int)AWTMP.EQRANK)
                {
                    case 0:
                        Rarestr = "[ノーマル]";
                        GameObject.Find(cindex + "/CM_EQUIP1/COMP_ITEMN").GetComponent<Text>().color = new Color(0f, 0f, 0f);
                        break;
                    case 1:
                        Rarestr = "[レア]";
                        GameObject.Find(cindex + "/CM_EQUIP1/COMP_ITEMN").GetComponent<Text>().color = new Color(0.25f, 0.2f, 1f);
                        break;
                    case 2:
                        Rarestr = "[レジェンド]";
                        GameObject.Find(cindex + "/CM_EQUIP1/COMP_ITEMN").GetComponent<Text>().color = new Color(0.8f, 0.3f, 0.3f);
                        break;
                    case 3:
                        Rarestr = "[エピック]";
                        GameObject.Find(cindex + "/CM_EQUIP1/COMP_ITEMN").GetComponent<Text>().color = GSD.ColorGet("#006994FF");
                        break;
                }
                Awakestr = GSD.AWSTRGET((int)AWTMP.AWAKE);
                // This base name is then rewritten by the plus-value branches below, which add
                // "+n", nothing, or the negative value before the rarity label.
                GameObject.Find(cindex + "/CM_EQUIP1/COMP_ITEMN").GetComponent<Text>().text = GSD.REN((int)AWTMP.RECNT) + GSD.ITEMDIC[AWTMP.ID].ITEM_NAME + Awakestr + Rarestr;
                if (AWTMP.PLUSVALUE > 0)
                {
                    GameObject.Find(cindex + "/CM_EQUIP1/COMP_ITEMN").GetComponent<Text>().text = GSD.REN((int)AWTMP.RECNT) + GSD.ITEMDIC[AWTMP.ID].ITEM_NAME + Awakestr + "+" + AWTMP.PLUSVALUE + Rarestr;
                }
                else if (AWTMP.PLUSVALUE == 0)
                {
                    GameObject.Find(cindex + "/CM_EQUIP1/COMP_ITEMN").GetComponent<Text>().text = GSD.REN((int)AWTMP.RECNT) + GSD.ITEMDIC[AWTMP.ID].ITEM_NAME + Awakestr + Rarestr;
                }
                else
                {
                    GameObject.Find(cindex + "/CM_EQUIP1/COMP_ITEMN").GetComponent<Text>().text = GSD.REN((int)AWTMP.RECNT) + GSD.ITEMDIC[AWTMP.ID].ITEM_NAME + Awakestr + AWTMP.PLUSVALUE + Rarestr;
                }
                // Each effect line is built from an option id and its value, both cast to int.
                GameObject.Find(cindex + "/CM_EQUIP1/CM_OP1").GetComponent<Text>().text = "効果1：" + GSD.RET_OPSTR((int)AWTMP.OP1, (int)AWTMP.OP1VALUE);//効果1
                GameObject.Find(cindex + "/CM_EQUIP1/CM_OP2").GetComponent<Text>().text = "効果2：" + GSD.RET_OPSTR((int)AWTMP.OP2, (int)AWTMP.OP2VALUE);//効果2
                GameObject.Find(cindex + "/CM_EQUIP1/CM_OP3").GetComponent<Text>().text = "効果3：" + GSD.RET_OPSTR((int)AWTMP.OP3, (int)AWTMP.OP3VALUE);//効果3
                break;
            // Slot 2 repeats the slot 1 steps on the CM_EQUIP2 objects.
            case 2:
                GameObject.Find(cindex + "/CM_EQUIP2/ITEM_CMICON").GetComponent<Image>().sprite = GSD.ITEMICONDIC[AWTMP.ID].ICON_IMG.sprite;
                // Same rank-to-label and color mapping as slot 1.
                switch ((int)AWTMP.EQRANK)
                {
                    case 0:
                        Rarestr = "[ノーマル]";
                        GameObject.Find(cindex + "/CM_EQUIP2/COMP_ITEMN").GetComponent<Text>().color = new Color(0f, 0f, 0f);
                        break;
                    case 1:
                        Rarestr = "[レア]";
                        GameObject.Find(cindex + "/CM_EQUIP2/COMP_ITEMN").GetComponent<Text>().color = new Color(0.25f, 0.2f, 1f);
                        break;
                    case 2:
                        Rarestr = "[レジェンド]";
                        GameObject.Find(cindex + "/CM_EQUIP2/COMP_ITEMN").GetComponent<Text>().color = new Color(0.8f, 0.3f, 0.3f);
                        break;
                    case 3:
                        Rarestr = "[エピック]";
                        GameObject.Find(cindex + "/CM_EQUIP2/COMP_ITEMN").GetComponent<Text>().color = GSD.ColorGet("#006994FF");
                        break;
                }
                // The name is built the same way as in slot 1.
                Awakestr = GSD.AWSTRGET((int)AWTMP.AWAKE);
                GameObject.Find(cindex + "/CM_EQUIP2/COMP_ITEMN").GetComponent<Text>().text = GSD.REN((int)AWTMP.RECNT) + GSD.ITEMDIC[AWTMP.ID].ITEM_NAME + Awakestr + Rarestr;
                if (AWTMP.PLUSVALUE > 0)
                {
                    GameObject.Find(cindex + "/CM_EQUIP2/COMP_ITEMN").GetComponent<Text>().text = GSD.REN((int)AWTMP.RECNT) + GSD.ITEMDIC[AWTMP.ID].ITEM_NAME + Awakestr + "+" + AWTMP.PLUSVALUE + Rarestr;
                }
                else if (AWTMP.PLUSVALUE == 0)
                {
                    GameObject.Find(cindex + "/CM_EQUIP2/COMP_ITEMN").GetComponent<Text>().text = GSD.REN((int)AWTMP.RECNT) + GSD.ITEMDIC[AWTMP.ID].ITEM_NAME + Awakestr + Rarestr;
                }
                else
                {
                    GameObject.Find(cindex + "/CM_EQUIP2/COMP_ITEMN").GetComponent<Text>().text = GSD.REN((int)AWTMP.RECNT) + GSD.ITEMDIC[AWTMP.ID].ITEM_NAME + Awakestr + AWTMP.PLUSVALUE + Rarestr;
                }
                // The effect lines are filled the same way as in slot 1.
                GameObject.Find(cindex + "/CM_EQUIP2/CM_OP1").GetComponent<Text>().text = "効果1：" + GSD.RET_OPSTR((int)AWTMP.OP1, (int)AWTMP.OP1VALUE);//効果1
                GameObject.Find(cindex + "/CM_EQUIP2/CM_OP2").GetComponent<Text>().text = "効果2：" + GSD.RET_OPSTR((int)AWTMP.OP2, (int)AWTMP.OP2VALUE);//効果2
                GameObject.Find(cindex + "/CM_EQUIP2/CM_OP3").GetComponent<Text>().text = "効果3：" + GSD.RET_OPSTR((int)AWTMP.OP3, (int)AWTMP.OP3VALUE);//効果3
                break;
        }
        // This method never sets the two selection numbers. The group appears only if other code
        // has set both to 0 or more before this call, and any eqno other than 1 or 2 still reaches
        // this check.
        if (GSD.COMPOSE_S_NO1 >= 0 && GSD.COMPOSE_S_NO2 >= 0)
        {
            // Shows the composition group that COMP_INSTANTIATE hid.
            GameObject.Find("COMP_GROUP").transform.localScale = new Vector2(1, 1);
        }
    }

    /// <summary>
    /// ウィンドウ強制終了処理に伴うリスト上のパーツ削除
    /// </summary>
    public void EQRE_TRDEST()
    {
        //子要素の削除
        Transform PoolPar = GameObject.Find("EQREWND/EQREPANELGROUP/EQREEQITEMPANEL/ScrollView/Viewport/Content").transform;
        // Removes every row under this list content; the removal takes effect at the end of the
        // frame.
        foreach (Transform obj in PoolPar)
        {
            Destroy(obj.gameObject);
        }
    }

}

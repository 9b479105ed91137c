/*
 * Drives a window for copying one option slot of an equipment item onto another slot of the same
 * item. Instances sit on tab, list-row and option-slot objects. They share state only through
 * static GSD fields: TABCHANGE sets MIRROR_EQ_ELEM, ITEM_TAP sets MIRROR_SCROLLNO and MIRROR_EIC,
 * and OP_SELECT sets MIRROR_OP1 or MIRROR_OP2. MIRROR_CONFIRM checks those values and shows a
 * confirm window. MIRROR_FUNC then spends one item "1007" and rolls; on success it copies the
 * source option over the target, saves and refreshes the list.
 */
using UnityEngine;
using System;
using System.Collections.Generic;
using UnityEngine.UI;

public class MirrorScript : MonoBehaviour {
    /// <summary>
    /// Tab index this instance selects. TABCHANGE copies it into GSD.MIRROR_EQ_ELEM, which picks
    /// the inventory list that ITEM_TAP and MIRROR_FUNC index.
    /// </summary>
    public int TABNO;
    /// <summary>
    /// Which option panel this slot button belongs to. 0 records the choice in GSD.MIRROR_OP1 as
    /// the source; any other value records it in GSD.MIRROR_OP2 as the target.
    /// </summary>
    public int EQNO;
    /// <summary>
    /// Option slot of this button. The switches in MIRROR_CONFIRM and MIRROR_FUNC handle only 0, 1
    /// and 2, and OPS_ICONSET walks exactly three icons.
    /// </summary>
    public int OP_ELEM;
    /// <summary>
    /// Row index of this list entry within the current tab's inventory list.
    /// </summary>
    public int SCROLLNO;

    /// <summary>
    /// Builds the window at screen centre and shows the current count of item "1007". It selects
    /// the first tab through MR_EQ0's own TABCHANGE, then clears both option choices so a confirm
    /// cannot reuse choices from an earlier opening.
    /// </summary>
    public void MIRROR_OPEN() {
        // プレハブからゲームオブジェクトを生成
        GameObject go = Instantiate(Resources.Load("MIRRORWND"),
            new Vector2(Screen.width / 2, Screen.height / 2),
            Quaternion.identity) as GameObject;
        if (go != null) {
            // Unity上での名前を設定
            go.name = "MIRRORWND";
            go.transform.SetParent(GSD.CANVAS_GL.transform);
            // SetParent keeps the world transform, so the local scale would otherwise be adjusted
            // to the canvas scale. Resetting it to 1 lets the punch animation start from the
            // prefab's own size.
            go.transform.localScale = new Vector2(1, 1);
            iTween.PunchScale(go, iTween.Hash("x", 0.12f, "y", 0.12f, "delay", 0f, "time", 0.2f));
            GameObject.Find("mirrorITEM_VALUE/Text").GetComponent<Text>().text = GSD.OTHERITEM_COUNT_CHECK("1007").ToString();
            //1番目のタブ
            GameObject.Find("MIRROREQPANEL/MR_EQ0").GetComponent<MirrorScript>().TABCHANGE();
            GSD.MIRROR_OP1 = -1;
            GSD.MIRROR_OP2 = -1;
        }
    }
    /// <summary>
    /// Selects this row's equipment and fills the name line, the icon and the option text of both
    /// panels. Both panels list the same three options, so one slot can be picked as source and
    /// another as target on the same item.
    /// </summary>
    public void ITEM_TAP() {
        GSD.MIRROR_SCROLLNO = SCROLLNO;
        List<EQUIP_INV_C> EIVLC = GSD.E_INV_LIST_LIST_GL[GSD.MIRROR_EQ_ELEM];
        EQUIP_INV_C EQIC = EIVLC[SCROLLNO];
        ITEM_C ITEM_CL = GSD.ITEMDIC[EQIC.ID];
        GSD.MIRROR_EIC = new EQUIP_INV_C();
        GSD.MIRROR_EIC = EQIC;
        // EQRANK values 0 to 3 map to the Normal, Rare, Legend and Epic labels; any other value
        // keeps the Normal label.
        string SRK = "[ノーマル]";
        switch (EQIC.EQRANK) {
            case 0:
                SRK = "[ノーマル]";
                break;
            case 1:
                SRK = "[レア]";
                break;
            case 2:
                SRK = "[レジェンド]";
                break;
            case 3:
                SRK = "[エピック]";
                break;
        }
        string AWAKESTR = GSD.AWSTRGET((int)EQIC.AWAKE);
        // The sign is written by hand, so a value of -3 reads as "-3" rather than "+-3"; zero adds
        // no number at all.
        if ((int)EQIC.PLUSVALUE > 0) {

            GameObject.Find("MRNAMESPACE/MR_ITEMN").GetComponent<Text>().text =
                GSD.REN((int)EQIC.RECNT) + ITEM_CL.ITEM_NAME + AWAKESTR + "+" + EQIC.PLUSVALUE + SRK;
        } else if ((int)EQIC.PLUSVALUE < 0) {
            GameObject.Find("MRNAMESPACE/MR_ITEMN").GetComponent<Text>().text =
    GSD.REN((int)EQIC.RECNT) + ITEM_CL.ITEM_NAME + AWAKESTR + "-" + (-(int)EQIC.PLUSVALUE) + SRK;
        } else {
            GameObject.Find("MRNAMESPACE/MR_ITEMN").GetComponent<Text>().text =
    GSD.REN((int)EQIC.RECNT) + ITEM_CL.ITEM_NAME + AWAKESTR + SRK;
        }
        GameObject.Find("MRNAMESPACE/ITEM_MRICON").GetComponent<Image>().sprite = GSD.ITEMICONDIC[EQIC.ID].ICON_IMG.sprite;
        GameObject.Find("MR_EQUIP1/MR_OP1").GetComponent<Text>().text = "効果1：" + GSD.RET_OPSTR((int)EQIC.OP1, (int)EQIC.OP1VALUE);
        GameObject.Find("MR_EQUIP1/MR_OP2").GetComponent<Text>().text = "効果2：" + GSD.RET_OPSTR((int)EQIC.OP2, (int)EQIC.OP2VALUE);
        GameObject.Find("MR_EQUIP1/MR_OP3").GetComponent<Text>().text = "効果3：" + GSD.RET_OPSTR((int)EQIC.OP3, (int)EQIC.OP3VALUE);

        GameObject.Find("MR_EQUIP2/MR_OP1").GetComponent<Text>().text = "効果1：" + GSD.RET_OPSTR((int)EQIC.OP1, (int)EQIC.OP1VALUE);
        GameObject.Find("MR_EQUIP2/MR_OP2").GetComponent<Text>().text = "効果2：" + GSD.RET_OPSTR((int)EQIC.OP2, (int)EQIC.OP2VALUE);
        GameObject.Find("MR_EQUIP2/MR_OP3").GetComponent<Text>().text = "効果3：" + GSD.RET_OPSTR((int)EQIC.OP3, (int)EQIC.OP3VALUE);
    }
    /// <summary>
    /// While MIRROR_SCROLLNO is negative, shows a "no equipment selected" message and records
    /// nothing. Otherwise records this slot as source or target and moves that panel's highlight.
    /// </summary>
    public void OP_SELECT() {
        if (GSD.MIRROR_SCROLLNO >= 0) {
            if (EQNO == 0) {
                GSD.MIRROR_OP1 = OP_ELEM;
                OPS_ICONSET(1, OP_ELEM + 1);
            } else {
                GSD.MIRROR_OP2 = OP_ELEM;
                OPS_ICONSET(2, OP_ELEM + 1);
            }
        } else {
            GSD.COGL_SCRIPT.IWindowShow("装備が選択されていません", true);
        }
    }
    /// <summary>
    /// Hides all three selection icons in panel MR_EQUIP{elem1}, then shows only the one whose
    /// index equals OP_ELEM, so each panel highlights at most one slot.
    /// </summary>
    public void OPS_ICONSET(int elem1, int elem2) {
        for (int i = 0; i < 3; i++) {
            GameObject.Find("MIRRORPGROUP/MIRROR_INVGROUPS/MR_EQUIP" + elem1.ToString() + "/SELECT_ICON" + (i + 1).ToString()).transform.localScale = new Vector2(0, 0);
            if (OP_ELEM == i) {
                GameObject.Find("MIRRORPGROUP/MIRROR_INVGROUPS/MR_EQUIP" + elem1.ToString() + "/SELECT_ICON" + (i + 1).ToString()).transform.localScale = new Vector2(1, 1);
            }
        }
    }

    /// <summary>
    /// Opens a detail window with the same centre, reparent and punch sequence as the other
    /// windows; nothing else is set on it.
    /// </summary>
    public void MIRROR_DETAIL() {
        GameObject go = Instantiate(Resources.Load("MirrorDetailWnd"),
        new Vector2(Screen.width / 2, Screen.height / 2),
        Quaternion.identity) as GameObject;
        if (go != null) {
            // Unity上での名前を設定
            go.name = "MirrorDetailWnd";
            go.transform.SetParent(GSD.CANVAS_GL.transform);
            go.transform.localScale = new Vector2(1, 1);
            iTween.PunchScale(go, iTween.Hash("x", 0.12f, "y", 0.12f, "delay", 0f, "time", 0.2f));
        }
    }
    /// <summary>
    /// Switches the list to this tab, plays the switch sound and rebuilds the rows through
    /// MIRROR_INSTANTIATE with 1 as second argument. MIRROR_FUNC passes 0 when it rebuilds after a
    /// copy.
    /// </summary>
    public void TABCHANGE() {
        GSD.MIRROR_EQ_ELEM = TABNO;
        GSD.kirikaeAudio.Play();
        GSD.COGL_SCRIPT.MIRROR_INSTANTIATE(TABNO, 1);
    }
    /// <summary>
    /// Destroys the parent object, i.e. the window this button sits in, and leaves the option
    /// choices as they are.
    /// </summary>
    public void CLOSEWND() {
        Destroy(gameObject.transform.parent.gameObject);
    }
    /// <summary>
    /// Same as CLOSEWND, but also clears both option choices to -1, the value MIRROR_CONFIRM treats
    /// as unselected.
    /// </summary>
    public void CLOSEWND2() {
        GSD.MIRROR_OP1 = -1;
        GSD.MIRROR_OP2 = -1;
        Destroy(gameObject.transform.parent.gameObject);
    }
    /// <summary>
    /// Checks in order: the GAMEVER gate, at least one item "1007", then the two option choices.
    /// Each failure shows its own message and stops, and only when all three pass is the confirm
    /// window created.
    /// </summary>
    public void MIRROR_CONFIRM() {
        if ((int)PLAYER_C.GAMEVER != 70) {
            if (GSD.OTHERITEM_COUNT_CHECK("1007") >= 1) {
                // When both choices are -1 they are also equal, but the inner test reports "not
                // selected" first, so that message wins whenever either choice is missing.
                if (GSD.MIRROR_OP1 == GSD.MIRROR_OP2 || GSD.MIRROR_OP1 == -1 || GSD.MIRROR_OP2 == -1) {
                    if (GSD.MIRROR_OP1 == -1 || GSD.MIRROR_OP2 == -1) {
                        GSD.COGL_SCRIPT.IWindowShow("効果枠が選択されていません。", true);
                    } else {
                        GSD.COGL_SCRIPT.IWindowShow("選択された効果枠が同じです。", true);
                    }
                } else {
                    // プレハブからゲームオブジェクトを生成
                    GameObject go = Instantiate(Resources.Load("MIRROR_CONFIRM"),
                        new Vector2(Screen.width / 2, Screen.height / 2),
                        Quaternion.identity) as GameObject;
                    if (go != null) {
                        // Unity上での名前を設定
                        go.name = "MIRROR_CONFIRM";
                        go.transform.SetParent(GSD.CANVAS_GL.transform);
                        go.transform.localScale = new Vector2(1, 1);
                        iTween.PunchScale(go, iTween.Hash("x", 0.12f, "y", 0.12f, "delay", 0f, "time", 0.2f));
                        //確率表示
                        float KRT = 20;
                        int BOTANCNT = GSD.OTHERITEM_COUNT_CHECK("1043");
                        if (BOTANCNT > 5) BOTANCNT = 5;
                        go.transform.FindChild("kakuritsu").GetComponent<Text>().text = "成功率：" + (Mathf.FloorToInt(KRT) + BOTANCNT) + "％";
                        string op1str = string.Empty, op2str = string.Empty;
                        // MIRROR_OP1 and MIRROR_OP2 index the cached MIRROR_EIC slots, so the
                        // window describes the source option and the target option it will
                        // overwrite.
                        switch (GSD.MIRROR_OP1) {
                            case 0:
                                op1str = GSD.RET_OPSTR((int)GSD.MIRROR_EIC.OP1, (int)GSD.MIRROR_EIC.OP1VALUE);
                                break;
                            case 1:
                                op1str = GSD.RET_OPSTR((int)GSD.MIRROR_EIC.OP2, (int)GSD.MIRROR_EIC.OP2VALUE);
                                break;
                            case 2:
                                op1str = GSD.RET_OPSTR((int)GSD.MIRROR_EIC.OP3, (int)GSD.MIRROR_EIC.OP3VALUE);
                                break;
                        }
                        switch (GSD.MIRROR_OP2) {
                            case 0:
                                op2str = GSD.RET_OPSTR((int)GSD.MIRROR_EIC.OP1, (int)GSD.MIRROR_EIC.OP1VALUE);
                                break;
                            case 1:
                                op2str = GSD.RET_OPSTR((int)GSD.MIRROR_EIC.OP2, (int)GSD.MIRROR_EIC.OP2VALUE);
                                break;
                            case 2:
                                op2str = GSD.RET_OPSTR((int)GSD.MIRROR_EIC.OP3, (int)GSD.MIRROR_EIC.OP3VALUE);
                                break;
                        }
                        go.transform.FindChild("setsumeiop1").GetComponent<Text>().text = "効果" + (GSD.MIRROR_OP1 + 1) + "：" + op1str;
                        go.transform.FindChild("setsumeiop2").GetComponent<Text>().text = "効果" + (GSD.MIRROR_OP2 + 1) + "：" + op2str;
                    }
                }
            } else {
                GSD.COGL_SCRIPT.IWindowShow("ミラーストーンが不足しています。", true);
            }
        } else {
            GSD.COGL_SCRIPT.IWindowShow("この機能は禁止されています。", true);
        }
    }

    /// <summary>
    /// Relies on MIRROR_CONFIRM having checked the two choices. It reads GSD.MIRROR_OP1,
    /// MIRROR_OP2, MIRROR_EQ_ELEM and MIRROR_SCROLLNO as they were left.
    /// </summary>
    public void MIRROR_FUNC() {
        if (GSD.OTHERITEM_COUNT_CHECK("1007") >= 1) {
            // This base matches the 20 shown in the confirm window, so the roll's rate is the
            // displayed rate, plus the +1/1000 from the <= test.
            float KRT = 20;
            int BOTANCNT = GSD.OTHERITEM_COUNT_CHECK("1043");
            if (BOTANCNT > 5) BOTANCNT = 5;
            int RTIKARAHIKU = Mathf.FloorToInt(KRT) + BOTANCNT;
            // The attempt counter rises and the item is removed before the roll, so a failed
            // attempt still costs one item "1007".
            PLAYER_C.PL_MACS++;
            GSD.ITEM_DELETE(2, "1007", 1);
            // Range(0, 1000) yields 0..999 and the test is <=, so the chance is (rate*10+1)/1000.
            // Example: rate 20+5=25 gives 0..250, 251 of 1000 rolls, 25.1%. Zero stones still
            // gives 20.1%.
            if (UnityEngine.Random.Range(0, 1000) <= RTIKARAHIKU * 10) {
                // プレハブからゲームオブジェクトを生成
                GameObject go = Instantiate(Resources.Load("MIRROR_RESULT"),
                    new Vector2(Screen.width / 2, Screen.height / 2),
                    Quaternion.identity) as GameObject;
                if (go != null) {
                    // Unity上での名前を設定
                    go.name = "MIRROR_RESULT";
                    go.transform.SetParent(GSD.CANVAS_GL.transform);
                    go.transform.localScale = new Vector2(1, 1);
                    iTween.PunchScale(go, iTween.Hash("x", 0.12f, "y", 0.12f, "delay", 0f, "time", 0.2f));

                    // Reads the entry from the live inventory list rather than MIRROR_EIC, so the
                    // writes below change the stored item. The copy, save and refresh all run only
                    // when the result prefab was created.
                    EQUIP_INV_C EIVC = GSD.E_INV_LIST_LIST_GL[GSD.MIRROR_EQ_ELEM][GSD.MIRROR_SCROLLNO];
                    int OPT = 0, OPVALUET = 0;
                    PLAYER_C.PL_MFCS++;
                    // Copies type and value from the source slot over the target slot. The source
                    // keeps its option, so the item ends up with that option twice. Example: OP1 0
                    // and OP2 2 sets OP3 and OP3VALUE to OP1's pair.
                    switch (GSD.MIRROR_OP1) {
                        case 0:
                            OPT = (int)EIVC.OP1;
                            OPVALUET = (int)EIVC.OP1VALUE;
                            break;
                        case 1:
                            OPT = (int)EIVC.OP2;
                            OPVALUET = (int)EIVC.OP2VALUE;
                            break;
                        case 2:
                            OPT = (int)EIVC.OP3;
                            OPVALUET = (int)EIVC.OP3VALUE;
                            break;
                    }
                    switch (GSD.MIRROR_OP2) {
                        case 0:
                            EIVC.OP1 = OPT;
                            EIVC.OP1VALUE = OPVALUET;
                            break;
                        case 1:
                            EIVC.OP2 = OPT;
                            EIVC.OP2VALUE = OPVALUET;
                            break;
                        case 2:
                            EIVC.OP3 = OPT;
                            EIVC.OP3VALUE = OPVALUET;
                            break;
                    }
                    // Saves the inventory before the result window and the list rebuild read the
                    // changed item.
                    INVITEM_SAVE.INVSAVE(1);
                    GSD.COGL_SCRIPT.MResultShow(EIVC.ID, GSD.ITEMDIC[EIVC.ID].ITEM_NAME, (int)EIVC.EQRANK, (int)EIVC.OP1, (int)EIVC.OP1VALUE, (int)EIVC.OP2, (int)EIVC.OP2VALUE, (int)EIVC.OP3, (int)EIVC.OP3VALUE, (int)EIVC.PLUSVALUE, (int)EIVC.AWAKE);
                    // The row index is kept before the rebuild; then the rebuilt row with the same
                    // number re-runs ITEM_TAP, so the panels show the updated options.
                    int RSNO = GSD.MIRROR_SCROLLNO;
                    GSD.COGL_SCRIPT.MIRROR_INSTANTIATE(GSD.MIRROR_EQ_ELEM, 0);
                    GameObject.Find("MIRROR_ITEM" + RSNO).GetComponent<MirrorScript>().ITEM_TAP();
                    GSD.GET_EQOP_STATUS();
                    if (GSD.FRFLGS == 1) {
                        GSD.COGL_SCRIPT.GetComponent<RankScript>().SPDCSFunc(4);
                    }
                }
            } else {
                GSD.COGL_SCRIPT.IWindowShow("効果の複製に失敗しました...", true);
                GSD.MissAudio.GetComponent<ClipPlayScript>().acPlay();
            }
            // On both outcomes this saves the consumable inventory and the player's counters,
            // refreshes the item "1007" counter and removes the confirm window.
            GSD.COGL.GetComponent<SET_INVENTRY_SCRIPT>().SETCONSUMEINV();
            PLAYER_C.PL_SML_SAVE();
            GameObject.Find("mirrorITEM_VALUE/Text").GetComponent<Text>().text = GSD.OTHERITEM_COUNT_CHECK("1007").ToString();
            Destroy(GameObject.Find("MIRROR_CONFIRM"));
        } else {
            GSD.COGL_SCRIPT.IWindowShow("ミラーストーンが不足しています。", true);
        }
    }
}

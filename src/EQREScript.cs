/*
 * Runs the equipment rebirth window: opening it loads the first category tab, tapping an item row
 * computes and displays its stats and its rebirth costs, and the confirm flow spends those costs
 * to reset the item's plus value and rank while raising its rebirth count. All state is shared
 * through GSD static fields: EQRE_ELEM picks the category list, EQRE_INDEX picks the row (-1 means
 * none), and EQRE_HANE and EQRE_GOLD hold the costs that EQ_TAP sets. The calls must run in order:
 * EQ_TAP, then EQRE_FUNC, which opens the confirmation window whose button runs EQRE_OK. Tab
 * changes and WindowClose clear all four values.
 */
using UnityEngine;
using UnityEngine.UI;
using CodeStage.AntiCheat.ObscuredTypes;
using CodeStage.AntiCheat.Storage;

public class EQREScript : MonoBehaviour
{
    /// <summary>
    /// Category index that this tab button writes into GSD.EQRE_ELEM. It selects the outer list of
    /// GSD.E_INV_LIST_LIST_GL.
    /// </summary>
    public int EQELEM;
    /// <summary>
    /// Row index within the current category list. EQ_TAP reads the item here and stores the index
    /// as GSD.EQRE_INDEX, which EQRE_FUNC and EQRE_OK later use.
    /// </summary>
    public int SCR_NO;
        
    /// <summary>
    /// Spawns the window at screen centre and then triggers the ER_EQ0 tab, so the first category
    /// is listed and the selection and costs start cleared. It also refreshes the feather count.
    /// </summary>
    public void EQREWND_OPEN()
    {
        GSD.SelectAudio.Play();
        GameObject EQREWND =
            (GameObject)Instantiate(Resources.Load("EQREWND"), new Vector2(Screen.width / 2, Screen.height / 2), Quaternion.identity);
        if (EQREWND != null)
        {
            // MessageWindow の名前を変更して親要素をセット.
            EQREWND.name = "EQREWND";
            EQREWND.transform.SetParent(GSD.CANVAS_GL.transform);
            EQREWND.transform.localScale = new Vector2(1, 1);
            iTween.PunchScale(EQREWND, iTween.Hash("x", 0.12f, "y", 0.12f, "delay", 0f, "time", 0.2f));
            GameObject.Find("EQREEQITEMPANEL/ER_EQ0").GetComponent<EQREScript>().EQRE_TABCAHNGE();
            HANE_SET();
        }
    }
    /// <summary>
    /// Clearing the index to -1 and the costs to 0 makes EQRE_FUNC and EQRE_OK refuse to act after
    /// the window closes. Destroying the parent means this button must be a direct child of the
    /// window root.
    /// </summary>
    public void WindowClose()
    {
        GSD.CanselAudio.Play();
        GSD.EQRE_ELEM = 0;
        GSD.EQRE_INDEX = -1;
        GSD.EQRE_HANE = 0;
        GSD.EQRE_GOLD = 0L;
        Destroy(this.gameObject.transform.parent.gameObject);
    }
    /// <summary>
    /// Destroys only the confirmation window. The selection and costs stay in place, so the user
    /// can confirm again.
    /// </summary>
    public void ConfClose()
    {
        GSD.CanselAudio.Play();
        Destroy(this.gameObject.transform.parent.gameObject);
    }

    public void EQ_TAP()
    {
        int oldstrongvalue = 0;
        int nowstrongvalue = 0;
        int addstrongvalue = 0;

        EQUIP_INV_C EQ_C = GSD.E_INV_LIST_LIST_GL[GSD.EQRE_ELEM][SCR_NO];
        ITEM_C ITEM_C = GSD.ITEMDIC[EQ_C.ID];
        GSD.EQRE_INDEX = SCR_NO;

        // The displayed gain is EQRE_CALC at the next rebirth count minus EQRE_CALC at the current
        // one, so it shows what one more rebirth adds. The value is also stored in GSD.EQRE_ADD.
        oldstrongvalue = GSD.COGL_SCRIPT.EQRE_CALC(ITEM_C.ITEM_STRONG_ADD, EQ_C.RECNT);
        nowstrongvalue = GSD.COGL_SCRIPT.EQRE_CALC(ITEM_C.ITEM_STRONG_ADD, EQ_C.RECNT + 1);
        addstrongvalue = nowstrongvalue - oldstrongvalue;
        float plusvalue = 0;
        // Main stat = floor((ITEM_VALUE + ITEM_STRONG_ADD × truncated plus value) × rank
        // multiplier). For example, with value 100, strong add 2, plus 10 and a multiplier of 1.5:
        // (100 + 20) × 1.5 = 180.
        plusvalue = ITEM_C.ITEM_STRONG_ADD * (int)EQ_C.PLUSVALUE;
        
        float addplusvalue = GSD.MAG_RETURN(EQ_C.EQRANK);

        int alldata = Mathf.FloorToInt((ITEM_C.ITEM_VALUE + plusvalue) * addplusvalue);

        string eqreTAG = "EQRE_INSPECTOR/";
        GameObject.Find(eqreTAG + "ICON").GetComponent<Image>().sprite = GSD.ITEMICONDIC[EQ_C.ID].ICON_IMG.sprite;

        string rarename = string.Empty;
        // Ranks 0 to 3 choose the name suffix and the name colour. Any other rank leaves the
        // suffix empty and the colour unchanged.
        switch ((int)EQ_C.EQRANK)
        {
            case 0:
                rarename = "[ノーマル]";
                GameObject.Find(eqreTAG + "ITEMN").GetComponent<Text>().color = new Color(0f, 0f, 0f);
                break;
            case 1:
                rarename = "[レア]";
                GameObject.Find(eqreTAG + "ITEMN").GetComponent<Text>().color = new Color(0.25f, 0.2f, 1f);
                break;
            case 2:
                rarename = "[レジェンド]";
                GameObject.Find(eqreTAG + "ITEMN").GetComponent<Text>().color = new Color(0.8f, 0.3f, 0.3f);
                break;
            case 3:
                rarename = "[エピック]";
                GameObject.Find(eqreTAG + "ITEMN").GetComponent<Text>().color = GSD.ColorGet("#006994FF");
                break;

        }

        string awstr = GSD.AWSTRGET((int)EQ_C.AWAKE);

        // A positive plus value gets an explicit "+", zero is omitted, and a negative value shows
        // with its own minus sign.
        if ((int)EQ_C.PLUSVALUE >= 1)
        {
            GameObject.Find(eqreTAG + "ITEMN").GetComponent<Text>().text = GSD.REN(EQ_C.RECNT) + ITEM_C.ITEM_NAME + awstr + "+" + EQ_C.PLUSVALUE + rarename;
        }

        else if ((int)EQ_C.PLUSVALUE == 0)
        {
            GameObject.Find(eqreTAG + "ITEMN").GetComponent<Text>().text = GSD.REN(EQ_C.RECNT) + ITEM_C.ITEM_NAME + awstr + rarename;
        }

        else
        {
            GameObject.Find(eqreTAG + "ITEMN").GetComponent<Text>().text = GSD.REN(EQ_C.RECNT) + ITEM_C.ITEM_NAME + awstr + EQ_C.PLUSVALUE + rarename;
        }

        GameObject.Find(eqreTAG + "OP0").GetComponent<Text>().text = GSD.EQ_OPNGET(GSD.EQRE_ELEM, alldata.ToString());
        // For a negative total, every "+" in the text returned by EQ_OPNGET is removed, so only
        // the value's minus sign remains.
        if (alldata < 0)
        {
            GameObject.Find(eqreTAG + "OP0").GetComponent<Text>().text = GameObject.Find(eqreTAG + "OP0").GetComponent<Text>().text.Replace("+", string.Empty);
        }
        // Items that have already been reborn get the REV bonus text appended. Mode 1 is used for
        // equipment category 5 and mode 0 for every other category.
        if (EQ_C.RECNT >= 1)
        {
            if (ITEM_C.ITEM_EQ_ELEM == 5)
            {
                GameObject.Find(eqreTAG + "OP0").GetComponent<Text>().text = GameObject.Find(eqreTAG + "OP0").GetComponent<Text>().text + GSD.REV(ITEM_C.ITEM_STRONG_ADD, EQ_C.RECNT, 1);
            }
            else
            {
                GameObject.Find(eqreTAG + "OP0").GetComponent<Text>().text = GameObject.Find(eqreTAG + "OP0").GetComponent<Text>().text + GSD.REV(ITEM_C.ITEM_STRONG_ADD, EQ_C.RECNT, 0);
            }

        }

        GameObject.Find(eqreTAG + "OP1").GetComponent<Text>().text = "効果1：" + GSD.RET_OPSTR(EQ_C.OP1, EQ_C.OP1VALUE);
        GameObject.Find(eqreTAG + "OP2").GetComponent<Text>().text = "効果2：" + GSD.RET_OPSTR(EQ_C.OP2, EQ_C.OP2VALUE);
        GameObject.Find(eqreTAG + "OP3").GetComponent<Text>().text = "効果3：" + GSD.RET_OPSTR(EQ_C.OP3, EQ_C.OP3VALUE);

        // Integer division is used here. The multiplier is RECNT/4 raised to at least 1, so items
        // with fewer than four rebirths still have a non-zero cost.
        int divanocevalue = ((int)EQ_C.RECNT / 2);
        int multiplevalue = ((int)EQ_C.RECNT / 4);
        if (multiplevalue < 1)
        {
            multiplevalue = 1;
        }
        // Worked example with RECNT 5, ITEM_RARE 6 and ITEM_SELL 100: the half value is 2 and the
        // multiplier is 1. Feathers = 6 × 2 × 3 × 1 = 36, and gold = 100 × 6 × 55 × 6 × 1 =
        // 198,000.
        GSD.EQRE_HANE = ITEM_C.ITEM_RARE * 2 * (divanocevalue + 1) * multiplevalue;
        GSD.EQRE_GOLD = ITEM_C.ITEM_SELL * ITEM_C.ITEM_RARE * 55L * ((int)EQ_C.RECNT + 1) * multiplevalue;
        if (ITEM_C.ITEM_RARE >= 8)
        {
            //レア度が8以上の場合は輪廻ゴールド二倍
            GSD.EQRE_GOLD = (long)GSD.EQRE_GOLD * 2L;
        }
        // This ID check runs after the gold doubling and scales only the feather cost.
        if (ITEM_C.ITEM_ID == "0100" || ITEM_C.ITEM_ID == "0149" || ITEM_C.ITEM_ID == "0199" || ITEM_C.ITEM_ID == "0249" || ITEM_C.ITEM_ID == "0299" || ITEM_C.ITEM_ID=="0350")
        {
            //★ランク2以上の武器、防具の場合、輪廻のハネ五倍
            GSD.EQRE_HANE = (int)GSD.EQRE_HANE * 5;
        }
        GameObject.Find(eqreTAG + "eqreitem01/value").GetComponent<Text>().text = GSD.EQRE_HANE.ToString();
        // "N0" formats the gold cost with group separators.
        GameObject.Find(eqreTAG + "eqreitem02/value").GetComponent<Text>().text = GSD.EQRE_GOLD.ToString("N0");
        GameObject.Find(eqreTAG + "eqreitem03/value").GetComponent<Text>().text = "+" + addstrongvalue.ToString();
        if (GSD.EQRE_ELEM == 5)
        {
            //盾の場合は+％で表示に変更
            GameObject.Find(eqreTAG + "eqreitem03/value").GetComponent<Text>().text = "+" + addstrongvalue.ToString() + "％";
        }

        GSD.EQRE_ADD = addstrongvalue;
        divanocevalue = 0;
        multiplevalue = 0;

    }

    /// <summary>
    /// Switching category clears the selection and costs, so a row index from another list never
    /// reaches EQRE_FUNC or EQRE_OK. EQRE_SET then rebuilds the list for EQELEM.
    /// </summary>
    public void EQRE_TABCAHNGE()
    {
        GSD.kirikaeAudio.Play();
        Transform content = GameObject.Find("EQREWND/EQREPANELGROUP/EQREEQITEMPANEL/ScrollView/Viewport/Content").transform;
        GSD.EQRE_ELEM = EQELEM;
        GSD.EQRE_INDEX = -1;
        GSD.EQRE_HANE = 0;
        GSD.EQRE_GOLD = 0L;
        GSD.COGL_SCRIPT.EQRE_SET(EQELEM, 0);
    }
    /// <summary>
    /// Shows the owned count of item "1035". EQRE_FUNC compares this same stock against the feather
    /// cost.
    /// </summary>
    public void HANE_SET()
    {
        GameObject.Find("eqreITEM_VALUE/Value").GetComponent<Text>().text = GSD.OTHERITEM_COUNT_CHECK("1035").ToString();
    }
    /// <summary>
    /// The checks run in order: the rebirth limit, whether a cost has been computed, gold, item
    /// "1035" stock, and finally plus value of at least 100 with rank 3. Each failure shows its
    /// message and returns, so N_OK reaches 3 only when every check has passed.
    /// </summary>
    public void EQRE_FUNC()
    {
        //アイテム指定タイミングがEQESEによるものと不整合が発生するため必ずChildを経由させる
        if (GSD.EQRE_INDEX == -1)
        {
            return;
        }
        int N_OK = 0;
        EQUIP_INV_C EQ_C = GSD.E_INV_LIST_LIST_GL[GSD.EQRE_ELEM][GSD.EQRE_INDEX];
        if (EQ_C.RECNT < GSD.RECNT_LIMIT)
        {

            // Zero costs are what the resets leave behind, so this branch reports "no selection".
            // An item whose computed cost comes out as zero also lands here.
            if ((long)GSD.EQRE_GOLD == 0 || (int)GSD.EQRE_HANE == 0)
            {
                GSD.COGL_SCRIPT.IWindowShow("装備が選択されていません。", true);
                return;
            }
            if ((decimal)(long)GSD.EQRE_GOLD <= (decimal)PLAYER_C.PL_GOLD)
            {
                N_OK += 1;
            }
            else
            {
                GSD.COGL_SCRIPT.IWindowShow("ゴールドが不足しています。", true);
                return;
            }
            if (GSD.EQRE_HANE <= GSD.OTHERITEM_COUNT_CHECK("1035"))
            {
                N_OK += 1;
            }
            else
            {
                GSD.COGL_SCRIPT.IWindowShow("転生の羽が不足しています。", true);
                return;
            }

            if (EQ_C.PLUSVALUE >= 100 && EQ_C.EQRANK >= 3)
            {
                N_OK += 1;
            }
            else
            {
                GSD.COGL_SCRIPT.IWindowShow("対象の装備が+100以上且つ等級がエピックの場合のみ転生出来ます。", true);
                return;
            }
            //最終チェック ゴールド→転生の羽→装備条件
            if (N_OK >= 3)
            {
                GameObject EQREWND =
                    (GameObject)Instantiate(Resources.Load("EQRE_CONFWND"), new Vector2(Screen.width / 2, Screen.height / 2), Quaternion.identity);
                if (EQREWND != null)
                {
                    // MessageWindow の名前を変更して親要素をセット.
                    EQREWND.name = "EQRE_CONFWND";
                    EQREWND.transform.SetParent(GSD.CANVAS_GL.transform);
                    EQREWND.transform.localScale = new Vector2(1, 1);
                    iTween.PunchScale(EQREWND, iTween.Hash("x", 0.12f, "y", 0.12f, "delay", 0f, "time", 0.2f));
                }
            }
        }else
        {
            GSD.COGL_SCRIPT.IWindowShow("現在、これ以上転生することはできません。", true);
        }
    }
    /// <summary>
    /// Re-checks the costs, the selection and the item's conditions, because the state may have
    /// changed while the confirmation window was open. The confirmation window is destroyed whether
    /// or not these checks pass.
    /// </summary>
    public void EQRE_OK()
    {
        if ((long)GSD.EQRE_GOLD != 0 && (int)GSD.EQRE_HANE != 0 && GSD.EQRE_INDEX != -1)
        {
            //ビルドで後から+した装備分は消しおくための保険
            EQUIP_INV_C EQ_C = GSD.E_INV_LIST_LIST_GL[GSD.EQRE_ELEM][GSD.EQRE_INDEX];
            if (EQ_C.EQRANK >= 3 && EQ_C.PLUSVALUE >= 100 && EQ_C.RECNT < GSD.RECNT_LIMIT)
            {
                GSD.TenseiAudio.GetComponent<ClipPlayScript>().acPlay();
                GameObject haneEffect = (GameObject)Instantiate(GSD.HaneEffectAnim, new Vector3(0, 0, 20), Quaternion.identity);
                if (haneEffect != null)
                {
                    haneEffect.transform.SetParent(GSD.CANVAS_GL.transform);
                    haneEffect.transform.position = new Vector2(Screen.width / 2, Screen.height / 2);
                    haneEffect.transform.localScale = new Vector2(2, 2);
                }
                // After this reset the item no longer meets the +100 and rank-3 condition, so
                // EQRE_FUNC refuses another rebirth until the item is raised again.
                EQ_C.PLUSVALUE = 0;
                EQ_C.EQRANK = 0;
                // The rebirth count grows by GSD.READD. The saves and deductions follow in the
                // order item, inventory, feathers, gold, player.
                EQ_C.RECNT = (int)EQ_C.RECNT + (int)GSD.READD;
                PLAYER_C.MATREBUFF += 1;
                PLAYER_C.PL_SML_SAVE();
                INVITEM_SAVE.INVSAVE(1);
                GSD.ITEM_DELETE(2, "1035", (int)GSD.EQRE_HANE);
                PLAYER_C.PL_GOLD = (decimal)PLAYER_C.PL_GOLD - (decimal)(long)GSD.EQRE_GOLD;
                PLAYER_C.PL_SAVE();
                // Rebuilds the current list in mode 1. The same row, found as "EQREITEM" plus the
                // index, is then tapped again so the costs are recomputed for the new rebirth
                // count instead of left stale.
                GSD.COGL_SCRIPT.EQRE_SET(GSD.EQRE_ELEM, 1);
                GameObject.Find("EQREITEM" + GSD.EQRE_INDEX).GetComponent<EQREScript>().EQ_TAP();
                HANE_SET();
            }
            Destroy(this.gameObject.transform.parent.gameObject);
        }
    }

}

/*
 * Runs the equipment rank-up attempt: the plus and minus buttons set how many "1011" and "1010"
 * items the attempt will use, EQPWindow previews the odds, EQPOKFUNC rolls the attempt, and
 * EQPRESULT shows the outcome. The target item is
 * GSD.E_INV_LIST_LIST_GL[GSD.EQ_ELEM_GL][GSD.INVNO_GL]. The chosen counts live in GSD.UpScroll and
 * GSD.GuardScroll, so every button and RANKUP_SET read the same values. The success chance is
 * EQP_BASE plus 5 for each UpScroll. A success raises the rank by one, up to 3, while a failure
 * with no guard item deletes the target item.
 */
using UnityEngine;
using UnityEngine.UI;
using CodeStage.AntiCheat.ObscuredTypes;
using CodeStage.AntiCheat.Storage;

public class EQRankupScript : MonoBehaviour
{
    int countbuff;
    /// <summary>
    /// Adds one only while the owned count of "1011" is greater than the current selection, so the
    /// selection never exceeds the stock. A separate cap limits it to 10. At the stock limit, the
    /// press does nothing.
    /// </summary>
    public void UpPushPlus()
    {

        if (GSD.OTHERITEM_COUNT_CHECK("1011") > GSD.UpScroll)
        {
            if (GSD.UpScroll < 10)
            {
                GSD.UpScroll += 1;
                GSD.COGL_SCRIPT.RANKUP_SET();
            }
            else
            {
                GSD.COGL_SCRIPT.InstantText("祝福の巻物は1度の錬成で10個までしか使えません。");
            }

        }
        else
        {

        }

    }
    /// <summary>
    /// Lowers the count but never below zero. RANKUP_SET redraws the panel with the new value.
    /// </summary>
    public void UpPushMinus()
    {

        if (GSD.UpScroll > 0)
        {
            GSD.UpScroll -= 1;
            GSD.COGL_SCRIPT.RANKUP_SET();
        }
        else
        {

        }

    }

    /// <summary>
    /// The guard selection can only be 0 or 1, and raising it requires at least one "1010" item in
    /// stock.
    /// </summary>
    public void GuardPushPlus()
    {

        if (GSD.OTHERITEM_COUNT_CHECK("1010") > 0)
        {
            if (GSD.GuardScroll == 0)
            {
                GSD.GuardScroll += 1;
                GSD.COGL_SCRIPT.RANKUP_SET();
            }
            else
            {
                GSD.COGL_SCRIPT.InstantText("保護の巻物は1つしかセットできません。");
            }

        }
        else
        {

        }

    }
    public void GuardPushMinus()
    {

        if (GSD.GuardScroll > 0)
        {
            GSD.GuardScroll -= 1;
            GSD.COGL_SCRIPT.RANKUP_SET();
        }
        else
        {

        }

    }

    /// <summary>
    /// Opens the preview only for items below rank 3 whose selected counts are still covered by
    /// stock, since the stock can drop after the selection was made. For example, with EQP_BASE 40
    /// and 3 UpScroll, the preview shows 55% success and 45% failure.
    /// </summary>
    public void EQPWindow()
    {
        if (GSD.E_INV_LIST_LIST_GL[GSD.EQ_ELEM_GL][GSD.INVNO_GL].EQRANK >= 3)
        {
            GSD.COGL_SCRIPT.InstantText("既にエピックになっています。");
        }
        else
        {
            if (GSD.OTHERITEM_COUNT_CHECK("1011") < GSD.UpScroll || GSD.OTHERITEM_COUNT_CHECK("1010") < GSD.GuardScroll)
            {
                GSD.COGL_SCRIPT.IWindowShow("祝福の巻物か保護の巻物が不足しています。", true);
            }
            else
            {

                string SuccessStr = "成功確率：";
                string FaildStr = "失敗確率：";
                float SuccessVal = 0;
                float FaildVal = 0;
                GSD.EQPWindow.SetActive(true);

                SuccessVal = (float)GSD.EQP_BASE + 5f * (int)GSD.UpScroll;
                GameObject.Find("EQPTextGroup/EQPSuccess").GetComponent<Text>().text = SuccessStr + SuccessVal.ToString() + "％";

                FaildVal = 100 - SuccessVal;
                GameObject.Find("EQPTextGroup/EQPFaild").GetComponent<Text>().text = FaildStr + FaildVal.ToString() + "％";

                // With a guard item set, a failure does not destroy the item, so the failure label
                // is hidden by scaling it to zero.
                if (GSD.GuardScroll > 0)
                {
                    GameObject.Find("EQPFaildLabel").transform.localScale = new Vector2(0, 0);
                }
                else
                {
                    GameObject.Find("EQPFaildLabel").transform.localScale = new Vector2(1, 1);
                }
            }

        }
    }

    /// <summary>
    ///　錬成実行ボタン
    /// </summary>
    public void EQPOKFUNC()
    {
        // The checks run in order: at least one "1006", enough "1010" and "1011" for the
        // selection, and rank below 3. Each failure shows its own message.
        if (GSD.OTHERITEM_COUNT_CHECK("1006") > 0)
        {
            //1=保護 2=スクロール
            if (GSD.OTHERITEM_COUNT_CHECK("1010") >= GSD.GuardScroll && GSD.OTHERITEM_COUNT_CHECK("1011") >= GSD.UpScroll)
            {
                if (GSD.E_INV_LIST_LIST_GL[GSD.EQ_ELEM_GL][GSD.INVNO_GL].EQRANK < 3)
                {
                    float SuccessRank = 0;
                    float Rand = 0;
                    SuccessRank = (float)GSD.EQP_BASE + 5f * (int)GSD.UpScroll;

                    // Unity's float Random.Range includes both ends. The roll succeeds when the
                    // chance is at least the roll, so a 55% chance succeeds for rolls from 0 to
                    // 55, and a chance of 100 or more always succeeds.
                    Rand = Random.Range(0f, 100f);
                    string awstr = GSD.AWSTRGET(GSD.E_INV_LIST_LIST_GL[GSD.EQ_ELEM_GL][GSD.INVNO_GL].AWAKE);
                    // The name is built before the roll, so the result window shows the
                    // pre-attempt name and rank, including for an item that the failure deletes.
                    string rareitemnamestring = GSD.REN(GSD.E_INV_LIST_LIST_GL[GSD.EQ_ELEM_GL][GSD.INVNO_GL].RECNT) + GSD.ITEMDIC[GSD.E_INV_LIST_LIST_GL[GSD.EQ_ELEM_GL][GSD.INVNO_GL].ID].ITEM_NAME + awstr;
                    if (GSD.E_INV_LIST_LIST_GL[GSD.EQ_ELEM_GL][GSD.INVNO_GL].PLUSVALUE > 0)
                    {
                        rareitemnamestring += "+" + GSD.E_INV_LIST_LIST_GL[GSD.EQ_ELEM_GL][GSD.INVNO_GL].PLUSVALUE.ToString();
                    }
                    switch ((int)GSD.E_INV_LIST_LIST_GL[GSD.EQ_ELEM_GL][GSD.INVNO_GL].EQRANK)
                    {
                        case 0:
                            rareitemnamestring += " [ノーマル]";
                            break;
                        case 1:
                            rareitemnamestring += " [レア]";
                            break;
                        case 2:
                            rareitemnamestring += " [レジェンド]";
                            break;
                        case 3:
                            rareitemnamestring += " [エピック]";
                            break;
                    }


                    if (SuccessRank >= Rand)
                    {
                        GSD.E_INV_LIST_LIST_GL[GSD.EQ_ELEM_GL][GSD.INVNO_GL].EQRANK += 1;
                        // Rank is capped at 3, and the preview closes on reaching it because
                        // EQPWindow and EQPOKFUNC refuse rank-3 items.
                        if (GSD.E_INV_LIST_LIST_GL[GSD.EQ_ELEM_GL][GSD.INVNO_GL].EQRANK >= 3)
                        {
                            GSD.E_INV_LIST_LIST_GL[GSD.EQ_ELEM_GL][GSD.INVNO_GL].EQRANK = 3;
                            EQPNGFUNC();
                        }
                        EQPRESULT(1, rareitemnamestring);
                        GSD.renseiaudio.Play();
                        GameObject REFFECT =
                            (GameObject)Instantiate(GSD.rEFFECTAnimOBJ, new Vector2(this.gameObject.transform.position.x, this.gameObject.transform.position.y + 100), Quaternion.identity);
                        if (REFFECT != null)
                        {
                            REFFECT.transform.SetParent(GSD.CANVAS_GL.transform);
                        }
                        GSD.GET_EQOP_STATUS();
                    }
                    else
                    {
                        // A guarded failure leaves the item unchanged. An unguarded failure
                        // deletes it, plays the breaking sound and closes the preview.
                        if (GSD.GuardScroll > 0)
                        {
                            EQPRESULT(2, rareitemnamestring);
                        }
                        else
                        {
                            GSD.ITEM_DELETE(1, GSD.E_INV_LIST_LIST_GL[GSD.EQ_ELEM_GL][GSD.INVNO_GL].ID, 1);
                            GSD.garasuAudio.GetComponent<ClipPlayScript>().acPlay();
                            EQPRESULT(0, rareitemnamestring);
                            GSD.GET_EQOP_STATUS();
                            EQPNGFUNC();
                        }

                    }
                    // The materials are consumed after the outcome whether the attempt succeeded
                    // or failed: one "1006", one "1010" if a guard was set, and UpScroll copies of
                    // "1011".
                    GSD.ITEM_DELETE(2, "1006", 1);
                    if (GSD.GuardScroll > 0)
                    {
                        GSD.ITEM_DELETE(2, "1010", 1);
                    }
                    if (GSD.UpScroll > 0)
                    {
                        GSD.ITEM_DELETE(2, "1011", GSD.UpScroll);
                    }
                    // Saves three inventories, refreshes the three material counters, and then
                    // re-runs the category button named "EQ" plus the category index to rebuild
                    // the equipment list.
                    INVITEM_SAVE.INVSAVE(0);
                    INVITEM_SAVE.INVSAVE(1);
                    INVITEM_SAVE.INVSAVE(2);

                    GSD.MATSTONE_VALUE.text = GSD.OTHERITEM_COUNT_CHECK("1006").ToString();
                    GSD.MATSTONE_VALUE2.text = GSD.OTHERITEM_COUNT_CHECK("1011").ToString();
                    GSD.MATSTONE_VALUE3.text = GSD.OTHERITEM_COUNT_CHECK("1010").ToString();
                    GSD.COGL.GetComponent<SET_INVENTRY_SCRIPT>().SETOTHERINV();
                    GameObject.Find("EQ" + GSD.EQ_ELEM_GL).GetComponent<EQSelectChangeScript>().EQBTNCLICK();
                }
                else
                {
                    GSD.COGL_SCRIPT.InstantText("既にエピックです。");
                }
            }
            else
            {
                GSD.COGL_SCRIPT.InstantText("アイテムが不足しています。");
            }
        }
        else
        {
            GSD.COGL_SCRIPT.InstantText("マテリアストーンが不足しています。");
        }
    }

    public void EQPNGFUNC()
    {
        GSD.EQPWindow.SetActive(false);
    }

    public void EQPCLOSE()
    {
        GSD.EQPRESULTWindow.SetActive(false);
    }

    /// <summary>
    /// okng selects the outcome: 0 is destroyed, 1 is rank raised, 2 is a failure saved by the
    /// guard. Only case 0 adds the vanished prefix, closes the preview and shakes the window.
    /// </summary>
    public void EQPRESULT(int okng, string itemname)
    {
        GSD.EQPRESULTWindow.SetActive(true);
        if (okng == 0)
        {
            GameObject.Find("EQPNAMEText").GetComponent<Text>().text = "[消滅したアイテム]\n" + itemname;
            GSD.EQPWindow.SetActive(false);
        }
        else
        {
            GameObject.Find("EQPNAMEText").GetComponent<Text>().text = itemname;
        }
        if (okng == 0 || okng == 2)
        {
            // The destroyed text is set first and then overwritten for case 2.
            GameObject.Find("EQPRESULTText").GetComponent<Text>().text = "強化に失敗し完全破壊されました";
            if (okng == 2)
            {
                GameObject.Find("EQPRESULTText").GetComponent<Text>().text = "強化に失敗しましたが保護されました";
            }
            else
            {
                iTween.ShakePosition(GSD.EQPRESULTWindow, iTween.Hash("y", 3.55f, "x", 3.55f, "delay", 0, "time", 0.5f));
            }

        }
        if (okng == 1)
        {
            GameObject.Find("EQPRESULTText").GetComponent<Text>().text = "下記の装備の等級が一段階上昇しました";

        }


    }
}

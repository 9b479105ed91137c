/*
 * Configures a shared panel for one of two modes chosen by GSD.WINDOW_FLG_GL, showing and hiding
 * controls by setting their local scale to 1 or 0. In mode 1 it derives material and grow-item
 * counts from kisovalue, works out a success percentage from the current plus value and shop
 * level, and checks the player's stock. In mode 2 it picks a material item and a fixed percentage
 * from GSD.RENSEI_FLG_GL. Results go into static GSD fields and UI texts, and a final pass shows
 * either the action button or its disabled counterpart depending on whether the player can pay.
 */
using CodeStage.AntiCheat.ObscuredTypes;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// MonoBehaviour with no fields; its only member is SetFunc, which takes the selected element index
/// and a base value.
/// </summary>
public class SET_KYOUKA_RENSEI_SCRIPT : MonoBehaviour
{
    /// <summary>
    /// elem indexes GSD.MAT_IMGLIST and picks which PLAYER_C material stock is checked (0 to 5);
    /// kisovalue drives the cost in mode 1, blanks the cost labels when it equals -9999, and in
    /// mode 2 with RENSEI_FLG_GL 3 keeps the rank-up confirm button hidden when it equals -1.
    /// </summary>
    public void SetFunc(int elem, int kisovalue)
    {
        // A window flag of zero or below, or of 10, matches neither mode: the enhance buttons are
        // hidden, the three item-category tabs are restored, and nothing else is touched.
        if (GSD.WINDOW_FLG_GL <= 0 || GSD.WINDOW_FLG_GL == 10)
        {
            GSD.KYOUKABTN_TR.localScale = new Vector2(0f, 0f);
            GSD.KYOUKANOBTN_TR.localScale = new Vector2(0f, 0f);
            GSD.CITEMBTN_GL.transform.localScale = new Vector2(1f, 1f);
            GSD.EQITEMBTN_GL.transform.localScale = new Vector2(1f, 1f);
            GSD.OITEMBTN_GL.transform.localScale = new Vector2(1f, 1f);
            return;
        }
        // Either mode first hides the item action buttons and category tabs, then resets the three
        // cost outputs so a value from an earlier call is not kept when a branch skips the
        // calculation.
        GSD.USEBTN_TR.localScale = new Vector2(0f, 0f);
        GSD.EQBTN_TR.localScale = new Vector2(0f, 0f);
        GSD.SELLBTN_TR.localScale = new Vector2(0f, 0f);
        GSD.ALLEQBTN_TR.localScale = new Vector2(0f, 0f);
        GSD.CITEMBTN_GL.transform.localScale = new Vector2(0f, 0f);
        GSD.OITEMBTN_GL.transform.localScale = new Vector2(0f, 0f);
        GSD.EQITEMBTN_GL.transform.localScale = new Vector2(0f, 0f);
        GSD.RANKUPGROUP.localScale = new Vector2(0f, 0f);
        GSD.RENSEIBTNGROUP.transform.localScale = new Vector2(1f, 1f);
        GSD.K_NEED_MAT_COUNT = 0;
        GSD.K_NEED_GROW_COUNT = 0;
        GSD.K_END_PERCENT = 0f;
        // flag ends up true only when the player can afford the selected action; it stays false
        // for any window flag other than 1 or 2.
        var flag = false;
        switch (GSD.WINDOW_FLG_GL)
        {
            case 1:
                GSD.KYOUKABTN_TR.localScale = new Vector2(1f, 1f);
                GSD.RENSEIBTN_TR.localScale = new Vector2(0f, 0f);
                GSD.KYOUKASPACE.transform.localScale = new Vector2(1f, 1f);
                // When GSD.OOR_FLG is set, the material image is replaced by GSD.NULLSP right
                // after being assigned.
                GSD.K_MAT_IMG.sprite = GSD.MAT_IMGLIST[elem].sprite;
                if (GSD.OOR_FLG)
                {
                    GSD.K_MAT_IMG.sprite = GSD.NULLSP;
                }

                if (kisovalue != -9999)
                {
                    // The material cost is the floored ratio of kisovalue to NEED_MAT_W, with a
                    // minimum of 1; for example, kisovalue 250 with NEED_MAT_W 100 gives 2
                    // materials, then NEED_GROW_W 3 gives floor(2/3)=0, which is raised to 1 grow
                    // item.
                    var matCount = Mathf.Floor(kisovalue / GSD.NEED_MAT_W);
                    if (matCount < 1f)
                    {
                        matCount = 1f;
                    }

                    // matCount is already a whole number after flooring, so its string form parses
                    // as an int.
                    GSD.K_NEED_MAT_COUNT = int.Parse(matCount.ToString());
                    var growCount = Mathf.Floor(matCount / GSD.NEED_GROW_W);
                    if (growCount < 1f)
                    {
                        growCount = 1f;
                    }

                    // A negative kisovalue fixes the grow-item count at 5, overriding the division
                    // result.
                    if (kisovalue < 0)
                    {
                        growCount = 5f;
                    }

                    GSD.K_NEED_GROW_COUNT = int.Parse(growCount.ToString());
                    GSD.K_MAT_NEED_V1.text = matCount.ToString();
                    GSD.K_MAT_NEED_V2.text = growCount.ToString();
                    GSD.SUC_A_VALUE.text = "+" + GSD.K_UP_VALUE.ToString("F");
                    // The success rate drops 8 points for each full 10 of K_NOW_PLUS_VALUE and has
                    // a floor of 30. It then gains 2 points for each shop level above 1 and is
                    // clamped to 0..100. For example, plus 25 at shop level 3 gives 100-16=84,
                    // then 84+4=88, while plus 90 gives 28, which is raised to 30.
                    int plusTens = GSD.K_NOW_PLUS_VALUE / 10;
                    float percentCut = plusTens * 8f;
                    GSD.K_END_PERCENT = 100f - percentCut;
                    if (GSD.K_END_PERCENT <= 30f)
                    {
                        GSD.K_END_PERCENT = 30f;
                    }

                    // The shop-level bonus is added after the floor of 30, so a high shop level
                    // can lift a low rate above 30.
                    GSD.K_END_PERCENT += ((int)PLAYER_C.SHOP_KYOUKALV - 1) * 2f;
                    if (GSD.K_END_PERCENT >= 100f)
                    {
                        GSD.K_END_PERCENT = 100f;
                    }

                    if (GSD.K_END_PERCENT <= 0f)
                    {
                        GSD.K_END_PERCENT = 0f;
                    }

                    GSD.SUC_P_VALUE.text = GSD.K_END_PERCENT.ToString("F") + "％";
                    // Each elem value from 0 to 5 compares a different PLAYER_C material stock
                    // with matCount; any other elem leaves flag false.
                    switch (elem)
                    {
                        case 0:
                            if ((int)PLAYER_C.PL_GRASS >= matCount)
                            {
                                flag = true;
                            }

                            break;
                        case 1:
                            if ((int)PLAYER_C.PL_WOOD >= matCount)
                            {
                                flag = true;
                            }

                            break;
                        case 2:
                            if ((int)PLAYER_C.PL_CLOTH >= matCount)
                            {
                                flag = true;
                            }

                            break;
                        case 3:
                            if ((int)PLAYER_C.PL_IRON >= matCount)
                            {
                                flag = true;
                            }

                            break;
                        case 4:
                            if ((int)PLAYER_C.PL_STONE >= matCount)
                            {
                                flag = true;
                            }

                            break;
                        case 5:
                            if ((int)PLAYER_C.PL_SOUL >= matCount)
                            {
                                flag = true;
                            }

                            break;
                    }

                    // Both the material stock and the grow item (id 1004 in category 2, quantity
                    // growCount) must be available; if either is missing, flag is cleared.
                    if (GSD.ITEM_BOOL_CHECK(2, "1004", int.Parse(growCount.ToString())) && flag)
                    {
                        flag = true;
                    }
                    else
                    {
                        flag = false;
                    }
                }
                else
                {
                    // With kisovalue -9999 no cost is computed, flag stays false, and
                    // K_END_PERCENT stays at the 0 set above.
                    GSD.K_MAT_NEED_V1.text = string.Empty;
                    GSD.K_MAT_NEED_V2.text = string.Empty;
                }

                break;
            case 2:
            {
                GSD.KYOUKABTN_TR.localScale = new Vector2(0f, 0f);
                GSD.RENSEIBTN_TR.localScale = new Vector2(1f, 1f);
                GSD.KYOUKASPACE.transform.localScale = new Vector2(0f, 0f);
                // When RENSEI_SELECT_OPNO is -1 the three slot highlight images are hidden;
                // otherwise the button whose name ends in the 1-based slot number is found and its
                // SELECT is run.
                if (GSD.RENSEI_SELECT_OPNO == -1)
                {
                    GSD.RENSEI_SELECT_BTMIMG_ARRAY[0].transform.localScale = new Vector2(0f, 0f);
                    GSD.RENSEI_SELECT_BTMIMG_ARRAY[1].transform.localScale = new Vector2(0f, 0f);
                    GSD.RENSEI_SELECT_BTMIMG_ARRAY[2].transform.localScale = new Vector2(0f, 0f);
                }
                else
                {
                    GameObject.Find("RENSEI_SELECT_BTN" + (GSD.RENSEI_SELECT_OPNO + 1)).GetComponent<RENSEI_IMG_BTNSCRIPT>()
                        .SELECT();
                }

                if (GSD.K_END_PERCENT >= 100f)
                {
                    GSD.K_END_PERCENT = 100f;
                }

                if (GSD.K_END_PERCENT <= 0f)
                {
                    GSD.K_END_PERCENT = 0f;
                }

                // These defaults apply if RENSEI_FLG_GL is not 1 to 4: material 1005 and a 0
                // percent rate.
                var matId = "1005";
                float percent = 0;
                GSD.RENSEIOP.localScale = new Vector2(1f, 1f);
                GSD.RU_RENSEINOBTN.localScale = new Vector2(0f, 0f);
                // Each sub-mode sets its required material, its fixed success rate, an icon copied
                // from the scene object named IC plus the id, a description text, and shows its
                // own scene object found by name.
                switch (GSD.RENSEI_FLG_GL)
                {
                    case 1:
                        matId = "1005";
                        percent = 100f;
                        GSD.RENSEI_M_IMG.sprite = GameObject.Find("IC1005").GetComponent<Image>().sprite;
                        GameObject.Find("renseimozi").GetComponent<Text>().text =
                            "錬成したい装備の効果枠を選択し、\n錬成ボタンを押すことで錬成出来ます。\n効果をランダムに付与します。";
                        GameObject.Find("FABSTO").transform.localScale = new Vector2(1f, 1f);
                        break;
                    case 2:
                        matId = "1008";
                        percent = 100f;
                        GSD.RENSEI_M_IMG.sprite = GameObject.Find("IC1008").GetComponent<Image>().sprite;
                        GameObject.Find("renseimozi").GetComponent<Text>().text =
                            "錬成したい装備の効果枠を選択し、\n錬成ボタンを押すことで錬成出来ます。\n効果の補正値を変更します。";
                        GameObject.Find("REBSTO").transform.localScale = new Vector2(1f, 1f);
                        break;
                    case 3:
                        percent = 30f;
                        matId = "1006";
                        GSD.RENSEI_M_IMG.sprite = GameObject.Find("IC1006").GetComponent<Image>().sprite;
                        GameObject.Find("renseimozi").GetComponent<Text>().text =
                            "等級を強化したい装備を選択してください。\nノーマル装備をレア・レジェンドに\nグレードアップ出来ます。";
                        GameObject.Find("MATSTO").transform.localScale = new Vector2(1f, 1f);
                        // Sub-mode 3 swaps the option list and the standard button group for the
                        // rank-up group, and shows its confirm buttons only when kisovalue is not
                        // -1.
                        GSD.RENSEIOP.localScale = new Vector2(0f, 0f);
                        GSD.RENSEIBTNGROUP.localScale = new Vector2(0f, 0f);
                        GSD.RANKUPGROUP.localScale = new Vector2(1f, 1f);
                        if (kisovalue != -1)
                        {
                            GSD.RU_RENSEIBTN.localScale = new Vector2(1f, 1f);
                            GSD.RU_RENSEINOBTN.localScale = new Vector2(1f, 1f);
                        }

                        break;
                    case 4:
                        percent = 20f;
                        matId = "1007";
                        GSD.RENSEI_M_IMG.sprite = GameObject.Find("IC1007").GetComponent<Image>().sprite;
                        GameObject.Find("renseimozi").GetComponent<Text>().text =
                            "錬成したい装備の効果枠を選択し、\nコピー元とコピー先を選択してください。\nコピーすると全く同じ効果がもう1つ付きます。";
                        GameObject.Find("MIRSTO").transform.localScale = new Vector2(1f, 1f);
                        break;
                }

                // The sub-mode's fixed rate replaces K_END_PERCENT before it is shown.
                GSD.K_END_PERCENT = percent;
                GSD.RSUC_P_VALUE.text = GSD.K_END_PERCENT.ToString("F") + "％";
                // Mode 2 needs only one unit of the chosen material item.
                if (GSD.ITEM_BOOL_CHECK(2, matId, 1))
                {
                    flag = true;
                }
                else
                {
                    flag = false;
                }

                break;
            }
        }

        // In mode 1 an affordable action shows the enhance button; the disabled button is also
        // shown when OOR_FLG is set, so both can be visible at once.
        if (GSD.WINDOW_FLG_GL == 1)
        {
            if (flag)
            {
                GSD.KYOUKABTN_TR.localScale = new Vector2(1f, 1f);
                GSD.KYOUKANOBTN_TR.localScale = new Vector2(0f, 0f);
                if (GSD.OOR_FLG)
                {
                    GSD.KYOUKANOBTN_TR.localScale = new Vector2(1f, 1f);
                }
            }
            else
            {
                GSD.KYOUKABTN_TR.localScale = new Vector2(0f, 0f);
                GSD.KYOUKANOBTN_TR.localScale = new Vector2(1f, 1f);
            }
        }

        // Mode 2 enables the action only when it is affordable and OOR_FLG is clear; the failing
        // path resets OOR_FLG to false.
        if (GSD.WINDOW_FLG_GL == 2)
        {
            if (flag && !GSD.OOR_FLG)
            {
                GSD.RENSEIBTN_TR.localScale = new Vector2(1f, 1f);
                GSD.RENSEINOBTN_TR.localScale = new Vector2(0f, 0f);
                GSD.RU_RENSEIBTN.localScale = new Vector2(1f, 1f);
                GSD.RU_RENSEINOBTN.localScale = new Vector2(0f, 0f);
                // The rank-up sub-mode keeps the standard button group hidden, and when kisovalue
                // is -1 it hides the confirm button again after it was shown just above.
                if (GSD.RENSEI_FLG_GL == 3)
                {
                    GSD.RENSEIBTNGROUP.localScale = new Vector2(0f, 0f);
                    if (kisovalue == -1)
                    {
                        GSD.RU_RENSEIBTN.localScale = new Vector2(0f, 0f);
                    }
                }
            }
            else
            {
                // The failing path hides both the refine and enhance buttons and shows only the
                // disabled variants.
                GSD.RENSEIBTN_TR.localScale = new Vector2(0f, 0f);
                GSD.RENSEINOBTN_TR.localScale = new Vector2(1f, 1f);
                GSD.KYOUKABTN_TR.localScale = new Vector2(0f, 0f);
                GSD.KYOUKANOBTN_TR.localScale = new Vector2(0f, 0f);
                GSD.RU_RENSEIBTN.localScale = new Vector2(0f, 0f);
                GSD.RU_RENSEINOBTN.localScale = new Vector2(1f, 1f);
                GSD.OOR_FLG = false;
            }
        }
    }
}

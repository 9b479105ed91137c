/*
 * Handles option refining on equipment. RENSEI_OKWINDOW opens a confirm window that describes the
 * change to the selected option slot, RENSEI carries it out, and ATOSHORI closes the window and
 * redraws. Mode 1 of GSD.RENSEI_FLG_GL spends a "1005" stone to replace the slot's option with a
 * random grantable one after a success roll. Mode 2 spends a "1008" stone to re-roll the value of
 * the option already in the slot. Both change the item in GSD.E_INV_LIST_LIST_GL in place and save
 * the inventories; modes 3 and 4 do nothing.
 */
using UnityEngine;
using System.Collections.Generic;
using UnityEngine.UI;

public class EQ_RENSEI_SCRIPT : MonoBehaviour {

    /// <summary>
    /// OP_SET_FLG stays false within this class, so OP_LIMIT_C_LIST is rebuilt from options with
    /// GRANT_FLG set on every RENSEI call.
    /// </summary>
    bool OP_SET_FLG;
    List<OP_LIMIT_C> OP_LIMIT_C_LIST;

    public void RENSEI_OKWINDOW() {

        // A value of -1 means no option slot is selected.
        if (GSD.RENSEI_SELECT_OPNO > -1) {

            GSD.R_WND_GL.SetActive(true);
            // GuardWindow is shown by giving it unit scale and hidden by scaling it to zero,
            // rather than with SetActive.
            GameObject.Find("GuardWindow").transform.localScale = new Vector2(1.0f, 1.0f);

            switch (GSD.RENSEI_FLG_GL) {

                case 1 : GameObject.Find("R_CHANGE_TEXT").GetComponent<Text>().text = GSD.OPTION_NAME_BUFF + "\nをランダムな効果で上書きします。"; break;
                case 2 : 
                    int opno = GSD.OP_NO_ARRAY_GL[GSD.RENSEI_SELECT_OPNO];
                    OP_LIMIT_C orli = GSD.OP_LIMIT_LIST_GL[opno];
                    // These option numbers show a decimal range, so STRONG_LIMIT 5 reads "0.1 ～
                    // 0.5"; any other option reads "1 ～ 5".
                    if(opno == 14 || opno == 15  || opno == 35 || opno == 39 || opno == 40) {

                        GameObject.Find("R_CHANGE_TEXT").GetComponent<Text>().text = GSD.OPTION_NAME_BUFF + "\nの値を 0.1 ～ 0." + orli.STRONG_LIMIT + "に変更します。";

                    } else {

                        GameObject.Find("R_CHANGE_TEXT").GetComponent<Text>().text = GSD.OPTION_NAME_BUFF + "\nの値を 1 ～ " + orli.STRONG_LIMIT + "に変更します。";

                    }

                    break;
                case 3 :  break;
                case 4 : break;



            }

            // The "F" format gives two decimals, so 37.5 shows as "37.50".
            GameObject.Find("R_PERCENT_TEXT").GetComponent<Text>().text = GSD.K_END_PERCENT.ToString("F") + "％";


        } else {

            GSD.COGL_SCRIPT.InstantText("効果枠が選択されていません。");

        }


    }

    public void RENSEI_OKWINDOWCLOSE() {

        // Clearing matters because modes 3 and 4 write no text when the window is opened again.
        GameObject.Find("R_CHANGE_TEXT").GetComponent<Text>().text = string.Empty;
        GSD.R_WND_GL.SetActive(false);
        GameObject.Find("GuardWindow").transform.localScale = new Vector2(0.0f, 0.0f);

    }


    /// <summary>
    /// The target is the item at GSD.K_ITEMCLICKNO in the current equipment list, and the slot is
    /// GSD.RENSEI_SELECT_OPNO (0 to 2); the item object is changed in place.
    /// </summary>
    public void RENSEI() {

        bool Success = false;
        float randf = 0.0f;

        OP_LIMIT_C olctemp = new OP_LIMIT_C();

        if (OP_SET_FLG) {
        } else {
            OP_LIMIT_C_LIST = new List<OP_LIMIT_C>();
            for (int i = 0; i < GSD.OP_LIMIT_LIST_GL.Count; i++) {

                if (GSD.OP_LIMIT_LIST_GL[i].GRANT_FLG) {

                    OP_LIMIT_C_LIST.Add(GSD.OP_LIMIT_LIST_GL[i]);

                }

            }



        }


        // Uses the same rule as strengthening, success when the 0 to 100 roll is at most
        // K_END_PERCENT; only mode 1 reads the result.
        randf = Random.Range(0.0f, 100.0f);

        if (randf > GSD.K_END_PERCENT) {

            Success = false;

        } else {

            Success = true;

        }
        //SUCCESS or FAILED


        EQUIP_INV_C eic = GSD.E_INV_LIST_LIST_GL[GSD.EQ_ELEM_GL][GSD.K_ITEMCLICKNO];





        int Rrdm = 0;
        int RdstOP = 0;
        int OPv = 0;
        int OPNO = 0;

        switch (GSD.RENSEI_FLG_GL) {

            case 1 :

                if (GSD.OTHERITEM_COUNT_CHECK("1005") >= 1) {

                    // On a failed roll, mode 1 spends nothing and shows nothing.
                    if (Success) {



                        // Random.Range with ints excludes the upper bound, so every index of the
                        // candidate list can be drawn.
                        Rrdm = Random.Range(0, OP_LIMIT_C_LIST.Count);


                        OPNO = OP_LIMIT_C_LIST[Rrdm].NO;

                        // Re-rolls up to 250 times to avoid an option already on any of the three
                        // slots; after 250 matches in a row the duplicate is kept.
                        if (OPNO == eic.OP1 || OPNO == eic.OP2 || OPNO == eic.OP3) {

                            for (int i = 0; i < 250; i++) {

                                Rrdm = Random.Range(0, OP_LIMIT_C_LIST.Count);


                                OPNO = OP_LIMIT_C_LIST[Rrdm].NO;

                                if (OPNO != eic.OP1 && OPNO != eic.OP2 && OPNO != eic.OP3) {

                                    break;

                                }

                            }

                        }


                        // Option 35 gets one more draw, which is not checked against the slots and
                        // can draw 35 again.
                        if (OPNO == 35) {

                            Rrdm = Random.Range(0, OP_LIMIT_C_LIST.Count);

                            OPNO = OP_LIMIT_C_LIST[Rrdm].NO;

                        }

                        // Option 52 becomes option 34 half of the time.
                        if (OPNO == 52) {

                            if (Random.Range(0, 2) == 1) {

                                OPNO = 34;

                            }
                            

                        }



                        RdstOP = OPNO;

                        // OP_LIMIT_LIST_GL is indexed by option number here, and the value is 1 to
                        // DROP_V_MAX inclusive: DROP_V_MAX 3 gives 1, 2 or 3.
                        OPv = Random.Range(1, GSD.OP_LIMIT_LIST_GL[RdstOP].DROP_V_MAX + 1);

                        
                        // A slot number outside 0 to 2 leaves the item unchanged, but the stone is
                        // still spent below.
                        switch (GSD.RENSEI_SELECT_OPNO) {

                            case 0:
                                eic.OP1 = RdstOP;
                                eic.OP1VALUE = OPv;

                                break;
                            case 1:

                                eic.OP2 = RdstOP;
                                eic.OP2VALUE = OPv;
                                break;
                            case 2:

                                eic.OP3 = RdstOP;
                                eic.OP3VALUE = OPv;

                                break;



                        }


                        // Every "1005" entry has its count lowered by one, and the inventories are
                        // saved each time such an entry is found.
                        for (int i = 0; i < GSD.O_INV_LIST_GL.Count; i++) {

                            if (GSD.O_INV_LIST_GL[i].IDs == "1005") {

                                GSD.O_INV_LIST_GL[i].COUNTv--;

                                if (GSD.O_INV_LIST_GL[i].COUNTv == 0) {

                                    GSD.COGL.GetComponent<SET_INVENTRY_SCRIPT>().OTHER_STONECHECK(i);

                                }




                                GSD.FABSTONE_VALUE.text = GSD.OTHERITEM_COUNT_CHECK("1005").ToString();

                                INVITEM_SAVE.INVSAVE(1);
                                INVITEM_SAVE.INVSAVE(2);

                            }
                        }


                        string opstr = GSD.OP_LIST_GL[RdstOP];
                        string opstrstr = string.Format(opstr, OPv);
                        // The text shown in the result window comes from RET_OPSTR.
                        opstrstr = GSD.RET_OPSTR(RdstOP, OPv);

                        PLAYER_C.PL_DR_COUNTER++;
                        PLAYER_C.ZISSEKI_SAVE();

                        GSD.RENSEI_RESULTWND.SetActive(true);

                        GSD.RCHANGE_RESULT_TEXT.GetComponent<Text>().text = opstrstr + "\nが付与されました！";

                        GSD.renseiaudio.Play();

                        GameObject _reffect = (GameObject)Instantiate(GSD.rEFFECTAnimOBJ, new Vector2(gameObject.transform.position.x, gameObject.transform.position.y + 100.0f), Quaternion.identity);
                        if (_reffect != null) {
                            _reffect.transform.SetParent(GSD.CANVAS_GL.transform);
                        }

                        // Shakes the result window by 1.55 on each axis for half a second.
                        iTween.ShakePosition(GSD.RENSEI_RESULTWND, iTween.Hash("y", 1.55f, "x", 1.55f, "delay", 0, "time", 0.5f));

                        ATOSHORI();




                    }
                } else {


                    GSD.COGL_SCRIPT.InstantText("ファベルストーンが不足しています。");


                }

                break;

            case 2 :

                // Mode 2 has no success roll: once a stone is held and the slot is filled, the
                // value is always replaced.
                if (GSD.OTHERITEM_COUNT_CHECK("1008") >= 1) {

                    switch (GSD.RENSEI_SELECT_OPNO) {

                        case 0 : OPNO = eic.OP1; break;
                        case 1 : OPNO = eic.OP2; break;
                        case 2 : OPNO = eic.OP3; break;
                        


                    }

                    // Option number 0 marks an empty slot, and nothing is spent.
                    if (OPNO == 0) {

                        GSD.COGL_SCRIPT.InstantText("効果が付与されていません。");


                    } else {


                        //バグの温床になりそうだから先にこの処理をはさんで
                        //効果付与が無い時はこの処理を行わずOPvを#0にしなくさせた

                        OPv = Random.Range(1, GSD.OP_LIMIT_LIST_GL[OPNO].STRONG_LIMIT + 1);


                                // Values in the top third get one re-roll whose result stands.
                                // With STRONG_LIMIT 8 the threshold is 9 / 3 * 2 = 6, so a first
                                // roll of 6, 7 or 8 is drawn again from 1 to 8.
                                float half = (GSD.OP_LIMIT_LIST_GL[OPNO].STRONG_LIMIT + 1) / 3.0f * 2;
                                if (half <= OPv) {
                                    OPv = Random.Range(1, GSD.OP_LIMIT_LIST_GL[OPNO].STRONG_LIMIT + 1);

                                }



                            switch (GSD.RENSEI_SELECT_OPNO) {

                                case 0 : eic.OP1VALUE = OPv; break;
                                case 1 : eic.OP2VALUE = OPv; break;
                                case 2 : eic.OP3VALUE = OPv; break;

                            }



                            // Spends the stone the same way as mode 1, but for "1008".
                            for (int i = 0; i < GSD.O_INV_LIST_GL.Count; i++) {

                                if (GSD.O_INV_LIST_GL[i].IDs == "1008") {

                                    GSD.O_INV_LIST_GL[i].COUNTv--;

                                    if (GSD.O_INV_LIST_GL[i].COUNTv == 0) {

                                        GSD.COGL.GetComponent<SET_INVENTRY_SCRIPT>().OTHER_STONECHECK(i);

                                    }




                                    GSD.REBSTONE_VALUE.text = GSD.OTHERITEM_COUNT_CHECK("1008").ToString();

                                    INVITEM_SAVE.INVSAVE(1);
                                    INVITEM_SAVE.INVSAVE(2);

                                }
                            }


                        string opstr = GSD.OP_LIST_GL[OPNO];
                        string opstrstr = string.Format(opstr, OPv);
                        opstrstr = GSD.RET_OPSTR(OPNO, OPv);

                        PLAYER_C.PL_DR_COUNTER++;
                        PLAYER_C.ZISSEKI_SAVE();

                        GSD.RENSEI_RESULTWND.SetActive(true);

                        GSD.RCHANGE_RESULT_TEXT.GetComponent<Text>().text = opstrstr + "\nに変更されました！";

                        GSD.renseiaudio.Play();

                        GameObject _reffect = (GameObject)Instantiate(GSD.rEFFECTAnimOBJ, new Vector2(gameObject.transform.position.x, gameObject.transform.position.y + 100.0f), Quaternion.identity);
                        if (_reffect != null) {
                            _reffect.transform.SetParent(GSD.CANVAS_GL.transform);
                        }

                        iTween.ShakePosition(GSD.RENSEI_RESULTWND, iTween.Hash("y", 1.55f, "x", 1.55f, "delay", 0, "time", 0.5f));

                        ATOSHORI();



                    }



                } else {


                    GSD.COGL_SCRIPT.InstantText("リビルドストーンが不足しています。");


                }


                break;

            case 3: break;
            case 4: break;

        }





    }

    /// <summary>
    /// Shared close and redraw step, run by both modes after a change is applied.
    /// </summary>
    public void ATOSHORI() {

        GameObject.Find("GuardWindow").transform.localScale = new Vector2(0.0f, 0.0f);
        GSD.R_WND_GL.SetActive(false);
        SHOWCHECK();

    }


    /// <summary>
    /// Rebuilds the equipment list, reopens the detail of the clicked item (1-based name, "EITEM3"
    /// for index 2) and recomputes the option status; no wait follows, unlike strengthening.
    /// </summary>
    public void SHOWCHECK() {

        string ITEMN = "EITEM" + (GSD.K_ITEMCLICKNO + 1).ToString();

        GSD.COGL.GetComponent<SET_INVENTRY_SCRIPT>().SETEQUIPINV(GSD.EQ_ELEM_GL, 0);

        GameObject.Find(ITEMN).GetComponent<InvSetTextScript>().ShowDetailItem();

        GSD.GET_EQOP_STATUS();

    }

}

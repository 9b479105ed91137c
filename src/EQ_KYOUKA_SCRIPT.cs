/*
 * Runs equipment strengthening. A button handler first checks that strengthening stones (item
 * "1004") are held and that the plus value is under the cap. A coroutine then repeats the attempt
 * GSD.EQ_STMAG times. Each attempt rolls against GSD.K_END_PERCENT, spends materials and stones
 * whether it succeeds or fails, and redraws the inventory list and item detail. The inventory
 * saves, the player saves and the status refresh run once after the whole batch, not after each
 * attempt.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.UI;


public class EQ_KYOUKA_SCRIPT : MonoBehaviour {

    /// <summary>
    /// Set true when a batch starts, and cleared by EQUPDATE_IE 0.125 s after the final status
    /// refresh.
    /// </summary>
    bool StrongFlg;
    Transform itemntr;

	void Start () {
       
        // Looked up once; the success effect is spawned 120 units to the left of this object's
        // position.
        itemntr = GameObject.Find("ITEMN").transform;

    }
	
    public void STRONG_KICK() {

       

        if (GSD.OTHERITEM_COUNT_CHECK("1004") > 0) {

            // This entry check reads GSD.K_NOW_PLUS_VALUE, while each attempt in the coroutine
            // checks the item's own PLUSVALUE against the same cap.
            if (GSD.K_NOW_PLUS_VALUE >= GSD.LIMITSTRONG) {

                GSD.COGL_SCRIPT.InstantText("+" + GSD.LIMITSTRONG + "を超えているため強化できません。");

            }else{
                StrongFlg = true;
                StartCoroutine(STRONG_FUNCIE());
               }

        }

    }

    public void RENSEI_KICK() {


    }
    
    public IEnumerator STRONG_FUNCIE() {


        // EQ_STMAG is the batch size chosen through EQ_MagChangeScript, so one button press can
        // run several attempts.
        for (int i = 0; i < GSD.EQ_STMAG; i++) {

            bool Success = false;

            float randf;
            randf = 0.0f;

            int cbuff = 0;
            // Maps material element 0 to 5 onto the player's stock of that material; any other
            // value leaves cbuff at 0.
            switch (GSD.K_NEED_MAT_ELEM) {


                case 0 : cbuff = PLAYER_C.PL_GRASS; break;
                case 1 : cbuff = PLAYER_C.PL_WOOD; break;
                case 2 : cbuff = PLAYER_C.PL_CLOTH; break;
                case 3 : cbuff = PLAYER_C.PL_IRON; break;
                case 4 : cbuff = PLAYER_C.PL_STONE; break;
                case 5 : cbuff = PLAYER_C.PL_SOUL; break;

            }



            // If materials or stones run short, or the cap is reached, the iteration does nothing
            // and does not wait, so the rest of the batch finishes at once.
            if (
                GSD.K_NEED_MAT_COUNT <= cbuff && GSD.OTHERITEM_COUNT_CHECK("1004") >= GSD.K_NEED_GROW_COUNT) {

                if (GSD.E_INV_LIST_LIST_GL[GSD.EQ_ELEM_GL][GSD.INVNO_GL].PLUSVALUE < GSD.LIMITSTRONG) {

                    // randf lies in 0 to 100, and success means randf is at most K_END_PERCENT:
                    // with 30, a roll of 29.5 succeeds and 30.1 fails.
                    randf = Random.Range(0.0f, 100.0f);

                    if (randf > GSD.K_END_PERCENT) {

                        Success = false;

                    } else {

                        Success = true;

                    }

                    if (Success) {

                        (GSD.E_INV_LIST_LIST_GL[GSD.EQ_ELEM_GL])[GSD.INVNO_GL].PLUSVALUE++;

                        GSD.COGL_SCRIPT.SuccessText();

                        // Sounds play only for the first two attempts (i is 0 or 1), so a batch of
                        // 10 does not play ten sounds.
                        if (i < 2) {
                            GSD.StrongSuccessAudio.Play();
                        }

                        // The effect is skipped for 10-attempt batches.
                        if (GSD.EQ_STMAG != 10) {
                            GameObject _ceffect = (GameObject)Instantiate(GSD.kEFFECTAnimOBJ, new Vector2(itemntr.position.x - 120.0f, itemntr.position.y), Quaternion.identity);
                            if (_ceffect != null) {
                                _ceffect.transform.SetParent(GSD.CANVAS_GL.transform);
                            }
                        }


                        PLAYER_C.PL_STRONG_COUNTER++;


                    } else {

                        GSD.COGL_SCRIPT.FailedText();

                        if (i < 2) {
                            GSD.NotAudio.Play();
                        }

                    }


                    // The material cost is deducted on both success and failure.
                    switch (GSD.K_NEED_MAT_ELEM) {
                        case 0 : PLAYER_C.PL_GRASS -= GSD.K_NEED_MAT_COUNT; break;
                        case 1 : PLAYER_C.PL_WOOD -= GSD.K_NEED_MAT_COUNT; break;
                        case 2 : PLAYER_C.PL_CLOTH -= GSD.K_NEED_MAT_COUNT; break;
                        case 3 : PLAYER_C.PL_IRON -= GSD.K_NEED_MAT_COUNT; break;
                        case 4 : PLAYER_C.PL_STONE -= GSD.K_NEED_MAT_COUNT; break;
                        case 5 : PLAYER_C.PL_SOUL -= GSD.K_NEED_MAT_COUNT; break;


                    }

                    for (int j = 0; j < GSD.O_INV_LIST_GL.Count; j++) {

                        if (GSD.O_INV_LIST_GL[j].IDs == "1004") {

                            GSD.O_INV_LIST_GL[j].COUNTv -= GSD.K_NEED_GROW_COUNT;

                            // The count is tested for exactly 0 after subtracting, and
                            // OTHER_STONECHECK receives the index of the emptied entry.
                            if (GSD.O_INV_LIST_GL[j].COUNTv == 0) {

                                GSD.COGL.GetComponent<SET_INVENTRY_SCRIPT>().OTHER_STONECHECK(j);

                            }




                            GSD.GROWSTONE_VALUE.text = GSD.OTHERITEM_COUNT_CHECK("1004").ToString();

                        }

                    }



                    // Detail object names are 1-based, so K_ITEMCLICKNO 2 gives "EITEM3".
                    string ITEMN = "EITEM" + (GSD.K_ITEMCLICKNO + 1).ToString();

                    GSD.COGL.GetComponent<SET_INVENTRY_SCRIPT>().SETEQUIPINV(GSD.EQ_ELEM_GL, 0);

                    GameObject.Find(ITEMN).GetComponent<InvSetTextScript>().ShowDetailItem();

                    // About one frame at 60 fps, so each attempt is drawn before the next one
                    // starts.
                    yield return new WaitForSeconds(0.017f);


                }


            }



        }

        // Both inventory saves and the player saves run after the loop, even when no attempt
        // passed the checks.
        INVITEM_SAVE.INVSAVE(1);
        INVITEM_SAVE.INVSAVE(2);

        GSD.COGL.GetComponent<SET_TRADE_SCRIPT>().TRADE_MAT_SHOW_UPDATE();
        SHOWCHECK();
        PLAYER_C.PL_SAVE();
        PLAYER_C.ZISSEKI_SAVE();
    }


    public void SHOWCHECK() {

        StartCoroutine(EQUPDATE_IE());

    }

    public IEnumerator EQUPDATE_IE() {

        // Status is recomputed first; StrongFlg is cleared only after the 0.125 s wait.
        GSD.GET_EQOP_STATUS();
        yield return new WaitForSeconds(0.125f);

        StrongFlg = false;
    }

  
}

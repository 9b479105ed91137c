/*
 * While a stage is selected (STAGE_NO_GL > 0), rewrites NOWFIELD_NAME_TEXT every 0.1 seconds after
 * an initial 2-second wait. STAGE_NO_GL 99 reads the special list STAGE_SP_LIST_GL, STAGE_SP_NO_GL
 * 13 uses SLATE_FIELD_NAME, and otherwise STAGE_LIST_GL is used, or STAGE_LIST_R_GL when
 * STAGE_REV_FLG is nonzero. Uncleared stages append " / " and a BOSS_POP_F value reduced by the
 * count of item 1038.
 */
using UnityEngine;

public class FieldTextFixedScript : MonoBehaviour
{
	int ibuff1;
	int ibuff2;

    /// <summary>
    /// times starts at 2, so the first refresh waits 2 seconds; later refreshes reload from
    /// MaxTimes at 0.1.
    /// </summary>
    float times = 2f;
    float MaxTimes = 0.1f;

    int BFbuff;
    int INTA;

	// Update is called once per frame
	void Update ()
	{

        if (GSD.STAGE_NO_GL > 0)
        {
            times -= Time.deltaTime;
            if (times < 0)
            {
                times = MaxTimes;

                // Stage numbers are 1-based and the lists 0-based, so stage 3 reads index 2.
                ibuff1 = (GSD.STAGE_NO_GL - 1);
                ibuff2 = (GSD.STAGE_SP_NO_GL - 1);

                if (ibuff1 > -1)
                {
                    if (GSD.STAGE_NO_GL == 99)
                    {
                        // Special entry 0 shows only its name, without FIELD_CNT.
                        if (ibuff2 == 0)
                        {
                            GSD.NOWFIELD_NAME_TEXT.text = GSD.STAGE_SP_LIST_GL[ibuff2].S_NAME + " ";
                        }
                        else
                        {
                            if (GSD.STAGE_SP_LIST_GL[ibuff2].S_CLEAR_FLG == 1)
                            {
                                GSD.NOWFIELD_NAME_TEXT.text = GSD.STAGE_SP_LIST_GL[ibuff2].S_NAME + " " + GSD.STAGE_SP_LIST_GL[ibuff2].FIELD_CNT;
                            }
                            else
                            {
                                GSD.NOWFIELD_NAME_TEXT.text = GSD.STAGE_SP_LIST_GL[ibuff2].S_NAME + " " + GSD.STAGE_SP_LIST_GL[ibuff2].FIELD_CNT;
                            }
                        }
                    }
                    else
                    {
                        // In the slate case the BOSS_POP_F value still comes from
                        // STAGE_LIST_GL[ibuff1], while FIELD_CNT comes from special entry 12.
                        if (GSD.STAGE_SP_NO_GL != 13)
                        {
                            if (GSD.STAGE_REV_FLG == 0)
                            {
                                if (GSD.STAGE_LIST_GL[ibuff1].S_CLEAR_FLG == 1)
                                {
                                    GSD.NOWFIELD_NAME_TEXT.text = "STAGE" + GSD.STAGE_NO_GL.ToString() + " " + GSD.STAGE_LIST_GL[ibuff1].S_NAME + " " + GSD.STAGE_LIST_GL[ibuff1].FIELD_CNT;
                                }
                                else
                                {
                                    BFbuff = GSD.STAGE_LIST_GL[ibuff1].BOSS_POP_F;
                                    // Each item 1038 lowers the value by 5%, counting at most 5
                                    // items, so the cut is capped at 25%; the result is floored,
                                    // so 100 with 5 items gives about 75.
                                    INTA = GSD.OTHERITEM_COUNT_CHECK("1038");
                                    if (INTA >= 5)
                                    {
                                        INTA = 5;
                                    }
                                    BFbuff = (int)(Mathf.FloorToInt(BFbuff * (1 - (INTA * 0.05f))));
                                    GSD.NOWFIELD_NAME_TEXT.text = "STAGE" + GSD.STAGE_NO_GL.ToString() + " " + GSD.STAGE_LIST_GL[ibuff1].S_NAME + " " + GSD.STAGE_LIST_GL[ibuff1].FIELD_CNT + " / " + BFbuff.ToString();
                                }
                            }
                            else
                            {
                                if (GSD.STAGE_LIST_R_GL[ibuff1].S_CLEAR_FLG == 1)
                                {
                                    GSD.NOWFIELD_NAME_TEXT.text = "STAGE" + GSD.STAGE_NO_GL.ToString() + " " + GSD.STAGE_LIST_R_GL[ibuff1].S_NAME + GSD.STAGE_LIST_R_GL[ibuff1].FIELD_CNT;
                                }
                                else
                                {
                                    BFbuff = GSD.STAGE_LIST_R_GL[ibuff1].BOSS_POP_F;
                                    INTA = GSD.OTHERITEM_COUNT_CHECK("1038");
                                    if (INTA >= 5)
                                    {
                                        INTA = 5;
                                    }
                                    BFbuff = (int)(Mathf.FloorToInt(BFbuff * (1 - (INTA * 0.05f))));
                                    GSD.NOWFIELD_NAME_TEXT.text = "STAGE" + GSD.STAGE_NO_GL.ToString() + " " + GSD.STAGE_LIST_R_GL[ibuff1].S_NAME + GSD.STAGE_LIST_R_GL[ibuff1].FIELD_CNT + " / " + BFbuff.ToString();
                                }
                            }
                                     
                        }
                        else
                        {
                            BFbuff = GSD.STAGE_LIST_GL[ibuff1].BOSS_POP_F;
                            INTA = GSD.OTHERITEM_COUNT_CHECK("1038");
                            if (INTA >= 5)
                            {
                                INTA = 5;
                            }
                            BFbuff = (int)(Mathf.FloorToInt(BFbuff * (1 - (INTA * 0.05f))));
                            GSD.NOWFIELD_NAME_TEXT.text = GSD.SLATE_FIELD_NAME + " " + GSD.STAGE_SP_LIST_GL[12].FIELD_CNT + " / " + BFbuff.ToString();
                        }
                    }
                }
            }
        }
	}
}

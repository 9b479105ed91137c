/*
 * Spawns one mob at a time on a countdown. Update runs the timer only while a stage is active and
 * no mob is up. When the timer runs out, Recal rebuilds the interval from player bonuses, and
 * POPUP_IE picks the mob. It picks the boss (MOB_ELEM 2) once the stage's field count reaches a
 * threshold that item 1038 lowers, and otherwise a random non-boss. POPUP_IE writes the choice to
 * GSD.MOBC_GL, instantiates its prefab under the mob group and sets GSD.M_POPFLG, which halts the
 * countdown until other code clears it.
 */
using UnityEngine;
using UnityEngine.UI;

public class MOB_INSTANTIATE : MonoBehaviour
{
    /// <summary>
    /// Seconds left until the next spawn; it counts down only while spawning is allowed.
    /// </summary>
    float times;
    MOB_C mobc;
    int randi;
    /// <summary>
    /// Current spawn interval in seconds; Recal rebuilds it before each spawn.
    /// </summary>
    float PopT;
    STAGE_C SC;
    /// <summary>
    /// Field count at which the boss is picked instead of a random mob, after the item discount is
    /// applied.
    /// </summary>
    int BFbuff = 0;
    /// <summary>
    /// Count of item 1038 held, capped at 5, used to shrink the boss threshold.
    /// </summary>
    int INTA = 0;
    // Start is called before the first frame update
    void Start()
    {
        PopT = GSD.MOBPOPUP - PLAYER_C.PL_ADDPOP;
        // The first spawn waits one second longer than the normal interval.
        times = PopT + 1f;
        SC = new STAGE_C();
    }

    // Update is called once per frame
    void Update()
    {
        // Counting needs stage flag 1, no mob up, no loading and no wait; otherwise the timer is
        // held at a full interval, so a spawn can't fire the moment play resumes.
        if (GSD.STAGE_FLG_GL == 1 && !GSD.M_POPFLG && !GSD.STAGE_C_LOADINGFLG_GL && !GSD.WAIT_FLG_GL)
        {
            times -= Time.deltaTime;
            if (times < 0)
            {
                // The next wait is the old interval plus 0.03 s; Recal then updates PopT, and the
                // new value applies from the spawn after next.
                times = PopT + 0.03f;

                Recal();
                POPUP_IE();
            }
        }
        else
        {
            times = PopT;
        }
    }

    void Recal()
    {
        // The bonuses stack: with both active the interval is 0.315 s shorter than the base value.
        PopT = GSD.MOBPOPUP - PLAYER_C.PL_ADDPOP;

        if (GSD.HEAL_TIME[2] > 0)
        {
            PopT -= 0.225f;
        }


        if (GSD.POPUPFLG >= 1)
        {
            PopT -= 0.090f;
        }
    }


    public void POPUP_IE()
    {
        // A fresh MOB_C is the fallback; it stays selected if the boss search below finds no entry
        // with MOB_ELEM 2.
        GSD.MOBC_GL = new MOB_C();
        // Special stage 13 takes its threshold from the normal stage list, but its clear flag and
        // field count from special slot 12.
        if (GSD.STAGE_SP_NO_GL != 13)
        {
            if (GSD.STAGE_NO_GL != 99)
            {
                if (GSD.STAGE_REV_FLG == 0)
                {
                    // Stage numbers are 1-based, so stage 1 reads index 0; STAGE_REV_FLG switches
                    // to the reversed list.
                    SC = GSD.STAGE_LIST_GL[(int)GSD.STAGE_NO_GL - 1];
                }
                else
                {
                    SC = GSD.STAGE_LIST_R_GL[(int)GSD.STAGE_NO_GL - 1];
                }

                BFbuff = SC.BOSS_POP_F;

                INTA = GSD.OTHERITEM_COUNT_CHECK("1038");
                if (INTA >= 5)
                {
                    INTA = 5;
                }

                // Each held unit cuts the threshold by 5%: with BOSS_POP_F 40 and five or more
                // items, floor(40 × 0.75) = 30.
                BFbuff = Mathf.FloorToInt(BFbuff * (1f - ((INTA * 0.05f))));

                // The boss is picked only when the field count reaches the threshold, the stage is
                // not cleared and the stage number is within LIMIT_STAGE.
                if (SC.FIELD_CNT >= BFbuff && SC.S_CLEAR_FLG == 0 && GSD.STAGE_NO_GL <= GSD.LIMIT_STAGE)
                {
                    for (int i = 0; i < GSD.MOBC_LIST_GL.Count; i++)
                    {
                        if (GSD.MOBC_LIST_GL[i].MOB_ELEM == 2)
                        {
                            GSD.MOBC_GL = GSD.MOBC_LIST_GL[i];
                            break;
                        }
                    }
                }
                else
                {
                    // Up to 2000 random draws look for a non-boss; if every draw hits a boss, the
                    // last one drawn is kept.
                    for (int j = 0; j < 2000; j++)
                    {
                        randi = UnityEngine.Random.Range(0, GSD.MOBC_LIST_GL.Count - 1);
                        GSD.MOBC_GL = GSD.MOBC_LIST_GL[randi];

                        if (GSD.MOBC_GL.MOB_ELEM != 2)
                        {
                            break;
                        }
                    }
                }
            }
            else
            {
                BFbuff = GSD.STAGE_SP_LIST_GL[(int)GSD.STAGE_SP_NO_GL - 1].BOSS_POP_F;

                INTA = GSD.OTHERITEM_COUNT_CHECK("1038");
                if (INTA >= 5)
                {
                    INTA = 5;
                }

                // Special stage 10 ignores the item discount.
                if (GSD.STAGE_SP_NO_GL == 10)
                {
                    INTA = 0;
                }
                    
                BFbuff = Mathf.FloorToInt(BFbuff * (1f - ((INTA * 0.05f))));

                if (GSD.STAGE_SP_LIST_GL[(int)GSD.STAGE_SP_NO_GL - 1].S_CLEAR_FLG == 0 && GSD.STAGE_SP_LIST_GL[(int)GSD.STAGE_SP_NO_GL - 1].FIELD_CNT >= BFbuff)
                {
                    for (int i = 0; i < GSD.MOBC_LIST_GL.Count; i++)
                    {
                        if (GSD.MOBC_LIST_GL[i].MOB_ELEM == 2)
                        {
                            GSD.MOBC_GL = GSD.MOBC_LIST_GL[i];
                            break;
                        }
                    }
                }
                else
                {
                    for (int j = 0; j < 2000; j++)
                    {
                        randi = UnityEngine.Random.Range(0, GSD.MOBC_LIST_GL.Count - 1);
                        GSD.MOBC_GL = GSD.MOBC_LIST_GL[randi];

                        if (GSD.MOBC_GL.MOB_ELEM != 2)
                        {
                            break;
                        }
                    }
                }
            }


        }
        else
        {
            BFbuff = GSD.STAGE_LIST_GL[(int)GSD.STAGE_NO_GL - 1].BOSS_POP_F;

            INTA = GSD.OTHERITEM_COUNT_CHECK("1038");
            if (INTA >= 5)
            {
                INTA = 5;
            }

            BFbuff = Mathf.FloorToInt(BFbuff * (1f - ((INTA * 0.05f))));

            if (GSD.STAGE_SP_LIST_GL[12].S_CLEAR_FLG == 0 && GSD.STAGE_SP_LIST_GL[12].FIELD_CNT >= BFbuff)
            {
                for (int i = 0; i < GSD.MOBC_LIST_GL.Count; i++)
                {
                    if (GSD.MOBC_LIST_GL[i].MOB_ELEM == 2)
                    {
                        GSD.MOBC_GL = GSD.MOBC_LIST_GL[i];
                        break;
                    }
                }
            }
            else
            {
                for (int j = 0; j < 2000; j++)
                {
                    randi = UnityEngine.Random.Range(0, GSD.MOBC_LIST_GL.Count - 1);
                    GSD.MOBC_GL = GSD.MOBC_LIST_GL[randi];

                    if (GSD.MOBC_GL.MOB_ELEM != 2)
                    {
                        break;
                    }
                }
            }
        }

        

        // The prefab is looked up by the chosen MOB_ID, then reparented onto the mob group and
        // moved to its position.
        GameObject obj = Instantiate(
                        GSD.MOBRES_LIST_GL[GSD.MOBC_GL.MOB_ID],
                        new Vector3(0, 0, 20f),
                        Quaternion.identity);

        if (obj != null)
        {
            // The random suffix only labels the object in the hierarchy.
            obj.name = "MOB_" + UnityEngine.Random.Range(1, 999999).ToString();
            obj.transform.SetParent(GSD.MOB_GROUP.transform);
            obj.transform.position = GSD.MOB_GROUP.transform.position;
            obj.transform.localScale = new Vector2(1f, 1f);
            GSD.GAGE_SHOW(1);
        }

        // These three counters are reset for each new mob.
        GSD.DGL_COUNTER = 0;
        GSD.PDGL_COUNTER = 0;
        GSD.RDGL_COUNTER = 0;

        // When KEIRYOU is 0, a sound plays and a pop effect spawns under EGroupGL at the mob
        // group's screen position; obj is reused for the effect.
        if (PLAYER_C.KEIRYOU == 0)
        {
            GameObject.Find("WakiClip").GetComponent<ClipPlayScript>().acPlay();
            obj = Instantiate(
                            GSD.POPEFFECT,
                            new Vector3(0, 0, 20f),
                            Quaternion.identity);

            if (obj != null)
            {
                obj.transform.SetParent(GSD.EGroupGL.transform);
                obj.transform.position = Camera.main.WorldToScreenPoint(GSD.MOB_GROUP.transform.position);
                obj.transform.localScale = new Vector2(1.5f, 1.5f);
            }
        }

        // M_POPFLG stops the countdown in Update until other code clears it.
        GSD.M_POPFLG = true;
    }
}

/*
 * Handles what happens in and between stages. It flags inventory, artifact and slate values that
 * go past fixed limits. It revives the player after death with a field-count penalty, builds the
 * stage backdrop, pages a three-page panel, and advances or clears stages with their one-time
 * rewards. It also rebuilds a base field. Almost all state is in static members of GSD and
 * PLAYER_C. STAGE_NO_GL picks the stage: 99 means the special list, indexed 1-based by
 * STAGE_SP_NO_GL, and for normal stages STAGE_REV_FLG picks between STAGE_LIST_GL and
 * STAGE_LIST_R_GL. On special stage 13, STAGE_CLEARFUNC calls SLATE_REM_WND, which calls
 * SLATE_REMGET once per reward item, and only then resets the slate state.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using CodeStage.AntiCheat.ObscuredTypes;

public partial class ContinueObject : MonoBehaviour
{
    /// <summary>
    /// Holds the current stage record that STAGE_CLEARFUNC picks from the normal or reverse list
    /// before setting its clear flag.
    /// </summary>
    private STAGE_C SCBUFF;

    /// <summary>
    /// Scans every equipment list in GSD.E_INV_LIST_LIST_GL and stops at the first item over a
    /// limit. It records that item and returns true, or returns false if no item matches or the
    /// call budget is used up.
    /// </summary>
    public bool EQChChecks()
    {
        // Once GAMEVERCOUNTER is above 3, the scan is skipped. The counter goes up before each
        // scan, so a counter starting at 0 allows four scans.
        if (GSD.GAMEVERCOUNTER > 3)
        {
            return false;
        }
        GSD.GAMEVERCOUNTER++;
        var result = false;
        for (var i = 0; i < GSD.E_INV_LIST_LIST_GL.Count; i++)
        {
            var list = GSD.E_INV_LIST_LIST_GL[i];
            for (var j = 0; j < list.Count; j++)
            {
                // The PLUSVALUE test runs first, so an item that fails both tests is recorded with
                // code 59 rather than 58.
                if (list[j].PLUSVALUE >= 514)
                {
                    result = true;
                    PLAYER_C.GAMEVER = 59;
                    GSD.haizyo = 1;
                    // The offending item's fields are stored as one comma-joined string in the
                    // order ID, PLUSVALUE, OP1, OP1VALUE, OP2, OP2VALUE, OP3, OP3VALUE, RECNT,
                    // AWAKE.
                    GSD.EQNGSET = list[j].ID + "," + list[j].PLUSVALUE + "," +
                                  list[j].OP1 + "," + list[j].OP1VALUE + "," +
                                  list[j].OP2 + "," + list[j].OP2VALUE + "," +
                                  list[j].OP3 + "," + list[j].OP3VALUE + "," +
                                  list[j].RECNT + "," + list[j].AWAKE
                        ;
                    var rankScript = GSD.COGL_SCRIPT.GetComponent<RankScript>();
                    rankScript.RePutFunc();
                    // This break only leaves the inner loop. The result check after the loop then
                    // stops the outer one.
                    break;
                }
                // The item is flagged if any one of its three option values reaches the threshold.
                if (list[j].OP1VALUE >= 12996 || list[j].OP2VALUE >= 12996 || list[j].OP3VALUE >= 12996)
                {
                    result = true;
                    PLAYER_C.GAMEVER = 58;
                    GSD.haizyo = 1;
                    GSD.EQNGSET = list[j].ID + "," + list[j].PLUSVALUE + "," +
                                  list[j].OP1 + "," + list[j].OP1VALUE + "," +
                                  list[j].OP2 + "," + list[j].OP2VALUE + "," +
                                  list[j].OP3 + "," + list[j].OP3VALUE + "," +
                                  list[j].RECNT + "," + list[j].AWAKE
                        ;
                    var rankScript = GSD.COGL_SCRIPT.GetComponent<RankScript>();
                    rankScript.RePutFunc();
                    break;
                }
            }

            if (result)
            {
                break;
            }
        }

        return result;
    }

    /// <summary>
    /// Returns true if any artifact count is above 9999 + 801 = 10800. The loop visits every entry
    /// without stopping early, but the result is the same.
    /// </summary>
    public bool ARTCHECKS()
    {
        var result = false;
        for (var i = 0; i < GSD.ARTIFACT_LIST.Count; i++)
        {
            if (GSD.ARTIFACT_LIST[i] > 9999 + 801)
            {
                result = true;
            }
        }

        return result;
    }

    /// <summary>
    /// Returns true when the slate inventory holds more than 64 + 1 = 65 entries, so exactly 65
    /// passes.
    /// </summary>
    public bool SEKIBANCHECK()
    {
        var result = false;
        if (GSD.SLATE_INV_GL.Count > 64 + 1)
        {
            result = true;
        }

        return result;
    }

    /// <summary>
    /// Handles the revive after death. It clears all mobs and chests, then either sends the player
    /// back to the base field with no penalty or keeps them in the stage with a field-count
    /// penalty, full healing and cleared status effects.
    /// </summary>
    public void REBORN()
    {
        // Children are destroyed while iterating the parent. Unity defers the actual removal to
        // the end of the frame.
        foreach (Transform transform in GSD.MOB_GROUP.transform)
        {
            Destroy(transform.gameObject);
        }

        foreach (Transform chestTransform in GSD.CHESTGROUP_GL.transform)
        {
            Destroy(chestTransform.gameObject);
        }

        // Stage 0 and special stages 10 and 13 take no penalty. The guard window is hidden, the
        // camera is reset to CAM_V2, and the base field is rebuilt through MACHIRE on
        // GSD.COGL_SCRIPT.
        if (GSD.STAGE_NO_GL == 0 || GSD.STAGE_SP_NO_GL == 10 || GSD.STAGE_SP_NO_GL == 13)
        {
            var guardWindow = GameObject.Find("AllGuardWindow");
            guardWindow.transform.localScale = new Vector2(0f, 0f);
            GSD.M_POPFLG = false;
            GSD.DEAD_FLG = false;
            GSD.CAM_GL.transform.position = GSD.CAM_V2;
            GSD.STAGE_OFF();
            GSD.GAGE_SHOW(0);
            GSD.COGL_SCRIPT.MACHIRE();
            GSD.DEADWND.SetActive(false);
            return;
        }

        // Normal stages index their list 1-based by STAGE_NO_GL. Stage 99 uses the special list
        // indexed by STAGE_SP_NO_GL.
        if (GSD.STAGE_NO_GL != 99)
        {
            if (GSD.STAGE_REV_FLG == 0)
            {
                // The penalty is ten fields, floored at 1. For example, FIELD_CNT 25 becomes 15,
                // and FIELD_CNT 7 becomes -3 and is then raised to 1.
                GSD.STAGE_LIST_GL[GSD.STAGE_NO_GL - 1].FIELD_CNT -= 10;
                if (GSD.STAGE_LIST_GL[GSD.STAGE_NO_GL - 1].FIELD_CNT < 1)
                {
                    GSD.STAGE_LIST_GL[GSD.STAGE_NO_GL - 1].FIELD_CNT = 1;
                }
            }
            else
            {
                GSD.STAGE_LIST_R_GL[GSD.STAGE_NO_GL - 1].FIELD_CNT -= 10;
                if (GSD.STAGE_LIST_R_GL[GSD.STAGE_NO_GL - 1].FIELD_CNT < 1)
                {
                    GSD.STAGE_LIST_R_GL[GSD.STAGE_NO_GL - 1].FIELD_CNT = 1;
                }
            }
        }
        else
        {
            GSD.STAGE_SP_LIST_GL[GSD.STAGE_SP_NO_GL - 1].FIELD_CNT -= 10;
            if (GSD.STAGE_SP_LIST_GL[GSD.STAGE_SP_NO_GL - 1].FIELD_CNT < 1)
            {
                GSD.STAGE_SP_LIST_GL[GSD.STAGE_SP_NO_GL - 1].FIELD_CNT = 1;
            }
        }

        GSD.DEAD_FLG = false;
        GSD.DEAD_TIME = GSD.DEAD_TIME_MAX;
        // Adds a very large amount rather than setting a value, so the heal does not depend on the
        // maximum HP.
        PLAYER_C.PL_NOW_HP += 999999999;
        GSD.HealAudio.GetComponent<ClipPlayScript>().acPlay();
        // Each timed status is cleared only when its timer is zero or more. A negative timer and
        // its flag are left as they are.
        if (GSD.SlowTime >= 0)
        {
            GSD.SlowTime = 0;
            GSD.SLOW_FLG = false;
        }

        if (GSD.PoisonTime >= 0)
        {
            GSD.PoisonTime = 0;
            GSD.POISON_FLG = false;
        }

        if (GSD.RevTime >= 0)
        {
            GSD.RevTime = 0;
            GSD.REV_FLG = false;
        }

        // Saves the stage state after the penalty so the reduced field count is kept.
        GSD.STAGE_SAVE();
        GSD.GAGE_SHOW(0);
        GSD.M_POPFLG = false;
        GSD.DEADWND.SetActive(false);
    }

    /// <summary>
    /// Replaces the stage backdrop under GSD.STAGE_PARENT with a prefab loaded from Resources. It
    /// uses STAGE/SPST&lt;stagespno&gt; for special stages and STAGE/ST&lt;stageno&gt; otherwise.
    /// </summary>
    public void StageSpriteSet(int stageno, int stagespno)
    {
        foreach (Transform transform in GSD.STAGE_PARENT)
        {
            Destroy(transform.gameObject);
        }

        // The method tests GSD.STAGE_SP_NO_GL, not its stagespno argument. While special stage 13
        // is active, the normal ST prefab named by stageno is used even when stageno is 99.
        if (GSD.STAGE_SP_NO_GL != 13)
        {
            if (stageno == 99)
            {
                GameObject stageObject = null;
                // For example, stagespno 4 loads STAGE/SPST4 and names the instance SP4. The
                // instance sits at local position (0, -0.35, 15) under the stage parent.
                stageObject = (GameObject)Instantiate(Resources.Load("STAGE/SPST" + stagespno),
                    new Vector2(0f, 0f), Quaternion.identity);
                if (stageObject != null)
                {
                    stageObject.name = "SP" + stagespno;
                    stageObject.transform.SetParent(GSD.STAGE_PARENT);
                    stageObject.transform.localPosition = new Vector3(0f, -0.35f, 15f);
                    return;
                }
            }
            else
            {
                GameObject stageObject = null;
                stageObject = (GameObject)Instantiate(Resources.Load("STAGE/ST" + stageno),
                    new Vector2(0f, 0f), Quaternion.identity);
                if (stageObject != null)
                {
                    stageObject.name = "ST" + stageno;
                    stageObject.transform.SetParent(GSD.STAGE_PARENT);
                    stageObject.transform.localPosition = new Vector3(0f, -0.35f, 15f);
                    return;
                }
            }
        }
        else
        {
            GameObject stageObject = null;
            stageObject = (GameObject)Instantiate(Resources.Load("STAGE/ST" + stageno), new Vector2(0f, 0f),
                Quaternion.identity);
            if (stageObject != null)
            {
                stageObject.name = "ST" + stageno;
                stageObject.transform.SetParent(GSD.STAGE_PARENT);
                stageObject.transform.localPosition = new Vector3(0f, -0.35f, 15f);
            }
        }
    }

    /// <summary>
    /// Moves the panel one page right, clamped to page 3. For example, from page 3 the number
    /// becomes 4 and is set back to 3, so the same page stays shown.
    /// </summary>
    public void PMOVE_R()
    {
        GSD.KeyInAudio.Play();
        GSD.SPAGE_NO_GL++;
        if (GSD.SPAGE_NO_GL >= 4)
        {
            GSD.SPAGE_NO_GL = 3;
        }

        // Pages are numbered 1 to 3. Only the current page gets scale 1 and the others are shrunk
        // to 0. Slot 0 of SPAGE_ARRAY is never touched.
        for (var i = 1; i < 4; i++)
        {
            if (i == GSD.SPAGE_NO_GL)
            {
                GSD.SPAGE_ARRAY[i].localScale = new Vector2(1f, 1f);
            }
            else
            {
                GSD.SPAGE_ARRAY[i].localScale = new Vector2(0f, 0f);
            }
        }
    }

    /// <summary>
    /// Moves one page left, clamped to page 1. For example, from page 1 the number becomes 0 and is
    /// set back to 1.
    /// </summary>
    public void PMOVE_L()
    {
        GSD.KeyInAudio.Play();
        GSD.SPAGE_NO_GL--;
        if (GSD.SPAGE_NO_GL <= 1)
        {
            GSD.SPAGE_NO_GL = 1;
        }

        for (var i = 1; i < 4; i++)
        {
            if (i == GSD.SPAGE_NO_GL)
            {
                GSD.SPAGE_ARRAY[i].localScale = new Vector2(1f, 1f);
            }
            else
            {
                GSD.SPAGE_ARRAY[i].localScale = new Vector2(0f, 0f);
            }
        }
    }

    /// <summary>
    /// Resets the panel to page 1 with the same show-one, shrink-the-rest loop.
    /// </summary>
    public void DEFAULTPAGE()
    {
        GSD.SPAGE_NO_GL = 1;
        for (var i = 1; i < 4; i++)
        {
            if (i == GSD.SPAGE_NO_GL)
            {
                GSD.SPAGE_ARRAY[i].localScale = new Vector2(1f, 1f);
            }
            else
            {
                GSD.SPAGE_ARRAY[i].localScale = new Vector2(0f, 0f);
            }
        }
    }

    /// <summary>
    /// Adds one field to the current stage record. It picks the reverse list when STAGE_REV_FLG is
    /// nonzero, and uses the special list for stage 99 or while special stage 13 is active.
    /// </summary>
    public void STAGE_UP()
    {
        if (GSD.STAGE_SP_NO_GL != 13)
        {
            if (GSD.STAGE_NO_GL != 99)
            {
                if (GSD.STAGE_REV_FLG == 0)
                {
                    GSD.STAGE_LIST_GL[GSD.STAGE_NO_GL - 1].FIELD_CNT++;
                    return;
                }

                GSD.STAGE_LIST_R_GL[GSD.STAGE_NO_GL - 1].FIELD_CNT++;
                return;
            }
            else
            {
                GSD.STAGE_SP_LIST_GL[GSD.STAGE_SP_NO_GL - 1].FIELD_CNT += 1;
            }
        }
        else
        {
            GSD.STAGE_SP_LIST_GL[GSD.STAGE_SP_NO_GL - 1].FIELD_CNT += 1;
        }
    }

    /// <summary>
    /// Runs when a stage is cleared. Normal stages set their clear flag and may advance to the next
    /// stage. Special stages give one-time boss rewards. Special stage 13 ends with the slate
    /// reward window and a return to the base field.
    /// </summary>
    public void STAGE_CLEARFUNC()
    {
        if (GSD.STAGE_SP_NO_GL != 13)
        {
            if (GSD.STAGE_NO_GL != 99)
            {
                if (GSD.STAGE_REV_FLG == 0)
                {
                    SCBUFF = GSD.STAGE_LIST_GL[GSD.STAGE_NO_GL - 1];
                }
                else
                {
                    SCBUFF = GSD.STAGE_LIST_R_GL[GSD.STAGE_NO_GL - 1];
                }

                // The clear flag is set before STAGE_HUTA_SETF runs.
                SCBUFF.S_CLEAR_FLG = 1;
                GSD.STAGE_HUTA_SETF();
                // The stage only advances when it is both below STAGE_COUNTER and below
                // LIMIT_STAGE. At the limit, the clear is recorded but STAGE_NO_GL stays the same.
                if (GSD.STAGE_NO_GL < GSD.STAGE_COUNTER)
                {
                    if (GSD.STAGE_NO_GL >= GSD.LIMIT_STAGE)
                    {
                        return;
                    }

                    PLAYER_C.PL_SCLEAR++;
                    PLAYER_C.STAGEADDSAVE();
                    GSD.STAGE_NO_GL++;
                    // KEIRYOU picks how the new stage name is shown: a label popup when it is 0,
                    // instant text otherwise.
                    if (PLAYER_C.KEIRYOU == 0)
                    {
                        // STAGE_NO_GL has already been increased, so index STAGE_NO_GL - 1 is the
                        // new stage. The name is always read from STAGE_LIST_GL, even when
                        // STAGE_REV_FLG is set.
                        GSD.COGL_SCRIPT.LABEL_POPUP(GSD.STAGE_LIST_GL[GSD.STAGE_NO_GL - 1].S_NAME);
                    }
                    else
                    {
                        GSD.COGL_SCRIPT.InstantText(GSD.STAGE_LIST_GL[GSD.STAGE_NO_GL - 1].S_NAME);
                    }

                    PLAYER_C.PL_ACC_STAGE++;
                    PLAYER_C.ACC_SAVE();
                    // Slot 16 of FLG_LIST makes this tip window show only once. It is saved right
                    // away so the tip stays shown-once after a restart.
                    if (PLAYER_C.PL_SCLEAR >= 1 && GSD.FLG_LIST[16] == 0)
                    {
                        GSD.FLG_LIST[16] = 1;
                        PLAYER_C.FLG_SAVE();
                        GSD.COGL_SCRIPT.IWindowShow("ペットを1匹以上連れていると、スキルショートカットの右上にある「装備自動収集切替」をONにできます。こうすることで、ドロップした宝箱をタップしなくても勝手にカバンに入るようになりとても楽です。（※カバンに空きがない場合は取得できないので注意が必要です。）", true);
                    }
                }

                return;
            }
            else
            {
                GSD.STAGE_SP_LIST_GL[GSD.STAGE_SP_NO_GL - 1].S_CLEAR_FLG = 1;
                // Each boss reward is guarded by its own ROKUTEN_LIST slot. The slot is set and
                // saved before the reward is given, so clearing the stage again gives nothing.
                if (GSD.STAGE_SP_NO_GL == 2 && GSD.ROKUTEN_LIST[8] == 0)
                {
                    GSD.ROKUTEN_LIST[8] = 1;
                    PLAYER_C.ROKUTEN_SAVE();
                    GSD.COGL_SCRIPT.IWindowShow("幽霊船のボス討伐報酬で「レガシーストーン10万個」を入手しました。", true);
                    PLAYER_C.PL_LEGACY += 100000;
                    PLAYER_C.PL_LEGACY_ALL += 100000;
                }

                if (GSD.STAGE_SP_NO_GL == 3 && GSD.ROKUTEN_LIST[9] == 0)
                {
                    GSD.ROKUTEN_LIST[9] = 1;
                    PLAYER_C.ROKUTEN_SAVE();
                    GSD.COGL_SCRIPT.IWindowShow("鎖の迷宮のボス討伐報酬で「レガシーストーン30万個」を入手しました。", true);
                    PLAYER_C.PL_LEGACY += 300000;
                    PLAYER_C.PL_LEGACY_ALL += 300000;
                }

                if (GSD.STAGE_SP_NO_GL == 4 && GSD.ROKUTEN_LIST[3] == 0)
                {
                    GSD.ROKUTEN_LIST[3] = 1;
                    PLAYER_C.ROKUTEN_SAVE();
                    GSD.COGL_SCRIPT.IWindowShow("オイハギノモリのボス討伐報酬で「天の宝箱[雷]」を入手しました。※消費アイテム欄に入ります。", true);
                    GSD.ITEM_INV_ADD("0037", 1);
                }

                if (GSD.STAGE_SP_NO_GL == 5 && GSD.ROKUTEN_LIST[0] == 0)
                {
                    GSD.ROKUTEN_LIST[0] = 1;
                    PLAYER_C.ROKUTEN_SAVE();
                    GSD.COGL_SCRIPT.IWindowShow("無限のダンジョンのボス討伐報酬で「天の宝箱[雨]」を入手しました。※消費アイテム欄に入ります。", true);
                    GSD.ITEM_INV_ADD("0038", 1);
                }

                if (GSD.STAGE_SP_NO_GL == 6 && GSD.ROKUTEN_LIST[5] == 0)
                {
                    GSD.ROKUTEN_LIST[5] = 1;
                    PLAYER_C.ROKUTEN_SAVE();
                    GSD.COGL_SCRIPT.IWindowShow("崩れた地下のボス討伐報酬で「天の宝箱[虹]」を入手しました。※消費アイテム欄に入ります。", true);
                    GSD.ITEM_INV_ADD("0039", 1);
                }

                if (GSD.STAGE_SP_NO_GL == 7 && GSD.ROKUTEN_LIST[2] == 0)
                {
                    GSD.ROKUTEN_LIST[2] = 1;
                    PLAYER_C.ROKUTEN_SAVE();
                    GSD.COGL_SCRIPT.IWindowShow("氷の洞窟のボス討伐報酬で「天の宝箱[雪]」を入手しました。※消費アイテム欄に入ります。", true);
                    GSD.ITEM_INV_ADD("0040", 1);
                }

                if (GSD.STAGE_SP_NO_GL == 8 && GSD.ROKUTEN_LIST[1] == 0)
                {
                    GSD.ROKUTEN_LIST[1] = 1;
                    PLAYER_C.ROKUTEN_SAVE();
                    GSD.COGL_SCRIPT.IWindowShow("未開の森のボス討伐報酬で「天の宝箱[風]」を入手しました。※消費アイテム欄に入ります。", true);
                    GSD.ITEM_INV_ADD("0042", 1);
                }

                if (GSD.STAGE_SP_NO_GL == 9 && GSD.ROKUTEN_LIST[4] == 0)
                {
                    GSD.ROKUTEN_LIST[4] = 1;
                    PLAYER_C.ROKUTEN_SAVE();
                    GSD.COGL_SCRIPT.IWindowShow("スカイライトのボス討伐報酬で「天の宝箱[霧]」を入手しました。※消費アイテム欄に入ります。", true);
                    GSD.ITEM_INV_ADD("0041", 1);
                }

                if (GSD.STAGE_SP_NO_GL == 11 && GSD.ROKUTEN_LIST[6] == 0)
                {
                    GSD.ROKUTEN_LIST[6] = 1;
                    PLAYER_C.ROKUTEN_SAVE();
                    GSD.COGL_SCRIPT.IWindowShow("魔界のボス討伐報酬で「魔界のタマゴ」を入手しました。※消費アイテム欄に入ります。", true);
                    GSD.ITEM_INV_ADD("7015", 1);
                }

                if (GSD.STAGE_SP_NO_GL == 12 && GSD.ROKUTEN_LIST[7] == 0)
                {
                    GSD.ROKUTEN_LIST[7] = 1;
                    PLAYER_C.ROKUTEN_SAVE();
                    GSD.COGL_SCRIPT.IWindowShow("虚無のボス討伐報酬で「キョムノツルギ」を入手しました。※その他アイテム欄に入ります。", true);
                    GSD.ITEM_INV_ADD("1041", 1);
                }

                if (GSD.STAGE_SP_NO_GL == 14 && GSD.ROKUTEN_LIST[10] == 0)
                {
                    GSD.ROKUTEN_LIST[10] = 1;
                    PLAYER_C.ROKUTEN_SAVE();
                    GSD.COGL_SCRIPT.IWindowShow("次元の狭間のボス討伐報酬で「ザ・エクイップメント」を入手しました。※消費アイテム欄に入ります。", true);
                    GSD.ITEM_INV_ADD("7016", 1);
                }

                if (GSD.STAGE_SP_NO_GL == 15 && GSD.ROKUTEN_LIST[11] == 0)
                {
                    GSD.ROKUTEN_LIST[11] = 1;
                    PLAYER_C.ROKUTEN_SAVE();
                    GSD.COGL_SCRIPT.IWindowShow("魔王の巣窟のボス討伐報酬で「魔王の勲章」を入手しました。※その他アイテム欄に入ります。", true);
                    GSD.ITEM_INV_ADD("1047", 1);
                }

                if (GSD.STAGE_SP_NO_GL == 16 && GSD.ROKUTEN_LIST[12] == 0)
                {
                    GSD.ROKUTEN_LIST[12] = 1;
                    PLAYER_C.ROKUTEN_SAVE();
                    GSD.COGL_SCRIPT.IWindowShow("かみさまの討伐報酬で「願いの宝玉」を入手しました。※その他アイテム欄に入ります。", true);
                    GSD.ITEM_INV_ADD("1048", 1);
                }

                // Special stage 10 is reset rather than rewarded. STAGE_SP_NO_GL and STAGE_NO_GL
                // go to 0, the camera and windows return to the base state, and record index 9
                // (stage 10 minus one) is cleared to field 1 so the stage can be played again.
                if (GSD.STAGE_SP_NO_GL == 10)
                {
                    GSD.COGL_SCRIPT.IWindowShow("素材島をクリアしました。暫く時間が経過した後、再度挑戦できます。", true);
                    GSD.STAGE_SP_NO_GL = 0;
                    GSD.STAGE_NO_GL = 0;
                    var guardWindow = GameObject.Find("AllGuardWindow");
                    guardWindow.transform.localScale = new Vector2(0f, 0f);
                    GSD.M_POPFLG = false;
                    GSD.DEAD_FLG = false;
                    GSD.CAM_GL.transform.position = GSD.CAM_V2;
                    GSD.STAGE_OFF();
                    GSD.GAGE_SHOW(0);
                    GSD.STAGE_SP_LIST_GL[9].S_CLEAR_FLG = 0;
                    GSD.STAGE_SP_LIST_GL[9].FIELD_CNT = 1;
                    GSD.COGL_SCRIPT.MACHIRE();
                }

                // Random.Range(0, 2) returns 0 or 1, so this extra item is a 50% chance. It
                // applies only on special stages 5 to 9, 11, 12, 14 and 16. After stage 10,
                // STAGE_SP_NO_GL is already 0 here, so no roll can match.
                if (UnityEngine.Random.Range(0, 2) == 1 && (
                    (GSD.STAGE_SP_NO_GL >= 5 && GSD.STAGE_SP_NO_GL <= 9) ||
                    GSD.STAGE_SP_NO_GL == 11 || GSD.STAGE_SP_NO_GL == 12 || GSD.STAGE_SP_NO_GL == 14 ||
                    GSD.STAGE_SP_NO_GL == 16
                ))
                {
                    GSD.ITEM_INV_ADD("1046", 1);
                    return;
                }
            }
        }
        else if (GSD.STAGE_SP_NO_GL == 13)
        {
            SLATE_REM_WND();
            GSD.SLATE_FIELD_NAME = string.Empty;
            GSD.STAGE_SP_NO_GL = 0;
            GSD.STAGE_NO_GL = 0;
            GSD.SLATE_NOW_NO = 0;
            GSD.SLATE_RATE_BUFF = 0;
            GSD.SLATE_LV_GL = 1;
            var guardWindow = GameObject.Find("AllGuardWindow");
            guardWindow.transform.localScale = new Vector2(0f, 0f);
            GSD.M_POPFLG = false;
            GSD.DEAD_FLG = false;
            GSD.CAM_GL.transform.position = GSD.CAM_V2;
            GSD.STAGE_OFF();
            GSD.GAGE_SHOW(0);
            // Record index 12 is special stage 13. Its clear flag is reset and its field count set
            // back to 1.
            GSD.STAGE_SP_LIST_GL[12].S_CLEAR_FLG = 0;
            GSD.STAGE_SP_LIST_GL[12].FIELD_CNT = 1;
            // Passing 1 makes MACHIRE build the OTHER4 field instead of 1F.
            GSD.COGL_SCRIPT.MACHIRE(1);
        }
    }

    /// <summary>
    /// Works out the slate clear rewards: EXP, gold, one artifact and SLATE_REM_GL random items. It
    /// applies them to the player, saves, and fills a newly made result window under the canvas.
    /// </summary>
    public void SLATE_REM_WND()
    {
        // EXP starts from the table entry for the player's level and is scaled by SLATE_LV_GL /
        // 500.
        decimal expValue = GSD.EXP_TABLE[PLAYER_C.PL_LV];
        var lvRate = GSD.SLATE_LV_GL / 500;
        expValue *= lvRate;
        // Scaled EXP is capped at 99,999,999,999 and then raised to at least 5,000.
        if (expValue >= 99999999999L)
        {
            expValue = 99999999999L;
        }

        var expGain = expValue;
        if (expGain <= 5000m)
        {
            expGain = 5000m;
        }

        // Unity's int Random.Range excludes the upper bound, and the result is raised to at least
        // 1,000,000. For example, with PL_RC of 3 the range is 100,000 up to 599,999, so the gold
        // is always 1,000,000.
        var goldGain = UnityEngine.Random.Range(100000, 200000 * PLAYER_C.PL_RC);
        if (goldGain <= 1000000)
        {
            goldGain = 1000000;
        }

        PLAYER_C.PL_EXP += expGain;
        PLAYER_C.PL_EXP_ALL += expGain;
        PLAYER_C.PL_GOLD += goldGain;
        PLAYER_C.PL_GOLD_ALL += goldGain;
        var artRange = 0;
        var artIndex = 0;
        // The artifact pool grows with the rate buff: 50 gives 6, 100 gives 12, 200 gives 18, 400
        // gives 24, 500 gives 30. For example, a buff of 250 gives 18, so the index is 0 to 17.
        if (GSD.SLATE_RATE_BUFF >= 50)
        {
            artRange = 6;
        }

        if (GSD.SLATE_RATE_BUFF >= 100)
        {
            artRange = 12;
        }

        if (GSD.SLATE_RATE_BUFF >= 200)
        {
            artRange = 18;
        }

        if (GSD.SLATE_RATE_BUFF >= 400)
        {
            artRange = 24;
        }

        if (GSD.SLATE_RATE_BUFF >= 500)
        {
            artRange = 30;
        }

        // Below a buff of 50 the range is 0 to 0. Unity returns the minimum in that case, so
        // artifact 0 is picked.
        artIndex = UnityEngine.Random.Range(0, artRange);
        PLAYER_C.SLATE_COUNTER++;
        PLAYER_C.PL_ART_COUNTER++;
        PLAYER_C.ZISSEKI_SAVE();
        // The artifact count is capped at 9999, which keeps it under the 10800 limit that
        // ARTCHECKS tests.
        GSD.ARTIFACT_LIST[artIndex]++;
        if (GSD.ARTIFACT_LIST[artIndex] > 9999)
        {
            GSD.ARTIFACT_LIST[artIndex] = 9999;
        }

        PLAYER_C.PL_SML_SAVE();
        GSD.GET_EQOP_STATUS();
        var rem = new REM_C();
        var remList = new List<REM_C>();
        // Each reward item is added to the inventory as it is rolled. It is also kept in remList
        // so the window can list it afterwards.
        for (var i = 0; i < GSD.SLATE_REM_GL; i++)
        {
            rem = SLATE_REMGET(GSD.SLATE_RATE_BUFF);
            GSD.ITEM_INV_ADD(rem.IN, rem.IREM);
            remList.Add(rem);
        }

        // The window's text and icons are only filled when the loaded window is not null.
        var clearWindow = (GameObject)Instantiate(Resources.Load("SLATE_CLEAR_WND"),
            new Vector2(0f, 0f), Quaternion.identity);
        if (clearWindow != null)
        {
            clearWindow.name = "SLATE_CLEAR_WND";
            clearWindow.transform.SetParent(GSD.CANVAS_GL.transform);
            clearWindow.transform.localPosition = new Vector3(0f, 0f, 15f);
            clearWindow.transform.localScale = new Vector2(1f, 1f);
            clearWindow.transform.FindChild("SLAGROUP/EXPV/Text").GetComponent<Text>().text = "EXP + " + expGain.ToString("N0");
            clearWindow.transform.FindChild("SLAGROUP/GOLDV/Text").GetComponent<Text>().text = "GOLD + " + goldGain.ToString("N0");
            clearWindow.transform.FindChild("SLAGROUP/ARTV/Text").GetComponent<Text>().text = GSD.ARTIFACT_C_LIST[artIndex].ART_NAME;
            // Row j is written to the child SLAGROUP/ITEM<j>, so the window prefab needs one item
            // row for each entry in remList.
            for (var j = 0; j < remList.Count; j++)
            {
                clearWindow.transform.FindChild("SLAGROUP/ITEM" + j + "/icon").GetComponent<Image>().sprite = GSD.ITEMICONDIC[remList[j].IN]
                    .ICON_IMG.sprite;
                clearWindow.transform.FindChild("SLAGROUP/ITEM" + j + "/Text").GetComponent<Text>().text = GSD.ITEMDIC[remList[j].IN].ITEM_NAME + " x " + remList[j].IREM;
            }
        }

        GameObject.Find("EqGetClip").GetComponent<ClipPlayScript>().acPlay();
        PLAYER_C.PL_SAVE();
    }

    /// <summary>
    /// Picks one slate reward item and its count for the given rate. Only items whose
    /// SLATE_ITEMRATE is at or below the rate are candidates.
    /// </summary>
    public REM_C SLATE_REMGET(int rate)
    {
        var result = new REM_C();
        var list = new List<SLATE_ITEM_C>();
        for (var i = 0; i < GSD.SLATE_ITEM_LIST_GL.Count; i++)
        {
            if (rate >= GSD.SLATE_ITEM_LIST_GL[i].SLATE_ITEMRATE)
            {
                list.Add(GSD.SLATE_ITEM_LIST_GL[i]);
            }
        }

        // A pick with SNO at or above SLATE_LIMIT1 is re-rolled once. If that second pick reaches
        // SLATE_LIMIT2, it is re-rolled a final time, and that third pick is kept whatever its
        // SNO. This makes high-SNO items rarer without removing them.
        var index = UnityEngine.Random.Range(0, list.Count);
        if (list[index].SNO >= GSD.SLATE_LIMIT1)
        {
            index = UnityEngine.Random.Range(0, list.Count);
            if (list[index].SNO >= GSD.SLATE_LIMIT2)
            {
                index = UnityEngine.Random.Range(0, list.Count);
            }
        }

        // The upper bound is exclusive, so the count is uniform from 1 to SLATE_ITEMCOUNTMAX
        // inclusive. For example, a max of 3 gives 1, 2 or 3.
        var count = UnityEngine.Random.Range(1, list[index].SLATE_ITEMCOUNTMAX + 1);
        string itemNo = list[index].SLATE_ITEMNO;
        result.IN = itemNo;
        result.IREM = count;
        return result;
    }

    /// <summary>
    /// Rebuilds the base field under BaseOBJSon. It clears old children, ends slow, poison and rev
    /// status, and turns buttons off through BUTTONFALSE. elem 0 loads 1F and shows FIELDBTN_GL,
    /// and elem 1 loads OTHER4 and shows FIELDOTHERBTN4_GL.
    /// </summary>
    public void MACHIRE(int elem = 0)
    {
        var parent = GSD.FIELDBASE_GL.transform.FindChild("BaseOBJSon").transform;
        foreach (Transform transform in parent)
        {
            Destroy(transform.gameObject);
        }

        // Status timers are cleared with the same zero-or-more test as in REBORN.
        if (GSD.SlowTime >= 0)
        {
            GSD.SlowTime = 0;
            GSD.SLOW_FLG = false;
        }

        if (GSD.PoisonTime >= 0)
        {
            GSD.PoisonTime = 0;
            GSD.POISON_FLG = false;
        }

        if (GSD.RevTime >= 0)
        {
            GSD.RevTime = 0;
            GSD.REV_FLG = false;
        }

        // Buttons are turned off before the switch, and only the button for the chosen field is
        // turned back on.
        GSD.COGL_SCRIPT.BUTTONFALSE();
        switch (elem)
        {
            case 0:
            {
                GameObject fieldObject = null;
                fieldObject = (GameObject)Instantiate(Resources.Load("1F"), new Vector2(0f, 0f),
                    Quaternion.identity);
                if (fieldObject != null)
                {
                    fieldObject.name = "1F";
                    fieldObject.transform.SetParent(parent);
                    fieldObject.transform.localPosition = new Vector3(0f, 0f, 15f);
                    fieldObject.transform.localScale = new Vector2(1f, 1f);
                }

                GSD.FIELDBTN_GL.SetActive(true);
                break;
            }
            case 1:
            {
                GameObject fieldObject = null;
                fieldObject = (GameObject)Instantiate(Resources.Load("OTHER4"), new Vector2(0f, 0f),
                    Quaternion.identity);
                if (fieldObject != null)
                {
                    fieldObject.name = "OTHER4";
                    fieldObject.transform.SetParent(parent);
                    fieldObject.transform.localPosition = new Vector3(0f, 0f, 15f);
                    fieldObject.transform.localScale = new Vector2(1f, 1f);
                }

                GSD.FIELDOTHERBTN4_GL.SetActive(true);
                break;
            }
            // Any other elem value leaves the field empty, with its buttons off.
            default:
                break;
        }
    }
}

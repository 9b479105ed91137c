/*
 * Drives the material tree window. It opens and closes the window, levels the tree up by paying
 * legacy stones, and turns stored material points into an equal count of each of the six
 * materials.
 */
using UnityEngine;

public class MaterialTreeScript : MonoBehaviour
{
    public void TreeClick()
    {
        GSD.MTWINDOW_GL.SetActive(true);
        GSD.COGL_SCRIPT.MATERIALTREE_LABEL_SET();

        // FLG_LIST[10] makes info panel 10 appear only on the first open.
        if (GSD.FLG_LIST[10] == 0)
        {
            GSD.FLG_LIST[10] = 1;
            GSD.INFOLIST[10].SetActive(true);
        }
    }

    public void WindowClose()
    {
        GSD.CanselAudio.Play();
        GSD.MTWINDOW_GL.SetActive(false);
    }

    public void MTPLvUp()
    {
        // The table, indexed by the current level, gives the cost of the next level; -1 marks the
        // maximum level.
        if (GSD.MATERIALTREE_TABLE[PLAYER_C.PL_TIMEBER] != -1)
        {
            if (PLAYER_C.PL_LEGACY >= GSD.MATERIALTREE_TABLE[PLAYER_C.PL_TIMEBER])
            {
                PLAYER_C.PL_LEGACY -= GSD.MATERIALTREE_TABLE[PLAYER_C.PL_TIMEBER];
                PLAYER_C.PL_TIMEBER++;
                // The level is saved before the labels and the tree object are refreshed.
                PLAYER_C.PL_SML_SAVE();
                GSD.COGL_SCRIPT.MATERIALTREE_LABEL_SET();
                GSD.COGL_SCRIPT.InstantText("素材の樹レベルアップ！");
                GSD.LAC_GL.GetComponent<ClipPlayScript>().acPlay();
                iTween.ShakePosition(GSD.CAM_GL, iTween.Hash(
                "y", 0.065f, "x", 0.065f,
                "delay", 0, "time", 0.22f));

                GSD.COGL_SCRIPT.WOODOBJ_SET();
            }
            else
            {
                GSD.COGL_SCRIPT.InstantText("レガシーストーンが足りません。");
            }
        }
        else
        {
            GSD.COGL_SCRIPT.InstantText("素材の樹はこれ以上レベルアップできません。");
        }
    }


    public void POINT_EXCHANGE()
    {
        if (PLAYER_C.PL_MATERIAL_POINT > 0)
        {
            // Points are capped at 300 and the level at 60 before the payout is computed.
            if (PLAYER_C.PL_MATERIAL_POINT >= 300)
            {
                PLAYER_C.PL_MATERIAL_POINT = 300;
                PLAYER_C.ACC_SAVE();
            }

            if (PLAYER_C.PL_TIMEBER >= 60)
            {
                PLAYER_C.PL_TIMEBER = 60;
            }

            // MTPGET returns the amount; the message reports it as gained for every material.
            int RETINT = GSD.COGL_SCRIPT.MTPGET();


            GSD.MATERIAL_ADD(RETINT);
            // Points are spent in full and both saves run after the materials are added.
            PLAYER_C.PL_MATERIAL_POINT = 0;
            PLAYER_C.PL_SAVE();
            PLAYER_C.ACC_SAVE();

            GSD.COGL.GetComponent<SET_TRADE_SCRIPT>().TRADE_MAT_SHOW_UPDATE();
            GSD.LAC_GL.GetComponent<ClipPlayScript>().acPlay();

            GSD.COGL_SCRIPT.ETC_WINDOWSHOW("草・木・布・鉄・石・魂を\n" + RETINT.ToString() + "個獲得しました！");
            GSD.COGL_SCRIPT.MATERIALTREE_LABEL_SET();
        }
        else
        {
            GSD.COGL_SCRIPT.InstantText("エネルギーが足りません。");
        }
    }
}

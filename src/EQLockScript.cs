/*
 * Toggles the lock flag on the equipment currently selected in the inventory, but only while
 * GSD.CNO_GL is 1. It announces the change, plays a sound only when locking, saves, rebuilds the
 * list, and redraws the detail view of the same row.
 */
using UnityEngine;
using UnityEngine.UI;
using CodeStage.AntiCheat.ObscuredTypes;

public class EQLockScript : MonoBehaviour
{
    string ITEMN = string.Empty;



        public void LTrigger()
    {
        if(GSD.CNO_GL == 1)
        {
            if (GSD.E_INV_LIST_LIST_GL[GSD.EQ_ELEM_GL][GSD.K_ITEMCLICKNO].LOCKFLG)
            {
                GSD.E_INV_LIST_LIST_GL[GSD.EQ_ELEM_GL][GSD.K_ITEMCLICKNO].LOCKFLG = false;
                GSD.COGL_SCRIPT.InstantText("ロックを解除しました。");
            }
            else
            {
                GSD.E_INV_LIST_LIST_GL[GSD.EQ_ELEM_GL][GSD.K_ITEMCLICKNO].LOCKFLG = true;
                GSD.COGL_SCRIPT.InstantText("ロックしました。");
                GSD.KeysAudio.GetComponent<ClipPlayScript>().acPlay();
            }
            INVITEM_SAVE.INVSAVE(1);
            // Row objects are named from 1, so the zero-based click index is shifted by one. The
            // list is rebuilt first so the row's detail view shows the new lock state.
            ITEMN = "EITEM" + (GSD.K_ITEMCLICKNO + 1).ToString();
            GSD.COGL.GetComponent<SET_INVENTRY_SCRIPT>().SETEQUIPINV(GSD.EQ_ELEM_GL,1);
            GameObject.Find(ITEMN).GetComponent<InvSetTextScript>().ShowDetailItem();
        }
    }

}

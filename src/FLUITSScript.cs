/*
 * Crafts GETITEMID from a button: FLUIT_ELEM picks two ingredient IDs and the minimum level, read
 * from GSD.RENO_LIST_GL2[1]. When the level suffices and the inventory holds 5 of the first item
 * and 20 of the second, it plays a sound, removes both, adds one item and punches the button's
 * scale; otherwise it shows a short message.
 */
using UnityEngine;

public class FLUITSScript : MonoBehaviour
{
    /// <summary>
    /// Values 0 to 4 require a level of FLUIT_ELEM + 1; any other value leaves okflg false, so the
    /// level message appears whatever the level.
    /// </summary>
    public int FLUIT_ELEM;
    public string GETITEMID = string.Empty;

    public void CHANGE_ITEM()
    {
        string itemid1 = string.Empty;
        string itemid2 = string.Empty;

        int RU = GSD.RENO_LIST_GL2[1];
        bool okflg = false;

        switch (FLUIT_ELEM)
        {

            case 0:
                itemid1 = "0001";
                itemid2 = "7000"; 
                if (RU >= 1)
                {
                    okflg = true;
                }
                break;
            case 1:
                itemid1 = "0002";
                itemid2 = "7001";
                if (RU >= 2)
                {
                    okflg = true;
                }
                break;

            case 2:
                itemid1 = "0003";
                itemid2 = "7002";
                if (RU >= 3)
                {
                    okflg = true;
                }
                break;

            case 3:
                itemid1 = "0004";
                itemid2 = "7003";
                if (RU >= 4)
                {
                    okflg = true;
                }
                break;
            case 4:
                itemid1 = "0005";
                itemid2 = "7004";
                if (RU >= 5)
                {
                    okflg = true;
                }
                break;
            
        }

        if (okflg)
        {
            // Both counts are checked before anything is deleted, so a shortage removes nothing.
            if (GSD.C_COUNT_CHECK(itemid1) >= 5 && GSD.C_COUNT_CHECK(itemid2) >= 20)
            {
                GSD.GLAC_GL.GetComponent<ClipPlayScript>().acPlay();
                GSD.ITEM_DELETE(0, itemid1, 5);
                GSD.ITEM_DELETE(0, itemid2, 20);
                GSD.ITEM_INV_ADD(GETITEMID, 1);

                // The 0.12 punch over 0.2 seconds gives visual feedback for a successful craft.
                iTween.PunchScale(this.gameObject, iTween.Hash("x", 0.12f, "y", 0.12f, "delay", 0f, "time", 0.2f));

            }
            else
            {
                GSD.COGL_SCRIPT.InstantText("材料が不足しています。");
            }
        }
        else
        { 
            GSD.COGL_SCRIPT.InstantText("ジューサーのレベルが不足しています。");
        }
    }
}

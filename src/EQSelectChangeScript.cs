/*
 * Handles a category tab in the equipment inventory: it sets the active category, rebuilds the
 * list and resets its scroll, updates the bag count, clears the option selections and rank-up
 * counters, and restores the buttons of whichever sub-window GSD.WINDOW_FLG_GL marks as open.
 * EQRankupScript calls EQBTNCLICK after each attempt to refresh this view.
 */
using UnityEngine;
using UnityEngine.UI;
using CodeStage.AntiCheat.ObscuredTypes;
using CodeStage.AntiCheat.Storage;

public class EQSelectChangeScript : MonoBehaviour {

	/// <summary>
	/// Category index copied into GSD.EQ_ELEM_GL. It must match the "EQ" plus index object name
	/// that EQRankupScript looks up.
	/// </summary>
	public int EQNO;

    public void EQBTNCLICK()
    {
        GSD.EQ_ELEM_GL = EQNO;
        GSD.COGL.GetComponent<SET_INVENTRY_SCRIPT>().SETEQUIPINV(GSD.EQ_ELEM_GL,0);
        GameObject.Find("NOWBAGSIZE").GetComponent<Text>().text = GSD.E_INV_LIST_LIST_GL[GSD.EQ_ELEM_GL].Count.ToString() + " / " + PLAYER_C.PL_EQINVSIZE.ToString();
		GameObject ContentOBJ = GameObject.Find ("EQITEMPANEL/ScrollView/Viewport/Content");
        // Scrolls the list back to its starting position for the new category.
        ContentOBJ.GetComponent<RectTransform>().anchoredPosition = new Vector2(21, 0);
        GSD.EQIconOFF();
        GSD.OP_NO_ARRAY_GL[0] = 0;
        GSD.OP_NO_ARRAY_GL[1] = 0;
        GSD.OP_NO_ARRAY_GL[2] = 0;
        GSD.SPDV_TEXT.text = "-";
        GSD.COGL_SCRIPT.RANKUP_SET();
        GSD.EQ_ELEM_STRING_GL = GSD.EQ_ELEM_STRINGCHANGE(GSD.EQ_ELEM_GL);
        GSD.kirikaeAudio.Play();

        GSD.LockTrigger.localScale = new Vector2(0, 0);

        // Flag 1 restores one button. Flag 2 also clears the rensei option selection to -1 and
        // hides its three markers, and when RENSEI_FLG_GL is 3 it shows its button again and hides
        // the rank-up group.
        if (GSD.WINDOW_FLG_GL > 0)
        {
            if (GSD.WINDOW_FLG_GL == 1)
            {
                GSD.KYOUKANOBTN_TR.localScale = new Vector2(1, 1);
            }
            if (GSD.WINDOW_FLG_GL == 2)
            {
                GSD.RENSEINOBTN_TR.localScale = new Vector2(1, 1);
                GSD.RENSEI_SCALE(0f);
                GSD.RENSEI_SELECT_OPNO = -1;
                GSD.RENSEI_SELECT_BTMIMG_ARRAY[0].localScale = new Vector2(0, 0);
                GSD.RENSEI_SELECT_BTMIMG_ARRAY[1].localScale = new Vector2(0, 0);
                GSD.RENSEI_SELECT_BTMIMG_ARRAY[2].localScale = new Vector2(0, 0);
                if (GSD.RENSEI_FLG_GL == 3)
                {
                    GameObject.Find("RU_RENSEINOBTN").transform.localScale = new Vector2(1, 1);
                    GameObject.Find("RANKUPGROUP").transform.localScale = new Vector2(0, 0);
                }
            }
        }
    }
}

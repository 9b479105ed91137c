/*
 * Fills the archive detail panel for one equipment entry and switches which category the archive
 * list shows. SELECT_FUNC picks the live inventory or the archive list, finds the entry through
 * GSD.AR_ITEMELEM and SCR_NO, and writes its icon, stars, lock, name, rank styling, stats and
 * effects into fixed child paths under GSD.ARC_WND_GL. EQCHANGE changes GSD.AR_ITEMELEM and
 * rebuilds the list, so entries created afterward index into the new category.
 */
using UnityEngine;
using UnityEngine.UI;
using DarkTonic.MasterAudio;

public class ARCScript : MonoBehaviour
{
    /// <summary>
    /// Position of this entry inside the selected category list; it is also stored in GSD.AR_ITEMNO
    /// on selection.
    /// </summary>
    public int SCR_NO = 0;
    /// <summary>
    /// Category index this button switches the list to in EQCHANGE.
    /// </summary>
    public int EQ_ELEM = 0;

    public void SELECT_FUNC()
    {
        GSD.AR_ITEMNO = SCR_NO;

        ITEM_C ibuff;
        EQUIP_INV_C eqbuff;

        // Zero reads the player's inventory and any other value reads the archive; both are
        // indexed first by category, then by entry.
        if (GSD.ARC_FLG_GL == 0)
        {
            eqbuff = GSD.E_INV_LIST_LIST_GL[GSD.AR_ITEMELEM][SCR_NO];
        }
        else
        {
            eqbuff = GSD.E_ARCHIVE_LIST_GL[GSD.AR_ITEMELEM][SCR_NO];
        }

        ibuff = GSD.ITEMDIC[eqbuff.ID];

        GSD.ARC_WND_GL.transform.FindChild("ARPANELGROUP/ARC_INVGROUPS/ITEM_ARICON").GetComponent<Image>().sprite = GSD.ITEMICONDIC[eqbuff.ID].ICON_IMG.sprite;

        //アイテムレア表示
        for (int i = 0; i < GSD.GSTAR; i++)
        {
            // Every star is hidden first so a previous selection with more stars leaves none
            // behind; after a 5-star item, choosing a rarity 2 item shows only stars 0 and 1.
            GameObject.Find("ARGoldStarOBJ/SFLGMENT" + i.ToString()).transform.localScale = new Vector2(0, 0);
        }
        for (int i = 0; i < ibuff.ITEM_RARE; i++)
        {
            GameObject.Find("ARGoldStarOBJ/SFLGMENT" + i.ToString()).transform.localScale = new Vector2(1, 1);
        }

        GameObject.Find("ARSTARGROUP").transform.localScale = new Vector2(1, 1);

        if (eqbuff.LOCKFLG)
        {
            GSD.ARC_WND_GL.transform.FindChild("ARPANELGROUP/ARC_INVGROUPS/AR_LOCK_IMG").transform.localScale = new Vector2(1, 1);
        }
        else
        {
            GSD.ARC_WND_GL.transform.FindChild("ARPANELGROUP/ARC_INVGROUPS/AR_LOCK_IMG").transform.localScale = new Vector2(0, 0);
        }

        //アイテム名表示
        Text ar_title = GSD.ARC_WND_GL.transform.FindChild("ARPANELGROUP/ARC_INVGROUPS/AR_ITEMN").GetComponent<Text>();
        string awbuff = GSD.AWSTRGET(eqbuff.AWAKE);

        // Positive levels get an explicit plus and zero gets no suffix. Negative values already
        // carry their minus sign from ToString, so -2 appends "-2".
        if (eqbuff.PLUSVALUE > 0)
        {
            ar_title.text = GSD.REN(eqbuff.RECNT) + ibuff.ITEM_NAME + awbuff + "+" + eqbuff.PLUSVALUE.ToString();
        }
        else if (eqbuff.PLUSVALUE == 0)
        {
            ar_title.text = GSD.REN(eqbuff.RECNT) + ibuff.ITEM_NAME + awbuff;
        }
        else
        {
            ar_title.text = GSD.REN(eqbuff.RECNT) + ibuff.ITEM_NAME + awbuff + eqbuff.PLUSVALUE.ToString();
        }

        string itemrankstr = " [ノーマル]";

        Animator ar_amnt = ar_title.gameObject.GetComponent<Animator>();

        // Ranks 1 to 3 turn the shadow on and switch the Animator off and then on again in the
        // same call. Ranks outside 0 to 3 leave the colour, shadow and animator as the previous
        // selection set them.
        switch (eqbuff.EQRANK)
        {
            case 0:
                itemrankstr = " [ノーマル]";
                ar_title.color = new Color(0f, 0, 0);
                ar_title.gameObject.GetComponent<Shadow>().enabled = false;
                ar_amnt.enabled = false;
                break;
            case 1:
                itemrankstr = " [レア]";
                ar_title.color = new Color(0.25f, 0.2f, 1f);
                ar_title.gameObject.GetComponent<Shadow>().enabled = true;
                ar_amnt.enabled = false;
                ar_amnt.enabled = true;
                break;
            case 2:
                itemrankstr = " [レジェンド]";
                ar_title.color = new Color(0.8f, 0.3f, 0.3f);
                ar_title.gameObject.GetComponent<Shadow>().enabled = true;
                ar_amnt.enabled = false;
                ar_amnt.enabled = true;
                break;
            case 3:
                itemrankstr = " [エピック]";
                ar_title.color = GSD.ColorGet("#006994FF");
                ar_title.gameObject.GetComponent<Shadow>().enabled = true;
                ar_amnt.enabled = false;
                ar_amnt.enabled = true;
                break;
        }

        //説明
        GSD.ARC_WND_GL.transform.FindChild("ARPANELGROUP/ARC_INVGROUPS/AR_SETSUMEI").GetComponent<Text>().text = ibuff.ITEM_DETAIL;

        //能力値
        string ARITEMSTR = string.Empty;
        string ARITEMCHECK = GSD.EQ_ELEM_CHECK(ibuff.ITEM_EQ_ELEM);

        float addbuff = ibuff.ITEM_STRONG_ADD * eqbuff.PLUSVALUE;
        float magbuff = GSD.MAG_RETURN(eqbuff.EQRANK);

        // Shown strength is the base value plus the per-level bonus times the level, scaled by the
        // rank multiplier and floored: value 10, bonus 2 and level 3 give 16, and a multiplier of
        // 1.5 would make 24.
        int cstrong = Mathf.FloorToInt((ibuff.ITEM_VALUE + addbuff) * magbuff);

        // Category 5 is shown as a percentage and passes mode 1 to GSD.REV; every other category
        // passes mode 0.
        if (ibuff.ITEM_EQ_ELEM == 5)
        {
            ARITEMSTR = ARITEMCHECK + cstrong.ToString() + "％" + GSD.REV(ibuff.ITEM_STRONG_ADD, eqbuff.RECNT, 1);
        }
        else
        {
            ARITEMSTR = ARITEMCHECK + cstrong.ToString() + GSD.REV(ibuff.ITEM_STRONG_ADD, eqbuff.RECNT, 0);
        }

        // A negative result already has its minus sign, so any plus characters added by the
        // formatting are stripped.
        if (cstrong < 0)
        {
            ARITEMSTR = ARITEMSTR.Replace("+", string.Empty);
        }

        GSD.ARC_WND_GL.transform.FindChild("ARPANELGROUP/ARC_INVGROUPS/AR_NOURYOKU").GetComponent<Text>().text = ARITEMSTR;

        //攻撃回数はVITのみ
        if (ibuff.ITEM_EQ_ELEM == 0)
        {
            Text status_ass = GSD.ARC_WND_GL.transform.FindChild("ARPANELGROUP/ARC_INVGROUPS/AR_SPDOBJ/SPD_VALUE").GetComponent<Text>();
            status_ass.text = ibuff.ITEM_SPD.ToString("F2") + " 秒";
        }
        else
        {
            Text status_ass = GSD.ARC_WND_GL.transform.FindChild("ARPANELGROUP/ARC_INVGROUPS/AR_SPDOBJ/SPD_VALUE").GetComponent<Text>();
            status_ass.text = "-";
        }

        GSD.ARC_WND_GL.transform.FindChild("ARPANELGROUP/ARC_INVGROUPS/AR_OP0").GetComponent<Text>().text = "固有効果：" + GSD.RET_OPSTR(ibuff.ITEM_UQ_OPNO, GSD.UQV_GET(ibuff.ITEM_ID, eqbuff.AWAKE));

        // Plus signs are removed only when the base unique value is negative and the item is
        // unawakened.
        if (ibuff.ITEM_UQ_VALUE < 0 && eqbuff.AWAKE == 0)
        {
            GSD.ARC_WND_GL.transform.FindChild("ARPANELGROUP/ARC_INVGROUPS/AR_OP0").GetComponent<Text>().text =
                GSD.ARC_WND_GL.transform.FindChild("ARPANELGROUP/ARC_INVGROUPS/AR_OP0").GetComponent<Text>().text.Replace("+", string.Empty);
        }

        GSD.ARC_WND_GL.transform.FindChild("ARPANELGROUP/ARC_INVGROUPS/AR_OP1").GetComponent<Text>().text = "効果1：" + GSD.RET_OPSTR(eqbuff.OP1, eqbuff.OP1VALUE);
        GSD.ARC_WND_GL.transform.FindChild("ARPANELGROUP/ARC_INVGROUPS/AR_OP2").GetComponent<Text>().text = "効果2：" + GSD.RET_OPSTR(eqbuff.OP2, eqbuff.OP2VALUE);
        GSD.ARC_WND_GL.transform.FindChild("ARPANELGROUP/ARC_INVGROUPS/AR_OP3").GetComponent<Text>().text = "効果3：" + GSD.RET_OPSTR(eqbuff.OP3, eqbuff.OP3VALUE);

        GameObject.Find("ARGROUP").transform.localScale = new Vector2(1, 1);
    }

    public void EQCHANGE()
    {
        GSD.kirikaeAudio.Play();

        // This must be set before the entries are rebuilt, because SELECT_FUNC on those entries
        // indexes by GSD.AR_ITEMELEM.
        GSD.AR_ITEMELEM = EQ_ELEM;
        GSD.COGL_SCRIPT.ARC_INSTANTIATE(EQ_ELEM, GSD.ARC_FLG_GL, 0);
        GSD.ARC_CONTENT_TR.localPosition = new Vector2(21, 0);
    }
}

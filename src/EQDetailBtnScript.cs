/*
 * Fills and shows the shared equipment detail window. EQTAP first decides which equipment to show:
 * when GSD.EQALL_FLG is not 1, it copies the first equipped entry of category ELEMS into this
 * component's fields; otherwise it uses the values already stored there. It then writes the name,
 * stat line, unique effect, three options, description, stars, colour and icon into
 * GSD.eg_ItemText and nearby objects. EQWNDCLOSE only deactivates the window, so later taps reuse
 * the same window.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using CodeStage.AntiCheat.ObscuredTypes;

public class EQDetailBtnScript : MonoBehaviour
{
    /// <summary>
    /// These fields hold the shown item's state, either set ahead of time or overwritten by EQTAP's
    /// scan.
    /// </summary>
    public string ITEMID;
    public int ITEMPLUS;
    public int ITEMRARE;
    public int OP1;
    public int OP1v;
    public int OP2;
    public int OP2v;
    public int OP3;
    public int OP3v;

    public int RECNT;

    /// <summary>
    /// Category index used to pick the inventory list when scanning for the equipped item.
    /// </summary>
    public int ELEMS;

    public int AWAKE;

    public void EQTAP()
    {
        // The value 1 means "use the stored fields". Any other value means "look up the equipped
        // item".
        int EQFlagCount = GSD.EQALL_FLG;

        bool EquipState = false;

        if (EQFlagCount != 1)
        {
            List<EQUIP_INV_C> ei = GSD.E_INV_LIST_LIST_GL[this.ELEMS];
            // Only the first entry with EQFLG set is used. If none is set, the count stays non-1
            // and no window opens.
            for (int i = 0; i < ei.Count; i++)
            {
                if (ei[i].EQFLG)
                {
                    EQUIP_INV_C workEQ = ei[i];
                    this.ITEMID = workEQ.ID;
                    this.ITEMPLUS = (int)workEQ.PLUSVALUE;
                    this.ITEMRARE = (int)workEQ.EQRANK;
                    this.OP1 = (int)workEQ.OP1;
                    this.OP2 = (int)workEQ.OP2;
                    this.OP3 = (int)workEQ.OP3;
                    this.OP1v = (int)workEQ.OP1VALUE;
                    this.OP2v = (int)workEQ.OP2VALUE;
                    this.OP3v = (int)workEQ.OP3VALUE;
                    this.RECNT = (int)workEQ.RECNT;
                    this.AWAKE = (int)workEQ.AWAKE;
                    EquipState = true;
                    break;
                }
            }
            if (EquipState)
            {
                EQFlagCount = 1;
            }
        }


        // GSD.ITEMSHOW must also accept the ID; if it does not, the window stays closed.
        if (EQFlagCount == 1 && GSD.ITEMSHOW(this.ITEMID))
        {
            GSD.EQDETAILWND.SetActive(true);


            string overstr = string.Empty;
            float multval = 1.0f;
            // Rank sets colour, outline, badge sprite and the value multiplier: 0 is 1.0, 1 is
            // 1.3, 2 is 1.5, 3 is 2.0. Other ranks keep the multiplier at 1.0 and leave the last
            // styling in place.
            switch (this.ITEMRARE)
            {
                case 0:
                    GSD.eg_ItemText[0].color = new Color((float)0.2, (float)0.2, (float)0.2);
                    GSD.eg_ItemText[0].gameObject.transform.parent.FindChild("eg_elemimg").GetComponent<Image>().sprite = GSD.NULLSP;
                    GSD.eg_ItemText[0].gameObject.GetComponent<Animator>().enabled = false;
                    GSD.eg_ItemText[0].GetComponent<Outline>().enabled = false;
                    multval = 1.0f;
                    break;
                case 1:
                    GSD.eg_ItemText[0].color = new Color((float)0.25, (float)0.20, (float)1.0);
                    GSD.eg_ItemText[0].GetComponent<Outline>().enabled = true;
                    GSD.eg_ItemText[0].gameObject.transform.parent.FindChild("eg_elemimg").GetComponent<Image>().sprite = GSD.RARESP;
                    GSD.eg_ItemText[0].gameObject.GetComponent<Animator>().enabled = false;
                    // The Animator is switched off and then on, not just enabled, so it starts
                    // again each time the window is filled.
                    GSD.eg_ItemText[0].gameObject.GetComponent<Animator>().enabled = true;
                    multval = 1.3f;
                    break;
                case 2:
                    GSD.eg_ItemText[0].color = new Color((float)0.80, (float)0.30, (float)0.30);
                    GSD.eg_ItemText[0].GetComponent<Outline>().enabled = true;
                    GSD.eg_ItemText[0].gameObject.transform.parent.FindChild("eg_elemimg").GetComponent<Image>().sprite = GSD.LEGESP;
                    GSD.eg_ItemText[0].gameObject.GetComponent<Animator>().enabled = false;
                    GSD.eg_ItemText[0].gameObject.GetComponent<Animator>().enabled = true;
                    multval = 1.5f;
                    break;
                case 3:
                    GSD.eg_ItemText[0].color = GSD.ColorGet("#006994FF");
                    GSD.eg_ItemText[0].GetComponent<Outline>().enabled = true;
                    GSD.eg_ItemText[0].gameObject.transform.parent.FindChild("eg_elemimg").GetComponent<Image>().sprite = GSD.EPICSP;
                    GSD.eg_ItemText[0].gameObject.GetComponent<Animator>().enabled = false;
                    GSD.eg_ItemText[0].gameObject.GetComponent<Animator>().enabled = true;
                    multval = 2.0f;
                    break;
            }

            // Picks the stat label by slot: 0 attack, 1 and 2 defence, 3 accuracy, 4 evasion, 5
            // extra damage percent. Any other slot leaves the format empty.
            switch (GSD.ITEMDIC[this.ITEMID].ITEM_EQ_ELEM)
            {
                case 0:
                    overstr = "攻撃力+{0}";
                    break;
                case 1:
                    overstr = "防御力+{0}";
                    break;
                case 2:
                    overstr = "防御力+{0}";
                    break;
                case 3:
                    overstr = "命中+{0}";
                    break;
                case 4:
                    overstr = "回避+{0}";
                    break;
                case 5:
                    overstr = "追加ダメージ+{0}％";
                    break;
                default:
                    break;
            }

            ITEM_C idata = GSD.ITEMDIC[this.ITEMID];
            int irare = idata.ITEM_RARE;

            // Shows the first ITEM_RARE of the GSTAR star objects and hides the rest by scaling
            // them to zero. Example: rarity 3 shows stars 0–2.
            for (int i = 0; i < GSD.GSTAR; i++)
            {
                if (i < irare)
                {
                    GameObject.Find("EQD_GoldStarOBJ/SFLGMENT" + i.ToString()).transform.localScale = new Vector2(1, 1);
                }
                else
                {
                    GameObject.Find("EQD_GoldStarOBJ/SFLGMENT" + i.ToString()).transform.localScale = new Vector2(0, 0);
                }
            }

            // Example: value 100, plus 3, step 10 at rank 2 gives floor((100 + 30) * 1.5) = 195.
            int addvalue = Mathf.FloorToInt(((float)idata.ITEM_VALUE + ((float)this.ITEMPLUS * (float)idata.ITEM_STRONG_ADD)) * multval);
            string awstr = GSD.AWSTRGET(this.AWAKE);
            
            // A negative plus value already carries its minus sign from ToString, so only a
            // positive one needs "+" added.
            if (this.ITEMPLUS == 0)
            {
                GSD.eg_ItemText[0].text = GSD.REN(this.RECNT) + idata.ITEM_NAME + awstr;
            }
            else if (this.ITEMPLUS < 0)
            {
                GSD.eg_ItemText[0].text = GSD.REN(this.RECNT) + idata.ITEM_NAME + awstr + this.ITEMPLUS.ToString();
            }
            else
            {
                GSD.eg_ItemText[0].text = GSD.REN(this.RECNT) + idata.ITEM_NAME + awstr + "+" + this.ITEMPLUS.ToString();
            }

            // Slot 5 passes 1 as REV's last argument; every other slot passes 0.
            if(idata.ITEM_EQ_ELEM == 5)
            { 
                GSD.eg_ItemText[1].text = string.Format(overstr, addvalue.ToString()) + GSD.REV(idata.ITEM_STRONG_ADD, (int)this.RECNT, 1);
            }
            else
            {
                GSD.eg_ItemText[1].text = string.Format(overstr, addvalue.ToString()) + GSD.REV(idata.ITEM_STRONG_ADD, (int)this.RECNT, 0);
            }

            // A negative stat has every "+" removed from the line.
            if (addvalue < 0)
            {
                GSD.eg_ItemText[1].text = GSD.eg_ItemText[1].text.Replace("+", string.Empty);
            }

            if (GSD.OPBOOLCHECK(idata.ITEM_UQ_OPNO))
            {
                
                GSD.eg_ItemText[2].text = "固有効果:" + GSD.RET_OPSTR(idata.ITEM_UQ_OPNO, GSD.UQV_GET(idata.ITEM_ID, this.AWAKE));
                // The "+" is removed only when the base unique value is negative and the item is
                // unawakened; awakened values keep the text as RET_OPSTR built it.
                if ((int)idata.ITEM_UQ_VALUE < 0)
                {
                    if (this.AWAKE == 0)
                    {
                        GSD.eg_ItemText[2].text = GSD.eg_ItemText[2].text.Replace("+", string.Empty);
                    }
                }
            }
            else
            {
                GSD.eg_ItemText[2].text = "固有効果:なし";
            }

            if (GSD.OPBOOLCHECK(this.OP1))
            {
                GSD.eg_ItemText[3].text = "効果1:" + GSD.RET_OPSTR(this.OP1, this.OP1v);
            }
            else
            {
                GSD.eg_ItemText[3].text = "効果1:なし";
            }
            if (GSD.OPBOOLCHECK(this.OP2))
            {
                GSD.eg_ItemText[4].text = "効果2:" + GSD.RET_OPSTR(this.OP2, this.OP2v);
            }
            else
            {
                GSD.eg_ItemText[4].text = "効果2:なし";
            }
            if (GSD.OPBOOLCHECK(this.OP3))
            {
                GSD.eg_ItemText[5].text = "効果3:" + GSD.RET_OPSTR(this.OP3, this.OP3v);
            }
            else
            {
                GSD.eg_ItemText[5].text = "効果3:なし";
            }

            GSD.eg_ItemText[6].text = idata.ITEM_DETAIL;

            // Only slot 0 appends the base speed, shown with two decimals and a seconds unit.
            if (idata.ITEM_EQ_ELEM == 0)
            {
                GSD.eg_ItemText[6].text = idata.ITEM_DETAIL + "[基本速度:" + idata.ITEM_SPD.ToString("F2") + "秒]";
            }


            ITEM_ICON_C icdata = GSD.ITEMICONDIC[this.ITEMID];
            GSD.eg_ItemText[0].gameObject.transform.parent.FindChild("eg_img").GetComponent<Image>().sprite = icdata.ICON_IMG.sprite;
        }

    }

    /// <summary>
    /// Hides rather than destroys, because EQTAP reactivates this same object.
    /// </summary>
    public void EQWNDCLOSE()
    {
        GSD.EQDETAILWND.SetActive(false);
    }
}

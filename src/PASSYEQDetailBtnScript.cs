/*
 * Fills the shared equipment detail window for the item held in psc when its button is tapped, but
 * only if EQALL_FLG is 0 or 1 and ITEMSHOW allows it. The rank sets the name styling and a stat
 * multiplier. The item's equip element picks the stat label, and options appear only when ITEMELEM
 * is 1.
 */
using UnityEngine;
using UnityEngine.UI;

public class PASSYEQDetailBtnScript : MonoBehaviour {

	public PASSY_C psc;

	public void EQTAP(){
		if(GSD.EQALL_FLG == 0 || GSD.EQALL_FLG == 1){
		if(GSD.ITEMSHOW(psc.ITEMID)){
			GSD.EQDETAILWND.SetActive(true);
			string GAR = string.Empty;
			float RVAL = 1.0f;
			// Ranks 0 to 3 give multipliers of 1.0, 1.3, 1.5 and 2.0. Any other rank keeps 1.0 and
			// leaves the previous styling on the name.
			switch(psc.ITEM_RANK){
			case 0:
				GSD.eg_ItemText[0].color = new Color(0.2f,0.2f,0.2f);
				GSD.eg_ItemText[0].gameObject.transform.parent.FindChild("eg_elemimg").GetComponent<Image>().sprite = GSD.NULLSP;
				GSD.eg_ItemText[0].gameObject.GetComponent<Animator>().enabled = false;
				GSD.eg_ItemText[0].GetComponent<Outline>().enabled = false;
				RVAL = 1.0f;
				break;
			case 1:
				GSD.eg_ItemText[0].color = new Color(0.25f,0.2f,1.0f);
				GSD.eg_ItemText[0].GetComponent<Outline>().enabled = true;
				GSD.eg_ItemText[0].gameObject.transform.parent.FindChild("eg_elemimg").GetComponent<Image>().sprite = GSD.RARESP;
				GSD.eg_ItemText[0].gameObject.GetComponent<Animator>().enabled = false;
				// For ranks 1 to 3 the Animator is turned off and back on and then stays enabled;
				// rank 0 leaves it off.
				GSD.eg_ItemText[0].gameObject.GetComponent<Animator>().enabled = true;
				RVAL = 1.3f;
				break;
			case 2:
				GSD.eg_ItemText[0].color = new Color(0.8f,0.3f,0.3f);
				GSD.eg_ItemText[0].GetComponent<Outline>().enabled = true;
				GSD.eg_ItemText[0].gameObject.transform.parent.FindChild("eg_elemimg").GetComponent<Image>().sprite = GSD.LEGESP;
				GSD.eg_ItemText[0].gameObject.GetComponent<Animator>().enabled = false;
				GSD.eg_ItemText[0].gameObject.GetComponent<Animator>().enabled = true;
				RVAL = 1.5f;
				break;
			case 3:
				GSD.eg_ItemText[0].color = GSD.ColorGet("#006994FF");
				GSD.eg_ItemText[0].GetComponent<Outline>().enabled = true;
				GSD.eg_ItemText[0].gameObject.transform.parent.FindChild("eg_elemimg").GetComponent<Image>().sprite = GSD.EPICSP;
				GSD.eg_ItemText[0].gameObject.GetComponent<Animator>().enabled = false;
				GSD.eg_ItemText[0].gameObject.GetComponent<Animator>().enabled = true;
				RVAL = 2.0f;
				break;
			}
			// Elements 1 and 2 both read as defense. Any element outside 0 to 5 leaves GAR empty,
			// so the stat line comes out blank.
			switch(GSD.ITEMDIC[psc.ITEMID].ITEM_EQ_ELEM){
			case 0:
				GAR = "攻撃力 + {0}";
				break;
			case 1:
				GAR = "防御力 + {0}";
				break;
			case 2:
				GAR = "防御力 + {0}";
				break;
			case 3:
				GAR = "命中 + {0}";
				break;
			case 4:
				GAR = "回避 + {0}";
				break;
			case 5:
				GAR = "追加ダメージ + {0}％";
				break;
			}
			ITEM_C ITM = GSD.ITEMDIC[psc.ITEMID];
			int RAR = ITM.ITEM_RARE;
			// Of the GSTAR star slots, the first ITEM_RARE are shown and the rest are scaled to
			// zero.
			for(int i=0;i<GSD.GSTAR;i++){
				if(i < RAR){
					GameObject.Find("EQD_GoldStarOBJ/SFLGMENT" + i.ToString()).transform.localScale = new Vector2(1,1);
				}else{
					GameObject.Find("EQD_GoldStarOBJ/SFLGMENT" + i.ToString()).transform.localScale = new Vector2(0,0);
				}
			}
			// Example: base 10, plus 3, per-plus bonus 2 and rank 2 give (10 + 3 × 2) × 1.5 = 24.
			// FloorToInt rounds down, so 24.9 would also show 24.
			int RVAL2 = Mathf.FloorToInt((ITM.ITEM_VALUE + psc.ITEMPLUS * ITM.ITEM_STRONG_ADD) * RVAL);
			if(psc.ITEMPLUS == 0){
				GSD.eg_ItemText[0].text = ITM.ITEM_NAME;
			}else if(psc.ITEMPLUS < 0){
				GSD.eg_ItemText[0].text = ITM.ITEM_NAME + psc.ITEMPLUS.ToString();
			}else{
				GSD.eg_ItemText[0].text = ITM.ITEM_NAME + "+" + psc.ITEMPLUS.ToString();
			}
			GSD.eg_ItemText[1].text = string.Format(GAR,RVAL2.ToString());
			// Removing the + leaves the number's own minus sign, so the line reads as a reduction.
			if(RVAL2 < 0){
				GSD.eg_ItemText[1].text = GSD.eg_ItemText[1].text.Replace("+",string.Empty);
			}
			//固有とOPの表示
			if(psc.ITEMELEM == 1){
				GSD.eg_ItemText[2].text = "固有効果:" + GSD.RET_OPSTR(ITM.ITEM_UQ_OPNO,ITM.ITEM_UQ_VALUE);
				if(ITM.ITEM_UQ_VALUE < 0){
					GSD.eg_ItemText[2].text = GSD.eg_ItemText[2].text.Replace("+",string.Empty);
				}
				GSD.eg_ItemText[3].text = "効果1:" + GSD.RET_OPSTR(psc.ITEM_OP1,psc.ITEM_OP1v);
				GSD.eg_ItemText[4].text = "効果2:" + GSD.RET_OPSTR(psc.ITEM_OP2,psc.ITEM_OP2v);
				GSD.eg_ItemText[5].text = "効果3:" + GSD.RET_OPSTR(psc.ITEM_OP3,psc.ITEM_OP3v);
			}else{
				GSD.eg_ItemText[2].text = "固有効果: - ";
				GSD.eg_ItemText[3].text = "効果1: - ";
				GSD.eg_ItemText[4].text = "効果2: - ";
				GSD.eg_ItemText[5].text = "効果3: - ";
			}
			GSD.eg_ItemText[6].text = ITM.ITEM_DETAIL;
			// Only attack entries (element 0) with ITEMELEM 1 append the base speed, formatted to
			// two decimals.
			if(psc.ITEMELEM == 1 && ITM.ITEM_EQ_ELEM == 0){
				GSD.eg_ItemText[6].text = ITM.ITEM_DETAIL + "[基本速度:" + ITM.ITEM_SPD.ToString("F2") + "秒]";
			}
			ITEM_ICON_C TIM = GSD.ITEMICONDIC[psc.ITEMID];
			// The icon sprite is copied from the icon table entry for the same ITEMID.
			GSD.eg_ItemText[0].gameObject.transform.parent.FindChild("eg_img").GetComponent<Image>().sprite = TIM.ICON_IMG.sprite;
		}
		}
	}

	public void EQWNDCLOSE(){
		GSD.EQDETAILWND.SetActive(false);
	}
}

/*
 * Buys a trade item: checks inventory room for the item's kind, pays the first material cost from
 * the player's stock, adds the item, refreshes the trade display, plays feedback and saves all
 * three inventories. Any failed check plays the refusal sound instead.
 */
using UnityEngine.UI;
using UnityEngine;

public class TradeItemBuyScript : MonoBehaviour
{
	public string ITEMID=string.Empty;
	public int ElemUseFlg1,NeedElemNO1,NeedMaterialCount1;
	public int ElemUseFlg2,NeedElemNO2,NeedMaterialCount2;
	public long ItemValue;

	public void BuyItem()
	{
		bool GetItemBool=false;
		// ITEM_ELEM 1 items check the equipment slot for their ITEM_EQ_ELEM; values other than 0,
		// 1 or 2 leave GetItemBool false.
		switch(GSD.ITEMDIC[ITEMID].ITEM_ELEM)
		{
		case 0:
			GetItemBool=GSD.ITEM_INV_CHECK(0,0,0);
			break;

		case 1:
			GetItemBool=GSD.ITEM_INV_CHECK(1,GSD.ITEMDIC[ITEMID].ITEM_EQ_ELEM,0);
			break;

		case 2:
			GetItemBool=GSD.ITEM_INV_CHECK(2,0,0);
			break;
		}

		if(GetItemBool)
		{
			bool ElemMaterialCheck=false;
			// The cost is deducted here, before the item is added; e.g. NeedElemNO1 1 with 5 wood
			// and a cost of 3 leaves 2 wood. Unlisted numbers fail the purchase.
			switch(NeedElemNO1)
			{
			case 0:
				if(PLAYER_C.PL_GRASS>=NeedMaterialCount1)
				{
					PLAYER_C.PL_GRASS-=NeedMaterialCount1;
					ElemMaterialCheck=true;
				}
				break;

			case 1:
				if(PLAYER_C.PL_WOOD>=NeedMaterialCount1)
				{
					PLAYER_C.PL_WOOD-=NeedMaterialCount1;
					ElemMaterialCheck=true;
				}
				break;

			case 2:
				if(PLAYER_C.PL_CLOTH>=NeedMaterialCount1)
				{
					PLAYER_C.PL_CLOTH-=NeedMaterialCount1;
					ElemMaterialCheck=true;
				}
				break;

			case 3:
				if(PLAYER_C.PL_IRON>=NeedMaterialCount1)
				{
					PLAYER_C.PL_IRON-=NeedMaterialCount1;
					ElemMaterialCheck=true;
				}
				break;

			case 4:
				if(PLAYER_C.PL_STONE>=NeedMaterialCount1)
				{
					PLAYER_C.PL_STONE-=NeedMaterialCount1;
					ElemMaterialCheck=true;
				}
				break;

			case 5:
				if(PLAYER_C.PL_SOUL>=NeedMaterialCount1)
				{
					PLAYER_C.PL_SOUL-=NeedMaterialCount1;
					ElemMaterialCheck=true;
				}
				break;
			}

			if(ElemMaterialCheck)
			{
				// Equipment goes into the equipment inventory with zeroed stats; other kinds add
				// one unit.
				if(GSD.ITEMDIC[ITEMID].ITEM_ELEM==1)
				{
					bool getEQitem= GSD.ITEM_EQ_INV_ADD(ITEMID,0,0,0,0,0,0,0,0,false,false,0,0,0);
				}
				else
				{
					bool getitem=GSD.ITEM_INV_ADD(ITEMID,1);
				}

				GameObject.Find("ContinueOBJ").GetComponent<SET_TRADE_SCRIPT> ().TRADE_MAT_SHOW_UPDATE();
				GSD.GLAC_GL.GetComponent<ClipPlayScript>().acPlay();
				iTween.PunchScale(gameObject,iTween.Hash("x",0.38f,"y",0.38f,"delay",0,"time",0.2f));
				INVITEM_SAVE.INVSAVE(0);
				INVITEM_SAVE.INVSAVE(1);
				INVITEM_SAVE.INVSAVE(2);
			}
			else
			{
				GSD.NotAudio.Play();
			}
		}
		else
		{
			GSD.NotAudio.Play();
		}
	}
}

/*
 * Buys the shop item described by psc. Once GSD.ITEM_INV_CHECK approves the item type, the price
 * ITEMSELLVALUE is taken from the material chosen by ITEMMAT_ELEM, and on success the item is
 * added to the inventory and the listing's parent object is destroyed.
 */
using UnityEngine;

public class PassyItemScript : MonoBehaviour {
	public PASSY_C psc;

	public void ItemDetailClick()
	{
		PassyItemScript cg = gameObject.transform.parent.gameObject.transform.FindChild("ItemBuy").GetComponent<PassyItemScript>();
	}



	//購入処理
	public void ItemBuy(){
		int work = psc.ITEMSELLVALUE;
		bool buyflg = false;

		if (GSD.ITEM_INV_CHECK (psc.ITEMELEM, GSD.ITEMDIC [psc.ITEMID].ITEM_EQ_ELEM, 0)) {
			// Materials 0 to 6 are grass, wood, cloth, iron, stone, soul and legacy; the price may
			// equal the stock, so 500 against 500 buys. Any other value buys nothing and shows no
			// message.
			switch (psc.ITEMMAT_ELEM) {
			case 0:
				if(work<=PLAYER_C.PL_GRASS)
				{
					PLAYER_C.PL_GRASS -= work;
					buyflg=true;
				}
				else
				{
					GSD.COGL_SCRIPT.InstantText("素材が足りません。");
				}
				break;
			case 1:
				if(work<=PLAYER_C.PL_WOOD)
				{
					PLAYER_C.PL_WOOD -= work;
					buyflg=true;
				}
				else
				{
					GSD.COGL_SCRIPT.InstantText("素材が足りません。");
				}
				break;
			case 2:
				if(work<=PLAYER_C.PL_CLOTH)
				{
					PLAYER_C.PL_CLOTH -= work;
					buyflg=true;
				}
				else
				{
					GSD.COGL_SCRIPT.InstantText("素材が足りません。");
				}
				break;
			case 3:
				if(work<=PLAYER_C.PL_IRON)
				{
					PLAYER_C.PL_IRON -= work;
					buyflg=true;
				}
				else
				{
					GSD.COGL_SCRIPT.InstantText("素材が足りません。");
				}
				break;
			case 4:
				if(work<=PLAYER_C.PL_STONE)
				{
					PLAYER_C.PL_STONE -= work;
					buyflg=true;
				}
				else
				{
					GSD.COGL_SCRIPT.InstantText("素材が足りません。");
				}
				break;
			case 5:
				if(work<=PLAYER_C.PL_SOUL)
				{
					PLAYER_C.PL_SOUL -= work;
					buyflg=true;
				}
				else
				{
					GSD.COGL_SCRIPT.InstantText("素材が足りません。");
				}
				break;
			case 6:
				if(work<=PLAYER_C.PL_LEGACY)
				{
					PLAYER_C.PL_LEGACY -= work;
					buyflg=true;
				}
				else
				{
					GSD.COGL_SCRIPT.InstantText("素材が足りません。");
				}
				break;
			}
				

			if (buyflg) {
				GSD.GLAC_GL.GetComponent<ClipPlayScript> ().acPlay ();
				GSD.COGL.GetComponent<SET_TRADE_SCRIPT>().TRADE_MAT_SHOW_UPDATE();
				// Types 0 and 2 add ITEM_COUNT stacked items; type 1 adds equipment with its plus
				// value, three options and rank.
				switch(psc.ITEMELEM)
				{
				case 0:
					GSD.ITEM_INV_ADD (psc.ITEMID, psc.ITEM_COUNT);
					break;
				case 1:
					GSD.ITEM_EQ_INV_ADD (psc.ITEMID, psc.ITEMPLUS, psc.ITEM_OP1, psc.ITEM_OP1v, psc.ITEM_OP2, psc.ITEM_OP2v, psc.ITEM_OP3, psc.ITEM_OP3v,psc.ITEM_RANK,false,true,0,0,0);
					break;
				case 2:
					GSD.ITEM_INV_ADD (psc.ITEMID, psc.ITEM_COUNT);
					break;
				}
				// Removing the parent takes the listing row away after a purchase.
				Destroy (gameObject.transform.parent.gameObject);//コンテンツ削除
			}
		}
	}
}

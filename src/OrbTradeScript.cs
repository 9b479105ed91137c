/*
 * Buys one trade entry by taking Value of each of six materials. An ordinary item goes to the
 * inventory, YYYY rolls a new pet, and XXXX gives 100 legacy points. Badge prices come from tables
 * indexed by how many are already owned, and item 1031 can be bought only once. Whenever the
 * material check passes, the player is saved and the trade labels are refreshed, even when a full
 * pet list blocks the pet.
 */
using UnityEngine;
using UnityEngine.UI;

public class OrbTradeScript : MonoBehaviour {

	public int Value = 0;
	public string ITEMID = "";
	public int COUNT = 1;
	
	public void MATERIAL_CHANGE(){
		if(ITEMID == "1031"){
			if(GSD.OTHERITEM_COUNT_CHECK("1031") >= 1){
				Value = -1;
			}
		}
		//メダルはバッチテーブルから
		if(ITEMID == "1001"){
			// The price rises with ownership. Owning two of 1001 makes this purchase cost
			// GOLD_BADGE_TABLE[2] of each material.
			Value = GSD.GOLD_BADGE_TABLE[GSD.OTHERITEM_COUNT_CHECK("1001")];
		}
		//メダルはバッチテーブルから
		if(ITEMID == "1002"){
			Value = GSD.EXP_BADGE_TABLE[GSD.OTHERITEM_COUNT_CHECK("1002")];
		}
		//重複チェック
		if(Value != -1){
		if(GSD.MATERIAL_C_CHECK(Value)){
			if(ITEMID != "XXXX"){
				if(ITEMID != "YYYY"){
				PLAYER_C.PL_GRASS -= Value;
				PLAYER_C.PL_WOOD -= Value;
				PLAYER_C.PL_CLOTH -= Value;
				PLAYER_C.PL_IRON -= Value;
				PLAYER_C.PL_STONE -= Value;
				PLAYER_C.PL_SOUL -= Value;
				GSD.ITEM_INV_ADD(ITEMID,COUNT);
				GSD.GLAC_GL.GetComponent<ClipPlayScript>().acPlay();
				}else{
					if(GSD.PET_INV_GL.Count < GSD.PETCLIMIT){
						PLAYER_C.PL_GRASS -= Value;
						PLAYER_C.PL_WOOD -= Value;
						PLAYER_C.PL_CLOTH -= Value;
						PLAYER_C.PL_IRON -= Value;
						PLAYER_C.PL_STONE -= Value;
						PLAYER_C.PL_SOUL -= Value;
						int OPNUM = GSD.COGL_SCRIPT.OPNO_RANDGET();
						// Random.Range's integer upper bound is exclusive, so the +1 makes option
						// values run from 1 to DROP_V_MAX inclusive.
						int OPRAND = Random.Range(1,GSD.OP_LIMIT_LIST_GL[OPNUM].DROP_V_MAX+1);
						int OPNUM2 = GSD.COGL_SCRIPT.OPNO_RANDGET();
						int OPRAND2 = Random.Range(1,GSD.OP_LIMIT_LIST_GL[OPNUM2].DROP_V_MAX+1);
						int PETNO = GSD.COGL_SCRIPT.PET_SELECTRAND();
						// The pet starts at level 1 with the two rolled options, and the window
						// below reports the same numbers.
						GSD.PET_INV_GL.Add(new PET_INV_C(PETNO,1,OPNUM,OPRAND,OPNUM2,OPRAND2,0,0));
						PET_C NPT = GSD.PETDIC[PETNO];
						string PETDET = "以下のペットを獲得！\n\n・" + NPT.PETNAME + " Lv.1" + "\n" +
										"基礎効果:" + string.Format(GSD.OP_LIST_GL[NPT.PET_BASEOP_NO],(NPT.PET_BASEOP_VALUE + NPT.PET_BASEOP_ADD_VALUE).ToString()) + "\n" +
										"効果1:" + string.Format(GSD.OP_LIST_GL[OPNUM],OPRAND.ToString()) + "\n" + 
										"効果2:" + string.Format(GSD.OP_LIST_GL[OPNUM2],OPRAND2.ToString());
						GSD.COGL_SCRIPT.IWindowShow(PETDET,true);
						GSD.GLAC_GL.GetComponent<ClipPlayScript>().acPlay();
						PLAYER_C.PET_INVSAVE();
					}else{
						GSD.COGL_SCRIPT.IWindowShow("ペットはこれ以上持つことができません。ペット画面でペットのアイコンをタップすることで逃がすことができます。",true);
					}						
				}
			}else{
				PLAYER_C.PL_GRASS -= Value;
				PLAYER_C.PL_WOOD -= Value;
				PLAYER_C.PL_CLOTH -= Value;
				PLAYER_C.PL_IRON -= Value;
				PLAYER_C.PL_STONE -= Value;
				PLAYER_C.PL_SOUL -= Value;
				PLAYER_C.PL_LEGACY += 100;
				PLAYER_C.PL_LEGACY_ALL += 100;
				GSD.GLAC_GL.GetComponent<ClipPlayScript>().acPlay();
			}
			PLAYER_C.PL_SAVE();

			GSD.COGL.GetComponent<SET_TRADE_SCRIPT>().TRADE_MAT_SHOW_UPDATE();

			// Both badge labels show the next price, read from the tables using the updated
			// counts.
			if(ITEMID == "1001" || ITEMID == "1002"){
				GameObject.Find("OTRITEM0/MATERIAL/ItemValueCount").GetComponent<Text>().text = GSD.GOLD_BADGE_TABLE[GSD.OTHERITEM_COUNT_CHECK("1001")].ToString();
				GameObject.Find("OTRITEM1/MATERIAL/ItemValueCount").GetComponent<Text>().text = GSD.EXP_BADGE_TABLE[GSD.OTHERITEM_COUNT_CHECK("1002")].ToString();
			}
			//重複チェック
			if(GSD.OTHERITEM_COUNT_CHECK("1031") >= 1){
				PLAYER_C.MERCH = 12;
				PLAYER_C.ACC_SAVE();
				GameObject.Find ("OTRITEM6/BuyBTN/Text").GetComponent<Text> ().text = "購入済";
			}
		}else{
			GSD.COGL_SCRIPT.InstantText("素材が不足しています。");
		}
		}else{
			GSD.COGL_SCRIPT.InstantText("これ以上購入できません。");
		}
	}

	public void OChange(){
	}
}

/*
 * Buys items with legacy stones at the foreign merchant; only SELLELEM 0 does anything. Item 1037
 * is limited per player: NLC_LABEL2 counts purchases against GSD.IKLBCLIM. Item 1032 swaps its buy
 * button for a cover after purchase. Each successful buy saves and refreshes the stone label.
 */
using UnityEngine;
using UnityEngine.UI;
using CodeStage.AntiCheat.ObscuredTypes;

public class IkokuScript : MonoBehaviour {
	
	public int SCROLLNO;
	public string ITEMID=string.Empty;
	public ObscuredInt VALUE=0;
	public int SELLELEM;
	
	public void BUYITEM () {
		switch(SELLELEM){
			case 0 : 
			if(PLAYER_C.PL_LEGACY >= (int)VALUE){
				bool cb = true;
				if(ITEMID=="1037"){
					// With a limit of 3, purchases succeed while the count is 0, 1 or 2.
					if(PLAYER_C.NLC_LABEL2 >= GSD.IKLBCLIM){
						cb = false;
					}
				}
				if(cb){
					PLAYER_C.PL_LEGACY = PLAYER_C.PL_LEGACY - (int)VALUE;
					GSD.GLAC_GL.GetComponent<ClipPlayScript>().acPlay();
					GSD.ITEM_INV_ADD(ITEMID , 1);
					PLAYER_C.PL_SAVE();
					//トリガー
					if(ITEMID=="1032"){//友情と取引
						GameObject.Find("FOREIGNITEM1/BuyBTN").transform.localScale = new Vector2(0 , 0);
						GameObject.Find("FOREIGNITEM1/BuyBTNHUTA").transform.localScale = new Vector2(1, 1);
					}
					if(ITEMID=="1037"){
						PLAYER_C.NLC_LABEL2 ++;
						PLAYER_C.PL_LBC_SAVE();
					}
					IKOKULSSHOW();
				}else{
					GSD.COGL_SCRIPT.IWindowShow("異国の商人とはこれ以上交換できません。", true);
				}
			}else{
				GSD.COGL_SCRIPT.InstantText("レガシーストーンが不足しています。");
			}
			break;
			// Selling element 1 has no effect.
			case 1 : break;
		}
	}
	
	public void IKOKULSSHOW () {
		//開いていれば数字更新
		GameObject.Find("FOREIGNWND/ikokuls").GetComponent<Text>().text = PLAYER_C.PL_LEGACY.ToString();
	}
}

/*
 * Links the orb shop to the external item store. shopopen checks that the store is initialised and
 * that the player is under the orb cap, then shows a checking overlay and opens the store view.
 * CloseWindow moves any pending store count for GSD.GID into the player's orbs and clears it on
 * the store side. It also applies a one-time flag for GSD.GID2, refreshes the orb labels and hides
 * the overlay.
 */
using UnityEngine;
using UnityEngine.UI;
using System.Collections;

public class ITEMSTORESCRIPT : MonoBehaviour {

	bool actflg;
	
	public void UPDATE_CLICK () {

		if(GSD.AppCInit){
			CloseWindow();
		}else{
			GSD.COGL_SCRIPT.IWindowShow("通信に失敗しました。ネットワーク接続を確認のうえ、アプリを再起動してください。" , true);
		}
	}

	public void shopopen () {
		if(GSD.AppCInit){
			// The cap is inclusive: holding exactly 140000 orbs still opens the store.
			if((int)PLAYER_C.PL_ORBK <= 140000){
				StartCoroutine("ItemViewIE");
			}else{
				GSD.COGL_SCRIPT.IWindowShow("所持しているオーブの数が多すぎます！これ以上持てません。" , true);
			}
		}else{
			GSD.COGL_SCRIPT.IWindowShow("通信に失敗しました。ネットワーク接続を確認のうえ、アプリを再起動してください。" , true);
		}

	}
	public IEnumerator ItemViewIE () {
		
		GSD.STORECHECK.SetActive(true);
		yield return new WaitForSeconds(0.25f);
		AppC.ItemStore.OpenItemStoreView();
		
	}
	
	public void CloseWindow(){
		
		//補填用アイテムを洗い出して補填する
		int c = AppC.ItemStore.GetItemCount(GSD.GID);
		
		// Orbs are saved first, then the same amount is subtracted on the store: for example, c =
		// 50 adds 50 orbs, then adds -50 to bring the store count to 0.
		if(c!=0){
			PLAYER_C.PL_ORBK = (int)PLAYER_C.PL_ORBK + c;
			PLAYER_C.PL_SAVE();
			int d = c * -1;
			AppC.ItemStore.AddItemCount(GSD.GID , d);
		}
		
		//初回出血
		int a = AppC.ItemStore.GetItemCount(GSD.GID2);
		if(a==1){
			PLAYER_C.PL_ERDM = 1;
			PLAYER_C.PL_SAVE();
			PLAYER_C.ACC_SAVE();
		
			string ShopPath = "SHOPPANEL/ScrollView/Viewport/Content/";
			if((int)PLAYER_C.PL_ERDM==1){
				GSD.SHOPWND.transform.FindChild(ShopPath+"SHOPCITEM10/BuyBTNHUTA").transform.localScale = new Vector2(1, 1);
			}else{
				GSD.SHOPWND.transform.FindChild(ShopPath+"SHOPCITEM10/BuyBTNHUTA").transform.localScale = new Vector2(0, 0);
			}
		}
		//開いていれば数字更新
		GSD.SHOPWND.transform.FindChild("SHOPPANEL/ShopMatG/ORB_IMG/Count").GetComponent<Text>().text = PLAYER_C.PL_ORBK.ToString();
		GSD.COGL.GetComponent<SET_TRADE_SCRIPT>().TRADE_MAT_SHOW_UPDATE_F();
		GSD.STORECHECK.SetActive(false);
		
	}

}

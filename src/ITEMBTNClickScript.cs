/*
 * Switches the inventory window between its three item tabs when a tab button is pressed, with the
 * tab index held in cNO. Wclick clears any selected item and records the index in GSD. It then
 * refills the consumable and other lists through SET_INVENTRY_SCRIPT, and the equipment list only
 * when WINDOW_FLG_GL is 0. Last, it shows only the matching panel and its bag-size label. Scroll
 * deceleration is zeroed during the rebuild, and DRectSetIE puts it back half a second later.
 */
using UnityEngine;
using UnityEngine.UI;
using System.Collections;

public class ITEMBTNClickScript : MonoBehaviour {
	
	public int cNO;//0はC,1はE,2はOの配列要素
	
	public void Wclick () { 
		
		// An empty ITEMID_GL means nothing is selected; otherwise the selected item's
		// "IC"-prefixed object is hidden by scaling it to zero.
		if(GSD.ITEMID_GL!=string.Empty){//選択したアイテムの解除
			GameObject.Find("IC" + GSD.ITEMID_GL).transform.localScale = new Vector2(0, 0);
		}

		if(GSD.WINDOW_FLG_GL==0){//タブごとの説明追加
			GSD.kirikaeAudio.Play();
			// Setting flag 12 to 1 makes this info panel appear only on the first visit to tab 1.
			if(cNO==1 && GSD.FLG_LIST[12]==0){
				GSD.FLG_LIST[12] = 1;
				GSD.INFOLIST[12].SetActive(true);
			}
		}
		
		GSD.SPDV_TEXT.text = "-";
		
		//リストを切り替え
		GSD.CNO_GL = cNO;
		
		//スクロールを初期化
		GSD.INVBUFF_CLEAR();
		// With deceleration at 0, leftover scroll momentum stops at once, so it cannot carry the
		// content away from the positions set below.
		GameObject.Find("CITEMPANEL/ScrollView").GetComponent<ScrollRect>().decelerationRate = 0;
		GameObject.Find("EQITEMPANEL/ScrollView").GetComponent<ScrollRect>().decelerationRate = 0;
		GameObject.Find("OITEMPANEL/ScrollView").GetComponent<ScrollRect>().decelerationRate = 0;
		
		GameObject BArrea;
		
		BArrea = GameObject.Find ("CITEMPANEL/ScrollView/Viewport/Content");
		BArrea.GetComponent<RectTransform>().anchoredPosition = new Vector2(21, 0);//リスト画像表示
		GSD.COGL.GetComponent<SET_INVENTRY_SCRIPT>().SETCONSUMEINV();
		GSD.LockTrigger.localScale = new Vector2(0, 0);//機能ロック解除

		// Under any other window flag, the equipment list keeps its old content and scroll
		// position.
		if(GSD.WINDOW_FLG_GL==0){
			BArrea = GameObject.Find ("EQITEMPANEL/ScrollView/Viewport/Content");
			BArrea.GetComponent<RectTransform>().anchoredPosition = new Vector2(21, 0);//リスト画像表示
			GameObject.Find ("ContinueOBJ").GetComponent<SET_INVENTRY_SCRIPT>().SETEQUIPINV(0,0);
		}
			
		BArrea = GameObject.Find ("OITEMPANEL/ScrollView/Viewport/Content");
		BArrea.GetComponent<RectTransform>().anchoredPosition = new Vector2(21, 0);//リスト画像表示
		GSD.COGL.GetComponent<SET_INVENTRY_SCRIPT>().SETOTHERINV();
		
		switch (cNO) {
		case 0:
			GameObject.Find ("CITEMPANEL").transform.localScale = new Vector2(1, 1);
			GameObject.Find ("EQITEMPANEL").transform.localScale = new Vector2(0, 0);
			GameObject.Find ("OITEMPANEL").transform.localScale = new Vector2(0, 0);
			GameObject.Find ("ALLEQBTN").transform.localScale = new Vector2(0, 0);
			GameObject.Find ("ALLSELLBTN").transform.localScale = new Vector2(0, 0);
			// Shows used over capacity: for example, 12 consumables with a size of 30 gives "12 /
			// 30".
			GameObject.Find("NOWBAGSIZE").GetComponent<Text>().text = GSD.C_INV_LIST_GL.Count.ToString() + " / " + PLAYER_C.PL_INVSIZE.ToString();
			GSD.INVELEMENT_GL = 0;
		break;
		case 1:
			GameObject.Find ("CITEMPANEL").transform.localScale = new Vector2(0, 0);
			GameObject.Find ("EQITEMPANEL").transform.localScale = new Vector2(1, 1);
			GameObject.Find ("OITEMPANEL").transform.localScale = new Vector2(0, 0);
			GameObject.Find ("ALLEQBTN").transform.localScale = new Vector2(1, 1);
			GameObject.Find ("ALLSELLBTN").transform.localScale = new Vector2(1, 1);
		
			// The bulk equip and sell buttons just shown are hidden again whenever a window flag
			// above 0 is set.
			if(GSD.WINDOW_FLG_GL>0){
				GameObject.Find ("ALLEQBTN").transform.localScale = new Vector2(0, 0);
				GameObject.Find ("ALLSELLBTN").transform.localScale = new Vector2(0, 0);
			}
			GSD.LOCK_IMG.localScale = new Vector2(0,0);
			// The count uses EQ_ELEM_GL as it stood before being reset to 0 below, so it reflects
			// the equipment list that was viewed previously.
			GameObject.Find("NOWBAGSIZE").GetComponent<Text>().text = GSD.E_INV_LIST_LIST_GL[GSD.EQ_ELEM_GL].Count.ToString() + " / " + PLAYER_C.PL_EQINVSIZE.ToString();
			GSD.INVELEMENT_GL = 1;
			//第2タブを開いたとき初期表示のwarrior武器（ボタン複数回押した場合も対応）
			GSD.EQ_ELEM_GL = 0;//現在見ている武器は0番目の要素
			GSD.EQ_ELEM_STRING_GL = GSD.EQ_ELEM_STRINGCHANGE(GSD.EQ_ELEM_GL);
		break;
		case 2:
			GameObject.Find ("CITEMPANEL").transform.localScale = new Vector2(0, 0);
			GameObject.Find ("EQITEMPANEL").transform.localScale = new Vector2(0, 0);
			GameObject.Find ("OITEMPANEL").transform.localScale = new Vector2(1, 1);
			GameObject.Find ("ALLEQBTN").transform.localScale = new Vector2(0, 0);
			GameObject.Find ("ALLSELLBTN").transform.localScale = new Vector2(0, 0);
			GameObject.Find("NOWBAGSIZE").GetComponent<Text>().text = GSD.O_INV_LIST_GL.Count.ToString() + " / " + PLAYER_C.PL_INVSIZE.ToString();
			GSD.INVELEMENT_GL = 2;
		break;
		// Any other cNO leaves panel visibility untouched, though CNO_GL and the lists have
		// already been updated.
		default:
		break;
		}
		// The coroutine is started by name, so each click starts its own half-second restore.
		StartCoroutine("DRectSetIE");
	}
	
	public IEnumerator DRectSetIE () {
		yield return new WaitForSeconds(0.5f);//戻し
		//スクロールを初期化
		GameObject.Find("CITEMPANEL/ScrollView").GetComponent<ScrollRect>().decelerationRate = 0.01f;
		GameObject.Find("EQITEMPANEL/ScrollView").GetComponent<ScrollRect>().decelerationRate = 0.01f;
		GameObject.Find("OITEMPANEL/ScrollView").GetComponent<ScrollRect>().decelerationRate = 0.01f;
	}
}

/*
 * Runs the shop's sell dialog: itemsell opens it, the plus and minus buttons step the quantity,
 * SellValueUpdate refreshes the price shown, and SellOKFunc completes the sale. The chosen
 * quantity is kept only as the text of the SellItemCountValue label and is re-parsed on each step.
 * The item's kind, index, stock and prices come from shared GSD fields. A GuardWindow overlay is
 * shown on open and hidden when SellOKFunc finishes.
 */
using UnityEngine;
using CodeStage.AntiCheat.ObscuredTypes;
using UnityEngine.UI;

public class ItemSellScript : MonoBehaviour {

	//アイテムを売る 判定
	public void itemsell(){
		GameObject.Find ("GuardWindow").transform.localScale = new Vector2 (1, 1);
		GSD.SELLWND.SetActive (true);
		GameObject W = GSD.SELLWND;
		GSD.SelectAudio.Play ();
		iTween.MoveTo (W, iTween.Hash ("x", Screen.width / 2 - 3.5f, "time", 0.1f, "delay", 0f));
		//ボタン初期化
		GameObject.Find ("SellItemCountValue").GetComponent<Text> ().text = "1";
		// Resets the quantity to 1 before pricing, so SellValueUpdate always parses a valid count.
		GameObject.Find ("itemnamelabel").GetComponent<Text> ().text = GSD.ITEMN_TEXT.text;
		SellValueUpdate ();
	}
	
	public void itemsell_plus(){
		// Crafting materials (kind 1) skip the stepper, so their quantity stays at 1.
		if (GSD.INVELEMENT_GL != 1) {
			string nowval = GameObject.Find ("SellItemCountValue").GetComponent<Text> ().text;
			int val = int.Parse (nowval);
			// The count wraps around: with INVCOUNT_GL = 5, pressing plus at 5 gives 1.
			if (val >= GSD.INVCOUNT_GL) {
				val = 1;
				GameObject.Find ("SellItemCountValue").GetComponent<Text> ().text = val.ToString ();
			} else if (val < GSD.INVCOUNT_GL) {
				val++;
				GameObject.Find ("SellItemCountValue").GetComponent<Text> ().text = val.ToString ();
			}
			SellValueUpdate ();
		}
	}

	public void itemsell_minus(){
		if (GSD.INVELEMENT_GL != 1) {
			string nowval = GameObject.Find ("SellItemCountValue").GetComponent<Text> ().text;
			int val = int.Parse (nowval);

			// Wraps the other way: pressing minus at 1 jumps to INVCOUNT_GL, for example 5.
			if (val == 1) {
				val = GSD.INVCOUNT_GL;
				GameObject.Find ("SellItemCountValue").GetComponent<Text> ().text = val.ToString ();
			} else if (val > 1) {
				val--;
				GameObject.Find ("SellItemCountValue").GetComponent<Text> ().text = val.ToString ();
			}
			SellValueUpdate ();
		}
	}

	//売るの値を更新
	public void SellValueUpdate(){
		string nowval = GameObject.Find ("SellItemCountValue").GetComponent<Text> ().text;
		// Shown price is count times unit price; for example, 3 × 40 gives 120.
		long sellval = long.Parse (nowval) * GSD.ITEM_SELL_GL;
		GameObject.Find ("SellValue").GetComponent<Text> ().text = sellval.ToString ();

		//錬成素材のとき専用処理
		if (GSD.INVELEMENT_GL == 1) {
			GSD.MatSellImg.sprite = GSD.MAT_IMG.sprite;
			GameObject.Find ("MatSellImg2").transform.localScale = new Vector2 (1, 1);
			GameObject.Find ("MatSellValue").GetComponent<Text> ().text = GSD.MAT_SELLVALUE.ToString ();
			GameObject.Find ("MatSellValue2").GetComponent<Text> ().text = GSD.MAT_SELLVALUE2.ToString ();
		} else {
			GSD.MatSellImg.sprite = GSD.NULLSP;
			GameObject.Find ("MatSellImg2").transform.localScale = new Vector2 (0, 0);
			GameObject.Find ("MatSellValue").GetComponent<Text> ().text = "";
			GameObject.Find ("MatSellValue2").GetComponent<Text> ().text = "";
		}
	}

	//売る 処理
	public void SellOKFunc(){
		
		int val = int.Parse (GameObject.Find ("SellItemCountValue").GetComponent<Text> ().text);
		long sellval = GSD.G_SELLVALUE;
		bool selled = false;
		switch (GSD.INVELEMENT_GL) {

		//消費アイテム
		case 0:
			// The stock is checked against the requested count, and the gold is multiplied by that
			// count only if the sale goes ahead.
			if (GSD.C_INV_LIST_GL [GSD.INVNO_GL].COUNTv >= val) {
				GSD.C_INV_LIST_GL [GSD.INVNO_GL].COUNTv -= val;
				sellval = sellval * val;
				GameObject.Find ("ContinueOBJ").GetComponent<SET_INVENTRY_SCRIPT> ().SETCONSUMEINV ();	//ここで所持数カウント表示・更新
				// When the stack reaches zero, the counts and the bag-usage label are also
				// refreshed.
				if (GSD.C_INV_LIST_GL [GSD.INVNO_GL].COUNTv == 0) {
					GameObject.Find ("ContinueOBJ").GetComponent<SET_INVENTRY_SCRIPT> ().COUNTONLYSET (0);
					GameObject.Find ("NOWBAGSIZE").GetComponent<Text> ().text = GSD.C_INV_LIST_GL.Count.ToString () + " / " + PLAYER_C.PL_INVSIZE.ToString ();
				}
			} else {
				// If stock is short, selled is set, which blocks the payout and leaves the window
				// open.
				selled = true;
			}
			break;
		//錬成素材
		case 1:
			// Materials deduct no count here; they pay G_SELLVALUE once, without multiplying by
			// the count.
			GameObject.Find ("ContinueOBJ").GetComponent<SET_INVENTRY_SCRIPT> ().EQCOUNTONLYSET ();
			GameObject.Find ("NOWBAGSIZE").GetComponent<Text> ().text = GSD.E_INV_LIST_LIST_GL [GSD.EQ_ELEM_GL].Count.ToString () + " / " + PLAYER_C.PL_EQINVSIZE.ToString ();

			// EQ_ELEM_GL chooses which material total gets MAT_SELLVALUE; values outside 0 to 5
			// credit only PL_MATERIAL.
			switch (GSD.EQ_ELEM_GL) {

			case 0:
				PLAYER_C.PL_IRON += GSD.MAT_SELLVALUE;
				break;
			case 1:
				PLAYER_C.PL_STONE += GSD.MAT_SELLVALUE;
				break;
			case 2:
				PLAYER_C.PL_WOOD += GSD.MAT_SELLVALUE;
				break;
			case 3:
				PLAYER_C.PL_GRASS += GSD.MAT_SELLVALUE;
				break;
			case 4:
				PLAYER_C.PL_CLOTH += GSD.MAT_SELLVALUE;
				break;
			case 5:
				PLAYER_C.PL_SOUL += GSD.MAT_SELLVALUE;
				break;
			}

			PLAYER_C.PL_MATERIAL += (long)GSD.MAT_SELLVALUE;
			break;

		//その他
		case 2:
			if (GSD.O_INV_LIST_GL [GSD.INVNO_GL].COUNTv >= val) {
				GSD.O_INV_LIST_GL [GSD.INVNO_GL].COUNTv -= val;
				sellval = sellval * val;
				GameObject.Find ("ContinueOBJ").GetComponent<SET_INVENTRY_SCRIPT> ().SETOTHERINV ();	//ここで所持数カウント表示・更新
				if (GSD.O_INV_LIST_GL [GSD.INVNO_GL].COUNTv == 0) {
					GSD.COGL.GetComponent<SET_INVENTRY_SCRIPT> ().OTHERCOUNTONLYSET ();
					GameObject.Find ("NOWBAGSIZE").GetComponent<Text> ().text = GSD.O_INV_LIST_GL.Count.ToString () + " / " + PLAYER_C.PL_INVSIZE.ToString ();
				}
			} else {
				selled = true;
			}
			break;

		default:
			break;

		} //switch (GSD.INVELEMENT_GL)

		// Gold goes to both the current and the lifetime totals. Then the game saves and the
		// window closes.
		if (!selled) {
			PLAYER_C.PL_GOLD += (long)sellval;
			PLAYER_C.PL_GOLD_ALL += (long)sellval;
			if (GSD.INVELEMENT_GL == 1) {
				PLAYER_C.PL_LEGACY += GSD.MAT_SELLVALUE2;
				PLAYER_C.PL_LEGACY_ALL += GSD.MAT_SELLVALUE2;
			} else {
				// For other kinds, MAT_SELLVALUE2 is cleared rather than paid out.
				GSD.MAT_SELLVALUE2 = 0;
			}
			GSD.MenuGoldSet ();	//所持Gold更新
			PLAYER_C.PL_SAVE ();	//保存
			GSD.GLAC_GL.GetComponent<ClipPlayScript> ().acPlay ();	//音再生
			GSD.SELLWND.SetActive (false);	//ウィンドウ非表示
		}

		// The guard overlay is hidden whether or not the sale went through.
		GameObject.Find ("GuardWindow").transform.localScale = new Vector2 (0, 0);
		GSD.EQIconOFF ();	//アイコンを透過	
	}
}

/*
 * Buttons in a trade window that exchange PLAYER_C.PL_LEGACY for items or special upgrades.
 * MAGCHANGE toggles the shared bulk multiplier GSD.KOUKAN_MAG between 10 and 100 and relabels the
 * bulk buttons. LChange reads that multiplier whenever its own Count is not 1. Ordinary IDs go
 * straight into the inventory, while "77777" and "77778" raise a limit and then write the next
 * price from a table into the matching button.
 */
using UnityEngine;

public class LegacyTradeScript : MonoBehaviour {

	public int Svalue;
	public string ItemNO="0000";
	public int Count = 1;
	/// <summary>
	/// Set only when something was actually granted; it decides whether the sound and punch
	/// animation play.
	/// </summary>
	private bool buyflg = false;
	public void MAGCHANGE()
	{
		if(GSD.KOUKAN_MAG == 10){
			GSD.KOUKAN_MAG = 100;
			GameObject.Find("LTRITEM0/BuyBTN10/Text").GetComponent<UnityEngine.UI.Text>().text = "x100";
			GameObject.Find("LTRITEM1/BuyBTN10/Text").GetComponent<UnityEngine.UI.Text>().text = "x100";
			GameObject.Find("LTRITEM3/BuyBTN10/Text").GetComponent<UnityEngine.UI.Text>().text = "x100";
			GameObject.Find("LTRITEM4/BuyBTN10/Text").GetComponent<UnityEngine.UI.Text>().text = "x100";
		}else{
			GSD.KOUKAN_MAG = 10;
			GameObject.Find("LTRITEM0/BuyBTN10/Text").GetComponent<UnityEngine.UI.Text>().text = "x10";
			GameObject.Find("LTRITEM1/BuyBTN10/Text").GetComponent<UnityEngine.UI.Text>().text = "x10";
			GameObject.Find("LTRITEM3/BuyBTN10/Text").GetComponent<UnityEngine.UI.Text>().text = "x10";
			GameObject.Find("LTRITEM4/BuyBTN10/Text").GetComponent<UnityEngine.UI.Text>().text = "x10";
		}
	}
	public void LChange()
	{
		buyflg = false;
		//まとめ買いボタンはKOUKAN_MAG個を単価のKOUKAN_MAG倍で
		if(Count != 1){
			// Rescales the stored total to the current multiplier with integer division: Svalue 55
			// with Count 10 and KOUKAN_MAG 100 becomes 5 × 100 = 500, with Count 100. The fields
			// keep these values for the next tap.
			Svalue = Svalue / Count * GSD.KOUKAN_MAG;
			Count = GSD.KOUKAN_MAG;
		}
		if(PLAYER_C.PL_LEGACY >= Svalue){
			if(ItemNO != "77777" && ItemNO != "77778" && ItemNO != "77779" ){
				GSD.ITEM_INV_ADD(ItemNO,Count);
				PLAYER_C.PL_LEGACY -= Svalue;
				buyflg = true;
			}else{
				switch(ItemNO){
				case "77777":
					//カバン増加
					if(PLAYER_C.PL_EQINVSIZE >= PLAYER_C.PL_INV_E_MAX){
						GSD.COGL_SCRIPT.InstantText("カバンはこれ以上拡張出来ません。");
					}else{
						PLAYER_C.PL_LEGACY -= Svalue;
						GSD.EQ_INV_ADD_FUNC(1);
						GameObject.Find("PopValueK").GetComponent<UnityEngine.UI.Text>().text="現在" + PLAYER_C.PL_EQINVSIZE;
						// The next price comes from L_KABAN_TABLE indexed by size minus 10, so a
						// size of 10 maps to the table's first entry.
						int k = PLAYER_C.PL_EQINVSIZE - 10;
						GameObject.Find("LTRITEM6/BuyBTN").GetComponent<LegacyTradeScript>().Svalue = GSD.L_KABAN_TABLE[k];
						GameObject.Find("LTRITEM6/MATERIAL/IMG01/Count").GetComponent<UnityEngine.UI.Text>().text = " " + GSD.L_KABAN_TABLE[k];
						buyflg = true;
					}
					break;
				case "77778":
					//ポップ時間
					if(PLAYER_C.PL_ADDPOP >= GSD.POP_LIMIT){
						GSD.COGL_SCRIPT.InstantText("これ以上早めることが出来ません。");
					}else{
						PLAYER_C.PL_LEGACY -= Svalue;
						PLAYER_C.PL_ADDPOP += 0.1f;
						PLAYER_C.ACC_SAVE();
						GameObject.Find("PopValueT").GetComponent<UnityEngine.UI.Text>().text=((float)GSD.MOBPOPUP - PLAYER_C.PL_ADDPOP).ToString("F1") + " 秒";
						// PL_ADDPOP grows in steps of 0.1, so ten times it, floored, gives the
						// step count used as the price index; 0.3 gives 3.
						int ii = Mathf.FloorToInt(PLAYER_C.PL_ADDPOP * 10);
						GameObject.Find("LTRITEM2/BuyBTN").GetComponent<LegacyTradeScript>().Svalue = GSD.L_YOBI_TABLE[ii];
						GameObject.Find("LTRITEM2/MATERIAL/IMG01/Count").GetComponent<UnityEngine.UI.Text>().text = " " + GSD.L_YOBI_TABLE[ii];
						buyflg = true;
						PLAYER_C.PL_SAVE();
					}
					break;
				// This ID passes the stone check but grants nothing, so buyflg stays false.
				case "77779":
					break;
				}
			}
			// Runs after any attempt with enough stone, including refused upgrades, and the player
			// is saved in those cases too.
			GSD.COGL.GetComponent<SET_TRADE_SCRIPT>().TRADE_MAT_SHOW_UPDATE();
			//SEの再生
			if(buyflg){
				GSD.GLAC_GL.GetComponent<ClipPlayScript>().acPlay();
				iTween.PunchScale(this.gameObject,iTween.Hash("x",-0.38f,"y",-0.38f,"delay",0f,"time",0.2f));
			}
			PLAYER_C.PL_SAVE();
		}else{
			GSD.NotAudio.Play();
			GSD.COGL_SCRIPT.InstantText("レガシーストーンが不足しています。");
		}
	}
}

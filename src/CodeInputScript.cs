/*
 * Runs the code-entry window. A button stores its CodeNO in GSD.CodeElem, opens the window and
 * shows coded_tyuui only for code 1. SubmitBtn reads the field text and proceeds only when the
 * inventory check passes. Code 0 is compared with GSD.TCODE locally; any other code goes to a web
 * request in ClearIE. Each kind is claimable once, tracked by STORE_F or OIHR_F.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.UI;
using CodeStage.AntiCheat.ObscuredTypes;

public class CodeInputScript : MonoBehaviour {

	public int CodeNO;

	public void CodeBtnClick()
	{
		GSD.CodeElem = CodeNO;
		GSD.CODEWND.SetActive (true);
		if (CodeNO == 1) {
			GameObject.Find ("coded_tyuui").transform.localScale = new Vector2 (1, 1);
		} else {
			GameObject.Find ("coded_tyuui").transform.localScale = new Vector2 (0, 0);
		}
	}

	public void SubmitBtn()
	{
		string i_input_str = GSD.CODEWND.transform.FindChild ("PInputField/Text").GetComponent<Text> ().text;
		//インベントリに空きがあるか
		if (GSD.ITEM_INV_CHECK (1, 5, 0)) {
			if (GSD.CodeElem == 0) {
				if (PLAYER_C.STORE_F == 1) {
					GSD.COGL_SCRIPT.InstantText ("既に取得済みです。");
				} else if (i_input_str == GSD.TCODE) {
					GSD.COGL_SCRIPT.IWindowShow ("特典の受け取り可能日は2016年12月31日までです。", true);
				}
			} else {
				if (PLAYER_C.OIHR_F == 1) {
					GSD.COGL_SCRIPT.InstantText ("既に取得済みです。");
				} else {
					//クリアコード取得処理
					StartCoroutine (ClearIE (i_input_str));
				}
			}
		}
	}

	public void CloseBtn()
	{
		GSD.CODEWND.SetActive (false);
	}

	public IEnumerator ClearIE(string istr)
	{
		// The input is URL-escaped and appended to CLEARURL. The reply is checked for "OK" before
		// "NG", and anything else is reported as a communication failure.
		string URL = GSD.CLEARURL + WWW.EscapeURL (istr);
		WWW www = new WWW (URL);
		yield return www;
		string retstr = www.text;
		if (retstr.IndexOf ("OK") > -1) {
			PLAYER_C.PL_LEGACY += 2000;
			PLAYER_C.PL_LEGACY_ALL += 2000;
			PLAYER_C.PL_ORBK += 500;
			GSD.ITEM_EQ_INV_ADD("0320",10,17, 50, 18, 50, 5, 100, 3, false, true, 3, 0, 0);
			GSD.COGL_SCRIPT.IWindowShow("クリアコードにより、オーブ500個・レガシーストーン2000個・記憶の五線譜+10[エピック]を獲得しました。", true);
			// The flag is set before both saves, so the saved state records the claim and
			// SubmitBtn refuses later attempts.
			PLAYER_C.OIHR_F = 1;

			//入手したので、フラグを立てる
			PLAYER_C.PL_SML_SAVE();
			PLAYER_C.PL_SAVE();
			GSD.CODEWND.SetActive (false);
		}
		//コードに誤りがある場合
		else if (retstr.IndexOf ("NG") > -1) {
			GSD.COGL_SCRIPT.InstantText ("コードに誤りがあります。");
		} else {
			//通信失敗の場合
			GSD.COGL_SCRIPT.InstantText ("通信失敗");
		}
	}

}

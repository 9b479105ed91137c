/*
 * Opens a mail draft to the support address; when an inquiry number exists, the body is prefilled
 * with it, the game version and two pet values, all URL-escaped, and otherwise the body is left
 * empty.
 */
using UnityEngine;
using UnityEngine.UI;

public class InqScript : MonoBehaviour {
	
	public void inq_func () {
		if(PLAYER_C.PL_ENQ != string.Empty){
		Application.OpenURL("mailto:"+GSD.MailAddress+"?subject="+System.Uri.EscapeDataString("件名")+"&body="+System.Uri.EscapeDataString("※問い合わせ番号:"+PLAYER_C.PL_ENQ+"-X"+PLAYER_C.GAMEVER.ToString()+","+PLAYER_C.PETSP_LABEL.ToString()+","+PLAYER_C.PETSP_SPDH.ToString()+"\nsupport.exampleドメインを許可していない場合返信ができません。\nオーブの補填報告とは関係ない内容については返信できかねます。\n--この下に本文を記載してください--\n"));
		}else{
		Application.OpenURL("mailto:"+GSD.MailAddress+"?subject="+System.Uri.EscapeDataString("件名")+"&body=");	
		}
	}
}

/*
 * Trades login coins in PLAYER_C.PL_DEC for Count copies of ITEMID at price Value. On success it
 * updates the coin label, saves and refreshes the consumable inventory; otherwise it shows a
 * shortage message.
 */
using UnityEngine;

public class LoginCoinTScript : MonoBehaviour {

	public string ITEMID;
	public int Value;
	public int Count;

	//ウインドウに貼り付けて使う
	public void CoinTrade()
	{
		if(PLAYER_C.PL_DEC >= Value){
			GSD.GLAC_GL.GetComponent<ClipPlayScript>().acPlay();
			PLAYER_C.PL_DEC -= Value;
			GSD.ITEM_INV_ADD(ITEMID,Count);
			GSD.COINT.text = PLAYER_C.PL_DEC.ToString();
			PLAYER_C.PL_SML_SAVE();
			iTween.PunchScale(this.gameObject,iTween.Hash("x",0.22f,"y",0.22f,"delay",0.1f,"time",0.3f));
			GSD.COGL.GetComponent<SET_INVENTRY_SCRIPT>().SETCONSUMEINV();
		}else{
			GSD.COGL_SCRIPT.InstantText("コインが不足しています。");
		}
	}
}

/*
 * Fetches a player-specific response from GSD.PREURL plus the player ID, then adds items or
 * equipment to the inventory depending on the response's format.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;

public class TelScript : MonoBehaviour {

	public void DENWACLICK()
	{
		GSD.COGL_SCRIPT.IWindowShow ("色んな店に電話して買い物ができそうだ！",true);
		StartCoroutine(HOTENGET());
	}

	//アイテム購入リストにデータを変更
	public IEnumerator HOTENGET() {
		string pid = (string)PLAYER_C.PL_ID;
		string buffs;

		buffs = GSD.PREURL + pid;

		WWW a1 = new WWW(buffs);
		yield return a1;
		string sbuff = a1.text;
		string[] hbuff = new string[10];
		// The response is split on semicolons. The second field selects the branch and the first
		// carries the data, so a response without a semicolon adds nothing.
		hbuff = sbuff.Split(';');
		var splitbuff = hbuff.Length > 1 ? hbuff[1] : string.Empty;
		if(splitbuff.IndexOf("A") > -1)
		{
			string[] SP = hbuff [0].Split (',');
			string ITD = SP [0];
			int ITC = int.Parse (SP [1]);
			// Only the four characters after the first character of the ID field are used as the
			// item ID.
			string ITDDC = ITD.Substring (1,4);
			GSD.ITEM_INV_ADD (ITDDC,ITC);
		}else if (splitbuff.IndexOf("BBB") > -1) {
			GSD.ITEM_INV_ADD ("0027", 2);
			GSD.ITEM_INV_ADD ("7011", 50);
			GSD.COGL.GetComponent<SET_INVENTRY_SCRIPT> ().SETCONSUMEINV();
		}else if (hbuff.Length > 1)
		{
			string[] SP = hbuff [0].Split (',');
			string ITD = SP [0];
			int STRINT = int.Parse (SP [1]);
			int BASENO = int.Parse (SP [2]);
			int B = int.Parse (SP [3]);
			int BASENO2 = int.Parse (SP [4]);
			int N = int.Parse (SP [5]);
			int BASENO3 = int.Parse (SP [6]);
			int O = int.Parse (SP [7]);
			int GOLDSTR = int.Parse (SP [8]);
			int GOLDSTAR = int.Parse (SP [9]);
			int ENDLESSS = 0;
			// The eleventh value is optional and defaults to 0.
			if (SP.Length >= 11) {
				ENDLESSS = int.Parse (SP [10]);
			}

			GSD.ITEM_EQ_INV_READD (ITD, STRINT, BASENO, B, BASENO2, N, BASENO3, O, GOLDSTR, false, true,0,GOLDSTAR,ENDLESSS);
		}
	}
}

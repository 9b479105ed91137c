/*
 * Hides GSD.RENSEI_RESULTWND on click, only when gname is non-empty.
 */
using UnityEngine;

public class RENSEI_WINDOW_CLOSEBTN : MonoBehaviour {
	public string gname = string.Empty;

	public void WCLose (){
		if(gname != string.Empty){
			GSD.RENSEI_RESULTWND.SetActive(false);
		}
	}
}

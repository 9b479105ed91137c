/*
 * Switches the status screen between two tabs by scaling one to full size and the other to zero.
 * TABNO 1 shows ST_TAB01; any other value shows ST_TAB02.
 */
using UnityEngine;

public class StatusPageChangeBtnScript : MonoBehaviour {
	public int TABNO=1;

	public void TabChange()
	{
		if (TABNO == 1) {
			GameObject.Find ("ST_TAB01").transform.localScale = new Vector2 (1, 1);
			GameObject.Find ("ST_TAB02").transform.localScale = new Vector2 (0, 0);
		}else{
			GameObject.Find ("ST_TAB01").transform.localScale = new Vector2 (0, 0);
			GameObject.Find ("ST_TAB02").transform.localScale = new Vector2 (1, 1);
		}
	}
}

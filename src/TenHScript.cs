/*
 * Grants a one-time bundle once setup is done and at least three games have been counted. About
 * 8.5 s in, if PL_M6 is not yet 206 it is set and saved. A player with some play time and no item
 * 7021 then receives orbs, items and a popup window.
 */
using UnityEngine;

public class TenHScript : MonoBehaviour {

	private float times = 8.5f;
	private float Mtimes = 15000;

	private void Update()
	{
		if (GSD.SETUP_FLG) {
			if (PLAYER_C.PL_GAMES_COUNTER >= 3) {
				times -= Time.deltaTime;
				if (times < 0) {
					// After a check, the next one waits 15000 s.
					times = Mtimes;
					int hotencount = GSD.C_COUNT_CHECK ("7021");
					if (PLAYER_C.PL_M6 != 206) {
						PLAYER_C.PL_M6 = 206;
						PLAYER_C.PL_SAVE10000 ();
						if (PLAYER_C.PL_TIME >= 1 && PLAYER_C.PL_GAMES_COUNTER >= 3 && hotencount <= 0) {
							PLAYER_C.PL_ORBK = PLAYER_C.PL_ORBK + 1200;
							GSD.ITEM_INV_ADD ("7011", 30);
							GSD.ITEM_INV_ADD ("7012", 30);
							GSD.ITEM_INV_ADD ("7013", 30);
							GSD.ITEM_INV_ADD ("7021", 30);
							GSD.ITEM_INV_ADD ("0026", 1);
							GSD.ITEM_INV_ADD ("0027", 2);
							GSD.ITEM_INV_ADD ("0028", 2);
							GSD.ITEM_INV_ADD ("0030", 3);
							GameObject CW = (GameObject)Resources.Load ("HOTENWND");
							CW = Instantiate (CW, new Vector2 ((float)(Screen.width / 2), (float)(Screen.height / 2)), Quaternion.identity) as GameObject;

							if (CW != null) {
								CW.transform.SetParent (GSD.CANVAS_GL.transform);
								CW.transform.localScale = new Vector2 (1, 1);
								iTween.PunchScale (CW, iTween.Hash ("x", 0.22f, "y", 0.22f, "delay", 0.1f, "time", 0.3f));
							}
							GSD.COGL.GetComponent<SET_TRADE_SCRIPT> ().TRADE_MAT_SHOW_UPDATE_F ();
							PLAYER_C.PL_SAVE ();
						}
					} else {
						// Once the flag is already 206, the component removes itself.
						Destroy (this.gameObject);
					}
				}
			}
		}
	}
}

/*
 * Counts down two timed player effects in FixedUpdate: the experience boost in PL_EXPUP_S,
 * decremented once per second and shown on the EXPMAG badge, and AUTOHEAL, decremented every 0.6
 * seconds while adding to PL_NOW_TP. Each sets its GSD flag true while time remains, and at zero
 * it clears the flag and the count.
 */
using UnityEngine;
using UnityEngine.UI;

public class ExpUpFixedScript : MonoBehaviour {

	Transform EXPMAG_TR;
	Text TimesText;

	float times = 1f;
	float Mtimes = 1f;

	float ktimes = 0.6f;
	float kMtimes = 0.6f;


	// Use this for initialization
	void Start () {
		EXPMAG_TR = GameObject.Find("EXPMAG").transform;
		// The badge starts hidden and is shown only while a boost is counting down.
		EXPMAG_TR.localScale = new Vector2 (0, 0);
		TimesText = GameObject.Find("EXPMAG/Times").GetComponent<Text>();
	}
	
	void FixedUpdate()
	{

		if (PLAYER_C.PL_EXPUP_S > 0) {
			times -= Time.deltaTime;
			if (times <= 0) {
			times = Mtimes;
				EXPMAG_TR.localScale = new Vector2 (1, 1);

				PLAYER_C.PL_EXPUP_S --;
				if (PLAYER_C.PL_EXPUP_S <= 0) {
					GSD.EXPUP_FLG = false;
					PLAYER_C.PL_EXPUP_S = 0;
					EXPMAG_TR.localScale = new Vector2 (0, 0);
				} else {
					GSD.EXPUP_FLG = true;
				}
				TimesText.text = " " + PLAYER_C.PL_EXPUP_S.ToString () + "秒";
			}
		} 

		if (PLAYER_C.AUTOHEAL > 0) {
			ktimes -= Time.deltaTime;
			if (ktimes <= 0) {
				ktimes = kMtimes;
			//オートヒール
				PLAYER_C.AUTOHEAL--;
				if (PLAYER_C.AUTOHEAL <= 0) {
					GSD.AUTOHEAL_FLG = false;
					PLAYER_C.AUTOHEAL = 0;
				} else {
					// The tick that reaches zero adds no TP.
					PLAYER_C.PL_NOW_TP = PLAYER_C.PL_NOW_TP + 9999999;
					GSD.AUTOHEAL_FLG = true;
				
				}
			}

		}
	}

}

/*
 * After a 20-second countdown, reads three item counts through GSD.OTHERITEM_COUNT_CHECK and calls
 * RankScript.ngPublic for counts at or above their thresholds. The later checks are skipped once
 * the first one hits.
 */
using UnityEngine;
using UnityEngine.UI;

public class ChecksScript : MonoBehaviour
{
	private float times = 20.0f;

	// Update is called once per frame
	void Update()
	{
		times -= Time.deltaTime;
		if (times < 0.0f) {
			times = 19090.0f;
			bool fFlg = false;
			int crishu = GSD.OTHERITEM_COUNT_CHECK("7015");
			//クリスタルで１回転生した以上確実に通常転生以上しているだろうということで転生の除去
			if (crishu >= 11) {
				GSD.COGL_SCRIPT.GetComponent<RankScript>().ngPublic();
				fFlg = true;
			}
			//１～１０回転生者は２万までの生存が許される
			if (fFlg == false) {
				crishu = GSD.OTHERITEM_COUNT_CHECK("7011");
				if (crishu >= 20000) {
					GSD.COGL_SCRIPT.GetComponent<RankScript>().ngPublic();
				}
			}
			//クレジット購入を検知する。
			if (fFlg == false) {
				crishu = GSD.OTHERITEM_COUNT_CHECK("7016");
				if (crishu >= 150) {
					GSD.COGL_SCRIPT.GetComponent<RankScript>().ngPublic();
				}
			}
			// The object is destroyed right after the single check, so the long reset value never
			// elapses.
			Destroy(gameObject);
		}
	}
}

/*
 * Counts down 11000 seconds of scaled frame time, then checks two conditions once, calls the
 * matching RankScript functions and destroys itself.
 */
using UnityEngine;

public class AssultCScript : MonoBehaviour
{
	private float times = 11000f;
	private float maxtime = 3600f;
	private void Update() {
		times -= Time.deltaTime;
		if (times <= 0) {
			times = maxtime;
			// Needs both ASSLT at least 24000 and PL_TIME at least 345600; the SEDAI check below
			// is separate.
			if (GSD.ASSLT >= 24000 && PLAYER_C.PL_TIME >= 345600) {
				GSD.COGL_SCRIPT.GetComponent<RankScript>().MacRFunc();
			}
			if (GSD.SEDAI >= 1000) {
				GSD.COGL_SCRIPT.GetComponent<RankScript>().MacRFunc2();
			}
			Destroy(gameObject);
		}
	}
}

/*
 * Roughly every 0.998 s during a set-up stage, decrements each positive GSD.POSION_TIME entry,
 * never below zero.
 */
using UnityEngine;

public class PosionTimeManager : MonoBehaviour {
	float times = 0.998f;
	float Maxtimes = 0.998f;

	void Update() {
		if ( GSD.SETUP_FLG && GSD.STAGE_NO_GL > 0 ) {
		times -= Time.deltaTime;
			if (times < 0.0f) {
				times = Maxtimes;
				for (int i = 0; i < GSD.POSION_TIME.Count; i++) {
					if ( GSD.POSION_TIME[i] > 0 ) {
						GSD.POSION_TIME[i]--;
					}
				}
			}
		}
	}
}

/*
 * Adds one second of play time each second. Every 400 ticks NOW_TIME resets and one material point
 * is added, capped at 300, then saved.
 */
using UnityEngine;

public class TimeManager : MonoBehaviour {
	private float Times;
	private float MaxTimes = 1.0f;
	private int amari;

	// Update is called once per frame
	void Update () {
		Times -= Time.deltaTime;
		if (Times < 0) {
			Times = MaxTimes;
			PLAYER_C.PL_TIME++;
			GSD.NOW_TIME++;
			if (GSD.NOW_TIME >= 400) {
				amari = GSD.NOW_TIME / 400;
				if (amari < 0) {
					amari = 0;
				}
				GSD.NOW_TIME = 0;
				PLAYER_C.PL_MATERIAL_POINT = (PLAYER_C.PL_MATERIAL_POINT + amari);
				if (PLAYER_C.PL_MATERIAL_POINT >= 300) {
					PLAYER_C.PL_MATERIAL_POINT = 300;
				}
				PLAYER_C.ACC_SAVE ();
			}
		}
	}
}

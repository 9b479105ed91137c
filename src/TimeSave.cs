/*
 * Calls SetTime every 5 s after setup. While ENDFLG is set the timer is not reset, so the check
 * repeats every frame.
 */
using UnityEngine;

public class TimeSave : MonoBehaviour {
	private float times = 5.0f;
	private float MaxTimes = 5.0f;

	// Update is called once per frame
	void Update () {
		if (GSD.SETUP_FLG) {
			times -= Time.deltaTime;
			if (times < 0) {
				if (GSD.ENDFLG == false) {
					times = MaxTimes;
					GSD.COGL.GetComponent<TimeManageScript> ().SetTime ();
				}
			}
		}
	}
}

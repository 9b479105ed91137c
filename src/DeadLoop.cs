/*
 * While GSD.DEAD_FLG is set on a stage above 0, counts GSD.DEAD_TIME down once per second and
 * updates the countdown text. At zero it revives through REBORN.
 */
using UnityEngine;

public class DeadLoop : MonoBehaviour
{
	private float times = 1f;

	private float maxtimes = 1f;

	private void Update()
	{
		if (GSD.DEAD_FLG && (int)GSD.STAGE_NO_GL > 0)
		{
			times -= Time.deltaTime;
			if ((double)times <= 0.0)
			{
				times = 1f;
				GSD.DEAD_TIME--;
				if (GSD.DEAD_TIME <= 0)
				{
					GSD.DEAD_FLG = false;
					GSD.DEAD_TIME = GSD.DEAD_TIME_MAX;
					GSD.COGL_SCRIPT.REBORN();
				}
				GSD.DEADWND_SECONDS.text = "自動復活まであと " + GSD.DEAD_TIME + " 秒";
			}
		}
	}
}

/*
 * Destroys its object after dtime seconds, decrementing GSD.RDGL_COUNTER once.
 */
using System;
using UnityEngine;

public class DamageDeleteR : MonoBehaviour
{
	public float dtime = 0.5f;

	private void Update()
	{
		dtime -= Time.deltaTime;
		if ((double)dtime < 0.0)
		{
			GSD.RDGL_COUNTER--;
			UnityEngine.Object.Destroy(base.gameObject);
		}
	}
}

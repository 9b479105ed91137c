/*
 * Once GSD.SETUP_FLG is true, counts down 30 seconds of scaled frame time, calls RANKINSERT once
 * and destroys itself.
 */
using UnityEngine;

public class AutoRank : MonoBehaviour
{
	private float times = 30f;
	private void Update() {
		if (GSD.SETUP_FLG) {
			times -= Time.deltaTime;
			if (times < 0) {
				GSD.COGL_SCRIPT.GetComponent<RankScript>().RANKINSERT();
				Destroy(gameObject);
			}
		}
	}
}

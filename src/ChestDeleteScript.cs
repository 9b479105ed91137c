using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// タイム経過で箱ＧＯは消えるようになる。
/// ただしＳＴキャラにおいてＧＯは即消し。
/// </summary>
public class ChestDeleteScript : MonoBehaviour
{
	public float dtime = 30.0f;
	
	// Update is called once per frame
	void Update()
	{
		dtime -= Time.deltaTime;
		// Removal comes at the earlier of timeout or stage 0. A second Destroy call in the same
		// frame does no harm.
		if (dtime < 0.0f) {
			Destroy(gameObject);
		}
		if (GSD.STAGE_NO_GL == 0) {
			Destroy(gameObject);
		}
	}
}

/*
 * Destroys its GameObject once about 0.15 seconds of frame time have passed.
 */
using UnityEngine;

public class ColliderDel : MonoBehaviour {
	//0.15秒で消える
	private float times = 0.15f;

	void Update()
	{
		times -= Time.deltaTime;

		if (times < 0) {
			Destroy(gameObject);
		}
	}
}

using UnityEngine;

public class TextDestroyScript : MonoBehaviour {

	public float times=0.5f;

	// Update is called once per frame
	void Update () {
		// Destroys its object once times, 0.5 s by default, has elapsed.
		times -= Time.deltaTime;
		if (times < 0) {
			Destroy (this.gameObject);
		}

	}
}

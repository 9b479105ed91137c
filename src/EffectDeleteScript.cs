using UnityEngine;

public class EffectDeleteScript : MonoBehaviour {

    public float ftimes = 0.50f;

	// Update is called once per frame
	void Update () {

        // Counts down frame time and destroys the object once below zero, after about 0.5 s by
        // default.
        ftimes -= Time.deltaTime;

        if(ftimes < 0.0f) {

            Destroy(this.gameObject);

        }



	}
}

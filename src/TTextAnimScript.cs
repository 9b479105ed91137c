using UnityEngine;

public class TTextAnimScript : MonoBehaviour {
	private Transform me;
	public float times=2.5f;

	// Use this for initialization
	void Start () {
		me = this.gameObject.transform;
	}
	
	// Update is called once per frame
	void Update () {
		times -= Time.deltaTime;
		if (times < 0) {
			Destroy (this.gameObject);
		}
		// Rises 0.9 units per frame, so speed follows frame rate. The object is destroyed once
		// times (2.5 s by default) runs out.
		me.localPosition = new Vector2 (me.localPosition.x, me.localPosition.y + 0.9f);

	}
}

/*
 * Removes its object once dtime seconds have counted down: it then plays a punch and slide
 * animation and destroys the object 0.3 seconds later.
 */
using UnityEngine;
using System.Collections;
public class LabelWindowDelete : MonoBehaviour {
	public float dtime = 0.5f;
	// Update is called once per frame
	void Update()
	{
		dtime -= Time.deltaTime;
		if(dtime < 0){
			StartCoroutine(DeleteIE()); 
		}
	}
	public IEnumerator DeleteIE()
	{
		iTween.PunchScale(this.gameObject,iTween.Hash("x",0.82f,"y",0.12f,"delay",0f,"time",0.5f));
		iTween.MoveTo(this.gameObject,iTween.Hash("x", -600f,"time", 2.5f,"delay", 0.5f));
		yield return new WaitForSeconds (0.3f);
		Destroy(this.gameObject);
	}
}

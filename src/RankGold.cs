/*
 * Click handler forwarding to gldPublic on the RankScript beside GSD.COGL_SCRIPT.
 */
using UnityEngine;
using UnityEngine.UI;

public class RankGold : MonoBehaviour {

	public void RANKCLICK() {
		((Component) GSD.COGL_SCRIPT).GetComponent<RankScript>().gldPublic();
	}
}

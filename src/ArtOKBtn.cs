/*
 * Recomputes equipment option stats through GSD.GET_EQOP_STATUS, then destroys the window this
 * button sits under.
 */
using UnityEngine;

public class ArtOKBtn : MonoBehaviour
{
	public void ART_WINDOWCLOSE() {
		GSD.GET_EQOP_STATUS();
		Destroy(gameObject.transform.parent.gameObject);
	}
}

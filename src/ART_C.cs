/*
 * Holds one artifact entry; ArtItemClickScript uses ART_OPNO to pick a format string and
 * multiplies ART_ADD by the artifact's level.
 */
using UnityEngine;

public class ART_C : MonoBehaviour
{
	public int ART_ID;
	public string ART_NAME;
	public int ART_OPNO;
	public int ART_ADD;
	public GameObject ART_GO;

	public ART_C(int artid,string artname,int artno,int artadd,GameObject artgo) {
		ART_ID = artid;
		ART_NAME = artname;
		ART_OPNO = artno;
		ART_ADD = artadd;
		ART_GO = artgo;
	}
}

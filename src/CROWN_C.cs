/*
 * Holds a crown number, a name and an optional GameObject; the three constructors set none, the
 * first two, or all three of these fields.
 */
using UnityEngine;

public class CROWN_C : MonoBehaviour
{
	public int CROWN_NO ;
	public string CROWN_NAME  ;
	public GameObject CROWN_GO;

	public CROWN_C() {}
	public CROWN_C(int crownno,string crownname) {
		CROWN_NO = crownno;
		CROWN_NAME = crownname;
	}
	public CROWN_C(int crownno,string crownname,GameObject go) {
		CROWN_NO = crownno;
		CROWN_NAME = crownname;
		CROWN_GO = go;
	}
}

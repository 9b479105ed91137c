/*
 * Passes a text holding the current version, GSD.NOW_VER, to RankScript.vStrFunc on the shared
 * script object.
 */
using UnityEngine;
using System.Collections;

public class VerCheckBtnScript : MonoBehaviour
{
	public void checks()
	{
		StartCoroutine(VerGetIE());
	}

	public IEnumerator VerGetIE()
	{
		string vers="\n\n現在のVer："+GSD.NOW_VER+"\n";
		GSD.COGL_SCRIPT.GetComponent<RankScript>().vStrFunc(vers);
		yield return new WaitForSeconds(.1f);
	}

}

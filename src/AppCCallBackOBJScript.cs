/*
 * On successful setup, marks AppC as ready and stores its inquiry key; a false result changes
 * nothing.
 */
using UnityEngine;

public class AppCCallBackOBJScript : MonoBehaviour
{
	public void FinishedSetupAppC(bool b) {
		if (b) {
			GSD.AppCInit = true;
			PLAYER_C.PL_ENQ = AppC.GetInquiryKey();
		}
	}
}

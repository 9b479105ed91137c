/*
 * Opens the skill menu. It stores the current ATK in GSD.ENDATK, recomputes skill values and
 * scales the menu window. It then labels the multiplier from PLAYER_C.PL_SKMAG_C: 0 shows "x10", 2
 * shows "x1000" and any other value "x100".
 */
using UnityEngine;

public class SkillBtnScript : MonoBehaviour {
	public void SKBTN_CLICK()
	{
		GSD.ENDATK = GSD.NOW_STATUS_GET("ATK");

		SET_PARAMETER_SCRIPT sps = new SET_PARAMETER_SCRIPT ();
		sps.SKILL_VALUE_SET ();

		GSD.MENUWNDSCALER (1);

		if (PLAYER_C.PL_SKMAG_C == 0) {
			GSD.COGL_SCRIPT.GetComponent<SET_PARAMETER_SCRIPT> ().magsSetS ("x10");
		} else if (PLAYER_C.PL_SKMAG_C == 2) {
			GSD.COGL_SCRIPT.GetComponent<SET_PARAMETER_SCRIPT> ().magsSetS ("x1000");
		} else {
			GSD.COGL_SCRIPT.GetComponent<SET_PARAMETER_SCRIPT> ().magsSetS ("x100");
		}

	}
}

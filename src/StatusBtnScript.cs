/*
 * Opens the status menu, refreshes its values and labels the point multiplier from PL_SMAG_C.
 */
using UnityEngine;

public class StatusBtnScript : MonoBehaviour {
    public void STBTN_CLICK()
    {
		GSD.MENUWNDSCALER (0);
		GSD.COGL.GetComponent<SET_PARAMETER_SCRIPT>().STATUS_VALUE_SET();

		// PL_SMAG_C 0, 1 and 2 show the multipliers x10, x100 and x1000.
		if (PLAYER_C.PL_SMAG_C == 0) {
			GSD.COGL_SCRIPT.GetComponent<SET_PARAMETER_SCRIPT> ().magsSet ("x10");
		} else if (PLAYER_C.PL_SMAG_C == 2) {
			GSD.COGL_SCRIPT.GetComponent<SET_PARAMETER_SCRIPT> ().magsSet ("x1000");
		} else {
			GSD.COGL_SCRIPT.GetComponent<SET_PARAMETER_SCRIPT> ().magsSet ("x100");
		}
	}
}

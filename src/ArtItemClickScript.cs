/*
 * When clicked, shows the name and effect of the artifact at ARTITEM_NO in the shared text fields.
 */
using CodeStage.AntiCheat.ObscuredTypes;
using UnityEngine;

public class ArtItemClickScript : MonoBehaviour
{
	public int ARTITEM_NO;
	public void artclick() {
		// A level of 0 or less clears both fields. Otherwise the shown value is level times
		// ART_ADD; for example, Lv.3 with ART_ADD 5 formats 15 into the option string chosen by
		// ART_OPNO.
		if (GSD.ARTIFACT_LIST[ARTITEM_NO] > 0) {
			int lv = GSD.ARTIFACT_LIST[ARTITEM_NO];
			int OPNO = GSD.ARTIFACT_C_LIST[ARTITEM_NO].ART_OPNO;
			string opstr = string.Format(GSD.OP_LIST_GL[OPNO], (lv * GSD.ARTIFACT_C_LIST[ARTITEM_NO].ART_ADD).ToString());
			GSD.AITEM_N_TXT.text = GSD.ARTIFACT_C_LIST[ARTITEM_NO].ART_NAME + " Lv." + lv;
			GSD.AITEM_D_TXT.text = opstr;
		} else {
			GSD.AITEM_N_TXT.text = string.Empty;
			GSD.AITEM_D_TXT.text = string.Empty;
		}
	}
}

/*
 * Opening the congratulation window shows GSD.CONG_EXP_ADD and hides its icon. Closing adds that
 * EXP to the current and all-time totals, plays a sound, saves and hides the window.
 */
using UnityEngine;
using UnityEngine.UI;
using CodeStage.AntiCheat.ObscuredTypes;

public class CongBtnScript : MonoBehaviour {

	public void CONGWNDOPEN()
	{
		GSD.CONGWND.SetActive(true);
		//取得EXPの表示
		GSD.CONGWND.transform.FindChild("EXPValue").GetComponent<Text>().text = "EXP + " + GSD.CONG_EXP_ADD.ToString();
		GSD.CONGICON.SetActive(false);
	}

	public void CONGWNDCLOSE()
	{
		// EXP is granted on close, once for each call.
		PLAYER_C.PL_EXP += GSD.CONG_EXP_ADD;
		PLAYER_C.PL_EXP_ALL += GSD.CONG_EXP_ADD;
		GSD.HealAudio.GetComponent<ClipPlayScript> ().acPlay ();
		PLAYER_C.PL_SAVE();
		GSD.CONGWND.SetActive(false);
	}
}

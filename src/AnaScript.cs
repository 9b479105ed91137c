/*
 * Opens a confirmation window when the player holds item "1032". HAKAI sets PLAYER_C.PLHOLE,
 * saves, runs ANA_CHECK and closes. SPECSTAGE sets the special stage numbers and opens
 * KUZURETAWND. WND_CLOSE sets both stage numbers back to 0 before destroying the window.
 */
using CodeStage.AntiCheat.ObscuredTypes;
using UnityEngine;

public class AnaScript : MonoBehaviour
{
	public void ANACLICK() {
		// Both failure branches show the same message, so the gold check and the item check look
		// the same to the player.
		if (PLAYER_C.PL_GOLD >= 0) {
			if (GSD.OTHERITEM_COUNT_CHECK("1032") >= 1) {
				GameObject subWindow = Instantiate(Resources.Load("HOLEDESTROYWND"),new Vector2(Screen.width / 2,Screen.height / 2),Quaternion.identity) as GameObject;
				if (subWindow != null) {
					subWindow.name = "HOLEDESTROYWND";
					subWindow.transform.SetParent(GSD.CANVAS_GL.transform);
					subWindow.transform.localScale = new Vector2(1,1);
					iTween.PunchScale(subWindow, iTween.Hash("x", 0.12f, "y", 0.12f, "delay", 0f, "time", 0.2f));
				}
			} else {
				GSD.COGL_SCRIPT.IWindowShow("床が少しひび割れている。",true);
			}
		} else {
			GSD.COGL_SCRIPT.IWindowShow("床が少しひび割れている。",true);
		}
	}
	public void WND_CLOSE() {
		GSD.STAGE_NO_GL = 0;
		GSD.STAGE_SP_NO_GL = 0;
		Destroy(gameObject.transform.parent.gameObject);
	}
	public void HAKAI() {
		// The flag is set before ACC_SAVE so that the saved data includes it.
		PLAYER_C.PLHOLE = 1;
		PLAYER_C.ACC_SAVE();
		GSD.garasuAudio.GetComponent<ClipPlayScript>().acPlay();
		GSD.COGL_SCRIPT.IWindowShow("床を破壊しました。",true);
		GSD.COGL_SCRIPT.ANA_CHECK();
		WND_CLOSE();
	}
	public void SPECSTAGE() {
		// These values stay set until something resets them; WND_CLOSE sets both to 0.
		GSD.STAGE_NO_GL = 99;
		GSD.STAGE_SP_NO_GL = 6;
		GameObject subWindow = Instantiate(Resources.Load("KUZURETAWND"),new Vector2(Screen.width / 2,Screen.height / 2),Quaternion.identity) as GameObject;
		if (subWindow != null) {
			subWindow.name = "KUZURETAWND";
			subWindow.transform.SetParent(GSD.CANVAS_GL.transform);
			subWindow.transform.localScale = new Vector2(1,1);
			iTween.PunchScale(subWindow, iTween.Hash("x", 0.12f, "y", 0.12f, "delay", 0f, "time", 0.2f));
		}
	}
}

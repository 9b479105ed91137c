/*
 * Opens and closes a set of popup windows, each loaded from Resources, placed at screen centre,
 * renamed and parented to the shared canvas. SAVEFUNC calls RankScript.GenKick. LOADFUNC checks
 * two typed strings, stores them in GSD.AN_ID and GSD.AN_PS, and calls GenKickBack. Both then
 * destroy the open windows by name.
 */
using CodeStage.AntiCheat.ObscuredTypes;
using UnityEngine;
using UnityEngine.UI;

public class AnChangeScript : MonoBehaviour
{
	public void ANCHANGEWND() {
		// The menu opens only when GSD.STAGE_NO_GL is 0; any other value shows a message instead.
		if (GSD.STAGE_NO_GL == 0) {
			GameObject subWindow = Instantiate(Resources.Load("ANCHANGEWND"),new Vector2(Screen.width / 2,Screen.height / 2),Quaternion.identity) as GameObject;
			if (subWindow != null) {
				// The fixed name matters because SAVEFUNC and LOADFUNC destroy windows through
				// GameObject.Find with these exact names, and Instantiate would otherwise add
				// "(Clone)".
				subWindow.name = "ANCHANGEWND";
				subWindow.transform.SetParent(GSD.CANVAS_GL.transform);
				// Scale is set after SetParent, which by default keeps world scale and so can
				// change localScale under a scaled canvas.
				subWindow.transform.localScale = new Vector2(1,1);
			}
		} else {
			GSD.COGL_SCRIPT.IWindowShow("この機能は工房内でしか使えません。",true);
		}
	}
	public void AN_SAVE() {
		GameObject subWindow = Instantiate(Resources.Load("SAVEWND"),new Vector2(Screen.width / 2,Screen.height / 2),Quaternion.identity) as GameObject;
		if (subWindow != null) {
			subWindow.name = "SAVEWND";
			subWindow.transform.SetParent(GSD.CANVAS_GL.transform);
			subWindow.transform.localScale = new Vector2(1,1);
		}
	}
	public void AN_LOAD() {
		// The load window opens only when both PETSP_LABEL and PETSP_SPDH are at most 20;
		// otherwise the click does nothing and shows no message.
		if (PLAYER_C.PETSP_LABEL <= 20 && PLAYER_C.PETSP_SPDH <= 20) {
			GameObject subWindow = Instantiate(Resources.Load("LOADWND"),new Vector2(Screen.width / 2,Screen.height / 2),Quaternion.identity) as GameObject;
			if (subWindow != null) {
				subWindow.name = "LOADWND";
				subWindow.transform.SetParent(GSD.CANVAS_GL.transform);
				subWindow.transform.localScale = new Vector2(1,1);
			}
		}
	}
	/// <summary>
	/// Destroys the parent, so this button must be a direct child of the window root.
	/// </summary>
	public void MyClose() {
		Destroy(gameObject.transform.parent.gameObject);
	}
	public void SAVEFUNC() {
		// The GenKick call needs PETSP_LABEL at most 20, but both windows are destroyed either
		// way.
		if (PLAYER_C.PETSP_LABEL <= 20) {
			GSD.COGL_SCRIPT.GetComponent<RankScript>().GenKick();
		}
		Destroy(GameObject.Find("ANCHANGEWND"));
		Destroy(GameObject.Find("SAVEWND"));
	}
	public void LOADFUNC() {
		string inputtext = GameObject.Find("G_INN1/Text").GetComponent<Text>().text;
		string inputtext2 = GameObject.Find("G_INN2/Text").GetComponent<Text>().text;
		bool name1 = NameCheck(inputtext);
		bool name2 = NameCheck(inputtext2);
		// Both strings must pass NameCheck before anything is stored; on failure the windows stay
		// open for another try.
		if (name1 && name2) {
			GSD.AN_ID = inputtext;
			GSD.AN_PS = inputtext2;
			GSD.COGL_SCRIPT.GetComponent<RankScript>().GenKickBack();
			Destroy(GameObject.Find("ANCHANGEWND"));
			Destroy(GameObject.Find("LOADWND"));
		} else {
			GSD.COGL_SCRIPT.IWindowShow("文字が正しく入力されていません。",true);
		}
	}
	/// <summary>
	/// Returns false for an empty string or one containing %, comma, apostrophe, #, $, hyphen, an
	/// ASCII space or a full-width space; for example "abc1" passes and "a-b" fails.
	/// </summary>
	public bool NameCheck(string n) {
		bool rt = true;
		if (n.IndexOf("%") > -1 || n.IndexOf(",") > -1 || n.IndexOf("'") > -1 ||
			n.IndexOf("#") > -1 || n.IndexOf("$") > -1 || n.IndexOf("-") > -1 ||
			n.IndexOf(" ") > -1 || n.IndexOf("　") > -1 || n == string.Empty) {
			rt = false;
		}
		return rt;
	}
}

/*
 * Drives the compose windows; the same component sits on many buttons, each with its own TABNO,
 * SCROLLNO and EQ_SELECT_NO. COMPOSE_OPEN spawns the main window and forces tab CM_EQ0 to build
 * its list. SELECTITEM fills GSD.COMPOSE_S_NO1 or 2. CONFIRMWND_OPEN then requires at least one
 * item "1013" and both slots set to something other than -1. COMPOSE_CONFIRMOK opens MAZEMAZEWND
 * and closes the confirm window through WINDOWCLOSE.
 */
using UnityEngine;
using UnityEngine.UI;
using CodeStage.AntiCheat.ObscuredTypes;

public class ComposeScript : MonoBehaviour {

	public int TABNO,SCROLLNO,EQ_SELECT_NO;

	public void COMPOSE_OPEN()
	{

		GameObject cwnd= (GameObject)Instantiate((GameObject)Resources.Load("COMPOSEWND"),new Vector2(Screen.width/2,Screen.height/2),Quaternion.identity);
		if(cwnd != null)
		{
			cwnd.name = "COMPOSEWND";
			cwnd.transform.SetParent(GSD.CANVAS_GL.transform);
			cwnd.transform.localScale = new Vector2 (1, 1);
			iTween.PunchScale(cwnd,iTween.Hash("x",0.12f,"y",0.12f,"delay",0.0f,"time", 0.2f));
			//異界の釜の所持数の表示
			GameObject.Find("ikaiITEM_VALUE/Text").GetComponent<Text>().text = GSD.OTHERITEM_COUNT_CHECK("1013").ToString();
			//強制タブ変更
			cwnd.transform.FindChild("COMPOSEPANELGROUP/COMPOSEEQITEMPANEL/CM_EQ0").GetComponent<ComposeScript>().TABCHANGE();
		}
	}

	public void DETAILOPEN()
	{
		GameObject cwnd= (GameObject)Instantiate((GameObject)Resources.Load("COMP_DETAILWND"),new Vector2(Screen.width/2,Screen.height/2),Quaternion.identity);
		if(cwnd != null)
		{
			cwnd.name = "COMP_DETAILWND";
			cwnd.transform.SetParent(GSD.CANVAS_GL.transform);
			cwnd.transform.localScale = new Vector2 (1, 1);
			iTween.PunchScale(cwnd,iTween.Hash("x",0.12f,"y",0.12f,"delay",0.0f,"time", 0.2f));
		}
	}

	public void TABCHANGE()
	{
		GSD.kirikaeAudio.Play ();
		GSD.COGL_SCRIPT.COMP_INSTANTIATE(TABNO, 1);
	}

	public void SELECTITEM()
	{
		// The same scroll entry cannot fill both slots. An entry whose EQFLG is set is refused,
		// looked up in the list for GSD.COMP_EQ_ELEM.
		if (GSD.COMPOSE_S_NO1 == SCROLLNO || GSD.COMPOSE_S_NO2 == SCROLLNO) {
			GSD.COGL_SCRIPT.InstantText("既に装備1か2にセットされています。");
		}
		else if(GSD.E_INV_LIST_LIST_GL[GSD.COMP_EQ_ELEM][SCROLLNO].EQFLG)
		{
				GSD.COGL_SCRIPT.InstantText("装備中のものは選択できません。");
		}
		else {
			// EQ_SELECT_NO 1 fills slot 1; any other value fills slot 2.
			if(EQ_SELECT_NO==1)
			{
				GSD.COMPOSE_S_NO1 = SCROLLNO;
			}else{
				GSD.COMPOSE_S_NO2 = SCROLLNO;
			}
			GSD.EquipBtnAudio.Play ();
			GSD.COGL_SCRIPT.COMPOSE_SELECT(EQ_SELECT_NO, SCROLLNO);

		}
	}

	public void WINDOWCLOSE()
	{
		Destroy(transform.parent.gameObject);
	}

	public void CONFIRMWND_OPEN()
	{
		if (GSD.OTHERITEM_COUNT_CHECK ("1013") >= 1) {
			// If either slot is still -1, nothing opens and no message is shown.
			if (GSD.COMPOSE_S_NO1 != -1 && GSD.COMPOSE_S_NO2 != -1) {
				GameObject cwnd = (GameObject)Instantiate ((GameObject)Resources.Load ("COMPCONFIRM"), new Vector2 (Screen.width / 2, Screen.height / 2), Quaternion.identity);
				if (cwnd != null) {
					cwnd.name = "COMPCONFIRM";
					cwnd.transform.SetParent (GSD.CANVAS_GL.transform);
					cwnd.transform.localScale = new Vector2 (1, 1);
					iTween.PunchScale (cwnd, iTween.Hash ("x", 0.12f, "y", 0.12f, "delay", 0.0f, "time", 0.2f));
				}
			}
		} else {
			GSD.COGL_SCRIPT.InstantText ("異界の合成釜が足りません。");
		}
	}

	//確認へ
	public void COMPOSE_CONFIRMOK()
	{
		GameObject mwnd = (GameObject)Instantiate ((GameObject)Resources.Load ("MAZEMAZEWND"), new Vector2 (Screen.width / 2, Screen.height / 2), Quaternion.identity);
		if (mwnd != null) {
			mwnd.name = "MAZEMAZEWND";
			mwnd.transform.SetParent (GSD.CANVAS_GL.transform);
			mwnd.transform.localScale = new Vector2 (1, 1);
			iTween.PunchScale (mwnd, iTween.Hash ("x", 0.12f, "y", 0.12f, "delay", 0.0f, "time", 0.2f));
		}
		// Runs after the new window exists; it destroys this button's parent, the confirm window.
		WINDOWCLOSE ();
	}
}

/*
 * Drives the ship menu that sends the player to a special stage chosen by MENUNO. SelectBtn maps
 * the island to a special stage number, then checks gold, a once-a-day limit for island 0 or
 * god-stage access for island 8. It then either opens a HUNEWCHECKWND confirmation or shows a
 * message and resets the stage numbers to 0. CONFIRM_OK charges the gold (or records the day),
 * starts the stage through STAGE_GO_SCRIPT.SGo and closes both windows.
 */
using UnityEngine;
using UnityEngine.UI;
using CodeStage.AntiCheat.ObscuredTypes;

public class HuneScript : MonoBehaviour {
	//船に乗って行く場所 0:安息の空の島 1:嘆きの炎の島 2:暗黒の深海の島 3:崩天の妖星の島 4:天嶺の祈り花の島 5:霊夢の幻想の島 6:神庭の帰らずの島 7:蒼天の向こう側の島 8:星降る夜の島（神の領域チェック有）
	public int MENUNO;

	public void MenuOPEN()
	{
		GameObject work = Instantiate(Resources.Load("HUNEWND"), new Vector2(Screen.width / 2,Screen.height / 2), Quaternion.identity) as GameObject;
		if ( work != null )
		{
			work.name = "HUNEWND";
			work.transform.SetParent(GSD.CANVAS_GL.transform);
			work.transform.localScale = new Vector2(1,1);
			iTween.PunchScale(work,iTween.Hash("x",0.12f,"y",0.12f,"delay",0,"time",0.2f));
		}
		GSD.SelectAudio.Play();
	}

	public void SelectBtn()
	{
		GSD.ISLAND_NO = MENUNO;
		// STAGE_NO_GL holds 99 while a ship trip is being set up, and every refusal path sets it
		// back to 0.
		GSD.STAGE_NO_GL = 99;
		int okflg = 0;			//0：準備
		int chkflg = 0;				//0:NG 1:注意 2:強制キャンセル
		switch (GSD.ISLAND_NO)
		{
		case 0:
			GSD.STAGE_SP_NO_GL = 10;
			//日替わりは毎日の日付のチェックを行う感じにしておきますね。
			int hinichi = GSD.COGL.GetComponent<TimeManageScript>().Hinichi();
			PLAYER_C.PL_DLOAD();
			// Island 0 is allowed only when today's day value differs from PL_S_I. CONFIRM_OK
			// stores the day, so a second trip on the same day gets chkflg 2.
			if ( hinichi != PLAYER_C.PL_S_I)
			{
				chkflg = 1;
			}else
			{
				chkflg = 2;
			}
			break;
		case 1:
			GSD.STAGE_SP_NO_GL = 7;
			if ( PLAYER_C.PL_GOLD >= 300000000)
			{
				chkflg = 1;
			}
			break;
		case 2:
			GSD.STAGE_SP_NO_GL = 8;
			if ( PLAYER_C.PL_GOLD >= 500000000)
			{
				chkflg = 1;
			}
			break;
		case 3:
			GSD.STAGE_SP_NO_GL = 9;
			if ( PLAYER_C.PL_GOLD >= 800000000)
			{
				chkflg = 1;
			}
			break;
		case 4:
			GSD.STAGE_SP_NO_GL = 11;
			if ( PLAYER_C.PL_GOLD >= 1200000000)
			{
				chkflg = 1;
			}
			break;
		case 5:
			GSD.STAGE_SP_NO_GL = 12;
			if ( PLAYER_C.PL_GOLD >= 2500000000)
			{
				chkflg = 1;
			}
			break;
		case 6:
			GSD.STAGE_SP_NO_GL = 14;
			if ( PLAYER_C.PL_GOLD >= 5000000000)
			{
				chkflg = 1;
			}
			break;
		case 7:
			GSD.STAGE_SP_NO_GL = 15;
			if ( PLAYER_C.PL_GOLD >= 10000000000)
			{
				chkflg = 1;
			}
			break;

		case 8:
			if ( GSD.COGL_SCRIPT.GODSTAGE_OK() == true)
			{
				GSD.STAGE_SP_NO_GL = 16;
				//ゴールド足りているか否か
				if ( PLAYER_C.PL_GOLD >= 20000000000)
				{
					chkflg = 1;
				}
			}else
			{
				// okflg becomes 2 only here, which skips the gate below, so no stage name is
				// looked up.
				okflg = 2;
				GSD.COGL_SCRIPT.IWindowShow(GSD.COGL_SCRIPT.GODSTAGE_STR(),true);
			}
			break;
		}
		if ( okflg == 2)
		{
			GSD.STAGE_NO_GL = 0;
			GSD.STAGE_SP_NO_GL = 0;
		}else
		{
			//ここからゲート処理
			string work = GSD.STAGE_SP_LIST_GL[GSD.STAGE_SP_NO_GL - 1].S_NAME;
			if ( chkflg == 2)
			{
				GSD.STAGE_NO_GL = 0;
				GSD.STAGE_SP_NO_GL = 0;
				GSD.COGL_SCRIPT.IWindowShow("今日はもう素材島への便は出ていない。また時間が経ってから来てくれ。",true);
			}
			else if ( chkflg == 1)
			{
				GameObject work2 = Instantiate(Resources.Load("HUNEWCHECKWND"), new Vector2(Screen.width / 2,Screen.height / 2), Quaternion.identity) as GameObject;
				if ( work2 != null )
				{
					work2.name = "HUNEWCHECKWND";
					work2.transform.SetParent(GSD.CANVAS_GL.transform);
					work2.transform.FindChild("TextT").GetComponent<Text>().text = work + "に行くかい？";
					work2.transform.localScale = new Vector2(1,1);
					iTween.PunchScale(work2,iTween.Hash("x",0.12f,"y",0.12f,"delay",0,"time",0.2f));
				}
			}else
			{
				GSD.STAGE_NO_GL = 0;
				GSD.STAGE_SP_NO_GL = 0;
				GSD.COGL_SCRIPT.IWindowShow("おっと、ゴールドが足りてないぜ。",true);
			}
		}
	}
	public void CONFIRM_OK()
	{
		// Gold is deducted only here, after confirmation, using the same amounts SelectBtn
		// checked, so changing one needs the other changed too.
		switch (GSD.ISLAND_NO)
		{
		case 0:
			int hinichi = GSD.COGL.GetComponent<TimeManageScript>().Hinichi();
			PLAYER_C.PL_S_I = hinichi;
			PLAYER_C.PL_SML_SAVE();
			break;
		case 1:
			PLAYER_C.PL_GOLD -= 300000000;
			PLAYER_C.PL_SAVE();
			GSD.SellAudio.Play();
			break;
		case 2:
			PLAYER_C.PL_GOLD -= 500000000;
			PLAYER_C.PL_SAVE();
			GSD.SellAudio.Play();
			break;
		case 3:
			PLAYER_C.PL_GOLD -= 800000000;
			PLAYER_C.PL_SAVE();
			GSD.SellAudio.Play();
			break;
		case 4:
			PLAYER_C.PL_GOLD -= 1200000000;
			PLAYER_C.PL_SAVE();
			GSD.SellAudio.Play();
			break;
		case 5:
			PLAYER_C.PL_GOLD -= 2500000000;
			PLAYER_C.PL_SAVE();
			GSD.SellAudio.Play();
			break;
		case 6:
			PLAYER_C.PL_GOLD -= 5000000000;
			PLAYER_C.PL_SAVE();
			GSD.SellAudio.Play();
			break;
		case 7:
			PLAYER_C.PL_GOLD -= 10000000000;
			PLAYER_C.PL_SAVE();
			GSD.SellAudio.Play();
			break;
		case 8:
			PLAYER_C.PL_GOLD -= 20000000000;
			PLAYER_C.PL_SAVE();
			GSD.SellAudio.Play();
			break;
		}
		// SGo runs while the GSD stage numbers set by SelectBtn are still in place, and
		// MenuClose2, unlike MenuClose, leaves them unchanged.
		GSD.COGL.GetComponent<STAGE_GO_SCRIPT>().SGo();
		Destroy(GameObject.Find("HUNEWND"));
		MenuClose2();
	}
	public void MenuClose()
	{
		GSD.STAGE_SP_NO_GL = 0;
		GSD.STAGE_NO_GL = 0;
		GSD.CanselAudio.Play();
		// This destroys the parent object, so this component must sit on a child of the menu
		// panel.
		Destroy(this.gameObject.transform.parent.gameObject);
	}
	public void MenuClose2()
	{
		Destroy(this.gameObject.transform.parent.gameObject);
	}
}

/*
 * Handles one button on a two-tab upgrade panel. TABCHANGE switches which scroll view is visible
 * and redraws its rows. LVUP spends gold to raise a level stored in GSD.RENO_LIST_GL1 or
 * GSD.RENO_LIST_GL2 at index SCROLLNO; on tab 1 it also spends a counted stock of item "1029".
 * Each successful purchase plays the gold sound, saves the player and asks RENO_SHOW_SET to redraw
 * that row.
 */
using UnityEngine;
using UnityEngine.UI;
using CodeStage.AntiCheat.ObscuredTypes;

public class KaichikuScript : MonoBehaviour
{
	public int TABNO;
	public int SCROLLNO;
	public long VALUE;
	public int MACHINE_NO;

	public void TABCHANGE()
	{
		GSD.kirikaeAudio.Play();

		switch(TABNO){
		case 0:
			// Views are hidden by scaling them to zero rather than deactivating them, so both stay
			// findable by path for the next switch.
			GameObject.Find("RENOGROUP/RENOPANEL/ScrollView1").transform.localScale = new Vector2(1.0f, 1.0f);
			GameObject.Find("RENOGROUP/RENOPANEL/ScrollView2").transform.localScale = new Vector2(0.0f, 0.0f);
			//アイテムリスト更新
			for(int i = 0 ; i < 1 ; i++){
				GSD.COGL_SCRIPT.RENO_SHOW_SET(TABNO, SCROLLNO);
			}
			break;
		case 1:
			GameObject.Find("RENOGROUP/RENOPANEL/ScrollView1").transform.localScale = new Vector2(0.0f, 0.0f);
			GameObject.Find("RENOGROUP/RENOPANEL/ScrollView2").transform.localScale = new Vector2(1.0f, 1.0f);
			//アイテムリスト更新
			for(int i = 0 ; i < 2 ; i++){
				GSD.COGL_SCRIPT.RENO_SHOW_SET(TABNO, i);
			}
			// MACNFLG makes the explanation window appear only on the first opening of tab 1, and
			// the flag is saved at once so it persists.
			if(PLAYER_C.MACNFLG == 0){
				PLAYER_C.MACNFLG = 1;
				PLAYER_C.ACC_SAVE();
				GSD.COGL_SCRIPT.IWindowShow("機械の設置には「機械の部品」とゴールドが必要になります。機械の部品は裏ステージのモンスターから低確率でドロップします。",true);
			}
			break;
		}
	}

	public void LVUP()
	{
		iTween.PunchScale(this.gameObject, iTween.Hash("x",0.12f,"y",0.12f,"delay",0f,"time",0.2f));
		switch(TABNO){
		case 0:
			if(PLAYER_C.PL_GOLD >= (decimal)VALUE){
				// Tab 0 entries have a single level, so a purchase is allowed only while the
				// stored value is 0.
				if(GSD.RENO_LIST_GL1[SCROLLNO] == 0){
					GSD.RENO_LIST_GL1[SCROLLNO]++;
					PLAYER_C.PL_GOLD -= VALUE;
					PLAYER_C.PL_SAVE();
					GSD.GLAC_GL.GetComponent<ClipPlayScript>().acPlay();
					GSD.COGL_SCRIPT.RENO_SHOW_SET(TABNO, SCROLLNO);
				}else{
					GSD.COGL_SCRIPT.InstantText("既にレベルが最大です。");
				}
			}else{
				GSD.COGL_SCRIPT.InstantText("ゴールドが足りません。");
			}
			break;
		case 1:
			int kinzoku = 0;
			long gold = 0;

			// The table row for this entry gives the part count for the current level, and -1
			// marks that no further level exists. The gold cost scales with the next level: a base
			// of 1000 at level 2 costs 1000 × 3 = 3000.
			kinzoku = GSD.MACHINE_TABLE[(int)SCROLLNO][(int)GSD.RENO_LIST_GL2[SCROLLNO]];
			gold = GSD.MACHINE_GOLD_TABLE[(int)SCROLLNO] * (GSD.RENO_LIST_GL2[SCROLLNO] + 1);
			//部品の有無、ゴールドの有無確認
			if(kinzoku == -1){
				GSD.COGL_SCRIPT.InstantText("これ以上レベルアップ出来ません。");
			}else if(PLAYER_C.PL_GOLD >= (decimal)gold && GSD.OTHERITEM_COUNT_CHECK("1029") >= kinzoku){
				GSD.ITEM_DELETE(2,"1029",kinzoku);

				PLAYER_C.PL_GOLD -= gold;

				GSD.RENO_LIST_GL2[SCROLLNO]++;
				// A level of exactly 1 means the machine was just placed, so this notice shows
				// only on the first purchase.
				if(GSD.RENO_LIST_GL2[SCROLLNO] == 1){
					GSD.COGL_SCRIPT.IWindowShow("機械を3Fに設置しました。",true);
				}

				GSD.GLAC_GL.GetComponent<ClipPlayScript>().acPlay();

				PLAYER_C.PL_SAVE();
				GSD.COGL_SCRIPT.RENO_SHOW_SET(TABNO, (int)SCROLLNO);
			}else{
				GSD.COGL_SCRIPT.InstantText("ゴールドもしくは部品が不足しています。");
			}
			break;
		}
		// Runs after every tap on either tab, whether or not anything was bought.
		INVITEM_SAVE.INVSAVE(5);
	}
}

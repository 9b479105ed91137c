/*
 * Drives the stone-slate screens: it opens windows (manage, use-confirm, delete, create, details)
 * from Resources prefabs onto the shared canvas, and its button handlers edit the slate inventory
 * held in GSD.SLATE_INV_GL. A row tap (ITEM_TAP) stores the chosen index in GSD.SLATE_NOW_NO, and
 * the use, lock and delete handlers all act on that index, so a row must be tapped first. Creation
 * runs SL_PLUS/SL_MINUS to set material counters, CREATE_FUNC to validate them and open a confirm
 * window, then CREATE_ACT to roll the slate and consume the materials. Most changes end with
 * PLAYER_C.SLATE_SAVE.
 */
using UnityEngine;
using UnityEngine.UI;
using System;
using System.Collections.Generic;

public class SekibanScript : MonoBehaviour {
	/// <summary>
	/// Chooses which counter SL_PLUS and SL_MINUS adjust on this instance: 0 for GSD.SL_COUNTER, 1
	/// for GSD.SL_ADH_COUNTER, any other value changes nothing.
	/// </summary>
	public int SL_ELEM;				//石板の作成用
	/// <summary>
	/// Inventory index of the row this instance sits on; ITEM_TAP copies it into GSD.SLATE_NOW_NO.
	/// </summary>
	public int SCROLLNO;

	public void ITEM_USE_CONFIRM(){
		GameObject BtnClone = UnityEngine.Object.Instantiate(Resources.Load("SLATEUSEOKWND"), new Vector2(0, 0), Quaternion.identity) as GameObject;
		if(BtnClone!=null){
			BtnClone.name = "SLATEUSEOKWND";
			BtnClone.transform.SetParent(GSD.CANVAS_GL.transform);
			BtnClone.transform.localPosition = new Vector3(0, 0, 15);
			BtnClone.transform.localScale=new Vector2(1, 1);
			// Builds the title from crown A's name, crown B's name and the level, so both crown
			// values must be valid indexes into their lists.
			BtnClone.transform.FindChild("SLATENAME").GetComponent<Text>().text=GSD.CROWN_LIST_A_GL[GSD.SLATE_INV_GL[GSD.SLATE_NOW_NO].CROWN_A].CROWN_NAME+GSD.CROWN_LIST_B_GL[GSD.SLATE_INV_GL[GSD.SLATE_NOW_NO].CROWN_B].CROWN_NAME+"石板 Lv."+GSD.SLATE_INV_GL[GSD.SLATE_NOW_NO].SLATE_LV;
		}
		GSD.SelectAudio.Play();
	}
	public void ITEM_USE(){
		// The stage number is crown B plus one, so crown B 0 goes to stage 1.
		GSD.STAGE_NO_GL=(int)GSD.SLATE_INV_GL[GSD.SLATE_NOW_NO].CROWN_B+1;
		GSD.STAGE_SP_NO_GL=13;
		// The field name and every other read of the selected slate must come before
		// ITEM_DELETE_SUBFUNC, which removes that slate and shifts later entries down.
		GSD.SLATE_FIELD_NAME=GSD.CROWN_LIST_A_GL[GSD.SLATE_INV_GL[GSD.SLATE_NOW_NO].CROWN_A].CROWN_NAME+GSD.CROWN_LIST_B_GL[GSD.SLATE_INV_GL[GSD.SLATE_NOW_NO].CROWN_B].CROWN_NAME+"石板";
		GSD.STAGE_SP_LIST_GL[12].FIELD_CNT=1;
		GSD.STAGE_SP_LIST_GL[12].S_CLEAR_FLG=0;

		GSD.COGL.GetComponent<STAGE_GO_SCRIPT>().SGo();

		// The used slate is removed before saving, so the stored inventory no longer holds it.
		ITEM_DELETE_SUBFUNC();
		PLAYER_C.SLATE_SAVE();

		//使った板のデリート
		Destroy(GameObject.Find("SLATEMANAGEWND"));
		Destroy(GameObject.Find("SLATECHECKWND"));
		Destroy(GameObject.Find("SLATEUSEOKWND"));
	}
	public void ITEM_LOCK(){
		if(GSD.SLATE_INV_GL[GSD.SLATE_NOW_NO].SLATE_LOCK_FLG==1){
			GSD.COGL_SCRIPT.InstantText("石板のロックを解除しました。");
			GSD.SLATE_INV_GL[GSD.SLATE_NOW_NO].SLATE_LOCK_FLG=0;
		}else{
			GSD.COGL_SCRIPT.InstantText("石板をロックしました。");
			GSD.SLATE_INV_GL[GSD.SLATE_NOW_NO].SLATE_LOCK_FLG=1;
		}
		// Rebuilds the list, then finds the new row by the name suffix GSD.SLATE_NOW_NO and
		// re-runs its ITEM_TAP so the detail labels match the new lock state.
		GSD.COGL_SCRIPT.SLATE_CONTENT_SET(1);
		GameObject.Find("SLATEUSEGROUP/SLATEU_PANEL/ScrollView/Viewport/Content/SLATEU_ITEM"+GSD.SLATE_NOW_NO).GetComponent<SekibanScript>().ITEM_TAP();
		PLAYER_C.SLATE_SAVE();
	}




	//石板削除
	public void ITEM_DELETE_CONFIRM(){
		// Locked slates (flag 1) cannot reach the delete window; only a flag of exactly 0 opens
		// it.
		if(GSD.SLATE_INV_GL[GSD.SLATE_NOW_NO].SLATE_LOCK_FLG==0){
			GameObject BtnClone = UnityEngine.Object.Instantiate(Resources.Load("SLATEALLDELETEWND1"), new Vector2(0, 0), Quaternion.identity) as GameObject;
			if(BtnClone!=null){
				BtnClone.name = "SLATEALLDELETEWND1";
				BtnClone.transform.SetParent(GSD.CANVAS_GL.transform);
				BtnClone.transform.localPosition = new Vector3(0, 0, 15);
				BtnClone.transform.localScale=new Vector2(1, 1);
			}
			GSD.SelectAudio.Play();
		}else{
			GSD.COGL_SCRIPT.InstantText("石板がロックされています。");
		}
	}
	public void ITEM_DELETE(){
		ITEM_DELETE_SUBFUNC();


		GSD.COGL_SCRIPT.SLATE_CONTENT_SET(1);
		GSD.COGL_SCRIPT.SLATE_BTN_CAHNGE(0);

		PLAYER_C.SLATE_SAVE();

		//使った板のデリート
		GameObject.Find("SLATEUSEGROUP/SLATEU_INVGROUPS/SLATE_INV_COUNT").GetComponent<Text>().text=GSD.SLATE_INV_GL.Count+"/"+GSD.SLATE_MAX;
		// This handler sits on a button inside the confirm window, so destroying the parent closes
		// that window.
		Destroy(gameObject.transform.parent.gameObject);
	}
	/// <summary>
	/// Copies every entry except the selected one into a new list and swaps it in, so the old list
	/// object keeps its contents and later indexes drop by one; removing index 3 moves the slate at
	/// 5 to 4.
	/// </summary>
	public void ITEM_DELETE_SUBFUNC(){
		SLATE_C SL=GSD.SLATE_INV_GL[GSD.SLATE_NOW_NO];
		List<SLATE_C> deleteSLATE_INV_GL = new List<SLATE_C>();

		//余ったやつを格納する
		for (int i = 0; i < GSD.SLATE_INV_GL.Count; i++) {
			if(i!=GSD.SLATE_NOW_NO){
				deleteSLATE_INV_GL.Add(GSD.SLATE_INV_GL[i]);
			}
		}
		GSD.SLATE_INV_GL=deleteSLATE_INV_GL;
	}
	public void ITEM_ALL_DELETE_CONFIRM(){
		GameObject BtnClone = UnityEngine.Object.Instantiate(Resources.Load("SLATEALLDELETEWND2"), new Vector2(0, 0), Quaternion.identity) as GameObject;
		if(BtnClone!=null){
			BtnClone.name = "SLATEALLDELETEWND2";
			BtnClone.transform.SetParent(GSD.CANVAS_GL.transform);
			BtnClone.transform.localPosition = new Vector3(0, 0, 15);
			BtnClone.transform.localScale=new Vector2(1, 1);
		}
		GSD.SelectAudio.Play();
	}
	public void ITEM_ALL_DELETEFUNC(){
		GSD.COGL_SCRIPT.SLATE_ALL_DELETE();
		GSD.COGL_SCRIPT.SLATE_CONTENT_SET(0);
		GSD.COGL_SCRIPT.SLATE_BTN_CAHNGE(0);
		GameObject.Find("SLATEUSEGROUP/SLATEU_INVGROUPS/SLATE_INV_COUNT").GetComponent<Text>().text=GSD.SLATE_INV_GL.Count+"/"+GSD.SLATE_MAX;
		Destroy(gameObject.transform.parent.gameObject);
	}







	//石板並び替え
	public void SLATE_SORT(){
		// Each press flips the order: flag 0 sorts by rate from high to low and sets 1, flag 1
		// sorts from low to high and sets 0.
		if(PLAYER_C.SLATEFLG==0){
			GSD.SLATE_INV_GL.Sort((SLATE_C a,SLATE_C b) => { return ((int)b.SLATE_RATE - (int)a.SLATE_RATE);}); //石板のレートで並び替え
			PLAYER_C.SLATEFLG=1;
		}else{
			GSD.SLATE_INV_GL.Sort((SLATE_C a,SLATE_C b) => { return ((int)a.SLATE_RATE - (int)b.SLATE_RATE);}); //石板のレートで並び替え
			PLAYER_C.SLATEFLG=0;
		}

		// Sorting changes every index, so the rows are rebuilt and their SCROLLNO values
		// refreshed.
		GSD.COGL_SCRIPT.SLATE_CONTENT_SET(0);
		PLAYER_C.SLATE_SAVE();
	}





	public void ITEM_TAP(){
		GSD.SLATE_NOW_NO=SCROLLNO;
		SLATE_C SL=GSD.SLATE_INV_GL[SCROLLNO];

		// Crown A picks the name prefix; crown B picks the second name and the icon.
		int A_num=GSD.SLATE_INV_GL[GSD.SLATE_NOW_NO].CROWN_A;
		int B_num=GSD.SLATE_INV_GL[GSD.SLATE_NOW_NO].CROWN_B;
		
		GameObject.Find("SLATEU_ITEMN").GetComponent<Text>().text=GSD.CROWN_LIST_A_GL[A_num].CROWN_NAME+GSD.CROWN_LIST_B_GL[B_num].CROWN_NAME+"石板 "+"Lv."+SL.SLATE_LV;
		GameObject.Find("ITEM_SLATEUICON").GetComponent<Image>().sprite=GSD.SLATE_ICONLIST_GL[B_num].sprite;
		GameObject.Find("SLATEU_RATE").GetComponent<Text>().text=SL.SLATE_RATE+"";
		GameObject.Find("SLATEU_ITEMCOUNT").GetComponent<Text>().text=SL.SLATE_REM+" 個";
		// Level, rate and remaining count are copied into GSD for other handlers to read without
		// the index.
		GSD.SLATE_LV_GL=SL.SLATE_LV;

		GSD.SLATE_RATE_BUFF=SL.SLATE_RATE;
		GSD.SLATE_REM_GL=SL.SLATE_REM;
		// The button state gets 1 once a slate is selected; the open and delete paths pass 0.
		GSD.COGL_SCRIPT.SLATE_BTN_CAHNGE(1);

	}
	public void SEKIBAN_WNDOPEN(){		//石板をスロットにセットする
		if(PLAYER_C.PL_GOLD>=-700000000){
			GameObject BtnClone = UnityEngine.Object.Instantiate(Resources.Load("SLATECHECKWND"), new Vector2(0, 0), Quaternion.identity) as GameObject;
			if(BtnClone!=null){
				BtnClone.name = "SLATECHECKWND";
				BtnClone.transform.SetParent(GSD.CANVAS_GL.transform);
				BtnClone.transform.localPosition = new Vector3(0, 0, 15);
				BtnClone.transform.localScale=new Vector2(1, 1);
			}
			GSD.SelectAudio.Play();
		}else{
			GSD.COGL_SCRIPT.IWindowShow("石板のかけらを持っていると特殊なダンジョンに行けるんだ。ただもうちょっと強くなってからじゃないとダメだな。",true);
		}
	}
	public void SEKIBAN_DETAIL_OPEN(){
		GameObject BtnClone = UnityEngine.Object.Instantiate(Resources.Load("SEKIBANDETAILS"), new Vector2(0, 0), Quaternion.identity) as GameObject;
		if(BtnClone!=null){
			BtnClone.name = "SEKIBANDETAILS";
			BtnClone.transform.SetParent(GSD.CANVAS_GL.transform);
			BtnClone.transform.localPosition = new Vector3(0, 0, 15);
			BtnClone.transform.localScale=new Vector2(1, 1);
			iTween.PunchScale(BtnClone,iTween.Hash("x",0.22f,"y",0.22f,"delay",0.1f,"time",0.3f));
			GSD.SelectAudio.Play();
		}
	}
	public void SLATE_CREATE_WNDOPEN(){		//石板作成
		GameObject BtnClone = UnityEngine.Object.Instantiate(Resources.Load("SLATECREATEWND"), new Vector2(0, 0), Quaternion.identity) as GameObject;
		if(BtnClone!=null){
			BtnClone.name = "SLATECREATEWND";
			BtnClone.transform.SetParent(GSD.CANVAS_GL.transform);
			BtnClone.transform.localPosition = new Vector3(0, 0, 15);
			BtnClone.transform.localScale=new Vector2(1, 1);
			iTween.PunchScale(BtnClone,iTween.Hash("x",0.22f,"y",0.22f,"delay",0.1f,"time",0.3f));
			GSD.SelectAudio.Play();

			LABELSET();
			GSD.COGL_SCRIPT.SLATE_CREATE_SHOWSET();
		}
	}
	/// <summary>
	/// Resets the selection to index 0 and the level to 0 so no stale choice carries into the new
	/// window.
	/// </summary>
	public void SLATE_USE_WNDOPEN(){		//石板使用
		GSD.SelectAudio.Play();
		GameObject BtnClone = UnityEngine.Object.Instantiate(Resources.Load("SLATEMANAGEWND"), new Vector2(0, 0), Quaternion.identity) as GameObject;
		if(BtnClone!=null){
			BtnClone.name = "SLATEMANAGEWND";
			BtnClone.transform.SetParent(GSD.CANVAS_GL.transform);
			BtnClone.transform.localPosition = new Vector3(0, 0, 15);
			BtnClone.transform.localScale=new Vector2(1, 1);
			iTween.PunchScale(BtnClone,iTween.Hash("x",0.20f,"y",0.20f,"delay",0.1f,"time",0.25f));

			GSD.SLATE_NOW_NO=0;
			GSD.SLATE_LV_GL=0;
			GSD.COGL_SCRIPT.SLATE_BTN_CAHNGE(0);
			GSD.COGL_SCRIPT.SLATE_CONTENT_SET(0);
			// GameObject.Find only returns active objects, so this runs after the window is
			// instantiated; the label reads count/max, for example 4/20.
			GameObject.Find("SLATEUSEGROUP/SLATEU_INVGROUPS/SLATE_INV_COUNT").GetComponent<Text>().text=GSD.SLATE_INV_GL.Count+"/"+GSD.SLATE_MAX;
		}
	}
	public void WCLOSE(){
		GSD.CanselAudio.Play();
		Destroy(gameObject.transform.parent.gameObject);
	}
	public void SL_PLUS(){
		switch (SL_ELEM) {
		case 0:
			// The adder goes up in steps of 10 while below GSD.SL_MAX and only when item "1033"
			// covers the new total; with 20 set and 25 owned, 30 would be needed, so the request
			// is refused.
			if(GSD.SL_COUNTER<GSD.SL_MAX){
				if(GSD.OTHERITEM_COUNT_CHECK("1033")>=GSD.SL_COUNTER+10){
					GSD.SL_COUNTER+=10;
				}else{
					GSD.COGL_SCRIPT.InstantText("石板のかけらが不足しています。");
				}
			}else{
				GSD.COGL_SCRIPT.InstantText("これ以上セットできません。");
			}
			break;
		case 1:
			// The adder goes up in steps of 1 to a cap of 10, again only when item "1036" covers
			// the new total.
			if(GSD.SL_ADH_COUNTER<10){
				if(GSD.OTHERITEM_COUNT_CHECK("1036")>=GSD.SL_ADH_COUNTER+1){
					GSD.SL_ADH_COUNTER=GSD.SL_ADH_COUNTER+1;
				}else{
					GSD.COGL_SCRIPT.InstantText("接着剤が不足しています。");
				}
			}else{
				GSD.COGL_SCRIPT.InstantText("これ以上セットできません。");
			}
			break;
		default:break;
		}
		// Labels refresh after every press, including refused ones.
		LABELSET();
	}
	public void SL_MINUS(){
		switch (SL_ELEM) {
		case 0:
			// Steps down by 10 only when at least 10 are set, so the counter never goes negative.
			if(GSD.SL_COUNTER>=10){
				GSD.SL_COUNTER=GSD.SL_COUNTER-10;
			}
			break;
		case 1:
			if(GSD.SL_ADH_COUNTER>0){
				GSD.SL_ADH_COUNTER=GSD.SL_ADH_COUNTER-1;
			}
			break;
		default:break;
		}
		LABELSET();
	}
	public void LABELSET(){
		GameObject.Find("SLVALUE").GetComponent<Text>().text=GSD.SL_COUNTER+"";
		GameObject.Find("ADHVALUE").GetComponent<Text>().text=GSD.SL_ADH_COUNTER+"";
	}
	public void CREATE_FUNC(){ //本作成ウィンドウ
		// The first branch rejects any counter above the owned stock, the second any counter at
		// zero, the third a full inventory.
		if(GSD.OTHERITEM_COUNT_CHECK("1033")<GSD.SL_COUNTER||GSD.OTHERITEM_COUNT_CHECK("1036")<GSD.SL_ADH_COUNTER){
			GSD.COGL_SCRIPT.IWindowShow("石板のかけらか接着剤が不足しています。",true);
		}else if(GSD.SL_COUNTER==0||GSD.SL_ADH_COUNTER==0){
			GSD.COGL_SCRIPT.IWindowShow("石板のかけらか接着剤が不足しています。",true);
		}else if(GSD.SLATE_MAX>GSD.SLATE_INV_GL.Count){
			GameObject BtnClone = UnityEngine.Object.Instantiate(Resources.Load("SLCREATECONFIRM"), new Vector2(0, 0), Quaternion.identity) as GameObject;
			if(BtnClone!=null){
				BtnClone.name = "SLCREATECONFIRM";
				BtnClone.transform.SetParent(GSD.CANVAS_GL.transform);
				BtnClone.transform.localPosition = new Vector3(0, 0, 15);
				BtnClone.transform.localScale=new Vector2(1, 1);
				iTween.PunchScale(BtnClone,iTween.Hash("x",0.22f,"y",0.22f,"delay",0.1f,"time",0.3f));
				GSD.SelectAudio.Play();
				BtnClone.transform.FindChild("label1").GetComponent<Text>().text="石板のかけら "+GSD.SL_COUNTER+" 個";
				BtnClone.transform.FindChild("label2").GetComponent<Text>().text="石板接着剤 "+GSD.SL_ADH_COUNTER+" 個";
			}
		}else{
			GSD.COGL_SCRIPT.IWindowShow("これ以上石板を持つことはできません。",true);
		}
	}
	public void CREATE_ACT(){
		// Owned counts are checked again here because stock can change while the confirm window is
		// open.
		if(GSD.OTHERITEM_COUNT_CHECK("1033")<GSD.SL_COUNTER||GSD.OTHERITEM_COUNT_CHECK("1036")<GSD.SL_ADH_COUNTER){
			GSD.COGL_SCRIPT.IWindowShow("石板のかけらか接着剤が不足しています。",true);
		}else{
			// Level tier is the fragment count over 10, so 30 gives 3; with integer Random.Range
			// the upper bound is excluded.
			int LV=GSD.SL_COUNTER/10;
			int rareMin=0;
			int rareMax=0;
			if(LV<=2){
				// Tiers 0 to 2 roll each crown from 0 to the tier plus one; tier 2 gives 0 to 3.
				rareMin=UnityEngine.Random.Range(0,LV+2);
				rareMax=UnityEngine.Random.Range(0,LV+2);
			}else{
				// Higher tiers roll from a third of the tier up to the tier minus one; tier 3
				// gives 1 or 2.
				rareMin=UnityEngine.Random.Range(LV/3,LV);
				rareMax=UnityEngine.Random.Range(LV/3,LV);
			}

			//アイテム数
			int COUNT=1;
			// The reward item count is drawn from 2 up to the adhesive count.
			COUNT=UnityEngine.Random.Range(2,GSD.SL_ADH_COUNTER+1);
			//Lv
			int SLATE_LV=0;
			// A crown product of zero is raised to 1 so the level range does not collapse to zero.
			int SLA_Lv=rareMin * rareMax;
			if(SLA_Lv==0){
				SLA_Lv=1;
			}
			// Example: crowns 2 and 3 give 6; with 2 adhesive, 6*20*2 is 240, so the level falls
			// in 60 to 479.
			int DAK=SLA_Lv * 20 *GSD.SL_ADH_COUNTER;
			SLATE_LV=UnityEngine.Random.Range(DAK/4,DAK*2);
			//レート
			int SLATE_RATE=0;
			// Example: crowns 2 and 3 give 3*(4+1)=15, so the rate is drawn from 7 to 37; the
			// clamp keeps it at least 1.
			int temp=(rareMin+1) * (Mathf.FloorToInt(rareMax*1.5f)+1);
			SLATE_RATE=UnityEngine.Random.Range(temp/2,Mathf.FloorToInt(temp*2.5f)+1);
			if(SLATE_RATE<1){
				SLATE_RATE=1;
			}

			// The slate is added before the materials are removed, and the result window reads the
			// same rolled values.
			GSD.SLATE_INV_ADD(rareMin,rareMax, COUNT, SLATE_LV, SLATE_RATE, 0, 0);

			GSD.ITEM_DELETE(2,"1033",GSD.SL_COUNTER);
			GSD.ITEM_DELETE(2,"1036",GSD.SL_ADH_COUNTER);


			GSD.SellAudio.Play();
			//結果の表示
			GameObject ResWnd = UnityEngine.Object.Instantiate(Resources.Load("SLATE_RESULT"), new Vector2(0, 0), Quaternion.identity) as GameObject;
			if(ResWnd!=null){
				ResWnd.name = "SLATE_RESULT";
				ResWnd.transform.SetParent(GSD.CANVAS_GL.transform);
				ResWnd.transform.localPosition = new Vector3(0, 0, 15); 
				ResWnd.transform.localScale=new Vector2(1, 1);

				ResWnd.transform.FindChild("SLT_itemname").GetComponent<Text>().text=GSD.CROWN_LIST_A_GL[rareMin].CROWN_NAME+GSD.CROWN_LIST_B_GL[rareMax].CROWN_NAME+"石板"+" Lv."+SLATE_LV;
				ResWnd.transform.FindChild("SLT_img").GetComponent<Image>().sprite=GSD.SLATE_ICONLIST_GL[rareMax].sprite;
				ResWnd.transform.FindChild("SLT_rate").GetComponent<Text>().text="石板レート："+SLATE_RATE;
				ResWnd.transform.FindChild("SLT_itemc").GetComponent<Text>().text="報酬アイテム数："+COUNT+"個";
			}

			GameObject.Find("EqGetClip").GetComponent<ClipPlayScript>().acPlay();
			// Refreshes the create window to the new stock, then closes the confirm window.
			GSD.COGL_SCRIPT.SLATE_CREATE_SHOWSET();
			Destroy(GameObject.Find("SLCREATECONFIRM"));
		}
	}
}

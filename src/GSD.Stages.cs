/*
 * Part of the shared static GSD class: these methods reset the field view after battle, build the
 * mob and drop lists for the current stage, open stage covers, show or hide UI parts, and compute
 * base and derived player stats. Most showing and hiding is done by setting localScale to 1 or 0
 * rather than deactivating objects. STAGE_NO_GL and STAGE_SP_NO_GL are shared inputs: MOBLIST_SET,
 * DROPLIST_SET and STAGE_SPRITE_SET read them at call time, and STAGE_OFF sets both to 0. Status
 * values combine BSLIST_GL base stats with the ADD_EQ_C and TEMP_ADD_S_C bonuses.
 */
using UnityEngine;
using System.Collections.Generic;
using CodeStage.AntiCheat.ObscuredTypes;

public static partial class GSD
{

	//バトルシーンでないときの処理
	public static void STAGE_OFF()
		{

		FIELDBASE_GL.SetActive (true);
		FIELDBTN_GL.SetActive (true);
		PLAYER_OBJ.SetActive (true);
		STAGE_OBJECTS.SetActive (false);
			STAGEBTN_GL.transform.localScale = new Vector2 ( 1 , 1 );
			TOWNBTN_GL.transform.localScale = new Vector2 ( 0 , 0 );
			FIELD_GUI.SetActive (false);
			if (mainaudio != null) {
				mainaudio.Play ();

			}
			if (FieldAudio!= null) {
				FieldAudio.Stop ();
				
			}
			if (OihagiAudio!= null) {
				OihagiAudio.Stop ();
				
			}
			if (AR11Audio!= null) {
				AR11Audio.Stop ();
				
			}
			if (AR12Audio!= null) {
				AR12Audio.Stop ();
				
			}

		// With both numbers at 0, a later MOBLIST_SET picks mobs whose MOB_AREA is 0, and
		// DROPLIST_SET reaches the switch with special number 0, which has no case, so the drop
		// list stays empty.
		STAGE_NO_GL = 0;
		STAGE_SP_NO_GL = 0;

		STAGE_FLG_GL = 0;
		ASSLTBUFF = 0;
		M_POPFLG = false;
		MAPFLG = 1;
		}


	/// <summary>
	/// Stage number 99 marks a special stage: mobs are then matched by MOB_AREA_SP against
	/// STAGE_SP_NO_GL; for any other stage they are matched by MOB_AREA against STAGE_NO_GL. For
	/// example, stage 3 collects every mob whose MOB_AREA is 3. MOBDIC is read by int index from 0
	/// to Count-1.
	/// </summary>
	public static void MOBLIST_SET()
		{
		int no =0;
			if ((int)STAGE_NO_GL != 99) {
			no = 0;
				
			} else {
			no =1;	
				
			}
		// A new list is made on each call, so mobs from the previous stage never carry over.
		MOBC_LIST_GL = new System.Collections.Generic.List<MOB_C>();
		for (int i = 0; i < MOBDIC.Count; i++) {
			//STAGE_NO_GLの値でOKかどうかを判定していく
			if (no == 0) {
			if (MOBDIC[i].MOB_AREA == (int)STAGE_NO_GL) {
				MOBC_LIST_GL.Add(MOBDIC[i]);	
					
				}
			} else {
				
			if (MOBDIC[i].MOB_AREA_SP == (int)STAGE_SP_NO_GL) {
				MOBC_LIST_GL.Add(MOBDIC[i]);	
					
				}
				
			}
			}


		}


/// <summary>
/// For normal stages (not 0 and not 99), every item with ITEM_ELEM 1 and ITEM_DR_AREA up to the
/// stage number is added, so higher stages also drop all lower-area items. For example, stage 5
/// takes items with drop area 5 or less.
/// </summary>
public static void DROPLIST_SET()
{

		DITEM_LIST_GL = new System.Collections.Generic.List<ITEM_C>();
		if ((int)STAGE_NO_GL != 99 && (int)STAGE_NO_GL != 0) {
				
			foreach (ITEM_C h in ITEMDIC.Values) {
				if(h.ITEM_DR_AREA <= (int)STAGE_NO_GL  && h.ITEM_ELEM == 1) {
			DITEM_LIST_GL.Add (h);
				}
			}

		} else {


			// Stage 0 or 99 uses the special number instead. The caps are: 2→10, 3→20, 4→27, 5→30,
			// 6→40, 7 to 9→50, 10→40, 11→60, 12→70, 14→75, 15→80, 16→85. Number 13 and any
			// unlisted number leave the list empty.
			switch ((int)STAGE_SP_NO_GL) {
			case 1:

				// Only this one item drops here; the dictionary indexer throws
				// KeyNotFoundException if the key is absent.
				DITEM_LIST_GL.Add (ITEMDIC["0050"]);

				break;
			case 2:

				foreach (ITEM_C h in ITEMDIC.Values) {
					if(h.ITEM_DR_AREA <= 10  && h.ITEM_ELEM == 1) {
						DITEM_LIST_GL.Add (h);
					}
				}

				break;
			case 3:

				foreach (ITEM_C h in ITEMDIC.Values) {
					if(h.ITEM_DR_AREA <= 20 && h.ITEM_ELEM == 1) {
						DITEM_LIST_GL.Add (h);
					}
				}

				break;
			case 4:

				foreach (ITEM_C h in ITEMDIC.Values) {
					if(h.ITEM_DR_AREA <= 27  && h.ITEM_ELEM == 1) {
						DITEM_LIST_GL.Add (h);
					}
				}


				break;
			case 5:

				foreach (ITEM_C h in ITEMDIC.Values) {
					if(h.ITEM_DR_AREA <= 30  && h.ITEM_ELEM == 1) {
						DITEM_LIST_GL.Add (h);
					}
				}



				break;
			case 6:

				foreach (ITEM_C h in ITEMDIC.Values) {
					if(h.ITEM_DR_AREA <= 40 && h.ITEM_ELEM == 1) {
						DITEM_LIST_GL.Add (h);
					}
				}

				break;
			case 7:

				foreach (ITEM_C h in ITEMDIC.Values) {
					if(h.ITEM_DR_AREA <= 50 && h.ITEM_ELEM == 1) {
						DITEM_LIST_GL.Add (h);
					}
				}

				break;
			case 8:

				foreach (ITEM_C h in ITEMDIC.Values) {
					if(h.ITEM_DR_AREA <= 50 && h.ITEM_ELEM == 1) {
						DITEM_LIST_GL.Add (h);
					}
				}

				break;
			case 9:

				foreach (ITEM_C h in ITEMDIC.Values) {
					if(h.ITEM_DR_AREA <= 50 && h.ITEM_ELEM == 1) {
						DITEM_LIST_GL.Add (h);
					}
				}

				break;
			case 10:

				foreach (ITEM_C h in ITEMDIC.Values) {
					if(h.ITEM_DR_AREA <= 40 && h.ITEM_ELEM == 1) {
						DITEM_LIST_GL.Add (h);
					}
				}



				break;


			case 11:

				foreach (ITEM_C h in ITEMDIC.Values) {
					if(h.ITEM_DR_AREA <= 60 && h.ITEM_ELEM == 1) {
						DITEM_LIST_GL.Add (h);
					}
				}


				break;

			case 12:

				foreach (ITEM_C h in ITEMDIC.Values) {
					if(h.ITEM_DR_AREA <= 70 && h.ITEM_ELEM == 1) {
						DITEM_LIST_GL.Add (h);
					}
				}



				break;

			case 14:

				foreach (ITEM_C h in ITEMDIC.Values) {
					if(h.ITEM_DR_AREA <= 75 && h.ITEM_ELEM == 1) {
						DITEM_LIST_GL.Add (h);
					}
				}

				break;
			case 15:

				foreach (ITEM_C h in ITEMDIC.Values) {
					if(h.ITEM_DR_AREA <= 80 && h.ITEM_ELEM == 1) {
						DITEM_LIST_GL.Add (h);
					}
				}


				break;

			case 16:

				foreach (ITEM_C h in ITEMDIC.Values) {
					if(h.ITEM_DR_AREA <= 85 && h.ITEM_ELEM == 1) {
						DITEM_LIST_GL.Add (h);
					}
				}

				break;
				
			}
			

		}

}



	/// <summary>
	/// Passes both stage numbers to COGL_SCRIPT, and only after that call returns is the loading
	/// flag cleared.
	/// </summary>
	public static void STAGE_SPRITE_SET()
	{

 COGL_SCRIPT.StageSpriteSet ((int)STAGE_NO_GL,(int)STAGE_SP_NO_GL);
		STAGE_C_LOADINGFLG_GL = false; //ローディング終了

	}

	/// <summary>
	/// First covers stage slots 2 through Count and special slots 1 through STAGE_SP_COUNTER, then
	/// uncovers slots by clear flags. The cover arrays are used from index 1, so they need at least
	/// Count+1 and STAGE_SP_COUNTER+1 entries.
	/// </summary>
	public static void STAGE_HUTA_SETF()
	{
		for (int i = 1; i < STAGE_LIST_GL.Count; i++)
		{
			STAGE_HUTA_OBJ [i+1].localScale = new Vector2(1,1) ;
		}

		for (int i = 0; i < STAGE_SP_COUNTER; i++)
		{
			STAGE_SP_HUTA_OBJ [i+1].localScale = new Vector2(1,1) ;
		}

		// STAGE_REV_FLG chooses whether the normal or the reversed list supplies the clear flags;
		// both drive the same cover objects. A cleared stage i opens covers i+1 and i+2, the stage
		// itself and the next one. For example, with 3 stages and stage 0 cleared, covers 1 and 2
		// open. The loop ends at Count-2, so i+2 never passes Count.
		if (STAGE_REV_FLG == 0) {
			for (int i = 0; i < STAGE_LIST_GL.Count-1; i++)
			{

				if (STAGE_LIST_GL [i].S_CLEAR_FLG == 1) {
					STAGE_HUTA_OBJ [i+1].localScale = new Vector2(0,0) ;
					STAGE_HUTA_OBJ [i+2].localScale = new Vector2(0,0) ;

				}
			}

		}else{
			for (int i = 0; i < STAGE_LIST_R_GL.Count-1; i++)
			{

				if (STAGE_LIST_R_GL [i].S_CLEAR_FLG == 1) {
					STAGE_HUTA_OBJ [i+1].localScale = new Vector2(0,0) ;
					STAGE_HUTA_OBJ [i+2].localScale = new Vector2(0,0) ;

				}
			}

		}

		// Opened after the loops, so the first stage is never left covered, whatever the clear
		// flags say.
		STAGE_HUTA_OBJ [1].localScale = new Vector2(0,0) ;


		// Special covers 1 to 4 are set here by level thresholds, overriding the earlier loop for
		// those four slots.
		if (PLAYER_C.PL_LV >= SEDAILV) {
			STAGE_SP_HUTA_OBJ[1].localScale = new Vector2(0,0) ;
		} else {
			STAGE_SP_HUTA_OBJ[1].localScale = new Vector2(1,1) ;
		}
		if (PLAYER_C.PL_LV >= SP1LV)
		{
			STAGE_SP_HUTA_OBJ[2].localScale = new Vector2(0,0) ;
		}else{
			STAGE_SP_HUTA_OBJ[2].localScale = new Vector2(1,1) ;
		}

		if (PLAYER_C.PL_LV >= SP2LV)
		{
			STAGE_SP_HUTA_OBJ[3].localScale = new Vector2(0,0) ;
		}else{
			STAGE_SP_HUTA_OBJ[3].localScale = new Vector2(1,1) ;
		}

		if (PLAYER_C.PL_LV >= SP3LV)
		{
			STAGE_SP_HUTA_OBJ[4].localScale = new Vector2(0,0) ;
		}else{
			STAGE_SP_HUTA_OBJ[4].localScale = new Vector2(1,1) ;
		}

		

	}

	public static void GuardON()
	{
		// GameObject.Find runs on each call and returns null when no active object has this name.
		GameObject.Find ("AllGuardWindow").transform.localScale = new Vector2 (1,1);
	}

	public static void GuardOFF()
	{
		GameObject.Find ("AllGuardWindow").transform.localScale = new Vector2 (0,0);
	}

	public static float POPS_GET()
	{

		// Converts MOBPOPUP to float.
		return (float)GSD.MOBPOPUP;



	}

	public static void GAGE_SHOW(int o)
	{
		// The HP gauge shows only when STAGE_FLG_GL is 1 and o is 1; any other pair hides it.
		if (STAGE_FLG_GL == 1 && o == 1)
		{
		

			MOBHP_VAR_GROUP_TR.localScale = new Vector2(1,1);
		}
		else{

			MOBHP_VAR_GROUP_TR.localScale = new Vector2(0,0);
		}

		
	}

	public static void ALLWNDCLOSE()
	{
	GSD.STRONGWND1.SetActive(false);
	GSD.TRADEWND1.SetActive(false);
	GSD.TRADEWND2.SetActive(false);
	GSD.SYNWND.SetActive(false);

	}

	public static int AssalutCount(int lv)
	{
		// Integer division: levels 0–7 give 2, level 8 gives 3, level 20 gives 4.
		int counter = lv / 8 + 2;
		return counter;


	}
	
	public static void LvLabelSet()
	{

		GameObject.Find ("PlayerName").GetComponent<UnityEngine.UI.Text>().text =  PLAYER_C.PL_NAME + "　 < Lv." + PLAYER_C.PL_LV.ToString() + " >";
		// "N0" adds group separators with no decimals, e.g. 12345 becomes "12,345" under an
		// English culture.
		GameObject.Find ("GoldValue").GetComponent<UnityEngine.UI.Text>().text = PLAYER_C.PL_GOLD.ToString("N0");

		// The color is only set when gold is above 0; at 0 the label keeps whatever color it
		// already had.
		if (PLAYER_C.PL_GOLD > 0)
		{
			GameObject.Find ("GoldValue").GetComponent<UnityEngine.UI.Text>().color = ColorGet ("#006722FF");
		}
	

	}

	public static void BASE_STATUS_SET()
	{



		// PL_RC is clamped at 5000 from above only. For example, 300 gives HP 1600, TP 1220, ATK
		// 310, CRITICAL 160 and ADD_DMG 100.
		int tempvalue = (int)PLAYER_C.PL_RC;
		if (tempvalue >= 5000) {
			tempvalue = 5000;
		}
			//BASE値の基礎設定
			GSD.BASE_HP =	400 +  (4 * tempvalue);
			GSD.BASE_TP =	20 +  (4 * tempvalue);
			GSD.BASE_ATK =  10   + tempvalue;
			GSD.BASE_DEF =  10   + tempvalue;
			GSD.BASE_HIT =  10      + tempvalue;
			GSD.BASE_AVOID = 10     + tempvalue;
			GSD.BASE_CRITICAL = 10   + tempvalue / 2;
			GSD.BASE_STAN = 10      + tempvalue / 2;

		
		
		GSD.BASE_ADD_DMG = tempvalue / 3 ;
		GSD.BASE_ADD_DEF = tempvalue / 3;
		GSD.BASE_ADD_ATKCOUNT = 0;
		GSD.BASE_ADD_CRITICALDMG = tempvalue;
		GSD.BASE_ADD_POTION = tempvalue;
		int tempvalue2 = tempvalue / 3 ;
		// The cap of 100 is reached at tempvalue 300, so BASE_EXP never exceeds 200.
		if (tempvalue2 >= 100) {
			tempvalue2 = 100;
		}
		GSD.BASE_EXP = 100 + tempvalue2;
		GSD.BASE_ADD_HPAUTO = tempvalue / 2;
		GSD.BASE_ADD_TPAUTO = tempvalue / 2;



	}

	public static void EQIconOFF()
	{

		// The equipped item icon is hidden only when an id is set; the lock image is hidden either
		// way.
		if (GSD.ITEMID_GL != string.Empty && GSD.ITEMID_GL != null) {
			GameObject.Find ("IC" + GSD.ITEMID_GL).transform.localScale = new Vector2 (0,0);


		}
		GSD.LOCK_IMG.localScale = new Vector2 (0,0);
	}

	public static void STONE_SHOW_OFF()
	{
		float sc = 0;
		GameObject.Find ("GUROSUTO").transform.localScale = new Vector2 (sc,sc);
		GameObject.Find ("FABSTO").transform.localScale = new Vector2 (sc,sc);
		GameObject.Find ("REBSTO").transform.localScale = new Vector2 (sc,sc);
		GameObject.Find ("MATSTO").transform.localScale = new Vector2 (sc,sc);
		GameObject.Find ("MIRSTO").transform.localScale = new Vector2 (sc,sc);
	}

	/// <summary>
	/// Shows only the stone at index 0 to 4; other numbers change nothing. After STONE_SHOW_OFF,
	/// this leaves exactly one stone visible.
	/// </summary>
	public static void STONE_SHOW_SCALE(int no)
	{
		float sc = 1;
		switch (no) {
		case 0:
			GameObject.Find ("GUROSUTO").transform.localScale = new Vector2 (sc,sc);
			break;
		case 1:
			GameObject.Find ("FABSTO").transform.localScale = new Vector2 (sc,sc);
			
			break;
		case 2:
			GameObject.Find ("REBSTO").transform.localScale = new Vector2 (sc,sc);
			
			break;
		case 3:
			GameObject.Find ("MATSTO").transform.localScale = new Vector2 (sc,sc);
			
			break;
		case 4:
			GameObject.Find ("MIRSTO").transform.localScale = new Vector2 (sc,sc);
			
			break;


		}


	}


	/// <summary>
	/// Each stat adds the base VALUE, ADDETCVALUE, the equipment bonus, the temporary bonus and a
	/// level bonus of (level / 5) × equipment ratio. BSLIST_GL slots are 0 STR, 1 INT, 2 VIT, 3
	/// DEX, 4 LUK. For example, level 23 with ratio 2 gives 23/5 = 4, × 2 = 8.
	/// </summary>
	public static int RETURN_STATUS(string sName)
	{
	

		int sValue = 0;

		//最終レベルを取得
		int f_lv = PLAYER_C.PL_LV;

		//ステータスに掛かるレベル補正値
		int ratio_value = 0;

		switch (sName) {
		case "HP":
				ratio_value = f_lv / 5 * ADD_EQ_C.ADD_VIT_RATIO;
				// HP uses the VIT total × 8; a VIT total of 20 gives 160, and DEF gives 40 from
				// the same total.
				sValue = (BSLIST_GL[2].VALUE + BSLIST_GL[2].ADDETCVALUE +  ADD_EQ_C.ADD_VIT + TEMP_ADD_S_C.ADD_VIT + ratio_value) * 8;
				break;
		case "TP":
				ratio_value = f_lv / 5 * ADD_EQ_C.ADD_INT_RATIO;
				sValue = (BSLIST_GL[1].VALUE + BSLIST_GL[1].ADDETCVALUE +  ADD_EQ_C.ADD_INT + TEMP_ADD_S_C.ADD_INT + ratio_value) * 5;// TP5ずつ
				break;
		case "ATK":
				ratio_value = f_lv / 5 * ADD_EQ_C.ADD_STR_RATIO;
				sValue =   (BSLIST_GL[0].VALUE + BSLIST_GL[0].ADDETCVALUE + ADD_EQ_C.ADD_STR + TEMP_ADD_S_C.ADD_STR + ratio_value) * 3 ;//ATKのベースに力３ずつ
				break;
		case "DEF":
			ratio_value = f_lv / 5 * ADD_EQ_C.ADD_VIT_RATIO	;	
			sValue = (BSLIST_GL[2].VALUE + BSLIST_GL[2].ADDETCVALUE + ADD_EQ_C.ADD_VIT + TEMP_ADD_S_C.ADD_VIT + ratio_value) * 2; //DEFベースにタフネス２ずつ
			break;
		case "HIT":
				ratio_value = f_lv / 5 * ADD_EQ_C.ADD_DEX_RATIO;
				sValue =   (BSLIST_GL[3].VALUE + BSLIST_GL[3].ADDETCVALUE + ADD_EQ_C.ADD_DEX + TEMP_ADD_S_C.ADD_DEX + ratio_value) * 2;//HITベースに技術２ずつ
				break;
		case "AVOID":
				ratio_value = f_lv / 5  * ADD_EQ_C.ADD_LUK_RATIO;
				sValue = (BSLIST_GL[4].VALUE + BSLIST_GL[4].ADDETCVALUE +  ADD_EQ_C.ADD_LUK + TEMP_ADD_S_C.ADD_LUK + ratio_value) * 2;//回避ベースに幸運値2ずつ
				break;
		case "CRITICAL":
			ratio_value = f_lv / 5 * ADD_EQ_C.ADD_DEX_RATIO;
			sValue =  BSLIST_GL[3].VALUE + BSLIST_GL[3].ADDETCVALUE + ADD_EQ_C.ADD_DEX + TEMP_ADD_S_C.ADD_DEX + ratio_value;//クリティカルベースに技術１ずつ
				break;
			
		// These names, and any name not listed, return 0.
		case "DAMAGE":
				sValue =0;
				break;
		case "DAMAGECUT":
				sValue =0;
				break;
		case "DAMAGECOUNT":
				sValue =0;
				break;
		case "STAN":
				sValue =0;
				break;
		case "STR":
			ratio_value = f_lv / 5 * ADD_EQ_C.ADD_STR_RATIO;
			sValue =  BSLIST_GL[0].VALUE + BSLIST_GL[0].ADDETCVALUE  + ADD_EQ_C.ADD_STR + TEMP_ADD_S_C.ADD_STR + ratio_value;
			break;
		case "INT":
				ratio_value = f_lv / 5 * ADD_EQ_C.ADD_INT_RATIO;
				sValue =  BSLIST_GL[1].VALUE + BSLIST_GL[1].ADDETCVALUE  + ADD_EQ_C.ADD_INT + TEMP_ADD_S_C.ADD_INT + ratio_value;
				break;
		case "VIT":
				ratio_value = f_lv / 5 * ADD_EQ_C.ADD_VIT_RATIO;
				sValue =  BSLIST_GL[2].VALUE + BSLIST_GL[2].ADDETCVALUE  + ADD_EQ_C.ADD_VIT + TEMP_ADD_S_C.ADD_VIT + ratio_value;
				break;
		case "DEX":
				ratio_value = f_lv / 5 * ADD_EQ_C.ADD_DEX_RATIO;
				sValue =  BSLIST_GL[3].VALUE + BSLIST_GL[3].ADDETCVALUE  + ADD_EQ_C.ADD_DEX + TEMP_ADD_S_C.ADD_DEX + ratio_value;
				break;
		case "LUK":
				ratio_value = f_lv / 5 * ADD_EQ_C.ADD_LUK_RATIO;
				sValue =  BSLIST_GL[4].VALUE + BSLIST_GL[4].ADDETCVALUE  + ADD_EQ_C.ADD_LUK + TEMP_ADD_S_C.ADD_LUK + ratio_value;
				break;
		case "CRDMG":
				sValue =0;
				break;
		case "POTION":
				sValue =0;
				break;

		default:
				break;

		}

		return sValue;
	}
		


}

/*
 * Runs the generation-change screen. It shows the main window and its sub-panels, and when panel 1
 * is opened it computes the legacy-stone reward and keeps it in GSD.LegacyBuff_GL.
 * GENERATIONS_FUNC later pays out that stored value, spends materials, resets level, experience,
 * stages, points and skill arrays, saves each data group and closes the screens. GenTipsOpen with
 * ButtonNo 1 therefore has to run before GENERATIONS_FUNC, or the payout uses whatever value was
 * stored last. All state is shared through the static GSD and PLAYER_C classes.
 */
using UnityEngine;
using CodeStage.AntiCheat.ObscuredTypes;

public class GenerationsScript : MonoBehaviour {

	/// <summary>
	/// 世代交代のウィンドウを表示する
	/// </summary>
	public void GenWindowOpen() {
		GSD.GENERATIONSWND.SetActive(true);
		iTween.PunchScale(GSD.GENERATIONSWND,iTween.Hash("x",0.2f,"y",0.2f,"delay",0,"time",0.3f));
	}
	bool act;
	public int ButtonNo;			//0:tipsの消去 1:世代交代画面解除

	/// <summary>
	/// 世代交代 - と + のボタン以外のボタン
	/// </summary>
	public void GenGUIOpen() {
		GSD.GENERATIONSWND.SetActive(true);
		GenTipsOpen();
	}

	/// <summary>
	/// 報酬の計算 やTipsを出す
	/// </summary>
	public void GenTipsOpen() {
		// ButtonNo indexes GSD.GEN_WND_LIST, so each button's value must be a valid panel index.
		GSD.GEN_WND_LIST[ButtonNo].SetActive(true);
		iTween.PunchScale(GSD.GEN_WND_LIST[ButtonNo],iTween.Hash("x",0.2f,"y",0.2f,"delay",0,"time",0.3f));
		if ( ButtonNo == 1 )
		{
			int SedaiLegacy = 0;
			int GetLevelPoint = 0;
			SedaiLegacy += GSD.GenBaseLegacy;

			// This is the number of levels gained since GSD.SEDAILV; when it is zero or negative
			// the loop adds nothing.
			int loop = PLAYER_C.PL_LV - GSD.SEDAILV;
			for ( int i = 0 ; i < loop ; i++)
			{
				// Each gained level adds an increment that grows as i passes each threshold, and
				// the trailing numbers show that running per-level increment. For 3 levels, i=0
				// adds 0, i=1 adds 2 and i=2 adds 2, so GetLevelPoint is 4.
				if ( i >= 1 ) { GetLevelPoint += 2; } //2
				if ( i >= 20 ) { GetLevelPoint += 1; } //3
				if ( i >= 50 ){ GetLevelPoint += 1; } //4
				if ( i >= 80 ) { GetLevelPoint += 1; } //5
				if ( i >= 110 ) { GetLevelPoint += 1; } //6
				if ( i >= 125 ) { GetLevelPoint += 2; }  //8
				if ( i >= 150 ) { GetLevelPoint += 1; } //9
				if ( i >= 175 ) { GetLevelPoint += 1; } //10
				if ( i >= 200 ) { GetLevelPoint += 1; } //11
				if ( i >= 225 ) { GetLevelPoint += 1; } //12
				if ( i >= 250 ) { GetLevelPoint += 2; } //14
				if ( i >= 300 ) { GetLevelPoint += 3; } //17
				if ( i >= 350 ) { GetLevelPoint += 5; } //22
				if ( i >= 400 ) { GetLevelPoint += 6; } //28
				if ( i >= 450 ) { GetLevelPoint += 7; } //35
				if ( i >= 500 ) { GetLevelPoint += 8; } //43
				if ( i >= 600 ) { GetLevelPoint += 8; } //51
				if ( i >= 700 ) { GetLevelPoint += 8; } //59
				if ( i >= 800 ) { GetLevelPoint += 9; } //68
			}
			//ステージ計算
			float bonus = GetLevelPoint * (PLAYER_C.PL_ACC_STAGE / 6.0f);
			// The bonus is the points times accumulated stages divided by six, capped at 500000; 4
			// points with PL_ACC_STAGE 12 give 8.
			if (bonus >= 500000) { bonus = 500000; }

			SedaiLegacy += Mathf.FloorToInt(bonus);

			//龍の天秤
			GetLevelPoint = 0;
			int drgcnt = GSD.OTHERITEM_COUNT_CHECK("1037");
			if ( drgcnt >= 500 ) { drgcnt = 500; }
			// The total is scaled by 1 plus 0.1 per item "1034" plus 0.01 per item "1037" (counted
			// up to 500), then floored. For example, 100 with two "1034" and fifty "1037" becomes
			// 170.
			SedaiLegacy = Mathf.FloorToInt(SedaiLegacy * (1 + 0.1f * GSD.OTHERITEM_COUNT_CHECK("1034") + 0.01f * drgcnt));
			GSD.LegacyBuff_GL = SedaiLegacy;
			GSD.GEN_GET_LEGACY_TEXT.text = "レガシーストーン x " + GSD.LegacyBuff_GL.ToString();
		}
	}

	/// <summary>
	/// Tipsごとの処理
	/// </summary>
	//0:tipsの消去 1:世代交代画面解除
	public void GenTipsClose() {
		GSD.GEN_WND_LIST[ButtonNo].SetActive(false);
	}

	//世代交代の確認画面を削除する
	public void GenWindowClose() {
		GSD.GEN_WND_LIST[ButtonNo].SetActive(false);
	}

	//世代交代のウィンドウを削除する
	public void WindowClose() {
		GSD.GENERATIONSWND.SetActive(false);
	}

	/// <summary>
	/// とりあえず、世代交代するよ！
	/// </summary>
	public void GENERATIONS_FUNC()
	{
		if (PLAYER_C.PL_LV <= 64)
		{
			GSD.COGL_SCRIPT.IWindowShow("レベル65以上の場合のみ世代交代できます。",true);
			return;
		}
		if (GSD.MATERIAL_C_CHECK(GSD.SEDAIMAT))
		{
			//世代交代の処理の順番は爆発処理後にやると再変更するときめんどくさいと思うがどーだろうか
			GameObject.Find ("AllGuardWindow").transform.localScale = new Vector2 (1, 1);
			GSD.TenseiAudio.GetComponent<ClipPlayScript> ().acPlay ();
			GameObject work = Instantiate(GSD.HaneEffectAnim, new Vector3(0, 0, 20), Quaternion.identity) as GameObject;
			if ( work != null )
			{
				work.transform.SetParent(GSD.CANVAS_GL.transform);
				work.transform.position = new Vector2(Screen.width / 2,Screen.height / 2);
				work.transform.localScale = new Vector2(2, 2);
			}
			// This pays the amount stored by GenTipsOpen; nothing is recalculated here.
			PLAYER_C.PL_LEGACY += GSD.LegacyBuff_GL;
			PLAYER_C.PL_LEGACY_ALL += GSD.LegacyBuff_GL;
			//素材をロス
			PLAYER_C.PL_GRASS -= GSD.SEDAIMAT;
			PLAYER_C.PL_WOOD -= GSD.SEDAIMAT;
			PLAYER_C.PL_CLOTH -= GSD.SEDAIMAT;
			PLAYER_C.PL_IRON -= GSD.SEDAIMAT;
			PLAYER_C.PL_STONE -= GSD.SEDAIMAT;
			PLAYER_C.PL_SOUL -= GSD.SEDAIMAT;
			GSD.COGL.GetComponent<SET_TRADE_SCRIPT>().TRADE_MAT_SHOW_UPDATE();
			//レガシーを追加して転生回数を増やす
			GSD.ITEM_INV_ADD("0036",1);
			//チュートリアルIDの追加
			GSD.ITEM_INV_ADD("1020",1);
			PLAYER_C.PL_RC++;
			GSD.SEDAI++;
			//各プレイヤーレベルやステージ
			PLAYER_C.PL_LV = 1;
			PLAYER_C.PL_EXP = 0m;
			PLAYER_C.PL_ACC_STAGE = 0;
			GSD.STAGE_REV_FLG = 0;
			for (int i = 0; i < GSD.BSLIST_GL.Count; i++ )
			{
				GSD.BSLIST_GL[i].VALUE = 1;
			}
			for (int i = 0; i < GSD.STAGE_LIST_GL.Count; i++ )
			{
				GSD.STAGE_LIST_GL[i].S_CLEAR_FLG = 0;
				GSD.STAGE_LIST_GL[i].FIELD_CNT = 1;
			}
			for (int i = 0; i < GSD.STAGE_LIST_R_GL.Count; i++ )
			{
				GSD.STAGE_LIST_R_GL[i].S_CLEAR_FLG = 0;
				GSD.STAGE_LIST_R_GL[i].FIELD_CNT = 1;
			}
			for (int i = 0; i < GSD.STAGE_SP_LIST_GL.Count; i++ )
			{
				// Entry 4 of the special stage list keeps its clear flag and field count.
				if ( i != 4)
				{
					GSD.STAGE_SP_LIST_GL[i].S_CLEAR_FLG = 0;
					GSD.STAGE_SP_LIST_GL[i].FIELD_CNT = 1;
				}
			}
			//フリーポイントやステータスポイント
			PLAYER_C.PL_AR_STATUSPOINT = 0;
			// Unallocated points restart from the seed values, not from zero.
			PLAYER_C.PL_STATUSPOINT = PLAYER_C.PL_STATUSSEED;
			PLAYER_C.PL_AR_SKILLPOINT = 0;
			PLAYER_C.PL_SKILLPOINT = PLAYER_C.PL_SKILLSEED;
			//ベースステータスの初期化
			for (int i = 0; i < PLAYER_SLV_C.S_ATK_ARRAY.Length; i++)
			{
				PLAYER_SLV_C.S_ATK_ARRAY[i] = 0;
			}
			// After zeroing, the first two attack entries and the first heal entry are set back to
			// 1.
			PLAYER_SLV_C.S_ATK_ARRAY[0] = 1;
			PLAYER_SLV_C.S_ATK_ARRAY[1] = 1;
			for (int i = 0; i < PLAYER_SLV_C.S_HL_ARRAY.Length; i++)
			{
				PLAYER_SLV_C.S_HL_ARRAY[i] = 0;
			}
			PLAYER_SLV_C.S_HL_ARRAY[0] = 1;
			for (int i = 0; i < PLAYER_SLV_C.S_PS_ARRAY.Length; i++)
			{
				PLAYER_SLV_C.S_PS_ARRAY[i] = 0;
			}
			GSD.BASE_STATUS_SET();
			//セーブ処理
			PLAYER_SLV_C.SLV_SAVE();				//セーブ
			GSD.STAGE_SAVE();									//通常マップ
			PLAYER_C.PL_SAVE();									//負荷軽減のためにプレイヤーセーブ
			PL_DATA.PLAYER_BS_SAVE();				//ベースステータスのセーブ
			PLAYER_C.STAGEADDSAVE();				//追加ステージ
			//簡易捜索の初期化
			GSD.ROKUTEN_LIST[12] = 0;
			PLAYER_C.ROKUTEN_SAVE();
			GSD.CONGICON.SetActive(false);
			GSD.FIELD_WAKU_OFF();
			GSD.STAGEWND.SetActive(false);
			GSD.STAGENAME_TEXT.text = string.Empty;
			GSD.STAGELV_VALUE_TEXT.text = string.Empty;
			GSD.STAGE_F_VALUE_TEXT.text = string.Empty;
			GameObject.Find ("AllGuardWindow").transform.localScale = new Vector2 (0, 0);

			// This runs only on the first generation change, because PL_RC was just incremented to
			// 1. Setting PLRESTART to 1 keeps it from repeating.
			if ( PLAYER_C.PLRESTART == 0 && PLAYER_C.PL_RC == 1)
			{
				GSD.ITEM_INV_ADD("0023",1);
				GSD.ITEM_INV_ADD("0024",1);
				GSD.ITEM_INV_ADD("0025",1);
				PLAYER_C.PLRESTART = 1;
				GSD.COGL_SCRIPT.IWindowShow("初回の世代交代特典で神秘の宝箱[武器],[防具],[強化錬成]を1つずつ入手しました！",true);
			}

			//世代管理
			PLAYER_C.ACC_SAVE();

			//世代管理
			GSD.GEN_WND_LIST[1].SetActive(false);
			WindowClose();
		}else
		{
			GSD.COGL_SCRIPT.InstantText("素材が不足しています。");
		}
	}
}

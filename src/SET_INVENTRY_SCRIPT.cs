/*
 * Builds and refreshes an inventory window whose rows are scene objects named CITEM1.., EITEM1..
 * and OITEM1.. for consumables, equipment and other items. At Start a coroutine spaces the rows 80
 * units apart, then caches the shared detail-panel widgets in GSD statics and each row's name,
 * count, icon and lock widgets in per-category arrays, with the windows briefly made active. The
 * SET* methods redraw one category from the GSD lists, take names and icons from GSD.ITEMDIC and
 * GSD.ITEMICONDIC, clear the detail panel through SETSHOWRESET and call INVITEM_SAVE.INVSAVE with
 * 0, 1 or 2 for that category. The count and delete helpers change a list entry first, then redraw
 * or save. EQ_ALL_SETS and EQ_ALL_SET_RANK fill a separate EQN-numbered equipment summary, from
 * the equipped items or from a ';' and ',' separated string.
 */
using UnityEngine;
using UnityEngine.Video;
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine.UI;
using DG.Tweening;
using CodeStage.AntiCheat.ObscuredTypes;
public class SET_INVENTRY_SCRIPT : MonoBehaviour
{
	//CONSUME
	Text[] C_NAMETEXT;
	/// <summary>
	/// Count labels of the consumable rows; element 0 belongs to CITEM1, element 1 to CITEM2, and
	/// so on. All the row arrays are allocated at the start of SetIE and filled only after its
	/// first wait.
	/// </summary>
	Text[] C_VALUETEXT;
	Image[] C_ICONIMG;
	//EQUIP
	Text[] E_NAMETEXT;
	/// <summary>
	/// Holds each equipment row's own index as text, written by SETEQUIPINV, so a row can report
	/// which list position it shows.
	/// </summary>
	Text[] E_INDEXTEXT;
	Image[] E_ICONIMG;
	/// <summary>
	/// Rarity badge per equipment row, set from EQRANK by SETEQUIPINV.
	/// </summary>
	Image[] E_RLICONIMG;
	/// <summary>
	/// Lock markers are shown or hidden by setting their scale to 1 or 0 rather than by activating
	/// them.
	/// </summary>
	Transform[] E_LOCKICONIMG;
	//OTHER
	Text[] O_NAMETEXT;
	Text[] O_VALUETEXT;
	Image[] O_ICONIMG;
	Text[] EQALL_OPTEXT;
	// Use this for initialization
	void Start()
	{
		// The SET* and count methods index the row arrays, so they can only run once this
		// coroutine has passed its waits and filled every element.
		StartCoroutine(SetIE());
	}

	/// <summary>
	/// Places rows 2..invsize of the consumable and other groups, and rows 2..PL_EQINVSIZE of the
	/// equipment group, under their row 1 in steps of 80. For example, if CITEM1 sits at y = -40,
	/// CITEM2 goes to -120 and CITEM3 to -200. The x position of every moved row becomes 0.
	/// </summary>
	public void PositionSet(int invsize)
	{
		// GameObject.Find only returns active objects, so the item window is switched on while the
		// rows are looked up and switched off again at the end.
		GSD.ITEMWND.SetActive(true);
		//CONSUMEITEM
		int i = 2;
		string str = "CITEM";
		string obj = string.Empty;
		float yscale = 80.0f;
		float ypos=0.0f;
		// Row 1 is the anchor. Only its y value is read, and each later row is placed relative to
		// the row before it.
		ypos=GameObject.Find("CITEM" + "1").GetComponent<RectTransform>().anchoredPosition.y;
		// Runs invsize - 1 times, because row 1 stays where it is. An invsize of 0 or 1 moves
		// nothing.
		for (int h = 0; h < invsize - 1; h++)
		{
			obj = str + i.ToString();
			ypos = ypos - yscale;
			GameObject.Find(obj).GetComponent<RectTransform>().anchoredPosition = new Vector2(0, ypos);
			i++;
		}
		//EQUIPMENT
		i = 2;
		str = "EITEM";
		obj = string.Empty;
		yscale = 80.0f;
		ypos = 0.0f;
		ypos = GameObject.Find("EITEM" + "1").GetComponent<RectTransform>().anchoredPosition.y;
		// The equipment group uses PL_EQINVSIZE for its count, while the consumable and other
		// groups use the invsize argument.
		for (int j = 0; j < (int)PLAYER_C.PL_EQINVSIZE - 1; j++)
		{
			obj = str + i.ToString();
			ypos = ypos - yscale;
			GameObject.Find(obj).GetComponent<RectTransform>().anchoredPosition = new Vector2(0, ypos);
			i++;
			// Sets each moved equipment row to full scale, so any row that was hidden by zero
			// scale shows again.
			GameObject.Find(obj).transform.localScale = new Vector2(1, 1);
		}
		//OTHER
		i = 2;
		str = "OITEM";
		obj = string.Empty;
		yscale = 80.0f;
		ypos = 0.0f;
		ypos = GameObject.Find("OITEM" + "1").GetComponent<RectTransform>().anchoredPosition.y;
		for (int k = 0; k < invsize - 1; k++)
		{
			obj = str + i.ToString();
			ypos = ypos - yscale;
			GameObject.Find(obj).GetComponent<RectTransform>().anchoredPosition = new Vector2(0, ypos);
			i++;
		}
		GSD.ITEMWND.SetActive(false);
	}
	/// <summary>
	/// Works in two phases. First it allocates the arrays, positions the rows and stores the
	/// detail-panel widgets in GSD statics. After 0.1 seconds it resolves every row's child widgets
	/// by path, waits another 0.1 seconds, computes EQ_ELEM_STRING_GL and hides both windows again.
	/// </summary>
	IEnumerator SetIE()
	{
		int invsize = PLAYER_C.PL_INVSIZE;
		C_NAMETEXT = new Text[invsize];
		C_VALUETEXT = new Text[invsize];
		// The equipment arrays are sized by PL_INV_E_MAX, while SETEQUIPINV loops to PL_EQINVSIZE,
		// so that count must not exceed this size.
		E_NAMETEXT = new Text[PLAYER_C.PL_INV_E_MAX];
		E_INDEXTEXT = new Text[PLAYER_C.PL_INV_E_MAX];
		O_NAMETEXT = new Text[invsize];
		O_VALUETEXT = new Text[invsize];
		C_ICONIMG = new Image[invsize];
		E_ICONIMG = new Image[PLAYER_C.PL_INV_E_MAX];
		E_RLICONIMG = new Image[PLAYER_C.PL_INV_E_MAX];
		E_LOCKICONIMG = new Transform[PLAYER_C.PL_INV_E_MAX];
		O_ICONIMG = new Image[invsize];
		PositionSet(invsize);

		//テキストの初期化をここで行う
		GSD.ITEMWND.SetActive(true);
		GSD.SELLWND.SetActive(true);
		GSD.ITEMN_TEXT = GameObject.Find("ITEMWND/PANELGROUP/INVGROUPS/ITEMN").GetComponent<Text>();
		GSD.RANKN_TEXT = GameObject.Find("ITEMWND/PANELGROUP/INVGROUPS/RANKN").GetComponent<Text>();
		GSD.SETSUMEI_TEXT = GameObject.Find("ITEMWND/PANELGROUP/INVGROUPS/SETSUMEI").GetComponent<Text>();
		GSD.NOURYOKU_TEXT = GameObject.Find("ITEMWND/PANELGROUP/INVGROUPS/NOURYOKU").GetComponent<Text>();
		GSD.URINE = GameObject.Find("ITEMWND/PANELGROUP/INVGROUPS/URINE").GetComponent<Text>();
		GSD.MAT_URINE = GameObject.Find("ITEMWND/PANELGROUP/INVGROUPS/MAT_URINE").GetComponent<Text>();
		GSD.MAT_URINE2 = GameObject.Find("ITEMWND/PANELGROUP/INVGROUPS/MAT_URINE2").GetComponent<Text>();
		GSD.MAT_IMG = GameObject.Find("ITEMWND/PANELGROUP/INVGROUPS/MAT_IMG").GetComponent<Image>();
		GSD.MAT_IMG2 = GameObject.Find("ITEMWND/PANELGROUP/INVGROUPS/MAT_IMG2").GetComponent<Image>();
		GSD.MatSellImg= GameObject.Find("MatSellImg").GetComponent<Image>();
		GSD.SPDV_TEXT = GameObject.Find("SPD_VALUE").GetComponent<Text>();
		GSD.SPDOBJ_GL = GameObject.Find("SPDOBJ");
		GSD.OP0_TEXT = GameObject.Find("ITEMWND/PANELGROUP/INVGROUPS/OP0").GetComponent<Text>();
		GSD.OP1_TEXT = GameObject.Find("ITEMWND/PANELGROUP/INVGROUPS/OP1").GetComponent<Text>();
		GSD.OP2_TEXT = GameObject.Find("ITEMWND/PANELGROUP/INVGROUPS/OP2").GetComponent<Text>();
		GSD.OP3_TEXT = GameObject.Find("ITEMWND/PANELGROUP/INVGROUPS/OP3").GetComponent<Text>();
		GSD.RENSEI_OP0_TEXT = GameObject.Find("RENSEI_OP0").GetComponent<Text>();
		GSD.RENSEI_OP1_TEXT = GameObject.Find("RENSEI_OP1").GetComponent<Text>();
		GSD.RENSEI_OP2_TEXT = GameObject.Find("RENSEI_OP2").GetComponent<Text>();
		GSD.RENSEI_OP3_TEXT = GameObject.Find("RENSEI_OP3").GetComponent<Text>();
		GSD.LOCK_IMG = GameObject.Find("LOCK_IMG").transform;
		GSD.LockTrigger = GameObject.Find("LockTrigger").transform;
		// LockTrigger starts hidden through zero scale.
		GSD.LockTrigger.localScale = new Vector2(0, 0);
		yield return new WaitForSeconds(0.10f);
		string path = string.Empty;
		{
			string itemn = "CITEM";
			{
				string itemn2 = "/ItemName";
				// Row names are 1-based and array slots 0-based, so the path "CITEM3/ItemName"
				// fills C_NAMETEXT[2].
				for (int i = 1; i <= invsize; i++)
				{
					path = itemn + i.ToString() + itemn2;
					C_NAMETEXT[i - 1] = GameObject.Find(path).GetComponent<Text>();
				}

				path = string.Empty;
				itemn2 = "/CountValue";
				for (int i = 1; i <= invsize; i++)
				{
					path = itemn + i.ToString() + itemn2;
					C_VALUETEXT[i - 1] = GameObject.Find(path).GetComponent<Text>();
				}

				path = string.Empty;
				itemn2 = "/ItemIcon";
				for (int i = 1; i <= invsize; i++)
				{
					path = itemn + i.ToString() + itemn2;
					C_ICONIMG[i - 1] = GameObject.Find(path).GetComponent<Image>();
				}
				path = string.Empty;
				// Equipment rows are read up to PL_INV_E_MAX. A missing row object makes
				// GetComponent run on null and stops the coroutine.
				itemn = "EITEM";
				itemn2 = "/ItemName";
				for (int i = 1; i <= PLAYER_C.PL_INV_E_MAX; i++)
				{
					path = itemn + i.ToString() + itemn2;
					E_NAMETEXT[i - 1] = GameObject.Find(path).GetComponent<Text>();
				}

				path = string.Empty;
				itemn = "EITEM";
				itemn2 = "/ItemHideNO";
				for (int i = 1; i <= PLAYER_C.PL_INV_E_MAX; i++)
				{
					path = itemn + i.ToString() + itemn2;
					E_INDEXTEXT[i - 1] = GameObject.Find(path).GetComponent<Text>();
				}
				//装備品アイコン
				path = string.Empty;
				itemn2 = "/ItemIcon";
				for (int i = 1; i <= PLAYER_C.PL_INV_E_MAX; i++)
				{
					path = itemn + i.ToString() + itemn2;
					E_ICONIMG[i - 1] = GameObject.Find(path).GetComponent<Image>();
				}
				//＋表示レアリティアイコン
				path = string.Empty;
				itemn2 = "/ItemRLIcon";
				for (int i = 1; i <= PLAYER_C.PL_INV_E_MAX; i++)
				{
					path = itemn + i.ToString() + itemn2;
					E_RLICONIMG[i - 1] = GameObject.Find(path).GetComponent<Image>();
				}
				//ロックアイコン
				path = string.Empty;
				itemn2 = "/ItemLockIcon";
				for (int i = 1; i <= PLAYER_C.PL_INV_E_MAX; i++)
				{
					path = itemn + i.ToString() + itemn2;
					// Only the Transform is kept, because lock icons are toggled through
					// localScale.
					E_LOCKICONIMG[i - 1] = GameObject.Find(path).transform;
				}

				path = string.Empty;
				itemn = "OITEM";
				itemn2 = "/ItemName";
				for (int i = 1; i <= invsize; i++)
				{
					path = itemn + i.ToString() + itemn2;
					O_NAMETEXT[i - 1] = GameObject.Find(path).GetComponent<Text>();
				}
				path = string.Empty;
				itemn2 = "/CountValue";
				for (int i = 1; i <= invsize; i++)
				{
					path = itemn + i.ToString() + itemn2;
					O_VALUETEXT[i - 1] = GameObject.Find(path).GetComponent<Text>();
				}
				//その他アイコン
				path = string.Empty;
				itemn2 = "/ItemIcon";
				for (int i = 1; i <= invsize; i++)
				{
					path = itemn + i.ToString() + itemn2;
					O_ICONIMG[i - 1] = GameObject.Find(path).GetComponent<Image>();
				}
				yield return new WaitForSeconds(.1f);
			}
		}
		// Runs after the row caching, before the windows are hidden again.
		GSD.EQ_ELEM_STRING_GL = GSD.EQ_ELEM_STRINGCHANGE(GSD.EQ_ELEM_GL);
		GSD.SELLWND.SetActive(false);
		GSD.ITEMWND.SetActive(false);
	}
	/// <summary>
	/// Blanks every consumable row first, then fills rows 0..Count-1 from C_INV_LIST_GL. Entries
	/// past invsize are not shown, and rows past the list end stay blank with the NULLSP sprite.
	/// Every shown ID must be a key in both ITEMDIC and ITEMICONDIC.
	/// </summary>
	public void SETCONSUMEINV()
	{
		int invsize = PLAYER_C.PL_INVSIZE;
		ITEM_C DICs = new ITEM_C();
		ITEM_ICON_C DICi = new ITEM_ICON_C();
		for (int i = 0; i < invsize; i++)
		{
			C_NAMETEXT[i].text = string.Empty;
			C_VALUETEXT[i].text = string.Empty;
			C_ICONIMG[i].sprite = GSD.NULLSP;
		}
		for (int i = 0; i < invsize; i++)
		{
			if (iCmp(i, GSD.C_INV_LIST_GL.Count))
			{
				DICs = GSD.ITEMDIC[GSD.C_INV_LIST_GL[i].ID];
				C_NAMETEXT[i].text = DICs.ITEM_NAME;
				// Shows the count as "x " followed by the value, so a count of 5 is shown as "x
				// 5".
				C_VALUETEXT[i].text = "x " + GSD.C_INV_LIST_GL[i].COUNTv;
				DICi = GSD.ITEMICONDIC[GSD.C_INV_LIST_GL[i].ID];
				C_ICONIMG[i].sprite = DICi.ICON_IMG.sprite;
				// Each icon is resized to the width and height stored for that item, because icons
				// differ in size.
				C_ICONIMG[i].gameObject.GetComponent<RectTransform>().sizeDelta = new Vector2(DICi.ICON_WIDTH, DICi.ICON_HEIGHT);
			}
		}
		//データの保存を行う
		INVITEM_SAVE.INVSAVE(0);
		// Any redraw clears the detail panel, so no details stay on screen for an item that may
		// have moved or been removed.
		SETSHOWRESET();
	}
	/// <summary>
	/// Updates only the selected row, the one at GSD.INVNO_GL. When the count drops to 0 or below,
	/// the entry is taken out of the list, the "IC" object for the current item ID is hidden by
	/// zero scale, and the whole list is redrawn so later rows move up. INVNO_GL must be a valid
	/// index into C_INV_LIST_GL.
	/// </summary>
	public void COUNTONLYSET(int flg)
	{
		//今選択している場所あたりのテキスト情報だけを差し替える 消す場合は一連のリストを再セットする
		C_VALUETEXT[GSD.INVNO_GL].text = "x " + GSD.C_INV_LIST_GL[GSD.INVNO_GL].COUNTv;
		//保存
		if ( GSD.C_INV_LIST_GL[GSD.INVNO_GL].COUNTv <= 0)
		{
			GSD.C_INV_LIST_GL.Remove(GSD.C_INV_LIST_GL[GSD.INVNO_GL]);
			GameObject.Find("IC" + GSD.ITEMID_GL).transform.localScale = new Vector2(0, 0);
			// SETCONSUMEINV calls INVSAVE(0) itself, so INVSAVE(0) runs twice when the entry is
			// removed.
			SETCONSUMEINV();
		}
		INVITEM_SAVE.INVSAVE(0);
	}
	/// <summary>
	/// Removes the selected entry from the list of the current element EQ_ELEM_GL. It then redraws
	/// with the default invresetflg of 0, which sorts the list again, so the indices of the rows
	/// that follow change.
	/// </summary>
	public void EQCOUNTONLYSET()
	{
		GSD.E_INV_LIST_LIST_GL[GSD.EQ_ELEM_GL].Remove(GSD.E_INV_LIST_LIST_GL[GSD.EQ_ELEM_GL][GSD.INVNO_GL]);
		SETEQUIPINV(GSD.EQ_ELEM_GL);
		//データ保存
		INVITEM_SAVE.INVSAVE(1);
	}
	/// <summary>
	/// The rows are always taken from the list of GSD.EQ_ELEM_GL, while elemno only filters them. A
	/// row whose item has a different ITEM_EQ_ELEM stays blank, even though it keeps its list
	/// index. An invresetflg of 0 sorts the list and writes it back, and any other value keeps the
	/// current order.
	/// </summary>
	public void SETEQUIPINV(int elemno,int invresetflg=0)
	{
		//消耗品のSETと同じメニューのものをSETするだけ
		int invsize = (int)PLAYER_C.PL_EQINVSIZE;
		ITEM_C DICs = new ITEM_C();
		ITEM_ICON_C DICi = new ITEM_ICON_C();
		for (int i = 0; i < invsize; i++)
		{
			E_NAMETEXT[i].text = string.Empty;
			E_NAMETEXT[i].color = new Color(0.2f, 0.2f, 0.2f);
			E_INDEXTEXT[i].text = string.Empty;
			E_ICONIMG[i].sprite = GSD.NULLSP;
			E_RLICONIMG[i].sprite = GSD.NULLSP;
			E_LOCKICONIMG[i].localScale = new Vector2(0, 0);
			// These detail-panel resets do not depend on i, so repeating them on every pass gives
			// the same result as doing them once. MAT_IMG and K_MAT_IMG both take the sprite of
			// MAT_IMGLIST[8].
			GSD.SUC_P_VALUE.text =string.Empty;
			GSD.SUC_A_VALUE.text = string.Empty;
			GSD.RSUC_P_VALUE.text = string.Empty;
			GSD.MAT_IMG.sprite =GSD.MAT_IMGLIST[8].sprite;
			GSD.K_MAT_IMG.sprite = GSD.MAT_IMGLIST[8].sprite;
		}
		// From here on, INVNO_GL and row indices refer to this list. Sorting replaces it with a
		// new list object stored back into GSD, so other code that keeps the old reference will
		// not see the new order.
		List<EQUIP_INV_C> selectlist = GSD.E_INV_LIST_LIST_GL[GSD.EQ_ELEM_GL];
		//装備品の場合は装備中のものを先頭に持ってくる
		if (invresetflg == 0)
		{
			// Stable three-pass sort: equipped items first, then locked unequipped items, then the
			// rest, each group in its old order. For example, [A locked, B equipped, C, D locked]
			// becomes [B, A, D, C].
			List<EQUIP_INV_C> newsort = new List<EQUIP_INV_C>();
			//①装備中のものを意識
			for (int i = 0; i < selectlist.Count; i++)
			{
				if (selectlist[i].EQFLG == true)
				{
					newsort.Add(selectlist[i]);
				}
			}
			//②ロックしている
			for (int i = 0; i < selectlist.Count; i++)
			{
				if (selectlist[i].LOCKFLG == true && selectlist[i].EQFLG==false)
				{
					newsort.Add(selectlist[i]);
				}
			}
			//③それ以外の対象要素
			for (int i = 0; i < selectlist.Count; i++)
			{
				if ((selectlist[i].LOCKFLG == false) && selectlist[i].EQFLG == false)
				{
					newsort.Add(selectlist[i]);
				}
			}
			//入れなおし
			selectlist = newsort;
			GSD.E_INV_LIST_LIST_GL[GSD.EQ_ELEM_GL]= selectlist;

		}
		string kanma = string.Empty;
		for (int i = 0; i < invsize; i++)
		{
			if (iCmp(i, selectlist.Count))
			{
				DICs = GSD.ITEMDIC[selectlist[i].ID];
				if (DICs.ITEM_EQ_ELEM == elemno)
				{
					// kanma holds the suffix that AWSTRGET returns for the AWAKE value. It is
					// added after the item name and before the plus or minus value.
					kanma = GSD.AWSTRGET(selectlist[i].AWAKE);
					//ここでプラスの値とかで分ける
					if (selectlist[i].PLUSVALUE >= 1)
					{
						//装備中なら
						if (selectlist[i].EQFLG == true)
						{
							E_NAMETEXT[i].text = "[E] "+GSD.REN(selectlist[i].RECNT)+DICs.ITEM_NAME+kanma + "+" + selectlist[i].PLUSVALUE;
							E_NAMETEXT[i].color = new Color(0.2f, 0.5f, 0.5f);
						}
						else
						{
							E_NAMETEXT[i].text = GSD.REN(selectlist[i].RECNT)
							+ DICs.ITEM_NAME+kanma + "+" + selectlist[i].PLUSVALUE;
							E_NAMETEXT[i].color = new Color(0.2f, 0.2f, 0.2f);
						}
						if (selectlist[i].LOCKFLG == true)
						{
							E_LOCKICONIMG[i].localScale = new Vector2(1, 1);
						}
						else
						{
							E_LOCKICONIMG[i].localScale = new Vector2(0, 0);
						}
					}
					else if (selectlist[i].PLUSVALUE == 0)
					{
						//装備中なら
						if (selectlist[i].EQFLG == true)
						{
							E_NAMETEXT[i].text = "[E] " + GSD.REN(selectlist[i].RECNT) + DICs.ITEM_NAME+kanma;
							E_NAMETEXT[i].color = new Color(0.2f, 0.5f, 0.5f);
						}
						else
						{
							E_NAMETEXT[i].text = GSD.REN(selectlist[i].RECNT) + DICs.ITEM_NAME+kanma;
							E_NAMETEXT[i].color = new Color(0.2f, 0.2f, 0.2f);
						}
						if (selectlist[i].LOCKFLG == true)
						{
							E_LOCKICONIMG[i].localScale = new Vector2(1, 1);
						}
						else
						{
							E_LOCKICONIMG[i].localScale = new Vector2(0, 0);
						}
					}
					else
					{
						//装備中なら
						if (selectlist[i].EQFLG == true)
						{
							E_NAMETEXT[i].text = "[E] " + GSD.REN(selectlist[i].RECNT) 
								+ DICs.ITEM_NAME+kanma + "-" + Mathf.Abs(selectlist[i].PLUSVALUE);
							E_NAMETEXT[i].color = new Color(0.2f, 0.5f, 0.5f);
						}
						else
						{
							E_NAMETEXT[i].text = GSD.REN(selectlist[i].RECNT) 
								+ DICs.ITEM_NAME+kanma + "-" + Mathf.Abs(selectlist[i].PLUSVALUE);
							E_NAMETEXT[i].color = new Color(0.2f, 0.2f, 0.2f);
						}
						if (selectlist[i].LOCKFLG == true)
						{
							E_LOCKICONIMG[i].localScale = new Vector2(1, 1);
						}
						else
						{
							E_LOCKICONIMG[i].localScale = new Vector2(0, 0);
						}
					}
					// Writes the row index, which matches the list index here because rows and
					// list entries line up one to one.
					E_INDEXTEXT[i].text = i.ToString();
					DICi = GSD.ITEMICONDIC[selectlist[i].ID];
					E_ICONIMG[i].sprite = DICi.ICON_IMG.sprite;
					E_ICONIMG[i].gameObject.GetComponent<RectTransform>().sizeDelta = new Vector2(DICi.ICON_WIDTH, DICi.ICON_HEIGHT);
					// EQRANK values 0 to 3 choose no badge, RARESP, LEGESP or EPICSP. Any other
					// value keeps the NULLSP set during the reset.
					switch (selectlist[i].EQRANK)
					{
						case 0:
							E_RLICONIMG[i].sprite = GSD.NULLSP;
							 break;
						case 1:
							E_RLICONIMG[i].sprite = GSD.RARESP;
							break;
						case 2:
							E_RLICONIMG[i].sprite = GSD.LEGESP;
							break;
						case 3:
							E_RLICONIMG[i].sprite = GSD.EPICSP;
							break;
						default:break;
					}
				}
			}
		}
		SETSHOWRESET();
	}
	/// <summary>
	/// Makes the item at INVNO_GL the only equipped item of the current element. The first pass
	/// clears EQFLG on every matching item and redraws its name without "[E] ". The second pass
	/// sets EQFLG on the selected item, adds "[E] " and stops there. The result is then passed on
	/// through GET_EQOP_STATUS and INVSAVE(1).
	/// </summary>
	public void EQ_EMARKSET()
	{
		//装備品リストを選択時 E を付けてシンボルを装備させる
		//ひとまず装備品を消す
		int invsize=(int)PLAYER_C.PL_EQINVSIZE;
		// row counts only the items that match the current element, so it can fall behind i
		// whenever an item of another element sits between them.
		int row = 0;
		int elemno = GSD.EQ_ELEM_GL;
		string kanma=string.Empty;
		string akm = string.Empty;
		ITEM_C DICs = new ITEM_C();
		List<EQUIP_INV_C> selectlist = GSD.E_INV_LIST_LIST_GL[GSD.EQ_ELEM_GL];
		for (int i = 0; i < invsize; i++)
		{
			if (iCmp(i, selectlist.Count))
			{
				DICs = GSD.ITEMDIC[selectlist[i].ID];
				if (DICs.ITEM_EQ_ELEM == elemno)
				{
					akm = GSD.AWSTRGET(selectlist[i].AWAKE);
					selectlist[i].EQFLG = false;
					// Unlike SETEQUIPINV, this method adds no suffix at all for any PLUSVALUE
					// below 1, including negative values.
					if (selectlist[i].PLUSVALUE >= 1)
					{
						E_NAMETEXT[row].text = GSD.REN(selectlist[i].RECNT) 
							+ DICs.ITEM_NAME+akm + "+" + selectlist[i].PLUSVALUE;
					}
					else
					{
						E_NAMETEXT[row].text = GSD.REN(selectlist[i].RECNT) 
							+ DICs.ITEM_NAME+akm ;
					}
					if (selectlist[i].LOCKFLG == true)
					{
						E_LOCKICONIMG[i].localScale = new Vector2(1, 1);
					}
					else
					{
						E_LOCKICONIMG[i].localScale = new Vector2(0, 0);
					}
					//色を戻す
					E_NAMETEXT[i].color = new Color(0.2f, 0.2f, 0.2f);
					row++;
				}
			}
		}
		row = 0;
		//選択した装備品を装備状態にする
		for (int i = 0; i < invsize; i++)
		{
			if (iCmp(i, selectlist.Count))
			{
				DICs = GSD.ITEMDIC[selectlist[i].ID];
				akm = GSD.AWSTRGET(selectlist[i].AWAKE);
				if (DICs.ITEM_EQ_ELEM == elemno)
				{
					// The equip flag only changes when the row index equals INVNO_GL, so INVNO_GL
					// must point at an item of the current element; otherwise no item ends up
					// equipped.
					if (i == GSD.INVNO_GL)
					{
						selectlist[i].EQFLG = true;
						if (selectlist[i].PLUSVALUE >= 1)
						{
							E_NAMETEXT[row].text = "[E] " + GSD.REN(selectlist[i].RECNT) 
								+ DICs.ITEM_NAME+akm + "+" + selectlist[i].PLUSVALUE;
							E_NAMETEXT[i].color = new Color(0.2f, 0.5f, 0.5f);
						}
						else
						{
							E_NAMETEXT[row].text = "[E] " + GSD.REN(selectlist[i].RECNT) 
								+ DICs.ITEM_NAME + akm;
							E_NAMETEXT[i].color = new Color(0.2f, 0.5f, 0.5f);
						}
						if (selectlist[i].LOCKFLG == true)
						{
							E_LOCKICONIMG[i].localScale = new Vector2(1, 1);
						}
						else
						{
							E_LOCKICONIMG[i].localScale = new Vector2(0, 0);
						}
						// The sell button is hidden once the selection is equipped.
						GSD.SELLBTN_TR.localScale = new Vector2(0, 0);
						break;
					}
					row++;
				}
			}
		}
		// This runs after the flags are set and before saving, so it sees the new equipped item.
		GSD.GET_EQOP_STATUS();
		INVITEM_SAVE.INVSAVE(1);
	}
	/// <summary>
	/// Same scheme as SETCONSUMEINV for O_INV_LIST_GL, except that entries are keyed by their IDs
	/// field and saved with INVSAVE(2).
	/// </summary>
	public void SETOTHERINV()
	{
		int invsize = PLAYER_C.PL_INVSIZE;
		ITEM_C DICs = new ITEM_C();
		ITEM_ICON_C DICi = new ITEM_ICON_C();
		for (int i = 0; i < invsize; i++)
		{
			O_NAMETEXT[i].text = string.Empty;
			O_VALUETEXT[i].text = string.Empty;
			O_ICONIMG[i].sprite = GSD.NULLSP;
		}
		for (int i = 0; i < invsize; i++)
		{
			if (iCmp(i, GSD.O_INV_LIST_GL.Count))
			{
				DICs = GSD.ITEMDIC[GSD.O_INV_LIST_GL[i].IDs];
				O_NAMETEXT[i].text = DICs.ITEM_NAME;
				O_VALUETEXT[i].text = "x " + GSD.O_INV_LIST_GL[i].COUNTv;
				DICi = GSD.ITEMICONDIC[GSD.O_INV_LIST_GL[i].IDs];
				O_ICONIMG[i].sprite = DICi.ICON_IMG.sprite;
				O_ICONIMG[i].gameObject.GetComponent<RectTransform>().sizeDelta = new Vector2(DICi.ICON_WIDTH, DICi.ICON_HEIGHT);
			}
		}
		//保存
		INVITEM_SAVE.INVSAVE(2);
		SETSHOWRESET();
	}
	/// <summary>
	/// Updates the count of the selected other-item row. At zero or below it removes that entry and
	/// redraws the list, and the redraw saves as well, so the save runs twice in that case.
	/// </summary>
	public void OTHERCOUNTONLYSET()
	{
		O_VALUETEXT[GSD.INVNO_GL].text = "x " + GSD.O_INV_LIST_GL[GSD.INVNO_GL].COUNTv;
		//消すかどうかの確認
		if(GSD.O_INV_LIST_GL[GSD.INVNO_GL].COUNTv <= 0)
		{
			GSD.O_INV_LIST_GL.Remove(GSD.O_INV_LIST_GL[GSD.INVNO_GL]);
			SETOTHERINV();
		}
		//変更を保存
		INVITEM_SAVE.INVSAVE(2);
	}
	/// <summary>
	/// Removes the entry at index no without redrawing, so the rows keep showing the old list until
	/// SETOTHERINV runs. An index outside the list throws ArgumentOutOfRangeException from the
	/// indexer.
	/// </summary>
	public void OTHER_STONECHECK(int no)
	{
		GSD.O_INV_LIST_GL.Remove(GSD.O_INV_LIST_GL[no]);
		//変更を保存
		INVITEM_SAVE.INVSAVE(2);
	}
	/// <summary>
	/// Same as OTHER_STONECHECK but for the consumable list and INVSAVE(0). The caller must redraw
	/// with SETCONSUMEINV.
	/// </summary>
	public void C_DELETECHECK(int no)
	{
		GSD.C_INV_LIST_GL.Remove(GSD.C_INV_LIST_GL[no]);
		//変更を保存
		INVITEM_SAVE.INVSAVE(0);
	}
	
	/// <summary>
	/// Returns the detail panel to its empty state: the name becomes empty, rank, description,
	/// ability and price show "-", and every action button, option row and star marker is hidden
	/// through zero scale. Because every SET* redraw ends here, a selection has to be made again
	/// after each redraw.
	/// </summary>
	public void SETSHOWRESET()
	{
		GSD.ITEMN_TEXT.text = string.Empty;
		GSD.RANKN_TEXT.text = "-";
		GSD.SETSUMEI_TEXT.text = "-";
		GSD.NOURYOKU_TEXT.text = "-";
		GSD.URINE.text = "-";
		GSD.MAT_URINE.text = string.Empty;
		GSD.MAT_URINE2.text = string.Empty;
		GSD.K_MAT_NEED_V1.text = string.Empty;
		GSD.K_MAT_NEED_V2.text = string.Empty;
		GSD.USEBTN_TR.localScale = new Vector2(0, 0);
		GSD.EQBTN_TR.localScale = new Vector2(0, 0);
		GSD.SELLBTN_TR.localScale = new Vector2(0, 0);
		GSD.SCBTN.localScale = new Vector2(0, 0);
		GSD.OP0_TR.localScale = new Vector2(0, 0);
		GSD.OP1_TR.localScale = new Vector2(0, 0);
		GSD.OP2_TR.localScale = new Vector2(0, 0);
		GSD.OP3_TR.localScale = new Vector2(0, 0);
		GSD.GSTAR_OBJ_TR.localScale = new Vector2(0, 0);
		GSD.SSTAR_OBJ_TR.localScale = new Vector2(0, 0);
		// The RENSEI option texts are cleared only when WINDOW_FLG_GL is 2 or more. RENSEI_SCALE
		// then receives 0.
		if (GSD.WINDOW_FLG_GL >= 2)
		{
			float msc = 0;
			//錬成なら
			GSD.RENSEI_OP0_TEXT.text = string.Empty;
			GSD.RENSEI_OP1_TEXT.text = string.Empty;
			GSD.RENSEI_OP2_TEXT.text = string.Empty;
			GSD.RENSEI_OP3_TEXT.text = string.Empty;
			//サイズ変更
			GSD.RENSEI_SCALE(msc);
		}
	}

	/// <summary>
	/// Returns true only when index is below maxindex. For example, iCmp(2, 3) is true and iCmp(3,
	/// 3) is false. It is used to stop at the end of a list that is shorter than the row count.
	/// Negative indexes are not checked.
	/// </summary>
	public bool iCmp(int index,int maxindex)
	{
		bool ret = true;
		if (index >= maxindex)
		{
			ret = false;
		}

		return ret;
	}

	/// <summary>
	/// Fills the summary slots EQN0..EQN5 with the first equipped item of each element list, where
	/// list i goes to slot i. It first blanks all six slots, so a list with no equipped item leaves
	/// its slot empty. A list count above six would look up an EQN object that these six slots do
	/// not cover.
	/// </summary>
	public void EQ_ALL_SETS()
	{
		string akm = string.Empty;
		string nuke = string.Empty;
		//EQALLのSET
		List<EQUIP_INV_C> selectlist;
		//選択リストからOPをSET
		ITEM_C DICs = new ITEM_C();
		//ステータスのやつ
		string stt = "EQN";
		string opsage = string.Empty;
		string nopt = string.Empty;
		//自分の装備を出す(ランキングの装備表示を戻す)
		GSD.EQALL_FLG = 0;
		GSD.EQUIP_PLPRATE.SetActive(false);
		//まずWindowのテキストを全部消す
		for (int i = 0; i < 6; i++)
		{
			GameObject.Find(stt + i).GetComponent<Text>().text = string.Empty;
			nopt = stt + i;
			//OPは解放できないケースがあるので空にしておく
			GameObject.Find(nopt + "OP1").GetComponent<Text>().text = string.Empty;
			GameObject.Find(nopt + "OP2").GetComponent<Text>().text = string.Empty;
			GameObject.Find(nopt + "OP3").GetComponent<Text>().text = string.Empty;
			GSD.EQALL_RL_IMGLIST[i].sprite = GSD.NULLSP;
		}

		for (int i = 0; i < GSD.E_INV_LIST_LIST_GL.Count; i++)
		{
			selectlist = GSD.E_INV_LIST_LIST_GL[i];
			for (int j = 0; j < selectlist.Count; j++)
			{
				if (selectlist[j].EQFLG == true)
				{
					DICs = GSD.ITEMDIC[selectlist[j].ID];
					akm= GSD.AWSTRGET(selectlist[j].AWAKE);
					// Unlike the row view, a negative PLUSVALUE is appended as is, so -2 gives
					// "Name-2" and 2 gives "Name+2".
					if (selectlist[j].PLUSVALUE > 0)
					{
						GameObject.Find(stt + i).GetComponent<Text>().text = GSD.REN(selectlist[j].RECNT) 
							+ DICs.ITEM_NAME+akm + "+" + selectlist[j].PLUSVALUE;
					}
					else if (selectlist[j].PLUSVALUE == 0)
					{
						GameObject.Find(stt + i).GetComponent<Text>().text = GSD.REN(selectlist[j].RECNT) 
							+ DICs.ITEM_NAME+akm ;
					}
					else
					{
						GameObject.Find(stt + i).GetComponent<Text>().text = GSD.REN(selectlist[j].RECNT) 
							+ DICs.ITEM_NAME+akm + selectlist[j].PLUSVALUE;
					}
					//装備レア度によって色を変える
					//colorはColor.RGBA
					switch (selectlist[j].EQRANK)
					{
						case 0:
							GameObject.Find(stt + i).GetComponent<Text>().color = new Color(0.2f, 0.2f, 0.2f);
							GameObject.Find(stt + i).GetComponent<Shadow>().enabled = false;
							GSD.EQALL_RL_IMGLIST[i].sprite = GSD.NULLSP;
							GSD.EQALL_RL_IMGLIST[i].sprite = GSD.ITEMICONDIC[selectlist[j].ID].ICON_IMG.sprite;
							break;
						case 1:
							//紫っぽい
							GameObject.Find(stt + i).GetComponent<Text>().color = new Color(0.25f, 0.2f, 1f);
							GameObject.Find(stt + i).GetComponent<Shadow>().enabled = true;
							GSD.EQALL_RL_IMGLIST[i].sprite = GSD.RARESP;
							GSD.EQALL_RL_IMGLIST[i].sprite = GSD.ITEMICONDIC[selectlist[j].ID].ICON_IMG.sprite;
							break;
						case 2:
							//赤みがさす
							GameObject.Find(stt + i).GetComponent<Text>().color = new Color(0.8f, 0.3f, 0.3f);
							GameObject.Find(stt + i).GetComponent<Shadow>().enabled = true;
							GSD.EQALL_RL_IMGLIST[i].sprite = GSD.LEGESP;
							GSD.EQALL_RL_IMGLIST[i].sprite = GSD.ITEMICONDIC[selectlist[j].ID].ICON_IMG.sprite;
							break;
						case 3:
							GameObject.Find(stt + i).GetComponent<Text>().color = GSD.ColorGet("#006994FF");
							GameObject.Find(stt + i).GetComponent<Shadow>().enabled = true;
							GSD.EQALL_RL_IMGLIST[i].sprite = GSD.EPICSP;
							GSD.EQALL_RL_IMGLIST[i].sprite = GSD.ITEMICONDIC[selectlist[j].ID].ICON_IMG.sprite;
							break;
						default: break;
					}
					//今回は0スタート
					nopt = stt + i;
					// An option that passes OPBOOLCHECK shows its text from RET_OPSTR; otherwise
					// the line shows a dash placeholder.
					if (GSD.OPBOOLCHECK(selectlist[j].OP1))
					{
						GameObject.Find(nopt + "OP1").GetComponent<Text>().text = "効果1：" + GSD.RET_OPSTR(selectlist[j].OP1, selectlist[j].OP1VALUE);
					}
					else
					{
						GameObject.Find(nopt + "OP1").GetComponent<Text>().text = "効果1： - ";
					}
					if (GSD.OPBOOLCHECK(selectlist[j].OP2))
					{
						GameObject.Find(nopt + "OP2").GetComponent<Text>().text = "効果2：" + GSD.RET_OPSTR(selectlist[j].OP2, selectlist[j].OP2VALUE);
					}
					else
					{
						GameObject.Find(nopt + "OP2").GetComponent<Text>().text = "効果2： - ";
					}
					if (GSD.OPBOOLCHECK(selectlist[j].OP3))
					{
						GameObject.Find(nopt + "OP3").GetComponent<Text>().text = "効果3：" + GSD.RET_OPSTR(selectlist[j].OP3, selectlist[j].OP3VALUE);
					}
					else
					{
						GameObject.Find(nopt + "OP3").GetComponent<Text>().text = "効果3： - ";
					}

					// Only the first equipped item of each list is shown. Any later item flagged
					// as equipped is ignored.
					break;
				}
				else
				{
					// Each unequipped item met before the first equipped one clears the slot
					// again, which leaves the same empty slot that the opening loop produced.
					string aa = string.Empty;
					GameObject.Find(stt + i).GetComponent<Text>().text = string.Empty;
					aa = stt + i;
					GameObject.Find(aa + "OP1").GetComponent<Text>().text = string.Empty;
					GameObject.Find(aa + "OP2").GetComponent<Text>().text = string.Empty;
					GameObject.Find(aa + "OP3").GetComponent<Text>().text = string.Empty;
					GSD.EQALL_RL_IMGLIST[i].sprite = GSD.NULLSP;
				}
			}
		}
	}
	/// <summary>
	/// Parses records separated by ';', each holding ',' separated fields in the order ID, rarity,
	/// plus, op1, op1 value, op2, op2 value, op3, op3 value, enhance limit and awake. It writes
	/// record j into slot EQN j and its detail button EQ_DETAILBTN j. Slots past the record count
	/// are not touched, so the string must not hold more records than there are slots.
	/// </summary>
	public void EQ_ALL_SET_RANK(string rankstring)
	{
		// A trailing ';' produces an empty record. Splitting it gives a single empty field, so the
		// check on the first field skips it.
		string[] rankstringa = rankstring.Split(';');
		string[] rankstringb = new string[13];
		string kanma = string.Empty;
		string ID = string.Empty;
		int rarelity = 0;
		int plus = 0;
		int op1vlue = 0;
		int op1 = 0;
		int op2vlue = 0;
		int op2 = 0;
		int op3vlue = 0;
		int op3 = 0;
		int awake = 0;
		int enhancelimit = 0;
		List<EQUIP_INV_C> neweqlist = new List<EQUIP_INV_C>();
		//ロード分で
		for (int i = 0; i < rankstringa.Length; i++)
		{
			// The field parsers keep their values between records. A short record therefore
			// inherits the missing fields from the record before it, and only awake is reset to 0.
			// For example, "A,2,3;B" gives B a rarity of 2 and a plus of 3.
			if (i < rankstringa.Length)
			{
				rankstringb = rankstringa[i].Split(',');
				{
					if (rankstringb[0] != string.Empty)
					{
						//ここでとりあえず出来上がる
						if(rankstringb.Length >=1)
						{
							ID = rankstringb[0];
						}
						if (rankstringb.Length >=2)
						{
							// int.Parse throws FormatException on any field that is not numeric,
							// which ends the whole parse.
							rarelity = int.Parse(rankstringb[1]);
						}
						if (rankstringb.Length >= 3)
						{
							plus = int.Parse(rankstringb[2]);
						}
						if (rankstringb.Length >= 4)
						{
							op1 = int.Parse(rankstringb[3]);
						}
						if (rankstringb.Length >= 5)
						{
							op1vlue = int.Parse(rankstringb[4]);
						}
						if (rankstringb.Length >= 6)
						{
							op2 = int.Parse(rankstringb[5]);
						}
						if (rankstringb.Length >= 7)
						{
							op2vlue = int.Parse(rankstringb[6]);
						}
						if (rankstringb.Length >= 8)
						{
							op3 = int.Parse(rankstringb[7]);
						}
						if (rankstringb.Length >= 9)
						{
							op3vlue = int.Parse(rankstringb[8]);
						}
						if (rankstringb.Length >= 10)
						{
							enhancelimit = int.Parse(rankstringb[9]);
						}
						if (rankstringb.Length >= 11)
						{
							awake = int.Parse(rankstringb[10]);
						}
						else
						{
							awake = 0;
						}

						//ここで作ってEQに送る
						neweqlist.Add(new EQUIP_INV_C(ID, i, rarelity
							, op1, op1vlue, op2, op2vlue
							, op3, op3vlue, plus, false, false
							,0, enhancelimit,awake));
					}
				}
			}
		}
		ITEM_C DICs = new ITEM_C();
		string itemn = "EQN";
		string itemn2 = "EQ_DETAILBTN";
		string detailstring = string.Empty;
		string akm = string.Empty;
		//ステータスのとこ
		for (int j = 0; j < neweqlist.Count; j++)
		{
			// A record whose ID fails ITEMSHOW is shown as "-" in every line, and its detail
			// button gets the ID "0000".
			if (GSD.ITEMSHOW(neweqlist[j].ID))
			{
				DICs = GSD.ITEMDIC[neweqlist[j].ID];
				akm = GSD.AWSTRGET(neweqlist[j].AWAKE);
				if (neweqlist[j].PLUSVALUE > 0)
				{
					GameObject.Find(itemn + j.ToString()).GetComponent<Text>().text = GSD.REN(neweqlist[j].RECNT) 
						+ DICs.ITEM_NAME+akm + "+" + neweqlist[j].PLUSVALUE;
				}
				else if (neweqlist[j].PLUSVALUE == 0)
				{
					GameObject.Find(itemn + j.ToString()).GetComponent<Text>().text = GSD.REN(neweqlist[j].RECNT) 
						+ DICs.ITEM_NAME+akm ;
				}
				else
				{
					GameObject.Find(itemn + j.ToString()).GetComponent<Text>().text = GSD.REN(neweqlist[j].RECNT) 
						+ DICs.ITEM_NAME+akm + neweqlist[j].PLUSVALUE;
				}
				//装備レア度によって色を変える
				//colorはColor.RGBA
				switch (neweqlist[j].EQRANK)
				{
					case 0:
						//通常のレア度
						GameObject.Find(itemn + j.ToString()).GetComponent<Text>().color = new Color(0.2f, 0.2f, 0.2f);
						GameObject.Find(itemn + j.ToString()).GetComponent<Shadow>().enabled = false;
						GSD.EQALL_RL_IMGLIST[j].sprite = GSD.NULLSP;
						GSD.EQALL_RL_IMGLIST[j].sprite = GSD.ITEMICONDIC[neweqlist[j].ID].ICON_IMG.sprite;
						break;
					case 1:
						//紫っぽい
						GameObject.Find(itemn + j.ToString()).GetComponent<Text>().color = new Color(0.25f, 0.2f, 1f);
						GameObject.Find(itemn + j.ToString()).GetComponent<Shadow>().enabled = true;
						GSD.EQALL_RL_IMGLIST[j].sprite = GSD.RARESP;
						GSD.EQALL_RL_IMGLIST[j].sprite = GSD.ITEMICONDIC[neweqlist[j].ID].ICON_IMG.sprite;
						break;
					case 2:
						//赤みがさす
						GameObject.Find(itemn + j.ToString()).GetComponent<Text>().color = new Color(0.8f, 0.3f, 0.3f);
						GameObject.Find(itemn + j.ToString()).GetComponent<Shadow>().enabled = true;
						GSD.EQALL_RL_IMGLIST[j].sprite = GSD.LEGESP;
						GSD.EQALL_RL_IMGLIST[j].sprite = GSD.ITEMICONDIC[neweqlist[j].ID].ICON_IMG.sprite;
						break;
					case 3:
						GameObject.Find(itemn + j.ToString()).GetComponent<Text>().color = GSD.ColorGet("#006994FF");
						GameObject.Find(itemn + j.ToString()).GetComponent<Shadow>().enabled = true;
						GSD.EQALL_RL_IMGLIST[j].sprite = GSD.EPICSP;
						GSD.EQALL_RL_IMGLIST[j].sprite = GSD.ITEMICONDIC[neweqlist[j].ID].ICON_IMG.sprite;
						break;
					default: break;
				}

				//今回は0スタート
				detailstring = itemn + j.ToString();
				// An option that fails OPBOOLCHECK is shown as "なし" and set to 0 on the parsed
				// item, so the detail button below receives 0 and not the parsed code.
				if (GSD.OPBOOLCHECK(neweqlist[j].OP1))
				{
					GameObject.Find(detailstring + "OP1").GetComponent<Text>().text = "効果1：" + GSD.RET_OPSTR(neweqlist[j].OP1, neweqlist[j].OP1VALUE);
				}
				else
				{
					GameObject.Find(detailstring + "OP1").GetComponent<Text>().text = "効果1：なし";
					neweqlist[j].OP1 = 0;
				}
				if (GSD.OPBOOLCHECK(neweqlist[j].OP2))
				{
					GameObject.Find(detailstring + "OP2").GetComponent<Text>().text = "効果2：" + GSD.RET_OPSTR(neweqlist[j].OP2, neweqlist[j].OP2VALUE);
				}
				else
				{
					GameObject.Find(detailstring + "OP2").GetComponent<Text>().text = "効果2：なし";
					neweqlist[j].OP2 = 0;
				}
				if (GSD.OPBOOLCHECK(neweqlist[j].OP3))
				{
					GameObject.Find(detailstring + "OP3").GetComponent<Text>().text = "効果3：" + GSD.RET_OPSTR(neweqlist[j].OP3, neweqlist[j].OP3VALUE);
				}
				else
				{
					GameObject.Find(detailstring + "OP3").GetComponent<Text>().text = "効果3：なし";
					neweqlist[j].OP3 = 0;
				}
				detailstring = itemn2 + j.ToString();
				// The detail button gets a copy of the parsed fields, so it can show the item's
				// details without going back to this list.
				EQDetailBtnScript eqds = GameObject.Find(detailstring).GetComponent<EQDetailBtnScript>();
				eqds.ITEMID = neweqlist[j].ID;
				eqds.ITEMPLUS = neweqlist[j].PLUSVALUE;
				eqds.ITEMRARE = neweqlist[j].EQRANK;
				eqds.OP1 = neweqlist[j].OP1;
				eqds.OP2 = neweqlist[j].OP2;
				eqds.OP3 = neweqlist[j].OP3;
				eqds.OP1v= neweqlist[j].OP1VALUE;
				eqds.OP2v = neweqlist[j].OP2VALUE;
				eqds.OP3v = neweqlist[j].OP3VALUE;
				eqds.RECNT = neweqlist[j].RECNT;
				eqds.AWAKE = neweqlist[j].AWAKE;
			}
			else
			{
				//ボタンのやつ
				//EQALLのリストを作成する
				string aa = string.Empty;
				GameObject.Find(itemn + j.ToString()).GetComponent<Text>().text = "-";
				aa = itemn + j.ToString();
				GameObject.Find(aa + "OP1").GetComponent<Text>().text = "-";
				GameObject.Find(aa + "OP2").GetComponent<Text>().text = "-";
				GameObject.Find(aa + "OP3").GetComponent<Text>().text = "-";
				GSD.EQALL_RL_IMGLIST[j].sprite = GSD.NULLSP;
				detailstring = itemn2 + j.ToString();
				EQDetailBtnScript eqds = GameObject.Find(detailstring).GetComponent<EQDetailBtnScript>();
				eqds.ITEMID = "0000";
			}
		}
	}
}

/*
 * Fills the shared inventory detail panel, held in static fields on GSD, for the entry chosen by
 * the itemel category and the itemno index. ShowDetailItem first clears the values and widgets a
 * previous selection may have left, then branches on the category: plain items and spirits copy
 * fixed data from ITEMDIC, and equipment also derives its display name, ability value, sell price
 * and material costs. The equipment branch ends by passing the material slot and ability value to
 * SET_KYOUKA_RENSEI_SCRIPT.SetFunc. StarSet shows one rarity star per level.
 */
using UnityEngine;
using UnityEngine.UI;
using CodeStage.AntiCheat.ObscuredTypes;

public class InvSetTextScript : MonoBehaviour
{
	/// <summary>
	/// Index into the list that itemel picks; each branch checks it against that list's Count
	/// first.
	/// </summary>
	public int itemno = 0;
	/// <summary>
	/// Category switch: 0 reads C_INV_LIST_GL, 1 reads the E_INV_LIST_LIST_GL list for EQ_ELEM_GL,
	/// 2 reads O_INV_LIST_GL; other values only run the reset.
	/// </summary>
	public int itemel = 0;
	private bool kyoukaOKflg;

	/// <summary>
	/// Writes results only to shared GSD state and widgets, so any screen that reads these globals
	/// sees the latest selection.
	/// </summary>
	public void ShowDetailItem() {
		GSD.INVNO_GL = itemno;
		GSD.INVELEMENT_GL = itemel;
		// Icons are hidden before the branch shows only the one named "IC" + ITEMID_GL, so at most
		// one icon stays visible.
		GSD.EQIconOFF ();
		GSD.URINE.text = "-";
		GSD.MAT_URINE.text = string.Empty;

		GSD.MAT_IMG.sprite = GSD.NULLSP;
		GSD.MatSellImg.sprite = GSD.NULLSP;
		GSD.MAT_SELLVALUE = 0;
		GSD.K_NEED_MAT_ELEM = 0;
		GSD.K_UP_VALUE = 0;
		kyoukaOKflg = false;
		GSD.SUC_P_VALUE.text = string.Empty;
		GSD.SUC_A_VALUE.text = string.Empty;
		GSD.RSUC_P_VALUE.text = string.Empty;
		GSD.SPDV_TEXT.text = "-";
		GSD.ITEMN_ANIM_GL.Stop ();
		GSD.OP_NO_ARRAY_GL [0] = 0;
		GSD.OP_NO_ARRAY_GL [1] = 0;
		GSD.OP_NO_ARRAY_GL [2] = 0;
		// m and n stay 0 unless the equipment branch sets them, so an out-of-range or unpriced
		// entry passes 0 as the material slot to SetFunc.
		int m = 0;
		int n = 0;

		GSD.ITEMN_TEXT.color = new Color (0f, 0f, 0f);
		GSD.ITEMN_TEXT.gameObject.GetComponent<Shadow> ().enabled = false;
		GSD.GSTAR_OBJ_TR.localScale = new Vector2 (1f, 1f);
		GSD.SSTAR_OBJ_TR.localScale = new Vector2 (1f, 1f);
		GSD.LOCK_IMG.localScale = new Vector2 (0f, 0f);
		GSD.LockTrigger.localScale = new Vector2 (0f, 0f);
		GSD.MAT_IMG2.transform.localScale = new Vector2 (0f, 0f);
		// The selected option number is reset to -1 only when a different index is picked, so
		// clicking the same entry again keeps it.
		if (GSD.SelectEnd != itemno) {
			GSD.RENSEI_SELECT_OPNO = -1;
			GSD.SelectEnd = itemno;
		}

		switch (itemel) {
			case 0://アイテム
				if (itemno < GSD.C_INV_LIST_GL.Count) {
					ITEM_C C_SC = GSD.ITEMDIC[(string)GSD.C_INV_LIST_GL [itemno].ID];
					GSD.ITEMN_TEXT.text = C_SC.ITEM_NAME;//テキストにアイテム名
					GSD.ITEMID_GL = (string)GSD.C_INV_LIST_GL [itemno].ID;
					// GameObject.Find returns null when no object has this name, and the scale
					// call then throws.
					GameObject.Find ("IC" + GSD.ITEMID_GL).transform.localScale = new Vector2 (1f, 1f);
					GSD.INVCOUNT_GL = (int)GSD.C_INV_LIST_GL [itemno].COUNTv;
					GSD.SETSUMEI_TEXT.text = C_SC.ITEM_DETAIL;
					GSD.NOURYOKU_TEXT.text = C_SC.ITEM_VALUE.ToString ();

					GSD.OP1_TR.localScale = new Vector2 (0f, 0f);
					GSD.OP2_TR.localScale = new Vector2 (0f, 0f);
					GSD.OP3_TR.localScale = new Vector2 (0f, 0f);
					GSD.USEBTN_TR.localScale = new Vector2 (1f, 1f);
					GSD.EQBTN_TR.localScale = new Vector2 (0f, 0f);

					// A negative price, or exactly 98765, hides the sell button and shows "-".
					// ITEM_SELL_GL still takes the raw value.
					if (C_SC.ITEM_SELL >= 0 && C_SC.ITEM_SELL != 98765) {
						GSD.URINE.text = C_SC.ITEM_SELL.ToString() + " G";
						GSD.G_SELLVALUE = C_SC.ITEM_SELL;

						GSD.SELLBTN_TR.localScale = new Vector2 (1f, 1f);
					} else {
						GSD.SELLBTN_TR.localScale = new Vector2 (0f, 0f);
					}

					GSD.ITEM_SELL_GL = C_SC.ITEM_SELL;

					if (C_SC.ITEM_SC_FLG) {
						GSD.SCBTN.localScale = new Vector2 (1f, 1f);
					} else {
						GSD.SCBTN.localScale = new Vector2 (0f, 0f);
					}

					// StarSet is reached only when the index is in range.
					StarSet (C_SC.ITEM_RARE);
				} else {
					GSD.COGL.GetComponent<SET_INVENTRY_SCRIPT> ().SETSHOWRESET ();
				}
				break;
			case 1://装備
				if (itemno < GSD.E_INV_LIST_LIST_GL [GSD.EQ_ELEM_GL].Count) {
					string selectr = string.Empty;
					string h1 = "EITEM";
					string h2 = "/ItemHideNO";
					// For itemno 0 this builds "EITEM1/ItemHideNO", a 1-based row path. An empty
					// text in that row sends the panel to SETSHOWRESET.
					selectr = h1 + (itemno + 1).ToString () + h2;
					GSD.K_ITEMCLICKNO = itemno;

					string invNo = GameObject.Find (selectr).GetComponent<Text> ().text;
					if (invNo != string.Empty) {
						// int.Parse throws if the hidden text is not a whole number.
						int invHindex = int.Parse (invNo);
						float raritySrt = 1f;

						ITEM_C E_SC = (ITEM_C)GSD.ITEMDIC [GSD.E_INV_LIST_LIST_GL [GSD.EQ_ELEM_GL] [itemno].ID];
						string rankStr = " [ノーマル]";
						// Ranks above 3 are clamped and written back to the stored entry. Negative
						// ranks fall to the default case and keep the normal label, black text and
						// a 1x sell factor.
						if ((int)GSD.E_INV_LIST_LIST_GL [GSD.EQ_ELEM_GL] [itemno].EQRANK > 3) {
							GSD.E_INV_LIST_LIST_GL [GSD.EQ_ELEM_GL] [itemno].EQRANK = 3;
						}

						switch ((int)GSD.E_INV_LIST_LIST_GL [GSD.EQ_ELEM_GL] [itemno].EQRANK) {
							case 0://ノーマル
								rankStr = " [ノーマル]";
								GSD.ITEMN_TEXT.color = new Color (0f, 0f, 0f);
								GSD.ITEMN_TEXT.gameObject.GetComponent<Shadow> ().enabled = false;
								raritySrt = 1;
								break;
							case 1://レア
								rankStr = " [レア]";
								GSD.ITEMN_TEXT.color = new Color (0.25f, 0.20f, 1f);
								GSD.ITEMN_TEXT.gameObject.GetComponent<Shadow> ().enabled = true;
								// Turning the animator off and on again restarts its animation for
								// the higher ranks.
								GSD.ITEMN_ANIM_GL.enabled = false;
								GSD.ITEMN_ANIM_GL.enabled = true;
								raritySrt = 1.5f;
								break;
							case 2://レジェ
								rankStr = " [レジェンド]";
								GSD.ITEMN_TEXT.color = new Color (0.80f, 0.30f, 0.30f);
								GSD.ITEMN_TEXT.gameObject.GetComponent<Shadow> ().enabled = true;
								GSD.ITEMN_ANIM_GL.enabled = false;
								GSD.ITEMN_ANIM_GL.enabled = true;
								raritySrt = 2f;
								break;
							case 3://エピック
								rankStr = " [エピック]";
								GSD.ITEMN_TEXT.color = GSD.ColorGet ("#006994FF");
								GSD.ITEMN_TEXT.gameObject.GetComponent<Shadow> ().enabled = true;
								GSD.ITEMN_ANIM_GL.enabled = false;
								GSD.ITEMN_ANIM_GL.enabled = true;
								raritySrt = 2.5f;
								break;
							default:
								break;
						}

						string tav = GSD.AWSTRGET ((int)GSD.E_INV_LIST_LIST_GL [GSD.EQ_ELEM_GL] [itemno].AWAKE);
						GSD.K_NOW_PLUS_VALUE = (int)GSD.E_INV_LIST_LIST_GL [GSD.EQ_ELEM_GL] [itemno].PLUSVALUE;
						// The name is the REN prefix, the item name, the awakening text, then the
						// plus value and the rank label. A value of 0 adds no number, -2 adds "-2"
						// and 3 adds "+3".
						if ((int)GSD.E_INV_LIST_LIST_GL [GSD.EQ_ELEM_GL] [itemno].PLUSVALUE == 0) {
							GSD.ITEMN_TEXT.text = GSD.REN ((int)GSD.E_INV_LIST_LIST_GL [GSD.EQ_ELEM_GL] [itemno].RECNT) + E_SC.ITEM_NAME + tav + rankStr;
						} else if ((int)GSD.E_INV_LIST_LIST_GL [GSD.EQ_ELEM_GL] [itemno].PLUSVALUE < 0) {
							GSD.ITEMN_TEXT.text = GSD.REN ((int)GSD.E_INV_LIST_LIST_GL [GSD.EQ_ELEM_GL] [itemno].RECNT) + E_SC.ITEM_NAME + tav + "-" + Mathf.Abs ((int)GSD.E_INV_LIST_LIST_GL [GSD.EQ_ELEM_GL] [itemno].PLUSVALUE).ToString () + rankStr;
						} else {
							GSD.ITEMN_TEXT.text = GSD.REN ((int)GSD.E_INV_LIST_LIST_GL [GSD.EQ_ELEM_GL] [itemno].RECNT) + E_SC.ITEM_NAME + tav + "+" + GSD.E_INV_LIST_LIST_GL [GSD.EQ_ELEM_GL] [itemno].PLUSVALUE.ToString () + rankStr;
						}

						GSD.ITEMID_GL = GSD.E_INV_LIST_LIST_GL [GSD.EQ_ELEM_GL] [itemno].ID;
						GameObject.Find ("IC" + GSD.ITEMID_GL).transform.localScale = new Vector2 (1f, 1f);
						GSD.INVCOUNT_GL = 1;
						GSD.SETSUMEI_TEXT.text = E_SC.ITEM_DETAIL;
						float a = 0f;
						// a is the plus bonus: ITEM_STRONG_ADD 2 at plus 3 gives 6.
						a = (float)E_SC.ITEM_STRONG_ADD * (int)GSD.E_INV_LIST_LIST_GL [GSD.EQ_ELEM_GL] [itemno].PLUSVALUE;

						if (GSD.E_INV_LIST_LIST_GL [GSD.EQ_ELEM_GL] [itemno].LOCKFLG) {
							GSD.LOCK_IMG.localScale = new Vector2 (1f, 1f);
						} else {
							GSD.LOCK_IMG.localScale = new Vector2 (0f, 0f);
						}

						// The lock toggle can be clicked only when WINDOW_FLG_GL is 0.
						if (GSD.WINDOW_FLG_GL == 0) {
							GSD.LockTrigger.localScale = new Vector2 (1f, 1f);
						} else {
							GSD.LockTrigger.localScale = new Vector2 (0f, 0f);
						}

						float h = GSD.MAG_RETURN ((int)GSD.E_INV_LIST_LIST_GL [GSD.EQ_ELEM_GL] [itemno].EQRANK);
						// With ITEM_VALUE 10, a = 6 and a rank factor h of 1.5, e = floor(16 *
						// 1.5) = 24.
						int e = Mathf.FloorToInt ((E_SC.ITEM_VALUE + a) * h);
						// Slot 5 adds "％" and passes 1 to REV, while the other slots pass 0.
						if (GSD.EQ_ELEM_GL == 5) {
							GSD.NOURYOKU_TEXT.text = GSD.EQ_ELEM_STRING_GL + e.ToString () + "％" + GSD.REV (E_SC.ITEM_STRONG_ADD, (int)GSD.E_INV_LIST_LIST_GL [GSD.EQ_ELEM_GL] [itemno].RECNT, 1);
						} else {
							GSD.NOURYOKU_TEXT.text = GSD.EQ_ELEM_STRING_GL + e.ToString () + GSD.REV (E_SC.ITEM_STRONG_ADD, (int)GSD.E_INV_LIST_LIST_GL [GSD.EQ_ELEM_GL] [itemno].RECNT, 0);
						}

						// A negative result has its "+" signs removed from the whole line, so the
						// minus sign is not shown next to a plus.
						if (e < 0) {
							GSD.NOURYOKU_TEXT.text = GSD.NOURYOKU_TEXT.text.Replace ("+", string.Empty);
						}

						// m keeps the ability value for SetFunc. K_UP_VALUE keeps the per-plus
						// gain scaled by the same rank factor.
						m = e;
						GSD.K_UP_VALUE = E_SC.ITEM_STRONG_ADD * h;

						string v = GSD.OP_LIST_GL [(int)GSD.E_INV_LIST_LIST_GL [GSD.EQ_ELEM_GL] [itemno].OP1];
						string l = GSD.RET_OPSTR ((int)GSD.E_INV_LIST_LIST_GL [GSD.EQ_ELEM_GL] [itemno].OP1, (int)GSD.E_INV_LIST_LIST_GL [GSD.EQ_ELEM_GL] [itemno].OP1VALUE);

						string q = GSD.OP_LIST_GL [E_SC.ITEM_UQ_OPNO];
						string ukm = GSD.RET_OPSTR (E_SC.ITEM_UQ_OPNO, GSD.UQV_GET (E_SC.ITEM_ID, (int)GSD.E_INV_LIST_LIST_GL [GSD.EQ_ELEM_GL] [itemno].AWAKE));
						// The "+" is removed from the unique effect only when its base value is
						// negative and the item has no awakening.
						if ((int)E_SC.ITEM_UQ_VALUE < 0 && (int)GSD.E_INV_LIST_LIST_GL [GSD.EQ_ELEM_GL] [itemno].AWAKE == 0) {
							ukm = ukm.Replace ("+", string.Empty);
						}
						if (GSD.EQ_ELEM_GL == 0) {
							GSD.SPDV_TEXT.text = E_SC.ITEM_SPD.ToString ("F") + " 秒";
						}
						GSD.OP0_TEXT.text = "固有効果：" + ukm;
						// The option lines are kept in locals so the panel below can copy the same
						// strings.
						string WKU = GSD.OP0_TEXT.text;
						GSD.OP1_TEXT.text = "効果1：" + l;
						string EFF = "効果1：" + l;

						v = GSD.OP_LIST_GL [(int)GSD.E_INV_LIST_LIST_GL [GSD.EQ_ELEM_GL] [itemno].OP2];
						l = GSD.RET_OPSTR ((int)GSD.E_INV_LIST_LIST_GL [GSD.EQ_ELEM_GL] [itemno].OP2, (int)GSD.E_INV_LIST_LIST_GL [GSD.EQ_ELEM_GL] [itemno].OP2VALUE);
						GSD.OP2_TEXT.text = "効果2：" + l;
						string EFF2 = "効果2：" + l;

						v = GSD.OP_LIST_GL [(int)GSD.E_INV_LIST_LIST_GL [GSD.EQ_ELEM_GL] [itemno].OP3];
						l = GSD.RET_OPSTR ((int)GSD.E_INV_LIST_LIST_GL [GSD.EQ_ELEM_GL] [itemno].OP3, (int)GSD.E_INV_LIST_LIST_GL [GSD.EQ_ELEM_GL] [itemno].OP3VALUE);
						GSD.OP3_TEXT.text = "効果3：" + l;
						string EFF3 = "効果3：" + l;

						GSD.OP_NO_ARRAY_GL [0] = (int)GSD.E_INV_LIST_LIST_GL [GSD.EQ_ELEM_GL] [itemno].OP1;
						GSD.OP_NO_ARRAY_GL [1] = (int)GSD.E_INV_LIST_LIST_GL [GSD.EQ_ELEM_GL] [itemno].OP2;
						GSD.OP_NO_ARRAY_GL [2] = (int)GSD.E_INV_LIST_LIST_GL [GSD.EQ_ELEM_GL] [itemno].OP3;

						// Window values 0 and 1 show the plain option labels. Higher values show
						// the second panel and fill it with the same text.
						if (GSD.WINDOW_FLG_GL <= 1) {
							GSD.OPLABEL_SCALE (1);
							GSD.RENSEI_SCALE (0);
						} else {
							GSD.OPLABEL_SCALE (0);
							GSD.RENSEI_SCALE (1);
							GSD.RENSEI_OP0_TEXT.text = WKU;
							GSD.RENSEI_OP1_TEXT.text = EFF;
							GSD.RENSEI_OP2_TEXT.text = EFF2;
							GSD.RENSEI_OP3_TEXT.text = EFF3;

							switch (GSD.WINDOW_FLG_GL) {
								case 1://強化
									break;
								case 2://スペシャル
									break;
								case 3://練成
									break;
								case 4://ノーマルリボーン
									break;
								default:
									break;
							}
						}


						GSD.USEBTN_TR.localScale = new Vector2 (0f, 0f);
						GSD.EQBTN_TR.localScale = new Vector2 (1f, 1f);

						GSD.URINE.text = string.Empty;
						if (E_SC.ITEM_SELL >= 0 && E_SC.ITEM_SELL != 98765) {
							// The rank factor sets the sell price: ITEM_SELL 100 at legend rank
							// (2x) gives 200 G.
							GSD.G_SELLVALUE = Mathf.FloorToInt (E_SC.ITEM_SELL * raritySrt);
							GSD.URINE.text = GSD.G_SELLVALUE.ToString () + " G";
							GSD.ITEM_SELL_GL = GSD.G_SELLVALUE;

							// mv1 is the sell value divided by SOZAI_W, rounded down and raised to
							// at least 1. If SOZAI_W were 50, 200 G would give 4.
							int mv1 = Mathf.FloorToInt (GSD.G_SELLVALUE / GSD.SOZAI_W);
							if (mv1 < 1) {
								mv1 = 1;
							}
							GSD.MAT_SELLVALUE = mv1;

							// Maps the equipment slot to a material sprite index: 0→3, 1→4, 2→1,
							// 3→0, 4→2, 5→5. n keeps that index, and slots outside 0–5 leave n at
							// 0.
							switch (GSD.EQ_ELEM_GL) {
								case 0:
									n = 3;
									GSD.MAT_IMG.sprite = GSD.MAT_IMGLIST [3].sprite;
									GSD.MAT_URINE.text = mv1.ToString ();
									break;
								case 1:
									n = 4;
									GSD.MAT_IMG.sprite = GSD.MAT_IMGLIST [4].sprite;
									GSD.MAT_URINE.text = mv1.ToString ();
									break;
								case 2:
									n = 1;
									GSD.MAT_IMG.sprite = GSD.MAT_IMGLIST [1].sprite;
									GSD.MAT_URINE.text = mv1.ToString ();
									break;
								case 3:
									n = 0;
									GSD.MAT_IMG.sprite = GSD.MAT_IMGLIST [0].sprite;
									GSD.MAT_URINE.text = mv1.ToString ();
									break;
								case 4:
									n = 2;
									GSD.MAT_IMG.sprite = GSD.MAT_IMGLIST [2].sprite;
									GSD.MAT_URINE.text = mv1.ToString ();
									break;
								case 5:
									n = 5;
									GSD.MAT_IMG.sprite = GSD.MAT_IMGLIST [5].sprite;
									GSD.MAT_URINE.text = mv1.ToString ();
									break;
								default:
									break;
							}

							if (GSD.WINDOW_FLG_GL == 0) {
								GSD.MAT_IMG2.transform.localScale = new Vector2 (1f, 1f);
								// The second cost is mv1 / SOZAI_W2, rounded down, plus PLUSVALUE
								// / 3 in integer division, so plus 7 adds 2.
								int m1 = Mathf.FloorToInt (mv1 / GSD.SOZAI_W2) + Mathf.FloorToInt ((int)GSD.E_INV_LIST_LIST_GL [GSD.EQ_ELEM_GL] [itemno].PLUSVALUE / 3);//強化消費量減算
								if ((int)GSD.E_INV_LIST_LIST_GL [GSD.EQ_ELEM_GL] [itemno].GATYA_FLG > 0) {
									// A positive GATYA_FLG multiplies the cost by g_mag times that
									// flag.
									m1 *= GSD.g_mag * (int)GSD.E_INV_LIST_LIST_GL [GSD.EQ_ELEM_GL] [itemno].GATYA_FLG;
								}
								// Ranked gear never gets a zero cost here: a result of 0 becomes
								// 4.
								if ((int)GSD.E_INV_LIST_LIST_GL [GSD.EQ_ELEM_GL] [itemno].EQRANK > 0 && m1 == 0) {
									m1 = 4;
								}
								GSD.MAT_URINE2.text = m1.ToString ();
								GSD.MAT_SELLVALUE2 = m1;
							} else {
								GSD.MAT_IMG2.transform.localScale = new Vector2 (0f, 0f);
								GSD.MAT_URINE2.text = string.Empty;
							}

							GSD.K_NEED_MAT_ELEM = n;
							// Equipped or locked gear cannot be sold, even when it has a price.
							if (GSD.E_INV_LIST_LIST_GL [GSD.EQ_ELEM_GL] [itemno].EQFLG || GSD.E_INV_LIST_LIST_GL [GSD.EQ_ELEM_GL] [itemno].LOCKFLG) {
								GSD.SELLBTN_TR.localScale = new Vector2 (0f, 0f);
							} else {
								GSD.SELLBTN_TR.localScale = new Vector2 (1f, 1f);
							}

							// For equipment, the stars update only on the priced path, so unpriced
							// gear keeps the stars from before.
							StarSet (E_SC.ITEM_RARE);
						} else {
							GSD.SELLBTN_TR.localScale = new Vector2 (0f, 0f);
						}

						GSD.SCBTN.localScale = new Vector2 (0f, 0f);

					} else {
						GSD.COGL.GetComponent<SET_INVENTRY_SCRIPT> ().SETSHOWRESET ();
					}
					// OOR_FLG is false for an in-range index, even when the row text was empty,
					// and true otherwise.
					GSD.OOR_FLG = false;
				} else {
					GSD.LockTrigger.localScale = new Vector2 (0f, 0f);
					GSD.COGL.GetComponent<SET_INVENTRY_SCRIPT> ().SETSHOWRESET ();
					GSD.RANKUPGROUP.localScale = new Vector2 (0f, 0f);
					GSD.RU_RENSEINOBTN.localScale = new Vector2 (1f, 1f);
					GSD.OOR_FLG = true;
				}

				// Runs for every equipment selection, in range or not, after n and m are settled.
				GSD.COGL.GetComponent<SET_KYOUKA_RENSEI_SCRIPT> ().SetFunc (n, m);
				break;
			case 2://魂

				if (itemno < GSD.O_INV_LIST_GL.Count) {
					ITEM_C spirit = GSD.ITEMDIC [(string)GSD.O_INV_LIST_GL [itemno].IDs];
					GSD.ITEMN_TEXT.text = spirit.ITEM_NAME;//テキストにアイテム名
					GSD.ITEMID_GL = (string)GSD.O_INV_LIST_GL [itemno].IDs;
					GameObject.Find ("IC" + GSD.ITEMID_GL).transform.localScale = new Vector2 (1f, 1f);
					GSD.INVCOUNT_GL = (int)GSD.O_INV_LIST_GL [itemno].COUNTv;
					GSD.SETSUMEI_TEXT.text = spirit.ITEM_DETAIL;
					GSD.NOURYOKU_TEXT.text = spirit.ITEM_VALUE.ToString ();

					GSD.OP1_TR.localScale = new Vector2 (0f, 0f);
					GSD.OP2_TR.localScale = new Vector2 (0f, 0f);
					GSD.OP3_TR.localScale = new Vector2 (0f, 0f);
					// Spirits show neither the use button nor the equip button.
					GSD.USEBTN_TR.localScale = new Vector2 (0f, 0f);
					GSD.EQBTN_TR.localScale = new Vector2 (0f, 0f);

					if (spirit.ITEM_SELL >= 0 && spirit.ITEM_SELL != 98765) {
						GSD.URINE.text = spirit.ITEM_SELL.ToString () + " G";
						GSD.G_SELLVALUE = spirit.ITEM_SELL;

						GSD.SELLBTN_TR.localScale = new Vector2 (1f, 1f);
					} else {
						GSD.SELLBTN_TR.localScale = new Vector2 (0f, 0f);
					}

					GSD.ITEM_SELL_GL = spirit.ITEM_SELL;
					GSD.SCBTN.localScale = new Vector2 (0f, 0f);

					StarSet (spirit.ITEM_RARE);
				} else {
					GSD.COGL.GetComponent<SET_INVENTRY_SCRIPT> ().SETSHOWRESET ();
				}
				break;
			default:
				break;
		}
	}

	public void StarSet(int starC) {
		// Shows the first starC of GSTAR_LIST and hides the rest. With GSTAR 5 and starC 3, stars
		// 0–2 show and 3–4 hide. Zero or less hides all of them, and GSTAR or more shows all.
		for (int i = 0; i < GSD.GSTAR; i++) {
			if (i < starC) {
				GSD.GSTAR_LIST [i].localScale = new Vector2 (1f, 1f);
			} else {
				GSD.GSTAR_LIST [i].localScale = new Vector2 (0f, 0f);
			}
		}
	}
}

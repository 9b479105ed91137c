/*
 * Handles one shop button. ITEMBUY checks a per-item purchase limit, then the orb balance, then
 * takes the price and applies the purchase. A purchase either raises the pet or storage cap or
 * adds ITEMCOUNT copies to the inventory, and then saves. TabChange switches among three shop tabs
 * held on GSD. The third tab only opens after SHOPFLGCHECK fetches GSD.VGURL and finds "GET05" in
 * the reply. All player and shop state is read and written through the static PLAYER_C and GSD
 * members.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.UI;
using System.Collections.Generic;
using CodeStage.AntiCheat.ObscuredTypes;

public class ShopBuyScript : MonoBehaviour
{

	public string  ITEMID = string.Empty;
	/// <summary>
	/// Held as an ObscuredInt from the AntiCheat library, then compared with and subtracted from
	/// PLAYER_C.PL_ORBK.
	/// </summary>
	public ObscuredInt ITEMVALUE = 100; //入手価格
	public int ITEMCOUNT = 1;
	public int C_NO;

	
	public void ITEMBUY()
	{

		// flgf stays 0 when the purchase is allowed, and any positive value blocks it. For
		// 1023–1028, 1039, 1040, 1042 and 1045, any positive result of the count check blocks. Ids
		// not listed never block.
		int flgf = 0;
		switch (ITEMID) {
		case "1023":
			flgf = GSD.OTHERITEM_COUNT_CHECK ((string)ITEMID);
			break;
		case "1024":
			flgf = GSD.OTHERITEM_COUNT_CHECK ((string)ITEMID);
			break;
		case "1025":
			flgf = GSD.OTHERITEM_COUNT_CHECK ((string)ITEMID);
			break;
		case "1026":
			flgf = GSD.OTHERITEM_COUNT_CHECK ((string)ITEMID);
			break;
		case "1027":
			flgf = GSD.OTHERITEM_COUNT_CHECK ((string)ITEMID);
			break;
		case "1028":
			flgf = GSD.OTHERITEM_COUNT_CHECK ((string)ITEMID);
			break;


		case "1034":
			// For 1034 and 1038 the check only blocks at 5 or more; a result of 4 leaves flgf at
			// 0.
			if (GSD.OTHERITEM_COUNT_CHECK ((string)ITEMID) >= 5) {
				flgf = GSD.OTHERITEM_COUNT_CHECK ((string)ITEMID);
			}
			break;
		case "1038":
				if (GSD.OTHERITEM_COUNT_CHECK ((string)ITEMID) >= 5) {
					flgf = GSD.OTHERITEM_COUNT_CHECK ((string)ITEMID);
				}
				break;
		case "1039":
					
				flgf = GSD.OTHERITEM_COUNT_CHECK ((string)ITEMID);
				
			break;
		case "1040":
					
				flgf = GSD.OTHERITEM_COUNT_CHECK ((string)ITEMID);
				
			break;
		case "1042":
					
				flgf = GSD.OTHERITEM_COUNT_CHECK ((string)ITEMID);
				
	break;
		case "1045":
				
			flgf = GSD.OTHERITEM_COUNT_CHECK ((string)ITEMID);
			
		break;
		




		
		case "PETCAGE":
			// PETCAGE stops at GSD.PETCOUNTMAX. ARCCAGE stops at ADD_ARC 20, and since each
			// purchase adds 5, starting from 0 this allows four purchases.
			if (PLAYER_C.PL_PET_CAGE >= GSD.PETCOUNTMAX) {
				flgf = 1;
			}
			break;
		case "ARCCAGE":
			if (PLAYER_C.ADD_ARC >= 20) {
				flgf = 1;
			}
			break;
		default:
			
			
			break;
			}




		if (flgf <= 0) {


			if (ITEMVALUE <= PLAYER_C.PL_ORBK) {
				
				GSD.GLAC_GL.GetComponent<ClipPlayScript> ().acPlay ();

				if (ITEMID == "PETCAGE") {
					PLAYER_C.PL_ORBK -= ITEMVALUE;
					PLAYER_C.PL_PET_CAGE++;
					GSD.COGL_SCRIPT.IWindowShow ("連れていけるペットが1匹増えました！", true);
					PLAYER_C.PL_SML_SAVE ();

				}else if (ITEMID == "ARCCAGE") {
					PLAYER_C.PL_ORBK -= ITEMVALUE;
					PLAYER_C.ADD_ARC += 5;
					// The shown capacity is ADD_ARC plus 40, so ADD_ARC 20 shows 60.
					GSD.COGL_SCRIPT.IWindowShow ("倉庫の容量が" + (PLAYER_C.ADD_ARC +40) + "に拡張されました！", true);
					PLAYER_C.ACC_SAVE ();

				}else {
					

					GSD.ITEM_INV_ADD((string)ITEMID, (int)ITEMCOUNT);


					iTween.PunchScale(gameObject,iTween.Hash("x", 0.22f, "y", 0.22f, "delay", 0, "time", 0.33f));

					PLAYER_C.PL_ORBK -= ITEMVALUE;

					if (ITEMID == "1025" || ITEMID == "1026" || ITEMID == "1027") {
						// Only ids 1025–1027 recompute equipment-derived status after being added.
						GSD.GET_EQOP_STATUS ();
					}

				if (ITEMID == "0020" || ITEMID == "0021" || ITEMID == "0022" || ITEMID == "0023" || ITEMID == "0024" || ITEMID == "0025" || ITEMID == "0026" || ITEMID == "0027" || ITEMID == "0028" || ITEMID == "0030") {
							// Random.Range with ints excludes the upper bound, so this returns 0–9
							// and the listed ids get a bonus copy one time in ten.
							if (Random.Range (0, 10) == 3) {
								
								GSD.ITEM_INV_ADD (ITEMID, 1);

							GSD.COGL_SCRIPT.IWindowShow ("コングラッチュレーション！\n抽選に当たったため、もう1個同じものを獲得しました！", true);
							}
				}

				}
				// Runs after every successful purchase, including the cage purchases that already
				// saved their own data above. SHOPLIMITCHECK then refreshes the shop.
				PLAYER_C.PL_SAVE();

				GSD.COGL_SCRIPT.SHOPLIMITCHECK ();

			}else {

				GSD.COGL_SCRIPT.InstantText("オーブが不足しています。");

			}

		}else {


			GSD.COGL_SCRIPT.InstantText("これ以上同様のアイテムは購入できません。");
		}

	}


	public void TabChange()
	{
		GSD.kirikaeAudio.Play();

		switch (C_NO) {
		case 0:
			GSD.SHOPWND_TAB1.SetActive (true);
			GSD.SHOPWND_TAB2.SetActive (false);
			GSD.SHOPWND_TAB3.SetActive (false);
			break;
		case 1:
			GSD.SHOPWND_TAB1.SetActive (false);
			GSD.SHOPWND_TAB2.SetActive (true);
			GSD.SHOPWND_TAB3.SetActive (false);
			// Scrolls the tab 2 list back to its top.
			GameObject.Find ("SHOPPANEL/ScrollView2/Viewport/Content").transform.localPosition = new Vector2 (0.0f, 0.0f);
			break;
		case 2:
			
			// Tab 3 opens asynchronously, and tab visibility does not change until the request
			// finishes.
			StartCoroutine (SHOPFLGCHECK());
			
			break;

		default:
			break;
		}
	}

	public IEnumerator SHOPFLGCHECK()
	{
		string URL = GSD.VGURL;

		WWW www = new WWW(URL);
		// Suspends the coroutine until the request completes. If the reply lacks "GET05", the tabs
		// stay as they were and only a notice appears.
		yield return www;

		string ret = www.text;

		if (ret.IndexOf ("GET05") > -1) {
			GSD.SHOPWND_TAB1.SetActive (false);
			GSD.SHOPWND_TAB2.SetActive (false);
			GSD.SHOPWND_TAB3.SetActive (true);
			GameObject.Find ("SHOPPANEL/ScrollView3/Viewport/Content").transform.localPosition = new Vector2 (0.0f, 0.0f);
		} else {
			GSD.COGL_SCRIPT.IWindowShow ("現在、表示可能なアイテムはありません。",true);
		}
	}
}

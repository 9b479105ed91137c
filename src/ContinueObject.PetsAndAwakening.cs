/*
 * Rebuilds several scrolling menus from the global data in GSD and PLAYER_C: the pet-change list,
 * the awakening and rebook equipment lists and the breeder pet list, plus a few status labels.
 * Each list builder instantiates a Resources prefab per entry under a Content transform and places
 * it at a fixed top offset minus index times row height. It also stores the entry's list index in
 * a script on the row, so a later click can find the entry. AWAKEOKCHECK and the GODSTAGE pair
 * only return results. BREEDERPET_DELETE replaces the pet inventory, which shifts the indices
 * those rows hold.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

public partial class ContinueObject : MonoBehaviour
{
	/// <summary>
	/// Resets the pet-change panel and lists every pet in GSD.PET_INV_GL as one row at 3025 minus
	/// index times 97, so the third pet (i = 2) lands at y = 2831.
	/// </summary>
	public void PETCHANGE_MENUSET()
	{
		Transform content = GameObject.Find("PETCEQPANEL/ScrollView/Viewport/Content").transform;
		foreach (Transform child in content)
		{
			// Object.Destroy takes effect at the end of the frame, so the old rows still exist
			// under content while the new ones are added.
			UnityEngine.Object.Destroy(child.gameObject);
		}
		GameObject.Find("PETKOUKACHANGE_N").GetComponent<UnityEngine.UI.Text>().text = string.Empty;
		GameObject.Find("PEC_OP1").GetComponent<UnityEngine.UI.Text>().text = string.Empty;
		GameObject.Find("PEC_OP2").GetComponent<UnityEngine.UI.Text>().text = string.Empty;
		GameObject.Find("PCSELECT_ICON1").transform.localScale = new Vector2(0f, 0f);
		GameObject.Find("PCSELECT_ICON2").transform.localScale = new Vector2(0f, 0f);
		float top = 3025f;
		float rowHeight = 97f;
		for (int i = 0; i < GSD.PET_INV_GL.Count; i++)
		{
			// Spawned at screen centre, but the parent, scale and anchoredPosition set below
			// decide where it shows.
			GameObject row = UnityEngine.Object.Instantiate((GameObject)Resources.Load("PETCHANGE_ITEM"), new Vector2(Screen.width / 2, Screen.height / 2), Quaternion.identity);
			if (row == null)
			{
				continue;
			}
			row.transform.SetParent(content);
			row.transform.localScale = new Vector2(1f, 1f);
			row.transform.localPosition = new Vector3(0f, 0f, 15f);
			row.name = "PETCHANGE_ITEM" + i;
			row.GetComponent<RectTransform>().anchoredPosition = new Vector2(0f, top - i * rowHeight);
			PET_INV_C petInv = GSD.PET_INV_GL[i];
			PET_C pet = GSD.PETDIC[(int)petInv.PETID];
			// The icon reuses the sprite of the "mobimg" child of the pet's resource object, found
			// through the inventory pet's PETID.
			row.transform.FindChild("icon").GetComponent<UnityEngine.UI.Image>().sprite = pet.PET_RESOURCE.transform.FindChild("mobimg").GetComponent<SpriteRenderer>().sprite;
			row.transform.FindChild("name").GetComponent<UnityEngine.UI.Text>().text = pet.PETNAME + " Lv." + petInv.PETLV;
			// SCROLLNO ties the row back to its index in PET_INV_GL.
			row.GetComponent<PetOPChangeScript>().SCROLLNO = i;
		}
	}

	public void PCHANGE_LEGACY()
	{
		GameObject.Find("PETCHANGE_INVGROUPS/legacyITEM_VALUE/val").GetComponent<UnityEngine.UI.Text>().text = PLAYER_C.PL_LEGACY.ToString();
	}

	public void AWAKE_GOLDSET()
	{
		// Item "1046" is the item whose count AWAKEOKCHECK compares with GSD.EQAWAKEHUM; gold uses
		// the "N0" format, so 1234567 shows with group separators.
		GameObject.Find("awITEM_VALUE/Value").GetComponent<UnityEngine.UI.Text>().text = GSD.OTHERITEM_COUNT_CHECK("1046").ToString();
		GameObject.Find("awGOLD_VALUE/Value").GetComponent<UnityEngine.UI.Text>().text = PLAYER_C.PL_GOLD.ToString("N0");
	}

	/// <summary>
	/// Rebuilds the awakening list for the equipment list at index eqelem of
	/// GSD.E_INV_LIST_LIST_GL, after clearing the inspector and refreshing the item and gold
	/// counts. Rows sit at x 21, y 2530.5 minus index times 95.
	/// </summary>
	public void AWAKE_CONTENTSET(int eqelem, int contflg = 0)
	{
		GameObject original = (GameObject)Resources.Load("AWITEM");
		Transform content = GameObject.Find("AWAKEPANEL/ScrollView/Viewport/Content").transform;
		List<EQUIP_INV_C> list = GSD.E_INV_LIST_LIST_GL[eqelem];
		float top = 2530.5f;
		float rowHeight = 95f;
		GameObject.Find("AW_INSPECTOR/ITEMN").GetComponent<UnityEngine.UI.Text>().text = string.Empty;
		GameObject.Find("AW_INSPECTOR/ICON").GetComponent<UnityEngine.UI.Image>().sprite = GSD.NULLSP;
		GameObject.Find("AW_INSPECTOR/OP0").GetComponent<UnityEngine.UI.Text>().text = string.Empty;
		GameObject.Find("AW_INSPECTOR/OP0AF").GetComponent<UnityEngine.UI.Text>().text = string.Empty;
		GameObject.Find("AW_INSPECTOR/awitem01/value").GetComponent<UnityEngine.UI.Text>().text = "-";
		GameObject.Find("AW_INSPECTOR/awitem02/value").GetComponent<UnityEngine.UI.Text>().text = "-";
		AWAKE_GOLDSET();
		foreach (Transform item in content)
		{
			UnityEngine.Object.Destroy(item.gameObject);
		}
		for (int i = 0; i < list.Count; i++)
		{
			GameObject row = UnityEngine.Object.Instantiate(original, new Vector2(0f, 0f), Quaternion.identity);
			if (row == null)
			{
				continue;
			}
			row.transform.SetParent(content);
			row.transform.localScale = new Vector2(1f, 1f);
			row.name = "AW_ITEM" + i;
			row.GetComponent<RectTransform>().anchoredPosition = new Vector2(21f, top - i * rowHeight);
			// The name is the REN prefix, item name, awakening text and plus value: 3 gives "+3",
			// 0 adds nothing, and -2 prints its own minus sign.
			string text = GSD.AWSTRGET((int)list[i].AWAKE);
			if ((int)list[i].PLUSVALUE > 0)
			{
				row.transform.FindChild("ItemName").GetComponent<UnityEngine.UI.Text>().text = GSD.REN((int)list[i].RECNT) + GSD.ITEMDIC[list[i].ID].ITEM_NAME + text + "+" + list[i].PLUSVALUE;
			}
			else if ((int)list[i].PLUSVALUE == 0)
			{
				row.transform.FindChild("ItemName").GetComponent<UnityEngine.UI.Text>().text = GSD.REN((int)list[i].RECNT) + GSD.ITEMDIC[list[i].ID].ITEM_NAME + text;
			}
			else
			{
				row.transform.FindChild("ItemName").GetComponent<UnityEngine.UI.Text>().text = GSD.REN((int)list[i].RECNT) + GSD.ITEMDIC[list[i].ID].ITEM_NAME + text + list[i].PLUSVALUE;
			}
			// Equipped items get an "[E] " prefix and a teal tint; others are dark grey.
			if (list[i].EQFLG)
			{
				row.transform.FindChild("ItemName").GetComponent<UnityEngine.UI.Text>().text = "[E] " + row.transform.FindChild("ItemName").GetComponent<UnityEngine.UI.Text>().text;
				row.transform.FindChild("ItemName").GetComponent<UnityEngine.UI.Text>().color = new Color(0.2f, 0.5f, 0.5f);
			}
			else
			{
				row.transform.FindChild("ItemName").GetComponent<UnityEngine.UI.Text>().color = new Color(0.2f, 0.2f, 0.2f);
			}
			row.transform.FindChild("ItemID").GetComponent<UnityEngine.UI.Text>().text = list[i].ID;
			row.transform.FindChild("ItemIcon").GetComponent<UnityEngine.UI.Image>().sprite = GSD.ITEMICONDIC[list[i].ID].ICON_IMG.sprite;
			// The clamp writes back into the inventory entry itself and caps the rank at 3 before
			// it indexes GSD.SPICON_LIST_GL.
			if ((int)list[i].EQRANK > 3)
			{
				list[i].EQRANK = 3;
			}
			row.transform.FindChild("ItemRLIcon").GetComponent<UnityEngine.UI.Image>().sprite = GSD.SPICON_LIST_GL[(int)list[i].EQRANK];

			// Only locked items change the lock icon; an unlocked row keeps the prefab's own scale
			// for it.
			if (list[i].LOCKFLG)
			{
				row.transform.FindChild("ItemLockIcon").transform.localScale = new Vector2(1f, 1f);
			}
			row.GetComponent<EQAwakeScript>().SCROLLNO = i;
		}
		// contflg 1 returns the scroll view to its top; any other value keeps the current scroll.
		if (contflg == 1)
		{
			content.localPosition = new Vector2(0f, 0f);
		}
	}

	/// <summary>
	/// Returns 0 when awakening may proceed, else a code: 1 too little gold, 2 too few of item
	/// "1046", 3 awake level already 3 or more. Later checks overwrite earlier ones, so being short
	/// on gold with awake 3 returns 3.
	/// </summary>
	public int AWAKEOKCHECK(int awake)
	{
		int result = 0;
		if ((decimal)GSD.EQAWAKEGOLD > PLAYER_C.PL_GOLD)
		{
			result = 1;
		}
		if (GSD.OTHERITEM_COUNT_CHECK("1046") < GSD.EQAWAKEHUM)
		{
			result = 2;
		}
		if (awake >= 3)
		{
			result = 3;
		}
		return result;
	}

	/// <summary>
	/// Builds rows as AWAKE_CONTENTSET does, but for the rebook panel. Rows sit at x 21, y 6703
	/// minus index times 82, and each row holds a RebookScript index. This method sets the lock
	/// icon's scale both for locked and unlocked items.
	/// </summary>
	public void REBOOK_CONTENTSET(int eqelem, int contflg = 0)
	{
		GameObject original = (GameObject)Resources.Load("REB_ITEM");
		Transform content = GameObject.Find("REBOOK_PANEL/ScrollView/Viewport/Content").transform;
		List<EQUIP_INV_C> list = GSD.E_INV_LIST_LIST_GL[eqelem];
		float top = 6703f;
		float rowHeight = 82f;
		GameObject.Find("REBOOK_INV/REB_ITEMN").GetComponent<UnityEngine.UI.Text>().text = string.Empty;
		GameObject.Find("REBOOK_INV/ITEM_REBOOKSICON").GetComponent<UnityEngine.UI.Image>().sprite = GSD.NULLSP;
		GameObject.Find("REBOOK_INV/REB_OP0").GetComponent<UnityEngine.UI.Text>().text = string.Empty;
		GameObject.Find("REBOOK_INV/REB_OP1").GetComponent<UnityEngine.UI.Text>().text = string.Empty;
		GameObject.Find("REBOOK_INV/REB_OP2").GetComponent<UnityEngine.UI.Text>().text = string.Empty;
		GameObject.Find("REBOOK_INV/REB_OP3").GetComponent<UnityEngine.UI.Text>().text = string.Empty;
		GameObject.Find("REB_NOURYOKU").GetComponent<UnityEngine.UI.Text>().text = string.Empty;
		foreach (Transform item in content)
		{
			UnityEngine.Object.Destroy(item.gameObject);
		}
		for (int i = 0; i < list.Count; i++)
		{
			GameObject row = UnityEngine.Object.Instantiate(original, new Vector2(0f, 0f), Quaternion.identity);
			if (row == null)
			{
				continue;
			}
			row.transform.SetParent(content);
			row.transform.localScale = new Vector2(1f, 1f);
			row.name = "REB_ITEM" + i;
			row.GetComponent<RectTransform>().anchoredPosition = new Vector2(21f, top - i * rowHeight);
			string text = GSD.AWSTRGET((int)list[i].AWAKE);
			if ((int)list[i].PLUSVALUE > 0)
			{
				row.transform.FindChild("ItemName").GetComponent<UnityEngine.UI.Text>().text = GSD.REN((int)list[i].RECNT) + GSD.ITEMDIC[list[i].ID].ITEM_NAME + text + "+" + list[i].PLUSVALUE;
			}
			else if ((int)list[i].PLUSVALUE == 0)
			{
				row.transform.FindChild("ItemName").GetComponent<UnityEngine.UI.Text>().text = GSD.REN((int)list[i].RECNT) + GSD.ITEMDIC[list[i].ID].ITEM_NAME + text;
			}
			else
			{
				row.transform.FindChild("ItemName").GetComponent<UnityEngine.UI.Text>().text = GSD.REN((int)list[i].RECNT) + GSD.ITEMDIC[list[i].ID].ITEM_NAME + text + list[i].PLUSVALUE;
			}
			if (list[i].EQFLG)
			{
				row.transform.FindChild("ItemName").GetComponent<UnityEngine.UI.Text>().text = "[E] " + row.transform.FindChild("ItemName").GetComponent<UnityEngine.UI.Text>().text;
				row.transform.FindChild("ItemName").GetComponent<UnityEngine.UI.Text>().color = new Color(0.2f, 0.5f, 0.5f);
			}
			else
			{
				row.transform.FindChild("ItemName").GetComponent<UnityEngine.UI.Text>().color = new Color(0.2f, 0.2f, 0.2f);
			}
			row.transform.FindChild("ItemID").GetComponent<UnityEngine.UI.Text>().text = list[i].ID;
			row.transform.FindChild("ItemIcon").GetComponent<UnityEngine.UI.Image>().sprite = GSD.ITEMICONDIC[list[i].ID].ICON_IMG.sprite;
			if ((int)list[i].EQRANK > 3)
			{
				list[i].EQRANK = 3;
			}
			row.transform.FindChild("ItemRLIcon").GetComponent<UnityEngine.UI.Image>().sprite = GSD.SPICON_LIST_GL[(int)list[i].EQRANK];
			if (list[i].LOCKFLG)
			{
				row.transform.FindChild("ItemLockIcon").transform.localScale = new Vector2(1f, 1f);
			}
			else
			{
				row.transform.FindChild("ItemLockIcon").transform.localScale = new Vector2(0f, 0f);
			}
			row.GetComponent<RebookScript>().SCROLLNO = i;
		}
		if (contflg == 1)
		{
			content.localPosition = new Vector2(0f, 0f);
		}
	}

	/// <summary>
	/// Rebuilds GSD.PET_INV_GL without the entries whose indices are in DELNOLIST, keeping the
	/// order of the rest. Duplicate or out-of-range numbers remove nothing extra. Removing index 1
	/// from [A, B, C] gives [A, C], so C moves from index 2 to 1.
	/// </summary>
	public void BREEDERPET_DELETE(int[] DELNOLIST)
	{
		int count = GSD.PET_INV_GL.Count;
		bool flag = false;
		List<PET_INV_C> list = new List<PET_INV_C>();
		for (int i = 0; i < count; i++)
		{
			flag = false;
			for (int j = 0; j < DELNOLIST.Length; j++)
			{
				if (DELNOLIST[j] == i)
				{
					flag = true;
					break;
				}
			}
			if (!flag)
			{
				list.Add(GSD.PET_INV_GL[i]);
			}
		}
		GSD.PET_INV_GL = list;
	}

	/// <summary>
	/// Adds a row for each inventory pet whose PETID equals the PETTRADE_NEEDNO of the pet at
	/// GSD.PET_TRADENO and whose level is at least PETTRADE_NEEDLV. Rows already under content are
	/// left in place. The third match sits at y = 3915 - 2 * 161 = 3593.
	/// </summary>
	public void PETBRSET(int elem = 0)
	{
		GameObject row = null;
		GameObject original = (GameObject)Resources.Load("PETBRSELECTITEM");
		int needNo = GSD.PETDIC[(int)GSD.PET_TRADENO].PETTRADE_NEEDNO;
		int needLv = GSD.PETDIC[(int)GSD.PET_TRADENO].PETTRADE_NEEDLV;
		Transform content = GameObject.Find("PBRPANEL/ScrollView/Viewport/Content").transform;
		float top = 3915f;
		float rowHeight = 161f;
		int matches = 0;
		for (int i = 0; i < GSD.PET_INV_GL.Count; i++)
		{
			if (needNo != (int)GSD.PET_INV_GL[i].PETID || needLv > (int)GSD.PET_INV_GL[i].PETLV)
			{
				continue;
			}
			row = UnityEngine.Object.Instantiate(original, new Vector2(0f, 0f), Quaternion.identity);
			if (row != null)
			{
				row.transform.SetParent(content);
				row.transform.localScale = new Vector2(1f, 1f);
				row.name = "BRITEM" + matches;
				// Rows are placed by matches, the count of matching pets, so skipped pets leave no
				// gaps; PETINDEX still stores the full inventory index i.
				row.GetComponent<RectTransform>().anchoredPosition = new Vector2(9f, top - matches * rowHeight);
				row.transform.FindChild("ItemNameT").GetComponent<UnityEngine.UI.Text>().text = GSD.PETDIC[(int)GSD.PET_INV_GL[i].PETID].PETNAME + "Lv." + GSD.PET_INV_GL[i].PETLV;
				row.transform.FindChild("kouka1").GetComponent<UnityEngine.UI.Text>().text = GSD.RET_OPSTR((int)GSD.PET_INV_GL[i].PET_OP_1, (int)GSD.PET_INV_GL[i].PET_OP_1_V);
				row.transform.FindChild("kouka2").GetComponent<UnityEngine.UI.Text>().text = GSD.RET_OPSTR((int)GSD.PET_INV_GL[i].PET_OP_2, (int)GSD.PET_INV_GL[i].PET_OP_2_V);
				// All three select buttons carry the same inventory index i.
				row.transform.FindChild("selectbtn0").GetComponent<BreederScript>().PETINDEX = i;
				row.transform.FindChild("selectbtn1").GetComponent<BreederScript>().PETINDEX = i;
				row.transform.FindChild("selectbtn2").GetComponent<BreederScript>().PETINDEX = i;
			}
			// matches counts a pet even when Instantiate returns null, leaving an empty slot in
			// that case.
			matches++;
		}
	}

	/// <summary>
	/// Each setting shows "ON" only when its PLAYER_C value is exactly 1; any other value shows
	/// "OFF".
	/// </summary>
	public void LABELSETS()
	{
		string text = "OFF";
		if (PLAYER_C.SET_OP1 == 1)
		{
			text = "ON";
		}
		else
		{
			text = "OFF";
		}
		GameObject.Find("SETDETAILWND/DMG_V").GetComponent<UnityEngine.UI.Text>().text = text;
		if (PLAYER_C.SET_OP2 == 1)
		{
			text = "ON";
		}
		else
		{
			text = "OFF";
		}
		GameObject.Find("SETDETAILWND/EXPG_V").GetComponent<UnityEngine.UI.Text>().text = text;
		if (PLAYER_C.SET_OP3 == 1)
		{
			text = "ON";
		}
		else
		{
			text = "OFF";
		}
		GameObject.Find("SETDETAILWND/ART_V").GetComponent<UnityEngine.UI.Text>().text = text;
	}

	/// <summary>
	/// True when every special stage outside indices 0, 4, 9, 12 and 15 has a non-zero S_CLEAR_FLG;
	/// an empty list also gives true. The skip list matches GODSTAGE_STR.
	/// </summary>
	public bool GODSTAGE_OK()
	{
		bool result = true;
		for (int i = 0; i < GSD.STAGE_SP_LIST_GL.Count; i++)
		{
			if (i != 0 && i != 4 && i != 9 && i != 12 && i != 15 && GSD.STAGE_SP_LIST_GL[i].S_CLEAR_FLG == 0)
			{
				result = false;
				break;
			}
		}
		return result;
	}

	/// <summary>
	/// Builds the message from a fixed opening line, then each uncleared stage name under
	/// GODSTAGE_OK's filter followed by a space, then a fixed closing sentence.
	/// </summary>
	public string GODSTAGE_STR()
	{
		string text = "ボスを倒していない特殊ステージがあるようだ。\n\n";
		for (int i = 0; i < GSD.STAGE_SP_LIST_GL.Count; i++)
		{
			if (i != 0 && i != 4 && i != 9 && i != 12 && i != 15 && GSD.STAGE_SP_LIST_GL[i].S_CLEAR_FLG == 0)
			{
				text = text + GSD.STAGE_SP_LIST_GL[i].S_NAME + " ";
			}
		}
		text += "がまだクリアできてないみたいだな。";
		return text;
	}

	public void PetLockImageChange()
	{
		// Tints the lock image when PLvLockFlg is exactly 1, otherwise resets it to white.
		if (PLAYER_C.PLvLockFlg == 1)
		{
			GameObject.Find("PetLvupLocks").GetComponent<UnityEngine.UI.Image>().color = GSD.ColorGet("#FF9C9CFF");
		}
		else
		{
			GameObject.Find("PetLvupLocks").GetComponent<UnityEngine.UI.Image>().color = GSD.ColorGet("#FFFFFFFF");
		}
	}
}

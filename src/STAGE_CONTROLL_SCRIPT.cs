/*
 * Handles choosing and starting a stage. STAGE_BTN_SCRIPT writes the chosen numbers into GSD and
 * fills the name, enemy level and field count texts from one of three stage lists.
 * STAGE_GO_SCRIPT.SGo treats a non-empty name text, or a special flag, as the go signal and starts
 * LoadingStage. LoadingStage clears mobs and chests, rebuilds lists, turns the field on, shows the
 * stage name, spawns the set pets and syncs the auto-get buttons.
 */
using UnityEngine;
using System.Collections;
using CodeStage.AntiCheat.ObscuredTypes;
using Fungus;
using System;
using System.Collections.Generic;
using Boomlagoon.JSON;
using UnityEngine.UI;


public class STAGE_BTN_SCRIPT : MonoBehaviour 
{
	public int STAGE_NO;
	public int STAGE_P_NO;

    public void StageBtnClick()
    {
		GSD.STAGE_NO_GL = STAGE_NO;
		GSD.STAGE_SP_NO_GL = STAGE_P_NO;
		// yy and pp are zero-based list indices; a STAGE_NO of 0 or less makes yy negative, and
		// the texts are then left as they were.
		int yy = GSD.STAGE_NO_GL - 1;
		int pp = GSD.STAGE_SP_NO_GL - 1;
		if (yy > -1) 
		{
			// STAGE_NO 99 reads the special list at STAGE_P_NO; any other number reads the normal
			// list or the R list, chosen by STAGE_REV_FLG and indexed by STAGE_NO.
			if (GSD.STAGE_NO_GL == 99) 
			{
				if (GSD.STAGE_SP_LIST_GL [pp].S_CLEAR_FLG == 1) {
					GSD.STAGENAME_TEXT.text = GSD.STAGE_SP_LIST_GL [pp].S_NAME + "[クリア]";
				} else {
					GSD.STAGENAME_TEXT.text = GSD.STAGE_SP_LIST_GL [pp].S_NAME;
				}
				GSD.STAGELV_VALUE_TEXT.text = "敵レベル：" + GSD.STAGE_SP_LIST_GL [pp].LV_MIN.ToString () + " ～ ";
				GSD.STAGE_F_VALUE_TEXT.text = "フィールド：" + GSD.STAGE_SP_LIST_GL [pp].FIELD_CNT.ToString ();
				GSD.FIELD_COUNTER_GL = GSD.STAGE_SP_LIST_GL [pp].FIELD_CNT;
			} 
			else 
			{
				if (GSD.STAGE_REV_FLG == 0) 
				{
					if (GSD.STAGE_LIST_GL [yy].S_CLEAR_FLG == 1) 
					{
						GSD.STAGENAME_TEXT.text = GSD.STAGE_LIST_GL [yy].S_NAME + "[クリア]";
					} 
					else 
					{
						GSD.STAGENAME_TEXT.text = GSD.STAGE_LIST_GL [yy].S_NAME;
					}
					GSD.STAGELV_VALUE_TEXT.text = "敵レベル：" + GSD.STAGE_LIST_GL [yy].LV_MIN.ToString () + " ～ ";
					GSD.STAGE_F_VALUE_TEXT.text = "フィールド：" + GSD.STAGE_LIST_GL [yy].FIELD_CNT.ToString ();
					GSD.FIELD_COUNTER_GL = GSD.STAGE_LIST_GL [yy].FIELD_CNT;
				} 
				else 
				{
					if (GSD.STAGE_LIST_R_GL [yy].S_CLEAR_FLG == 1) 
					{
						GSD.STAGENAME_TEXT.text = GSD.STAGE_LIST_R_GL [yy].S_NAME + "[クリア]";
					} 
					else 
					{
						GSD.STAGENAME_TEXT.text = GSD.STAGE_LIST_R_GL [yy].S_NAME;
					}
					// The R list displays ten times its stored LV_MIN, so an LV_MIN of 7 is shown
					// as 70.
					GSD.STAGELV_VALUE_TEXT.text = "敵レベル：" + (GSD.STAGE_LIST_R_GL [yy].LV_MIN*10).ToString () + " ～ ";
					GSD.STAGE_F_VALUE_TEXT.text = "フィールド：" + GSD.STAGE_LIST_R_GL [yy].FIELD_CNT.ToString ();
					GSD.FIELD_COUNTER_GL = GSD.STAGE_LIST_R_GL [yy].FIELD_CNT;
				}
			}
		}
    }
}

public class STAGE_GO_SCRIPT : MonoBehaviour 
{

    public void SGo()
    {
		// Loading starts only when a stage name is showing; the special-list entry is read only
		// when the text is empty, because || short-circuits.
		if (string.Compare(GSD.STAGENAME_TEXT.text, string.Empty) != 0 || GSD.STAGE_SP_LIST_GL[GSD.STAGE_SP_NO_GL - 1].TOKUSYU_FLG >= 1) 
		{
			GSD.STAGE_SPRITE_SET();
			StartCoroutine(LoadingStage());      
        }
    }

	public IEnumerator LoadingStage()
	{
		// AllGuardWindow is at full scale while loading runs and goes back to zero scale once the
		// field is active.
		GameObject.Find("AllGuardWindow").transform.localScale = new Vector2(1.0f, 1.0f);
		// Destroy is deferred to the end of the frame, so the children being enumerated stay in
		// place until the loop ends; the finally block disposes the enumerator if it implements
		// IDisposable.
		System.Collections.IEnumerator items = GSD.MOB_GROUP.transform.GetEnumerator();
		try
		{
			while (items.MoveNext())
			{
				Transform item = (Transform)items.Current;
				// 対象のオブジェクト.
				GameObject targetObj = item.gameObject;
				// 削除
				Destroy(targetObj);
			}
		}
		finally
		{
			System.IDisposable disposable;
			if ((disposable = items as System.IDisposable) != null) disposable.Dispose();
		}
		items = GSD.CHESTGROUP_GL.transform.GetEnumerator();
		try
		{
			while (items.MoveNext())
			{
				Transform item = (Transform)items.Current;
				// 対象のオブジェクト.
				GameObject targetObj = item.gameObject;
				// 削除
				Destroy(targetObj);
			}
		}
		finally
		{
			System.IDisposable disposable;
			if ((disposable = items as System.IDisposable) != null) disposable.Dispose();
		}
		GSD.MOBLIST_SET();
		GSD.DROPLIST_SET();
		GSD.GAGE_SHOW(0);
		// The pause lets the deferred destroys take effect before STAGE_ON runs.
		yield return new WaitForSeconds(0.1f);

		GSD.STAGE_ON ();
		GSD.STAGEWND.SetActive(false);
		GameObject.Find("AllGuardWindow").transform.localScale = new Vector2(0.0f,0.0f);
		GSD.FIELD_GUI.SetActive(true);
		// Special stage 1 sets STAGE_FLG_GL to 0 and shows no label. Every other stage sets it to
		// 1 and pops up a name, and STAGE_SP_NO 13 uses SLATE_FIELD_NAME whatever STAGE_NO is.
		if (GSD.STAGE_NO_GL == 99 && GSD.STAGE_SP_NO_GL == 1) 
		{
			GSD.STAGE_FLG_GL = 0;
		} 
		else 
		{
			GSD.STAGE_FLG_GL = 1;
			if (GSD.STAGE_SP_NO_GL != 13) 
			{
				if (GSD.STAGE_NO_GL != 99) 
				{
					if (GSD.STAGE_REV_FLG == 0) 
					{
						GSD.COGL_SCRIPT.LABEL_POPUP (GSD.STAGE_LIST_GL[GSD.STAGE_NO_GL - 1].S_NAME);
					} 
					else 
					{
						GSD.COGL_SCRIPT.LABEL_POPUP (GSD.STAGE_LIST_R_GL[GSD.STAGE_NO_GL - 1].S_NAME);
					}
				}
				else
				{
					GSD.COGL_SCRIPT.LABEL_POPUP (GSD.STAGE_SP_LIST_GL[GSD.STAGE_SP_NO_GL - 1].S_NAME);
				}
			}
			else
			{
				GSD.COGL_SCRIPT.LABEL_POPUP(GSD.SLATE_FIELD_NAME);
			}
		}
		GSD.P_2.transform.localScale = new Vector2 (1f, 1f);
		// Clears pets left in every field slot before new ones are spawned.
		for (int z = 0; z < GSD.PETCOUNTMAX; z++) 
		{
			foreach (Transform item in GSD.FIELD_PET_LIST [z].transform) 
			{
				Destroy (item.gameObject);
			}
		}
		GSD.GET_EQOP_STATUS ();
		GSD.FALLSELLBTNTR.localScale = new Vector2 (1f, 1f);
		bool petflg = false;
		PET_INV_C pic = new PET_INV_C();
		int pcounter = 0;
		int order = 0;
		int pcc = 0;
		// Set pets fill the field slots in inventory order until PETCOUNTMAX is reached; pcounter
		// advances even when Instantiate returns null, which leaves that slot empty.
		for (int z = 0; z < GSD.PET_INV_GL.Count; z++) 
		{
			pic = GSD.PET_INV_GL [z];
			if (pic.PET_SET_FLG == 1) 
			{
				petflg = true;
				GameObject ibj;
				ibj = (GameObject)Instantiate(GSD.PETDIC[pic.PETID].PET_RESOURCE, new Vector3(0.0f, 0.0f, 20.0f), Quaternion.identity);
				if(ibj != null)
				{
					ibj.name = "PETOBJECT" + pcounter.ToString();
					ibj.transform.SetParent(GSD.FIELD_PET_LIST[pcounter].transform);
					ibj.transform.position = GSD.FIELD_PET_LIST[pcounter].transform.position;
					// Sorting order by slot: 0→150, 1→152, 2→151, 3→153, 4→154, so slot 1 draws
					// above slot 2. A slot above 4 keeps the previous value of order.
					switch (pcounter) 
					{
					case 0:
						order = 150;
						break;
					case 1:
						order = 152;
						break;
					case 2:
						order = 151;
						break;
					case 3:
						order = 153;
						break;
					case 4:
						order = 154;
						break;
					}
					ibj.transform.FindChild("mobimg").GetComponent<SpriteRenderer> ().sortingOrder = order;
					ibj.transform.localScale = new Vector2 (GSD.PETDIC[pic.PETID].PET_SIZE, GSD.PETDIC[pic.PETID].PET_SIZE);
				}
				pcounter++;
				if (pcounter >= GSD.PETCOUNTMAX) 
				{
					break;
				}
			}
		}
		GSD.EQAUTOGET_SPACE.SetActive (true);
		// With no pet set, auto-get is forced off and saved. In each branch the button matching
		// the current setting is tinted grey and the other one white.
		if (petflg)
		{
			if (PLAYER_C.PL_EQAUTO_GET == 1) 
			{
				GSD.EQAUTOGET_SPACE.transform.FindChild("EAON").GetComponent<Image>().color = GSD.ColorGet("#8A8A8AFF");
				GSD.EQAUTOGET_SPACE.transform.FindChild("EAOFF").GetComponent<Image>().color = GSD.ColorGet("#FFFFFFFF");
			} 
			else 
			{
				GSD.EQAUTOGET_SPACE.transform.FindChild("EAON").GetComponent<Image>().color = GSD.ColorGet("#FFFFFFFF");
				GSD.EQAUTOGET_SPACE.transform.FindChild("EAOFF").GetComponent<Image>().color = GSD.ColorGet("#8A8A8AFF");
			}
		} 
		else 
		{
			PLAYER_C.PL_EQAUTO_GET = 0;
			PLAYER_C.ACC_SAVE ();
			GSD.EQAUTOGET_SPACE.transform.FindChild("EAON").GetComponent<Image>().color = GSD.ColorGet("#FFFFFFFF");
			GSD.EQAUTOGET_SPACE.transform.FindChild("EAOFF").GetComponent<Image>().color = GSD.ColorGet("#8A8A8AFF");
		}

		GSD.FIELD_WAKU_OFF ();

		// For an entry whose TOKUSYU_FLG is 1, the parent of this button's object is destroyed
		// after loading finishes.
		if (GSD.STAGE_SP_LIST_GL [GSD.STAGE_SP_NO_GL - 1].TOKUSYU_FLG == 1) 
		{
			Destroy (this.gameObject.transform.parent.gameObject);
		}
	}

	/// <summary>
	/// Plays the key sound, opens the return-to-town window and brings AllGuardWindow back to full
	/// scale.
	/// </summary>
	public void TownBackWNDON()
	{
		GSD.KeyInAudio.Play();
		GSD.TownBackWND.SetActive(true);
		GameObject.Find("AllGuardWindow").transform.localScale = new Vector2(1.0f, 1.0f);
	}
}

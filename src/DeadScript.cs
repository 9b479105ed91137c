/*
 * Handles the death window in two ways: reviving in place, or returning to town. Returning clears
 * the field's mobs and chests, lowers the current stage's FIELD_CNT and raises HP. It also clears
 * the status effects and hides the windows. The act flag keeps a second return from starting while
 * one is running.
 */
using System;
using UnityEngine;

public class DeadScript : MonoBehaviour
{
	private bool act;

	/// <summary>
	/// Revives at once and resets the countdown that DeadLoop uses.
	/// </summary>
	public void DEAD_CLOSE()
	{
		GSD.DEAD_FLG = false;
		GSD.DEAD_TIME = GSD.DEAD_TIME_MAX;
		GSD.COGL_SCRIPT.REBORN();
	}

	public void RETURN_TOWN()
	{
		// Nothing happens on stage 0 or while a return is already running.
		if ((int)GSD.STAGE_NO_GL != 0 && !act)
		{
			act = true;
			GSD.CAM_GL.transform.position = GSD.CAM_V2;
			LoadingTown();
		}
	}

	public void LoadingTown()
	{
		GSD.TownBackWND.transform.localScale = new Vector2(0f, 0f);
		GameObject.Find("AllGuardWindow").transform.localScale = new Vector2(1f, 1f);
		foreach (Transform item in GSD.MOB_GROUP.transform)
		{
			UnityEngine.Object.Destroy(item.gameObject);
		}
		foreach (Transform item2 in GSD.CHESTGROUP_GL.transform)
		{
			UnityEngine.Object.Destroy(item2.gameObject);
		}
		// Stage 99 uses the special list at STAGE_SP_NO_GL, others the normal or reverse list.
		// Stage numbers are 1-based. FIELD_CNT drops by 10 but not below 1, so 7 becomes 1 and 25
		// becomes 15.
		if ((int)GSD.STAGE_NO_GL != 99)
		{
			if (GSD.STAGE_REV_FLG == 0)
			{
				GSD.STAGE_LIST_GL[(int)GSD.STAGE_NO_GL - 1].FIELD_CNT -= 10;
				if (GSD.STAGE_LIST_GL[(int)GSD.STAGE_NO_GL - 1].FIELD_CNT < 1)
				{
					GSD.STAGE_LIST_GL[(int)GSD.STAGE_NO_GL - 1].FIELD_CNT = 1;
				}
			}
			else
			{
				GSD.STAGE_LIST_R_GL[(int)GSD.STAGE_NO_GL - 1].FIELD_CNT -= 10;
				if (GSD.STAGE_LIST_R_GL[(int)GSD.STAGE_NO_GL - 1].FIELD_CNT < 1)
				{
					GSD.STAGE_LIST_R_GL[(int)GSD.STAGE_NO_GL - 1].FIELD_CNT = 1;
				}
			}
		}
		else
		{
			GSD.STAGE_SP_LIST_GL[(int)GSD.STAGE_SP_NO_GL - 1].FIELD_CNT -= 10;
			if (GSD.STAGE_SP_LIST_GL[(int)GSD.STAGE_SP_NO_GL - 1].FIELD_CNT < 1)
			{
				GSD.STAGE_SP_LIST_GL[(int)GSD.STAGE_SP_NO_GL - 1].FIELD_CNT = 1;
			}
		}
		GSD.DEAD_FLG = false;
		GSD.DEAD_TIME = GSD.DEAD_TIME_MAX;
		// Adds a large amount to current HP rather than setting it to a maximum.
		PLAYER_C.PL_NOW_HP += 999999999L;
		if (GSD.SlowTime >= 0)
		{
			GSD.SlowTime = 0;
			GSD.SLOW_FLG = false;
		}
		if (GSD.PoisonTime >= 0)
		{
			GSD.PoisonTime = 0;
			GSD.POISON_FLG = false;
		}
		if (GSD.RevTime >= 0)
		{
			GSD.RevTime = 0;
			GSD.REV_FLG = false;
		}
		GSD.STAGE_OFF();
		act = false;
		GSD.GAGE_SHOW(0);
		GameObject.Find("AllGuardWindow").transform.localScale = new Vector2(0f, 0f);
		GSD.TownBackWND.transform.localScale = new Vector2(1f, 1f);
		GSD.COGL_SCRIPT.MACHIRE(0);
		GSD.TownBackWND.SetActive(value: false);
		GSD.DEADWND.SetActive(value: false);
	}
}

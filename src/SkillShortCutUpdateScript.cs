/*
 * Keeps the skill and item shortcut bar in sync with player data. After an initial 2.25 s, and
 * then every 0.12 s while STAGE_FLG_GL is at least 1, it rewrites six skill level labels. It then
 * dims skill icons whose level is zero via scs_change, and refreshes four item slots with their
 * icon and owned count.
 */
using UnityEngine;
using UnityEngine.UI;

public class SkillShortCutUpdateScript : MonoBehaviour {
	private float upTimes=2.25f;
	private float MaxupTimes = 0.12f;
	private void FixedUpdate()
	{
		// Inside FixedUpdate, Time.deltaTime returns the fixed timestep, so the countdown advances
		// once per physics step.
		upTimes -= Time.deltaTime;
		if (upTimes < 0 && GSD.STAGE_FLG_GL >= 1)
		{
			upTimes = MaxupTimes;
			// Skill slots 0 to 2 show attack levels 1 to 3, skipping attack index 0. Slots 3 to 5
			// show support levels 0 to 2.
			GSD.SHORTCUT_S_ARRAY [0].LV_COUNT_TXT.text = "Lv." + PLAYER_SLV_C.S_ATK_ARRAY [1].ToString();
			GSD.SHORTCUT_S_ARRAY [1].LV_COUNT_TXT.text = "Lv." + PLAYER_SLV_C.S_ATK_ARRAY [2].ToString();
			GSD.SHORTCUT_S_ARRAY [2].LV_COUNT_TXT.text = "Lv." + PLAYER_SLV_C.S_ATK_ARRAY [3].ToString();
			GSD.SHORTCUT_S_ARRAY [3].LV_COUNT_TXT.text = "Lv." + PLAYER_SLV_C.S_HL_ARRAY [0].ToString();
			GSD.SHORTCUT_S_ARRAY [4].LV_COUNT_TXT.text = "Lv." + PLAYER_SLV_C.S_HL_ARRAY [1].ToString();
			GSD.SHORTCUT_S_ARRAY [5].LV_COUNT_TXT.text = "Lv." + PLAYER_SLV_C.S_HL_ARRAY [2].ToString();

			scs_change (0,0);
			scs_change (1,3);

			GSD.SHORTCUT_I_ARRAY [0].ICON.sprite = GSD.ITEMICONDIC [GSD.SHORTCUT_ARRAY [0]].ICON_IMG.sprite;
			GSD.SHORTCUT_I_ARRAY [0].LV_COUNT_TXT.text = GSD.C_COUNT_CHECK(GSD.SHORTCUT_ARRAY [0]).ToString();

			GSD.SHORTCUT_I_ARRAY [1].ICON.sprite = GSD.ITEMICONDIC [GSD.SHORTCUT_ARRAY [1]].ICON_IMG.sprite;
			GSD.SHORTCUT_I_ARRAY [1].LV_COUNT_TXT.text = GSD.C_COUNT_CHECK(GSD.SHORTCUT_ARRAY [1]).ToString();

			GSD.SHORTCUT_I_ARRAY [2].ICON.sprite = GSD.ITEMICONDIC [GSD.SHORTCUT_ARRAY [2]].ICON_IMG.sprite;
			GSD.SHORTCUT_I_ARRAY [2].LV_COUNT_TXT.text = GSD.C_COUNT_CHECK(GSD.SHORTCUT_ARRAY [2]).ToString();

			GSD.SHORTCUT_I_ARRAY [3].ICON.sprite = GSD.ITEMICONDIC [GSD.SHORTCUT_ARRAY [3]].ICON_IMG.sprite;
			GSD.SHORTCUT_I_ARRAY [3].LV_COUNT_TXT.text = GSD.C_COUNT_CHECK(GSD.SHORTCUT_ARRAY [3]).ToString();

		}
	}
	/// <summary>
	/// Tints three consecutive slots starting at sno: dark gray when the matching level is 0, white
	/// otherwise. For example, scs_change(1,3) checks support levels 0, 1 and 2 against slots 3, 4
	/// and 5. A selem other than 0 or 1 does nothing.
	/// </summary>
	public void scs_change(int selem,int sno)
	{
		switch(selem)
		{
		case 0:
			//攻撃
			for (int i = 0; i < 3; i++)
			{
				if(PLAYER_SLV_C.S_ATK_ARRAY[i+1] == 0)
				{
					GSD.SHORTCUT_S_ARRAY [sno].ICON.color = new Color (0.2f, 0.2f, 0.2f, 1);
				}else{
					GSD.SHORTCUT_S_ARRAY [sno].ICON.color = new Color (1, 1, 1, 1);
				}
				sno ++;
			}
			break;
		case 1:
			//補助
			for (int i = 0; i < 3; i++)
			{
				if(PLAYER_SLV_C.S_HL_ARRAY[i] == 0)
				{
					GSD.SHORTCUT_S_ARRAY [sno].ICON.color = new Color (0.2f, 0.2f, 0.2f, 1);
				}else{
					GSD.SHORTCUT_S_ARRAY [sno].ICON.color = new Color (1, 1, 1, 1);
				}
				sno ++;
			}
			break;
		}
	}
}

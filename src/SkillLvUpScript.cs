/*
 * Spends skill points to raise one skill level. SKILL_ELEM selects the attack, heal or passive
 * level array, and SKILL_NO selects the entry. A press runs up to Cbuff single-level steps, each
 * moving SKILL_NANIDO points from PL_SKILLPOINT to PL_AR_SKILLPOINT. The loop stops early at a
 * level cap or when points run out, and the levels are saved once afterwards.
 */
using UnityEngine;

public class SkillLvUpScript : MonoBehaviour {
	public int SKILL_NO;
	public int SKILL_ELEM;
	public int SKILL_NANIDO = 1;
	bool okflg = true;

	public int Count = 1;

	int Cbuff = 1;

	public void SkillLvUp()
	{
		if (PLAYER_C.PL_SKILLPOINT >= SKILL_NANIDO) {


		
			// A Count of 10 becomes 100 in multiplier mode 1 and 1000 in mode 2, so one button
			// does 10, 100 or 1000 steps.
			Cbuff = Count;

		if (PLAYER_C.PL_SKMAG_C == 1 && Count == 10) {
			Cbuff = 100;
		}
		if (PLAYER_C.PL_SKMAG_C == 2 && Count == 10) {
			Cbuff = 1000;
		}

		for (int z2 = 0; z2 < Cbuff; z2++) {
			okflg = true;
		if (PLAYER_C.PL_SKILLPOINT >= SKILL_NANIDO) {

				switch (SKILL_ELEM) {
		case 0:
			
			PLAYER_SLV_C.S_ATK_ARRAY [SKILL_NO]++;
			
			break;
			
		case 1:
			if (SKILL_NO == 0) {
				PLAYER_SLV_C.S_HL_ARRAY [SKILL_NO] += 1;
			}
			if (SKILL_NO == 1) {
				// Caps: heal 1 stops at 65, heal 2 at 30 and passive 2 at 35. Reaching a cap
				// clears okflg, which ends the loop with the limit message.
				if (PLAYER_SLV_C.S_HL_ARRAY [SKILL_NO] >= 65) {
					okflg = false;
					if (z2 > 9) {
						SET_PARAMETER_SCRIPT sps = new SET_PARAMETER_SCRIPT ();
						sps.SKILL_VALUE_SET ();
					}
				} else {
					PLAYER_SLV_C.S_HL_ARRAY [SKILL_NO] += 1;
				}
			}
			if (SKILL_NO == 2) {
				if (SKILL_NO == 2 && PLAYER_SLV_C.S_HL_ARRAY [SKILL_NO] >= 30) {
					okflg = false;
					if (z2 > 9) {
						SET_PARAMETER_SCRIPT sps = new SET_PARAMETER_SCRIPT ();
						sps.SKILL_VALUE_SET ();
					}
				} else {
					PLAYER_SLV_C.S_HL_ARRAY [SKILL_NO] += 1;
				}
			}
			break;
		case 2:
			if (SKILL_NO == 2 && PLAYER_SLV_C.S_PS_ARRAY [SKILL_NO] >= 35) {
					okflg = false;
			} else {
			PLAYER_SLV_C.S_PS_ARRAY [SKILL_NO]++;
			}
			break;	

			}

				if (okflg) {
		PLAYER_C.PL_SKILLPOINT -= SKILL_NANIDO;
		PLAYER_C.PL_AR_SKILLPOINT += SKILL_NANIDO;
					// Sound, punch animation and level-up text play only on the first step.
					if (z2 < 1) {
						GSD.SLAC_GL.GetComponent<ClipPlayScript> ().acPlay ();
						iTween.PunchScale (gameObject, iTween.Hash ("x", 0.32f, "y", 1.02f, "delay", 0, "time", 0.3f));
						GSD.COGL_SCRIPT.LvUpInstantText ();
					}

			// Skill values are recomputed after every step for single presses, but in batches only
			// on the last step (z2 9, 99 or 999).
			if (Cbuff == 1) {
				SET_PARAMETER_SCRIPT sps = new SET_PARAMETER_SCRIPT ();
				sps.SKILL_VALUE_SET ();
			} else if (Cbuff == 10) {
				if (z2 == 9) {
					SET_PARAMETER_SCRIPT sps = new SET_PARAMETER_SCRIPT ();
					sps.SKILL_VALUE_SET ();
					iTween.PunchScale (gameObject, iTween.Hash ("x", 0.32f, "y", 1.02f, "delay", 0, "time", 0.3f));
				}
			} else {
				if (z2 == 99 || z2 == 999) {
					SET_PARAMETER_SCRIPT sps = new SET_PARAMETER_SCRIPT ();
					sps.SKILL_VALUE_SET ();
					iTween.PunchScale (gameObject, iTween.Hash ("x", 0.32f, "y", 1.02f, "delay", 0, "time", 0.3f));
				}

			}

				}else {
					GSD.NotAudio.Play ();
					GSD.COGL_SCRIPT.InstantText ("レベルアップの限界値です。");

					SET_PARAMETER_SCRIPT sps = new SET_PARAMETER_SCRIPT ();
					sps.SKILL_VALUE_SET ();
					
					break;
				}

		}else {
			
			// In a batch, running out of points midway refreshes the values and stops without a
			// message.
			if (Cbuff != 1) {
				SET_PARAMETER_SCRIPT sps = new SET_PARAMETER_SCRIPT ();
				sps.SKILL_VALUE_SET ();
				break;
			} else {
				if (z2 < 1) {
					GSD.NotAudio.Play ();
					GSD.COGL_SCRIPT.InstantText ("スキルポイントが不足しています。");
					break;
				}
			}
		}


		}//for
			PLAYER_SLV_C.SLV_SAVE ();

		}else {
			GSD.COGL_SCRIPT.InstantText("スキルポイントが不足しています。");
	
		}
	}

}

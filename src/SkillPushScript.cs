/*
 * Activates a skill from a button. SkillPush requires GSD.M_POPFLG or a heal skill (SELEM 1), and
 * no stun. It charges TP equal to the skill's per-level cost times its level and spawns a named
 * object from GSD.A_ATKCOL. Attack skills use ColliderPut, which places the object under
 * GSD.MOB_GROUP and shakes the camera. Heal skills use ColliderPPut, which places it at the player
 * group under STAGE_OBJECTS.
 */
using UnityEngine;
using CodeStage.AntiCheat.ObscuredTypes;

public class SkillPushScript : MonoBehaviour {
	public int SELEM;
	public int SNO;
	int lv;
	int shouhi;
	float fbuff;
	
	public void SkillPush()
	{

		if (GSD.M_POPFLG || SELEM == 1) {

			if (GSD.STAN_FLG == false) {

			switch(SELEM){
			case 0:

					// Attack levels are read at SNO+1, so SNO 0 uses entry 1 and spawns S_ATK2.
					if (PLAYER_SLV_C.S_ATK_ARRAY [SNO + 1] > 0) {
						
						// Cost is floored; for example, syouhitp 2.5 at level 3 gives 7.5, floored
						// to 7.
						shouhi = Mathf.FloorToInt (SKILL_C.DETAIL_ATK_LIST [SNO + 1].syouhitp * PLAYER_SLV_C.S_ATK_ARRAY [SNO + 1]);

						if (PLAYER_C.PL_NOW_TP >= shouhi) {
							PLAYER_C.PL_NOW_TP -= shouhi;
							if (PLAYER_C.PL_NOW_TP <= 0) {

								PLAYER_C.PL_NOW_TP = 0;
							
							}

							switch (SNO) {
							case 0:
									
									
									ColliderPut ("S_ATK2");
										
									
									break;
							case 1:
									
									
									ColliderPut ("S_ATK3");
										
						
									break;
							case 2:
									
									// S_ATK4 only spawns while ASSLTBUFF is at most 30000. Past
									// that, TP is still spent and the punch still plays.
									if( GSD.ASSLTBUFF <= 30000 ) {
										ColliderPut ("S_ATK4");
										GSD.ASSLT++;
										GSD.ASSLTBUFF++;
									}
									break;
							default:
								break;
							}
							
							iTween.PunchScale(GSD.P_2,iTween.Hash("x", 0.5f, "y", 0.5f, "delay", 0, "time", 0.2f));
							
						} else {
							
							GSD.COGL_SCRIPT.InstantText("TPが足りません");
						}
					}


				break;


			case 1:

					if (PLAYER_SLV_C.S_HL_ARRAY [SNO] > 0) {
						shouhi = Mathf.FloorToInt (SKILL_C.DETAIL_HL_LIST [SNO].syouhitp * PLAYER_SLV_C.S_HL_ARRAY [SNO] ) ;
						
						if (PLAYER_C.PL_NOW_TP >= shouhi) {
							PLAYER_C.PL_NOW_TP -= shouhi;
							if (PLAYER_C.PL_NOW_TP <= 0) {
								
								PLAYER_C.PL_NOW_TP = 0;
								
							}
							
								
								
								switch (SNO) {
								case 0:
									ColliderPPut ("HEAL1");
									
									break;
								case 1:
									ColliderPPut ("HEAL2");
									break;
								case 2:
									ColliderPPut ("HEAL3");
									
									break;
								}
								

						} else {
							GSD.COGL_SCRIPT.InstantText("TPが足りません");
						}
					}
				break;
			default:
				break;

			}

		}else {
				GSD.COGL_SCRIPT.InstantText("スタン状態のためスキルを発動できません。");
			}
	}
	}
	
	
	
	public void ColliderPut(string collidername)
	{
		
		GameObject players_collider = Instantiate (GSD.A_ATKCOL, new Vector3 (0, 0, 20), Quaternion.identity) as GameObject;
		
		if (players_collider != null) {
			// The random suffix, 1–999998, keeps the names of concurrent objects distinct.
			players_collider.name = collidername + Random.Range (1, 999999);
			players_collider.transform.SetParent (GSD.MOB_GROUP.transform);
			players_collider.transform.position = GSD.MOB_GROUP.transform.position;
			players_collider.transform.localScale = new Vector2 (1, 1);
				
				
		}
		
		GSD.PLANIM_GL.SetBool ("atkflg", true);

		// KEIRYOU 0 gives the stronger and longer camera shake.
		if (PLAYER_C.KEIRYOU == 0) {
			iTween.ShakePosition(GSD.CAM_GL,iTween.Hash("y", 0.07, "x",  0.07, "delay", 0, "time", 0.22));
		}else {
			iTween.ShakePosition(GSD.CAM_GL,iTween.Hash("y", 0.03, "x",  0.03, "delay", 0, "time", 0.15));
		}
		
	}
	
	
	
	public void ColliderPPut(string collidername)
	{
		
		GameObject players_collider = Instantiate (GSD.A_ATKCOL, new Vector3 (0, 0, 20), Quaternion.identity) as GameObject;
		
		if (players_collider != null) {
			players_collider.name = collidername + Random.Range (1, 999999);
			players_collider.transform.SetParent (GSD.STAGE_OBJECTS.transform);
			players_collider.transform.position = GSD.PLAYERGROUP.transform.position;
			players_collider.transform.localScale = new Vector2 (1, 1);
			
			
		}
		
		
	}

}

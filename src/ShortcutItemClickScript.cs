/*
 * Uses the item bound to shortcut slot SNO. ItemSCFunc finds that ID in the inventory and applies
 * its effect through a switch on the ID, then shows feedback. USECHECK then consumes one copy and
 * refreshes the consumable inventory. syub records the effect kind: 0 HP, 1 TP, 2 both, 3 status
 * timer, 4 experience boost, and -1 an unrecognised ID, which consumes nothing. index and getflg
 * are fields, so USECHECK depends on the search that ran just before it.
 */
using UnityEngine;
using System.Collections.Generic;

public class ShortcutItemClickScript : MonoBehaviour {
	public int SNO;



	int ibuff;
	int index;
	int count;
	
	bool getflg;

	
	
	public void ItemSCFunc()
	{
		
		index = 0;
		
		count = 0;
		
		
		// The linear search stops at the first entry with the slot's ID. When nothing matches,
		// count stays 0 and no effect runs.
		for (int i = 0; i < GSD.C_INV_LIST_GL.Count; i++) {
			
			if (GSD.C_INV_LIST_GL [i].ID == GSD.SHORTCUT_ARRAY [SNO]) {
				index = i;
				
				getflg = true;
				
				count = GSD.C_INV_LIST_GL [i].COUNTv;
				
				break;
			}
		}

		if (count > 0 && getflg) {
		

		int syub = -1;
		int supChange = 0;

		switch (GSD.SHORTCUT_ARRAY [SNO]) {
		case "0001":
			syub = 0;
			supChange = 100;
			// Potions scale by the POTION status and floor the result; for example, base 100 with
			// POTION 25 gives 100 × 1.25 = 125.
			supChange = Mathf.FloorToInt(supChange* (1+(GSD.NOW_STATUS_GET ("POTION") / 100F)));
			PLAYER_C.PL_NOW_HP += supChange;
			break;


			
		case "0002":
				syub = 0;
				supChange = 400;
				supChange = Mathf.FloorToInt(supChange* (1+(GSD.NOW_STATUS_GET ("POTION") / 100F)));
				PLAYER_C.PL_NOW_HP += supChange;
			break;


			
		case "0003":
				syub = 0;
				supChange = 1000;
				supChange = Mathf.FloorToInt(supChange* (1+(GSD.NOW_STATUS_GET ("POTION") / 100F)));
				PLAYER_C.PL_NOW_HP += supChange;
			break;


			
		case "0004":
				syub = 0;
				supChange = 5000;
				supChange = Mathf.FloorToInt(supChange* (1+(GSD.NOW_STATUS_GET ("POTION") / 100F)));
				PLAYER_C.PL_NOW_HP += supChange;
			break;


			
		case "0005":
				syub = 0;
			// 0005, 0009, 0010 and 0011 add fixed amounts with no POTION scaling.
			supChange = 99999999;
			PLAYER_C.PL_NOW_HP += supChange;
			break;
			//tp回復
		case "0006":
				syub = 1;
				supChange = 30;
				supChange = Mathf.FloorToInt(supChange* (1+(GSD.NOW_STATUS_GET ("POTION") / 100F)));
				PLAYER_C.PL_NOW_TP += supChange;
			break;


			
		case "0007":
				syub = 1;
				supChange = 100;
				supChange = Mathf.FloorToInt(supChange* (1+(GSD.NOW_STATUS_GET ("POTION") / 100F)));
				PLAYER_C.PL_NOW_TP += supChange;
			break;


			
		case "0008":
				syub = 1;
				supChange = 300;
				supChange = Mathf.FloorToInt(supChange* (1+(GSD.NOW_STATUS_GET ("POTION") / 100F)));
				PLAYER_C.PL_NOW_TP += supChange;
			break;

			
		case "0009":
				syub = 1;
				supChange = 99999999;
				PLAYER_C.PL_NOW_TP += supChange;
			break;

			

			
		case "0010":
			syub = 2;
			supChange = 2000;
			PLAYER_C.PL_NOW_HP += supChange;
			PLAYER_C.PL_NOW_TP += supChange;
			break;


			
		case "0011":
				syub = 2;
				supChange = 9999999;
			PLAYER_C.PL_NOW_HP += supChange;
			PLAYER_C.PL_NOW_TP += supChange;
			break;
			



		case "0018":
				syub = 4;

			PLAYER_C.PL_EXPUP_S += 300;

			break;

			
		case "0012":
				syub = 3;
			
			
				// Sets AUTOHEAL to 30 instead of adding to it.
				PLAYER_C.AUTOHEAL = 30;
			
			


			break;


			
			
		//HP大回復ポーション5%
		case "7000":
				syub = 0;
				// 7000–7005 heal a floored fraction of the HP status; for example, HP 1234 at 5%
				// gives 61.
				supChange = Mathf.FloorToInt(GSD.NOW_STATUS_GET ("HP") * 0.05F);
				PLAYER_C.PL_NOW_HP += supChange;
			break;

			
		//HP大回復ポーション8%
		case "7001":
				syub = 0;
				supChange = Mathf.FloorToInt(GSD.NOW_STATUS_GET ("HP") * 0.08F);
				PLAYER_C.PL_NOW_HP += supChange;
			break;

			
		//HP大回復ポーション10%
		case "7002":
				syub = 0;

				supChange = Mathf.FloorToInt(GSD.NOW_STATUS_GET ("HP") * 0.1F);
				PLAYER_C.PL_NOW_HP += supChange;
			break;

			
		//HP大回復ポーション12%
		case "7003":
			syub = 0;
			supChange = Mathf.FloorToInt(GSD.NOW_STATUS_GET ("HP") * 0.12F);
			PLAYER_C.PL_NOW_HP += supChange;
			break;

			
		//HP大回復ポーション15%
		case "7004":
				syub = 0;
			supChange = Mathf.FloorToInt(GSD.NOW_STATUS_GET ("HP") * 0.15F);
			PLAYER_C.PL_NOW_HP += supChange;
			break;


			
		//HP大回復ポーション50%
		case "7005":
				syub = 0;

				supChange = Mathf.FloorToInt(GSD.NOW_STATUS_GET ("HP") * 0.5F);
				PLAYER_C.PL_NOW_HP += supChange;
			break;
			//毒治療
		case "7006":
				syub = 3;
				// Cures set a timer slot to 60. 7006–7010 write POSION_TIME slots 0–4, and
				// 7011–7013 and 7021 write HEAL_TIME slots 2–5.
				GSD.POSION_TIME [0] = 60;
			break;

			
		//麻痺治療
		case "7007":
				syub = 3;
			GSD.POSION_TIME [1] = 60;
			break;

			
		//魅了治療
		case "7008":
				syub = 3;
			GSD.POSION_TIME [2] = 60;
			break;

			
		//睡眠治療
		case "7009":
			syub = 3;
			GSD.POSION_TIME [3] = 60;
			break;

			
		//凍結治療
		case "7010":
				syub = 3;
			GSD.POSION_TIME [4] = 60;
			break;

			
		//炎上治療
		case "7011":
				syub = 3;
			GSD.HEAL_TIME [2] = 60;
			break;

			
		//バブル治療
		case "7012":
				syub = 3;
			GSD.HEAL_TIME [3] = 60;
			break;

			
		//恐怖治療
		case "7013":
				syub = 3;
			GSD.HEAL_TIME [4] = 60;
			break;

			
		//虚弱治療
		case "7021":
				syub = 3;
			GSD.HEAL_TIME [5] = 60;
			break;

		default:
				break;
		}

		if (syub != -1) {
			if (syub == 0) {
				
				GSD.COGL_SCRIPT.TextShow( "HP+" + supChange, 0.5F, 0 ,false,0);
				
			}
			if (syub == 1) {
				
				GSD.COGL_SCRIPT.TextShow(  "TP+" + supChange, 0.5F, 0 ,false,0);
				
			}
			if (syub == 2) {
				
				// Both popups show the same amount, since 0010 and 0011 add one value to HP and
				// TP.
				GSD.COGL_SCRIPT.TextShow(  "HP+" + supChange, 0.5F, 0 ,false,0);
				GSD.COGL_SCRIPT.TextShow(  "TP+" + supChange, 0.5F, 0 ,false,0);

				
			}
			if (syub == 3) {
				GSD.renseiaudio.Play ();
			}
			if (syub == 4) {
				GSD.ITEMUSECLIP_GL.acPlay();
			}

			USECHECK ();
		}
		}
	}
	
	
	public void USECHECK()
	{
		/*あるかどうか*/
		if (getflg) {
			
			
			// Decrements the entry found by the search and removes that object once its count
			// reaches 0 or below.
			GSD.C_INV_LIST_GL[index].COUNTv--;
			
			
			if (GSD.C_INV_LIST_GL[index].COUNTv <= 0) {
				
				GSD.C_INV_LIST_GL.Remove (GSD.C_INV_LIST_GL[index]);
				
				
			}
			
			GSD.COGL.GetComponent<SET_INVENTRY_SCRIPT>().SETCONSUMEINV ();

			GSD.ITEMUSECLIP_GL.acPlay();

			
		}
	}
}

/*
 * Computes the player's current stats from a stat name by adding base values, RETURN_STATUS
 * results, equipment bonuses in ADD_EQ_C and temporary bonuses in TEMP_ADD_S_C, and also works out
 * the auto-recovery interval and the attack-speed value. NOW_STATUS_GET builds the shared
 * name-to-case map bd on its first call and calls itself for stats built on other stats, such as
 * DEF from VIT and the resistances from INT and ALL_RES. Reading CRITICAL, or calling ASPD_GET,
 * also writes shared buff fields and flags, so those values are only current after these calls.
 * The remaining methods reset the artifact list and switch menu panels by finding scene objects by
 * name.
 */
using System.Collections.Generic;
using UnityEngine;

using UnityEngine.SceneManagement;
using UnityEngine.UI;

using CodeStage.AntiCheat.ObscuredTypes;
using UnityEngine.EventSystems;


public static partial class GSD
{
	//共有で使うステータスをここで計算し数値にして返す
	public static int NOW_STATUS_GET(string sName)
	{
		// n, n2 and s are scratch values reused by the cases. ret starts at 0 and is returned
		// unchanged for a null name, an unknown name, and case 28.
		int n, n2, s;
		int ret = 0;

		float ftemp = 0;
		float dtemp = 0;

		if (sName != null)
		{
			// The map is built once and cached in bd. Its 53 entries (0–52) match the switch
			// cases, so a new stat needs both a map entry and a case.
			if (bd == null)
			{
				var d = new Dictionary<string, int>(53)
			{
				{"HP",0},
				{"TP",1 },
				{"ATK",2 },
				{"DEF",3 },
				{"HIT",4},
				{"AVOID",5 },
				{"CRITICAL",6 },
				{"DMG",7 },
				{"DMGCUT",8 },
				{"ATKCOUNT",9 },
				{"STAN",10 },
				{"EXP",11 },
				{"GOLD",12 },
				{"STR",13 },
				{"INT",14 },
				{"VIT",15 },
				{"DEX",16 },
				{"LUK",17 },
				{"HPAUTO",18 },
				{"TPAUTO",19 },
				{"SKILLBST",20 },
				{"SENRI",21 },
				{"CRDMG",22 },
				{"MATHUNTER",23 },
				{"RAREDROP",24 },
				{"LEGEDROP",25 },
				{"LEGACYCOST",26 },
				{"POTION",27 },
				{"ASPD",28 },
				{"COUNTER",29 },
				{"POISON_RES",30 },
				{"STAN_RES",31 },
				{"HP_DRAIN",32 },
				{"TP_DRAIN",33 },
				{"STR_RATIO",34 },
				{"INT_RATIO",35 },
				{"VIT_RATIO",36 },
				{"DEX_RATIO",37 },
				{"LUK_RATIO",38 },
				{"CHEST_DROP",39 },
				{"MAT_P",40 },
				{"TP_ADD",41 },
				{"SLOW_RES",42 },
				{"HEAL_ADD",43 },
				{"MOBHP_SUB",44 },
				{"REV_RES",45 },
				{"AUTO_HEAL",46 },
				{"AUTO_PROTECT",47 },
				{"AUTO_HASTE",48 },
				{"PARRY",49 },
				{"GET_LEGASY",50 },
				{"ALL_RES",51 },
				{"COUNTER_POWERSLASH",52 }
			};
				bd = d;
			}

			int key;
			if (bd.TryGetValue(sName, out key))
			{
				switch (key)
				{


					case 0:

						// The flat equipment HP and the base sum are each scaled by the same
						// percentage and floored separately before adding. Each skill level in
						// S_PS_ARRAY[0] adds 50 before scaling. Example: base sum 1000, ADD_HP
						// 105, ADD_HP_P 10 → 1100 + floor(115.5) = 1215.
						n = Mathf.FloorToInt(ADD_EQ_C.ADD_HP * (1 + ADD_EQ_C.ADD_HP_P / 100f));
						ret = (Mathf.FloorToInt((BASE_HP + RETURN_STATUS(HP) + PLAYER_SLV_C.S_PS_ARRAY[0] * 50) * (1 + ADD_EQ_C.ADD_HP_P / 100f))) + n;
						break;
					case 1:
						// TP uses the same formula as HP, with 20 per skill level in
						// S_PS_ARRAY[1].
						n = Mathf.FloorToInt(ADD_EQ_C.ADD_TP * (1 + ADD_EQ_C.ADD_TP_P / 100f));
						ret = (Mathf.FloorToInt((BASE_TP + RETURN_STATUS(TP) + PLAYER_SLV_C.S_PS_ARRAY[1] * 20) * (1 + ADD_EQ_C.ADD_TP_P / 100f))) + n;
						break;
					case 2:
						ret = BASE_ATK + RETURN_STATUS(GSD.ATK) + ADD_EQ_C.ADD_EQBASE_ATK + ADD_EQ_C.ADD_ATK;
						break;
					case 3:
						// DEF is scaled by VIT, which is fetched by recursion. The float cast
						// keeps the fraction, so VIT 250 gives a factor of 1.5.
						n = NOW_STATUS_GET("VIT");
						dtemp = 1 + (float)n / 500;

						s = ADD_EQ_C.ADD_DEF_P + BASE_ADD_DEF;
						// The percentage is turned into a float through a string round trip, so
						// ftemp = 1 + s/100. Example: DEF sum 200, s 20, VIT 250 → floor(200 × 1.2
						// × 1.5) = 360.
						ftemp = 1 + float.Parse(s.ToString("F")) / 100;
						ret = Mathf.FloorToInt((BASE_DEF + RETURN_STATUS(GSD.DEF) + ADD_EQ_C.ADD_EQBASE_DEF + ADD_EQ_C.ADD_DEF) * ftemp * dtemp);
						break;
					case 4:
						ret = BASE_HIT + RETURN_STATUS(GSD.HIT) + ADD_EQ_C.ADD_EQBASE_HIT + ADD_EQ_C.ADD_HIT;

						break;

					case 5:
						ret = BASE_AVOID + RETURN_STATUS(GSD.AVOID) + ADD_EQ_C.ADD_EQBASE_AVOID + ADD_EQ_C.ADD_AVOID;
						break;

					case 6:
						// While POSION_TIME[1] is positive, a 1500 bonus is written into the
						// shared TEMP_ADD_S_C field, and it is cleared otherwise, so reading
						// CRITICAL also refreshes that field.
						if (POSION_TIME[1] > 0)
						{
							TEMP_ADD_S_C.ADD_CRITICAL = 1500;
						}
						else
						{
							TEMP_ADD_S_C.ADD_CRITICAL = 0;
						}
						ret = BASE_CRITICAL + RETURN_STATUS(GSD.CRITICAL) + ADD_EQ_C.ADD_CRITICAL + TEMP_ADD_S_C.ADD_CRITICAL;
						break;

					case 7:
						ret = BASE_ADD_DMG + ADD_EQ_C.ADD_EQBASE_DMG + RETURN_STATUS(GSD.ADDDMG) + ADD_EQ_C.ADD_DAMAGE;
						break;

					case 8:
						ret = BASE_ADD_DEF + RETURN_STATUS(GSD.DMGCUT) + ADD_EQ_C.ADD_DEF_P;
						break;
					case 9:
						ret = BASE_ADD_ATKCOUNT + RETURN_STATUS(GSD.ADDATKCOUNT) + ADD_EQ_C.ADD_ATKCOUNT;
						break;
					case 10:
						ret = BASE_STAN + RETURN_STATUS(GSD.STAN) + ADD_EQ_C.ADD_STAN;
						break;
					case 11:
						// Item counts add to EXP: each "1002" gives 3 and each "1023" gives 50.
						// Example: two and one → 56 on top of equipment.
						ret = ADD_EQ_C.ADD_EXP + OTHERITEM_COUNT_CHECK("1002") * 3 + OTHERITEM_COUNT_CHECK("1023") * 50;
						break;
					case 12:
						ret = ADD_EQ_C.ADD_GOLD + OTHERITEM_COUNT_CHECK("1001") * 3;
						break;
					case 13:
						// Integer division happens before the multiply, so the bonus grows once
						// every 5 levels. Example: level 23, ratio 2 → 4 × 2 = 8.
						n2 = (int)PLAYER_C.PL_LV / 5 * ADD_EQ_C.ADD_STR_RATIO;
						ret = BSLIST_GL[0].VALUE + BSLIST_GL[0].ADDETCVALUE + ADD_EQ_C.ADD_STR + TEMP_ADD_S_C.ADD_STR + n2;
						break;
					case 14:
						// INT, DEX and LUK have no level-ratio term here. The INT ratio is added
						// only inside the resistance cases.
						ret = BSLIST_GL[1].VALUE + BSLIST_GL[1].ADDETCVALUE + ADD_EQ_C.ADD_INT + TEMP_ADD_S_C.ADD_INT;
						break;
					case 15:
						n2 = (int)PLAYER_C.PL_LV / 5 * ADD_EQ_C.ADD_VIT_RATIO;
						ret = BSLIST_GL[2].VALUE + BSLIST_GL[2].ADDETCVALUE + ADD_EQ_C.ADD_VIT + TEMP_ADD_S_C.ADD_VIT + n2;
						break;
					case 16:
						ret = BSLIST_GL[3].VALUE + BSLIST_GL[3].ADDETCVALUE + ADD_EQ_C.ADD_DEX + TEMP_ADD_S_C.ADD_DEX;
						break;
					case 17:
						ret = BSLIST_GL[4].VALUE + BSLIST_GL[4].ADDETCVALUE + ADD_EQ_C.ADD_LUK + TEMP_ADD_S_C.ADD_LUK;
						break;

					case 18: //AUTOHP
					{
							// A fixed 10 is added before the percentage scaling. Example: n = 30
							// with ADD_HP_AUTO_P 50 → 45.
							n = BASE_ADD_HPAUTO + ADD_EQ_C.ADD_HPAUTO + TEMP_ADD_S_C.ADD_HPAUTO + 10;
							dtemp = float.Parse(n.ToString()) * (1 + ADD_EQ_C.ADD_HP_AUTO_P / 100f);
							ret = Mathf.FloorToInt(dtemp);
							break;
						}
					case 19: //AUTOTP
					{
							n = BASE_ADD_TPAUTO + ADD_EQ_C.ADD_TPAUTO + TEMP_ADD_S_C.ADD_TPAUTO;
							dtemp = float.Parse(n.ToString()) * (1 + ADD_EQ_C.ADD_TP_AUTO_P / 100f);
							ret = Mathf.FloorToInt(dtemp);
							break;
						}

					case 20: //スキルブースト
					{
							ret = ADD_EQ_C.ADD_SKILLBST + TEMP_ADD_S_C.ADD_SKILLBST;
							break;
						}

					case 21: //洗練
					{
							ret = ADD_EQ_C.ADD_SENRI + TEMP_ADD_S_C.ADD_SENRI;
							break;
						}
					case 22: //クリダメ
					{
							ret = BASE_ADD_CRITICALDMG + RETURN_STATUS("CRDMG") + ADD_EQ_C.ADD_CRITICALDMG;
							break;
						}
					case 23: //マタハンター
					{
							ret = ADD_EQ_C.ADD_MATHUNTER + TEMP_ADD_S_C.ADD_MATHUNTER;
							break;
						}
					case 24: //レアドロ
					{
							ret = ADD_EQ_C.ADD_RAREDROP + TEMP_ADD_S_C.ADD_RAREDROP;
							break;
						}
					case 25: //レジェドロ
					{
							ret = ADD_EQ_C.ADD_LEGEDROP + TEMP_ADD_S_C.ADD_LEGEDROP;
							break;
						}
					case 26: //レガシーコスト
					{
							ret = ADD_EQ_C.ADD_LEGACYCOST + TEMP_ADD_S_C.ADD_LEGACYCOST;
							break;
						}

					case 27:
					{
							ret = BASE_ADD_POTION + RETURN_STATUS("POTION") + ADD_EQ_C.ADD_POTIONV;
							break;
						}

					case 28:
					{
							
						// ASPD leaves ret at 0. The float attack value is produced by ASPD_GET.
						break;
						}
					case 29:
					{
							ret = ADD_EQ_C.ADD_COUNTER_P;
							break;
						}

					case 30:
					{

							// Resistance = equipment value + ALL_RES + (INT + level/5 × INT_RATIO)
							// / 6, using integer division. Example: INT 100, level 40, ratio 2 →
							// 116 / 6 = 19 extra. Stages 11, 12 and 14 halve the result, 15
							// divides it by 3, and 16 by 4. Stage 13 is outside the outer test, so
							// it is not reduced.
							n = NOW_STATUS_GET("INT");
							n2 = (int)PLAYER_C.PL_LV / 5 * ADD_EQ_C.ADD_INT_RATIO;
							s = NOW_STATUS_GET("ALL_RES");
							ret = ADD_EQ_C.ADD_POISON_RES + s + (n + n2) / 6;
							if ((int)STAGE_SP_NO_GL == 11 || (int)STAGE_SP_NO_GL == 12 || (int)STAGE_SP_NO_GL == 14 || (int)STAGE_SP_NO_GL == 15 || (int)STAGE_SP_NO_GL == 16)
							{
								if ((int)STAGE_SP_NO_GL >= 11 && (int)STAGE_SP_NO_GL <= 14)
								{
									ret /= 2;
								}
								if ((int)STAGE_SP_NO_GL == 15)
								{
									ret /= 3;
								}
								if ((int)STAGE_SP_NO_GL == 16)
								{
									ret /= 4;
								}
							}
							break;
						}

					case 31:
					{
							// Stun resistance uses the same INT formula and stage reductions as
							// poison resistance.
							n = NOW_STATUS_GET("INT");
							n2 = (int)PLAYER_C.PL_LV / 5 * ADD_EQ_C.ADD_INT_RATIO;
							s = NOW_STATUS_GET("ALL_RES");
							ret = ADD_EQ_C.ADD_STAN_RES + s + (n + n2) / 6;
							if ((int)STAGE_SP_NO_GL == 11 || (int)STAGE_SP_NO_GL == 12 || (int)STAGE_SP_NO_GL == 14 || (int)STAGE_SP_NO_GL == 15 || (int)STAGE_SP_NO_GL == 16)
							{
								if ((int)STAGE_SP_NO_GL >= 11 && (int)STAGE_SP_NO_GL <= 14)
								{
									ret /= 2;
								}
								if ((int)STAGE_SP_NO_GL == 15)
								{
									ret /= 3;
								}
								if ((int)STAGE_SP_NO_GL == 16)
								{
									ret /= 4;
								}
							}
							break;
						}

					case 32:
					{
							ret = ADD_EQ_C.ADD_HP_ABS;
							break;
						}

					case 33:
					{
							ret = ADD_EQ_C.ADD_TP_ABS;
							break;
						}
					case 34:
					{
							ret = ADD_EQ_C.ADD_STR_RATIO;
							break;
						}
					case 35:
					{
							ret = ADD_EQ_C.ADD_INT_RATIO;
							break;
						}
					case 36:
					{
							ret = ADD_EQ_C.ADD_VIT_RATIO;
							break;
						}
					case 37:
					{
							ret = ADD_EQ_C.ADD_DEX_RATIO;
							break;
						}
					case 38:
					{
							ret = ADD_EQ_C.ADD_LUK_RATIO;
							break;
						}

					case 39:
					{
							ret = ADD_EQ_C.ADD_CHEST_DROP;
							// The equipment chest-drop value is capped at 22 before item "1041"
							// adds 5, so the result can reach 27.
							if (ret >= 22)
							{
								ret = 22;
							}
							if (OTHERITEM_COUNT_CHECK("1041") >= 1)
							{
								ret += 5;
							}
							break;
						}
					case 40:
					{
							ret = ADD_EQ_C.ADD_MAT_P;
							// Owning item "1024" forces 100. Otherwise the equipment value is
							// capped at 100.
							if (OTHERITEM_COUNT_CHECK("1024") > 0)
							{
								ret = 100;
							}
							if (ret > 100)
							{
								ret = 100;
							}
							break;
						}


					case 41:
					{
							ret = ADD_EQ_C.ADD_TP_BONUS;
							break;
						}
					case 42:
					{
							// Slow resistance uses the same formula and stage reductions as poison
							// resistance.
							n = NOW_STATUS_GET("INT");
							n2 = (int)PLAYER_C.PL_LV / 5 * ADD_EQ_C.ADD_INT_RATIO;
							s = NOW_STATUS_GET("ALL_RES");
							ret = ADD_EQ_C.ADD_SLOW_RES + s + (n + n2) / 6;
							if ((int)STAGE_SP_NO_GL == 11 || (int)STAGE_SP_NO_GL == 12 || (int)STAGE_SP_NO_GL == 14 || (int)STAGE_SP_NO_GL == 15 || (int)STAGE_SP_NO_GL == 16)
							{
								if ((int)STAGE_SP_NO_GL >= 11 && (int)STAGE_SP_NO_GL <= 14)
								{
									ret /= 2;
								}
								if ((int)STAGE_SP_NO_GL == 15)
								{
									ret /= 3;
								}
								if ((int)STAGE_SP_NO_GL == 16)
								{
									ret /= 4;
								}
							}
							break;
						}

					case 43:
					{
							ret = ADD_EQ_C.ADD_HEAL_ADD;
							break;
						}
					case 44:
					{
							ret = ADD_EQ_C.ADD_MOBHP_SUB;
							break;
						}
					case 45:
					{
							n = NOW_STATUS_GET("INT");
							n2 = (int)PLAYER_C.PL_LV / 5 * ADD_EQ_C.ADD_INT_RATIO;
							s = NOW_STATUS_GET("ALL_RES");
							// This resistance divides the INT term by 12, half the rate of the
							// other resistances. The same stage reductions then apply.
							ret = ADD_EQ_C.ADD_REV_RES + s + (n + n2) / 12;
							if ((int)STAGE_SP_NO_GL == 11 || (int)STAGE_SP_NO_GL == 12 || (int)STAGE_SP_NO_GL == 14 || (int)STAGE_SP_NO_GL == 15 || (int)STAGE_SP_NO_GL == 16)
							{
								if ((int)STAGE_SP_NO_GL >= 11 && (int)STAGE_SP_NO_GL <= 14)
								{
									ret /= 2;
								}
								if ((int)STAGE_SP_NO_GL == 15)
								{
									ret /= 3;
								}
								if ((int)STAGE_SP_NO_GL == 16)
								{
									ret /= 4;
								}
							}
							break;
						}

					case 46:
					{
							ret = ADD_EQ_C.ADD_AUTO_HEAL;
							break;
						}
					case 47:
					{
							ret = ADD_EQ_C.ADD_AUTO_PROTECT;
							break;
						}
					case 48:
					{
							ret = ADD_EQ_C.ADD_AUTO_HASTE;
							break;
						}
					case 49:
					{
							n = ADD_EQ_C.ADD_PARRY;
							// Equipment parry is capped at 60.
							if (n >= 60)
							{
								n = 60;
							}
							ret = n;
							break;
						}

					case 50:
					{
							ret = ADD_EQ_C.ADD_GET_LEGACY;
							break;
						}

					case 51:
					{
							ret = ADD_EQ_C.ADD_ALL_RES;
							break;
						}
					case 52:
					{
							ret = ADD_EQ_C.ADD_COUNTER_POWERSLASH_P;
							break;
						}


				}

			}
		}


		return ret;
	}

	//HTマルチ計算
	public static float HTT_GET(int no)
	{
		float ftemp = 0;
		float ret = 0;
		// no 0 selects the HP interval, and any other value selects TP. Each 10 points of
		// equipment reduction takes 1 off the player's interval. Example: PL_HP_AUTOT 5,
		// ADD_HP_AUTO_T 15 → 3.5.
		if (no == 0)
		{
			if (ADD_EQ_C.ADD_HP_AUTO_T > 0)
			{
				ftemp = (float)ADD_EQ_C.ADD_HP_AUTO_T / 10;
				ret = (float)PLAYER_C.PL_HP_AUTOT - ftemp;
			}
			else
			{
				ret = (float)PLAYER_C.PL_HP_AUTOT;
			}
		}
		else
		{
			if(ADD_EQ_C.ADD_TP_AUTO_T > 0)
			{
				ftemp = (float)ADD_EQ_C.ADD_TP_AUTO_T / 10;
				ret = (float)PLAYER_C.PL_TP_AUTOT - ftemp;
			}
			else
			{
				ret = (float)PLAYER_C.PL_TP_AUTOT;
			}
		}
		// The result never falls below AUTOLIMIT.
		if (ret <= AUTOLIMIT)
		{
			ret = AUTOLIMIT;
		}

		return ret;
	}




	public static void ARTLIST_SET()
	{
		// The list is replaced, not cleared, so earlier entries are dropped and the new list holds
		// 30 zeros.
		ARTIFACT_LIST = new List<ObscuredInt>();

		for (int i = 0; i < 30; i++)
		{
			ARTIFACT_LIST.Add(0);
		}
	}


	public static float ASPD_GET()
	{
		// Returns 1 until SETUP_FLG is set. The later steps run only after setup.
		float ret = 1;

		if (SETUP_FLG)
		{
			// Bonuses are rounded to two decimals, then every 10 points remove 1 from the base.
			// Example: BASE_ASPD 2, bonus 5 → 1.5. Slow adds 0.7, while heal and poison subtract.
			ret = ADD_EQ_C.BASE_ASPD - (float.Parse((ADD_EQ_C.ADD_ASPD + TEMP_ADD_S_C.ADD_ASPD).ToString("F2")) / 10);
			//スロウ減算
			if (SLOW_FLG)
			{
				ret += 0.7f;
			}

			if (HEAL_FLG != null)
			{
				//ヒールスキルが起動していたら減算処理
				if (HEAL_FLG[1])
				{
					// HEAL_FLG must have at least two entries. The reduction grows with the heal
					// skill's level in S_HL_ARRAY[2].
					ret -= 0.1f + SKILL_C.DETAIL_HL_LIST[2].iryokuzoukati * PLAYER_SLV_C.S_HL_ARRAY[2];
				}
			}



			//ポイズン時
			if (GSD.POSION_TIME[0] > 0)
			{
				ret -= 0.2f;
			}


			// The value is floored at 0.07, and FLG007 records whether the floor was hit.
			// EF_FLG_GL is only ever set to true here, never cleared.
			if (ret < 0.07f)
			{
				ret = 0.07f;
				FLG007 = true;
			}
			else
			{
				GSD.EF_FLG_GL = true; //0.07だったら端数処理をおこなわないため
				FLG007 = false;
			}
		}

		return ret;
	}




	public static void FIELD_WAKU_ON()
	{
	}

	public static void FIELD_WAKU_OFF()
	{
		// GameObject.Find only returns active objects, so FIELD_WAKU_01 must exist and be active.
		// Hiding is done by scaling to zero, not by deactivating.
		var wakuObj = GameObject.Find("FIELD_WAKU_01");
		wakuObj.transform.localScale = new Vector2(0, 0);
	}


	public static void MENUWNDSCALER(int mode)
	{

		// The switch sound plays for every mode, including values other than 0–2, which change no
		// panel.
		kirikaeAudio.Play();

		// Exactly one of the three panels is shown by scaling it to 1, and the others are scaled
		// to 0, so they stay active and findable by name.
		switch (mode)
		{
			case 0:
				GameObject.Find("STATUSPANEL").transform.localScale = new Vector2(1f, 1f);
				GameObject.Find("SKILLPANEL").transform.localScale = new Vector2(0f, 0f);
				GameObject.Find("ACHIEVEPANEL").transform.localScale = new Vector2(0f, 0f);
				break;
			case 1:
				GameObject.Find("STATUSPANEL").transform.localScale = new Vector2(0f, 0f);
				GameObject.Find("SKILLPANEL").transform.localScale = new Vector2(1f, 1f);
				GameObject.Find("ACHIEVEPANEL").transform.localScale = new Vector2(0f, 0f);

				var targetObj = GameObject.Find("SKILLPANEL/ScrollView/Viewport/Content");
				RectTransform targetRectTransform = targetObj.GetComponent<RectTransform>();
				//Vector2型に直して格納
				targetRectTransform.position = new Vector2(targetObj.transform.position.x, 0f);
				break;

			case 2:
				GameObject.Find("STATUSPANEL").transform.localScale = new Vector2(0f, 0f);
				GameObject.Find("SKILLPANEL").transform.localScale = new Vector2(0f, 0f);
				GameObject.Find("ACHIEVEPANEL").transform.localScale = new Vector2(1f, 1f);
				break;

		}
	}
}

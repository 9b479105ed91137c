/*
 * Runs one enemy in battle. Start rolls its level, scales its stats from the GSD stage tables, the
 * mob record and player status, then shows its name and HP gauge. Update counts down an attack
 * timer, and ATTACK spawns a collider whose name carries the attack's numbers. Player hits arrive
 * in OnTriggerEnter2D, which starts the AttackIE coroutine; each landed hit reaches DamageShow,
 * and HP or TP may be drained along the way. When HP reaches zero, Dead pays gold and EXP, runs
 * the drop methods, calls the stage and save routines and destroys the object, mostly by writing
 * GSD and PLAYER_C statics.
 */
using UnityEngine;
using System.Collections;

public class MobMainScript : MonoBehaviour
{
	/// <summary>
	/// Mob record copied from GSD.MOBC_GL in Start; every base stat and the name are read from it.
	/// </summary>
	MOB_C mobc;

	private string colname = string.Empty;

	/// <summary>
	/// Countdown in seconds for FixedUpdate; each time it runs out, the sprite is snapped back to
	/// its spawn position.
	/// </summary>
	private float ftime = 1f;

	private int ATK = 1;
	private int DEF = 1;
	private int HIT = 1;
	private int AVOID = 1;
	/// <summary>
	/// ATKSPD is the interval in seconds between attacks. ATKSPDBUFF is the running countdown that
	/// Update lowers and refills from ATKSPD.
	/// </summary>
	private float ATKSPD = 2f;
	private	float ATKSPDBUFF = 2f;
	/// <summary>
	/// Multiplier applied to a player hit after DEF is subtracted, so values below 1 shrink every
	/// hit.
	/// </summary>
	private float DMGCUT = 1f;
	private long EXP = 1;
	private long GOLD = 1;

	private int CRIT = 1;
	/// <summary>
	/// Subtracted from the player's CRITICAL status in CritCalc, so a larger value lowers the
	/// player's crit chance.
	/// </summary>
	private int CRITM = 1;
	/// <summary>
	/// Multiplier on ATK when an attack is built; ATTACK floors ATK times this value.
	/// </summary>
	private float DMGADD = 1f;
	private int GetTP;
	private long dmg;

	/// <summary>
	/// Scratch values for the damage math in AttackIE. CritCalc also overwrites work, and AttackIE
	/// reassigns it afterwards, so the order of those calls matters.
	/// </summary>
	private double dmgbuff;
	private double dwork;
	private double work;
	private double mwork;
	private double crwork;
	private double bstwork;

	private long Healbuff;

	private string ATKSTRINGBUFF = string.Empty;
	private bool act;

	private float expmag = 1f;
	private float goldmag = 1f;
	private float expg;

	private int lv = 1;

	private bool CritFlg;

	private int fc;

	private int Randomi;

	private float fbuff;

	private int matmag;

	private int magcount;

	private int randi;

	private int stans;
	
	private int hpdrbuff;
	private int tpdrbuff;

	private int matrand;

	/// <summary>
	/// Set on the first pass through Dead so rewards are paid only once, even if more hits arrive
	/// before the object is destroyed.
	/// </summary>
	private bool DeadFlg;
	
	GameObject MBUFF,MATBUFF,FLTBUFF,SMBUFF;

	/// <summary>
	/// Spawn position; FixedUpdate restores it after the punch and shake tweens move the sprite.
	/// </summary>
	private float px,py;

	private long drainbuff;

	private int drbuff;

	private int dmgelem;

	private int SLATE_RC;

	/// <summary>
	/// NHP is current HP and MAXHP its ceiling; the gauge shows their ratio.
	/// </summary>
	private long NHP;
	private long MAXHP;
	private long MAXHP_SLATE;

	private int MOBELEM;
	private int ATKELEM;
	private int ATKPER;
	/// <summary>
	/// Hit count sent with each attack; ATTACK sets it to 2 on about half of boss attacks.
	/// </summary>
	private int atkcountelem = 1;
	/// <summary>
	/// Fixed damage value passed along in the attack string.
	/// </summary>
	private int KOTEI;

	private float END_DP;
	private float STR_DP;

	private float randpos;

	private double randp;

	private int atkbuff;

	private double hpwork;
	private double hpbuff;

	private float hpfbuff;

	/// <summary>
	/// Stays false until Start has finished, and OnTriggerEnter2D ignores collisions until then, so
	/// no hit lands on unset stats.
	/// </summary>
	private bool SetupF;

	/// <summary>
	/// Shared scratch int, used by Start for status reads and by CritCalc for the crit threshold.
	/// </summary>
	private int crbuff;

	private int crbuff2;

	private int atkelembuff;

	/// <summary>
	/// When true, Dead treats the material roll as a sure success.
	/// </summary>
	private bool mat100;

	/// <summary>
	/// Player-level gap, floored at 0, that raises DMGADD.
	/// </summary>
	private int LvMargin;

	private int rate;

	private int lvc;

	private bool SetUpFLG;

	private bool timei;
	
	void Start()
	{
		// Start must run after GSD.MOBC_GL has been set for this spawn, since every stat below
		// reads from it.
		mobc = GSD.MOBC_GL;
		
		// Stage 13 is the slate stage, with its own level and stat rules. A stage number of 99
		// means the special-stage table is used instead of the normal one.
		if (GSD.STAGE_SP_NO_GL != 13) {
			if (GSD.STAGE_NO_GL != 99) {
				
				// Integer Random.Range excludes its upper bound, so LV_MAX itself is never rolled.
				// The stage lists are indexed from zero, hence the minus one.
				lv = UnityEngine.Random.Range(GSD.STAGE_LIST_GL[GSD.STAGE_NO_GL - 1].LV_MIN, GSD.STAGE_LIST_GL[GSD.STAGE_NO_GL - 1].LV_MAX);
				
				if (GSD.STAGE_REV_FLG == 1 && GSD.STAGE_SP_LIST_GL[GSD.STAGE_SP_NO_GL - 1].TOKUSYU_FLG < 1) {
					// Reverse stages without a TOKUSYU_FLG multiply the rolled level by 10.
					lv *= 10;
				}
				
			}else {
				
				lv = UnityEngine.Random.Range(GSD.STAGE_SP_LIST_GL[GSD.STAGE_SP_NO_GL - 1].LV_MIN, GSD.STAGE_SP_LIST_GL[GSD.STAGE_SP_NO_GL - 1].LV_MAX);
				
			}
		} else {
			lv = GSD.SLATE_LV_GL;
		}
		
		
		// The gap is taken before the field-count scaling below, and only a positive gap counts.
		// It later adds a thousandth to DMGADD per level, so 30 levels above the player adds 0.03.
		LvMargin = lv - PLAYER_C.PL_LV;
		
		if (LvMargin <= 0) {
			LvMargin = 0;
		}
		
		if (GSD.STAGE_NO_GL != 99) {
			fc = GSD.STAGE_LIST_GL[GSD.STAGE_NO_GL - 1].FIELD_CNT;
		} else {
			fc = GSD.STAGE_SP_LIST_GL[GSD.STAGE_SP_NO_GL - 1].FIELD_CNT;
		}
		
		// Deeper fields compound the level, flooring at each step. For example, level 100 at field
		// 250 becomes 110, then 126, 138 and finally 151.
		if (GSD.STAGE_SP_NO_GL != 13) {
			if (fc > 20) {
				lv = Mathf.FloorToInt (lv * 1.1f);
				if (fc > 50) {
					lv = Mathf.FloorToInt (lv * 1.15f);
					if (fc > 100) {
						lv = Mathf.FloorToInt (lv * 1.1f);
						if (fc > 200) {
							lv = Mathf.FloorToInt (lv * 1.1f);
						}
					}
				}
			}
		}
		
		MOBELEM = mobc.MOB_ELEM;
		
		float fv = 1f;
		
		// Every tenth field, including field 0, is an EX field. Normal mobs get fv 1.3 and are
		// tinted and enlarged, while a boss only grows and keeps fv 1.
		if (fc % 10 == 0) {
			if (MOBELEM != 2) {
				fv = 1.3f;
				gameObject.GetComponent<SpriteRenderer>().color = GSD.ColorGet ("#7888A8FF");
				gameObject.transform.localScale = new Vector2 (1.25f, 1.25f);
			} else {
				gameObject.transform.localScale = new Vector2 (1.4f, 1.4f);
			}
		}
		
		if (GSD.STAGE_SP_NO_GL != 13) {
			// fv scales only the per-level HP, not the base. For example, base 100, per-level 20,
			// level 10 and fv 1.3 give 100 + 260 = 360.
			MAXHP = GSD.FDC (mobc.MOB_BASE_HP + (double)(mobc.MOB_HP * lv) * (double)fv);
			ATK = mobc.MOB_ATK;
			DEF = Mathf.FloorToInt (mobc.MOB_DEF * fv);
			HIT = Mathf.FloorToInt (mobc.MOB_HIT * fv);
			AVOID = Mathf.FloorToInt (mobc.MOB_AVOID * fv);
			ATKSPD = mobc.MOB_ATK_SPD;
			ATKSPDBUFF = ATKSPD;
			CRIT = mobc.MOB_CRITICAL;
			CRITM = mobc.MOB_CRITICAL_MINUS;
			DMGCUT = mobc.MOB_DAMAGE_CUT;
			EXP = GSD.FDC ((double)(mobc.MOB_EXPBASE + mobc.MOB_EXP * lv) * (double)fv);
			GOLD = GSD.FDC ((double)mobc.MOB_GOLD * (double)fv);
			ATKELEM = mobc.MOB_ATK_ELEM;
			ATKPER = mobc.MOB_ATK_PER;
			DMGADD = mobc.MOB_DMG_ADD + LvMargin / 1000f;
			KOTEI = mobc.MOB_KOTEI_DMG;
			
			// Reverse stages multiply HP, ATK, DEF, HIT and AVOID, halve EXP, double gold, speed
			// up attacks and raise CRITM by 1000.
			if (GSD.STAGE_REV_FLG == 1 && GSD.STAGE_SP_LIST_GL[GSD.STAGE_SP_NO_GL - 1].TOKUSYU_FLG < 1) {
				
				MAXHP *= 40;
				ATK *= 5;
				DEF *= 8;
				HIT *= 3;
				AVOID *= 3;
				
				ATKSPD -= 0.5f;
				CRITM += 1000;
				
				ATKSPDBUFF -= 0.5f;
				// Only ATKSPD is tested, but both the interval and the countdown are clamped to
				// 0.1 seconds.
				if (ATKSPD <= 0.1f) {
					ATKSPD = 0.1f;
					ATKSPDBUFF = 0.1f;
				}
				EXP /= 2;
				GOLD *= 2;
				
				DMGADD += 0.5f;
				gameObject.GetComponent<SpriteRenderer>().color = GSD.ColorGet ("#950000BB");
				gameObject.transform.localScale = new Vector2 (1.4f, 1.4f);
				
			}
		} else {
			// The slate mob's HP multiplier is rolled from the player's PL_RC, capped at 2500. At
			// 2500 the multiplier falls in 500 to 2499.
			SLATE_RC = PLAYER_C.PL_RC;
			if (SLATE_RC >= 2500) {
				SLATE_RC = 2500;
			}
			
			MAXHP_SLATE = UnityEngine.Random.Range (SLATE_RC / 5, SLATE_RC);
			// A small PL_RC can make the range start at 0, so the multiplier is raised to at least
			// 1.
			if (MAXHP_SLATE < 1) {
				MAXHP_SLATE = 1;
			}
			
			MAXHP = GSD.FDC (mobc.MOB_BASE_HP + (double)(mobc.MOB_HP * lv) * (double)fv) * MAXHP_SLATE;
			
			// Slate stats are random fractions of the slate level. Integer ranges exclude their
			// top, so ATK and DEF stay below the level itself.
			ATK = UnityEngine.Random.Range ((int)GSD.SLATE_LV_GL / 3, (int)GSD.SLATE_LV_GL);
			DEF = UnityEngine.Random.Range ((int)GSD.SLATE_LV_GL / 3, (int)GSD.SLATE_LV_GL);
			HIT = UnityEngine.Random.Range ((int)GSD.SLATE_LV_GL / 3, (int)GSD.SLATE_LV_GL * 2);
			AVOID = UnityEngine.Random.Range ((int)GSD.SLATE_LV_GL / 10, (int)GSD.SLATE_LV_GL);
			
			if (AVOID >= 30000) {
				AVOID = 30000;
			}
			
			ATKSPD = mobc.MOB_ATK_SPD;
			ATKSPDBUFF = ATKSPD;
			CRIT = mobc.MOB_CRITICAL;
			CRITM = 1000000;
			DMGCUT = 0.2f;
			
			// Slate damage cut tightens by tier: 0.2 below level 5000, then 0.01, 0.001 from
			// 10000, and 0.0001 from 20000.
			if (GSD.SLATE_LV_GL >= 5000) {
				
				DMGCUT = 0.01f;
				if (GSD.SLATE_LV_GL >= 10000) {
					DMGCUT = 0.001f;
					if (GSD.SLATE_LV_GL >= 20000) {
						DMGCUT = 0.0001f;
					}
				}
			}
			
			// Reward rate comes from SLATE_RATE_BUFF: divide by 10, raise to at least 3, double
			// it, and EXP and gold are then multiplied by twice that. A buff of 50 gives 5, then
			// 10, so rewards are ×20. The minimum gives ×12.
			rate = (int)GSD.SLATE_RATE_BUFF / 10;
			if (rate < 3) {
				rate = 3;
			}
			rate*= 2;
			
			EXP = GSD.FDC ((double)(mobc.MOB_EXPBASE + mobc.MOB_EXP * lv) * (double)fv) * (rate * 2);
			GOLD = GSD.FDC ((double)mobc.MOB_GOLD * (double)fv) * (rate * 2);
			
			ATKELEM = mobc.MOB_ATK_ELEM;
			ATKPER = mobc.MOB_ATK_PER;
			DMGADD = 1.5f;
			
			// Fixed damage bands by slate level: below 500 it is a tenth to a third of the level;
			// 500 to 1999 a quarter to a half; 2000 to 4999 a quarter up to the level; from 5000
			// half the level up to twice it.
			if (GSD.SLATE_LV_GL >= 500) {
				
				if (GSD.SLATE_LV_GL >= 2000) {
					KOTEI = UnityEngine.Random.Range ((int)GSD.SLATE_LV_GL / 4, (int)GSD.SLATE_LV_GL);
					if (GSD.SLATE_LV_GL >= 5000) {
						KOTEI = UnityEngine.Random.Range ((int)GSD.SLATE_LV_GL / 2, (int)GSD.SLATE_LV_GL * 2);
					}
				} else {
					KOTEI = UnityEngine.Random.Range ((int)GSD.SLATE_LV_GL / 4, (int)GSD.SLATE_LV_GL / 2);
				}
			} else {
				KOTEI = UnityEngine.Random.Range ((int)GSD.SLATE_LV_GL / 10, (int)GSD.SLATE_LV_GL / 3);
			}
			
			gameObject.GetComponent<SpriteRenderer>().color = GSD.ColorGet ("#78C7FFFF");
			gameObject.transform.localScale = new Vector2 (1.7f, 1.7f);
		}
		
		// One factor from 0.75 to 1.2 scales HP, EXP and gold together, so a sturdier roll also
		// pays more.
		float fh = UnityEngine.Random.Range (0.75f, 1.2f);;
		MAXHP = GSD.FDC ((double)MAXHP * (double)fh);
		EXP = GSD.FDC ((double)EXP * (double)fh);
		GOLD = GSD.FDC ((double)GOLD * (double)fh);
		
		NHP = MAXHP;
		
		// MOBHP_SUB lowers starting HP by that percent, capped at 80. MAXHP is untouched, so with
		// MAXHP 1000 and 25 the mob starts at 750 and the gauge starts below full.
		long ov = GSD.NOW_STATUS_GET ("MOBHP_SUB");
		
		if (ov > 80) {
			ov = 80;
		}
		
		NHP = GSD.FDC (NHP * (1d - (ov / 100d)));
		
		// Owning at least one item with id 1024 forces the material roll in Dead to succeed.
		if (GSD.OTHERITEM_COUNT_CHECK ("1024") >= 1) {
			mat100 = true;
		}
		
		if (MOBELEM == 2) {
			
			GSD.COGL_SCRIPT.POP_F_MESSAGE ("ボスが出現しました！", 0);
			
		}
		
		// Saved here, after any scale change, for FixedUpdate to restore.
		px = gameObject.transform.localPosition.x;
		py = gameObject.transform.localPosition.y;
		
		// The EXP multiplier is built additively. For example, PL_EXPUP_S on, EXP status 20 and
		// BASE_EXP 100 give 1 + 1 + 0.2 + 0 = 2.2. A status of exactly 1 adds nothing because the
		// test is greater than 1.
		if (PLAYER_C.PL_EXPUP_S > 0) {
			expmag ++;
		}
		
		crbuff = GSD.NOW_STATUS_GET ("EXP");
		
		if (crbuff > 1) {
			expmag += crbuff * 0.01f;
		}
		
		expmag = expmag + ((GSD.BASE_EXP / 100f) - 1f);
		EXP = GSD.FDC ((double)EXP * (double)expmag);
		// EXPCUTH is applied after the multiplier, as a separate factor.
		EXP = GSD.FDC ((double)EXP * (double)GSD.EXPCUTH);
		
		crbuff = GSD.NOW_STATUS_GET ("GOLD");
		
		// Each point of GOLD status above 1 adds 1 percent to gold.
		if (crbuff > 1) {
			goldmag += crbuff * 0.01f;
		}
		
		GOLD = GSD.FDC ((double)GOLD * (double)goldmag);
		
		
		// On stage 10, gold is multiplied by PL_RC divided by 50 in integer math, so a PL_RC under
		// 50 gives a factor of 0.
		if (GSD.STAGE_SP_NO_GL == 10) {
			GOLD *= (int)((PLAYER_C.PL_RC) / 50);
		}

		// Draws the gauge once at spawn so a reduced starting HP shows immediately.
		GAGE_CHANGE ();
		

		// The label shows the scaled level. EX is used when fv is above 1, Boss for MOBELEM 2, and
		// the plus variants on reverse stages without a TOKUSYU_FLG.
		if (GSD.STAGE_SP_NO_GL != 13) {
			if (fv > 1) {
				if (GSD.STAGE_REV_FLG == 0 || GSD.STAGE_SP_LIST_GL[GSD.STAGE_SP_NO_GL - 1].TOKUSYU_FLG >= 1) {
					GSD.MOBNAME.text = mobc.MOB_NAME + "EX  Lv." + lv;
				} else {
					GSD.MOBNAME.text = mobc.MOB_NAME + "EX+  Lv." + lv;
				}
			} else if (MOBELEM == 2) {
				if (GSD.STAGE_REV_FLG == 0 || GSD.STAGE_SP_LIST_GL[GSD.STAGE_SP_NO_GL - 1].TOKUSYU_FLG >= 1) {
					GSD.MOBNAME.text = mobc.MOB_NAME + "Boss  Lv." + lv;
				} else {
					GSD.MOBNAME.text = mobc.MOB_NAME + "Boss+  Lv." + lv;
				}
			} else {
				if (GSD.STAGE_REV_FLG == 0 || GSD.STAGE_SP_LIST_GL[GSD.STAGE_SP_NO_GL - 1].TOKUSYU_FLG >= 1) {
					GSD.MOBNAME.text = mobc.MOB_NAME + " Lv." + lv;
				} else {
					GSD.MOBNAME.text = mobc.MOB_NAME + "+ Lv." + lv;
				}
			}
		} else {
			
			GSD.MOBNAME.text = "石板の" + mobc.MOB_NAME + " Lv." + lv;
			
		}
		
		// The name colour is picked by how far the scaled level is above the player, in tiers of
		// 50 and up, 30 to 49, 10 to 29, 1 to 9, and 0 or below.
		int lvv = lv - PLAYER_C.PL_LV;
		
		if (lvv >= 50) {
			GSD.MOBNAME.color = GSD.ColorGet ("#520000FF");
		}
		
		if (lvv >= 30 && lvv <= 49) {
			GSD.MOBNAME.color = GSD.ColorGet ("#9B0000FF");
		}
		
		if (lvv >= 10 && lvv <= 29) {
			GSD.MOBNAME.color = GSD.ColorGet ("#FF6868FF");
		}
		
		if (lvv >= 1 && lvv <= 9) {
			GSD.MOBNAME.color = GSD.ColorGet ("#FFB0B0FF");			
		}
		
		if (lvv <= 0) {
			GSD.MOBNAME.color = GSD.ColorGet ("#FFFFFFFF");			
		}
		
		SetupF = true;
	}
	
	void Update()
	{
		// Attacks pause while GSD.DEAD_FLG or GSD.MOB_STAN_FLG is set; the countdown does not
		// advance then.
		if (GSD.DEAD_FLG == false && GSD.MOB_STAN_FLG == false) {
			
			ATKSPDBUFF -= Time.deltaTime;
			if (ATKSPDBUFF <= 0) {
				ATKSPDBUFF = ATKSPD;

				// Random.Range(0, 101) yields 0 to 100, so the special element is used with chance
				// (ATKPER+1)/101. Even ATKPER 0 triggers about 1 percent of the time.
				if (ATKPER >= UnityEngine.Random.Range (0, 101)) {
					atkelembuff = ATKELEM;
					// Element 3 makes the mob heal itself as it attacks.
					if (atkelembuff == 3) {
						SetShowHeal ();
					}
					// On stages whose TOKUSYU_FLG is 1 or 2, a special attack also heals with a
					// 1-in-8 chance.
					if (GSD.STAGE_SP_LIST_GL[GSD.STAGE_SP_NO_GL - 1].TOKUSYU_FLG >= 1 && GSD.STAGE_SP_LIST_GL[GSD.STAGE_SP_NO_GL - 1].TOKUSYU_FLG <= 2 && UnityEngine.Random.Range (0, 8) == 3) {
						SetShowHeal ();
					}
				} else {
					atkelembuff = 0;
				}

				ATTACK ();
			}
		}
	}

	public void ATTACK()
	{
		// A boss gets two hits half the time. atkcountelem is reset before each boss roll, so
		// every boss attack rolls its hit count afresh.
		if (MOBELEM == 2) {
			atkcountelem = 1;
			if (50 >= UnityEngine.Random.Range (0, 101)) {
				atkcountelem = 2;
			}
		} else {
			atkcountelem = 1;
		}
		
		// Attack power is floored after DMGADD, so ATK 10 with DMGADD 1.25 sends 12.
		atkbuff = Mathf.FloorToInt (ATK * DMGADD);
		
		if (PLAYER_C.GAMEVER == 70) {
			atkbuff = 1900000000;
		}
		
		// The attack's numbers are joined with dashes into a single string, which becomes the
		// spawned collider's name.
		ATKSTRINGBUFF = "EATK-" + atkbuff + "-" + HIT + "-" + CRIT + "-" + atkelembuff + "-" + atkcountelem + "-" + KOTEI;

		if (PLAYER_C.KEIRYOU == 0) {
			// The lunge tween shifts the sprite; FixedUpdate later puts it back.
			iTween.PunchPosition (gameObject, iTween.Hash ("x", 0.5f, "delay", 0, "time", 0.3f));
		}

		ColliderShow (ATKSTRINGBUFF);
	}

	void FixedUpdate()
	{
		// Within FixedUpdate, Time.deltaTime returns the fixed step, so this counts real seconds
		// between position resets.
		ftime -= Time.deltaTime;
		if (ftime < 0) {
			ftime = 1f;
			gameObject.transform.localPosition = new Vector2 (px, py);
		}
	}

	public void ColliderShow(string collidername)
	{
		GameObject attack_obj_buff;
		// Spawns the attack collider at the player group's position under GSD.STAGE_OBJECTS, named
		// with the encoded attack string.
		attack_obj_buff = Instantiate (GSD.A_ATKCOL, new Vector3 (0, 0, 20), Quaternion.identity)as GameObject;
		if (attack_obj_buff != null) {
			attack_obj_buff.name = collidername;
			attack_obj_buff.transform.SetParent (GSD.STAGE_OBJECTS.transform);
			attack_obj_buff.transform.position = GSD.PLAYERGROUP.transform.position;
			attack_obj_buff.transform.localScale = new Vector2(1f,1f);
		}
	} 

	public void SetShowHeal()
	{
		// Heals a tenth of MAXHP using integer division, so MAXHP 1005 heals 100, and HP is capped
		// at MAXHP.
		Healbuff = MAXHP / 10;
		GSD.COGL_SCRIPT.TextShowHeal ( "+" + Healbuff.ToString (),0);
		NHP += Healbuff;
		
		if (NHP >= MAXHP) {
			NHP = MAXHP;
		}

		GAGE_CHANGE ();
	}

	private void GAGE_CHANGE()
	{
		// The ratio is rounded to two decimals by formatting and parsing back, so NHP 333 of 1000
		// sets the bar scale to 0.33.
		hpfbuff = float.Parse (((double)NHP / (double)MAXHP).ToString ("F2"));
		GSD.MOBHP_VAR_TR.transform.localScale = new Vector2 (hpfbuff, 1);
		
		// The numeric HP text appears only while the SENRI status is above 0.
		if (GSD.NOW_STATUS_GET ("SENRI") > 0) {
			GSD.MOBHPVAR_VALUE_TEXT.text = NHP.ToString ();
		} else {
			GSD.MOBHPVAR_VALUE_TEXT.text = string.Empty;
		}
	}
	
	void OnTriggerEnter2D(Collider2D col)
	{
		// Colliders whose names contain PLAYER are ignored, as is everything before setup
		// completes. Any other collider is destroyed on contact.
		if (col.name.IndexOf ("PLAYER") < 0 && SetupF) {
			
			colname = col.name;
			
			Destroy (col.gameObject);
			
			// Player attack and the two damage multipliers are read once per contact. DMG 50 gives
			// 1.5 and STR 100 gives 1.5, since STR counts half as much.
			GSD.ENDATK = GSD.NOW_STATUS_GET ("ATK");
			END_DP = 1f + float.Parse (GSD.NOW_STATUS_GET ("DMG").ToString ("F")) / 100f;
			STR_DP = 1f + float.Parse (GSD.NOW_STATUS_GET ("STR").ToString ("F")) / 200f;
			
			// The substrings in the collider name pick the attack type: A_ATKCOL is a normal
			// attack (type 0), and S_ATK2, S_ATK3 and S_ATK4 map to types 1, 2 and 3. Each check
			// is independent.
			if (colname.IndexOf("A_ATKCOL") > -1) {
				
				if (GSD.COGL_SCRIPT.HitCalc (GSD.NOW_STATUS_GET ("HIT"), AVOID, 0)) {
					
					if (PLAYER_C.KEIRYOU == 0 && GSD.DGL_COUNTER < 4) {
						GSD.SlashClipScript_GL.acPlay();
						GSD.DagekiAudio.GetComponent<ClipPlayScript>().acPlay();
					}
					
					// Only non-boss mobs can be stunned by a normal attack. The chance is (STAN+1)
					// in 10000, or in 25000 on special stages 15 and above, so STAN 500 gives
					// about 5 percent on most stages.
					if (MOBELEM != 2) {
						
						stans = 10000;
						if (GSD.STAGE_SP_NO_GL >= 15) {
							stans = 25000;
						}
						
						if (UnityEngine.Random.Range (0, stans) <= GSD.NOW_STATUS_GET ("STAN")) {
							GSD.MobStanTime = 1;
						}
					}
					
					
					// Only the normal attack passes its collider name on, which AttackIE uses for
					// the counter check.
					StartCoroutine (AttackIE (0, colname));
				} else {
					
					GSD.COGL_SCRIPT.POP_DAMAGE ("MISS", false);
					
				}
				
			}
			
			if (colname.IndexOf("S_ATK2") > -1) {

				if (GSD.COGL_SCRIPT.HitCalc (GSD.NOW_STATUS_GET ("HIT"), AVOID, 0)) {
					

					for (int v = 0; v < 2; v++) {
						GSD.KnockClip.GetComponent<ClipPlayScript>().acPlay();
					}
					
					StartCoroutine (AttackIE (1, string.Empty));
				} else {
					
					GSD.COGL_SCRIPT.POP_DAMAGE ("MISS", false);
					
				}
				
			}
			
			if (colname.IndexOf("S_ATK3") > -1) {

				if (GSD.COGL_SCRIPT.HitCalc (GSD.NOW_STATUS_GET ("HIT"), AVOID, 0)) {
					
					// Type 2 always stuns ordinary mobs, but only 1 in 8 times against a boss or
					// on a TOKUSYU stage. Special stages 15 and above cancel the stun afterwards.
					if (MOBELEM == 2 || GSD.STAGE_SP_LIST_GL [GSD.STAGE_SP_NO_GL - 1].TOKUSYU_FLG >= 1) {
						if (UnityEngine.Random.Range (0, 8) == 2) {
							GSD.MobStanTime = 1;
						}
					} else {
						GSD.MobStanTime = 1;
					}
					
					if (GSD.STAGE_SP_NO_GL >= 15) {
						GSD.MobStanTime = 0;
					}
					
					
					GSD.Knock2Clip.GetComponent<ClipPlayScript>().acPlay();

					StartCoroutine (AttackIE (2, string.Empty));
				} else {
					
					GSD.COGL_SCRIPT.POP_DAMAGE ("MISS", false);
					
				}
				
			}
			
			if (colname.IndexOf("S_ATK4") > -1) {
				
				if (GSD.COGL_SCRIPT.HitCalc (GSD.NOW_STATUS_GET ("HIT"), AVOID, 0)) {

					if (GSD.DGL_COUNTER < 3) {
						GSD.Knock3Clip.GetComponent<ClipPlayScript>().acPlay();
					}
					
					StartCoroutine (AttackIE (3, string.Empty));
				} else {
					
					GSD.COGL_SCRIPT.POP_DAMAGE ("MISS", false);
				}
				
			}
			
		}
	}

	/// <summary>
	/// Applies atkc hits of attack type elems, one every 0.08 seconds. For each hit it grants TP,
	/// computes damage, applies drains and passes the result to DamageShow.
	/// </summary>
	public IEnumerator AttackIE(int elems,string cls)
	{
		int atkc = 1;
		int kakutoku = 1;
		
		if (elems == 0) {
			// A normal attack hits ATKCOUNT+1 times, capped at 15, and only it gets the extra 1 TP
			// per hit. Skills get the skill TP alone.
			atkc = GSD.NOW_STATUS_GET ("ATKCOUNT") + 1;
			kakutoku = 1;
			if (atkc >= 15) {
				atkc = 15;
			}
		} else {
			kakutoku = 0;
		}
		
		// Type 3 takes its hit count from GSD.AssalutCount for its skill level instead.
		if (elems == 3) {
			atkc = GSD.AssalutCount (PLAYER_SLV_C.S_ATK_ARRAY [elems]);
		}

		bool atktrue = true;
		for (int v = 0; v < atkc; v++) {



			// Element 15 mobs may parry each hit with the same ATKPER chance used for their
			// attacks, unless stunned. A parried hit deals nothing and grants no TP.
			if (ATKELEM == 15 && GSD.MOB_STAN_FLG == false) {
				if (UnityEngine.Random.Range (0, 101) <= ATKPER) {


					GSD.COGL_SCRIPT.TextShowHeal ("PARRY", 1);

					if (GSD.DGL_COUNTER < 3) {
						GSD.GuardAudio.GetComponent<ClipPlayScript>().acPlay();
					}

					atktrue = false;
					
				} else {

					atktrue = true;
				}
			}

			if (atktrue) {

				// TP gain is the skill's syouhitp times its level, floored, plus the normal-attack
				// bonus.
				GetTP = Mathf.FloorToInt (SKILL_C.DETAIL_ATK_LIST [elems].syouhitp * PLAYER_SLV_C.S_ATK_ARRAY [elems]) + kakutoku;

				if (elems == 0) {

					// Only normal attacks add this TP, clamped to the TP status. TP_ADD below is
					// added on every hit of any type.
					PLAYER_C.PL_NOW_TP += GetTP;

					tpdrbuff = GSD.NOW_STATUS_GET ("TP");

					if (PLAYER_C.PL_NOW_TP > tpdrbuff) {
						PLAYER_C.PL_NOW_TP = tpdrbuff;
					}

				}
				

				PLAYER_C.PL_NOW_TP += GSD.NOW_STATUS_GET ("TP_ADD");

				tpdrbuff = GSD.NOW_STATUS_GET ("TP");

				if (PLAYER_C.PL_NOW_TP > tpdrbuff) {
					PLAYER_C.PL_NOW_TP = tpdrbuff;
				}

				// Base hit: ATK plus floor(ATK × iryokuzoukati × skill level), then the DMG and
				// STR multipliers. For example, 1000, 0.1 and level 5 give 1500, then × 1.5 × 1.5
				// = 3375.
				dwork = (GSD.ENDATK + Mathf.Floor (GSD.ENDATK * SKILL_C.DETAIL_ATK_LIST [elems].iryokuzoukati * PLAYER_SLV_C.S_ATK_ARRAY [elems])) * END_DP * STR_DP;

				// A crit multiplies by 2 + CRDMG/100, so CRDMG 50 turns 3375 into 8437.5.
				if (CritCalc ()) {
					
					crbuff2 = GSD.NOW_STATUS_GET ("CRDMG");
					crwork = GSD.DoubleConv(2f + crbuff2 / 100d);
					dwork *= crwork;

				}
				
				// Skills gain 20 percent per SKILLBST point, capped at double damage.
				if (elems >= 1) {
					if (GSD.NOW_STATUS_GET ("SKILLBST") > 0) {
						
						double spf = 0.2d * GSD.NOW_STATUS_GET ("SKILLBST");
						if (spf >= 1f) {
							spf = 1f;
						}
						
						bstwork = GSD.DoubleConv((dwork) + (dwork * spf));

						dwork = bstwork;
					}
				}
				
				if (PLAYER_C.KEIRYOU == 0) {
					if (elems == 0) {
						// A normal attack shows its effect only on the first hit, and only while
						// fewer than three are active. Skill effects appear on every hit, with an
						// extra one for type 3.
						if (GSD.EF_FLG_GL && GSD.FLG007 == false && v < 1 && GSD.DGL_COUNTER < 3) {
							MBUFF = Instantiate (GSD.NATKEFFECT2, new Vector3 (0, 0, 20), Quaternion.identity)as GameObject;
							if (MBUFF != null) {
								randpos = UnityEngine.Random.Range(-20f,20f);
								MBUFF.transform.SetParent (GSD.EGroupGL.transform);
								MBUFF.transform.position = Camera.main.WorldToScreenPoint (GSD.MOB_GROUP.transform.position);
								MBUFF.transform.position = new Vector2(MBUFF.transform.position.x + randpos,MBUFF.transform.position.y + randpos);
								MBUFF.transform.localScale = new Vector2 (1.5f, 1.5f);
							}
						}
					} else {
						if (GSD.EF_FLG_GL) {
							MBUFF = Instantiate (GSD.AEF_GL [elems], new Vector3 (0, 0, 20), Quaternion.identity)as GameObject;
							if (MBUFF != null) {
								randpos = UnityEngine.Random.Range(-20f,20f);
								MBUFF.transform.SetParent (GSD.EGroupGL.transform);
								MBUFF.transform.position = Camera.main.WorldToScreenPoint (GSD.MOB_GROUP.transform.position);
								MBUFF.transform.position = new Vector2(MBUFF.transform.position.x + randpos,MBUFF.transform.position.y + randpos);
								MBUFF.transform.localScale = new Vector2 (2f, 2f);
							}
							
							if (elems == 3) {
								MBUFF = Instantiate (GSD.AEF_GL [5], new Vector3 (0, 0, 20), Quaternion.identity)as GameObject;
								if (MBUFF != null) {
									randpos = UnityEngine.Random.Range(-20f,20f);
									MBUFF.transform.SetParent (GSD.EGroupGL.transform);
									MBUFF.transform.position = Camera.main.WorldToScreenPoint (GSD.MOB_GROUP.transform.position);
									MBUFF.transform.position = new Vector2(MBUFF.transform.position.x + randpos,MBUFF.transform.position.y + randpos);
									MBUFF.transform.localScale = new Vector2 (3f, 3f);
								}
							}
							
						}
					}
				}

				if (PLAYER_C.KEIRYOU == 0 && atkc > 1 && v < 4) {
					GSD.DcountAudio.GetComponent<ClipPlayScript>().acPlay();
				}

				// The spread factor is rolled before the defence math but applied after it.
				randp = UnityEngine.Random.Range (0.8f, 1.2f);

				// DEF is subtracted before DMGCUT, and a result below 1 becomes 0 before the
				// poison and item multipliers. The final value is still raised to 1, so every
				// landed hit deals at least 1.
				dmgbuff = dwork - DEF;
				work = dmgbuff * DMGCUT;

				if (work < 1) {
					work = 0;
				}

				if (GSD.POSION_TIME [2] > 0) {
					work *= 1.5d;
				}

				if (GSD.OTHERITEM_COUNT_CHECK ("1047") > 0) {
					work *= 1.2d;
				}
				
				// Continuing the example: 3375 − 375 DEF with DMGCUT 1 gives 3000, and a spread of
				// 1.1 gives 3300.
				dwork = GSD.DoubleConv (work * randp);
				
				if (dwork < 1) {
					dwork = 1;
				}
				
				// HP_DRAIN is per mille of the final damage, from 1 up to 99999999. A drain of 50
				// on 3300 heals 165, capped at the HP status.
				drbuff = GSD.NOW_STATUS_GET ("HP_DRAIN");
				
				if (drbuff > 0) {

					drainbuff = GSD.FDC (dwork * (drbuff / 1000d));
					dmgelem = 5;

					if (drainbuff < 1) {
						drainbuff = 1;
					}
					if (drainbuff >= 99999999) {
						drainbuff = 99999999;
					}
					// While GSD.RevTime is positive, drain amounts are negated and shown with
					// display element 7.
					if (GSD.RevTime > 0) {
						drainbuff *= -1;
						dmgelem = 7;
					}

					PLAYER_C.PL_NOW_HP += drainbuff;

					hpdrbuff = GSD.NOW_STATUS_GET ("HP");

					if (PLAYER_C.PL_NOW_HP > hpdrbuff) {
						PLAYER_C.PL_NOW_HP = hpdrbuff;
					}
					
					GSD.COGL_SCRIPT.TextShow (drainbuff.ToString (), 0.3f, dmgelem, false, 1);

				}
				
				// TP drain uses the same per-mille rule, but the result is not clamped to the TP
				// status here.
				drbuff = GSD.NOW_STATUS_GET ("TP_DRAIN");
				
				if (drbuff > 0) {
					
					drainbuff = GSD.FDC (dwork* (drbuff / 1000d));
					dmgelem = 6;

					if (drainbuff < 1) {
						drainbuff = 1;
					}
					if (drainbuff >= 99999999) {
						drainbuff = 99999999;
					}
					if (GSD.RevTime > 0) {
						drainbuff *= -1;
						dmgelem = 7;
					}
					
					PLAYER_C.PL_NOW_TP += drainbuff;

					GSD.COGL_SCRIPT.TextShow (drainbuff.ToString (), 0.8f, dmgelem, false, 1);
				}
				
				// While GSD.POSION_TIME[3] is active, the player also gains a twentieth of the
				// damage as HP, with no lower floor.
				if (GSD.POSION_TIME [3] > 0) {
					drainbuff = GSD.FDC (dwork / 20d);

					if (drainbuff >= 99999999) {
						drainbuff = 99999999;
					}
					
					PLAYER_C.PL_NOW_HP += drainbuff;

					hpdrbuff = GSD.NOW_STATUS_GET ("HP");
					
					if (PLAYER_C.PL_NOW_HP > hpdrbuff) {
						PLAYER_C.PL_NOW_HP = hpdrbuff;
					}

					GSD.COGL_SCRIPT.TextShow (drainbuff.ToString (), 0.3f, 5,false,0);
				}
				
				// Element 9 mobs may strike back after a normal hit while not stunned, unless the
				// collider name contains XX, with the ATKPER chance.
				if (ATKELEM == 9 && cls.IndexOf ("XX") == -1 && elems == 0 && GSD.MOB_STAN_FLG == false && ATKPER >= UnityEngine.Random.Range (0, 101)) {

					StartCoroutine (AttackCounter ());
				}

				DamageShow (dwork, CritFlg, v);
				
			}

			// The delay spaces the hits, so 15 hits take about 1.2 seconds.
			yield return new WaitForSeconds (0.08f);


		}
		
	}
	
	public IEnumerator AttackCounter()
	{
		
		// The counter fires after a quarter second. The popup text is limited by GSD.RDGL_COUNTER,
		// which only this method raises.
		yield return new WaitForSeconds (0.25f);
		
		if (PLAYER_C.KEIRYOU == 0 && GSD.RDGL_COUNTER < 5) {
			
			GameObject attack_obj_buffu;
			attack_obj_buffu = Instantiate (GSD.ReturnText, new Vector3 (0, 0, 20), Quaternion.identity)as GameObject;
			if (attack_obj_buffu != null) {
				
				randpos = UnityEngine.Random.Range (-5f, 5f);
				
				attack_obj_buffu.transform.SetParent (GSD.DGroupGL.transform);
				attack_obj_buffu.transform.position = Camera.main.WorldToScreenPoint (GSD.MOB_GROUP.transform.position);
				attack_obj_buffu.transform.position = new Vector2(attack_obj_buffu.transform.position.x + randpos,attack_obj_buffu.transform.position.y + randpos + 100f);
				attack_obj_buffu.transform.localScale = new Vector2 (1.2f, 1.2f);
				
				GSD.RDGL_COUNTER ++;
			}
		}
		
		// The counter is an extra ATTACK outside Update's timer, which is not reset.
		ATTACK ();
		
	}
	
	public bool CritCalc()
	{
		// The threshold is CRITICAL minus CRITM, compared with a roll from 0 to 999. CRITICAL 300
		// against CRITM 100 crits about 20 percent of the time. Reverse mobs add 1000 to CRITM, so
		// they need far more CRITICAL.
		crbuff = GSD.NOW_STATUS_GET ("CRITICAL");
		crbuff -= CRITM;
		work = UnityEngine.Random.Range (0, 1000);

		if (crbuff > work) {
			CritFlg = true;

			if (PLAYER_C.KEIRYOU == 0 && GSD.DGL_COUNTER < 3) {
				GSD.CriticalClip_GL.acPlay();
			}

			return true;
		} else {
			CritFlg = false;
			return false;
		}
	}
	
	/// <summary>
	/// Damage popups are limited to the first ten hits of a sequence, and the shake to the first
	/// hit, but every hit still lowers HP.
	/// </summary>
	private void DamageShow(double dmg,bool cflg,int cnt)
	{
		
		if (cnt < 10) {
			GSD.COGL_SCRIPT.POP_DAMAGE (dmg.ToString (), cflg);
			
			if (PLAYER_C.KEIRYOU == 0 && cnt < 1) {
				iTween.ShakePosition (gameObject, iTween.Hash ("y", 0.08f, "x", 0.08f, "delay", 0, "time", 0.2f));
			}
		}
		
		// The fractional part of the damage is dropped when subtracting.
		NHP -= (long)dmg;
		
		if (NHP <= 0) {
			
			// When PLAYER_C.PETSP_LABEL is 50, HP may fall to zero or below without Dead being
			// called or the gauge being redrawn.
			if (PLAYER_C.PETSP_LABEL != 50) {
				Dead ();
			}
			
		} else {
			GAGE_CHANGE ();
		}
		
		
	}

	void Dead()
	{
		if (DeadFlg == false) {

			DeadFlg = true;
			GSD.M_POPFLG = false;

			// The rain and HEAL_TIME[5] bonuses multiply in sequence, so both give ×3.25 before
			// the luck bonus.
			if (GSD.RAINSFLG == 1) {
				GOLD = GSD.FDC (GOLD * 1.3d);
				EXP = GSD.FDC (EXP * 1.3d);
			}
			
			if (GSD.HEAL_TIME [5] > 0) {
				GOLD = GSD.FDC (GOLD * 2.5d);
				EXP = GSD.FDC (EXP * 2.5d);
			}
			
			GOLD = GSD.LUCKBONUSGET (GOLD);
			EXP = GSD.LUCKBONUSGET (EXP);
			
			GameObject mbf = null;

			// Gold is credited before the EXP override below.
			PLAYER_C.PL_GOLD += (decimal)GOLD;
			PLAYER_C.PL_GOLD_ALL += (decimal)GOLD;
			
			if (PLAYER_C.GAMEVER == 70 || PLAYER_C.PETSP_LABEL == 50) {
				EXP = 1;
				GOLD = 1;
			}

			PLAYER_C.PL_EXP += (decimal)EXP;
			PLAYER_C.PL_EXP_ALL += (decimal)EXP;
			
			GSD.P_2.transform.localScale = new Vector2 (1, 1);

			// With PLAYER_C.KEIRYOU at 1, the EXP and gold popups still appear when SET_OP2 is 1,
			// but the gold animation does not.
			if (PLAYER_C.KEIRYOU == 0 || (PLAYER_C.SET_OP2 == 1 && PLAYER_C.KEIRYOU == 1)) {
				if (PLAYER_C.KEIRYOU == 0) {
					mbf = Instantiate (GSD.GoldAnim, new Vector3 (0, 0, 20), Quaternion.identity)as GameObject;
					if (mbf != null) {
						mbf.transform.SetParent (GSD.EGroupGL.transform);
						mbf.transform.position = Camera.main.WorldToScreenPoint (GSD.MOB_GROUP.transform.position);
						mbf.transform.localScale = new Vector2 (1.6f, 1.6f);
					}
				}
				
				mbf = Instantiate (GSD.EXPANIM, new Vector3 (0, 0, 20), Quaternion.identity)as GameObject;
				if (mbf != null) {
					mbf.transform.FindChild ("expt").GetComponent<UnityEngine.UI.Text> ().text = "EXP+" + EXP;
					mbf.transform.SetParent (GSD.EGroupGL.transform);
					expg = UnityEngine.Random.Range (0.1f, 0.8f);
					mbf.transform.position = Camera.main.WorldToScreenPoint (new Vector2 (GSD.PLAYER_OBJ.transform.position.x + expg, GSD.PLAYER_OBJ.transform.position.y)); 
					mbf.transform.localScale = new Vector2 (1f, 1f);
				}
				
				mbf = Instantiate (GSD.GOLDANIMS, new Vector3 (0, 0, 20), Quaternion.identity)as GameObject;
				if (mbf != null) {
					mbf.transform.FindChild ("expt").GetComponent<UnityEngine.UI.Text> ().text = "+" + GOLD;
					mbf.transform.SetParent (GSD.EGroupGL.transform);
					expg = UnityEngine.Random.Range (0.1f, 0.4f);
					mbf.transform.position = Camera.main.WorldToScreenPoint (new Vector2 (GSD.PLAYER_OBJ.transform.position.x + expg, GSD.PLAYER_OBJ.transform.position.y + 0.3f)); 
					mbf.transform.localScale = new Vector2 (1f, 1f);
				}
			}
			
			// The material roll is 0 to 100 + MAT_P, and 40 or more passes, so with MAT_P 0 about
			// 60 percent of kills drop. Bosses and stage 10 always drop.
			if (mat100) {
				matrand = 101;
			} else {
				matrand = UnityEngine.Random.Range (0, 101 + GSD.NOW_STATUS_GET ("MAT_P"));
			}
			
			if (matrand >= 40 || MOBELEM == 2 || GSD.STAGE_SP_NO_GL == 10) {
				// Material kinds run from 0 to 4, and kind 5 is reachable only when STAGE_NO_GL is
				// above 5.
				if (GSD.STAGE_NO_GL > 5) {
					matrand = UnityEngine.Random.Range (0, 4 + 2);
				} else {
					matrand = UnityEngine.Random.Range (0, 4 + 1);
				}
				
				MATERIAL_DROP (matrand, GSD.STAGE_NO_GL, MOBELEM);
				
			}
			
			if (GSD.STAGE_SP_NO_GL != 13) {
				// GET_LEGASY is a percent chance, read into a local that shadows the lv field.
				int lv = GSD.NOW_STATUS_GET ("GET_LEGASY");
				if (UnityEngine.Random.Range (0, 101) < lv) {
					PLAYER_C.PL_LEGACY++;
					PLAYER_C.PL_LEGACY_ALL++;
					
					if (PLAYER_C.KEIRYOU == 0) {
						MATBUFF = Instantiate (GSD.MATOBJ, new Vector3 (0, 0, 20), Quaternion.identity)as GameObject;
						if (MATBUFF != null) {
							MATBUFF.name = "MAT" + UnityEngine.Random.Range (0, 99999);
							MATBUFF.transform.FindChild ("img").GetComponent<UnityEngine.UI.Image> ().sprite = GSD.MAT_IMGLIST [6].sprite;
							MATBUFF.transform.SetParent (GSD.EGroupGL.transform);
							MATBUFF.transform.position = Camera.main.WorldToScreenPoint (new Vector2 (GSD.MOB_GROUP.transform.position.x + 0.7f, GSD.PLAYER_OBJ.transform.position.y)); 
							MATBUFF.transform.localScale = new Vector2 (1f, 1f);
						}
					}
					
				}

				int fgd = 114;

				if (GSD.STAGE_SP_NO_GL == 10) {
					fgd = 30;
				}
				
				// Flower drop succeeds when a roll from 0 to 113 is 4 or less, about 4.4 percent;
				// on stage 10 it is 5 in 30.
				if (UnityEngine.Random.Range (0, fgd) <= 4) {
					FL_DROP ();
				}

				COMMONITEMDROP ();
				
				WINGDROP ();
				
				CHESTDROP ();
				
				ARTDROP ();
			}
			
			// Flag 13 in GSD.FLG_LIST makes its info panel show on the first kill only.
			if (GSD.FLG_LIST [13] == 0) {
				GSD.FLG_LIST [13] = 1;
				GSD.INFOLIST [13].SetActive (true);
			}
			
			if (PLAYER_C.KEIRYOU == 0) {
				GSD.MatClipScript_GL.acPlay();
			}
			
			GSD.COGL_SCRIPT.STAGE_UP ();
			
			// On special stages 10 and 13, a boss kill calls STAGE_CLEARFUNC alone. Elsewhere it
			// also shows the message and, off stage 99, reloads the mob list, sprites and drop
			// list.
			if (GSD.STAGE_SP_NO_GL == 10 || GSD.STAGE_SP_NO_GL == 13) {
				if (MOBELEM == 2) {
					GSD.COGL_SCRIPT.STAGE_CLEARFUNC();
					
				}
			} else {
				if (MOBELEM == 2) {
					GSD.COGL_SCRIPT.STAGE_CLEARFUNC();
					GSD.COGL_SCRIPT.POP_F_MESSAGE ("ボスの討伐に成功！"  , 0);
					
					if (GSD.STAGE_NO_GL != 99) {
						GSD.STAGE_C_LOADINGFLG_GL = true;
						GSD.MOBLIST_SET ();
						GSD.STAGE_SPRITE_SET ();
						GSD.DROPLIST_SET ();
					}
				}
			}
			
			
			
			// Stage and player data are saved on every kill, after all rewards have been added.
			GSD.STAGE_SAVE ();
			
			PLAYER_C.PL_SAVE ();
			
			GSD.GAGE_SHOW (0);
			
			if (PLAYER_C.KEIRYOU == 0) {
				MBUFF = Instantiate (GSD.KDANIM, new Vector3 (0, 0, 20), Quaternion.identity)as GameObject;
				if (MBUFF != null) {
					randpos = UnityEngine.Random.Range (-16f,16f);
					MBUFF.transform.SetParent (GSD.EGroupGL.transform);
					MBUFF.transform.position = Camera.main.WorldToScreenPoint (GSD.MOB_GROUP.transform.position);
					MBUFF.transform.position = new Vector2(MBUFF.transform.position.x + randpos,MBUFF.transform.position.y + randpos);
					MBUFF.transform.localScale = new Vector2 (3f, 3f);
				}
				
				// The camera is reset to GSD.CAM_V2 before the shake so repeated shakes do not
				// drift.
				GSD.CAM_GL.transform.position = GSD.CAM_V2;
				
				
				if (PLAYER_C.KEIRYOU == 0) {
					iTween.ShakePosition (GSD.CAM_GL, iTween.Hash ("y", 0.057f, "x", 0.057f, "delay", 0, "time", 0.22f));
				}
				
			}
			
			if (PLAYER_C.KEIRYOU == 0) {
				
				GSD.KnockClip.GetComponent<ClipPlayScript>().acPlay();
				
			}
			
			PLAYER_C.PL_MOB_COUNTER++;
			// The stun timer is cleared so the next mob starts unstunned. Destroy takes effect at
			// the end of the frame, which is why DeadFlg guards re-entry.
			GSD.MobStanTime = 0;
			Destroy (gameObject);
		}
	}
	
	public void FL_DROP()
	{
		
		int fltype = 0;
		int fcount = 1;
		
		string dropid = "7000";
		
		// Special stages pick a flower type from 0 to 4 evenly. Normal stages cap the type by
		// stage band: below 7 the type is 0, up to 11 it is 1, up to 18 it is 2, up to 25 it is 3,
		// and from 26 it is 4.
		if (GSD.STAGE_NO_GL >= 99) {
			
			fltype = UnityEngine.Random.Range(0,5);
			
		} else {
			if(GSD.STAGE_NO_GL >= 7 && GSD.STAGE_NO_GL <= 11){
				fltype = 1;
			}else if(GSD.STAGE_NO_GL >= 12 && GSD.STAGE_NO_GL <= 18){
				fltype = 2;
			}else if(GSD.STAGE_NO_GL >= 19 && GSD.STAGE_NO_GL <= 25){
				fltype = 3;
			}else if(GSD.STAGE_NO_GL >= 26){
				fltype = 4;
			}
			
			fltype = UnityEngine.Random.Range(0,fltype + 1);
			
			// Rolling 4 rerolls once, so from stage 26 type 4 has a 1 in 25 chance and each other
			// type 6 in 25.
			if(fltype == 4){
				fltype = UnityEngine.Random.Range(0,fltype + 1);
			}
		}
		
		// Reverse normal stages give 1 or 2 flowers.
		if(GSD.STAGE_REV_FLG == 1 && GSD.STAGE_NO_GL != 99){
			fcount = UnityEngine.Random.Range(1,3);
		}
		
		// Type 0 keeps the default id, and types 1 to 4 map to the ids that follow it.
		switch(fltype){
		case 0:
			break;
		case 1:
			dropid = "7001";
			break;
		case 2:
			dropid = "7002";
			break;
		case 3:
			dropid = "7003";
			break;
		case 4:
			dropid = "7004";
			break;
		}
		
		if (PLAYER_C.KEIRYOU == 0) {
			for(int asd = 0;asd < fcount;asd ++){
				FLTBUFF = Instantiate (GSD.MATOBJ, new Vector3 (0, 0, 20), Quaternion.identity)as GameObject;
				if (FLTBUFF != null) {
					FLTBUFF.name = "FLMT" + UnityEngine.Random.Range (0, 99991);
					FLTBUFF.transform.FindChild ("img").GetComponent<UnityEngine.UI.Image> ().sprite = GSD.FL_IMGLIST [fltype].sprite;
					FLTBUFF.transform.SetParent (GSD.EGroupGL.transform);
					FLTBUFF.transform.position = Camera.main.WorldToScreenPoint (new Vector2 (GSD.MOB_GROUP.transform.position.x + 1f, GSD.PLAYER_OBJ.transform.position.y)); 
					FLTBUFF.transform.localScale = new Vector2 (1.2f, 1.2f);
				}
			}
		}
		
		GSD.ITEM_INV_ADD (dropid, fcount);
	}
	
	/// <summary>
	/// Adds a random count of material kind no, using the stage and the mob element melem, then
	/// runs the rarer side drops and saves.
	/// </summary>
	public void MATERIAL_DROP(int no,int stageno,int melem)
	{
		
		matmag = 1;
		magcount = 1;
		
		
		// On normal stages the count's ceiling starts at 1 and gains 1 for each threshold reached.
		// For example, stage 10 passes 1, 3, 5, 8 and 10, so the ceiling is 6.
		if (stageno != 99) {
			
			if (stageno >= 1) {
				magcount++;
			}

			if (stageno >= 3) {
				magcount++;
			}

			if (stageno >= 5) {
				magcount++;
			}

			if (stageno >= 8) {
				magcount++;
			}

			if (stageno >= 10) {
				magcount++;
			}
			if(stageno >= 13){
				magcount++;
			}
			if (stageno >= 15) {
				magcount++;
			}
			if(stageno >= 18){
				magcount++;
			}
			if (stageno >= 20) {
				magcount++;
			}
			if(stageno >= 24){
				magcount++;
			}
			if(stageno >= 27){
				magcount++;
			}
			if(stageno >= 29){
				magcount++;
			}
			
		}else{
			// Special stages add fixed steps; special stage 12 reaches 1 + 2 + 2 + 2 + 4 + 5 + 6 =
			// 22.
			if(GSD.STAGE_SP_NO_GL >= 1){
				magcount += 2;
			}
			if(GSD.STAGE_SP_NO_GL >= 2){
				magcount += 2;
			}
			if(GSD.STAGE_SP_NO_GL >= 3){
				magcount += 2;
			}
			if(GSD.STAGE_SP_NO_GL >= 4){
				magcount += 4;
			}
			if(GSD.STAGE_SP_NO_GL >= 7 && GSD.STAGE_SP_NO_GL <= 9){
				magcount += 5;
			}
			if(GSD.STAGE_SP_NO_GL >= 11){
				magcount += 5;
			}
			if(GSD.STAGE_SP_NO_GL >= 12){
				magcount += 6;
			}
			if(GSD.STAGE_SP_NO_GL >= 14){
				magcount += 3;
			}
		}
		
		// The roll runs from 1 to the ceiling inclusive.
		Randomi = UnityEngine.Random.Range (1, magcount + 1);
		
		// Element 1 doubles the count and bosses (element 2) multiply it by 5, so a roll of 4 from
		// a boss gives 20.
		switch (melem) {
		case 0:
			matmag = 1;
			break;
		case 1:
			matmag = 2;
			break;
		case 2:
			matmag = 5;
			break;
		case 3:
			matmag = 1;
			break;
		}
		
		magcount = Randomi * matmag;
		
		// Slate kills halve the count by integer division, so a count of 1 becomes 0.
		if(GSD.STAGE_SP_NO_GL == 13){
			magcount /= 2;
		}
		
		// Each MATHUNTER level up to 4 adds one more.
		if (GSD.NOW_STATUS_GET ("MATHUNTER") > 0) {
			magcount++;
			if (GSD.NOW_STATUS_GET ("MATHUNTER") > 1) {
				magcount++;
				if (GSD.NOW_STATUS_GET ("MATHUNTER") > 2) {
					magcount++;
					if (GSD.NOW_STATUS_GET ("MATHUNTER") > 3) {
						magcount++;
					}
				}
			}
		}
		
		// The adjustments apply in order: +4, then ×3, then ×10 on stage 10.
		if (GSD.POSION_TIME [4] > 0) {
			magcount += 4;
		}
		
		if (GSD.HEAL_TIME [4] > 0) {
			magcount *= 3;
		}
		
		if (GSD.STAGE_SP_NO_GL == 10) {
			magcount *= 10;
		}
		
		// Kind 5 is soul, which only Dead's wider roll can select.
		switch (no) {
		case 0:
			PLAYER_C.PL_GRASS += magcount;
			break;
		case 1:
			PLAYER_C.PL_WOOD += magcount;
			break;
		case 2:
			PLAYER_C.PL_CLOTH += magcount;
			break;
		case 3:
			PLAYER_C.PL_IRON += magcount;
			break;
		case 4:
			PLAYER_C.PL_STONE += magcount;
			break;
		case 5:
			PLAYER_C.PL_SOUL += magcount;
			break;
		}
		
		PLAYER_C.PL_MATERIAL += magcount;
		
		
		// Only the visual pile is capped at 35; the full count has already been credited.
		if (magcount >= 35) {
			magcount = 35;
		}

		if (PLAYER_C.KEIRYOU == 0) {
			for (int b = 0; b < magcount; b++) {
				MATBUFF = Instantiate (GSD.MATOBJ, new Vector3 (0, 0, 20), Quaternion.identity)as GameObject;
				if (MATBUFF != null) {
					MATBUFF.name = "MAT" + UnityEngine.Random.Range (0, 9999);
					MATBUFF.transform.FindChild ("img").GetComponent<UnityEngine.UI.Image> ().sprite = GSD.MAT_IMGLIST [no].sprite;
					MATBUFF.transform.SetParent (GSD.EGroupGL.transform);

					// Bigger piles scatter wider. Once the count reaches 15 the spread is 0.25 to
					// 1.55, and at 35 it is 0 to 2.2.
					fbuff = UnityEngine.Random.Range (0.75f, 1.3f);
					if (GSD.HEAL_TIME [4] > 0 || GSD.POSION_TIME [4] > 0) {
						fbuff = UnityEngine.Random.Range (0.5f, 1.35f);
					}
					if (magcount >= 15) {
						fbuff = UnityEngine.Random.Range (0.25f, 1.55f);
					}
					if (magcount >= 35) {
						fbuff = UnityEngine.Random.Range (0.00f, 2.2f);
					}
					
					float fbuff2 = fbuff / 2f;
					
					MATBUFF.transform.position = Camera.main.WorldToScreenPoint (new Vector2 (GSD.MOB_GROUP.transform.position.x + fbuff, GSD.PLAYER_OBJ.transform.position.y - fbuff2)); 
					float f = UnityEngine.Random.Range (1.1f, 1.4f);
					MATBUFF.transform.localScale = new Vector2 (f, f);
				
				}
			}
		}
		
		// The legacy drop succeeds when a roll from 1 to LEGACY_DROP − ma − 1 equals 50, where ma
		// is half the stage number capped at 15. Stage 10 is always a hit.
		int ma = (int)(GSD.STAGE_NO_GL / 2);
		if (ma >= 15) {
			ma = 15;
		}
		
		if (UnityEngine.Random.Range (1, GSD.LEGACY_DROP - ma) == 50 || GSD.STAGE_SP_NO_GL == 10) {
			PLAYER_C.PL_LEGACY++;
			PLAYER_C.PL_LEGACY_ALL++;
			
			if (PLAYER_C.KEIRYOU == 0) {
				MATBUFF = Instantiate (GSD.MATOBJ, new Vector3 (0, 0, 20), Quaternion.identity)as GameObject;
				if (MATBUFF != null) {
					MATBUFF.name = "MAT" + UnityEngine.Random.Range (0, 99999);
					MATBUFF.transform.FindChild ("img").GetComponent<UnityEngine.UI.Image> ().sprite = GSD.MAT_IMGLIST [6].sprite;
					MATBUFF.transform.SetParent (GSD.EGroupGL.transform);
					MATBUFF.transform.position = Camera.main.WorldToScreenPoint (new Vector2 (GSD.MOB_GROUP.transform.position.x + 0.3f, GSD.PLAYER_OBJ.transform.position.y)); 
					MATBUFF.transform.localScale = new Vector2 (1f, 1f);
				}
			}
			
			
		}
		
		// The machine-part chance is 1 in mnag on reverse or special stages. Special stages 2 and
		// up use 535, whatever STAGE_NO_GL says.
		if (GSD.STAGE_REV_FLG == 1 || GSD.STAGE_SP_NO_GL >= 2) {
			int mnag = 500;
			if (GSD.STAGE_NO_GL >0) {
				mnag = 2200;
			}
			if (GSD.STAGE_NO_GL >= 10) {
				mnag = 1850;
			}
			if (GSD.STAGE_NO_GL >= 15) {
				mnag = 1200;
			}
			if (GSD.STAGE_NO_GL >= 20) {
				mnag = 940;
			}
			if (GSD.STAGE_NO_GL >= 25) {
				mnag = 600;
			}
			if (GSD.STAGE_NO_GL == 30) {
				mnag = 320;
			}
			
			if (GSD.STAGE_SP_NO_GL >= 2) {
				mnag = 535;
			}
			
			if (UnityEngine.Random.Range (0, mnag) == 25) {
				GSD.EqetClip.GetComponent<ClipPlayScript>().acPlay();
				GSD.COGL_SCRIPT.POP_F_MESSAGE ("機械の部品を獲得", 0);
				GSD.ITEM_INV_ADD ("1029", 1);
			}
		}
		
		// The slate-piece chance is 1 in psmag. When psmag stays 0, as on special stages 1 and 2,
		// Random.Range(0, 0) returns 0, so this never drops.
		int psmag = 0;
		
		if (GSD.STAGE_NO_GL != 99) {
			if (GSD.STAGE_NO_GL >0) {
				psmag = 230;
			}
			if (GSD.STAGE_NO_GL >= 5) {
				psmag = 220;
			}
			if (GSD.STAGE_NO_GL >= 10) {
				psmag = 200;
			}
			if (GSD.STAGE_NO_GL >= 15) {
				psmag = 190;
			}
			if (GSD.STAGE_NO_GL >= 20) {
				psmag = 180;
			}
			if (GSD.STAGE_NO_GL >= 25) {
				psmag = 150;
			}
			if (GSD.STAGE_NO_GL == 30) {
				psmag = 142;
			}
		} else {
			if (GSD.STAGE_SP_NO_GL > 2) {
				psmag = 133;
			}
			if (GSD.STAGE_SP_NO_GL >= 4) {
				psmag = 112;
			}
			if (GSD.STAGE_SP_NO_GL >= 9) {
				psmag = 75;
			}
		}
		
		if (UnityEngine.Random.Range (0, psmag) == 25) {
			if (PLAYER_C.KEIRYOU == 0) {
				SMBUFF = Instantiate (GSD.MATOBJ, new Vector3 (0, 0, 20), Quaternion.identity)as GameObject;
				if (SMBUFF != null) {
					SMBUFF.name = "SEKIBANGO" + UnityEngine.Random.Range (0, 99999);
					SMBUFF.transform.FindChild ("img").GetComponent<UnityEngine.UI.Image> ().sprite = GSD.FL_IMGLIST [9].sprite;
					SMBUFF.transform.SetParent (GSD.EGroupGL.transform);
					SMBUFF.transform.position = Camera.main.WorldToScreenPoint (new Vector2 (GSD.MOB_GROUP.transform.position.x + 0.85f, GSD.PLAYER_OBJ.transform.position.y)); 
					SMBUFF.transform.localScale = new Vector2 (1.2f, 1.2f);
				}
			}
			
			GSD.ITEM_INV_ADD ("1033", 1);

			// Owning item 1042 doubles the slate piece.
			if (GSD.OTHERITEM_COUNT_CHECK ("1042") >= 1) {
				GSD.ITEM_INV_ADD ("1033", 1);
			}
			
		}
		
		// A 1 in 800 drop, from stage 4 on.
		if (UnityEngine.Random.Range (0, 800) == 5 && GSD.STAGE_NO_GL >= 4) {
			
			if (PLAYER_C.KEIRYOU == 0) {
				MATBUFF = Instantiate (GSD.MATOBJ, new Vector3 (0, 0, 20), Quaternion.identity)as GameObject;
				if (MATBUFF != null) {
					MATBUFF.name = "MATS" + UnityEngine.Random.Range (0, 99999);
					MATBUFF.transform.FindChild ("img").GetComponent<UnityEngine.UI.Image> ().sprite = GSD.FL_IMGLIST [10].sprite;
					MATBUFF.transform.SetParent (GSD.EGroupGL.transform);
					MATBUFF.transform.position = Camera.main.WorldToScreenPoint (new Vector2 (GSD.MOB_GROUP.transform.position.x + 0.75f, GSD.PLAYER_OBJ.transform.position.y)); 
					MATBUFF.transform.localScale = new Vector2 (1f, 1f);
				}
			}
			
			GSD.ITEM_INV_ADD ("1036", 1);
		}
		
		if (GSD.STAGE_SP_NO_GL == 5) {
			
			int fmag = 161;
			// On special stage 5 the odds improve by one per 50000 of its FIELD_CNT, floored at 1
			// in 82. A count of 2000000 gives 1 in 121.
			int ffmag = fmag - (GSD.STAGE_SP_LIST_GL [GSD.STAGE_SP_NO_GL - 1].FIELD_CNT / 50000);
			if (ffmag < 82) {
				ffmag = 82;
			}
			
			if (UnityEngine.Random.Range (0, ffmag) == 25) {
				
				if (PLAYER_C.KEIRYOU == 0) {
					SMBUFF = Instantiate (GSD.MATOBJ, new Vector3 (0, 0, 20), Quaternion.identity)as GameObject;
					if (SMBUFF != null) {
						SMBUFF.name = "MUGENGO" + UnityEngine.Random.Range (0, 93999);
						SMBUFF.transform.FindChild ("img").GetComponent<UnityEngine.UI.Image> ().sprite = GSD.FL_IMGLIST [8].sprite;
						SMBUFF.transform.SetParent (GSD.EGroupGL.transform);
						SMBUFF.transform.position = Camera.main.WorldToScreenPoint (new Vector2 (GSD.MOB_GROUP.transform.position.x + 0.7f, GSD.PLAYER_OBJ.transform.position.y)); 
						SMBUFF.transform.localScale = new Vector2 (1f, 1f);
					}
				}
				
				
				GSD.ITEM_INV_ADD ("1030", 1);
				
				int mcm = GSD.OTHERITEM_COUNT_CHECK ("1044");
				if(mcm > 5){
					mcm = 5;
				}
				
				// Each item 1044 held, up to five, adds about 10 percent chance of a second copy.
				if(mcm > 0){
					if(UnityEngine.Random.Range(0,101) <= mcm * 10){
						GSD.ITEM_INV_ADD ("1030", 1);
					}
				}
			}
		}
		
		if (GSD.STAGE_SP_NO_GL == 13) {
			if(UnityEngine.Random.Range(0,30) == 1){
				
				GSD.ITEM_INV_ADD ("7005", 1);
			}
		}
		
		if (MOBELEM == 2) {
			
			// A boss gives stage/4 rounds, clamped to 1 through 10, or 30 on stage 30. Each round
			// adds one legacy and one ORBK, plus a 50 percent chance of another ORBK.
			int fm = (int)(GSD.STAGE_NO_GL / 4);
			if(fm < 1){
				fm = 1;
			}else if(fm > 10){
				fm = 10;
			}
			
			if (GSD.STAGE_NO_GL == 30) {
				fm = 30;
			}
			
			for (int y = 0; y < fm; y++) {
				PLAYER_C.PL_LEGACY++;
				PLAYER_C.PL_LEGACY_ALL++;
				
				PLAYER_C.PL_ORBK++;
				
				
				if (PLAYER_C.KEIRYOU == 0) {
					MATBUFF = Instantiate (GSD.MATOBJ, new Vector3 (0, 0, 20), Quaternion.identity)as GameObject;
					if (MATBUFF != null) {
						MATBUFF.name = "MAT" + UnityEngine.Random.Range (0, 99999);
						MATBUFF.transform.FindChild ("img").GetComponent<UnityEngine.UI.Image> ().sprite = GSD.MAT_IMGLIST [6].sprite;
						MATBUFF.transform.SetParent (GSD.EGroupGL.transform);
						MATBUFF.transform.position = Camera.main.WorldToScreenPoint (new Vector2 (GSD.MOB_GROUP.transform.position.x + 0.3f, GSD.PLAYER_OBJ.transform.position.y)); 
						MATBUFF.transform.localScale = new Vector2 (1f, 1f);
					}
				}
				
				if (UnityEngine.Random.Range (0, 2) == 0) {
					
					if (PLAYER_C.KEIRYOU == 0) {
						MATBUFF = Instantiate (GSD.MATOBJ, new Vector3 (0, 0, 20), Quaternion.identity)as GameObject;
						if (MATBUFF != null) {
							MATBUFF.name = "MAT" + UnityEngine.Random.Range (0, 99999);
							MATBUFF.transform.FindChild ("img").GetComponent<UnityEngine.UI.Image> ().sprite = GSD.MAT_IMGLIST [7].sprite;
							MATBUFF.transform.SetParent (GSD.EGroupGL.transform);
							MATBUFF.transform.position = Camera.main.WorldToScreenPoint (new Vector2 (GSD.MOB_GROUP.transform.position.x + 0.3f, GSD.PLAYER_OBJ.transform.position.y)); 
							MATBUFF.transform.localScale = new Vector2 (1f, 1f);
						}
					}
					PLAYER_C.PL_ORBK++;
				}
				
			}
			
			if (UnityEngine.Random.Range (0, 4) == 1 && GSD.STAGE_NO_GL >= 4) {
				if (PLAYER_C.KEIRYOU == 0) {
					MATBUFF = Instantiate (GSD.MATOBJ, new Vector3 (0, 0, 20), Quaternion.identity)as GameObject;
					if (MATBUFF != null) {
						MATBUFF.name = "MATS" + UnityEngine.Random.Range (0, 99999);
						MATBUFF.transform.FindChild ("img").GetComponent<UnityEngine.UI.Image> ().sprite = GSD.FL_IMGLIST [10].sprite;
						MATBUFF.transform.SetParent (GSD.EGroupGL.transform);
						MATBUFF.transform.position = Camera.main.WorldToScreenPoint (new Vector2 (GSD.MOB_GROUP.transform.position.x + 0.75f, GSD.PLAYER_OBJ.transform.position.y)); 
						MATBUFF.transform.localScale = new Vector2 (1f, 1f);
					}
				}
				GSD.ITEM_INV_ADD ("1036", 1);
			}
			
			if (PLAYER_C.KEIRYOU == 0) {
				MATBUFF = Instantiate (GSD.MATOBJ, new Vector3 (0, 0, 20), Quaternion.identity)as GameObject;
				if (MATBUFF != null) {
					MATBUFF.name = "MAT" + UnityEngine.Random.Range (0, 99999);
					MATBUFF.transform.FindChild ("img").GetComponent<UnityEngine.UI.Image> ().sprite = GSD.MAT_IMGLIST [9].sprite;
					MATBUFF.transform.SetParent (GSD.EGroupGL.transform);
					MATBUFF.transform.position = Camera.main.WorldToScreenPoint (new Vector2 (GSD.MOB_GROUP.transform.position.x + 0.3f, GSD.PLAYER_OBJ.transform.position.y)); 
					MATBUFF.transform.localScale = new Vector2 (1f, 1f);
				}
			}
			
			// This count is floored at 1 but not capped, so stage 99 gives 24.
			fm = (int)(GSD.STAGE_NO_GL / 4);
			if(fm < 1){
				fm = 1;
			}
			
			GSD.ITEM_INV_ADD ("1004", fm);
			
			// From stage 5, bosses also give item 1035, two when item 1040 is owned.
			if (GSD.STAGE_NO_GL >= 5) {
				if (PLAYER_C.KEIRYOU == 0) {
					SMBUFF = Instantiate (GSD.MATOBJ, new Vector3 (0, 0, 20), Quaternion.identity)as GameObject;
					if (SMBUFF != null) {
						SMBUFF.name = "FLMT" + UnityEngine.Random.Range (0, 93999);
						SMBUFF.transform.FindChild ("img").GetComponent<UnityEngine.UI.Image> ().sprite = GSD.FL_IMGLIST [7].sprite;
						SMBUFF.transform.SetParent (GSD.EGroupGL.transform);
						SMBUFF.transform.position = Camera.main.WorldToScreenPoint (new Vector2 (GSD.MOB_GROUP.transform.position.x + 0.8f, GSD.PLAYER_OBJ.transform.position.y)); 
						SMBUFF.transform.localScale = new Vector2 (1.6f, 1.6f);
					}
				}
				
				int aq = 1;
				if (GSD.OTHERITEM_COUNT_CHECK ("1040") >= 1) {
					aq = 2;
				}
				
				GSD.ITEM_INV_ADD ("1035", aq);
			}

		}
		
		// Saves and refreshes the trade panel so the new totals show immediately.
		PLAYER_C.PL_SAVE ();
		
		GSD.COGL.GetComponent<SET_TRADE_SCRIPT>().TRADE_MAT_SHOW_UPDATE_F();
		
	}

	public void CHESTDROP()
	{

		int rsd = 0;
		GameObject cMbuff = null;
		// The chest chance is capped at 31 before the item and HEAL_TIME[3] bonuses, so those can
		// raise it to 66.
		int zmi = GSD.CHEST_MAG + GSD.NOW_STATUS_GET ("CHEST_DROP");
		if (zmi >= 31) {
			zmi = 31;
		}
		
		if (GSD.OTHERITEM_COUNT_CHECK ("1041") >= 1) {
			zmi += 5;
		}
		
		if (GSD.HEAL_TIME [3] > 0) {
			zmi += 30;
		}
		
		// Reverse normal stages shrink the roll range, so a chance of 20 becomes 21 in 97 instead
		// of 21 in 101.
		if (GSD.STAGE_REV_FLG == 1 && GSD.STAGE_NO_GL != 99) {
			rsd = 4;
		}
		
		// Bosses always roll a chest, but stage 10 ordinary mobs never do.
		if (MOBELEM == 2 || (UnityEngine.Random.Range (0, 101 - rsd) <= zmi && GSD.STAGE_SP_NO_GL != 10)) {

			int ksd = UnityEngine.Random.Range (0, GSD.DITEM_LIST_GL.Count);
			string did = string.Empty;
			did = GSD.DITEM_LIST_GL [ksd].ITEM_ID;

			int did2 = GSD.ITEMDIC [did].ITEM_EQ_ELEM;
			string did3 = GSD.ITEMDIC [did].ITEM_NAME;

			// The chosen item then passes with chance ITEM_DR_KEISU in 200, so a value of 50 gives
			// 25 percent. Bosses skip this check.
			if (GSD.ITEMDIC [did].ITEM_DR_KEISU >= UnityEngine.Random.Range (1, 201) || MOBELEM == 2) {
				
				cMbuff = Instantiate (GSD.CHEST_GL, new Vector3 (0, 0, 20), Quaternion.identity)as GameObject;
				if (cMbuff != null) {
					cMbuff.name = "CHEST" + UnityEngine.Random.Range (0, 99999);
					cMbuff.transform.SetParent (GSD.CHESTGROUP_GL.transform);
					
					ChestScript cs = cMbuff.GetComponent<ChestScript> ();
					
					cs.cbc = new CHESTBUFF_C ();
					cs.cbc.ITEM_ELEM = 1;

					int ptm = 0;
					int ptm2 = 0;

					cs.cbc.ITEM_ID = did;
					// Integer Random.Range keeps the plus value below DR_PLUS_MAX on ordinary
					// stages. Special stages 12 and 14 shift it to 1 to 3 times and 2 to 4 times
					// that value before DR_P_CALC.
					cs.cbc.ITEM_PVALUE = UnityEngine.Random.Range (0, GSD.DR_PLUS_MAX);
					
					if (GSD.STAGE_SP_NO_GL == 12) {
						cs.cbc.ITEM_PVALUE = UnityEngine.Random.Range (GSD.DR_PLUS_MAX, GSD.DR_PLUS_MAX * 3);
					}
					
					if (GSD.STAGE_SP_NO_GL == 14) {
						cs.cbc.ITEM_PVALUE = UnityEngine.Random.Range (GSD.DR_PLUS_MAX * 2, GSD.DR_PLUS_MAX * 4);
					}
					
					cs.cbc.ITEM_PVALUE = GSD.DR_P_CALC (cs.cbc.ITEM_PVALUE);
					
					cs.cbc.ITEM_RARE = 0;
					
					// Rarity only rolls from stage 3. Rare passes with chance ptm2+1 in 100, with
					// ptm2 raised 10 percent per RAREDROP point. Bosses are always rare.
					if (GSD.STAGE_NO_GL >= 3) {
						
						ptm = GSD.DR_RLP_ADD (GSD.STAGE_NO_GL, GSD.STAGE_SP_NO_GL);
						
						ptm2 = Mathf.FloorToInt ((ptm + GSD.DR_R) * (1f + GSD.NOW_STATUS_GET ("RAREDROP") * 0.1f));
						
						if (MOBELEM == 2) {
							ptm2 = 100;
						}
						
						if (UnityEngine.Random.Range (0, 100) <= ptm2) {
							cs.cbc.ITEM_RARE = 1;
							
							// Legend needs stage 8 and a rare item; bosses get a fixed 31 percent.
							// Epic is checked only after legend and ignores status bonuses.
							if (GSD.STAGE_NO_GL >= 8) {
								ptm2 = Mathf.FloorToInt ((ptm + GSD.DR_L) * (1f + GSD.NOW_STATUS_GET ("LEGEDROP") * 0.1f));
								if (MOBELEM == 2) {
									ptm2 = 30;
								}
								if (UnityEngine.Random.Range (0, 100) <= ptm2) {
									cs.cbc.ITEM_RARE = 2;
									ptm2 = Mathf.FloorToInt (ptm + GSD.DR_E);
									
									if (UnityEngine.Random.Range (0, 100) <= ptm2) {
										cs.cbc.ITEM_RARE = 3;
									}
								}
							}
						}
						
						switch (cs.cbc.ITEM_RARE) {
						case 1:
							cMbuff.transform.FindChild ("cimg").GetComponent<UnityEngine.UI.Image> ().sprite = GSD.TakaraImg [0].GetComponent<UnityEngine.UI.Image> ().sprite;
							break;
							
						case 2:
							cMbuff.transform.FindChild ("cimg").GetComponent<UnityEngine.UI.Image> ().sprite = GSD.TakaraImg [1].GetComponent<UnityEngine.UI.Image> ().sprite;
							break;
							
						case 3:
							cMbuff.transform.FindChild ("cimg").GetComponent<UnityEngine.UI.Image> ().sprite = GSD.TakaraImg [2].GetComponent<UnityEngine.UI.Image> ().sprite;
							break;
						}
						
					}
					
					
					// Options chain: a second option needs the first and stage 4, and a third
					// needs the second and stage 11.
					if (UnityEngine.Random.Range (0, 101) <= GSD.DR_OP1 + GSD.LUCKCALC (1)) {
						
						cs.cbc.ITEM_OP1 = GSD.COGL_SCRIPT.OPNO_RANDGET_DROP ();
						cs.cbc.ITEM_OP1_V = UnityEngine.Random.Range (1, GSD.OP_LIMIT_LIST_GL [cs.cbc.ITEM_OP1].DROP_V_MAX + 1);
						cs.cbc.ITEM_OP1_V = GSD.DR_OP_CALC (cs.cbc.ITEM_OP1, cs.cbc.ITEM_OP1_V, UnityEngine.Random.Range (0, 3));
						
						if (GSD.STAGE_NO_GL >= 4 && UnityEngine.Random.Range (0, 101) <= GSD.DR_OP2 + GSD.LUCKCALC (2)) {
							cs.cbc.ITEM_OP2 = GSD.COGL_SCRIPT.OPNO_RANDGET_DROP ();
							cs.cbc.ITEM_OP2_V = UnityEngine.Random.Range (1, GSD.OP_LIMIT_LIST_GL [cs.cbc.ITEM_OP2].DROP_V_MAX + 1);
							cs.cbc.ITEM_OP2_V = GSD.DR_OP_CALC (cs.cbc.ITEM_OP2, cs.cbc.ITEM_OP2_V, UnityEngine.Random.Range (0, 3));
							
							if (GSD.STAGE_NO_GL >= 11 && UnityEngine.Random.Range (0, 101) <= GSD.DR_OP3 + GSD.LUCKCALC (3)) {
								cs.cbc.ITEM_OP3 = GSD.COGL_SCRIPT.OPNO_RANDGET_DROP ();
								cs.cbc.ITEM_OP3_V = UnityEngine.Random.Range (1, GSD.OP_LIMIT_LIST_GL [cs.cbc.ITEM_OP3].DROP_V_MAX + 1);
								cs.cbc.ITEM_OP3_V = GSD.DR_OP_CALC (cs.cbc.ITEM_OP3, cs.cbc.ITEM_OP3_V, UnityEngine.Random.Range (0, 3));
							}
						}
						
					}
					
					// With auto-get off, the chest is left near the mob for the player to collect.
					if (PLAYER_C.PL_EQAUTO_GET == 0) {
						cMbuff.transform.position = Camera.main.WorldToScreenPoint (new Vector2 (GSD.MOB_GROUP.transform.position.x + UnityEngine.Random.Range (-0.6f, 1f), GSD.MOB_GROUP.transform.position.y + UnityEngine.Random.Range (-0.4f, 0.03f)));
						iTween.PunchScale (cMbuff, iTween.Hash ("x", 0.72f, "y", 0.72f, "delay", 0.1f, "time", 0.35f));
						cMbuff.transform.localScale = new Vector2 (1f, 1f);
						
					} else {
						// With auto-get on, the item goes straight to the inventory if this check
						// passes; otherwise the chest object is destroyed.
						if (GSD.ITEM_INV_CHECK (1, did2, 1)) {
							
							PLAYER_C.PL_EQGET_COUNTER++;
							
							GSD.ITEM_EQ_INV_ADD (cs.cbc.ITEM_ID, cs.cbc.ITEM_PVALUE, cs.cbc.ITEM_OP1, cs.cbc.ITEM_OP1_V, cs.cbc.ITEM_OP2, cs.cbc.ITEM_OP2_V, cs.cbc.ITEM_OP3, cs.cbc.ITEM_OP3_V, cs.cbc.ITEM_RARE, false, false, 0, 0, 0);
							
							GSD.EqetClip.GetComponent<ClipPlayScript>().acPlay();
							
							string dc = "[ノーマル]";
							switch (cs.cbc.ITEM_RARE) {
							case 1:
								dc = "[レア]";
								break;
								
							case 2:
								dc = "[レジェンド]";
								GSD.LGAudio.Play();
								break;
								
							case 3:
								dc = "[エピック]";
								GSD.LGAudio.Play();
								break;
							}
							
							if (cs.cbc.ITEM_PVALUE >0) {
								GSD.COGL_SCRIPT.POP_F_MESSAGE("獲得:" + did3 + "+" + cs.cbc.ITEM_PVALUE + dc, 1);
							}else{
								GSD.COGL_SCRIPT.POP_F_MESSAGE("獲得:" + did3 + dc, 1);
							}
							
							
						} else {
							
							
							if (PLAYER_C.MERCH == 12) {
								
								// Auto-sell pays half the sell price, plus materials from that
								// half using integer division. A sell price of 1000 with SOZAI_W
								// 10 pays 500 gold and 25 materials.
								long dp = GSD.ITEMDIC [did].ITEM_SELL / 2;
								int eji = (int)dp / GSD.SOZAI_W / 2;
								if (eji < 1) {
									eji = 1;
								}
								
								// Legacy gained adds a quarter of the plus value on top of the
								// materials share.
								int ksd3 = Mathf.FloorToInt (eji / GSD.SOZAI_W2) + Mathf.FloorToInt (cs.cbc.ITEM_PVALUE / 4);
								
								if (GSD.NARIKIN_FLG == 1) {
									eji = Mathf.FloorToInt (eji * 1.5f);
									ksd3 = Mathf.FloorToInt (ksd3 * 1.5f);
									dp = GSD.FDC (dp * 1.5d);
								}
								
								// Materials follow the equipment element, and that order differs
								// from the one MATERIAL_DROP uses.
								switch (GSD.ITEMDIC [did].ITEM_EQ_ELEM) {
								case 0:
									PLAYER_C.PL_IRON += eji;
									break;
								case 1:
									PLAYER_C.PL_STONE += eji;
									break;							
								case 2:
									PLAYER_C.PL_WOOD += eji;
									break;
								case 3:
									PLAYER_C.PL_GRASS += eji;
									break;
								case 4:
									PLAYER_C.PL_CLOTH += eji;
									break;
								case 5:
									PLAYER_C.PL_SOUL += eji;
									break;
								}

								PLAYER_C.PL_GOLD += (decimal)dp;
								PLAYER_C.PL_GOLD_ALL += (decimal)dp;

								PLAYER_C.PL_LEGACY += ksd3;
								PLAYER_C.PL_LEGACY_ALL += ksd3;
								
								GSD.EqetClip.GetComponent<ClipPlayScript>().acPlay();
								
								PLAYER_C.PL_EQGET_COUNTER++;
								
								GSD.COGL_SCRIPT.InstantText ("装備を自動売却しました。");
								GSD.COGL.GetComponent<SET_TRADE_SCRIPT>().TRADE_MAT_SHOW_UPDATE();
								
							} else {
								
								GSD.ITEM_INV_CHECK (1, did2, 0);
								
							}
							
							Destroy (cMbuff);
							
						}
						
					}
					
				}
				
			} else {
				Destroy (cMbuff);
			}
			
		}
		
	}

	public void ARTDROP()
	{

		// The artifact chance is 1 in artmag. Stages below 15 use 550, stages 15 to 20 keep
		// GSD.ART_MAG, and later stages use larger values, with 22 and 26 as exceptions.
		int artmag = GSD.ART_MAG;
		if (GSD.STAGE_NO_GL < 15) {
			artmag = 550;
		}
		if (GSD.STAGE_NO_GL > 20) {
			artmag = 1460;
		}
		if (GSD.STAGE_NO_GL > 25) {
			artmag = 2350;
		}
		if (GSD.STAGE_NO_GL == 26) {
			artmag = 3400;
		}
		if (GSD.STAGE_NO_GL == 22) {
			artmag = 1730;
		}
		
		if (GSD.STAGE_SP_NO_GL >= 5) {
			artmag = 1000;
		}
		
		// Only stages 1 to 30, or special stages 5 and up, can drop artifacts.
		if ((GSD.STAGE_NO_GL >= 1 && GSD.STAGE_NO_GL <= 30) || GSD.STAGE_SP_NO_GL >= 5) {
			
			
			
			if (UnityEngine.Random.Range (0, artmag) == 125) {
				
				int phy = 6;
				
				// Each normal stage owns its artifact slot, and special stages pick one of 30 at
				// random.
				int atm = GSD.STAGE_NO_GL - 1;
				
				if (GSD.STAGE_SP_NO_GL >= 5) {
					atm = UnityEngine.Random.Range (0, 30);
				}
				
				// The more copies owned, the lower the acceptance: 7 in 8 above 1500, falling to 7
				// in 18 above 3000. At 1500 or fewer it always passes.
				if (GSD.ARTIFACT_LIST [atm] > 1500) {
					phy = 8;
				}
				if (GSD.ARTIFACT_LIST [atm] > 2000) {
					phy = 10;
				}
				if (GSD.ARTIFACT_LIST [atm] > 2500) {
					phy = 13;
				}
				if (GSD.ARTIFACT_LIST [atm] > 3000) {
					phy = 18;
				}
				
				if (UnityEngine.Random.Range (0, phy) <= 6) {
					// Special stage 14 adds two copies; either way the count stops at 9999.
					if (GSD.STAGE_SP_NO_GL == 14) {
						PLAYER_C.PL_ART_COUNTER += 2;
						GSD.ARTIFACT_LIST [atm] += 2;
						
						if (GSD.ARTIFACT_LIST [atm] > 9999) {
							GSD.ARTIFACT_LIST [atm] = 9999;
						}
						
					} else {
						
						PLAYER_C.PL_ART_COUNTER++;
						GSD.ARTIFACT_LIST [atm]++;
						
						if (GSD.ARTIFACT_LIST [atm] > 9999) {
							GSD.ARTIFACT_LIST [atm] = 9999;
						}
						
					}
					
					PLAYER_C.ZISSEKI_SAVE ();
					PLAYER_C.PL_SML_SAVE ();
					
					// Artifacts change status, so equipment and option status is recomputed after
					// saving.
					GSD.GET_EQOP_STATUS ();
					
					if (PLAYER_C.KEIRYOU == 0 || (PLAYER_C.SET_OP3 == 1 && PLAYER_C.KEIRYOU == 1)) {
						
						GSD.COGL_SCRIPT.POP_F_MESSAGE (GSD.ARTIFACT_C_LIST [atm].ART_NAME + "を獲得！", 0);
						
						GameObject.Find ("EqGetClip").GetComponent<ClipPlayScript> ().acPlay ();
						
					}
					
				}
				
			}
			
		}
		
	}

	public void WINGDROP()
	{


		// The wing chance is 1 in fgp, starting at 1200 and falling to 285 by stage 30.
		// Non-reverse stages add 70.
		int fgp = 1201;
		if (GSD.STAGE_NO_GL != 99) {
			if (GSD.STAGE_NO_GL >= 1) {
				fgp = 1200;
			}
			
			if (GSD.STAGE_NO_GL >= 10) {
				fgp = 730;
			}
			
			if (GSD.STAGE_NO_GL >= 15) {
				fgp = 630;
			}
			
			if (GSD.STAGE_NO_GL >= 20) {
				fgp = 460;
			}
			
			if (GSD.STAGE_NO_GL >= 25) {
				fgp = 360;
			}

			if (GSD.STAGE_NO_GL >= 30) {
				fgp = 285;
			}

			if (GSD.STAGE_REV_FLG == 0) {
				fgp += 70;
			}
		} else {
			// Special stages below 2 keep 1201, and stage 10 drops about one kill in 8.
			if (GSD.STAGE_SP_NO_GL >= 2) {
				fgp = 290;
			}
			
			if (GSD.STAGE_SP_NO_GL >= 5) {
				fgp = 240;
			}
			
			if (GSD.STAGE_SP_NO_GL >= 7) {
				fgp = 160;
			}
			
			if (GSD.STAGE_SP_NO_GL == 10) {
				fgp = 8;
			}
			
			if (GSD.STAGE_SP_NO_GL == 11) {
				fgp = 135;
			}
			
			if (GSD.STAGE_SP_NO_GL == 12) {
				fgp = 90;
			}
			
			if (GSD.STAGE_SP_NO_GL == 14) {
				fgp = 70;
			}
		}
		
		if (UnityEngine.Random.Range (0, fgp) == 2) {


			int fq = 1;
			
			// Owning item 1040 doubles the wing drop.
			if (GSD.OTHERITEM_COUNT_CHECK ("1040") >= 1) {
				fq = 2;
			}
			
			GSD.ITEM_INV_ADD ("1035", fq);
			
			if (PLAYER_C.KEIRYOU == 0) {
				GameObject gmbf = Instantiate (GSD.MATOBJ, new Vector3 (0, 0, 20), Quaternion.identity)as GameObject;
				if (gmbf != null) {
					gmbf.name = "FLMT" + UnityEngine.Random.Range (0, 93999);
					gmbf.transform.FindChild ("img").GetComponent<UnityEngine.UI.Image> ().sprite = GSD.FL_IMGLIST [7].sprite;
					gmbf.transform.SetParent (GSD.EGroupGL.transform);
					gmbf.transform.position = Camera.main.WorldToScreenPoint (new Vector2 (GSD.MOB_GROUP.transform.position.x + 0.8f, GSD.PLAYER_OBJ.transform.position.y)); 
					gmbf.transform.localScale = new Vector2 (1.6f, 1.6f);
				}
			}
			
			
		}
		
	}

	public void COMMONITEMDROP()
	{
		
		// Item 1000 drops 1 in 201, or 1 in 30 on stage 10.
		int lsd = 201;
		if (GSD.STAGE_SP_NO_GL == 10) {
			lsd = 30;
		}
		if (UnityEngine.Random.Range (0, lsd) == 5) {
			if (PLAYER_C.KEIRYOU == 0) {
				GameObject gmbf = Instantiate (GSD.MATOBJ, new Vector3 (0, 0, 20), Quaternion.identity)as GameObject;
				if (gmbf != null) {
					gmbf.name = "FLMT" + UnityEngine.Random.Range (0, 93999);
					gmbf.transform.FindChild ("img").GetComponent<UnityEngine.UI.Image> ().sprite = GSD.FL_IMGLIST [5].sprite;
					gmbf.transform.SetParent (GSD.EGroupGL.transform);
					gmbf.transform.position = Camera.main.WorldToScreenPoint (new Vector2 (GSD.MOB_GROUP.transform.position.x + 0.8f, GSD.PLAYER_OBJ.transform.position.y)); 
					gmbf.transform.localScale = new Vector2 (1.6f, 1.6f);
				}
			}
			
			GSD.ITEM_INV_ADD ("1000", 1);
		}
		
		// Item 7014 drops 1 in 1881 on any stage.
		if (UnityEngine.Random.Range (0, 1881) == 5) {
			if (PLAYER_C.KEIRYOU == 0) {
				GameObject gmbf = Instantiate (GSD.MATOBJ, new Vector3 (0, 0, 20), Quaternion.identity)as GameObject;
				if (gmbf != null) {
					gmbf.name = "FLMT" + UnityEngine.Random.Range (0, 93999);
					gmbf.transform.FindChild ("img").GetComponent<UnityEngine.UI.Image> ().sprite = GSD.FL_IMGLIST [6].sprite;
					gmbf.transform.SetParent (GSD.EGroupGL.transform);
					gmbf.transform.position = Camera.main.WorldToScreenPoint (new Vector2 (GSD.MOB_GROUP.transform.position.x + 0.8f, GSD.PLAYER_OBJ.transform.position.y)); 
					gmbf.transform.localScale = new Vector2 (2f, 2f);
				}
			}
			
			GSD.ITEM_INV_ADD ("7014", 1);
		}
		
	}
	
}

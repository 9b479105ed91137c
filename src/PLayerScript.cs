/*
 * Drives the player's side of combat. Update counts down an attack timer read from GSD.ASPD_GET.
 * While a mob is up and the player is neither stunned nor dead, it spawns an attack collider under
 * the mob group; otherwise it refreshes the animator speed when the interval changes. FixedUpdate
 * rolls percentage chances every five seconds to press three skill buttons. OnTriggerEnter2D reads
 * incoming colliders by name: enemy attacks encoded as dash-separated numbers become hits,
 * parries, damage, ailments and counters, and pickups apply a heal or a timed buff, all written to
 * shared static state in GSD and PLAYER_C.
 */
using UnityEngine;
using UnityEngine.UI;
using System.Collections;

public class PLayerScript : MonoBehaviour {

	/// <summary>
	/// Attack interval last applied to the animator; AnimcSpdChange maps it to a playback speed.
	/// </summary>
	float aspdbuff;
	GameObject MBUFF;

	/// <summary>
	/// Seconds left until the next attack; refilled from GSD.ASPD_GET after each attack or idle
	/// expiry.
	/// </summary>
	float times=1.0f;

	/// <summary>
	/// Countdown for the periodic auto-skill rolls in FixedUpdate, refilled to MaxFtimes each time
	/// it runs out.
	/// </summary>
	float Ftimes=5.0f;
	float MaxFtimes=5.0f;

	string[] sarray;
	string colname=string.Empty;
	/// <summary>
	/// Scratch values for one enemy attack: base attack, hit, crit chance, element, hit count and
	/// fixed damage parsed from the collider name, plus the damage and crit multiplier being built.
	/// </summary>
	int atkwork;int critwork;int eatk;
	int ehit;int ecrit;int eatkelem;
	int eatkc;int eatkkotei;
	float hrand=1.0f;

	bool critflg=false;
	float protbuff=0;
	int pswork;
	int reswork;

	void Start () {
		sarray = new string[6];
		times = GSD.ASPD_GET ();
		aspdbuff = times;
	}

	void Update () {
		times -= Time.deltaTime;
		if (times < 0)
		{
			// An attack is spawned only while a mob is present and the player is neither stunned
			// nor dead; ATTACK refills times itself.
			if (GSD.M_POPFLG && !GSD.STAN_FLG&&!GSD.DEAD_FLG)
			{
				ATTACK ();
			}
			else
			{
				// With no attack possible the timer is simply refilled, and the animator speed is
				// recomputed only when the interval differs from the last one applied.
				times = GSD.ASPD_GET ();
				if (times != aspdbuff)
				{
					aspdbuff = times;
					// While slowed, 0.7 is added to the value used for animation speed, e.g. an
					// interval of 0.5 becomes 1.2, dropping the speed from 2.5 to 1.
					if (GSD.SLOW_FLG) {
						aspdbuff += 0.7f;
					}
					AnimcSpdChange ();
				}
			}
		}

	}

	void FixedUpdate()
	{
		// In FixedUpdate Time.deltaTime returns the fixed step, so this fires once every MaxFtimes
		// (5) seconds of game time.
		Ftimes -= Time.deltaTime;
		if (Ftimes < 0)
		{
			Ftimes = MaxFtimes;
			// The three rolls are independent; Random.Range(1,101) gives 1 to 100, so a status of
			// 30 fires on 30 percent of ticks, 0 never, 100 or more always.
			if (GSD.SETUP_FLG) {
				//自動回復発動
				if(Random.Range(1,101) <= GSD.NOW_STATUS_GET("AUTO_HEAL"))
				{
					GameObject.Find ("HSKILL_1").GetComponent<SkillPushScript> ().SkillPush ();
				}
				//自動防御発動
				if(Random.Range(1,101) <= GSD.NOW_STATUS_GET("AUTO_PROTECT"))
				{
					GameObject.Find ("HSKILL_2").GetComponent<SkillPushScript> ().SkillPush ();
				}
				//自動バフ発動
				if(Random.Range(1,101) <= GSD.NOW_STATUS_GET("AUTO_HASTE"))
				{
					GameObject.Find ("HSKILL_3").GetComponent<SkillPushScript> ().SkillPush ();
				}

				//死ねた人用
				if (PLAYER_C.PETSP_LABEL == 50) {
					PLAYER_C.PL_NOW_HP = -50;
				}
			}
		}
	}



	//対モブ
	void OnTriggerEnter2D(Collider2D col)
	{
		// The name is copied first so the substring checks below still have it after Destroy; each
		// check is a separate if on the stored name.
		colname = col.name;

		//------------EATK
		if (colname.IndexOf ("EATK") > -1) {
			colname = col.name;
			Destroy (col.gameObject);
			// Fields 1 to 6 are attack, hit, crit chance, element, hit count and fixed damage,
			// e.g. EATK-100-50-10-1-2-5 gives attack 100, element 1, two hits and 5 fixed damage;
			// int.Parse throws if a field is missing or not a number.
			sarray = colname.Split ('-');
			eatk = int.Parse (sarray [1]);
			ehit = int.Parse (sarray [2]);
			ecrit = int.Parse (sarray [3]);
			eatkelem = int.Parse (sarray [4]);
			eatkc = int.Parse (sarray [5]);
			eatkkotei = int.Parse (sarray [6]);
			// Each hit rolls separately for evasion, parry, counter and power slash; a count of
			// zero or less does nothing.
			for (int i = 0; i < eatkc; i++) {
				if (GSD.COGL_SCRIPT.HitCalc (ehit, GSD.NOW_STATUS_GET ("AVOID"), 1)) {
					// Damage goes through when the 0 to 100 roll is at least PARRY, so PARRY 30
					// parries on rolls 0 to 29.
					if (Random.Range (0, 101) >= GSD.NOW_STATUS_GET ("PARRY")) {
						// Damage is attack minus DEF, floored at 1, scaled by a random 0.7 to 1.3
						// and floored again, e.g. 100 against 30 DEF with a roll of 1.1 gives 77.
						atkwork = eatk - GSD.NOW_STATUS_GET ("DEF");
						if (atkwork <= 1) {
							atkwork = 1;
						}


						atkwork = Mathf.FloorToInt (atkwork * Random.Range (0.7f, 1.3f));
						critflg = PCriticalCalc (ecrit);
						if (critflg) {
							critwork = 2;
						} else {
							critwork = 1;
						}
						if(atkwork<1)
						{
							atkwork = 1;
						}


						if(GSD.HEAL_FLG!=null)
						{
							if(GSD.HEAL_FLG[0])
							{
								// With HEAL_FLG[0] set, damage is cut by protbuff percent, the
								// product of iryokuzoukati and the skill level; 20 turns 77 into
								// floor(77 × 0.8) = 61. This runs after the floor of 1, so a 1 can
								// drop to 0.
								protbuff=SKILL_C.DETAIL_HL_LIST[1].iryokuzoukati*PLAYER_SLV_C.S_HL_ARRAY[1];//耐久値強化計算
								atkwork = Mathf.FloorToInt(atkwork*(1-protbuff*0.01f));//ダメージ減少計算
							}
							else
							{
								protbuff=1;
							}

						}




						// Fixed damage is added after the reduction and before the crit
						// multiplier, so it is doubled too: 61 plus 5 fixed with a crit gives 132.
						atkwork += eatkkotei;

						PLAYER_C.PL_NOW_HP -= atkwork * critwork;
						GSD.COGL_SCRIPT.TextShow ((atkwork * critwork).ToString(), 0.2f, 3, critflg, 0);

						// The hit effect spawns only when PLAYER_C.KEIRYOU is 0 and
						// GSD.PDGL_COUNTER is below 2; this method only ever increments the
						// counter.
						if (PLAYER_C.KEIRYOU == 0 && GSD.PDGL_COUNTER < 2) {
							GSD.DcountAudio.GetComponent<ClipPlayScript> ().acPlay ();
							MBUFF = (GameObject)Instantiate (GSD.NATKEFFECT, new Vector3 (0, 0, 20), Quaternion.identity);
							if (MBUFF != null) {
								MBUFF.transform.SetParent (GSD.EGroupGL.transform);
								// The effect sits under a UI group, so it is placed at the
								// player's screen position and offset in screen units.
								MBUFF.transform.position = Camera.main.WorldToScreenPoint (GSD.PLAYERGROUP.transform.position);
								MBUFF.transform.position = new Vector2 (MBUFF.transform.position.x + 1, MBUFF.transform.position.y);
								MBUFF.transform.localScale = new Vector2 (1, 1);
								GSD.PDGL_COUNTER++;
							}
						}

						// An ailment lands when the resistance is below a 0 to 100 roll, so 100 or
						// more always blocks it; elements 5, 6, 7 and 11 combine several ailments,
						// and values not listed add none.
						switch (eatkelem) {
						case 1:
							if (GSD.NOW_STATUS_GET ("POISON_RES") < Random.Range (0, 101)) {
								GSD.PoisonTime = 5;
							}
							break;
						case 2:
							if (GSD.NOW_STATUS_GET ("STAN_RES") < Random.Range (0, 101)) {
								GSD.StanTime = 1;
							}
							break;
						case 4:
							if (GSD.NOW_STATUS_GET ("SLOW_RES") < Random.Range (0, 101)) {
								GSD.SlowTime = 5;
							}
							break;
						case 5:
							if (GSD.NOW_STATUS_GET ("POISON_RES") < Random.Range (0, 101)) {
								GSD.PoisonTime = 5;
							}
							if (GSD.NOW_STATUS_GET ("STAN_RES") < Random.Range (0, 101)) {
								GSD.StanTime = 1;
							}
							break;
						case 6:
							if (GSD.NOW_STATUS_GET ("POISON_RES") < Random.Range (0, 101)) {
								GSD.PoisonTime = 5;
							}
							if (GSD.NOW_STATUS_GET ("SLOW_RES") < Random.Range (0, 101)) {
								GSD.SlowTime = 5;
							}
							break;
						case 7:
							if (GSD.NOW_STATUS_GET ("POISON_RES") < Random.Range (0, 101)) {
								GSD.PoisonTime = 5;
							}
							if (GSD.NOW_STATUS_GET ("STAN_RES") < Random.Range (0, 101)) {
								GSD.StanTime = 1;
							}
							if (GSD.NOW_STATUS_GET ("SLOW_RES") < Random.Range (0, 101)) {
								GSD.SlowTime = 5;
							}
							break;
						case 8:
							// Element 8 deals the same final damage five more times through
							// AssultDmg.
							StartCoroutine (AssultDmg (atkwork * critwork));
							break;
						case 10:
							if (GSD.NOW_STATUS_GET ("REV_RES") < Random.Range (0, 101)) {
								GSD.RevTime = 3;
							}
							break;
						case 11:
							if (GSD.NOW_STATUS_GET ("POISON_RES") < Random.Range (0, 101)) {
								GSD.PoisonTime = 5;
							}
							if (GSD.NOW_STATUS_GET ("STAN_RES") < Random.Range (0, 101)) {
								GSD.StanTime = 1;
							}
							if (GSD.NOW_STATUS_GET ("SLOW_RES") < Random.Range (0, 101)) {
								GSD.SlowTime = 5;
							}
							if (GSD.NOW_STATUS_GET ("REV_RES") < Random.Range (0, 101)) {
								GSD.RevTime = 3;
							}
							break;
						}

					} else {
						// A parry takes no damage and skips the element effects, but the counter
						// and power slash rolls below still run.
						MBUFF = (GameObject)Instantiate (GSD.PARRYEFFECT, new Vector3 (0, 0, 20), Quaternion.identity);
						if (MBUFF != null) {
							MBUFF.transform.SetParent (GSD.EGroupGL.transform);
							MBUFF.transform.position = Camera.main.WorldToScreenPoint (GSD.PLAYERGROUP.transform.position);
							MBUFF.transform.position = new Vector2 (MBUFF.transform.position.x + 1.5f, MBUFF.transform.position.y);
							MBUFF.transform.localScale = new Vector2 (1, 1);
						}
						GSD.COGL_SCRIPT.TextShow ("PARRY", 0.3f, 8, false, 0);
						GSD.GuardAudio.GetComponent<ClipPlayScript> ().acPlay ();
					}
				} else {
					GSD.COGL_SCRIPT.TextShow ("MISS", 0.1f, 4, false, 0);
					// On stages whose TOKUSYU_FLG is 1 or more, element 7 applies longer ailments
					// even on a miss; STAGE_SP_NO_GL is one-based here.
					if (GSD.STAGE_SP_LIST_GL [GSD.STAGE_SP_NO_GL - 1].TOKUSYU_FLG >= 1) {
						switch (eatkelem) {
						case 7:
							if (GSD.NOW_STATUS_GET ("POISON_RES") < Random.Range (0, 101)) {
								GSD.PoisonTime = 20;
							}
							if (GSD.NOW_STATUS_GET ("STAN_RES") < Random.Range (0, 101)) {
								GSD.StanTime = 2;
							}
							if (GSD.NOW_STATUS_GET ("SLOW_RES") < Random.Range (0, 101)) {
								GSD.SlowTime = 20;
							}
							break;	
						}
					}
				}
				//カウンター発動
				if (Random.Range (1, 101) <= GSD.NOW_STATUS_GET ("COUNTER")) {
					if(PLAYER_C.KEIRYOU==0)
					{
						GSD.ReturnAudio.GetComponent<ClipPlayScript> ().acPlay ();
					}
					// The sound plays at once, while the counter attack itself follows 0.25 s
					// later in AttackCounter.
					StartCoroutine (AttackCounter ());
				}

				//パワースラッシュ発動
				if (Random.Range (1, 101) <= GSD.NOW_STATUS_GET ("COUNTER_POWERSLASH")) {
					// Power slash presses the skill button found by name, rolled independently of
					// the counter.
					GameObject.Find ("ASKILL_1").GetComponent<SkillPushScript> ().SkillPush ();
				}

			}
		}
		//------------EATK

		//回復
		if (colname.IndexOf ("HEAL1") > -1) {
			colname = col.name;
			Destroy (col.gameObject);
			hrand = Random.Range (0.7f, 1.3f);
			// A negative result from GSD.HEAL_GET is replaced with 999999999 before the cast to
			// int and the add.
			long healw = GSD.HEAL_GET (hrand);
			if (healw < 0) {
				healw = 999999999;
			}
			PLAYER_C.PL_NOW_HP += (int)healw;

			GSD.COGL_SCRIPT.TextShow ("+" + healw, 0, 0, false, 0);
			GSD.HealAudio.GetComponent<ClipPlayScript> ().acPlay ();
			if (PLAYER_C.KEIRYOU == 0) {
				MBUFF = (GameObject)Instantiate (GSD.AEF_GL [6], new Vector3 (0, 0, 20), Quaternion.identity);
				if (MBUFF != null) {
					MBUFF.transform.SetParent (GSD.EGroupGL.transform);
					MBUFF.transform.position = Camera.main.WorldToScreenPoint (GSD.PLAYERGROUP.transform.position);
					MBUFF.transform.position = new Vector2 (MBUFF.transform.position.x + 17, MBUFF.transform.position.y);
				}
			}
		}

		//防御アップ
		if (colname.IndexOf ("HEAL2") > -1) {
			colname = col.name;
			Destroy (col.gameObject);
			// Sets the first buff timer to 61; HEAL3 below sets the second one the same way.
			GSD.HEAL_TIME [0] = 61;
			GSD.COGL_SCRIPT.TextShow ("DEFEBSE UP!!", 17, 0, false, 0);
			GSD.hozyoAudio.GetComponent<ClipPlayScript> ().acPlay ();
			if (PLAYER_C.KEIRYOU == 0) {
				MBUFF = (GameObject)Instantiate (GSD.AEF_GL [6], new Vector3 (0, 0, 20), Quaternion.identity);
				if (MBUFF != null) {
					MBUFF.transform.SetParent (GSD.EGroupGL.transform);
					MBUFF.transform.position = Camera.main.WorldToScreenPoint (GSD.PLAYERGROUP.transform.position);
					MBUFF.transform.position = new Vector2 (MBUFF.transform.position.x + 17, MBUFF.transform.position.y);
				}
			}
		}

		//攻撃速度アップ
		if (colname.IndexOf ("HEAL3") > -1) {
			colname = col.name;
			Destroy (col.gameObject);
			GSD.HEAL_TIME [1] = 61;
			GSD.COGL_SCRIPT.TextShow ("ASPD UP!!", 17, 0, false, 0);
			GSD.hozyoAudio.GetComponent<ClipPlayScript> ().acPlay ();
			if (PLAYER_C.KEIRYOU == 0) {
				MBUFF = (GameObject)Instantiate (GSD.AEF_GL [6], new Vector3 (0, 0, 20), Quaternion.identity);
				if (MBUFF != null) {
					MBUFF.transform.SetParent (GSD.EGroupGL.transform);
					MBUFF.transform.position = Camera.main.WorldToScreenPoint (GSD.PLAYERGROUP.transform.position);
					MBUFF.transform.position = new Vector2 (MBUFF.transform.position.x + 17, MBUFF.transform.position.y);
				}
			}
		}



	}

	public IEnumerator AttackCounter()
	{
		yield return new WaitForSeconds (0.25f);
		// After the 0.25 s delay the return text is shown only when KEIRYOU is 0, jittered by up
		// to 5 units and raised 95 above the player.
		if(PLAYER_C.KEIRYOU==0)
		{
			GameObject rtext = (GameObject)Instantiate (GSD.ReturnText, new Vector3 (0, 0, 20), Quaternion.identity);
			if (rtext != null) {
				float randw = Random.Range (-5f, 5f);
				rtext.transform.SetParent (GSD.DGroupGL.transform);
				rtext.transform.position = Camera.main.WorldToScreenPoint (GSD.PLAYERGROUP.transform.position);
				rtext.transform.position = new Vector2 (rtext.transform.position.x + randw, rtext.transform.position.y + randw + 95);
				rtext.transform.localScale = new Vector2 (1, 1);
			}
		}

		// ATTACK refills times, so a counter also restarts the normal attack countdown.
		ATTACK (2);
	}

	public bool PCriticalCalc(int crit)
	{
		// A roll of 0 to 100 means crit 0 still succeeds 1 time in 101, and 100 or more always
		// does.
		if (crit >= Random.Range (0, 101)) {
			return true;
		}
		return false;
	}

	public IEnumerator AssultDmg(long dmg)
	{
		// Subtracts dmg five times 0.12 s apart, the first at once, so 132 adds 660 damage over
		// about half a second; effects play only when KEIRYOU is 0.
		for(int i=0;i<5;i++)
		{
			PLAYER_C.PL_NOW_HP -= (int)dmg;
			if(PLAYER_C.KEIRYOU==0)
			{
				GSD.COGL_SCRIPT.TextShow ((atkwork * critwork).ToString(), 0.2f, 3, critflg, 0);
				float randw = 0;
				//モブエフェ
				MBUFF = (GameObject)Instantiate (GSD.AEF_GL [5], new Vector3 (0, 0, 20), Quaternion.identity);
				if (MBUFF != null) {
					randw=Random.Range (-20f, 20f);
					MBUFF.transform.SetParent (GSD.EGroupGL.transform);
					MBUFF.transform.position = Camera.main.WorldToScreenPoint (GSD.PLAYERGROUP.transform.position);
					MBUFF.transform.position = new Vector2 (MBUFF.transform.position.x + randw, MBUFF.transform.position.y+randw);
					GSD.Knock3Clip.GetComponent<ClipPlayScript> ().acPlay ();
				}
			}
			yield return new WaitForSeconds (0.12f);
		}

	}

	//アニメ速度調整
	void AnimcSpdChange()
	{
		// Bands: 1 or more gives speed 1, 0.5 gives 2.5. At exactly 0.2 both the 4 and 6 branches
		// match, and the later one leaves 6.
		if (aspdbuff >= 1) {
			GSD.PLANIM_GL.speed = 1;
		}
		if (aspdbuff >= 0.8f && aspdbuff < 1) {
			GSD.PLANIM_GL.speed = 1.5f;
		}
		if (aspdbuff >= 0.6f && aspdbuff < 0.8f) {
			GSD.PLANIM_GL.speed = 2;
		}
		if (aspdbuff >= 0.4f && aspdbuff < 0.6f) {
			GSD.PLANIM_GL.speed = 2.5f;
		}
		if (aspdbuff >= 0.2f && aspdbuff < 0.4f) {
			GSD.PLANIM_GL.speed = 4;
		}
		if (aspdbuff <= 0.2f) {
			GSD.PLANIM_GL.speed = 6;
		}
	}

	//攻撃具現化
	void ATTACK(int id=1)
	{
		times = GSD.ASPD_GET ();
		GameObject atk = (GameObject)Instantiate (GSD.A_ATKCOL, new Vector3 (0, 0, 20), Quaternion.identity);
		if (atk != null) {
			if(id==1)
			{
				// Normal attacks are named A_ATKCOL plus a random number and counters A_ATKCOLXX;
				// A_ATKCOL prefixes both, so a substring test for it matches either.
				atk.name = "A_ATKCOL" + Random.Range (1, 5999999);
			}
			else
			{
				atk.name = "A_ATKCOLXX" + Random.Range (1, 5999999);
			}
			// The collider is placed at the mob group's position under that group, and atkflg is
			// set on the animator to play the attack.
			atk.transform.SetParent (GSD.MOB_GROUP.transform);
			atk.transform.position = GSD.MOB_GROUP.transform.position;
			atk.transform.localScale = new Vector2 (1, 1);
		}
		GSD.PLANIM_GL.SetBool ("atkflg", true);
	}


}

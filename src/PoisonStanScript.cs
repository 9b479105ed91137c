/*
 * Ticks status effects during a stage: roughly once per second Update counts down the player's
 * poison, stun, slow and curse timers in GSD, sets each flag and shows or hides its icon, and
 * FixedUpdate does the same for mob stun. Poison also costs HP; floating text via TextShow appears
 * only when KEIRYOU is zero.
 */
using UnityEngine;
using UnityEngine.UI;

public class PoisonStanScript : MonoBehaviour {
	GameObject MBUFF;
	long ibuff;
	float times = 1.0F;
	float Maxtimes = 1.0f;
	float Mtimes = 1.0F;
	float MMaxtimes = 1.0f;

	void Update() {
		if (GSD.STAGE_NO_GL != 0) {
			times -= Time.deltaTime;
			if (times < 0.0f) {
				// Resetting to Maxtimes rather than adding it drops any overshoot, so ticks run
				// slightly longer than one second.
				times = Maxtimes;
				if ( GSD.PoisonTime > 0 ) {
					GSD.PoisonTime--;
					GSD.POISON_FLG=true;
					// Integer division takes 5% rounded down: 1000 HP loses 50, and below 20 HP
					// the loss is 0.
					ibuff=PLAYER_C.PL_NOW_HP / 20;
					PLAYER_C.PL_NOW_HP -= ibuff;
					if ( PLAYER_C.KEIRYOU == 0 ) TextShow( ibuff.ToString(),0.3f,1 );
					GSD.PLICON[0].localScale = new Vector2( 1.0f, 1.0f);
				}else {
					GSD.POISON_FLG=false;
					GSD.PLICON[0].localScale = new Vector2( 0.0f, 0.0f);
				}
				if ( GSD.StanTime > 0 )  {
					GSD.StanTime--;
					GSD.STAN_FLG=true;
					if ( PLAYER_C.KEIRYOU == 0 ) TextShow( "STAN",0.3f,2 );
					GSD.PLICON[1].localScale = new Vector2( 1.0f, 1.0f);
				}else {
					GSD.STAN_FLG=false;
					GSD.PLICON[1].localScale = new Vector2( 0.0f, 0.0f);
				}
				if ( GSD.SlowTime > 0 ) {
					// Checked before the decrement, so the text appears only on the tick when the
					// timer reads 5; CURSE below works the same at 3.
					if ( PLAYER_C.KEIRYOU == 0 && GSD.SlowTime == 5 ) TextShow( "SLOW",0.3f,2 );
					GSD.SlowTime--;
					GSD.SLOW_FLG=true;
					GSD.PLICON[2].localScale = new Vector2( 1.0f, 1.0f);
				}else {
					GSD.SLOW_FLG=false;
					GSD.PLICON[2].localScale = new Vector2( 0.0f, 0.0f);
				}
				if ( GSD.RevTime > 0 ) {
					if ( PLAYER_C.KEIRYOU == 0 && GSD.RevTime == 3 ) TextShow( "CURSE",0.3f,2 );
					GSD.RevTime--;
					GSD.REV_FLG=true;
					GSD.PLICON[3].localScale = new Vector2( 1.0f, 1.0f);
				}else {
					GSD.REV_FLG=false;
					GSD.PLICON[3].localScale = new Vector2( 0.0f, 0.0f);
				}
			}
		}
	}

	void FixedUpdate() {
		if (GSD.STAGE_NO_GL != 0) {
			// Inside FixedUpdate, Unity's Time.deltaTime returns the fixed timestep, so this timer
			// advances with physics steps.
			Mtimes -= Time.deltaTime;
			if (Mtimes < 0.0f) {
				Mtimes = MMaxtimes;
				if ( GSD.MobStanTime > 0 ) {
					GSD.MobStanTime--;
					GSD.MOB_STAN_FLG=true;
					GSD.MOBICON[0].localScale = new Vector2( 1.0f, 1.0f);
				}else {
					GSD.MOB_STAN_FLG=false;
					GSD.MOBICON[0].localScale = new Vector2( 0.0f, 0.0f);
				}
			}
		}
	}


	

	public void TextShow( string dmtext,float margin, int color ) {
		MBUFF = Instantiate( GSD.HEAL_SHOW, new Vector3( 0.0f, 0.0f, 20.0f ), Quaternion.identity) as GameObject;
		if ( MBUFF != null ) {
			MBUFF.transform.FindChild("DMText").GetComponent<Text>().text = dmtext;
			switch( color ) {
				case 1:
				MBUFF.transform.FindChild("DMText").GetComponent<Text>().color = GSD.ColorGet( "#883AB9FF" );
					break;

				case 2:
				MBUFF.transform.FindChild("DMText").GetComponent<Text>().color = GSD.ColorGet( "#FFDE2BFF" );
					break;

			}
			MBUFF.transform.SetParent( GSD.EGroupGL.transform );
			MBUFF.transform.position = Camera.main.WorldToScreenPoint (new Vector2( GSD.P_2.transform.position.x + margin, GSD.P_2.transform.position.y ) );
		}

	}
}

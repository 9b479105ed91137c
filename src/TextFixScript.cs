/*
 * Keeps the HUD current. Update refreshes gold, level and eight material counters every 0.35 s
 * after setup. FixedUpdate clamps HP and TP between zero and their maximum, redraws both bars and
 * their numbers, and calls PDead when HP runs out outside stage 0.
 */
using UnityEngine;
using UnityEngine.UI;

public class TextFixScript : MonoBehaviour {
	private float times = 0.4f;
	private float trtimes=0.4f;
	private float MaxTimes = 0.35f;
	private int HPBUFF;
	private int TPBUFF;
	/// <summary>
	/// Set once gold first turns positive, so the green color is applied only once and never
	/// reverted here.
	/// </summary>
	private bool plus;
	private void Start()
	{
		GSD.GOLDTEXTGL = GameObject.Find ("GoldValue").GetComponent<Text> ();
	}
	// Update is called once per frame
	void Update () {
		if (GSD.SETUP_FLG) {
			times -= Time.deltaTime;
			if (times < 0) {
				times = MaxTimes;
				if (GSD.GOLDTEXTGL != null) {
					GSD.GOLDTEXTGL.text = PLAYER_C.PL_GOLD.ToString ("N0");
					if(PLAYER_C.PL_GOLD > 0 && plus == false)
					{
						plus = true;
						GSD.GOLDTEXTGL.color = GSD.ColorGet ("#006722FF");
					}

					GSD.LVTEXTGL.text = PLAYER_C.PL_NAME + "　 < Lv." + PLAYER_C.PL_LV.ToString () + " >";

					GSD.MATERIAL_TEXTGL [0].text = PLAYER_C.PL_GRASS.ToString();
					GSD.MATERIAL_TEXTGL [1].text = PLAYER_C.PL_WOOD.ToString();
					GSD.MATERIAL_TEXTGL [2].text = PLAYER_C.PL_CLOTH.ToString();
					GSD.MATERIAL_TEXTGL [3].text = PLAYER_C.PL_IRON.ToString();
					GSD.MATERIAL_TEXTGL [4].text = PLAYER_C.PL_STONE.ToString();
					GSD.MATERIAL_TEXTGL [5].text = PLAYER_C.PL_SOUL.ToString();
					GSD.MATERIAL_TEXTGL [6].text = PLAYER_C.PL_LEGACY.ToString();
					GSD.MATERIAL_TEXTGL [7].text = PLAYER_C.PL_ORBK.ToString();
				}
			}
		}
	}

	private void FixedUpdate()
	{
		trtimes -= Time.deltaTime;
		if (trtimes < 0) {
			HPBUFF = GSD.NOW_STATUS_GET ("HP");
			TPBUFF = GSD.NOW_STATUS_GET ("TP");
			//HPないとき
			if (PLAYER_C.PL_NOW_HP <= 0) {
				PLAYER_C.PL_NOW_HP = 0;
				// In stage 0, HP cannot drop to zero; it is held at 1 instead of triggering death.
				if (GSD.STAGE_NO_GL == 0) {
					PLAYER_C.PL_NOW_HP = 1;
				} else {
					PDead ();
				}
			}
			//TPないとき
			if (PLAYER_C.PL_NOW_TP <= 0) {
				PLAYER_C.PL_NOW_TP = 0;
			}
			if (PLAYER_C.PL_NOW_HP >= HPBUFF) {
				PLAYER_C.PL_NOW_HP = HPBUFF;

			}
			if (PLAYER_C.PL_NOW_TP >= TPBUFF) {
				PLAYER_C.PL_NOW_TP = TPBUFF;

			}
			// Checks run every 0.1 s while STAGE_FLG_GL is 1 and every 1 s otherwise.
			if (GSD.STAGE_FLG_GL == 1) {
				trtimes = 0.1f;
			} else {
				trtimes = 1.0f;
			}
			// The ratio is rounded to two decimals and negated for the bar's x scale; 37 of 50 HP
			// gives -0.74.
			float fact = -1 * float.Parse (((float)(long)PLAYER_C.PL_NOW_HP / (float)GSD.NOW_STATUS_GET ("HP")).ToString ("F2"));
			GSD.HP_TR.transform.localScale = new Vector2 (fact, 1);
			fact = -1 * float.Parse (((float)(long)PLAYER_C.PL_NOW_TP / (float)GSD.NOW_STATUS_GET ("TP")).ToString ("F2"));
			GSD.TP_TR.transform.localScale = new Vector2 (fact, 1);

			GSD.HP_VALUE.text = PLAYER_C.PL_NOW_HP.ToString () + " / " + GSD.NOW_STATUS_GET ("HP").ToString();
			GSD.TP_VALUE.text = PLAYER_C.PL_NOW_TP.ToString () + " / " + GSD.NOW_STATUS_GET ("TP").ToString();
		}
	}

	public void PDead()
	{
		// DEAD_FLG keeps repeated zero-HP checks from restarting the death sequence. The tip under
		// FLG_LIST[15] is shown and saved only on the first death.
		if (GSD.DEAD_FLG == false) {
			if(GSD.FLG_LIST[15] == 0)
			{
				GSD.FLG_LIST [15] = 1;
				PLAYER_C.FLG_SAVE ();
				GSD.COGL_SCRIPT.IWindowShow ("死亡するとフィールド数が10戻った状態で復活します。なかなか敵に勝てなくなった時は、一度工房に戻って装備を強化したり、前のステージに戻ってレベルを上げるなどしましょう！",true);
			}
			GSD.DcountAudio.GetComponent<ClipPlayScript>().acPlay();
			GSD.DEAD_FLG = true;
			GSD.DEAD_TIME = GSD.DEAD_TIME_MAX;
			GSD.DEADWND.SetActive (true);
			// Dying in special stage 13 sends the player back to town and resets the stage
			// globals.
			if (GSD.STAGE_SP_NO_GL == 13) {
				GSD.DEADWND.transform.FindChild ("returnbtn").GetComponent<DeadScript> ().LoadingTown ();
				GSD.COGL_SCRIPT.IWindowShow ("死亡してしまったためダンジョンが閉じてしまいました･･･",true);
				GSD.STAGE_SP_NO_GL = 0;//スペシャルステージ
				GSD.STAGE_NO_GL = 0;//普通のステージ
				GSD.SLATE_NOW_NO = 0;//現在のステージ
				GSD.SLATE_RATE_BUFF = 0;
				GSD.SLATE_LV_GL = 1;
			}
		}
	}
}

/*
 * Every 0.12 seconds while GSD.SETUP_FLG is set, checks the player's experience against the next
 * entry of GSD.EXP_TABLE, applies any level-ups it covers, then refreshes the remaining-experience
 * text, the bar scale and the percentage. Level-ups run in a loop that subtracts each threshold
 * from PL_EXP, grants points and adds HP and TP, and saves once when the loop breaks. All state is
 * read and written through the static PLAYER_C and GSD members.
 */
using UnityEngine;

public class ExpFixedText : MonoBehaviour
{

    float explbuff;
    float par;
    decimal lbuff;

    /// <summary>
    /// times counts down by frame time and is reloaded from Mtimes, so the check runs at most once
    /// per 0.12 seconds.
    /// </summary>
    float times = 0.12f;
    float Mtimes = 0.12f;

    // Update is called once per frame
    void Update()
    {
		if (GSD.SETUP_FLG) {
			times -= Time.deltaTime;
			if (times < 0) {
				times = Mtimes;

				if (PLAYER_C.PL_LV < GSD.LVLIMIT) {
					// lbuff is the experience still needed for the next level; zero or less means
					// at least one level-up is due, e.g. threshold 100 with PL_EXP 130 gives -30.
					lbuff = GSD.EXP_TABLE [PLAYER_C.PL_LV + 1] - PLAYER_C.PL_EXP;
					if (lbuff <= 0) {
						// Several levels can be gained in one tick, up to 200 iterations; the
						// break below normally ends it earlier.
						for (int I = 0; I < 200; I++) {
							PLAYER_C.PL_EXP = PLAYER_C.PL_EXP - GSD.EXP_TABLE [PLAYER_C.PL_LV + 1];
							PLAYER_C.PL_LV = PLAYER_C.PL_LV + 1;
							PLAYER_C.PL_SKILLPOINT = PLAYER_C.PL_SKILLPOINT + 2;
							PLAYER_C.PL_STATUSPOINT = PLAYER_C.PL_STATUSPOINT + 1;
							PLAYER_C.PL_NOW_HP = PLAYER_C.PL_NOW_HP + GSD.NOW_STATUS_GET ("HP");
							PLAYER_C.PL_NOW_TP = PLAYER_C.PL_NOW_TP + GSD.NOW_STATUS_GET ("TP");

							// Milestone bonuses stack: reaching level 30 matches 5, 10 and 30,
							// giving 2+3+4+5 = 14 skill points and 1+1+2+3 = 7 status points.
							if (PLAYER_C.PL_LV % 5 == 0) {
								PLAYER_C.PL_SKILLPOINT = PLAYER_C.PL_SKILLPOINT + 3;
								PLAYER_C.PL_STATUSPOINT = PLAYER_C.PL_STATUSPOINT + 1;
							}
						
							if (PLAYER_C.PL_LV % 10 == 0) {
								PLAYER_C.PL_SKILLPOINT = PLAYER_C.PL_SKILLPOINT + 4;
								PLAYER_C.PL_STATUSPOINT = PLAYER_C.PL_STATUSPOINT + 2;
							}						
							if (PLAYER_C.PL_LV % 30 == 0) {
								PLAYER_C.PL_SKILLPOINT = PLAYER_C.PL_SKILLPOINT + 5;
								PLAYER_C.PL_STATUSPOINT = PLAYER_C.PL_STATUSPOINT + 3;
							}


							//レベルアップ時にきらりSE
							if (GSD.ItemGetAudio != null) {
								GSD.ItemGetAudio.Play();
							}

							//逆転劇サブシナリオフラグ
							if (PLAYER_C.PL_LV == 65) {
								// Only L100FLG 0 qualifies and it is set to 2 at once, so the
								// material bonus is granted a single time.
								if (PLAYER_C.L100FLG == 0) {
									PLAYER_C.L100FLG = 2;
                                    PLAYER_C.PL_SML_SAVE();
									GSD.COGL_SCRIPT.IWindowShow ("Lv65初回ボーナスで全素材を300個ずつ獲得しました！ステージ画面から「世代交代」が行えるようになりました！", true);
									GSD.MATERIAL_ADD (300);
								}
							}


							// The loop ends once the level reaches GSD.LVLIMIT or the leftover
							// experience no longer reaches the next threshold; until then it keeps
							// levelling without saving.
							if (PLAYER_C.PL_LV >= GSD.LVLIMIT || PLAYER_C.PL_EXP < GSD.EXP_TABLE [PLAYER_C.PL_LV + 1]) {
								//念のためにマイナスならば０に戻す
								if (PLAYER_C.PL_EXP < 0) {
									PLAYER_C.PL_EXP = 0;
								}

								//ステータスポイントの更新
								GSD.STATUSPOINTGL.text = PLAYER_C.PL_STATUSPOINT.ToString ();
								// The full save and the level-up popup happen once per batch, not
								// once per level gained.
								PLAYER_C.PL_SAVE ();
								GSD.COGL_SCRIPT.POP_F_MESSAGE ("レベルが" + PLAYER_C.PL_LV.ToString () + "にアップしました！", 0);

								// Flag 14 makes the status-allocation hint appear only on the
								// first level-up.
								if (GSD.FLG_LIST [14] == 0) {
									GSD.FLG_LIST [14] = 1;
									PLAYER_C.FLG_SAVE ();
									GSD.COGL_SCRIPT.IWindowShow ("レベルが上がりました。画面下の「ステータス」からステータスポイントやスキルポイントを割り振ってみましょう。", true);
								}
								break;
							}
						}
					}
					// At the level cap the remaining text, bar and percentage keep their last
					// values.
					if (PLAYER_C.PL_LV >= GSD.LVLIMIT) {
						return;
					}
					//獲得経験値の更新
					GSD.REMAIN_VALUE.text = "あと " + (GSD.EXP_TABLE [PLAYER_C.PL_LV + 1] - PLAYER_C.PL_EXP).ToString ("F0");
					// The ratio is rounded to two decimals by formatting and parsing it back, e.g.
					// PL_EXP 250 of 1000 gives 0.25.
					explbuff = (float)float.Parse (((PLAYER_C.PL_EXP / GSD.EXP_TABLE [PLAYER_C.PL_LV + 1])).ToString ("F2"));

					//XPバーの割合を表記
					GSD.EXP_TR.localScale = new Vector2 (-1 * explbuff, 1);
					GSD.REMAIN_PERCENT.text = (PLAYER_C.PL_EXP / GSD.EXP_TABLE [PLAYER_C.PL_LV + 1] * 100).ToString ("F2") + "％";
				}
			}
		}
    }
}

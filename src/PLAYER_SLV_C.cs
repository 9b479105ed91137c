/*
 * Stores three skill-level arrays in PlayerPrefs as comma-separated strings and rebuilds them on
 * load. SLV_SAVE reads GSD.SKILL_ALL_COUNT entries from each array, so each must already hold that
 * many, as SLV_LOAD leaves them.
 */
using UnityEngine;
using CodeStage.AntiCheat.ObscuredTypes;

//保存用スキルＬｖモジュール
public static class PLAYER_SLV_C
{
	public static int[] S_ATK_ARRAY;
	public static int[] S_HL_ARRAY;
	public static int[] S_PS_ARRAY;
	
	//保存
	public static void SLV_SAVE()
	{
		// Nothing is written while GSD.END_FLG is set.
		if (!GSD.END_FLG) {
			//分解とりあえず
			string sav_s = string.Empty;
			//攻撃スキル
			for (int i = 0; i < GSD.SKILL_ALL_COUNT; i++) {
				// Each value gets a trailing comma, e.g. {1,1,0} builds "1,1,0," before the last
				// comma is cut.
				sav_s += S_ATK_ARRAY [i].ToString() + ",";
			}
			//最後の一個削除
			sav_s = sav_s.Substring(0, sav_s.Length - 1);
			PlayerPrefs.SetString("S_ATK_ARRAY", sav_s);
			//回復
			sav_s = string.Empty;
			for (int i = 0; i < GSD.SKILL_ALL_COUNT; i++) {
				sav_s += S_HL_ARRAY [i].ToString() + ",";
			}
			//最後の一個削除
			sav_s = sav_s.Substring(0, sav_s.Length - 1);
			PlayerPrefs.SetString("S_HL_ARRAY", sav_s);
			//ぱっしぶ
			sav_s = string.Empty;
			for (int i = 0; i < GSD.SKILL_ALL_COUNT; i++) {
				sav_s += S_PS_ARRAY [i].ToString() + ",";
			}
			//最後の一個削除
			sav_s = sav_s.Substring(0, sav_s.Length - 1);
			PlayerPrefs.SetString("S_PS_ARRAY", sav_s);
			sav_s = string.Empty;
			// One flush after all three keys are set.
			PlayerPrefs.Save();
		}
	}
	//読み込み
	public static void SLV_LOAD()
	{
		string ld_s = string.Empty;
		ld_s = PlayerPrefs.GetString("S_ATK_ARRAY");
		string[] s_spl = ld_s.Split(',');
		S_ATK_ARRAY = new int[GSD.SKILL_ALL_COUNT];
		// A saved string shorter than SKILL_ALL_COUNT entries leaves the missing slots at 0.
		// Extra entries are ignored.
		if (s_spl.Length > 1) {
			// Fewer than two pieces counts as no saved list: a missing key returns "", which
			// splits into one piece, and so does a single saved value such as "5". Defaults are
			// used instead.
			for (int i = 0; i < GSD.SKILL_ALL_COUNT && i < s_spl.Length; i++) {
				// Empty pieces, as in "1,,2", parse as 0.
				if (s_spl [i] == string.Empty) {
					s_spl [i] = "0";
				}
				S_ATK_ARRAY [i] = int.Parse(s_spl [i]);
			}
		} else {
			//強制で書き換える
			for (int i = 0; i < GSD.SKILL_ALL_COUNT; i++) {
				// Default attack levels: the first two skills at 1, the rest at 0.
				if (i == 0 || i == 1) {
					S_ATK_ARRAY [i] = 1;
				} else {
					S_ATK_ARRAY [i] = 0;
				}
			}
		}
		ld_s = string.Empty;
		ld_s = PlayerPrefs.GetString("S_HL_ARRAY");
		s_spl = ld_s.Split(',');
		S_HL_ARRAY = new int[GSD.SKILL_ALL_COUNT];
		if (s_spl.Length > 1) {
			for (int i = 0; i < GSD.SKILL_ALL_COUNT && i < s_spl.Length; i++) {
				if (s_spl [i] == string.Empty) {
					s_spl [i] = "0";
				}
				S_HL_ARRAY [i] = int.Parse(s_spl [i]);
			}
		} else {
			//強制で書き換える
			for (int i = 0; i < GSD.SKILL_ALL_COUNT; i++) {
				S_HL_ARRAY [i] = 0;
				// Default heal levels: only the first skill at 1.
				if (i == 0) {
					S_HL_ARRAY [i] = 1;
				}
			}
		}
		ld_s = string.Empty;
		ld_s = PlayerPrefs.GetString("S_PS_ARRAY");
		s_spl = ld_s.Split(',');
		S_PS_ARRAY = new int[GSD.SKILL_ALL_COUNT];
		if (s_spl.Length > 1) {
			for (int i = 0; i < GSD.SKILL_ALL_COUNT && i < s_spl.Length; i++) {
				if (s_spl [i] == string.Empty) {
					s_spl [i] = "0";
				}
				S_PS_ARRAY [i] = int.Parse(s_spl [i]);
			}
		} else {
			//強制で書き換える
			for (int i = 0; i < GSD.SKILL_ALL_COUNT; i++) {
				// Passive skills all default to 0.
				S_PS_ARRAY [i] = 0;
			}
		}
		ld_s = string.Empty;
	}
}

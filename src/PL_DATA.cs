/*
 * Saves the five base stats at GSD.BSLIST_GL indices 0 to 4 as separate PlayerPrefs strings and
 * loads them back in the same order.
 */
using UnityEngine;
using CodeStage.AntiCheat.ObscuredTypes;

public static class PL_DATA
{
	/// <summary>
	/// プレイヤー能力保存
	/// </summary>
	public static void PLAYER_BS_SAVE()
	{
		// Skipped entirely while GSD.END_FLG is set.
		if (!GSD.END_FLG) {
			//とりあえず分割
			PlayerPrefs.SetString("PLSTR", GSD.BSLIST_GL[0].VALUE.ToString());
			PlayerPrefs.SetString("PLINT", GSD.BSLIST_GL[1].VALUE.ToString());
			PlayerPrefs.SetString("PLVIT", GSD.BSLIST_GL[2].VALUE.ToString());
			PlayerPrefs.SetString("PLDEX", GSD.BSLIST_GL[3].VALUE.ToString());
			PlayerPrefs.SetString("PLLUK", GSD.BSLIST_GL[4].VALUE.ToString());
			PlayerPrefs.Save();
		}
	}
	/// <summary>
	/// プレイヤー能力読み込み
	/// </summary>
	public static void PLAYER_BS_LOAD()
	{
		string pldtxt = string.Empty;
		
		pldtxt = PlayerPrefs.GetString("PLSTR");
		// An absent key comes back as an empty string and is replaced by 1 so that int.Parse gets
		// a number. All five stats use this same default.
		if (pldtxt == string.Empty) {
			pldtxt = "1";
		}
		GSD.BSLIST_GL[0].VALUE = int.Parse(pldtxt);
		
		pldtxt = PlayerPrefs.GetString("PLINT");
		if (pldtxt == string.Empty) {
			pldtxt = "1";
		}
		GSD.BSLIST_GL[1].VALUE = int.Parse(pldtxt);
		
		pldtxt = PlayerPrefs.GetString("PLVIT");
		if (pldtxt == string.Empty) {
			pldtxt = "1";
		}
		GSD.BSLIST_GL[2].VALUE = int.Parse(pldtxt);
		
		pldtxt = PlayerPrefs.GetString("PLDEX");
		if (pldtxt == string.Empty) {
			pldtxt = "1";
		}
		GSD.BSLIST_GL[3].VALUE = int.Parse(pldtxt);
		
		pldtxt = PlayerPrefs.GetString("PLLUK");
		if (pldtxt == string.Empty) {
			pldtxt = "1";
		}
		GSD.BSLIST_GL[4].VALUE = int.Parse(pldtxt);
	}
}

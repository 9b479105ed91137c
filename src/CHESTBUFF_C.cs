/*
 * Holds one pending result: an item's id, rarity, value, count and three option/value pairs, plus
 * gold, material and legacy amounts kept in obscured types.
 */
using CodeStage.AntiCheat.ObscuredTypes;
using UnityEngine;

public class CHESTBUFF_C : MonoBehaviour
{
	public string ITEM_ID;
	public int ITEM_RARE;
	public int ITEM_ELEM;
	public int ITEM_PVALUE;
	public int ITEM_COUNT;
	public int ITEM_OP1;
	public int ITEM_OP2;
	public int ITEM_OP3;
	public int ITEM_OP1_V;
	public int ITEM_OP2_V;
	public int ITEM_OP3_V;
	public ObscuredLong D_F_GOLD;
	public ObscuredInt D_F_MAT;
	public ObscuredInt D_F_LEGACY;
	public int D_F_MATELEM;

	/// <summary>
	/// ITEM_ELEM is not assigned here and keeps its default of 0, the same as the fields that are
	/// set.
	/// </summary>
	public CHESTBUFF_C() {
		ITEM_ID = string.Empty;
		ITEM_RARE = 0;
		ITEM_PVALUE = 0;
		ITEM_COUNT = 0;
		ITEM_OP1 = 0;
		ITEM_OP2 = 0;
		ITEM_OP3 = 0;
		ITEM_OP1_V = 0;
		ITEM_OP2_V = 0;
		ITEM_OP3_V = 0;
		D_F_GOLD = 0;
		D_F_MAT = 0;
		D_F_LEGACY = 0;
		D_F_MATELEM = 0;
	}
}

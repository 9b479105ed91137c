/*
 * SLATE_C bundles one slate's values and lock flag, and SLATE_ITEM_C describes one item entry.
 * Both constructors take plain ints and strings and store them, five and two fields respectively,
 * in Obscured types from the anti-cheat library through implicit conversion.
 */
using UnityEngine;
using CodeStage.AntiCheat.ObscuredTypes;

//石板コンポーネント
public class SLATE_C : MonoBehaviour
{
	//free
	public ObscuredInt CROWN_A;
	//premium
	public ObscuredInt CROWN_B;
	//石板の防具ID
	public ObscuredInt SLATE_REM;
	//石板の防具Lv
	public ObscuredInt SLATE_LV;
	//石板の大成功率
	public ObscuredInt SLATE_RATE;
	//石板のアイテム置き換えフラグ，0解除・1固定_大成功・2固定_Ｓ換装・3固定_保留
	public int SLATE_LOCK_FLG;
	public int ETC;

	public SLATE_C()
	{
		
	}
	public SLATE_C(int CROWN_A, int CROWN_B, int SLATE_REM, int SLATE_LV, int SLATE_RATE, int SLATE_LOCK, int ETC)
	{
		this.CROWN_A = CROWN_A;
		this.CROWN_B = CROWN_B;
		this.SLATE_REM = SLATE_REM;
		this.SLATE_LV = SLATE_LV;
		this.SLATE_RATE = SLATE_RATE;
		// The SLATE_LOCK parameter fills SLATE_LOCK_FLG, which, like ETC, stays a plain int.
		this.SLATE_LOCK_FLG = SLATE_LOCK;
		this.ETC = ETC;
	}
}

public class SLATE_ITEM_C : MonoBehaviour
{
	//何番目から追加されたか
	public int SNO;
	public ObscuredString SLATE_ITEMNO;
	//配列数
	public ObscuredInt SLATE_ITEMCOUNTMAX;
	//追加されるか否か判定用、乱数値の参照。
	public int SLATE_ITEMRATE;
	
	public SLATE_ITEM_C()
	{
		
	}
	/// <summary>
	/// Stores the item ID into an ObscuredString and the max count into an ObscuredInt, while SNO
	/// and the rate stay plain ints.
	/// </summary>
	public SLATE_ITEM_C(int sno, string itemid, int itemcountmax, int slateitemrate)
	{
		this.SNO = sno;
		this.SLATE_ITEMNO = itemid;
		this.SLATE_ITEMCOUNTMAX = itemcountmax;
		this.SLATE_ITEMRATE = slateitemrate;
	}
}

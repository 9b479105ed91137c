/*
 * Plain data record for one item's table values. The parameterised constructor fills them all at
 * once, and the empty constructor leaves them at their defaults. The four ITEM_UQ_VALUE fields are
 * ObscuredInt from the anti-cheat library, which keeps them encoded in memory; the rest are
 * ordinary public fields.
 */
using UnityEngine;

public class ITEM_C
{
    public string ITEM_ID;
    public string ITEM_NAME;
    public int ITEM_RARE;
    public int ITEM_ELEM;
    public int ITEM_EQ_ELEM;
    public int ITEM_EQ_RANK;
    public int ITEM_VALUE;
    public long ITEM_SELL;
    public string ITEM_DETAIL;
    public int ITEM_ROTEN;
    public int ITEM_DESTROY;
    public float ITEM_STRONG_ADD;
    public float ITEM_RE_ADD;
    public bool ITEM_SC_FLG;
    public int ITEM_UQ_OPNO;
    public CodeStage.AntiCheat.ObscuredTypes.ObscuredInt ITEM_UQ_VALUE;
    public CodeStage.AntiCheat.ObscuredTypes.ObscuredInt ITEM_UQ_VALUE2;
    public CodeStage.AntiCheat.ObscuredTypes.ObscuredInt ITEM_UQ_VALUE3;
    public CodeStage.AntiCheat.ObscuredTypes.ObscuredInt ITEM_UQ_VALUE4;
    public float ITEM_SPD;
    public int ITEM_DR_AREA;
    public int ITEM_DR_KEISU;

    /// <summary>
    /// Copies each argument into its field; note that item_sellflg is stored in ITEM_DESTROY and
    /// item_roten_flg in ITEM_ROTEN. ITEM_EQ_RANK and ITEM_RE_ADD have no parameter, so they stay
    /// zero here, and the int uq values convert implicitly to ObscuredInt.
    /// </summary>
    public ITEM_C(string item_id, string item_name, int rare, int item_elem, int item_eq_elem, int item_value, long item_sell, string item_detail, int item_roten_flg, int item_sellflg, float item_strong_add, bool shortcut, int itemuqn, int itemuqv, int itemuqv2, int itemuqv3, int itemuqv4, float speed, int droparea, int dropkeisu)
    {
        ITEM_ID = item_id;
        ITEM_NAME = item_name;
        ITEM_RARE = rare;
        ITEM_ELEM = item_elem;
        ITEM_EQ_ELEM = item_eq_elem;
        ITEM_VALUE = item_value;
        ITEM_SELL = item_sell;
        ITEM_DETAIL = item_detail;
        ITEM_ROTEN = item_roten_flg;
        ITEM_DESTROY = item_sellflg;
        ITEM_STRONG_ADD = item_strong_add;
        ITEM_SC_FLG = shortcut;
        ITEM_UQ_OPNO = itemuqn;
        ITEM_UQ_VALUE = itemuqv;
        ITEM_UQ_VALUE2 = itemuqv2;
        ITEM_UQ_VALUE3 = itemuqv3;
        ITEM_UQ_VALUE4 = itemuqv4;
        ITEM_SPD = speed;
        ITEM_DR_AREA = droparea;
        ITEM_DR_KEISU = dropkeisu;
    }

    public ITEM_C() { }
}

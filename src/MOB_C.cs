/*
 * Unity component holding one enemy's combat stats, rewards and area values, copied field by field
 * from the constructor arguments; there is no logic beyond storing them.
 */
using UnityEngine;
/// <summary>
/// 雑魚敵テーブルクラス
/// </summary>
public class MOB_C : MonoBehaviour
{
    public string MOB_ID;                //敵ＩＤ
    public string MOB_NAME;            //敵表示名
    public int MOB_ELEM;        //敵属性
    public long MOB_BASE_HP;         //敵ベースＨＰ
    public long MOB_HP;              //敵ＨＰ
    public int MOB_ATK;         //敵ＡＴＫ
    public int MOB_DEF;         //敵ＤＥＦ
    public int MOB_HIT;         //敵ＨＩＴ率
    public int MOB_AVOID;       //敵ＡＶＯＩＤ
    public int MOB_CRITICAL;    //敵クリティカル率
    public int MOB_CRITICAL_MINUS; //敵クリティカル制限
    public float MOB_DAMAGE_CUT;    //敵ダメージカット率
    public int MOB_KOTEI_DMG;   //敵固定ダメージ
    public float MOB_ATK_SPD;       //敵攻撃間隔
    public int MOB_ATK_ELEM;        //敵攻撃属性
    public int MOB_ATK_PER;         //敵攻撃属性確率
    public float MOB_DMG_ADD;       //敵属性ダメージ倍率

    public long MOB_EXPBASE;        //敵ベースＥＸＰ
    public long MOB_EXP;            //敵経験値
    public long MOB_GOLD;           //敵ゴールド値
    public int MOB_AREA;            //敵出現エリア
    public int MOB_AREA_SP;         //おそらく出現片寄り率

    /// <summary>
    /// The argument order differs from the field order: atkspd comes before koteidmg, while
    /// MOB_KOTEI_DMG is declared first, so callers must follow the parameter list. Base and current
    /// values, such as bhp and hp or expbase and exp, are stored separately and neither is derived
    /// from the other here.
    /// </summary>
    public MOB_C(string mid, string mname, int melem,
                long bhp, long hp, int atk, int def, int hit, int avoid,
                int crit, int critm, float dc, float atkspd, int koteidmg, int atkelem,
                int atkper, float dmgadd, long expbase, long exp, long gold, int area, int areasp)
    {

        MOB_ID = mid;
        MOB_NAME = mname;
        MOB_ELEM = melem;

        MOB_BASE_HP = bhp;
        MOB_HP = hp;
        MOB_ATK = atk;
        MOB_DEF = def;
        MOB_HIT = hit;
        MOB_AVOID = avoid;
        MOB_CRITICAL = crit;
        MOB_CRITICAL_MINUS = critm;
        MOB_DAMAGE_CUT = dc;

        MOB_ATK_SPD = atkspd;
        MOB_KOTEI_DMG = koteidmg;
        MOB_ATK_ELEM = atkelem;
        MOB_ATK_PER = atkper;
        MOB_DMG_ADD = dmgadd;

        MOB_EXPBASE = expbase;
        MOB_EXP = exp;
        MOB_GOLD = gold;
        MOB_AREA = area;
        MOB_AREA_SP = areasp;
    }

    /// <summary>
    /// The parameterless constructor leaves the strings null and every number zero.
    /// </summary>
    public MOB_C() { }
}

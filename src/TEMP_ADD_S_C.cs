/// <summary>
/// A second static set of bonus fields named like those in ADD_EQ_C, lacking the five _RATIO fields
/// and ADD_CHEST_DROP. All start at 0 except BASE_ASPD, which starts at 1. It is a separate copy,
/// so writes to one class never change the other. EQ_OP_CALC_C.EQ_ADD_FUNC writes only to ADD_EQ_C,
/// and nothing here resets these values, so any code that fills them must also clear them.
/// </summary>
public static class TEMP_ADD_S_C {
	public static int ADD_EQBASE_ATK = 0;
	public static int ADD_EQBASE_DEF = 0;
	public static int ADD_EQBASE_HIT = 0;
	public static int ADD_EQBASE_AVOID = 0;
	public static int ADD_EQBASE_DMG = 0;
	public static int ADD_STR = 0;
	public static int ADD_INT = 0;
	public static int ADD_VIT = 0;
	public static int ADD_DEX = 0;
	public static int ADD_LUK = 0;
	public static int ADD_HP = 0;
	public static int ADD_TP = 0;
	public static int ADD_HP_P = 0;
	public static int ADD_TP_P = 0;
	public static int ADD_ATK = 0;
	public static int ADD_DEF = 0;
	public static int ADD_HIT = 0;
	public static int ADD_AVOID = 0;
	public static int ADD_CRITICAL = 0;
	public static int ADD_STAN = 0;
	public static int ADD_DAMAGE = 0;
	public static int ADD_DEF_P = 0;
	public static int ADD_ATKCOUNT = 0;
	public static int ADD_CRITICALDMG = 0;
	public static int ADD_POTIONV = 0;
	public static int ADD_HPAUTO = 0;
	public static int ADD_TPAUTO = 0;
	public static int ADD_SKILLBST = 0;
	public static int ADD_SENRI = 0;
	public static int ADD_MATHUNTER = 0;
	public static int ADD_RAREDROP = 0;
	public static int ADD_LEGEDROP = 0;
	public static int ADD_LEGACYCOST = 0;
	public static int ADD_EXP = 0;
	public static int ADD_GOLD = 0;
	public static int ADD_HP_ABS = 0;
	public static int ADD_TP_ABS = 0;
	public static int ADD_MAT_P = 0;
	public static int ADD_TP_BONUS = 0;
	public static int ADD_ASPD = 0;
	public static int ADD_COUNTER_P = 0;
	public static int ADD_HP_AUTO_P = 0;
	public static int ADD_TP_AUTO_P = 0;
	public static int ADD_HP_AUTO_T = 0;
	public static int ADD_TP_AUTO_T = 0;
	public static int ADD_POISON_RES = 0;
	public static int ADD_STAN_RES = 0;
	public static int ADD_SLOW_RES = 0;
	public static int ADD_HEAL_ADD = 0;
	public static int ADD_MOBHP_SUB = 0;
	public static int ADD_REV_RES = 0;
	public static int ADD_AUTO_HEAL = 0;
	public static int ADD_AUTO_PROTECT = 0;
	public static int ADD_AUTO_HASTE = 0;
	public static int ADD_PARRY = 0;
	public static int ADD_GET_LEGACY = 0;
	public static int ADD_ALL_RES = 0;
	public static int ADD_COUNTER_POWERSLASH_P = 0;
	public static float BASE_ASPD = 1f;
}

/// <summary>
/// Maps an option number to one ADD_EQ_C total and adds VAL to it, so repeated calls add up the
/// contributions. Option 0 and any number outside 1–59 do nothing. Options 27, 28 and 30 ignore VAL
/// and add 1, so they count how many times the option is applied; for example, two calls with
/// option 27 give ADD_SKILLBST 2 whatever the values passed. Totals only grow, so ADD_EQ_C must be
/// reset before a fresh pass. The ADD_EQBASE_ fields, BASE_ASPD and TEMP_ADD_S_C are never changed
/// here.
/// </summary>
public static class EQ_OP_CALC_C {
	public static void EQ_ADD_FUNC(int OPNUM,int VAL) {
		switch (OPNUM) {
		case 0:
			break;
		case 1:
			ADD_EQ_C.ADD_HP += VAL;
			break;
		case 2:
			ADD_EQ_C.ADD_TP += VAL;
			break;
		case 3:
			ADD_EQ_C.ADD_ATK += VAL;
			break;
		case 4:
			ADD_EQ_C.ADD_DEF += VAL;
			break;
		case 5:
			ADD_EQ_C.ADD_HIT += VAL;
			break;
		case 6:
			ADD_EQ_C.ADD_AVOID += VAL;
			break;
		case 7:
			ADD_EQ_C.ADD_CRITICAL += VAL;
			break;
		case 8:
			ADD_EQ_C.ADD_STAN += VAL;
			break;
		case 9:
			ADD_EQ_C.ADD_DAMAGE += VAL;
			break;
		case 10:
			ADD_EQ_C.ADD_DEF_P += VAL;
			break;
		case 11:
			ADD_EQ_C.ADD_ATKCOUNT += VAL;
			break;
		case 12:
			ADD_EQ_C.ADD_EXP += VAL;
			break;
		case 13:
			ADD_EQ_C.ADD_GOLD += VAL;
			break;
		case 14:
			ADD_EQ_C.ADD_HP_ABS += VAL;
			break;
		case 15:
			ADD_EQ_C.ADD_TP_ABS += VAL;
			break;
		case 16:
			ADD_EQ_C.ADD_MAT_P += VAL;
			break;
		case 17:
			ADD_EQ_C.ADD_HP_P += VAL;
			break;
		case 18:
			ADD_EQ_C.ADD_TP_P += VAL;
			break;
		case 19:
			ADD_EQ_C.ADD_TP_BONUS += VAL;
			break;
		case 20:
			ADD_EQ_C.ADD_STR += VAL;
			break;
		case 21:
			ADD_EQ_C.ADD_INT += VAL;
			break;
		case 22:
			ADD_EQ_C.ADD_VIT += VAL;
			break;
		case 23:
			ADD_EQ_C.ADD_DEX += VAL;
			break;
		case 24:
			ADD_EQ_C.ADD_LUK += VAL;
			break;
		case 25:
			ADD_EQ_C.ADD_HPAUTO += VAL;
			break;
		case 26:
			ADD_EQ_C.ADD_TPAUTO += VAL;
			break;
		case 27:
			ADD_EQ_C.ADD_SKILLBST += 1;
			break;
		case 28:
			ADD_EQ_C.ADD_SENRI += 1;
			break;
		case 29:
			ADD_EQ_C.ADD_CRITICALDMG += VAL;
			break;
		case 30:
			ADD_EQ_C.ADD_MATHUNTER += 1;
			break;
		case 31:
			ADD_EQ_C.ADD_RAREDROP += VAL;
			break;
		case 32:
			ADD_EQ_C.ADD_LEGEDROP += VAL;
			break;
		case 33:
			ADD_EQ_C.ADD_LEGACYCOST += VAL;
			break;
		case 34:
			ADD_EQ_C.ADD_POTIONV += VAL;
			break;
		case 35:
			ADD_EQ_C.ADD_ASPD += VAL;
			break;
		case 36:
			ADD_EQ_C.ADD_COUNTER_P += VAL;
			break;
		case 37:
			ADD_EQ_C.ADD_HP_AUTO_P += VAL;
			break;
		case 38:
			ADD_EQ_C.ADD_TP_AUTO_P += VAL;
			break;
		case 39:
			ADD_EQ_C.ADD_HP_AUTO_T += VAL;
			break;
		case 40:
			ADD_EQ_C.ADD_TP_AUTO_T += VAL;
			break;
		case 41:
			ADD_EQ_C.ADD_POISON_RES += VAL;
			break;
		case 42:
			ADD_EQ_C.ADD_STAN_RES += VAL;
			break;
		case 43:
			ADD_EQ_C.ADD_STR_RATIO += VAL;
			break;
		case 44:
			ADD_EQ_C.ADD_INT_RATIO += VAL;
			break;
		case 45:
			ADD_EQ_C.ADD_VIT_RATIO += VAL;
			break;
		case 46:
			ADD_EQ_C.ADD_DEX_RATIO += VAL;
			break;
		case 47:
			ADD_EQ_C.ADD_LUK_RATIO += VAL;
			break;
		case 48:
			ADD_EQ_C.ADD_CHEST_DROP += VAL;
			break;
		case 49:
			ADD_EQ_C.ADD_SLOW_RES += VAL;
			break;
		case 50:
			ADD_EQ_C.ADD_HEAL_ADD += VAL;
			break;
		case 51:
			ADD_EQ_C.ADD_MOBHP_SUB += VAL;
			break;
		case 52:
			ADD_EQ_C.ADD_REV_RES += VAL;
			break;
		case 53:
			ADD_EQ_C.ADD_AUTO_HEAL += VAL;
			break;
		case 54:
			ADD_EQ_C.ADD_AUTO_PROTECT += VAL;
			break;
		case 55:
			ADD_EQ_C.ADD_AUTO_HASTE += VAL;
			break;
		case 56:
			ADD_EQ_C.ADD_PARRY += VAL;
			break;
		case 57:
			ADD_EQ_C.ADD_GET_LEGACY += VAL;
			break;
		case 58:
			ADD_EQ_C.ADD_ALL_RES += VAL;
			break;
		case 59:
			ADD_EQ_C.ADD_COUNTER_POWERSLASH_P += VAL;
			break;
		}
	}
}

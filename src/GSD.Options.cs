/*
 * Recomputes the equipment-derived totals held in the static ADD_EQ_C fields, and builds the
 * option label and limit tables. GET_EQOP_STATUS first zeroes every total, then reads six
 * equipment lists, five of which feed a base total and one of which also sets attack speed. For
 * each list it takes the first equipped entry, passes that entry's option pairs to
 * EQ_OP_CALC_C.EQ_ADD_FUNC, and adds a rank-scaled base value through MAG_RETURN. It then adds
 * options from set pets and artifacts, plus bonuses from the counts of certain held items. OPSET
 * fills OP_LIST_GL and OP_LIMIT_LIST_GL, both keyed 0 to 59.
 */
using UnityEngine;
using System.Collections.Generic;
using CodeStage.AntiCheat.ObscuredTypes;

public static partial class GSD
{
	/// <summary>
	/// Rebuilds ADD_EQ_C from scratch on every call. It reads ITEMDIC, PETDIC, E_INV_LIST_LIST_GL,
	/// PET_INV_GL and the artifact lists, so those must be loaded first. The lookups index
	/// dictionaries directly, so an ID with no entry throws KeyNotFoundException.
	/// </summary>
	public static void GET_EQOP_STATUS()
	{
		// Everything below adds with +=, so without this reset a second call would stack the
		// bonuses on top of the previous ones.
		ADD_EQ_C.ADD_EQBASE_ATK = 0;
		ADD_EQ_C.ADD_EQBASE_DEF = 0;
		ADD_EQ_C.ADD_EQBASE_HIT = 0;
		ADD_EQ_C.ADD_EQBASE_AVOID = 0;
		ADD_EQ_C.ADD_EQBASE_DMG = 0;

		ADD_EQ_C.ADD_STR = 0;
		ADD_EQ_C.ADD_INT = 0;
		ADD_EQ_C.ADD_VIT = 0;
		ADD_EQ_C.ADD_DEX = 0;
		ADD_EQ_C.ADD_LUK = 0;
		ADD_EQ_C.ADD_HP = 0;
		ADD_EQ_C.ADD_TP = 0;
		ADD_EQ_C.ADD_HP_P = 0;
		ADD_EQ_C.ADD_TP_P = 0;
		ADD_EQ_C.ADD_ATK = 0;
		ADD_EQ_C.ADD_DEF = 0;
		ADD_EQ_C.ADD_HIT = 0;
		ADD_EQ_C.ADD_AVOID = 0;
		ADD_EQ_C.ADD_CRITICAL = 0;
		ADD_EQ_C.ADD_STAN = 0;
		ADD_EQ_C.ADD_DAMAGE = 0;
		ADD_EQ_C.ADD_DEF_P = 0;
		ADD_EQ_C.ADD_ATKCOUNT = 0;
		ADD_EQ_C.ADD_CRITICALDMG = 0;
		ADD_EQ_C.ADD_POTIONV = 0;
		ADD_EQ_C.ADD_HPAUTO = 0;
		ADD_EQ_C.ADD_TPAUTO = 0;
		ADD_EQ_C.ADD_SKILLBST = 0;
		ADD_EQ_C.ADD_SENRI = 0;
		ADD_EQ_C.ADD_MATHUNTER = 0;
		ADD_EQ_C.ADD_RAREDROP = 0;
		ADD_EQ_C.ADD_LEGEDROP = 0;
		ADD_EQ_C.ADD_LEGACYCOST = 0;
		ADD_EQ_C.ADD_EXP = 0;
		ADD_EQ_C.ADD_GOLD = 0;
		ADD_EQ_C.ADD_HP_ABS = 0;
		ADD_EQ_C.ADD_TP_ABS = 0;
		ADD_EQ_C.ADD_MAT_P = 0;
		ADD_EQ_C.ADD_TP_BONUS = 0;
		ADD_EQ_C.ADD_ASPD = 0;
		// Attack speed is not zeroed like the other fields: it falls back to 1.2, and only an
		// equipped item in list 0 replaces it.
		ADD_EQ_C.BASE_ASPD = 1.2f;
		ADD_EQ_C.ADD_COUNTER_P = 0;
		ADD_EQ_C.ADD_HP_AUTO_P = 0;
		ADD_EQ_C.ADD_TP_AUTO_P = 0;
		ADD_EQ_C.ADD_HP_AUTO_T = 0;
		ADD_EQ_C.ADD_TP_AUTO_T = 0;
		ADD_EQ_C.ADD_POISON_RES = 0;
		ADD_EQ_C.ADD_STAN_RES = 0;
		ADD_EQ_C.ADD_SLOW_RES = 0;
		ADD_EQ_C.ADD_HEAL_ADD = 0;
		ADD_EQ_C.ADD_MOBHP_SUB = 0;
		ADD_EQ_C.ADD_REV_RES = 0;
		ADD_EQ_C.ADD_AUTO_HEAL = 0;
		ADD_EQ_C.ADD_AUTO_PROTECT = 0;
		ADD_EQ_C.ADD_AUTO_HASTE = 0;
		ADD_EQ_C.ADD_PARRY = 0;
		ADD_EQ_C.ADD_GET_LEGACY = 0;
		ADD_EQ_C.ADD_ALL_RES = 0;
		ADD_EQ_C.ADD_COUNTER_POWERSLASH_P = 0;
		ADD_EQ_C.ADD_STR_RATIO = 0;
		ADD_EQ_C.ADD_INT_RATIO = 0;
		ADD_EQ_C.ADD_VIT_RATIO = 0;
		ADD_EQ_C.ADD_DEX_RATIO = 0;
		ADD_EQ_C.ADD_LUK_RATIO = 0;
		ADD_EQ_C.ADD_CHEST_DROP = 0;

		// HANDNO selects which of E_INV_LIST_LIST_GL's lists is scanned. Indexes 0 to 5 are read,
		// so the outer list needs at least six entries.
		List<EQUIP_INV_C> ELC;
		float MAG = 1;
		int HANDNO = 0;
		ELC = E_INV_LIST_LIST_GL [HANDNO];
		// Only the first entry with EQFLG set counts; the break skips any later entries in the
		// same list. A list with no equipped entry adds nothing.
		for (int EQNO = 0; EQNO < ELC.Count; EQNO++) {
			if (ELC [EQNO].EQFLG) {
				// The item's static data comes from ITEMDIC, keyed by the inventory entry's ID.
				ITEM_C ITEM_STORE_C = ITEMDIC [E_INV_LIST_LIST_GL [HANDNO] [EQNO].ID];
				// The item's unique option number is paired with a value from UQV_GET, which takes
				// the item ID and the entry's AWAKE level.
				EQ_OP_CALC_C.EQ_ADD_FUNC (ITEM_STORE_C.ITEM_UQ_OPNO, UQV_GET (ITEM_STORE_C.ITEM_ID, (int)ELC [EQNO].AWAKE));
				// The entry's three rolled option slots are added one by one. Key 0 is labeled as
				// no option in OP_LIST_GL.
				EQ_OP_CALC_C.EQ_ADD_FUNC ((int)ELC [EQNO].OP1, (int)ELC [EQNO].OP1VALUE);
				EQ_OP_CALC_C.EQ_ADD_FUNC ((int)ELC [EQNO].OP2, (int)ELC [EQNO].OP2VALUE);
				EQ_OP_CALC_C.EQ_ADD_FUNC ((int)ELC [EQNO].OP3, (int)ELC [EQNO].OP3VALUE);
				// MAG depends on the entry's EQRANK; see MAG_RETURN.
				MAG = MAG_RETURN ((int)ELC [EQNO].EQRANK);
				// STRADD comes from ITEM_STRONG_ADD and RECNT. It is added after scaling, so MAG
				// does not multiply it.
				int STRADD = COGL_SCRIPT.EQRE_CALC (ITEM_STORE_C.ITEM_STRONG_ADD, (int)ELC [EQNO].RECNT);
				// ITEM_VALUE is converted through its string form to a float. Example: value 10,
				// ITEM_STRONG_ADD 2, PLUSVALUE 5 and MAG 1.5 give (10 + 2*5) * 1.5 = 30.
				float PRE_ADD = (float.Parse (ITEM_STORE_C.ITEM_VALUE.ToString ()) + ITEM_STORE_C.ITEM_STRONG_ADD * ((int)E_INV_LIST_LIST_GL [HANDNO] [EQNO].PLUSVALUE)) * MAG;
				// The result is floored before STRADD is added. In the example, 30 plus STRADD 4
				// adds 34 to the base attack.
				ADD_EQ_C.ADD_EQBASE_ATK += Mathf.FloorToInt (PRE_ADD) + STRADD;
				// The speed is overwritten, not added to, and only list 0 does this.
				ADD_EQ_C.BASE_ASPD = ITEM_STORE_C.ITEM_SPD;
				break;
			}
		}

		// List 1 feeds the base defense total.
		HANDNO = 1;

		ELC = E_INV_LIST_LIST_GL [HANDNO];
		for (int EQNO = 0; EQNO < ELC.Count; EQNO++) {
			if (ELC [EQNO].EQFLG) {
				ITEM_C ITEM_STORE_C = ITEMDIC [E_INV_LIST_LIST_GL [HANDNO] [EQNO].ID];
				EQ_OP_CALC_C.EQ_ADD_FUNC (ITEM_STORE_C.ITEM_UQ_OPNO, UQV_GET (ITEM_STORE_C.ITEM_ID, (int)ELC [EQNO].AWAKE));
				EQ_OP_CALC_C.EQ_ADD_FUNC ((int)ELC [EQNO].OP1, (int)ELC [EQNO].OP1VALUE);
				EQ_OP_CALC_C.EQ_ADD_FUNC ((int)ELC [EQNO].OP2, (int)ELC [EQNO].OP2VALUE);
				EQ_OP_CALC_C.EQ_ADD_FUNC ((int)ELC [EQNO].OP3, (int)ELC [EQNO].OP3VALUE);
				MAG = MAG_RETURN ((int)ELC [EQNO].EQRANK);
				int STRADD = COGL_SCRIPT.EQRE_CALC (ITEM_STORE_C.ITEM_STRONG_ADD, (int)ELC [EQNO].RECNT);
				float PRE_ADD = (float.Parse (ITEM_STORE_C.ITEM_VALUE.ToString ()) + ITEM_STORE_C.ITEM_STRONG_ADD * ((int)E_INV_LIST_LIST_GL [HANDNO] [EQNO].PLUSVALUE)) * MAG;
				ADD_EQ_C.ADD_EQBASE_DEF += Mathf.FloorToInt (PRE_ADD) + STRADD;
				break;
			}
		}

		// List 2 adds into the same base defense total as list 1, so the two sum.
		HANDNO = 2;

		ELC = E_INV_LIST_LIST_GL [HANDNO];
		for (int EQNO = 0; EQNO < ELC.Count; EQNO++) {
			if (ELC [EQNO].EQFLG) {
				ITEM_C ITEM_STORE_C = ITEMDIC [E_INV_LIST_LIST_GL [HANDNO] [EQNO].ID];
				EQ_OP_CALC_C.EQ_ADD_FUNC (ITEM_STORE_C.ITEM_UQ_OPNO, UQV_GET (ITEM_STORE_C.ITEM_ID, (int)ELC [EQNO].AWAKE));
				EQ_OP_CALC_C.EQ_ADD_FUNC ((int)ELC [EQNO].OP1, (int)ELC [EQNO].OP1VALUE);
				EQ_OP_CALC_C.EQ_ADD_FUNC ((int)ELC [EQNO].OP2, (int)ELC [EQNO].OP2VALUE);
				EQ_OP_CALC_C.EQ_ADD_FUNC ((int)ELC [EQNO].OP3, (int)ELC [EQNO].OP3VALUE);
				MAG = MAG_RETURN ((int)ELC [EQNO].EQRANK);
				int STRADD = COGL_SCRIPT.EQRE_CALC (ITEM_STORE_C.ITEM_STRONG_ADD, (int)ELC [EQNO].RECNT);
				float PRE_ADD = (float.Parse (ITEM_STORE_C.ITEM_VALUE.ToString ()) + ITEM_STORE_C.ITEM_STRONG_ADD * ((int)E_INV_LIST_LIST_GL [HANDNO] [EQNO].PLUSVALUE)) * MAG;
				// The += lets list 2 add to whatever list 1 already put into ADD_EQBASE_DEF.
				ADD_EQ_C.ADD_EQBASE_DEF += Mathf.FloorToInt (PRE_ADD) + STRADD;
				break;
			}
		}

		// List 3 feeds the base hit total.
		HANDNO = 3;

		ELC = E_INV_LIST_LIST_GL [HANDNO];
		for (int EQNO = 0; EQNO < ELC.Count; EQNO++) {
			if (ELC [EQNO].EQFLG) {
				ITEM_C ITEM_STORE_C = ITEMDIC [E_INV_LIST_LIST_GL [HANDNO] [EQNO].ID];
				EQ_OP_CALC_C.EQ_ADD_FUNC (ITEM_STORE_C.ITEM_UQ_OPNO, UQV_GET (ITEM_STORE_C.ITEM_ID, (int)ELC [EQNO].AWAKE));
				EQ_OP_CALC_C.EQ_ADD_FUNC ((int)ELC [EQNO].OP1, (int)ELC [EQNO].OP1VALUE);
				EQ_OP_CALC_C.EQ_ADD_FUNC ((int)ELC [EQNO].OP2, (int)ELC [EQNO].OP2VALUE);
				EQ_OP_CALC_C.EQ_ADD_FUNC ((int)ELC [EQNO].OP3, (int)ELC [EQNO].OP3VALUE);
				MAG = MAG_RETURN ((int)ELC [EQNO].EQRANK);
				int STRADD = COGL_SCRIPT.EQRE_CALC (ITEM_STORE_C.ITEM_STRONG_ADD, (int)ELC [EQNO].RECNT);
				float PRE_ADD = (float.Parse (ITEM_STORE_C.ITEM_VALUE.ToString ()) + ITEM_STORE_C.ITEM_STRONG_ADD * ((int)E_INV_LIST_LIST_GL [HANDNO] [EQNO].PLUSVALUE)) * MAG;
				ADD_EQ_C.ADD_EQBASE_HIT += Mathf.FloorToInt (PRE_ADD) + STRADD;
				break;
			}
		}

		// List 4 feeds the base avoid total.
		HANDNO = 4;

		ELC = E_INV_LIST_LIST_GL [HANDNO];
		for (int EQNO = 0; EQNO < ELC.Count; EQNO++) {
			if (ELC [EQNO].EQFLG) {
				ITEM_C ITEM_STORE_C = ITEMDIC [E_INV_LIST_LIST_GL [HANDNO] [EQNO].ID];
				EQ_OP_CALC_C.EQ_ADD_FUNC (ITEM_STORE_C.ITEM_UQ_OPNO, UQV_GET (ITEM_STORE_C.ITEM_ID, (int)ELC [EQNO].AWAKE));
				EQ_OP_CALC_C.EQ_ADD_FUNC ((int)ELC [EQNO].OP1, (int)ELC [EQNO].OP1VALUE);
				EQ_OP_CALC_C.EQ_ADD_FUNC ((int)ELC [EQNO].OP2, (int)ELC [EQNO].OP2VALUE);
				EQ_OP_CALC_C.EQ_ADD_FUNC ((int)ELC [EQNO].OP3, (int)ELC [EQNO].OP3VALUE);
				MAG = MAG_RETURN ((int)ELC [EQNO].EQRANK);
				int STRADD = COGL_SCRIPT.EQRE_CALC (ITEM_STORE_C.ITEM_STRONG_ADD, (int)ELC [EQNO].RECNT);
				float PRE_ADD = (float.Parse (ITEM_STORE_C.ITEM_VALUE.ToString ()) + ITEM_STORE_C.ITEM_STRONG_ADD * ((int)E_INV_LIST_LIST_GL [HANDNO] [EQNO].PLUSVALUE)) * MAG;
				ADD_EQ_C.ADD_EQBASE_AVOID += Mathf.FloorToInt (PRE_ADD) + STRADD;
				break;
			}
		}

		// List 5 feeds the base damage total.
		HANDNO = 5;

		ELC = E_INV_LIST_LIST_GL [HANDNO];
		for (int EQNO = 0; EQNO < ELC.Count; EQNO++) {
			if (ELC [EQNO].EQFLG) {
				ITEM_C ITEM_STORE_C = ITEMDIC [E_INV_LIST_LIST_GL [HANDNO] [EQNO].ID];
				EQ_OP_CALC_C.EQ_ADD_FUNC (ITEM_STORE_C.ITEM_UQ_OPNO, UQV_GET (ITEM_STORE_C.ITEM_ID, (int)ELC [EQNO].AWAKE));
				EQ_OP_CALC_C.EQ_ADD_FUNC ((int)ELC [EQNO].OP1, (int)ELC [EQNO].OP1VALUE);
				EQ_OP_CALC_C.EQ_ADD_FUNC ((int)ELC [EQNO].OP2, (int)ELC [EQNO].OP2VALUE);
				EQ_OP_CALC_C.EQ_ADD_FUNC ((int)ELC [EQNO].OP3, (int)ELC [EQNO].OP3VALUE);
				MAG = MAG_RETURN ((int)ELC [EQNO].EQRANK);
				int STRADD = COGL_SCRIPT.EQRE_CALC (ITEM_STORE_C.ITEM_STRONG_ADD, (int)ELC [EQNO].RECNT);
				float PRE_ADD = (float.Parse (ITEM_STORE_C.ITEM_VALUE.ToString ()) + ITEM_STORE_C.ITEM_STRONG_ADD * ((int)E_INV_LIST_LIST_GL [HANDNO] [EQNO].PLUSVALUE)) * MAG;
				ADD_EQ_C.ADD_EQBASE_DMG += Mathf.FloorToInt (PRE_ADD) + STRADD;
				break;
			}
		}

		//ペット設定
		PET_INV_C pet_inv_c;
		PET_C ac;
		int NoSetPet = 0;
		// Only pets with PET_SET_FLG equal to 1 are counted. Example: with PETCOUNTMAX 3 and set
		// pets at indexes 0, 2, 5 and 7, the loop stops after index 5, so the pet at 7 is skipped.
		for(int i = 0;i < PET_INV_GL.Count;i++){
			pet_inv_c = PET_INV_GL [i];
			if (pet_inv_c.PET_SET_FLG == 1) {
				ac = PETDIC [(int)pet_inv_c.PETID];
				// The pet's base option value grows linearly with level. Example: base 10,
				// per-level 2 and PETLV 4 give 10 + 2*4 = 18.
				EQ_OP_CALC_C.EQ_ADD_FUNC (ac.PET_BASEOP_NO, (ac.PET_BASEOP_VALUE + ac.PET_BASEOP_ADD_VALUE * ((int)pet_inv_c.PETLV)));
				// Each pet carries two extra option pairs of its own.
				EQ_OP_CALC_C.EQ_ADD_FUNC ((int)pet_inv_c.PET_OP_1, (int)pet_inv_c.PET_OP_1_V);
				EQ_OP_CALC_C.EQ_ADD_FUNC ((int)pet_inv_c.PET_OP_2, (int)pet_inv_c.PET_OP_2_V);
				NoSetPet++;
			}

			// The check runs after each entry, including entries that were not set, so the loop
			// stops as soon as the count reaches the cap.
			if (NoSetPet >= PETCOUNTMAX) {
				break;
			}
		}

		ART_C ac2;

		// ARTIFACT_LIST supplies the levels and ARTIFACT_C_LIST the definitions at the same index,
		// so ARTIFACT_C_LIST must have at least as many entries.
		for(int i = 0;i < ARTIFACT_LIST.Count;i++){
			ac2 = ARTIFACT_C_LIST [i];
			// The level is multiplied by ART_ADD. Example: level 3 with ART_ADD 5 passes 15.
			EQ_OP_CALC_C.EQ_ADD_FUNC(ac2.ART_OPNO,((int)ARTIFACT_LIST[i]) * ac2.ART_ADD);
		}

		// Each held item of this ID adds 2 damage, capped at 400. Example: 150 items give 300,
		// while 250 items would give 500, which is clamped to 400.
		int POTCOUNT = OTHERITEM_COUNT_CHECK("1020") * 2;
		if (POTCOUNT >= 400) {
			POTCOUNT = 400;
		}

		// The capped value and 200 per item of the second ID are both added to ADD_DAMAGE.
		ADD_EQ_C.ADD_DAMAGE += POTCOUNT + OTHERITEM_COUNT_CHECK("1026") * 200;
		// Each held item of this ID adds one to ADD_ATKCOUNT, with no cap.
		ADD_EQ_C.ADD_ATKCOUNT += OTHERITEM_COUNT_CHECK("1025");
		// Each held item of this ID adds 2 to ADD_ASPD, with no cap.
		ADD_EQ_C.ADD_ASPD += OTHERITEM_COUNT_CHECK("1027") * 2;
	}
	/// <summary>
	/// Maps an E_RANK value to the base-value multiplier. RR gives 1, and the other three ranks
	/// read the RARE_MAG, LEGE_MAG and EPIC_MAG fields.
	/// </summary>
	public static float MAG_RETURN (int rank)
	{
		float MAG = 1;
		switch (rank) {
		case (int)E_RANK.RR:
			MAG = 1;
			break;
		case (int)E_RANK.RL:
			MAG = RARE_MAG;
			break;
		case (int)E_RANK.LR:
			MAG = LEGE_MAG;
			break;
		case (int)E_RANK.LL:
			MAG = EPIC_MAG;
			break;
		// Any rank outside the four enum values keeps the multiplier at 1.
		default:
			break;
		}
		return MAG;
	}
	/// <summary>
	/// Builds both option tables. They share keys, so entry n in one matches entry n in the other.
	/// </summary>
	public static void OPSET(){
		// A fresh dictionary is made on every call. Calling again therefore replaces the tables
		// instead of throwing on a duplicate Add.
		OP_LIST_GL = new Dictionary<int, string>();

		// Labels are format strings. For example, string.Format(OP_LIST_GL[3], 50) inserts 50 at
		// the {0} placeholder.
		OP_LIST_GL.Add(0,"なし");
		OP_LIST_GL.Add(1,"最大HP+{0}");
		OP_LIST_GL.Add(2,"最大TP+{0}");
		OP_LIST_GL.Add(3,"攻撃力+{0}");
		OP_LIST_GL.Add(4,"防御力+{0}");
		OP_LIST_GL.Add(5,"命中+{0}");
		OP_LIST_GL.Add(6,"回避+{0}");
		OP_LIST_GL.Add(7,"致命打+{0}");
		OP_LIST_GL.Add(8,"スタン+{0}");
		OP_LIST_GL.Add(9,"追加ダメージ+{0}％");
		OP_LIST_GL.Add(10,"追加防御+{0}％");
		OP_LIST_GL.Add(11,"連続攻撃+{0}回");
		OP_LIST_GL.Add(12,"獲得経験値+{0}％");
		OP_LIST_GL.Add(13,"獲得ゴールド+{0}％");
		OP_LIST_GL.Add(14,"HP吸収+{0}％");
		OP_LIST_GL.Add(15,"TP吸収+{0}％");
		OP_LIST_GL.Add(16,"素材獲得確率+{0}％");
		OP_LIST_GL.Add(17,"追加HP+{0}％");
		OP_LIST_GL.Add(18,"追加TP+{0}％");
		OP_LIST_GL.Add(19,"獲得TP+{0}");
		OP_LIST_GL.Add(20,"STR+{0}");
		OP_LIST_GL.Add(21,"INT+{0}");
		OP_LIST_GL.Add(22,"VIT+{0}");
		OP_LIST_GL.Add(23,"DEX+{0}");
		OP_LIST_GL.Add(24,"LUK+{0}");
		OP_LIST_GL.Add(25,"HP自然回復+{0}");
		OP_LIST_GL.Add(26,"TP自然回復+{0}");
		// Some labels have no {0} placeholder, so formatting them ignores the value and shows only
		// the name.
		OP_LIST_GL.Add(27,"スキルブースト");
		OP_LIST_GL.Add(28,"千里眼");
		OP_LIST_GL.Add(29,"致命打ダメージ+{0}％");
		OP_LIST_GL.Add(30,"マテリアルハンター");
		OP_LIST_GL.Add(31,"レアドロップ率+{0}倍");
		OP_LIST_GL.Add(32,"レジェンドドロップ率+{0}倍");
		OP_LIST_GL.Add(33,"レガシーコスト");
		OP_LIST_GL.Add(34,"薬回復量+{0}％");
		OP_LIST_GL.Add(35,"攻撃速度-{0}秒");
		OP_LIST_GL.Add(36,"反撃確率+{0}％");
		OP_LIST_GL.Add(37,"HP自然回復量+{0}％");
		OP_LIST_GL.Add(38,"TP自然回復量+{0}％");
		OP_LIST_GL.Add(39,"HP自然回復速度-{0}秒");
		OP_LIST_GL.Add(40,"TP自然回復速度-{0}秒");
		OP_LIST_GL.Add(41,"毒抵抗+{0}％");
		OP_LIST_GL.Add(42,"スタン抵抗+{0}％");
		OP_LIST_GL.Add(43,"STR比率上昇+{0}/Lv5");
		OP_LIST_GL.Add(44,"INT比率上昇+{0}/Lv5");
		OP_LIST_GL.Add(45,"VIT比率上昇+{0}/Lv5");
		OP_LIST_GL.Add(46,"DEX比率上昇+{0}/Lv5");
		OP_LIST_GL.Add(47,"LUK比率上昇+{0}/Lv5");
		OP_LIST_GL.Add(48,"宝箱ドロップ率+{0}％");
		OP_LIST_GL.Add(49,"スロウ抵抗+{0}％");
		OP_LIST_GL.Add(50,"ヒール回復量+{0}％");
		OP_LIST_GL.Add(51,"敵HP減少-{0}％");
		OP_LIST_GL.Add(52,"呪い抵抗+{0}％");
		OP_LIST_GL.Add(53,"自動ヒール+{0}％/5秒");
		OP_LIST_GL.Add(54,"自動プロテクト+{0}％/5秒");
		OP_LIST_GL.Add(55,"自動ヘイスト+{0}％/5秒");
		OP_LIST_GL.Add(56,"パリィ+{0}％");
		OP_LIST_GL.Add(57,"LSドロップ率+{0}％");
		OP_LIST_GL.Add(58,"状態異常抵抗+{0}％");
		OP_LIST_GL.Add(59,"反撃パワースラッシュ+{0}％");

		// Each OP_LIMIT_C is built from the option number, a flag and three integers, keyed by the
		// same option number as the label table.
		OP_LIMIT_LIST_GL = new Dictionary<int, OP_LIMIT_C>();
		// The constructor's first argument repeats the dictionary key. Adding a new option means a
		// matching entry here and in OP_LIST_GL.
		OP_LIMIT_LIST_GL.Add(0,new OP_LIMIT_C(0,false,1,1,100));
		OP_LIMIT_LIST_GL.Add(1,new OP_LIMIT_C(1,true,600,2000,200));
		OP_LIMIT_LIST_GL.Add(2,new OP_LIMIT_C(2,true,600,2000,200));
		OP_LIMIT_LIST_GL.Add(3,new OP_LIMIT_C(3,true,80,300,200));
		OP_LIMIT_LIST_GL.Add(4,new OP_LIMIT_C(4,true,80,300,200));
		OP_LIMIT_LIST_GL.Add(5,new OP_LIMIT_C(5,true,100,250,200));
		OP_LIMIT_LIST_GL.Add(6,new OP_LIMIT_C(6,true,100,250,200));
		OP_LIMIT_LIST_GL.Add(7,new OP_LIMIT_C(7,true,100,250,200));
		OP_LIMIT_LIST_GL.Add(8,new OP_LIMIT_C(8,true,50,200,200));
		OP_LIMIT_LIST_GL.Add(9,new OP_LIMIT_C(9,true,60,100,130));
		OP_LIMIT_LIST_GL.Add(10,new OP_LIMIT_C(10,true,60,100,130));
		OP_LIMIT_LIST_GL.Add(11,new OP_LIMIT_C(11,false,1,1,2));
		OP_LIMIT_LIST_GL.Add(12,new OP_LIMIT_C(12,true,30,70,35));
		OP_LIMIT_LIST_GL.Add(13,new OP_LIMIT_C(13,true,30,70,60));
		OP_LIMIT_LIST_GL.Add(14,new OP_LIMIT_C(14,false,1,5,5));
		OP_LIMIT_LIST_GL.Add(15,new OP_LIMIT_C(15,false,1,5,3));
		OP_LIMIT_LIST_GL.Add(16,new OP_LIMIT_C(16,true,2,5,30));
		OP_LIMIT_LIST_GL.Add(17,new OP_LIMIT_C(17,true,90,200,120));
		OP_LIMIT_LIST_GL.Add(18,new OP_LIMIT_C(18,true,90,200,120));
		OP_LIMIT_LIST_GL.Add(19,new OP_LIMIT_C(19,true,100,300,50));
		OP_LIMIT_LIST_GL.Add(20,new OP_LIMIT_C(20,true,25,70,200));
		OP_LIMIT_LIST_GL.Add(21,new OP_LIMIT_C(21,true,25,70,200));
		OP_LIMIT_LIST_GL.Add(22,new OP_LIMIT_C(22,true,25,70,200));
		OP_LIMIT_LIST_GL.Add(23,new OP_LIMIT_C(23,true,25,70,200));
		OP_LIMIT_LIST_GL.Add(24,new OP_LIMIT_C(24,true,25,70,200));
		OP_LIMIT_LIST_GL.Add(25,new OP_LIMIT_C(25,true,120,600,80));
		OP_LIMIT_LIST_GL.Add(26,new OP_LIMIT_C(26,true,120,600,50));
		OP_LIMIT_LIST_GL.Add(27,new OP_LIMIT_C(27,false,1,1,10));
		OP_LIMIT_LIST_GL.Add(28,new OP_LIMIT_C(28,false,1,1,50));
		OP_LIMIT_LIST_GL.Add(29,new OP_LIMIT_C(29,true,100,200,150));
		OP_LIMIT_LIST_GL.Add(30,new OP_LIMIT_C(30,false,1,1,150));
		OP_LIMIT_LIST_GL.Add(31,new OP_LIMIT_C(31,true,1,2,0));
		OP_LIMIT_LIST_GL.Add(32,new OP_LIMIT_C(32,true,1,2,0));
		OP_LIMIT_LIST_GL.Add(33,new OP_LIMIT_C(33,false,1,1,0));
		OP_LIMIT_LIST_GL.Add(34,new OP_LIMIT_C(34,true,100,400,180));
		OP_LIMIT_LIST_GL.Add(35,new OP_LIMIT_C(35,true,1,1,50));
		OP_LIMIT_LIST_GL.Add(36,new OP_LIMIT_C(36,true,15,30,50));
		OP_LIMIT_LIST_GL.Add(37,new OP_LIMIT_C(37,true,50,300,80));
		OP_LIMIT_LIST_GL.Add(38,new OP_LIMIT_C(38,true,50,300,80));
		OP_LIMIT_LIST_GL.Add(39,new OP_LIMIT_C(39,true,1,5,60));
		OP_LIMIT_LIST_GL.Add(40,new OP_LIMIT_C(40,true,1,5,60));
		OP_LIMIT_LIST_GL.Add(41,new OP_LIMIT_C(41,true,70,150,150));
		OP_LIMIT_LIST_GL.Add(42,new OP_LIMIT_C(42,true,70,150,150));
		OP_LIMIT_LIST_GL.Add(43,new OP_LIMIT_C(43,false,1,2,50));
		OP_LIMIT_LIST_GL.Add(44,new OP_LIMIT_C(44,false,1,2,50));
		OP_LIMIT_LIST_GL.Add(45,new OP_LIMIT_C(45,false,1,2,50));
		OP_LIMIT_LIST_GL.Add(46,new OP_LIMIT_C(46,false,1,2,50));
		OP_LIMIT_LIST_GL.Add(47,new OP_LIMIT_C(47,false,1,2,50));
		OP_LIMIT_LIST_GL.Add(48,new OP_LIMIT_C(48,true,1,2,50));
		OP_LIMIT_LIST_GL.Add(49,new OP_LIMIT_C(49,true,50,150,200));
		OP_LIMIT_LIST_GL.Add(50,new OP_LIMIT_C(50,true,120,250,200));
		OP_LIMIT_LIST_GL.Add(51,new OP_LIMIT_C(51,true,3,6,200));
		OP_LIMIT_LIST_GL.Add(52,new OP_LIMIT_C(52,true,50,150,200));
		OP_LIMIT_LIST_GL.Add(53,new OP_LIMIT_C(53,false,1,5,200));
		OP_LIMIT_LIST_GL.Add(54,new OP_LIMIT_C(54,false,1,2,200));
		OP_LIMIT_LIST_GL.Add(55,new OP_LIMIT_C(55,false,1,2,200));
		OP_LIMIT_LIST_GL.Add(56,new OP_LIMIT_C(56,false,1,2,200));
		OP_LIMIT_LIST_GL.Add(57,new OP_LIMIT_C(57,false,2,4,200));
		OP_LIMIT_LIST_GL.Add(58,new OP_LIMIT_C(58,false,7,15,200));
		OP_LIMIT_LIST_GL.Add(59,new OP_LIMIT_C(59,false,5,10,200));
	}
}

/// <summary>
/// 装備ランク　0:ノーマル 1:レア 2:レジェンド 3:エピック
/// </summary>
public enum E_RANK { RR = 0, RL = 1, LR = 2, LL = 3 }

/*
 * Builds three static lists of skill parameters read by position: four attack, three heal and
 * three passive entries. SETSKILLDETAIL creates new lists on every call, discarding earlier
 * contents. Each SKILL_DETAIL takes rank, base value, rate and required-step count in that
 * constructor order.
 */
using UnityEngine;
using System.Collections.Generic;

/// <summary>
/// サブオブジェクト。スキルデータを保存すると同時にメソッド定数にもなる
/// </summary>
public static class SKILL_C
{
	public static List<SKILL_DETAIL> DETAIL_ATK_LIST;
	public static List<SKILL_DETAIL> DETAIL_HL_LIST;
	public static List<SKILL_DETAIL> DETAIL_PS_LIST;
	public static void SETSKILLDETAIL()
	{
		//ATK
		DETAIL_ATK_LIST = new List<SKILL_DETAIL>();
		//HEAL
		DETAIL_HL_LIST = new List<SKILL_DETAIL>();
		//PS
		DETAIL_PS_LIST = new List<SKILL_DETAIL>();
		
		//ATK
		DETAIL_ATK_LIST.Add(new SKILL_DETAIL(1, 80.0f, 0.020f, 0.5f));
		DETAIL_ATK_LIST.Add(new SKILL_DETAIL(1, 400.0f, 0.30f, 3.0f));
		DETAIL_ATK_LIST.Add(new SKILL_DETAIL(2, 180.0f, 0.20f, 15.0f));
		DETAIL_ATK_LIST.Add(new SKILL_DETAIL(4, 120.0f, 0.70f, 20.0f));
		//HEAL
		DETAIL_HL_LIST.Add(new SKILL_DETAIL(1, 100.0f, 1.20f, 3.0f));
		DETAIL_HL_LIST.Add(new SKILL_DETAIL(3, 10.0f, 1.00f, 15.0f));
		DETAIL_HL_LIST.Add(new SKILL_DETAIL(15, 60.0f, 0.02f, 25.0f));
		
		//ＰＳ(ランクはＳＬスキルのものがつかわれる）
		DETAIL_PS_LIST.Add(new SKILL_DETAIL(1, 0.0f, 1.00f, 0.0f));
		// Every passive entry has a base value and step count of 0, so only rank and rate differ
		// among them.
		DETAIL_PS_LIST.Add(new SKILL_DETAIL(1, 0.0f, 1.00f, 0.0f));
		DETAIL_PS_LIST.Add(new SKILL_DETAIL(7, 0.0f, 0.02f, 0.0f));
	}
}

/// <summary>
/// A plain data holder. The constructor copies its arguments straight into the fields, with moto
/// going to basev and zouka to iryokuzoukati.
/// </summary>
public class SKILL_DETAIL
{
	//スキルパワー関連はkakuyomi_ranklogin_scripts.SKILL_CのDETAIL_ワードを書き換えること

	//スキルランク。11以上は入れないこと
	public int rank;

	//スキル威力の基準値（ランクＤでのダメージの基準値）
	//攻撃スキル　⇒ランダム倍率が掛け算される
	//補助スキル　⇒補助対象のパワー^参照カーブという式の基準値
	//パッシブ　　⇒面倒なのでcoderefに直書き
	//回復　　　　⇒補助スキルと同じ
	public float basev;

	//スキルパワー参照レート
	//攻撃スキル　⇒ＳＴＲ等の基礎ステータスの増加分にスキルパワーが上がる増加比率（小数独立で割増）
	//補助スキル　⇒basev^参照レート
	//パッシブ　　⇒基本1でいい、1以外だと別倍率掛かるだけ
	//回復　　　　⇒補助スキルと同じ
	public float iryokuzoukati;

	//必要手数
	//攻撃スキル・補助スキル
	//一応書いとくと、攻撃の最後に３連があるから５％増えてもコンマ以下切り捨ての関係でスキルに上がらん。
	public float syouhitp;

    //Constructor
    public SKILL_DETAIL(int rank, float moto, float zouka, float syouhitp)
	{
		this.rank = rank;
		this.basev = moto;
		this.iryokuzoukati = zouka;
		this.syouhitp = syouhitp;
	}
}

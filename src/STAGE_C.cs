using UnityEngine;

//ステージコンポーネント
public class STAGE_C : MonoBehaviour
{
	//ステージNO
	public int S_NO;
	//ステージの名前
	public string S_NAME;
	//単体でいける場所か
	public int S_CLEAR_FLG;
	//フィールドの数１～４個で埋める（表示分２～３個の場所の基準）
	public int FIELD_CNT;
	//ＬＶ最小
	public int LV_MIN;
	//ＬＶ最大
	public int LV_MAX;
	//ステージボス存在するかフラグ？
	public int BOSS_POP_F;
	//ドロップ率
	public int DROP_PER;
	//特殊フィールドに入るか否か：０が有料ダンジョン（入りません）＆特殊フィールド ０以外で（入ります）＆特殊フィールド
	public int TOKUSYU_FLG;

	/// <summary>
	/// ステージのコンテナ
	/// </summary>
	/// <param name="sno">ステージＮＯ</param>
	/// <param name="sn">ステージネーム</param>
	/// <param name="cflg">単体でいける場所か？</param>
	/// <param name="fcount">フィールドカウント</param>
	/// <param name="lvmin">レベル最小</param>
	/// <param name="lvmax">レベル最大</param>
	/// <param name="bf">ボスがいるか判定用（基本１）</param>
	/// <param name="dper">ドロップ率</param>
	/// <param name="tokusyu">特殊フィールドフラグ</param>
	public STAGE_C(int sno,
		string sn,
		int cflg,
		int fcount,
		int lvmin,
		int lvmax,
		int bf,
	 	int dper,
		int tokusyu = 0)
	{
		// tokusyu defaults to 0, so a stage built without it gets the 0 setting of the
		// special-field flag described above.
		this.S_NO = sno;
		this.S_NAME = sn;
		this.S_CLEAR_FLG = cflg;
		this.FIELD_CNT = fcount;
		this.LV_MIN = lvmin;
		this.LV_MAX = lvmax;
		this.BOSS_POP_F = bf;
		this.DROP_PER = dper;
		this.TOKUSYU_FLG = tokusyu;
	}
	public STAGE_C()
	{
		
	}
}

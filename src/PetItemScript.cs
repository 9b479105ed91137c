using UnityEngine;
using CodeStage.AntiCheat.ObscuredTypes;

/// <summary>
/// PETマスタークラス
/// </summary>
public class PET_C : MonoBehaviour
{
    /// <summary>
    /// Pet master row; only PET_INV_C level and option values are obscured, these are plain.
    /// </summary>
    public int PETID;               //ペットＩＤ
    public string PETNAME;          //ペット名称
    public int PETRANK;             //ペットレア
    public int PET_MAT_ELEM;        //ペット使用素材
    public int PET_MAT_VALUE;       //使用素材価値
    public int PET_BASEOP_NO;       //ペットベースオプ奈
    public int PET_BASEOP_VALUE;    //ペットベースオプ値
    public int PET_BASEOP_ADD_VALUE;//ペットベースオプ加算値
    public float PET_SIZE;          //モデルサイズ
    public int PET_LIMIT;           //オプションのＭＡＸ
    public GameObject PET_RESOURCE; //リソースへの参照
    public int PETTRADE_NEEDNO;     //取引必要数
    public int PETTRADE_NEEDLV;     //取引完了必要ペットＬＶ
    public Sprite PETICONS;         //ペットアイコン

    /// <summary>
    /// Leaves every field at its default; the constructor below sets all of them.
    /// </summary>
    public PET_C() { }  //お飾り

    //コンストラクタ
    /// <summary>
    /// //引数アリのコンストラクタ
    /// </summary>
    /// <param name="petid">ペットＩＤ</param>
    /// <param name="petname">ペット名称</param>
    /// <param name="petrank">ペットランク</param>
    /// <param name="petmatelem">ペット素材属性</param>
    /// <param name="petmatvalue">素材価値</param>
    /// <param name="petbaseop_no">ペットベースオプ</param>
    /// <param name="petbaseop_v">ペットべオプ値</param>
    /// <param name="petbaseop_add_v">ペット加算オプ</param>
    /// <param name="size">モデルサイズ</param>
    /// <param name="limit">ペットオプMAX値</param>
    /// <param name="pgo">リソース参照</param>
    /// <param name="needno">取引に必要な個数</param>
    /// <param name="needlv">取引に必要なLV</param>
    public PET_C(int petid, string petname, int petrank, int petmatelem, int petmatvalue, int petbaseop_no, int petbaseop_v, int petbaseop_add_v, float size, int limit, GameObject pgo, int needno, int needlv, Sprite PETICONS)
    {
        PETID = petid;
        PETNAME = petname;
        PETRANK = petrank;
        PET_MAT_ELEM = petmatelem;
        PET_MAT_VALUE = petmatvalue;
        PET_BASEOP_NO = petbaseop_no;
        PET_BASEOP_VALUE = petbaseop_v;
        PET_BASEOP_ADD_VALUE = petbaseop_add_v;
        PET_SIZE = size;
        PET_LIMIT = limit;
        PET_RESOURCE = pgo;
        PETTRADE_NEEDNO = needno;
        PETTRADE_NEEDLV = needlv;
        this.PETICONS = PETICONS;
    }
}

//--------------------------------
/// <summary>
/// PET在庫クラス
/// </summary>
public class PET_INV_C : MonoBehaviour
{
    /// <summary>
    /// One owned pet; ID, level and options are ObscuredInt while the set and lock flags stay plain
    /// ints.
    /// </summary>
    public ObscuredInt PETID;           //ペットＩＤ
    public ObscuredInt PETLV;           //ペットＬＶ
    public ObscuredInt PET_OP_1;        //ペットオプＮｏ１
    public ObscuredInt PET_OP_1_V;      //ペットオプ値１
    public ObscuredInt PET_OP_2;        //ペットオプＮｏ２
    public ObscuredInt PET_OP_2_V;      //ペットオプ値２
    public int PET_SET_FLG;         //ペットセットフラグ
    public int PET_LOCK_FLG;        //ペットロックフラグ

    public PET_INV_C() { }

    //コンストラクタ
    /// <summary>
    /// //引数アリのコンストラクタ
    /// </summary>
    /// <param name="petid">ペットＩＤ</param>
    /// <param name="petlv">ペットＬＶ</param>
    /// <param name="petop1">ペットオプ１</param>
    /// <param name="petop1_v">ペットオプ１値</param>
    /// <param name="petop2">ペットオプ２</param>
    /// <param name="petop2_v">ペットオプ２値</param>
    /// <param name="setflg">セットフラグ</param>
    /// <param name="petlock">ロック</param>
    public PET_INV_C(int petid, int petlv, int petop1, int petop1_v, int petop2, int petop2_v, int setflg, int petlock)
    {
        PETID = petid;
        PETLV = petlv;
        PET_OP_1 = petop1;
        PET_OP_1_V = petop1_v;
        PET_OP_2 = petop2;
        PET_OP_2_V = petop2_v;      //ペットオプＮｏ２
        PET_SET_FLG = setflg;     //ペットセットフラグ
        PET_LOCK_FLG = petlock;    //ペットロックフラグ
    }
}

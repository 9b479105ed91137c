/*
 * Holds process-wide settings and shared state as public static fields of a static partial class,
 * so any script can read or overwrite them without a reference: debug switches, server endpoints,
 * tuning constants, and flags or buffers that one screen writes and another reads later. Only
 * fields are declared here; each value comes from its static initializer and afterwards changes
 * only by direct assignment from other code. Fields typed ObscuredInt, ObscuredLong,
 * ObscuredFloat, ObscuredString or ObscuredBool come from the CodeStage anti-cheat library and
 * convert implicitly to and from plain values, so callers use them like ordinary numbers and
 * strings. GameSetupScript, for one, waits on SETUP_FLG and VERCHECKOKFLG and checks yubiGL.
 */
using UnityEngine;



using CodeStage.AntiCheat.ObscuredTypes;

/// <summary>
/// レガシー スタティック クラス
/// </summary>
static public partial class GSD
{
    /// <summary>
    /// These debug switches are static fields, not constants, so they start as false and any script
    /// can turn them on at run time.
    /// </summary>
    public static bool DEBUGFLG = false;//デバッグフラグ
    public static bool DEBUGFLG2 = false;//デバッグフラグ（プラス動作確認用）
    public static bool EDITORFLG = false;//デバッグフラグ
    public static bool RANKDEBUG = false;//デバッグフラグ

    public static string GID = "LC_GR";   //グループID

    public static string GID2 = "LC_GR2";   //グループID（新コード取得判定用）

    public static int OS_C_V = 0; //OS　０：Android　１：IOS

    public static int OS_SELECT = 0;//暗号化用

    public static string TCODE = "YOUR_TRADE_CODE";   //スキル取得用トレードID（暗号化にも利用）

    public static string GANDID = "XD";       //暗号化用IDの補正

    public static int RAINSFLG = 0; //レインボージェムの個数（スキル使用回数計算用）

    /// <summary>
    /// 旧コード用　差分データ
    /// 例　「あ」　で　「わ」には　x + 3文字にする
    /// </summary>
    public static long SABUN = 0;

    /// <summary>
    /// ペットの最大ランダム常時取得人数
    /// </summary>
    public static int PETRANDMAX = 26;

    /// <summary>
    /// frepテクスト用
    /// </summary>
    public static ObscuredString FRPNAMES = "com.x0.strai.frep";

    /// <summary>
    /// ggmテクスト用
    /// </summary>
    public static ObscuredString GGMNAMES = "catch_.me_.if_.you_.can";

    /// <summary>
    /// helium
    /// </summary>
    public static ObscuredString HELNAMES = "com.koushikdutta.backup";

    /// <summary>
    /// 欲しいものリストの一度に取得できる件数の制限値
    /// </summary>
    public static ObscuredInt WISHLBCLIM = 40;

    /// <summary>
    /// レジェンドのアイテム取得数制限
    /// </summary>
    public static ObscuredInt IKLBCLIM = 10;


    /// <summary>
    /// マスターデータ参照状態フラグ
    ///　０・・・未参照　１・・・参照中　２・・・参照完了
    /// </summary>
    public static int FRFLGS = 0;
    //ガチャデータをAWSから取得させるフラグ＿予備
    public static int FLG_A = 0;
    //旧ガチャ参照用のフラグ　マスタデータ参照時、旧ガチャを参照するかフラグ
    public static int FLG_B = 0;
    //データ初期値準備出来ているかフラグ
    public static int FLG_C = 0;


    public static bool LoadingFlg = false;     //ローディングフラグ
    public static bool VERCHECKOKFLG = false; //Android　最新バージョン確認完了フラグ
    public static bool STAGE_C_LOADINGFLG_GL = false;      //ステージシーンの読み込み完了フラグ
    public static bool ENDFLG = false;          //エンディングフラグ
    public static bool DEAD_FLG = false;        //主人公が死亡しているかどうかのフラグ
    public static int DEAD_TIME = 0;            //戦闘不能状態解除の時間(秒)
    public static int DEAD_TIME_MAX = 20;       //戦闘不能状態解除の時間(秒)最大値
    public static int CodeElem = 0;             //コード入力用の属性保持値
    public static int GSTAR = 12;               //◆レア属性に使う星の色default : 12

    public static int NARIKIN_FLG = 0;          //宝成金スキル計算用

    public static bool AppCInit = false;//AppsFlayerCloudの初期化状態保持フラグ

    public static int LIMIT_STAGE = 30;          //マップ最大レベル（初期化値）

    /// <summary>
    /// This player level ceiling is 500, but LVLIMIT further down is a different field set to 9999,
    /// so changing one leaves the other untouched.
    /// </summary>
    public static int LIMIT_LV = 500;            //プレイヤー最大レベル
    public static int LEGACY_DROP = 80;          //合成獲得率２メジャー
    /// <summary>
    /// The factor is stored as a float fraction rather than a percentage, and the 0.7f literal
    /// needs its f suffix because a bare 0.7 is a double and will not assign to float.
    /// </summary>
    public static float EXPCUTH = 0.7f;             //経験値減少補正（死亡時）　初期値0.7
    public static int SELL_ELEM = 0;             //売却属性

    public static int haizyo = 0;               //排除中フラグ　1で排除中　ゲーム終了時などに加算処理をストップさせる


    /// <summary>
    /// GameSetupScript reads this after its setup wait: when it equals 1, SETNAMEIE skips
    /// activating the ENTRYWND object, and any other value, including the default 0, lets it
    /// activate.
    /// </summary>
    public static int yubiGL = 0;               //鍛錬用



    public static bool FLG007 = false;           //007専用効果発動フラグ


    public static int STAGE_REV_FLG = 0;          //逆行スキルフラグ

    public static int PETCHECKFLGS = 0;             //ペットのチェック完了フラグカウンター

    public static int GAMEVERCOUNTER = 0;         //ゲーム自体のバージョンアップチェック

    public static int FRAMERATE = 0;       //フレームレート
    public static int TAKEOVERFLG = 0;     //基本統計引継ぎフラグ


    /// <summary>
    /// Both start as string.Empty, so comparing with string.Empty shows whether a value has been
    /// stored yet, the same test GameSetupScript applies to PLAYER_C.PL_ID.
    /// </summary>
    public static string AN_ID = string.Empty; //絆ID更新処理用
    public static string AN_PS = string.Empty; //絆パス更新処理用

    public static int testii = 0;//デバッグ用ランダム取得ペット指定

    public static int PETCOUNTMAX = 5;//izon
    /// <summary>
    /// DGL_COUNTER through SEDAI all start at 0 and have no range set in this class, so a reader
    /// sees 0 until another script writes them.
    /// </summary>
    public static int DGL_COUNTER = 0;

    public static int PDGL_COUNTER = 0;

    public static int RDGL_COUNTER = 0;

    public static int ASSLT = 0;

    public static int ASSLTBUFF = 0;

    public static int SEDAI = 0;

    public static int PETLOCKFLGBUFF = 0; //作成用ペットロック保持

    public static int RECNT_LIMIT = 500;

    public static int ACT_FLG = 0;         //秘石継承可否フラグ

    public static int KOUKAN_MAG = 10;

    /// <summary>
    /// WISHITEMID, WISHITEMVALUE and WISHITEMCOUNT together describe one pending exchange, and
    /// their string.Empty and 0 initializers convert implicitly into the obscured types.
    /// </summary>
    public static ObscuredString WISHITEMID = string.Empty;//交換対象アイテム
    public static ObscuredInt WISHITEMVALUE = 0; //交換対象アイテムの値
    public static ObscuredInt WISHITEMCOUNT = 0;//交換対象アイテム個数

    //艶まし用
    public static int EQAWAKENO_GL = 0;
    public static int EQAWAKEELEM_GL = 0;
    public static ObscuredInt EQAWAKEHUM = 0;
    /// <summary>
    /// EQAWAKEGOLD is an ObscuredLong, so gold amounts beyond int's 2,147,483,647 fit, and the 0L
    /// literal matches that width.
    /// </summary>
    public static ObscuredLong EQAWAKEGOLD = 0L;

    //プレゼント交換用
    public static int PCHANGE_OPNO = 0;
    public static int PCHANGE_SCROLLNO = 0;

    //ペット課題クリアフラグ
    public static ObscuredInt PET_TRADENO = -1;
    public static int ISLAND_NO = 0;

    public static ObscuredInt SL_COUNTER = 0; //交換時にそのスロットNOを保持

    /// <summary>
    /// This is a separate field from SL_COUNTER, so the slot kept for absorb and mirror handling
    /// and the general exchange slot never overwrite each other.
    /// </summary>
    public static ObscuredInt SL_ADH_COUNTER = 0; //交換時にそのスロットNOを保持(吸収・鏡処理用)

    /// <summary>
    /// SLATE_ELEM_COUNTER 20, SL_MAX 200 and SLATE_MAX 50 are plain mutable ints, not constants, so
    /// a script can raise a limit at run time.
    /// </summary>
    public static int SLATE_ELEM_COUNTER = 20;

    public static int SL_MAX = 200;
    public static string SLATE_FIELD_NAME = string.Empty;         //移動先フィールド空白時テクストを自動更新する際のテクスト

    public static int SLATE_NOW_NO = 0;

    public static int SLATE_MAX = 50;

    /// <summary>
    /// This starts at 1 rather than 0, unlike the other slate buffers around it.
    /// </summary>
    public static ObscuredInt SLATE_LV_GL = 1; //熟練度加算判定用

    public static ObscuredInt SLATE_RATE_BUFF = 0;      //基礎属性上昇値保持
    public static ObscuredInt SLATE_REM_GL = 0; //熟練度アップ実行エラーの補正用
    
    public static int SLATE_LIMIT1 = 54;     
    public static int SLATE_LIMIT2 = 72;

    /// <summary>
    /// The mirror option and scroll numbers start at -1 rather than 0, so a 0 written later by a
    /// selection differs from the untouched state; only MIRROR_EQ_ELEM starts at 0.
    /// </summary>
    public static int MIRROR_OP1 = -1;
    public static int MIRROR_OP2 = -1;
    public static int MIRROR_EQ_ELEM = 0;
    public static int MIRROR_SCROLLNO = -1;


    public static int RCHECKS_C = 0;//連成対象が５つ以上だとエラーなので用意した連成対象リストのカウンター

    public static int PB_OP1 = 0;
    public static int PB_OP2 = 0;

    public static int PB_OP1V = 0;
    public static int PB_OP2V = 0;

    public static int PBNOMGL = 0;         //次元増幅用　ステータス付与最大値
    public static int PBLV = 0;            //次元増幅用　ステータス付与レベル

    public static string EQS_ITEMID_GL = string.Empty;  //反射用を送信・受信
    public static int EQS_EMEL_GL = 0;              //反射用を送信・受信

    public static int RE_SCROLL_GL = 0;         //時巻き戻し用
    public static int RE_ELEM_GL = 0;           //時巻き戻し用
    public static string RE_BOOKNAME = string.Empty;    //時巻き戻し用

    /// <summary>
    /// This is a string, not an int, so code tests it against the text "0", and any other server
    /// number is also text.
    /// </summary>
    public static string SERVERNO = "0"; //★APK置き場を管理（ベータ版では０以外 / リリース版では０）

    public static int SHOPTOKUSYU = 0; //特別コインを交換する屋台を描画するフラグ


    //バージョンID
    public static string NOW_VER = "2.8.1"; //★APK置き場を管理

    //バージョンチェックURL
    public static string VGURL = "http://game-server.example/Legacy/VGetA3.php"; //★APK置き場を管理

    //URL情報 属性別ランキングURL
    public static string RANKGETURL = "http://game-server.example/Legacy/RankgetN2.php?elem=";

    //URL情報 絆ポイント属性別ランキングURL
    public static string RANKINSUPURL = "http://game-server.example/Legacy/RankInsupGetN3.php";

    //URL情報 DB同期ルートURL
    public static string PRANKURL = "http://game-server.example/Legacy/PRankGetN.php?pno=";

    //クリアボーナスURL
    public static string CLEARURL = "http://game-server.example/Legacy/CodeCheck.php?code=";

    public static string APPURL = "https://goo.gl/e0ZTYi";

    //探検隊情報取得URL
    public static string NURL = "http://game-server.example/Legacy/gGet.php?elm=";



    //探検隊新ランキング取得URL
    public static string DURL = "http://game-server.example/Legacy/DRankGet2.php?version=";

    //PRE合成情報取得URL
    public static string PREURL = "http://game-server.example/Legacy/PREGET.php?nreb=";

    //合成情報取得URL
    public static string REURL = "http://game-server.example/Legacy/REGET.php?nreb=";

    //合成情報登録URL
    public static string REPUTURL = "http://game-server.example/Legacy/RePut.php";

    //世代交代データ登録URL
    public static string GENURL = "http://game-server.example/Legacy/LegTover2.php";

    //世代交代データ取得URL
    public static string GENSEARCHURL = "http://game-server.example/Legacy/LegToverGet2.php?elem=";

    //Vストア送信URL
    public static string VSTRURL = "http://game-server.example/Legacy/Vstr.php";

    //結晶交換送信URL
    public static string GOLDURL = "http://game-server.example/Legacy/gold.php?pn=";

    //特別コイン交換送信URL
    public static string SPDCURL = "http://game-server.example/Legacy/shch.php?nreb=";

    //特別コイン交換送信URL
    public static string SPDRECURL = "http://game-server.example/Legacy/shchPut.php";

    //運営のメールアドレス
    public static string MailAddress = "support@game-server.example";

    //Trigger Message Transfer
    public static string EQNGSET = string.Empty;

    //Trigger Message Transfer  PLAYERの基本バフ表示用
    public static string DF_BUFFSTR = string.Empty;
    
    //Trigger Message Transfer マップ帯の保持配列（要素番号 + 20は属性値とする）
    public static int MAP_ELEM = 1;//炎　+　20

    //Trigger Message Transfer チェスト獲得個数保持変数（＋２０していない最後に獲得したのが水ジェムの場合は属性値が４になる）
    public static int CHEST_MAG = 10; //default
    public static int STAR_MAX = 10;

    public static string DropName = string.Empty;

    //時間制限ムービー用
    public static float RMovieTime = 295;
    public static float RMovieTime_ORB = 270;

    /// <summary>
    /// The NOW copies start at the same 295 and 270 seconds as RMovieTime and RMovieTime_ORB, but
    /// as separate literals, so changing a base duration here also needs the matching NOW value
    /// changed to keep them equal at startup.
    /// </summary>
    public static float NOWRMovieTime = 295;
    public static float NOWRMovieTime_ORB = 270;
    public static bool ORBFLG = false;


    /// <summary>
    /// MOVIE_MATGET starts at 20 while MOVIE_LSGET and MOVIE_ORBGET start at 0, so by default only
    /// the material amount is nonzero.
    /// </summary>
    public static ObscuredInt MOVIE_MATGET = 20;
    public static ObscuredInt MOVIE_LSGET = 0;
    public static ObscuredInt MOVIE_ORBGET = 0;

    public static int DOUGA_FLG = 0; //動画　ドロップ変更処理実行フラグ


    /// <summary>
    /// SEDAILV starts at 65, the same figure as GenBaseLegacy below, but the two are separate
    /// fields; SP1LV, SP2LV and SP3LV rise in order 100, 300, 800.
    /// </summary>
    public static ObscuredInt SEDAILV = 65;
	public static ObscuredInt SP1LV = 100;
    public static ObscuredInt SP2LV = 300;
	public static ObscuredInt SP3LV = 800;
	public static ObscuredInt SEDAIMAT = 100;


    /// <summary>
    /// DR_OP1, DR_OP2 and DR_OP3 default to 75 + 20 + 5 = 100 in total, so changing one of them
    /// changes that total.
    /// </summary>
    public static int DR_OP1 = 75;
    public static int DR_OP2 = 20;
    public static int DR_OP3 = 5;

    public static int DR_R = 4;
    public static int DR_L = 9;
     
    public static int DR_E = 5;

    public static int DR_PLUS_MAX = 15;


	public static int ART_MAG = 1250;//術士倍率

    /// <summary>
    /// Each status effect has a time counter here and a matching bool flag below: PoisonTime with
    /// POISON_FLG, StanTime with STAN_FLG, SlowTime with SLOW_FLG and RevTime with REV_FLG; all
    /// start at 0 or false.
    /// </summary>
    public static int PoisonTime = 0;
    public static int StanTime = 0;
    public static int SlowTime = 0;
    public static int RevTime = 0;

    public static bool POISON_FLG = false;
    public static bool STAN_FLG = false;
    public static bool SLOW_FLG = false;
    public static bool REV_FLG = false;

    /// <summary>
    /// The mob stun uses the same flag-and-time pairing, kept apart from STAN_FLG and StanTime so
    /// the two can be set independently.
    /// </summary>
    public static bool MOB_STAN_FLG = false;
    public static int MobStanTime = 0;
    public static int INFOTYABAN = 0;

    //ランキング属性保持用変数
    public static int RANKBTN_ELEM = 0;

    //一括ボタン装備を何も対象外にしていないか検知するフラグ
    public static int EQALL_FLG = 0;

    //通信完了介添人フラグ
    public static ObscuredBool PS_FLG = false;

    //錬金実行の消費パスポート
    public static int PAS_SYOUHI = 60;
    //パスポート予備
    public static int PAS_SONOTA = 103;

    public static int PAS_SOUBI = 999;

    //パスポート変化フラグ
    public static int PAS_COUNTER = 3;


    /// <summary>
    /// Integer literals such as 6 and 1145 convert implicitly to float, so no suffix is needed
    /// here, unlike 0.7f above.
    /// </summary>
    public static float PASSY_X = 6;
    public static float PASSY_Y = 1145;
    public static float PASSY_ADD_POS = 153;


    //TL時刻
    public static long TLBUFF = 0;
    public static long TBUFF = 0;
    /// <summary>
    /// This is a separate long from TLBUFF, so subtracting from this copy leaves TLBUFF itself
    /// unchanged.
    /// </summary>
    public static long TLBUFF_CALC = 0; //TL減算用に保持

    public static  int NOW_TIME = 0; //そのゲームを起動した時刻（時）保持

    public static int EQ_STMAG = 1;//基礎統計画面操作用

    public static int GenBaseLegacy = 65;
    public static int GenLvLegacy = 3;
    public static ObscuredInt LegacyBuff_GL = 0;

    public static bool SRCA_FLG = false; //エフェクト実行中は基本的に継承出来ないように

    /// <summary>
    /// This defaults to true, unlike most flags here, which start false.
    /// </summary>
    public static bool EF_FLG_GL = true; //初回のみトランジションを発動

    public static bool WAIT_FLG_GL = false; //パッシブスキル毎秒使用値更新ストップフラグ＿初期化の10秒間だけストップ

    public static int SOZAI_W = 2000; //ウチデの小槌用
    public static int SOZAI_W2 = 13;  //13未満　重火器系　13以上　歯磨き系


    public static int NEED_MAT_W = 3;

    public static float NEED_GROW_W = 30;

    public static float POP_LIMIT = 1;  //アイテム取得時のポップアップ時間調整用


    public static int g_mag = 10;



    public static int g_mag2 = 6;       //初期化時☆☆☆☆の材料取得量調整用

    public static float AUTOLIMIT = 0.1f;

    public static int POPUPFLG = 0;//アイテムポップアップ用

    public static int POPUPFLG2 = 0;//アイテムポップアップ用動画

    public static int SPAGE_NO_GL = 1;


    /// <summary>
    /// 付与しすぎたポーションの効果を抑える値。
    /// </summary>
    public static int BASE_ADD_POTION = 0;

    /// <summary>
    /// 付与可能な最大値。
    /// </summary>
    public static int LIMITSTRONG = 100;

    /// <summary>
    /// 付与しすぎたポーションの効果を抑える値（自動回復）
    /// </summary>
    public static int BASE_ADD_HPAUTO = 0;

    /// <summary>
    /// This is the TP counterpart of BASE_ADD_HPAUTO and also starts at 0.
    /// </summary>
    public static int BASE_ADD_TPAUTO = 0;

    /// <summary>
    /// お団子価格保持バッファ
    /// </summary>
    public static string PIDP_GL = string.Empty;

    ///<summary>
    /// プライベートクラウドのファイル最新情報確認タユメフラグ
    /// </summary>
    public static int TOVER_FLG = 0;

    //年代記　全取得数取得（排除分を除く）
    public static int SKILL_ALL_COUNT = 20;

    public static int ENDATK = 0;

    //エンブリオの状態を保持
    public static int PETEGGLIMIT = 26;

    //ペット居住地　最大数
    public static int PET_CAGE_MAX = 4;

    //ペット削除時に上書きされないように退避させるナンバー
    public static int PET_DELETE_NO = 0;

    public static int PETCLIMIT = 60;//早急な破損対策

    //錬金追加欄スロット全開放専用フラグ
    public static int PET_PAGE_NO_GL = 1;

	public static bool K_ACT_FLG_GL = false; //継承可能な属性だけを抜き出してスロットシートを表示するフラグ

    /// <summary>
    /// The rarity multipliers rise 1.3, 1.5, 2; 1.5F and 2F use the uppercase suffix, which C#
    /// treats the same as lowercase f.
    /// </summary>
    public static float RARE_MAG = 1.3f;
    public static float LEGE_MAG = 1.5F;
    public static float EPIC_MAG = 2F;

    public static bool EXPUP_FLG = false;

    public static bool AUTOHEAL_FLG = false; //自動回復レートアップフラグ

    public static int EQUIP_CGL = 6; //装備数上限

    public static int ARCHIVE_COUNT = 40;

    public static int ARC_FLG_GL = 0;
    /// <summary>
    /// ARC_BASETR has the same 2531 as COMP_BASETR, but the archive and compose item margins
    /// differ, 83 against 96.
    /// </summary>
    public static float ARC_BASETR = 2531f;
    public static float ARC_ITEMMARGIN = 83f;

    public static int EQRE_ELEM = 0;
    public static int EQRE_INDEX = 0;
    public static ObscuredInt EQRE_ADD = 0;
    public static ObscuredInt EQRE_HANE = 0;
    /// <summary>
    /// EQRE_GOLD is an ObscuredLong like EQAWAKEGOLD, and the int literal 0 widens to long before
    /// the implicit conversion.
    /// </summary>
    public static ObscuredLong EQRE_GOLD = 0;

    public static ObscuredInt READD = 1;

    /// <summary>
    /// The two compose slot numbers start at -1, the same start as the mirror fields.
    /// </summary>
    public static int COMPOSE_S_NO1 = -1;
    public static int COMPOSE_S_NO2 = -1;

    public static int COMP_EQ_ELEM = 0;
    public static float COMP_BASETR = 2531f;
    public static float COMP_ITEMMARGIN = 96f;

    public static int PUSH_MAT_ELEM = 0;
    public static int RECV_MAT_ELEM = 0;

    public static bool ITEM_BUYFLG_GL = false; //交換完了フラグ

    public static int LVLIMIT = 9999; //レベル上限（制御値）

    public static bool STOREFLG = true; //ショップの再生成フラグ

    /// <summary>
    /// This is a composite format string: the single {0} slot takes the interval in seconds through
    /// string.Format, and the embedded \n plus full-width spaces split and indent the second line,
    /// so a caller must pass at least one argument or string.Format throws FormatException.
    /// </summary>
    public static string ASPD_D_LABEL = "{0}秒に1回、自動で\n　　　　　 のダメージ";

    public static bool OOR_FLG = false;         //錬金完了未完→EXIT時の回復量格納

    public static int RENSEI_SELECT_OPNO = -1;  //同時連打防止　呪文選択時のフラグ

    public static bool RENSEI_FIRST_FLG = true; //解決後＿初回一度だけ実行

    /// <summary>
    /// UpScroll is obscured while GuardScroll is a plain int, so only the first is kept encoded in
    /// memory.
    /// </summary>
    public static ObscuredInt UpScroll = 0;
    public static int GuardScroll = 0;

    //装備基礎変化量保持
    public static ObscuredFloat EQP_BASE = 30.0f;


    //マップ移動用のバッファセーブNO
    public static int SelectEnd = 0;

    //アイテムの増減量
    public static string ITEMID_GL = string.Empty;

    //最大レベル：２
    public static int LvMax = 30;

    //HP　コスパ落ちた
    public static string HP = "HP";
    //TP　コスパ落ちた
    public static string TP = "TP";
    //Attack　コスパ落ちた
    public static string ATK = "ATK";
    //Defense　コスパ落ちた
    public static string DEF = "DEF";
    //Hit　コスパ落ちた
    public static string HIT = "HIT";
    //avoidance　コスパ落ちた
    public static string AVOID = "AVOID";
    //内部think　コスパ落ちた
    public static string CRITICAL = "CRITICAL";
    //スタン確率　　ロングつぼみ
    public static string STAN = "STAN";
    //加算ダメージ
    public static string ADDDMG = "DAMAGE";
    //ダメージ軽減
    public static string DMGCUT = "DAMAGECUT";
    //ダメージカウントアップ
    public static string ADDATKCOUNT = "DAMAGECOUNT";


    public static int EQCCOUNTER = 0;

	//階層上限　プラスアップ分　コスパ落ち
	public static int STAGE_COUNTER = 30;


    //パスポート値上昇イベント制限値
    public static int STAGE_SP_COUNTER = 4;

    //フィールド変更時のエフェクト用フラグ操作
    public static ObscuredInt FIELD_COUNTER_GL = 0;

    //モンスターあたり判定
    public static ObscuredFloat MOBPOPUP = 1.4F;

    public static bool M_POPFLG = false;


    public static int MAPFLG = 1;

	//セーブなし初期化スタートフラグ＿フィールド装備更新
    public static bool SETUP_FLG = false;

	//ステージフローターモード　0はオブジェクトを初期化　1は更新
    public static int STAGE_FLG_GL = 0;
}

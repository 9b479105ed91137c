/*
 * Builds two global lookup tables of enemy records and then hides one scene object. A single
 * static method fills GSD.MOBDIC with MOB_C records built from literal constructor arguments. It
 * then fills GSD.MOBRES_LIST_GL with prefabs loaded from Resources at "MOB/" plus each ID, and
 * finally deactivates the object named "StageZyunbi". Both tables use the same 171 ID strings, so
 * a record and its prefab share one key. Running the method again replaces both collections with
 * new instances rather than adding to the old ones.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// The class declares no fields. Everything it produces is written into static members of GSD, so
/// the tables outlive any scene object and are visible to every reader of GSD.
/// </summary>
public static class STAGE_Static
{

	/// <summary>
	/// モブデータ全部
	/// </summary>
	public static void MOBGET()
	{
		// A new list is assigned here rather than the old one being cleared. Any reference taken
		// from GSD.MOBDIC before this call keeps the previous contents. Records are appended in
		// the order written below, which is not numeric order by ID: M_55 to M_60, M_76 to M_78
		// and M_109 sit after higher numbers, and every M_B row follows M_127. Code that walks
		// this list or reads it by position sees that order.
		GSD.MOBDIC = new List<MOB_C > ();
		// Each row passes 22 arguments: an ID string, a display name, then twenty numbers. The ID
		// is also the key of the prefab table below and the asset name under Resources/MOB, so all
		// three must match exactly. The third argument is 0 for every ID with a digit after "M_"
		// (the M_ rows) and 2 for every ID starting "M_B" (the M_B rows).
		GSD.MOBDIC.Add(new MOB_C("M_1","スライム",0,25,1,2,1,12,0,1,1,1.5f,2,0,0,0,1,19,2,45,1,0));
		// The thirteenth argument is 2 in the row above and 1.8f here, so that parameter takes
		// both an int and a float literal. A float literal cannot convert to int, so the parameter
		// is float or double. The seventeenth argument mixes 1 and 1.1f in the same way.
		GSD.MOBDIC.Add(new MOB_C ("M_2","したっぱ山賊",0,28,1,6,1,17,0,1,1,1.4f,1.8f,0,0,0,1,31,2,44,1,0));
		GSD.MOBDIC.Add(new MOB_C ("M_3","プラント",0,36,1,3,2,13,0,1,1,1.3f,2.2f,0,0,0,1,34,2,51,1,0));
		// The twenty-first argument rises in steps of three rows: 1 for M_1 to M_3, 2 for M_4 to
		// M_6, 3 for M_7 to M_9, and so on up to 30 for M_87 and M_88. Every row whose last
		// argument is 0 carries a value from 1 to 30 there. Every row whose last argument is
		// non-zero carries 99.
		GSD.MOBDIC.Add(new MOB_C ("M_4","ハウンド",0,110,3,11,5,22,1,1,1,1.4f,2,0,0,0,1,60,5,141,2,0));
		GSD.MOBDIC.Add(new MOB_C ("M_5","ラビットカーブ",0,104,3,9,5,21,1,1,1,1.4f,2,0,0,0,1,62,5,137,2,0));
		GSD.MOBDIC.Add(new MOB_C ("M_6","ビートル",0,110,3,9,6,21,1,4,1,1.4f,2.2f,0,0,0,1,57,6,152,2,0));
		GSD.MOBDIC.Add(new MOB_C ("M_7","ファイアーボール",0,290,5,42,5,42,1,3,10,1.3f,2.1f,0,0,0,1,184,3,428,3,0));
		GSD.MOBDIC.Add(new MOB_C ("M_8","ホーク",0,284,5,43,5,47,3,3,1,1.3f,2,0,0,0,1,182,8,448,3,0));
		GSD.MOBDIC.Add(new MOB_C ("M_9","シックマウス",0,291,5,44,6,48,1,2,1,1.3f,2,0,0,0,1,183,8,450,3,0));
		// Rows that share a twenty-first value are written next to each other and repeat many
		// numbers. M_10 to M_13 all pass 4 there, with 1.2f, 2 and 1.1f in the twelfth, thirteenth
		// and seventeenth positions.
		GSD.MOBDIC.Add(new MOB_C ("M_10","バーサーカー",0,370,11,75,14,60,2,5,1,1.2f,2,0,0,0,1.1f,340,2,866,4,0));
		GSD.MOBDIC.Add(new MOB_C ("M_11","センチピーディ",0,410,10,71,14,65,2,5,1,1.2f,2,0,0,0,1.1f,401,6,906,4,0));
		GSD.MOBDIC.Add(new MOB_C ("M_12","スネークカーブ",0,460,10,72,14,71,2,5,1,1.2f,2,0,0,0,1.1f,420,6,903,4,0));
		GSD.MOBDIC.Add(new MOB_C ("M_13","トロル",0,440,11,70,14,74,1,10,1,1.2f,2,0,0,0,1.1f,445,6,903,4,0));
		// The twelfth argument mostly falls as the twenty-first rises: 1.5f at M_1, 1.1f for M_14
		// to M_16, 1 from M_17, and 0.5f from M_51.
		GSD.MOBDIC.Add(new MOB_C ("M_14","パワーアトラス",0,840,14,111,34,90,15,5,1,1.1f,2,0,0,0,1,527,6,1566,5,0));
		GSD.MOBDIC.Add(new MOB_C ("M_15","スカルマインド",0,924,15,122,45,92,14,5,1,1.1f,2,0,0,0,1,533,6,1671,5,0));
		GSD.MOBDIC.Add(new MOB_C ("M_16","プロウルクロウ",0,990,14,125,47,77,13,5,1,1.1f,2,0,0,0,1,567,6,1822,5,0));
		GSD.MOBDIC.Add(new MOB_C ("M_17","キラーアリゲーター",0,1672,20,181,40,90,36,5,1,1,2,0,0,0,1.1f,998,7,3298,6,0));
		GSD.MOBDIC.Add(new MOB_C ("M_18","スコルピオ",0,1651,21,176,44,94,34,5,1,1,2,0,0,0,1.1f,1014,8,3156,6,0));
		GSD.MOBDIC.Add(new MOB_C ("M_19","デビルアイ",0,1774,24,180,49,94,24,5,1,1,2,0,0,0,1.1f,1020,7,3377,6,0));
		GSD.MOBDIC.Add(new MOB_C ("M_20","イーター",0,3052,27,234,55,160,31,5,1,1,1.8f,0,0,0,1.1f,1881,9,5213,7,0));
		GSD.MOBDIC.Add(new MOB_C ("M_21","ディラン",0,3252,27,222,60,160,42,5,1,1,1.8f,0,0,0,1.2f,2181,9,5113,7,0));
		GSD.MOBDIC.Add(new MOB_C ("M_22","トラップリーフ",0,3452,27,215,60,160,42,5,1,1,1.8f,0,0,0,1.1f,1781,9,5313,7,0));
		// Apart from ID and name, M_23 and M_24 differ only in the fourth argument (5600 against
		// 5040) and the sixth (298 against 277). A change meant for one of them has to be made on
		// its own row.
		GSD.MOBDIC.Add(new MOB_C ("M_23","ポイズンフロッグ",0,5600,45,298,64,160,60,5,1,1,1.7f,0,0,0,1.1f,3450,51,7148,8,0));
		GSD.MOBDIC.Add(new MOB_C ("M_24","ハンターホーク",0,5040,45,277,64,160,60,5,1,1,1.7f,0,0,0,1.1f,3450,51,7148,8,0));
		GSD.MOBDIC.Add(new MOB_C ("M_25","ヤミコウモリ",0,5040,45,281,64,160,70,5,1,1,1.7f,0,0,0,1.1f,3450,51,7648,8,0));
		GSD.MOBDIC.Add(new MOB_C ("M_26","スモークファイター",0,6342,50,376,84,220,80,10,1,0.9f,1.7f,0,0,0,1.1f,7123,64,10104,9,0));
		GSD.MOBDIC.Add(new MOB_C ("M_27","フレアバード",0,6342,50,356,84,220,70,10,1,0.9f,1.7f,0,0,0,1.2f,7123,64,10104,9,0));
		GSD.MOBDIC.Add(new MOB_C ("M_28","ダークフェニックス",0,5942,50,371,84,220,80,10,1,0.9f,1.7f,0,0,0,1.1f,7123,64,10104,9,0));
		GSD.MOBDIC.Add(new MOB_C ("M_29","風の使い",0,8440,76,456,86,260,120,10,1,0.85f,1.6f,0,0,0,1.1f,10660,73,11652,10,0));
		GSD.MOBDIC.Add(new MOB_C ("M_30","バドリングスモーク",0,8240,76,466,86,260,110,10,1,0.85f,1.6f,0,0,0,1.1f,10300,73,11752,10,0));
		GSD.MOBDIC.Add(new MOB_C ("M_31","ハンマースモーク",0,8640,76,452,86,260,110,10,1,0.85f,1.6f,0,0,0,1.1f,10100,73,11652,10,0));
		GSD.MOBDIC.Add(new MOB_C ("M_32","ヘルアトラス",0,11540,91,511,144,310,135,10,1,0.85f,1.6f,0,0,0,1.1f,17300,94,12287,11,0));
		GSD.MOBDIC.Add(new MOB_C ("M_33","トロルエリート",0,12140,91,498,144,310,135,10,1,0.85f,1.6f,0,0,0,1.1f,17300,94,12287,11,0));
		GSD.MOBDIC.Add(new MOB_C ("M_34","スネークエリート",0,13340,91,525,144,310,135,10,1,0.85f,1.6f,0,0,0,1.1f,17300,94,12287,11,0));
		GSD.MOBDIC.Add(new MOB_C ("M_35","デストロイヤー",0,13045,111,545,154,334,144,11,1,0.8f,1.5f,0,0,0,1.1f,24340,145,14687,12,0));
		GSD.MOBDIC.Add(new MOB_C ("M_36","バンディッド",0,13345,111,541,154,334,184,11,1,0.8f,1.5f,0,0,0,1.1f,23660,141,15687,12,0));
		GSD.MOBDIC.Add(new MOB_C ("M_37","ビスター",0,13645,111,525,154,334,154,11,1,0.8f,1.5f,0,0,0,1.1f,24550,146,14587,12,0));
		GSD.MOBDIC.Add(new MOB_C ("M_38","デビル",0,24345,129,475,71,354,211,12,1,0.8f,1.1f,0,0,0,1.1f,38300,174,15509,13,0));
		GSD.MOBDIC.Add(new MOB_C ("M_39","イザナイ",0,24345,129,495,71,354,211,12,1,0.8f,1.1f,0,0,0,1.1f,38300,194,15709,13,0));
		GSD.MOBDIC.Add(new MOB_C ("M_40","ソウルイーター",0,24345,119,519,71,334,211,12,1,0.8f,1.1f,0,0,0,1.1f,38300,174,16509,13,0));
		GSD.MOBDIC.Add(new MOB_C ("M_41","ブルーブレイカー",0,26590,148,615,164,364,164,12,1,0.7f,1.4f,0,0,0,1.1f,44300,241,17744,14,0));
		GSD.MOBDIC.Add(new MOB_C ("M_42","タスクホルダー",0,26590,148,626,164,364,174,12,1,0.7f,1.4f,0,0,0,1.2f,44300,241,17344,14,0));
		GSD.MOBDIC.Add(new MOB_C ("M_43","キラーレイダー",0,26590,148,617,164,324,184,12,1,0.7f,1.4f,0,0,0,1.1f,44300,241,19344,14,0));
		GSD.MOBDIC.Add(new MOB_C ("M_44","ヘルレイダー",0,35590,122,730,214,374,241,13,1,0.6f,1.4f,0,0,0,1.1f,58300,313,22344,15,0));
		GSD.MOBDIC.Add(new MOB_C ("M_45","バウンダリードッグ",0,35590,122,710,224,374,241,13,1,0.6f,1.5f,0,0,0,1.1f,62300,324,23344,15,0));
		GSD.MOBDIC.Add(new MOB_C ("M_46","フロッグロード",0,34590,122,710,234,414,171,13,1,0.6f,1.4f,0,0,0,1.1f,61300,312,23344,15,0));
		// M_47 is the first M_ row with non-zero fifteenth and sixteenth arguments (1 and 5).
		// Every M_ row above it passes 0 in both positions.
		GSD.MOBDIC.Add(new MOB_C ("M_47","アリゲーターパラディン",0,43590,142,810,264,364,171,13,1,0.6f,1.4f,0,1,5,1.1f,88300,386,28344,16,0));
		GSD.MOBDIC.Add(new MOB_C ("M_48","スティング",0,43590,142,830,264,364,171,13,1,0.6f,1.4f,0,1,5,1.1f,87300,386,28344,16,0));
		GSD.MOBDIC.Add(new MOB_C ("M_49","ビートルレイジ",0,56590,165,890,224,364,188,15,100,0.6f,1.3f,0,2,10,1.3f,124300,446,29344,17,0));
		GSD.MOBDIC.Add(new MOB_C ("M_50","ウィンドボール",0,56590,165,910,224,364,184,15,1,0.6f,1.3f,0,2,10,1.3f,124300,456,31344,17,0));
		GSD.MOBDIC.Add(new MOB_C ("M_51","ライブルラット",0,75590,176,964,314,37,187,13,1,0.5f,1.2f,0,1,10,1.4f,154300,546,46344,18,0));
		GSD.MOBDIC.Add(new MOB_C ("M_52","クラウダー",0,77590,191,1000,324,374,185,13,1,0.5f,1.2f,0,1,10,1.4f,154300,576,50344,18,0));
		GSD.MOBDIC.Add(new MOB_C ("M_53","コライダー",0,117590,214,1264,444,424,242,15,1,0.5f,1.2f,0,10,10,1.5f,174300,636,56344,19,0));
		GSD.MOBDIC.Add(new MOB_C ("M_54","プロフォンド",0,117590,211,1264,464,424,251,15,1,0.5f,1.2f,0,2,10,1.5f,174300,656,57344,19,0));
		// M_61 follows M_54 directly. M_55 to M_60 are added further down, among the rows whose
		// last argument is non-zero.
		GSD.MOBDIC.Add(new MOB_C ("M_61","ギムド",0,147590,384,1910,724,434,411,13,1,0.5f,0.9f,0,2,30,1.8f,223300,716,71994,20,0));
		GSD.MOBDIC.Add(new MOB_C ("M_62","ミラ",0,157590,384,1900,724,444,341,13,1,0.5f,0.9f,0,1,30,1.8f,224300,726,72355,20,0));
		// The fourteenth argument is 0 in every row above and 2 here. Among the other M_ rows it
		// is non-zero only for M_92 to M_127, except M_109. Among the M_B rows it is non-zero only
		// for M_B903 to M_B913, except M_B907.
		GSD.MOBDIC.Add(new MOB_C ("M_63","ドラゴンフライ",0,248000,460,2180,744,660,460,15,80,0.4f,0.8f,2,35,0,1.7f,268000,770,75002,21,0));
		GSD.MOBDIC.Add(new MOB_C ("M_64","ジャイアント",0,408000,520,2580,414,650,160,55,0,0.6f,1.5f,0,2,35,1.7f,298000,740,94002,21,0));
		GSD.MOBDIC.Add(new MOB_C ("M_65","チタン",0,408000,530,2580,214,620,160,35,0,0.6f,1.7f,0,2,35,1.7f,308000,740,91002,21,0));
		GSD.MOBDIC.Add(new MOB_C ("M_66","スノウイーター",0,478000,550,2680,784,660,510,15,100,0.35f,0.8f,0,2,35,1.7f,318102,770,83506,22,0));
		GSD.MOBDIC.Add(new MOB_C ("M_67","キングビートル",0,313444,550,2680,1604,801,310,40,900,0.2f,0.7f,0,1,45,1.7f,338102,770,90506,22,0));
		GSD.MOBDIC.Add(new MOB_C ("M_68","デモンズツリー",0,554000,560,1980,604,661,410,1,1,0.4f,0.9f,0,1,100,1.7f,318102,770,85506,22,0));
		GSD.MOBDIC.Add(new MOB_C ("M_69","呪いの植物",0,650000,610,2870,840,760,560,15,140,0.3f,0.8f,0,2,35,1.7f,318102,820,98000,23,0));
		GSD.MOBDIC.Add(new MOB_C ("M_70","バーニングバード",0,720000,640,2770,240,1440,460,65,1,0.4f,0.6f,0,1,1,1.8f,328102,810,113000,23,0));
		GSD.MOBDIC.Add(new MOB_C ("M_71","ミドロ",0,330000,620,2170,3840,1220,160,100,1,0.1f,0.4f,0,1,1,1.8f,400102,830,123000,23,0));
		GSD.MOBDIC.Add(new MOB_C ("M_72","エクイユ",0,760000,720,2770,1210,1040,640,25,180,0.2f,0.6f,0,1,100,2,368102,850,98000,24,0));
		GSD.MOBDIC.Add(new MOB_C ("M_73","カサドーラ",0,778500,710,1800,2710,1340,240,15,180,0.2f,0.3f,0,1,100,2,468102,890,102000,24,0));
		GSD.MOBDIC.Add(new MOB_C ("M_74","レクイエム",0,1360000,850,2410,2210,2040,870,30,400,0.1f,0.6f,0,2,100,2,478102,910,145000,25,0));
		GSD.MOBDIC.Add(new MOB_C ("M_75","デスオーブ",0,1550000,860,1870,1010,1540,190,30,400,0.1f,0.1f,0,2,100,2,518102,1020,155000,25,0));
		// M_79 follows M_75. M_76 to M_78 are added later, in the group whose last argument is 3.
		GSD.MOBDIC.Add(new MOB_C ("M_79","デビルブレイバー",0,2490000,960,3300,2610,2140,800,11,100,0.1f,0.5f,0,4,40,2.5f,608102,1040,156000,26,0));
		GSD.MOBDIC.Add(new MOB_C ("M_80","イビルバドリング",0,2610000,960,3100,2610,3040,600,51,500,0.1f,0.9f,0,1,50,2.5f,568102,1040,155000,26,0));
		GSD.MOBDIC.Add(new MOB_C ("M_81","狂った魔法研究員",0,3200000,970,4100,1510,2440,600,11,700,0.1f,0.6f,0,5,100,2.5f,648102,1050,166000,27,0));
		GSD.MOBDIC.Add(new MOB_C ("M_82","狂った錬成研究員",0,3400000,1020,4300,1510,2640,940,66,700,0.1f,0.6f,0,6,100,2.5f,678102,1060,171000,27,0));
		GSD.MOBDIC.Add(new MOB_C ("M_83","カオスバード",0,3840000,1100,4440,2310,2940,1100,25,200,0.1f,0.3f,0,4,100,2.5f,688102,1050,181000,28,0));
		GSD.MOBDIC.Add(new MOB_C ("M_84","血の紋章",0,4100000,1210,4100,2810,2640,1110,15,700,0.1f,0.3f,0,3,50,2.5f,698102,1080,181000,28,0));
		GSD.MOBDIC.Add(new MOB_C ("M_85","クラウンマウス",0,7500000,1900,3240,2010,2240,1600,25,200,0.1f,0.2f,0,6,100,2.5f,758102,1110,186000,29,0));
		GSD.MOBDIC.Add(new MOB_C ("M_86","オーガストライカー",0,8120000,1910,7200,3310,1740,460,100,700,0.1f,0.9f,0,3,20,3.5f,748102,1170,188000,29,0));
		GSD.MOBDIC.Add(new MOB_C ("M_87","デスサイズ",0,9500000,2900,5360,5210,2640,1960,40,600,0.1f,0.1f,0,7,100,2.5f,818102,1260,206000,30,0));
		GSD.MOBDIC.Add(new MOB_C ("M_88","怨嗟の骨",0,9900000,2910,5000,5210,3140,410,10,10,0.1f,0.2f,0,3,50,2.5f,818102,1270,208000,30,0));
		// From here on the twenty-first argument is 99 and the last argument is non-zero. The last
		// argument groups the rows: 2 for M_55 to M_60, 3 for M_76 to M_78, 4 for M_89 to M_91,
		// and so on up to 16 for M_125 to M_127. Among the M_ rows, 10 is used by M_109 alone.
		// Each of these fourteen values also appears on exactly one row from M_B900 to M_B913.
		GSD.MOBDIC.Add(new MOB_C ("M_55","ナイトメアパーガトリーラスタースケルソウルハンターカーブ",0,92430,380	,250,2,160,150,10,1,1,1.7f,0,1,20,1,12623,60,31604,99,2));
		GSD.MOBDIC.Add(new MOB_C ("M_56","ナイトメアアルカイップアンデッドスケルレックソードマスター",0,106430,390,211,2,180,10,10,1,1,0.3f,0,1,1,1.1f,14623,66,31604,99,2));
		GSD.MOBDIC.Add(new MOB_C("M_57","ナイトメアセーリングシップスケルスラッシュスペクタープルーフ",0,102430,410,271,2,180,10,10,1,1,1.4f,0,2,15,1,15623,66,33304,99,2));
		GSD.MOBDIC.Add(new MOB_C("M_58","ナイトメアブロードブレードエンペラーパワースカルロード",0,72430,400,211,155,180,10,10,1,1,0.9f,0,1,15,1.1f,16623,66,32604,99,2));
		GSD.MOBDIC.Add(new MOB_C("M_59","ナイトメアヘラウスフォンデロンイミテーションスケルクローラー",0,116430,410,241,2,180,10,10,1,1,1.2f,0,2,30,1.1f,15623,66,31604,99,2));
		GSD.MOBDIC.Add(new MOB_C("M_60","ナイトメアアルティスタイラプションネストスカルクリーチャー",0,94430,400,471,2,180,10,10,1,1,3.5f,0,1,1,1.1f,17623,66,41604,99,2));
		// M_76 to M_78 share the fourth argument (2072430), the twelfth (2.3f) and the eighteenth
		// (51480). They differ mainly in the fifth, sixth, eighth, eleventh and thirteenth
		// positions.
		GSD.MOBDIC.Add(new MOB_C("M_76","オークロード",0,2072430,380,1050,2,1260,150,10,1,2.3f,1.7f,0,2,100,1,51480,60,61604,99,3));
		GSD.MOBDIC.Add(new MOB_C("M_77","クレイジーオーク",0,2072430,390,3351,2,1280,10,10,1,2.3f,3,0,1,100,1.1f,51480,66,66604,99,3));
		GSD.MOBDIC.Add(new MOB_C("M_78","ソウルエリート",0,2072430,410,685,2,2580,10,10,5000,2.3f,0.1f,0,1,100,1,51480,66,65304,99,3));
		GSD.MOBDIC.Add(new MOB_C("M_89","ゴースト",0,35000000,2380,2500,2,1160,1550,10,1,2.3f,0.1f,0,1,100,1,251480,322,111604,99,4));
		GSD.MOBDIC.Add(new MOB_C("M_90","ファイター",0,36000000,2390,3451,2,2180,10,10,551,2.3f,1.2f,0,3,100,1.1f,251480,322,126604,99,4));
		GSD.MOBDIC.Add(new MOB_C("M_91","ルシファー",0,45000000,2410,685,2,2580,10,10,5000,2.3f,0.7f,0,7,100,1,451480,566,135304,99,4));
		// From M_92 the twelfth argument drops to 0.02f and below. It reaches 0.00000002f at M_122
		// to M_124 and 0.000000007f at M_126.
		GSD.MOBDIC.Add(new MOB_C ("M_92","キラーストーカー",0,25000000,24000,6860,7210,5440,1960,15,1000,0.02f,1.2f,300,7,100,2,1000000,2200,300000,99 , 5));
		GSD.MOBDIC.Add(new MOB_C("M_93","アロンドラ",0, 25000000, 24300, 6260, 8910, 6740, 2460, 15, 6100,0.02f,0.6f,350,7,100,2,1200000,2300,320000,99,5));
		GSD.MOBDIC.Add(new MOB_C("M_94","スコルピオキング",0,21000000,24300,10330,2210,8740,160,100,5500,0.02f,1.4f,650,7,100,2.5f,1200000,2340,324000,99,5));
		GSD.MOBDIC.Add(new MOB_C("M_95","ナーガエンド",0,35000000,24300,7030,6680,8740,2460,15,5500,0.02f,0.8f,440,7,100,2,1260000,2340,334000,99,5));
		GSD.MOBDIC.Add(new MOB_C("M_96","エクシリウム",0,41000000,24300,7130,10680,8740,2160,15,13500,0.01f,0.3f,400,7,100,2,1260000,2440,334000,99,5));
		GSD.MOBDIC.Add(new MOB_C("M_97","レヴェリー",0,30000000,23300,10160,5680,7740,3060,15,9200,0.007f,0.7f,400,3,10,2.2f,2660000,4140,10,99,6));
		GSD.MOBDIC.Add(new MOB_C("M_98","アビスエンペラー",0,30000000,24300,7860,11680,11740,3860,15,17500,0.004f,0.5f,666,8,30,2.2f,2860000,4240,22,99,6));
		GSD.MOBDIC.Add(new MOB_C("M_99","プリローダ",0,30000000,23300,18560,7680,10740,3560,15,14500,0.006f,0.8f,1500,7,100,2.3f,2860000,4140,31,99,6));
		GSD.MOBDIC.Add(new MOB_C("M_100","ミストデビル",0,30000000,15300,7060,2680,14740,6060,15,10500,0.01f,0.1f,120,7,100,2.1f,2860000,4240,31,99,6));
		// The display name タイラント is also used by M_B26. The second argument therefore does not
		// identify a row; the ID in the first argument does.
		GSD.MOBDIC.Add(new MOB_C("M_101","タイラント",0,30000000,39300,10160,15680,9740,4260,15,11500,0.008f,0.8f,700,7,10,2.2f,20000,140,814000,99,7));
		GSD.MOBDIC.Add(new MOB_C("M_102","アンノウン",0,30000000,38300,11160,5680,9740,4060,15,8800,0.012f,0.6f,450,10,25,2.2f,20000,140,934000,99,7));
		GSD.MOBDIC.Add(new MOB_C("M_103","ブリザードマン",0,30000000,42300,10160,5680,9740,4060,15,200,0.015f,0.7f,500,8,20,2.4f,20000,140,754000,99,7));
		GSD.MOBDIC.Add(new MOB_C("M_104","アイスビートル",0,30000000,27300,8160,35680,9740,4060,15,21400,0.001f,0.7f,600,3,10,2.4f,20000,140,814000,99,7));
		// M_105 to M_108 share the fourth argument (50000000) and the eighteenth (4660000). They
		// differ in the attack-side columns between them.
		GSD.MOBDIC.Add(new MOB_C("M_105","エゼル",0,50000000,56300,14160,2680,19740,5060,15,5200,0.01f,0.5f,1200,9,45,2.5f,4660000,5240,814000,99,8));
		GSD.MOBDIC.Add(new MOB_C("M_106","アンビエント",0,50000000,67300,17160,6680,9140,5060,15,6200,0.025f,0.5f,2200,10,45,2.5f,4660000,5040,714000,99,8));
		GSD.MOBDIC.Add(new MOB_C("M_107","レッドタイガー",0,50000000,66300,22160,2680,9740,5060,15,5200,0.03f,0.5f,2800,7,30,2.5f,4660000,5440,814000,99,8));
		GSD.MOBDIC.Add(new MOB_C("M_108","エンシェントバット",0,50000000,59300,17160,1680,9740,5060,15,6200,0.03f,0.2f,2500,8,50,2.5f,4660000,5340,914000,99,8));
		// M_110 follows M_108. M_109 is added after M_127, as the last M_ row.
		GSD.MOBDIC.Add(new MOB_C("M_110","スカイドラゴン",0,40000000, 75500, 16564, 2680,10740,20160,25,15200,0.025f,0.5f,1500,9,95,2.5f,3860000,6440,1014000,99,9));
		GSD.MOBDIC.Add(new MOB_C("M_111","エトワーレ",0,40000000, 78300, 17564, 8680,14740,18960,25,5200,0.05f,0.7f,1700,10,50,2.5f,3860000,6640,1024000,99,9));
		GSD.MOBDIC.Add(new MOB_C("M_112","フレアミスト",0,40000000, 74300, 16564, 8680,9740,21860,25,5200,0.022f,0.2f,2000,1,50,2.5f,4120000,7440,1024000,99,9));
		// M_113 to M_115 use 11 as the last argument. No row in either table passes 13 there, so
		// the group values step from 12 straight to 14.
		GSD.MOBDIC.Add(new MOB_C("M_113","ゴブリンキング",0,10000000, 56500, 52264, 1000,43740,6160,50,9200,0.0007f,0.7f,6300,9,50,3,6260000,9300,2484000,99,11));
		GSD.MOBDIC.Add(new MOB_C("M_114","ヴァルハラ",0,5000000, 31800, 26564, 12680,53740,14160,100,13445,0.0003f,0.2f,2500,15,25,2.5f,6260000,9200,2684000,99,11));
		GSD.MOBDIC.Add(new MOB_C("M_115","メフィスト",0, 10000000, 46800, 34564, 12680,73740,14160,50,11000,0.0002f,0.7f,3400,11,95,3,6260000,9300,2584000,99,11));
		GSD.MOBDIC.Add(new MOB_C("M_116","飛散する魂",0,56000000, 1280, 86564, 5000,83740,15160,50,59000,0.00001f,1.5f,8750,9,40,3,11260000,13000,4584000,99,12));
		GSD.MOBDIC.Add(new MOB_C("M_117","実現可能性",0, 57000000, 1175, 71564, 5800,93740,19660,50,512200,0.00001f,0.4f,5500,8,50,3,11260000,13100,4484000,99,12));
		GSD.MOBDIC.Add(new MOB_C("M_118","デスフレア",0,52000000, 1116, 46564, 3000,111740,22160,100,510000,0.00002f,0.2f,2800,11,100,3,11260000,12500,4484000,99,12));
		GSD.MOBDIC.Add(new MOB_C("M_119","ジゲンリュウ",0, 64000000, 2150, 98564, 5000,89740,11160,50,54000,0.000002f,0.5f,12000,8,50,3.5f,14260000,70000,7684000,99,14));
		GSD.MOBDIC.Add(new MOB_C("M_120","ヴァルハラロード",0,64000000, 1965, 119564, 5800,93740,11660,85,512200,0.000001f,1.2f,25000,9,50,3.5f,14260000,21100,8184000,99,14));
		GSD.MOBDIC.Add(new MOB_C("M_121","ビスカー",0,64000000, 2216, 89564, 3000,43740,12160,100,510000,0.000002f,0.1f,32500,11,100,3.5f,14260000,18500,8484000,99,14));
		// The twelfth argument is a float here, and float holds values this small: the smallest
		// normal float is about 1.2e-38. It keeps only about seven significant digits, so
		// 0.00000002f is stored as the nearest representable float, not exactly.
		GSD.MOBDIC.Add(new MOB_C("M_122","ガルハッド",0, 44000000, 165, 98564, 5000,119740,21160,50,81000,0.00000002f,0.5f,60000,8,50,4.5f,44260000,53000,17684000,99,15));
		GSD.MOBDIC.Add(new MOB_C("M_123","サイコジェネラル",0,44000000, 186, 119564, 5800,93740,21660,65,92200,0.00000002f,1.2f,34000,15,20,4.5f,44260000,54100,17584000,99,15));
		GSD.MOBDIC.Add(new MOB_C("M_124","アカオニ",0,44000000, 200, 89564, 3000,53740,26160,100,79000,0.00000002f,0.1f,40000,11,100,4.5f,44260000,58500,19484000,99,15));
		GSD.MOBDIC.Add(new MOB_C("M_125","ヒノトリ",0, 44000000, 485, 98564, 2000,139740,27160,50,81000,0.000000008f,0.6f,80000,8,50,4.5f,54260000,73000,19684000,99,16));
		GSD.MOBDIC.Add(new MOB_C("M_126","ヒドラ",0,44000000, 616, 119564, 2800,113740,16660,65,92200,0.000000007f,0.5f,54000,8,70,4.5f,54260000,74100,19584000,99,16));
		GSD.MOBDIC.Add(new MOB_C("M_127","ペガサス",0,44000000, 370, 89564, 3000,73740,31160,90,79000,0.000000009f,0.2f,38000,11,100,4.5f,54260000,78500,21484000,99,16));
		// M_109 passes 0 for the fifth to eleventh, fourteenth to sixteenth, eighteenth and
		// nineteenth arguments. Its seventeenth is 0.1f and its thirteenth is 180.5f, far above
		// the other M_ rows. Readers of these fields get zeros for this record.
		GSD.MOBDIC.Add(new MOB_C("M_109","マテリアルエナジー" ,0,500,0,0,0,0,0,0,0,5,180.5f,0,0,0,0.1f,0,0,50000,99,10));
		// The M_B rows start here, each with 2 as the third argument. M_B1 to M_B30 pass 1 to 30
		// in the twenty-first argument, one row per value, and 0 as the last argument. They use
		// the same tier range as the M_ groups above.
		GSD.MOBDIC.Add(new MOB_C ("M_B1", "キングタートル", 2 , 500, 3, 14, 2, 45, 1, 1, 1, 1.5f, 2,0,2,10,1,5200,30,1410,1,0));
		GSD.MOBDIC.Add(new MOB_C ("M_B2", "リリープラント", 2, 2000, 5, 36, 4, 54, 1, 1, 1, 1.5f, 2,0,1,5,1,11350, 35, 4200, 2, 0));
		GSD.MOBDIC.Add(new MOB_C ("M_B3", "グタン", 2, 3200, 8, 55, 14, 80, 1, 1, 1, 1.5f, 2,0,2,10,1,16040, 40, 17600, 3, 0));
		GSD.MOBDIC.Add(new MOB_C ("M_B4", "コライダーロード", 2, 5400, 11, 76, 2, 100, 1, 1, 1, 1.5f, 2,0,2,10,1,34400,60,44300,4,0));
		GSD.MOBDIC.Add(new MOB_C ("M_B5", "キラーマン", 2, 14500, 25, 125, 3, 130, 1, 1, 100, 1.5f, 2,0,2,10,1,62680,90,114000,5,0));
		GSD.MOBDIC.Add(new MOB_C ("M_B6", "ブラックダイヤ", 2, 31000, 40, 164, 3, 165, 1, 1, 100, 1.5f, 2,0,2,10,1,115900,190,187000,6,0));
		GSD.MOBDIC.Add(new MOB_C ("M_B7", "オオアリクイ", 2, 60000, 77, 220, 4, 180, 1, 1, 100, 1.5f, 2,0,2,10,1,175900,300,310000,7,0));
		GSD.MOBDIC.Add(new MOB_C ("M_B8", "スカルエンペラー", 2, 94000, 90, 277, 4, 210, 1, 1, 100, 1.5f, 2,0,2,10,1.1f,294400,500,420000,8,0));
		GSD.MOBDIC.Add(new MOB_C ("M_B9", "ダークプランナー", 2, 148000, 110, 350, 4, 210, 1, 1, 100, 1.5f, 2,0,2,10,1,523600,670,550000,9,0));
		// M_B1 to M_B10 all pass 1.5f and 2 in the twelfth and thirteenth positions. From M_B11
		// these two values vary per row.
		GSD.MOBDIC.Add(new MOB_C ("M_B10", "ガノン", 2, 199000, 140, 420, 5, 350, 50, 1, 100, 1.5f, 2,0,2,10,1.2f,903600,600,860000,10,0));
		GSD.MOBDIC.Add(new MOB_C ("M_B11", "ブルーバスター", 2, 290000, 370, 482, 5, 410, 100, 1, 100, 1.4f, 1.8f, 0, 2, 20, 1.2f, 1643600,1000,1030000,11,0));
		GSD.MOBDIC.Add(new MOB_C ("M_B12", "トラウマ", 2, 340000, 470, 525, 5, 440, 100, 1, 100, 1.4f, 1.8f,0,1,30,1.3f,2697700,1250,1290000,12,0));
		GSD.MOBDIC.Add(new MOB_C ("M_B13", "ガイストヘッド", 2, 467663,554, 560, 5, 520, 200, 1, 100, 1.3f,1.8f,0,2,35,1.2f,5149900,2360,1552000,13,0));
		GSD.MOBDIC.Add(new MOB_C ("M_B14", "ヘルベンダー", 2, 600000, 1100, 639, 5, 550, 220, 1, 100, 1.2f, 1.6f, 0, 1, 50, 1.2f, 9149900, 5500, 2052000, 14, 0));
		GSD.MOBDIC.Add(new MOB_C ("M_B15", "ウォールドラゴン", 2, 734455, 1150, 700, 2, 620, 10, 1, 100, 0.8f,1.1f,0,2,50,1.2f,14649900,7500,2252000,15,0));
		GSD.MOBDIC.Add(new MOB_C ("M_B16", "ジン", 2, 883455, 1230, 800, 30, 600, 10, 1, 100, 1.0f, 1.1f,0,2,50,1.2f,18500000,10500,2752000,16,0));
		GSD.MOBDIC.Add(new MOB_C ("M_B17", "デスナイト", 2, 1132555, 1277, 870, 30, 670, 10, 1, 100, 1.0f, 1.1f,0,1,100,1.2f,22500000,10500,3122000,17,0));
		GSD.MOBDIC.Add(new MOB_C ("M_B18", "ゴーレム", 2, 1232555, 1377, 1000, 230, 600, 10, 1, 1, 0.6f, 1.6f,0,2,50,1.2f,38500000,11200,3752000,18,0));
		GSD.MOBDIC.Add(new MOB_C ("M_B19", "アヌビス", 2, 2532551, 1515, 1350, 30, 700, 250, 15, 1, 1.0f,0.7f,0,2,70,1.3f,64260000,13500,4152000,19,0));
		GSD.MOBDIC.Add(new MOB_C ("M_B20", "メタルロック", 2, 2660000, 2000, 2000,360,700,220,15,1,0.4f,0.8f,0,2,70,1.3f,148500000,14500,5340000,20,0));
		// The eighteenth argument reaches 158500000 here and 777500000 at M_B30. Both still fit in
		// a 32-bit int, whose maximum is 2147483647.
		GSD.MOBDIC.Add(new MOB_C ("M_B21", "フィッシュバーン", 2, 6000000, 2000, 2580,214,920,260,35,100,1.0f,1.3f,0,1,100,2,158500000,14800,6440000,21,0));
		GSD.MOBDIC.Add(new MOB_C ("M_B22", "フレイムオーガ", 2, 7400000, 2110, 2880,344,1051,410,35,150,0.9f,0.8f,0,2,60,2.2f,168500000,14800,6840000,22,0));
		GSD.MOBDIC.Add(new MOB_C ("M_B23", "コラプション", 2, 8800000, 2310, 3344,244,1251,460,42,250,0.9f,0.7f,0,2,60,2.5f,177500000,14990,7840000,23,0));
		GSD.MOBDIC.Add(new MOB_C ("M_B24", "アビスオーブ", 2, 11000000, 2370, 3644,234,1351,610,35,250,0.9f,0.6f,0,2,50,2.5f,217500000,15990,8540000,24,0));
		GSD.MOBDIC.Add(new MOB_C ("M_B25", "アースワールド", 2, 20700000, 2570, 3764,100,2191,830,35,250,0.5f,0.5f,0,5,100,2.5f,427500000,17990,10440000,25,0));
		GSD.MOBDIC.Add(new MOB_C ("M_B26", "タイラント", 2, 23700000, 2870, 3664,100,2291,930,35,660,0.5f,0.4f,0,3,50,2.5f,477500000,18990,12440000,26,0));
		GSD.MOBDIC.Add(new MOB_C ("M_B27", "地獄の門番", 2, 28700000, 3170, 3734,100,2291,1030,35,660,0.5f,0.3f,0,4,100,2.5f,507500000,19990,13440000,27,0));
		GSD.MOBDIC.Add(new MOB_C ("M_B28", "魔界の君主", 2, 33700000, 3540, 4434,100,2491,1130,35,660,0.5f,0.3f,0,5,100,2.5f,557500000,21990,14120000,28,0));
		GSD.MOBDIC.Add(new MOB_C ("M_B29", "キングスラッシャー", 2, 38700000, 4140, 5534,100,2691,1460,33,660,0.5f,0.4f,0,3,30,2.5f,577500000,24990,15120000,29,0));
		GSD.MOBDIC.Add(new MOB_C ("M_B30", "ソウルテイカー", 2, 80000000, 5540, 7034,500,3591,1880,35,10,0.3f,0.2f,0,7,50,2.5f,777500000,31990,22120000,30,0));
		// M_B900 to M_B913 pass 99 in the twenty-first argument and a group value in the last one.
		// Each shares that last value with exactly one M_ group, for example 2 with M_55 to M_60.
		GSD.MOBDIC.Add(new MOB_C ("M_B900", "ギ", 2, 8000000, 747, 350,1,300,1,1,100,2.5f,2,0,2,10,1,500000,300,2000000,99,2));
		GSD.MOBDIC.Add(new MOB_C ("M_B901", "マキシム", 2, 18500000,947,880,1,1200,1,1,100,2.5f,2f,0,2,10,1,850000,300,5000000,99,3));
		GSD.MOBDIC.Add(new MOB_C ("M_B902", "ロストリザード", 2, 258500000, 2447, 4550,1,2500,1,1,500,2f,0.2f,0,3,50,1,1850000,5300,25000000,99,4));
		// 1700000000 in the fourth argument is still below the int maximum of 2147483647.
		GSD.MOBDIC.Add(new MOB_C ("M_B903", "無限の屍", 2, 1700000000, 15000, 25000,2200,25500,1,1,45500,0.01f,0.6f,1500,7,100,4,1850000,8400,66000000,99,5));
		GSD.MOBDIC.Add(new MOB_C ("M_B904", "最期の石像", 2, 1700000000, 33000, 15000,2200,25500,1,1,45500,0.01f,0.8f,3000,15,10,4,1850000,10400,72000000,99,6));
		GSD.MOBDIC.Add(new MOB_C ("M_B905", "グランブリザード", 2, 1700000000, 128000, 15000,12200,25500,1,1,45500,0.01f,0.8f,3000,8,50,4,1850000,10400,72000000,99,7));
		GSD.MOBDIC.Add(new MOB_C ("M_B906", "イビルセイント", 2, 1700000000, 168000, 15600,24200,12500,1,1,45500,0.001f,0.8f,2000,9,75,4,1850000,10400,72000000,99,8));
		// M_B907 passes 0 for the sixth to eleventh and fourteenth to sixteenth arguments. Its
		// twelfth is 0.0000001f and its thirteenth 680.5f, matching the pattern of M_109, which
		// uses the same last value, 10.
		GSD.MOBDIC.Add(new MOB_C ("M_B907", "マテリアルヴァース", 2, 100, 1, 0,0,0,0,0,0,0.0000001f,680.5f,0,0,0,0.1f,0,0,15,99,10));
		// 2200000000 exceeds the int range, so C# types this literal as uint. M_B909 and M_B913
		// pass 9200000000 and 10000000000, which are typed long. Since they compile in the same
		// position as plain int values, the fourth parameter must be long, float, double or
		// decimal. Narrowing it to int would stop these rows from compiling.
		GSD.MOBDIC.Add(new MOB_C ("M_B908", "空の番人", 2, 2200000000, 268000, 15600,26200,27500,1,1,45500,0.005f,0.6f,2000,9,35,4.5f,1850000,70400,72000000,99,9));
		GSD.MOBDIC.Add(new MOB_C ("M_B909", "ガラッシア", 2, 9200000000, 488000, 115600,98200,25500,1,25,45500,0.001f,0.3f,8500,15,25,4.5f,1850000,120400,72000000,99,11));
		GSD.MOBDIC.Add(new MOB_C ("M_B910", "虚無の偶像", 2, 200000000, 8220, 231366,113455,125000,30000,35,5500,0.00001f,0.4f,16666,9,30,4.5f,3850000,150400,112000000,99,12));
		GSD.MOBDIC.Add(new MOB_C ("M_B911", "タイムテイカー", 2, 200000000, 8220, 271366,113455,125000,30000,1,5500,0.000005f,0.5f,16666,15,50,4.5f,3850000,150400,112000000,99,14));
		GSD.MOBDIC.Add(new MOB_C ("M_B912", "蛇王", 2, 200000000, 12220, 271366,113455,125000,25000,20,75500,0.0000001f,0.3f,33333,1,70,5.5f,3850000,170400,152000000,99,15));
		// This is the last record. The list now holds 171 entries: 127 M_ rows and 44 M_B rows (30
		// numbered M_B1 to M_B30 plus 14 numbered M_B900 to M_B913).
		GSD.MOBDIC.Add(new MOB_C ("M_B913", "かみさま", 2, 10000000000, 43220, 341366,83455,145000,27000,25,75500,0.00000002f,0.1f,20000,15,33,5,3850000,270400,252000000,99,16));

		// A new dictionary replaces the old one, the same way the list was replaced.
		// Dictionary.Add throws ArgumentException on a duplicate key, so each ID may be added only
		// once below. A repeated line would end the method before the scene object is hidden.
		GSD.MOBRES_LIST_GL = new Dictionary<string, GameObject> ();
		// Resources.Load resolves a path relative to a Resources folder, without file extension,
		// and returns null when no asset matches. The "as GameObject" cast also gives null if the
		// asset is another type. A null is stored rather than rejected, so a missing prefab shows
		// up only when a reader uses that entry. Every load here is synchronous, so all 171
		// prefabs load within this one call.
		GSD.MOBRES_LIST_GL.Add("M_1",Resources.Load("MOB/M_1")as GameObject);
		GSD.MOBRES_LIST_GL.Add("M_2",Resources.Load("MOB/M_2")as GameObject);
		GSD.MOBRES_LIST_GL.Add("M_3",Resources.Load("MOB/M_3")as GameObject);
		GSD.MOBRES_LIST_GL.Add("M_4",Resources.Load("MOB/M_4")as GameObject);
		GSD.MOBRES_LIST_GL.Add("M_5",Resources.Load("MOB/M_5")as GameObject);
		GSD.MOBRES_LIST_GL.Add("M_6",Resources.Load("MOB/M_6")as GameObject);
		GSD.MOBRES_LIST_GL.Add("M_7",Resources.Load("MOB/M_7")as GameObject);
		GSD.MOBRES_LIST_GL.Add("M_8",Resources.Load("MOB/M_8")as GameObject);
		GSD.MOBRES_LIST_GL.Add("M_9",Resources.Load("MOB/M_9")as GameObject);
		GSD.MOBRES_LIST_GL.Add("M_10",Resources.Load("MOB/M_10")as GameObject);
		GSD.MOBRES_LIST_GL.Add("M_11",Resources.Load("MOB/M_11")as GameObject);
		GSD.MOBRES_LIST_GL.Add("M_12",Resources.Load("MOB/M_12")as GameObject);
		GSD.MOBRES_LIST_GL.Add("M_13",Resources.Load("MOB/M_13")as GameObject);
		GSD.MOBRES_LIST_GL.Add("M_14",Resources.Load("MOB/M_14")as GameObject);
		GSD.MOBRES_LIST_GL.Add("M_15",Resources.Load("MOB/M_15")as GameObject);
		GSD.MOBRES_LIST_GL.Add("M_16",Resources.Load("MOB/M_16")as GameObject);
		GSD.MOBRES_LIST_GL.Add("M_17",Resources.Load("MOB/M_17")as GameObject);
		GSD.MOBRES_LIST_GL.Add("M_18",Resources.Load("MOB/M_18")as GameObject);
		GSD.MOBRES_LIST_GL.Add("M_19",Resources.Load("MOB/M_19")as GameObject);
		GSD.MOBRES_LIST_GL.Add("M_20",Resources.Load("MOB/M_20")as GameObject);
		GSD.MOBRES_LIST_GL.Add("M_21",Resources.Load("MOB/M_21")as GameObject);
		GSD.MOBRES_LIST_GL.Add("M_22",Resources.Load("MOB/M_22")as GameObject);
		GSD.MOBRES_LIST_GL.Add("M_23",Resources.Load("MOB/M_23")as GameObject);
		GSD.MOBRES_LIST_GL.Add("M_24",Resources.Load("MOB/M_24")as GameObject);
		GSD.MOBRES_LIST_GL.Add("M_25",Resources.Load("MOB/M_25")as GameObject);
		GSD.MOBRES_LIST_GL.Add("M_26",Resources.Load("MOB/M_26")as GameObject);
		GSD.MOBRES_LIST_GL.Add("M_27",Resources.Load("MOB/M_27")as GameObject);
		GSD.MOBRES_LIST_GL.Add("M_28",Resources.Load("MOB/M_28")as GameObject);
		GSD.MOBRES_LIST_GL.Add("M_29",Resources.Load("MOB/M_29")as GameObject);
		GSD.MOBRES_LIST_GL.Add("M_30",Resources.Load("MOB/M_30")as GameObject);
		GSD.MOBRES_LIST_GL.Add("M_31",Resources.Load("MOB/M_31")as GameObject);
		GSD.MOBRES_LIST_GL.Add("M_32",Resources.Load("MOB/M_32")as GameObject);
		GSD.MOBRES_LIST_GL.Add("M_33",Resources.Load("MOB/M_33")as GameObject);
		GSD.MOBRES_LIST_GL.Add("M_34",Resources.Load("MOB/M_34")as GameObject);
		GSD.MOBRES_LIST_GL.Add("M_35",Resources.Load("MOB/M_35")as GameObject);
		GSD.MOBRES_LIST_GL.Add("M_36",Resources.Load("MOB/M_36")as GameObject);
		GSD.MOBRES_LIST_GL.Add("M_37",Resources.Load("MOB/M_37")as GameObject);
		GSD.MOBRES_LIST_GL.Add("M_38",Resources.Load("MOB/M_38")as GameObject);
		GSD.MOBRES_LIST_GL.Add("M_39",Resources.Load("MOB/M_39")as GameObject);
		GSD.MOBRES_LIST_GL.Add("M_40",Resources.Load("MOB/M_40")as GameObject);
		GSD.MOBRES_LIST_GL.Add("M_41",Resources.Load("MOB/M_41")as GameObject);
		GSD.MOBRES_LIST_GL.Add("M_42",Resources.Load("MOB/M_42")as GameObject);
		GSD.MOBRES_LIST_GL.Add("M_43",Resources.Load("MOB/M_43")as GameObject);
		GSD.MOBRES_LIST_GL.Add("M_44",Resources.Load("MOB/M_44")as GameObject);
		GSD.MOBRES_LIST_GL.Add("M_45",Resources.Load("MOB/M_45")as GameObject);
		GSD.MOBRES_LIST_GL.Add("M_46",Resources.Load("MOB/M_46")as GameObject);
		GSD.MOBRES_LIST_GL.Add("M_47",Resources.Load("MOB/M_47")as GameObject);
		GSD.MOBRES_LIST_GL.Add("M_48",Resources.Load("MOB/M_48")as GameObject);
		GSD.MOBRES_LIST_GL.Add("M_49",Resources.Load("MOB/M_49")as GameObject);
		GSD.MOBRES_LIST_GL.Add("M_50",Resources.Load("MOB/M_50")as GameObject);
		GSD.MOBRES_LIST_GL.Add("M_51",Resources.Load("MOB/M_51")as GameObject);
		GSD.MOBRES_LIST_GL.Add("M_52",Resources.Load("MOB/M_52")as GameObject);
		GSD.MOBRES_LIST_GL.Add("M_53",Resources.Load("MOB/M_53")as GameObject);
		GSD.MOBRES_LIST_GL.Add("M_54",Resources.Load("MOB/M_54")as GameObject);
		// Here the keys are added in numeric order, with M_55 right after M_54, unlike the record
		// list above. Lookups by key do not depend on the order of these Add calls.
		GSD.MOBRES_LIST_GL.Add("M_55",Resources.Load("MOB/M_55")as GameObject);
		GSD.MOBRES_LIST_GL.Add("M_56",Resources.Load("MOB/M_56")as GameObject);
		GSD.MOBRES_LIST_GL.Add("M_57",Resources.Load("MOB/M_57")as GameObject);
		GSD.MOBRES_LIST_GL.Add("M_58",Resources.Load("MOB/M_58")as GameObject);
		GSD.MOBRES_LIST_GL.Add("M_59",Resources.Load("MOB/M_59")as GameObject);
		GSD.MOBRES_LIST_GL.Add("M_60",Resources.Load("MOB/M_60")as GameObject);
		GSD.MOBRES_LIST_GL.Add("M_61",Resources.Load("MOB/M_61")as GameObject);
		GSD.MOBRES_LIST_GL.Add("M_62",Resources.Load("MOB/M_62")as GameObject);
		GSD.MOBRES_LIST_GL.Add("M_63",Resources.Load("MOB/M_63")as GameObject);
		GSD.MOBRES_LIST_GL.Add("M_64",Resources.Load("MOB/M_64")as GameObject);
		GSD.MOBRES_LIST_GL.Add("M_65",Resources.Load("MOB/M_65")as GameObject);
		GSD.MOBRES_LIST_GL.Add("M_66",Resources.Load("MOB/M_66")as GameObject);
		GSD.MOBRES_LIST_GL.Add("M_67",Resources.Load("MOB/M_67")as GameObject);
		GSD.MOBRES_LIST_GL.Add("M_68",Resources.Load("MOB/M_68")as GameObject);
		GSD.MOBRES_LIST_GL.Add("M_69",Resources.Load("MOB/M_69")as GameObject);
		GSD.MOBRES_LIST_GL.Add("M_70",Resources.Load("MOB/M_70")as GameObject);
		GSD.MOBRES_LIST_GL.Add("M_71",Resources.Load("MOB/M_71")as GameObject);
		GSD.MOBRES_LIST_GL.Add("M_72",Resources.Load("MOB/M_72")as GameObject);
		GSD.MOBRES_LIST_GL.Add("M_73",Resources.Load("MOB/M_73")as GameObject);
		GSD.MOBRES_LIST_GL.Add("M_74",Resources.Load("MOB/M_74")as GameObject);
		GSD.MOBRES_LIST_GL.Add("M_75",Resources.Load("MOB/M_75")as GameObject);
		GSD.MOBRES_LIST_GL.Add("M_76",Resources.Load("MOB/M_76")as GameObject);
		GSD.MOBRES_LIST_GL.Add("M_77",Resources.Load("MOB/M_77")as GameObject);
		GSD.MOBRES_LIST_GL.Add("M_78",Resources.Load("MOB/M_78")as GameObject);
		GSD.MOBRES_LIST_GL.Add("M_79",Resources.Load("MOB/M_79")as GameObject);
		GSD.MOBRES_LIST_GL.Add("M_80",Resources.Load("MOB/M_80")as GameObject);
		GSD.MOBRES_LIST_GL.Add("M_81",Resources.Load("MOB/M_81")as GameObject);
		GSD.MOBRES_LIST_GL.Add("M_82",Resources.Load("MOB/M_82")as GameObject);
		GSD.MOBRES_LIST_GL.Add("M_83",Resources.Load("MOB/M_83")as GameObject);
		GSD.MOBRES_LIST_GL.Add("M_84",Resources.Load("MOB/M_84")as GameObject);
		GSD.MOBRES_LIST_GL.Add("M_85",Resources.Load("MOB/M_85")as GameObject);
		GSD.MOBRES_LIST_GL.Add("M_86",Resources.Load("MOB/M_86")as GameObject);
		GSD.MOBRES_LIST_GL.Add("M_87",Resources.Load("MOB/M_87")as GameObject);
		GSD.MOBRES_LIST_GL.Add("M_88",Resources.Load("MOB/M_88")as GameObject);
		GSD.MOBRES_LIST_GL.Add("M_89",Resources.Load("MOB/M_89")as GameObject);
		GSD.MOBRES_LIST_GL.Add("M_90",Resources.Load("MOB/M_90")as GameObject);
		GSD.MOBRES_LIST_GL.Add("M_91",Resources.Load("MOB/M_91")as GameObject);
		// From here each line differs only in spacing around "as". The key string and the path are
		// still the ID with and without the "MOB/" prefix, and a typo in either separates a record
		// from its prefab.
		GSD.MOBRES_LIST_GL.Add("M_92", Resources.Load("MOB/M_92") as GameObject);
		GSD.MOBRES_LIST_GL.Add("M_93", Resources.Load("MOB/M_93") as GameObject);
		GSD.MOBRES_LIST_GL.Add("M_94", Resources.Load("MOB/M_94") as GameObject);
		GSD.MOBRES_LIST_GL.Add("M_95", Resources.Load("MOB/M_95") as GameObject);
		GSD.MOBRES_LIST_GL.Add("M_96", Resources.Load("MOB/M_96") as GameObject);
		GSD.MOBRES_LIST_GL.Add("M_97", Resources.Load("MOB/M_97") as GameObject);
		GSD.MOBRES_LIST_GL.Add("M_98", Resources.Load("MOB/M_98") as GameObject);
		GSD.MOBRES_LIST_GL.Add("M_99", Resources.Load("MOB/M_99") as GameObject);
		GSD.MOBRES_LIST_GL.Add("M_100", Resources.Load("MOB/M_100") as GameObject);
		GSD.MOBRES_LIST_GL.Add("M_101", Resources.Load("MOB/M_101") as GameObject);
		GSD.MOBRES_LIST_GL.Add("M_102", Resources.Load("MOB/M_102") as GameObject);
		GSD.MOBRES_LIST_GL.Add("M_103", Resources.Load("MOB/M_103") as GameObject);
		GSD.MOBRES_LIST_GL.Add("M_104", Resources.Load("MOB/M_104") as GameObject);
		GSD.MOBRES_LIST_GL.Add("M_105", Resources.Load("MOB/M_105") as GameObject);
		GSD.MOBRES_LIST_GL.Add("M_106", Resources.Load("MOB/M_106") as GameObject);
		GSD.MOBRES_LIST_GL.Add("M_107", Resources.Load("MOB/M_107") as GameObject);
		GSD.MOBRES_LIST_GL.Add("M_108", Resources.Load("MOB/M_108") as GameObject);
		// M_109 gets its prefab at its numeric place here, even though its record was added after
		// M_127.
		GSD.MOBRES_LIST_GL.Add("M_109", Resources.Load("MOB/M_109") as GameObject);
		GSD.MOBRES_LIST_GL.Add("M_110", Resources.Load("MOB/M_110") as GameObject);
		GSD.MOBRES_LIST_GL.Add("M_111", Resources.Load("MOB/M_111") as GameObject);
		GSD.MOBRES_LIST_GL.Add("M_112", Resources.Load("MOB/M_112") as GameObject);
		GSD.MOBRES_LIST_GL.Add("M_113", Resources.Load("MOB/M_113") as GameObject);
		GSD.MOBRES_LIST_GL.Add("M_114", Resources.Load("MOB/M_114") as GameObject);
		GSD.MOBRES_LIST_GL.Add("M_115", Resources.Load("MOB/M_115") as GameObject);
		GSD.MOBRES_LIST_GL.Add("M_116", Resources.Load("MOB/M_116") as GameObject);
		GSD.MOBRES_LIST_GL.Add("M_117", Resources.Load("MOB/M_117") as GameObject);
		GSD.MOBRES_LIST_GL.Add("M_118", Resources.Load("MOB/M_118") as GameObject);
		GSD.MOBRES_LIST_GL.Add("M_119", Resources.Load("MOB/M_119") as GameObject);
		GSD.MOBRES_LIST_GL.Add("M_120", Resources.Load("MOB/M_120") as GameObject);
		GSD.MOBRES_LIST_GL.Add("M_121", Resources.Load("MOB/M_121") as GameObject);
		GSD.MOBRES_LIST_GL.Add("M_122", Resources.Load("MOB/M_122") as GameObject);
		GSD.MOBRES_LIST_GL.Add("M_123", Resources.Load("MOB/M_123") as GameObject);
		GSD.MOBRES_LIST_GL.Add("M_124", Resources.Load("MOB/M_124") as GameObject);
		GSD.MOBRES_LIST_GL.Add("M_125", Resources.Load("MOB/M_125") as GameObject);
		GSD.MOBRES_LIST_GL.Add("M_126", Resources.Load("MOB/M_126") as GameObject);
		GSD.MOBRES_LIST_GL.Add("M_127", Resources.Load("MOB/M_127") as GameObject);
		// The M_B keys follow: M_B1 to M_B30, then M_B900 to M_B913. This is the same set of IDs
		// as the M_B records, so every record ID has exactly one prefab key.
		GSD.MOBRES_LIST_GL.Add("M_B1", Resources.Load("MOB/M_B1") as GameObject);
		GSD.MOBRES_LIST_GL.Add("M_B2", Resources.Load("MOB/M_B2") as GameObject);
		GSD.MOBRES_LIST_GL.Add("M_B3", Resources.Load("MOB/M_B3") as GameObject);
		GSD.MOBRES_LIST_GL.Add("M_B4", Resources.Load("MOB/M_B4") as GameObject);
		GSD.MOBRES_LIST_GL.Add("M_B5", Resources.Load("MOB/M_B5") as GameObject);
		GSD.MOBRES_LIST_GL.Add("M_B6", Resources.Load("MOB/M_B6") as GameObject);
		GSD.MOBRES_LIST_GL.Add("M_B7", Resources.Load("MOB/M_B7") as GameObject);
		GSD.MOBRES_LIST_GL.Add("M_B8", Resources.Load("MOB/M_B8") as GameObject);
		GSD.MOBRES_LIST_GL.Add("M_B9", Resources.Load("MOB/M_B9") as GameObject);
		GSD.MOBRES_LIST_GL.Add("M_B10", Resources.Load("MOB/M_B10") as GameObject);
		GSD.MOBRES_LIST_GL.Add("M_B11", Resources.Load("MOB/M_B11") as GameObject);
		GSD.MOBRES_LIST_GL.Add("M_B12", Resources.Load("MOB/M_B12") as GameObject);
		GSD.MOBRES_LIST_GL.Add("M_B13", Resources.Load("MOB/M_B13") as GameObject);
		GSD.MOBRES_LIST_GL.Add("M_B14", Resources.Load("MOB/M_B14") as GameObject);
		GSD.MOBRES_LIST_GL.Add("M_B15", Resources.Load("MOB/M_B15") as GameObject);
		GSD.MOBRES_LIST_GL.Add("M_B16", Resources.Load("MOB/M_B16") as GameObject);
		GSD.MOBRES_LIST_GL.Add("M_B17", Resources.Load("MOB/M_B17") as GameObject);
		GSD.MOBRES_LIST_GL.Add("M_B18", Resources.Load("MOB/M_B18") as GameObject);
		GSD.MOBRES_LIST_GL.Add("M_B19", Resources.Load("MOB/M_B19") as GameObject);
		GSD.MOBRES_LIST_GL.Add("M_B20", Resources.Load("MOB/M_B20") as GameObject);
		GSD.MOBRES_LIST_GL.Add("M_B21", Resources.Load("MOB/M_B21") as GameObject);
		GSD.MOBRES_LIST_GL.Add("M_B22", Resources.Load("MOB/M_B22") as GameObject);
		GSD.MOBRES_LIST_GL.Add("M_B23", Resources.Load("MOB/M_B23") as GameObject);
		GSD.MOBRES_LIST_GL.Add("M_B24", Resources.Load("MOB/M_B24") as GameObject);
		GSD.MOBRES_LIST_GL.Add("M_B25", Resources.Load("MOB/M_B25") as GameObject);
		GSD.MOBRES_LIST_GL.Add("M_B26", Resources.Load("MOB/M_B26") as GameObject);
		GSD.MOBRES_LIST_GL.Add("M_B27", Resources.Load("MOB/M_B27") as GameObject);
		GSD.MOBRES_LIST_GL.Add("M_B28", Resources.Load("MOB/M_B28") as GameObject);
		GSD.MOBRES_LIST_GL.Add("M_B29", Resources.Load("MOB/M_B29") as GameObject);
		GSD.MOBRES_LIST_GL.Add("M_B30", Resources.Load("MOB/M_B30") as GameObject);
		GSD.MOBRES_LIST_GL.Add("M_B900", Resources.Load("MOB/M_B900") as GameObject);
		GSD.MOBRES_LIST_GL.Add("M_B901", Resources.Load("MOB/M_B901") as GameObject);
		GSD.MOBRES_LIST_GL.Add("M_B902", Resources.Load("MOB/M_B902") as GameObject);
		GSD.MOBRES_LIST_GL.Add("M_B903", Resources.Load("MOB/M_B903") as GameObject);
		GSD.MOBRES_LIST_GL.Add("M_B904", Resources.Load("MOB/M_B904") as GameObject);
		GSD.MOBRES_LIST_GL.Add("M_B905", Resources.Load("MOB/M_B905") as GameObject);
		GSD.MOBRES_LIST_GL.Add("M_B906", Resources.Load("MOB/M_B906") as GameObject);
		GSD.MOBRES_LIST_GL.Add("M_B907", Resources.Load("MOB/M_B907") as GameObject);
		GSD.MOBRES_LIST_GL.Add("M_B908", Resources.Load("MOB/M_B908") as GameObject);
		GSD.MOBRES_LIST_GL.Add("M_B909", Resources.Load("MOB/M_B909") as GameObject);
		GSD.MOBRES_LIST_GL.Add("M_B910", Resources.Load("MOB/M_B910") as GameObject);
		GSD.MOBRES_LIST_GL.Add("M_B911", Resources.Load("MOB/M_B911") as GameObject);
		GSD.MOBRES_LIST_GL.Add("M_B912", Resources.Load("MOB/M_B912") as GameObject);
		// After this Add the dictionary holds 171 keys, the same count and the same IDs as
		// GSD.MOBDIC.
		GSD.MOBRES_LIST_GL.Add("M_B913", Resources.Load("MOB/M_B913") as GameObject);


        // GameObject.Find searches only active objects by name and returns null when none matches.
        // "StageZyunbi" must therefore exist and be active here, or SetActive raises
        // NullReferenceException. Once it is inactive, a later Find for that name returns null. A
        // second call to MOBGET without reactivating it would fail here, after both tables had
        // already been rebuilt. The object is hidden only after all loading has finished without
        // an exception.
        GameObject.Find("StageZyunbi").SetActive(false);
	}

}

/*
 * Global state for the game: a static class whose public fields hold scene objects, UI windows and
 * texts, audio sources, item, pet, mob and stage tables, inventories, counters and flags, all read
 * and written directly by other code with no accessors. Only a few collections get initializers
 * here; every other field keeps its default null, zero or false until some code assigns it.
 * ALS_SET rebuilds ALS_LIST_BUFF as eight zero slots. STAGE_ON switches the display from the field
 * base to the stage: it toggles objects, swaps the stage and town buttons, picks a background
 * track from STAGE_SP_NO_GL and clears several flags, so every object it touches must be assigned
 * first.
 */
using UnityEngine;
using System.Collections.Generic;
using UnityEngine.SceneManagement;
using UnityEngine.Advertisements;
using UnityEngine.UI;
using UnityStandardAssets.ImageEffects;
using CodeStage.AntiCheat;
using CodeStage.AntiCheat.ObscuredTypes;
using CodeStage.AntiCheat.Storage;

static public partial class GSD
{
    /// <summary>
    /// Window and panel references like this one have no initializer, so they stay null until
    /// assigned, and any code that calls SetActive or similar on them before that throws a
    /// NullReferenceException.
    /// </summary>
    static public GameObject CODEWND;
    static public Transform FALLSELLBTNTR;
    static public Text COINT;
    static public List<int> KEIRYOU_LIST;
    static public GameObject REVIEW_ICON;
    static public GameObject REVIEWWND;
    static public GameObject RWN2;
    static public int[] PET_DELNOLIST;
    static public List<CROWN_C> CROWN_LIST_A_GL;
    static public List<CROWN_C> CROWN_LIST_B_GL;
    static public List<SLATE_ITEM_C> SLATE_ITEM_LIST_GL;
    static public List<Image> SLATE_ICONLIST_GL;
    static public List<SLATE_C> SLATE_INV_GL;
    static public EQUIP_INV_C MIRROR_EIC;
    static public GameObject PETBUGCONFWND;
    static public List<int> ROKUTEN_LIST;
    static public List<int> WORK_LIST;
    static public List<int> WISH_LIST;
    static public Animator PLANIM_GL;
    static public GameObject P_2;
    static public GameObject PLAYERGROUP;
    static public List<GameObject> TakaraImg;
    static public Text GOLDTEXTGL;
    static public Text ORBTEXTGL;
    static public Text LVTEXTGL;
    static public Text STATUSPOINTGL;
    static public List<string> DRNOT_MES;
    static public GameObject ORBICONOBJ;
    static public GameObject MOVIEICONS;
    static public GameObject MOVIEICONS2;
    static public GameObject MVCHECKWND;
    static public GameObject STORECHECK;
    static public GameObject CHEST_GL;
    static public List<ITEM_C> DITEM_LIST_GL;
    static public Transform[] PLICON;
    static public List<Transform> MOBICON;
    static public List<int> FLG_LIST;
    static public List<GameObject> INFOLIST;
    static public GameObject EQDETAILWND;
    static public List<Text> eg_ItemText;
    static public List<CONSUME_INV_C> PASSY_C_LIST;
    static public List<EQUIP_INV_C> PASSY_E_LIST;
    static public List<ITEM_INV_C> PASSY_O_LIST;
    static public GameObject PASSYITEM_GL;
    static public Transform PASSYOYA;
    static public GameObject PASSYURIMONO;
    /// <summary>
    /// ObscuredInt comes from the CodeStage Anti-Cheat toolkit: it keeps the value encoded in
    /// memory and converts implicitly to and from int, so the list is read and filled like a plain
    /// int list.
    /// </summary>
    static public List<ObscuredInt> ARTIFACT_LIST;
    static public List<ART_C> ARTIFACT_C_LIST;
    static public Text AITEM_N_TXT;
    static public Text AITEM_D_TXT;
    static public GameObject ART_WND;
    static public GameObject CONGWND;
    static public GameObject CONGICON;
    /// <summary>
    /// Gold is a long and experience a decimal, the same types as EXP_TABLE, so sums with these
    /// values don't wrap the way int arithmetic would.
    /// </summary>
    static public long CONG_GOLD_ADD;
    static public decimal CONG_EXP_ADD;
    static public GameObject PETRESWND;
    static public Vector2 CAM_V2;
    static public List<int> HEAL_TIME;
    static public Transform[] HEAL_OBJ;
    static public Text[] HEAL_TEXT;
    static public bool[] HEAL_FLG;
    static public List<int> POSION_TIME;
    static public GameObject GENERATIONSWND;
    static public List<GameObject> GEN_Q_BTNLIST;
    static public List<GameObject> GEN_WND_LIST;
    static public Text GEN_GET_LEGACY_TEXT;
    static public Transform[] SPAGE_ARRAY;
    static public Transform[] SPECIAL_ARRAY;
    static public int BASE_HP;
    static public int BASE_TP;
    static public int BASE_ATK;
    static public int BASE_DEF;
    static public int BASE_HIT;
    static public int BASE_AVOID;
    static public int BASE_CRITICAL;
    static public int BASE_STAN;
    static public int BASE_ADD_DMG;
    static public int BASE_ADD_DEF;
    static public int BASE_ADD_ATKCOUNT;
    static public int BASE_ADD_CRITICALDMG;
    static public Text[] MATERIAL_TEXTGL;
    static public Text[] ASELLMAT_TEXTGL;
    static public List<BASE_S_C> BSLIST_GL;
    /// <summary>
    /// String-keyed item lookup; ITEMDIC_ID on the next line is a separate list of strings that has
    /// to be kept in step with it by whatever code fills the two.
    /// </summary>
    static public Dictionary<string, ITEM_C> ITEMDIC ;
    static public List<string> ITEMDIC_ID;
    static public Dictionary<int, PET_C> PETDIC;
    static public List<PET_INV_C> PET_INV_GL;
    static public List<PET_INV_C> PET_SELECT_GL;
    static public List<SpriteRenderer> PET_OBJ;
    static public GameObject PETDELWND;
    static public GameObject PETDELWND2;
    static public List<GameObject> FIELD_PET_LIST;
    static public GameObject EQAUTOGET_SPACE;
    static public Dictionary<string, ITEM_ICON_C> ITEMICONDIC;
    static public Sprite NULLSP;
    static public Sprite RARESP;
    static public Sprite LEGESP;
    static public Sprite EPICSP;
    static public List<Sprite> SPICON_LIST_GL;
    /// <summary>
    /// Plain int flags: with no enum behind them, each meaning rests on the numbers that the
    /// assigning code uses.
    /// </summary>
    static public int WINDOW_FLG_GL;
    static public int RENSEI_FLG_GL;
    static public Animator ITEMN_ANIM_GL;
    static public Transform GSTAR_OBJ_TR;
    static public Transform SSTAR_OBJ_TR;
    static public Transform GATYA_GSTAR_OBJ_TR;
    static public Transform GATYA_SSTAR_OBJ_TR;
    static public List<Transform> GSTAR_LIST;
    static public List<Transform> GATYA_GSTAR_LIST;
    /// <summary>
    /// Created and refilled only by ALS_SET, which replaces the whole list with eight zero entries,
    /// so indexes 0 to 7 are valid after that call and the list is null before it.
    /// </summary>
    static public List<ObscuredInt> ALS_LIST_BUFF;
    static public List<CONSUME_INV_C> C_INV_LIST_GL;
    static public List<EQUIP_INV_C> E_INV_LIST_GL;
    /// <summary>
    /// A list of inventory lists; an index into the outer list picks one inner list, and each inner
    /// list may be empty.
    /// </summary>
    static public List<List<EQUIP_INV_C>> E_INV_LIST_LIST_GL;
    static public List<EQUIP_INV_C> E_RANK_LIST_GL;
    static public List<ITEM_INV_C> O_INV_LIST_GL;
    static public Transform ARC_CONTENT_TR;
    static public GameObject ARC_WND_GL;
    static public GameObject ARC_ITEM;
    static public int AR_ITEMNO;
    static public int AR_ITEMELEM;
    static public GameObject EQREITEM;
    static public GameObject COMP_ITEM;
    static public List<List<EQUIP_INV_C>> E_ARCHIVE_LIST_GL;
    static public List<int> RENO_LIST_GL1;
    static public List<int> RENO_LIST_GL2;
    static public List<List<int>> MACHINE_TABLE;
    static public List<long> MACHINE_GOLD_TABLE;
    static public Dictionary<int,string> OP_LIST_GL;
    static public Dictionary<int,string> OP_LIST_GL2;
    static public Dictionary<int,string> P_OP_LIST_GL;
    static public Dictionary<int,OP_LIMIT_C> OP_LIMIT_LIST_GL;
    static public int[] OP_NO_ARRAY_GL;
    static public List<string> OssanDetail;
    static public List<int> MATERIALTREE_TABLE;
    static public string[] SHORTCUT_ARRAY;
    static public SHORTCUT_C[]  SHORTCUT_S_ARRAY;
    static public SHORTCUT_C[]  SHORTCUT_I_ARRAY;
    /// <summary>
    /// Decimal array of experience values; there is no initializer, so it has no length until
    /// assigned and indexing it first throws.
    /// </summary>
    static public decimal[] EXP_TABLE;
    static public GameObject SmallWND;
    static public GameObject EQPWindow;
    static public GameObject EQPRESULTWindow;
    static public GameObject TownBackWND;
    static public GameObject REVERSEBTN;
    static public GameObject STAGEWND;
    static public GameObject ITEMWND;
    static public GameObject TRADEWND1;
    static public GameObject TRADEWND2;
    static public GameObject PETWND;
    static public GameObject TIPSWND;
    static public GameObject SHORTCUTWND;
    static public GameObject STATUSSETWND;
    static public GameObject EQUIP_PLPRATE;
    static public GameObject EQUIPALLWND;
    static public GameObject SELLWND;
    static public GameObject GATYAWindow;
    static public GameObject RENSEIWND1;
    static public GameObject MENUWND;
    static public GameObject EXITWND;
    static public GameObject MONBANWND;
    static public GameObject PASSYWND;
    static public GameObject SYNWND;
    static public GameObject STRONGWND1;
    static public GameObject RENSEI_RESULTWND;
    static public GameObject RCHANGE_RESULT_TEXT;
    static public GameObject IWindowsSHOW;
    static public GameObject IWindowsSHOW2;
    static public GameObject UPINFOWND;
    static public GameObject ENTRYWND;
    static public GameObject RANKWND;
    static public GameObject ARTWND;
    static public GameObject SETTINGWND;
    static public GameObject SHOPWND;
    static public GameObject MOVIEWND;
    static public GameObject DEADWND;
    static public Transform EQDETAILTEXT_LABEL;
    static public Text DEADWND_SECONDS;
    static public GameObject SHOPWND_TAB1;
    static public GameObject SHOPWND_TAB2;
    static public GameObject SHOPWND_TAB3;
    static public GameObject PETCONTENT_GL;
    static public GameObject PETITEM_RESOURCE;
    static public GameObject RANKCONTENT_GL;
    static public GameObject RANKITEM_RESOURCE;
    /// <summary>
    /// AudioSource fields are played and stopped directly. STAGE_ON uses mainaudio, FieldAudio,
    /// OihagiAudio, AR11Audio and AR12Audio, and of these it checks only FieldAudio for null.
    /// </summary>
    static public AudioSource CanselAudio;
    static public AudioSource SelectAudio;
    static public AudioSource NotAudio;
    static public AudioSource UpAudio;
    static public AudioSource LGAudio;
    static public AudioSource AtkAudio;
    static public AudioSource kirikaeAudio;
    static public AudioSource KeyInAudio;
    static public AudioSource SellAudio;
    static public AudioSource EquipBtnAudio;
    static public AudioSource PopAudio;
    static public AudioSource ItemGetAudio;
    static public AudioSource StrongSuccessAudio;
    static public AudioSource MatGetAudio;
    static public AudioSource renseiaudio;
    static public AudioSource mainaudio;
    static public AudioSource FieldAudio;
    static public AudioSource OihagiAudio;
    static public AudioSource AR11Audio;
    static public AudioSource AR12Audio;
    static public AudioSource CAudioSource;
    static public AudioSource WAudioSource;
    static public AudioSource WAudioSource2;
    static public AudioSource WAudioSource3;
    static public AudioSource WAudioSource4;
    static public AudioSource CDXAudioSource;
    static public GameObject LAC_GL;
    static public GameObject SLAC_GL;
    static public GameObject GLAC_GL;
    static public GameObject MLAC_GL;
    static public ClipPlayScript MatClipScript_GL;
    static public ClipPlayScript SlashClipScript_GL;
    static public ClipPlayScript CriticalClip_GL;
    static public ClipPlayScript ITEMUSECLIP_GL;
    static public GameObject LABELWND_GL;
    static public GameObject ANCHANGEWND_GL;
    static public GameObject GATYAWINDOW_GL;
    static public GameObject CHESTWINDOW_GL;
    static public GameObject CHESTWGROUP_GL;
    static public GameObject DROP_W_GL;
    static public GameObject AllSellWindow_GL;
    static public GameObject ETCWINDOW;
    static public GameObject MTWINDOW_GL;
    /// <summary>
    /// One of the few collections created at declaration, so it is an empty list rather than null
    /// from the moment the class is first used.
    /// </summary>
    static public List<GameObject>  HOME_LIST = new List<GameObject>();
    static public GameObject FIELDBTN_GL;
    static public GameObject FIELDBTN2F_GL;
    static public GameObject FIELDBTN3F_GL;
    static public GameObject FIELDBTNB1F_GL;
    static public GameObject FIELDOTHERBTN_GL;
    static public GameObject FIELDOTHERBTN2_GL;
    static public GameObject FIELDOTHERBTN3_GL;
    static public GameObject FIELDOTHERBTN4_GL;
    static public GameObject FIELDBASE_GL;
    static public GameObject[] TRADE_TAB_GL;
    static public Transform CITEMBTN_GL;
    static public Transform EQITEMBTN_GL;
    static public Transform OITEMBTN_GL;
    static public Transform RANKUPGROUP;
    static public Transform RENSEIBTNGROUP;
    static public Transform KYOUKASPACE;
    static public Transform RENSEIOP;
    static public Transform RU_RENSEINOBTN;
    static public int BASE_EXP;
    static public int ADD_EXP;
    static public bool WND_FLG;
    static public bool END_FLG;
    static public int K_NEED_MAT_ELEM;
    static public int K_NEED_MAT_COUNT;
    /// <summary>
    /// The enhancement fields mix obscured and plain types: K_NEED_GROW_COUNT, K_UP_VALUE and
    /// K_END_PERCENT are stored encoded, while the fields around them are ordinary ints and bools.
    /// </summary>
    static public ObscuredInt K_NEED_GROW_COUNT;
    static public ObscuredFloat K_UP_VALUE;
    static public int K_NOW_PLUS_VALUE;
    static public ObscuredFloat K_END_PERCENT;
    static public bool K_END_OKFLG;
    static public int K_ITEMCLICKNO;
    static public Transform[] REN_TR;
    static public string ITEMN_GL;
    static public int RANKN_GL;
    static public string SETSUMEI_GL;
    static public int NOURYOKU_GL;
    static public Text ITEMN_TEXT;
    static public Text RANKN_TEXT;
    static public Text SETSUMEI_TEXT;
    static public Text NOURYOKU_TEXT;
    static public Text URINE;
    static public Text MAT_URINE;
    static public Text MAT_URINE2;
    static public Text SPDV_TEXT;
    static public int CNO_GL;
    static public GameObject SPDOBJ_GL;
    static public Text OP0_TEXT;
    static public Text OP1_TEXT;
    static public Text OP2_TEXT;
    static public Text OP3_TEXT;
    static public Text RENSEI_OP0_TEXT;
    static public Text RENSEI_OP1_TEXT;
    static public Text RENSEI_OP2_TEXT;
    static public Text RENSEI_OP3_TEXT;
    static public Image MAT_IMG;
    static public Image MAT_IMG2;
    static public Transform LOCK_IMG;
    static public Transform LockTrigger;
    static public Image MatSellImg;
    /// <summary>
    /// Sell values use obscured int and long types, so they convert implicitly when used in
    /// ordinary arithmetic.
    /// </summary>
    static public ObscuredInt MAT_SELLVALUE;
    static public ObscuredInt MAT_SELLVALUE2;
    static public ObscuredLong G_SELLVALUE;
    /// <summary>
    /// The explicit null matches the default; STAGEBTN_GL and TOWNBTN_GL below are rescaled by
    /// STAGE_ON without a null check.
    /// </summary>
    static public GameObject CANVAS_GL = null;
    static public GameObject STAGEBTN_GL = null;
    static public GameObject TOWNBTN_GL = null;
    static public GameObject CHESTGROUP_GL = null;
    static public Image K_MAT_IMG;
    static public Text K_MAT_NEED_V1;
    static public Text K_MAT_NEED_V2;
    static public Text SUC_P_VALUE;
    static public Text SUC_A_VALUE;
    static public Text GROWSTONE_VALUE;
    static public Text FABSTONE_VALUE;
    static public Text MATSTONE_VALUE;
    static public Text MATSTONE_VALUE2;
    static public Text MATSTONE_VALUE3;
    static public Text MIRSTONE_VALUE;
    static public Text REBSTONE_VALUE;
    static public Transform RENSEI_OP_LABELOBJ;
    static public Transform RENSEI_K_OBJ;
    static public Transform RENSEI_OP_BTNOBJ;
    static public Transform RENSEISPACEOBJ;
    static public Transform[] RenseiTextArray;
    static public List<Transform> TipsTextList;
    static public Transform[] RENSEI_SELECT_BTMIMG_ARRAY;
    static public Image RENSEI_M_IMG;
    static public Text RSUC_P_VALUE;
    static public Transform RDetailOpenBTNTransform;
    static public string OPTION_NAME_BUFF;
    static public GameObject R_WND_GL;
    static public Transform USEBTN_TR;
    static public Transform EQBTN_TR;
    
    static public Transform SELLBTN_TR;
    static public Transform ALLEQBTN_TR;
    static public Transform SCBTN;
    static public Transform OP0_TR;
    static public Transform OP1_TR;
    static public Transform OP2_TR;
    static public Transform OP3_TR;
    static public Transform RENSEI_OP1_TR;
    static public Transform RENSEI_OP2_TR;
    static public Transform RENSEI_OP3_TR;
    static public Transform KYOUKABTN_TR;
    static public Transform KYOUKANOBTN_TR;
    static public Transform RU_RENSEIBTN;
    static public Transform RENSEIBTN_TR;
    static public Transform RENSEINOBTN_TR;
    static public GameObject BigWND_GL;
    static public Text REMAIN_PERCENT;
    /// <summary>
    /// These clip, sound and effect fields are GameObjects rather than AudioSource components,
    /// unlike the AudioSource fields above.
    /// </summary>
    static public GameObject MatClip; 
    static public GameObject KnockClip; 	   
    static public GameObject Knock2Clip; 	
    static public GameObject Knock3Clip; 	  
    static public GameObject EqetClip; 	 
    static public GameObject ChestOClip; 	
    static public GameObject HealAudio; 	  
    static public GameObject hozyoAudio;
    static public GameObject MissAudio; 	
    static public GameObject PassyAudio; 	 
    static public GameObject DagekiAudio; 	  
    static public GameObject GuardAudio; 	 
    static public GameObject TenseiAudio;
    static public GameObject ReturnAudio; 
    static public GameObject KeysAudio; 	   
    static public GameObject garasuAudio; 	  
    static public GameObject DcountAudio; 	 
    static public Text REMAIN_VALUE;
    static public GameObject EXPANIM; 	 
    static public GameObject GOLDANIMS; 	 
    static public GameObject TIPSOBJECT; 	 
    static public GameObject HEAL_SHOW; 	 
    static public GameObject DRAIN_SHOW; 	
    static public Text HP_VALUE;
    static public Text TP_VALUE; 	
    static public Transform HP_TR;
    static public Transform TP_TR; 	
    static public Transform EXP_TR; 	
    static public List<Image> MAT_IMGLIST;
    static public Image[] EQALL_RL_IMGLIST;
    static public List<Image> FL_IMGLIST;
    static public List<string> FL_NAME;	
    static public Transform OBIKITEN; 	 
    static public int INVELEMENT_GL;
    static public int INVNO_GL;
    static public int INVCOUNT_GL;
    static public int EQ_ELEM_GL;
    static public long ITEM_SELL_GL;
    static public string INV_NAME_GL;
    static public string EQ_ELEM_STRING_GL;
    static public int[] SHOP_KOUKANTABLE_GL;
    static public int[] SHOP_KYOUKATABLE_GL;
    static public int[] SHOP_RENSEITABLE_GL;
    static public int[] L_YOBI_TABLE;
    static public int[] L_KABAN_TABLE;
    static public List<int> GOLD_BADGE_TABLE;
    static public List<int> EXP_BADGE_TABLE;
    static public GameObject COGL;
    static public ContinueObject COGL_SCRIPT;
    static public GameObject TextRes_GL;
    static public GameObject LvUpTextAnimOBJ_GL; 
    static public GameObject GoldAnim; 	
    static public GameObject DamageTAnim; 	
    static public GameObject DamageTAnim2; 	
    static public GameObject ReturnText; 	
    static public GameObject PUpTextAnimOBJ_GL; 
    static public GameObject RUpTextAnimOBJ_GL; 
    static public GameObject EQ_UPTextAnimOBJ; 
    static public GameObject EQ_FailTextAnimOBJ; 
    static public GameObject kEFFECTAnimOBJ; 
    static public GameObject rEFFECTAnimOBJ;

    static public GameObject POPEFFECT; 	   
    static public GameObject NATKEFFECT; 	 
    static public GameObject NATKEFFECT2;  	
    static public GameObject PARRYEFFECT; 	
    static public GameObject OBIOBJ; 	   
    static public GameObject DGroupGL;
    static public GameObject EGroupGL;
    static public GameObject MATOBJ;        	
    static public GameObject HaneEffectAnim;
    static public GameObject ART_GETWND;
    static public GameObject[] AEF_GL;
    static public GameObject KDANIM;            	
    static public GameObject CAM_GL;             	
    static public Transform[] STAGE_HUTA_OBJ;    	
    static public Transform[] STAGE_SP_HUTA_OBJ; 	
    static public Transform[] STAGE_SPRITE_OBJ;  	
    static public Transform[] STAGE_SP_SPRITE_OBJ;  
    static public Text STAGENAME_TEXT;           	
    static public Text STAGELV_VALUE_TEXT;       	
    static public Text STAGE_F_VALUE_TEXT;       	
    static public GameObject STAGEGO_BTN;        	
    /// <summary>
    /// Obscured stage numbers are stored encoded and convert implicitly to int when compared or
    /// switched on.
    /// </summary>
    static public ObscuredInt S_SELECT_NO_GL;    	
    /// <summary>
    /// The stage lists are created empty at declaration, so counting or iterating them before they
    /// are filled yields zero items, not an exception.
    /// </summary>
    static public List<STAGE_C> STAGE_LIST_GL = new List<STAGE_C>(); 
    static public List<STAGE_C> STAGE_LIST_R_GL = new List<STAGE_C>(); 
    static public List<STAGE_C> STAGE_SP_LIST_GL = new List<STAGE_C>(); 
    static public GameObject ILAND_OBJ;          	
    static public GameObject STAGE_OBJECTS;      	
    static public Transform STAGE_PARENT;        	
    static public Transform WOODPARENT;          	
    static public Transform PP_ENEMY;           
    static public Transform PP_PLAYER;           	
    static public GameObject FIELD_GUI;          	
    static public GameObject MOB_GROUP;          	
    static public GameObject MOBHP_VAR_GROUP;    	
    static public Transform MOBHP_VAR_GROUP_TR; 	
    static public Text MOBNAME;                 	
    static public Transform MOBHP_VAR_TR;           
    static public Text MOBHPVAR_VALUE_TEXT;     	
    static public Text NOWFIELD_NAME_TEXT;       	
    static public ObscuredInt STAGE_NO_GL;          
    /// <summary>
    /// STAGE_ON switches on this value to choose music and then turns 0 into 1, so after that call
    /// it is never 0 unless other code sets it back.
    /// </summary>
    static public ObscuredInt STAGE_SP_NO_GL;       
    static public ObscuredInt SLATE_NO_GL;       	
    static public GameObject A_ATKCOL;           	
    static public GameObject PLAYER_OBJ;        	
    /// <summary>
    /// Despite its name, this is a List indexed by position, not a dictionary.
    /// </summary>
    static public List<MOB_C> MOBDIC = new List<MOB_C>();           
    static public MOB_C MOBC_GL;                
    static public List<MOB_C> MOBC_LIST_GL;     
    static public List<Image> MOBC_IMG_LIST_GL; 
    /// <summary>
    /// Created empty at declaration; a lookup with the indexer on a missing key throws
    /// KeyNotFoundException, while TryGetValue and ContainsKey do not.
    /// </summary>
    static public Dictionary<string,GameObject> MOBRES_LIST_GL = new Dictionary<string,GameObject>(); 
    /// <summary>
    /// These string lists all start empty rather than null, so adding to them needs no setup step.
    /// </summary>
    static public List<string> R1_G1 = new List<string>();                   
    static public List<string> R1_G2 = new List<string>();              
    static public List<string> R1_G3 = new List<string>();
    static public List<string> R1_G4 = new List<string>();
		static public List<string> R2_G1 = new List<string>();              
		static public List<string> R2_G2 = new List<string>();              
		static public List<string> R2_G3 = new List<string>();
		static public List<string> R3_G1 = new List<string>();              
		static public List<string> R3_G2 = new List<string>();              
		static public List<string> R3_G3 = new List<string>();

   static Dictionary<string,int> bc;

   static Dictionary<string,int> bd;


    /// <summary>
    /// Resets the buffer to exactly eight zero entries. Because it builds a new list instead of
    /// clearing the old one, any code that still holds a reference to the previous list keeps the
    /// old values.
    /// </summary>
    static public void ALS_SET()
    {
        // Each Add(0) below converts the int 0 to an ObscuredInt implicitly, which gives Count ==
        // 8.
        ALS_LIST_BUFF = new List<ObscuredInt>();
        ALS_LIST_BUFF.Add(0);
        ALS_LIST_BUFF.Add(0);
        ALS_LIST_BUFF.Add(0);
        ALS_LIST_BUFF.Add(0);
        ALS_LIST_BUFF.Add(0);
        ALS_LIST_BUFF.Add(0);
        ALS_LIST_BUFF.Add(0);
        ALS_LIST_BUFF.Add(0);


    }

    /// <summary>
    /// Switches from the field base to the stage view. It dereferences FIELDBASE_GL, COGL_SCRIPT,
    /// STAGE_OBJECTS, STAGEBTN_GL, TOWNBTN_GL, mainaudio and PLAYER_OBJ without checks, so all of
    /// them must be assigned before it is called.
    /// </summary>
    static public void STAGE_ON ()  
    {
        // The field base is hidden first, before the stage objects are shown further down.
        FIELDBASE_GL.SetActive(false);
          COGL_SCRIPT.BUTTONFALSE();

          // NARIKIN_FLG is set to 1 only when the count returned for the key "1045" is at least 1;
          // this method never resets it, so a value set earlier stays in place when the count is
          // 0.
          if(OTHERITEM_COUNT_CHECK("1045")>=1)
            NARIKIN_FLG=1;

          STAGE_OBJECTS.SetActive(true);
          // The stage button is hidden by scaling it to zero while it stays active, and the town
          // button is restored to full size. The Vector2 is widened to Vector3, so the z scale
          // becomes 0 in both cases.
          STAGEBTN_GL.transform.localScale = (Vector2)new Vector2(0,0);
          TOWNBTN_GL.transform.localScale = (Vector2)new Vector2(1,1);

          // The main track is stopped before a stage track starts, so the two don't play together.
          mainaudio.Stop();
          bool flg=false;
          // When FieldAudio is null, no stage music plays at all, including for the special stage
          // numbers handled in the switch.
          if(FieldAudio != null)
          {
            // Track choice by STAGE_SP_NO_GL: 4 plays OihagiAudio; 11, 14 and 15 play AR11Audio;
            // 12 and 16 play AR12Audio. For example, the value 14 goes to AR11Audio and sets flg,
            // so FieldAudio stays silent.
            switch(STAGE_SP_NO_GL)
            {
              case 4:
              OihagiAudio.Play();
              flg = true;
              break;

              case 11:
              AR11Audio.Play();
              flg = true;
              break;

              case 12:
              AR12Audio.Play();
              flg = true;
              break;
              case 14:
							AR11Audio.Play();
							flg=true;
							break;
							case 15:
							AR11Audio.Play();
							flg=true;
						    break;
						    case 16:
							AR12Audio.Play();
							flg=true;
							break;
            }
            // flg is still false for every value not listed in the switch, such as 0, 1 or 13, and
            // those fall back to the general field track.
            if(flg == false)
            {
              FieldAudio.Play();
            }
          }

           // This replacement runs after the track is chosen, so a stored 0 picks the default
           // field music. Since 1 is not a switch case either, the result is the same as if the
           // replacement had come first.
           if((int)STAGE_SP_NO_GL == 0)
          STAGE_SP_NO_GL = 1;

          // The player object is shown only after the stage objects and music are set up.
          PLAYER_OBJ.SetActive(true);

          // The popup, wait and map flags go back to their start values on every stage entry, so
          // nothing left over from the previous view carries into the stage.
          M_POPFLG = false;
          WAIT_FLG_GL=false;
          MAPFLG=0;
          // COGL_SCRIPT.POPUPFLGSET is called last, after the flags above have been reset.
          COGL_SCRIPT.POPUPFLGSET();

    }


}

/*
 * Handles using a consumable from the inventory. USEITEM switches on the selected id in
 * GSD.ITEMID_GL and does one of two things: it applies an effect directly, with HP and TP going
 * through KAIHUKU, or it rolls a random reward through GATYA. GATYA stores each roll in the
 * instance fields and adds the result to the inventory or to PLAYER_C. It then passes the same
 * values to ResultShow, ResultShowMat or ResultShowStone, which fill the result window cached by
 * Start and set its star row through StartSetGatya. Each path sets usesuccess, and USEITEM
 * consumes one of the used item only when that flag ends true. Start must have run before any
 * draw, because the display methods rely on the cached window parts.
 */
using UnityEngine;
using System.Collections;
using System;
using System.Collections.Generic;
using System.Linq;
using UnityEngine.UI;

/// <summary>
/// MonoBehaviour that holds the result-window references and the scratch values for each draw. One
/// instance serves every use, so every roll field is overwritten by the next GATYA call, and the
/// display methods read the values the current draw left behind.
/// </summary>
public class ItemUseScript : MonoBehaviour
{
    /// <summary>
    /// Index into the list a GATYA case draws from. In the material cases it picks one of the six
    /// material kinds and also indexes GSD.MAT_IMGLIST for the icon.
    /// </summary>
    private int rno;
    /// <summary>
    /// Option numbers for the three option slots of a drawn piece of gear. A slot that a case does
    /// not roll keeps the 0 from the reset at the top of GATYA, and ResultShow still prints all
    /// three slots.
    /// </summary>
    private int ropno1;
    private int ropno2;
    private int ropno3;
    /// <summary>
    /// Option values paired with ropno1 to ropno3. Cases 0 to 7 roll them from 1 to the option's
    /// STRONG_LIMIT, and cases 10 to 13 from STRONG_LIMIT to four times STRONG_LIMIT. The special
    /// drops of cases 6 and 7 replace them with fixed numbers.
    /// </summary>
    private int hosei1;
    private int hosei2;
    private int hosei3;
    /// <summary>
    /// Signed value shown after the item name as +n or -n. It is also the second argument of
    /// ITEM_EQ_INV_ADD.
    /// </summary>
    private int strong;
    /// <summary>
    /// Rank of the drawn gear, 0 to 3. ResultShow picks the name colour, outline and element sprite
    /// from this field.
    /// </summary>
    private int rank;
    /// <summary>
    /// Stack size for stone and material draws. It is reset to 0 at the start of each GATYA call,
    /// so an id with no count case passes 0.
    /// </summary>
    private int counter;

    /// <summary>
    /// Roll compared against fixed winning values in cases 6 and 7. Its range comes from max.
    /// </summary>
    private int randbuff;

    /// <summary>
    /// Extra values passed to ITEM_EQ_INV_ADD and ResultShow by cases 6 and 7. Normal rolls give
    /// recnt 0 to 5 and eqawake 0, and special drops set them to 10 and 2.
    /// </summary>
    private int recnt;
    private int eqawake;

    /// <summary>
    /// Exclusive upper bound of the first special-drop roll in cases 6 and 7. It shrinks as
    /// PLAYER_C.PLRAND grows, which raises the chance of a special result.
    /// </summary>
    private int max;

    /// <summary>
    /// Lock argument for ITEM_EQ_INV_ADD. Cases 6 and 7 set it to true only for special drops;
    /// cases 10 and 12 keep it false.
    /// </summary>
    private bool locksflg;

    /// <summary>
    /// Parts of the result window, found once in Start and reused by every display method.
    /// </summary>
    private Image g_img;
    private Image g_elemimg;
    private Text g_itemname;
    private Text g_op1;
    private Text g_op2;
    private Text g_op3;
    private Text g_oporigin;

    /// <summary>
    /// Special-result marker. It is shown by setting its scale to 1 and hidden by setting it to 0.
    /// </summary>
    private Transform g_tokusyou;

    private GameObject g_okBTN;

    /// <summary>
    /// Animator on the item name text. It is disabled for plain results and switched off and on
    /// again for ranks 1 to 3.
    /// </summary>
    private Animator itemn_anim;

    /// <summary>
    /// Definition of the last drawn item from GSD.ITEMDIC. ResultShow reads its ITEM_ID for the
    /// unique effect, so each gear branch sets ic before it calls ResultShow.
    /// </summary>
    private ITEM_C ic;

    /// <summary>
    /// Set by the chosen USEITEM branch, by KAIHUKU or by GATYA. It decides whether USEITEM
    /// consumes the item after the switch.
    /// </summary>
    private bool usesuccess = false;

    /// <summary>
    /// Id of the drawn item. In material draws it holds the material label, which is shown as the
    /// name instead.
    /// </summary>
    private string itemid;

    /// <summary>
    /// Unique-effect text built by ResultShow for the g_oporigin line.
    /// </summary>
    private string buffs = string.Empty;

    // Use this for initialization
    private void Start () {
        // The window is activated before the lookups because GameObject.Find only returns active
        // objects, so the children would not be found while the window is hidden.
        GSD.GATYAWINDOW_GL = GameObject.Find("GATYAWindow");
        GSD.GATYAWINDOW_GL.SetActive(true);
        g_img = GameObject.Find("g_img").GetComponent<Image>();
        g_elemimg = GameObject.Find("g_elemimg").GetComponent<Image>();
        g_itemname = GameObject.Find("g_itemname").GetComponent<Text>();
        g_op1 = GameObject.Find("g_op1").GetComponent<Text>();
        g_op2 = GameObject.Find("g_op2").GetComponent<Text>();
        g_op3 = GameObject.Find("g_op3").GetComponent<Text>();
        g_tokusyou = GameObject.Find("g_tokusyou").transform;
        g_oporigin = GameObject.Find("g_opori").GetComponent<Text>();
        g_okBTN = GameObject.Find("g_okBTN");
        itemn_anim = GameObject.Find("g_itemname").GetComponent<Animator>();
        // Placeholder so that ic is not null before the first draw assigns a real definition.
        ic = new ITEM_C();
        // Hidden again once the references are cached. GATYA shows it again each time a draw
        // happens.
        GSD.GATYAWINDOW_GL.SetActive(false);
    }

    /// <summary>
    /// Entry point that calls USEITEM unless PLAYER_C.PETSP_LABEL, read as an int, equals 50. When
    /// it equals 50 nothing runs and nothing is consumed.
    /// </summary>
    public void itemuse () {
        if((int)PLAYER_C.PETSP_LABEL != 50) {
            USEITEM();
        }
    }
    
    /// <summary>
    /// Applies the item whose id is in GSD.ITEMID_GL. usesuccess starts false, so a branch that
    /// fails a check, only shows a message, or falls to the default leaves the item in the
    /// inventory.
    /// </summary>
    public void USEITEM () {
        usesuccess = false;
        switch (GSD.ITEMID_GL) {
            case "0001":
                // Ids 0001 to 0011 go through KAIHUKU, which sets usesuccess itself. The first
                // argument selects HP (0), TP (1) or both (2). The 99999999 amounts fill to the
                // maximum whenever that maximum is below the added amount.
                KAIHUKU(0, 100);
                break;
            case "0002":
                KAIHUKU(0, 400);
                break;
            case "0003":
                KAIHUKU(0, 1000);
                break;
            case "0004":
                KAIHUKU(0, 5000);
                break;
            case "0005":
                KAIHUKU(0, 99999999);
                break;
            case "0006":
                KAIHUKU(1, 30);
                break;
            case "0007":
                KAIHUKU(1, 100);
                break;
            case "0008":
                KAIHUKU(1, 300);
                break;
            case "0009":
                KAIHUKU(1, 99999999);
                break;
            case "0010":
                KAIHUKU(2, 2000);
                break;
            case "0011":
                KAIHUKU(2, 99999999);
                break;
            case "0012":
                // Assigns rather than adds, so using this again while the value is still set
                // replaces it instead of stacking.
                PLAYER_C.AUTOHEAL = 30;
                usesuccess = true;
                break;
            case "0013":
                // Of 0013 and 0014, only 0014 calls PLAYER_C.ACC_SAVE right after raising its
                // counters.
                PLAYER_C.PL_STATUSPOINT++;
                PLAYER_C.PL_STATUSSEED++;
                usesuccess = true;
                break;
            case "0014":
                PLAYER_C.PL_SKILLPOINT++;
                PLAYER_C.PL_SKILLSEED++;
                PLAYER_C.ACC_SAVE();
                usesuccess = true;
                break;
            case "0015":
                // Unity's int Range excludes the upper bound, so the gain is 5,000,000 to
                // 49,999,999. It is added to both the current gold and the all-time gold.
                long __yen = UnityEngine.Random.Range(5000000, 50000000);
                PLAYER_C.PL_GOLD += __yen;
                PLAYER_C.PL_GOLD_ALL += __yen;
                GSD.COGL_SCRIPT.InstantText(__yen.ToString() + "Gを獲得しました。");
                usesuccess = true;
                break;
            case "0016":
                // Unlike AUTOHEAL, these branches add to PL_EXPUP_S, so repeated uses stack: two
                // uses of 0016 add 21600.
                PLAYER_C.PL_EXPUP_S += 10800;
                usesuccess = true;
                break;
            case "0017":
                PLAYER_C.PL_EXPUP_S += 86400;
                usesuccess = true;
                break;
            case "0018":
                PLAYER_C.PL_EXPUP_S += 300;
                usesuccess = true;
                break;
            case "0020":
                // Draw items call GATYA only when every ITEM_INV_CHECK in their condition returns
                // true. Otherwise usesuccess stays false and the item is kept. GATYA sets
                // usesuccess to true itself.
                if (GSD.ITEM_INV_CHECK(1, 0, 0)) {
                    GATYA(0);
                }
                break;
            case "0021":
                // 0021, 0024, 0029, 7016, 7018 and 7019 need the checks for 1,1 through 1,5 to
                // pass; 0029, 7016, 7018 and 7019 also need the check for 1,0.
                if (GSD.ITEM_INV_CHECK(1, 1, 0) && GSD.ITEM_INV_CHECK(1, 2, 0) && GSD.ITEM_INV_CHECK(1, 3, 0) && GSD.ITEM_INV_CHECK(1, 4, 0) && GSD.ITEM_INV_CHECK(1, 5, 0)) {
                    GATYA(1);
                }
                break;
            case "0022":
                // 0022 and 0030 have no check, because their draws add materials to PLAYER_C
                // totals rather than inventory entries.
                GATYA(2);
                break;
            case "0023":
                if (GSD.ITEM_INV_CHECK(1, 0, 0)) {
                    GATYA(3);
                }
                break;
            case "0024":
                if (GSD.ITEM_INV_CHECK(1, 1, 0) && GSD.ITEM_INV_CHECK(1, 2, 0) && GSD.ITEM_INV_CHECK(1, 3, 0) && GSD.ITEM_INV_CHECK(1, 4, 0) && GSD.ITEM_INV_CHECK(1, 5, 0)) {
                    GATYA(4);
                }
                break;
            case "0025":
                if (GSD.ITEM_INV_CHECK(2, 0, 0)) {
                    GATYA(5);
                } else {
                    // Only the draws for 0025, 0028 and 0036 explain a failed check. The message
                    // appears after DelayMessage's half-second wait.
                    StartCoroutine(DelayMessage("その他のインベントリに空きがありません。"));
                }
                break;
            case "0026":
                // 0026 and 0027 also require ITEM_INV_CHECK(0, 0, 0) on top of the checks their
                // sibling draws use.
                if (GSD.ITEM_INV_CHECK(0, 0, 0) && GSD.ITEM_INV_CHECK(1, 0, 0)) {
                    GATYA(6);
                }
                break;
            case "0027":
                if (GSD.ITEM_INV_CHECK(0, 0, 0) && GSD.ITEM_INV_CHECK(1, 1, 0) && GSD.ITEM_INV_CHECK(1, 2, 0) && GSD.ITEM_INV_CHECK(1, 3, 0) && GSD.ITEM_INV_CHECK(1, 4, 0) && GSD.ITEM_INV_CHECK(1, 5, 0)) {
                    GATYA(7);
                }
                break;
            case "0028":
                if (GSD.ITEM_INV_CHECK(0, 0, 0) && GSD.ITEM_INV_CHECK(2, 0, 0)) {
                    GATYA(8);
                } else {
                    StartCoroutine(DelayMessage("その他のインベントリに空きがありません。"));
                }
                break;
            case "0029":
                if (GSD.ITEM_INV_CHECK(1, 0, 0) && GSD.ITEM_INV_CHECK(1, 1, 0) && GSD.ITEM_INV_CHECK(1, 2, 0) && GSD.ITEM_INV_CHECK(1, 3, 0) && GSD.ITEM_INV_CHECK(1, 4, 0) && GSD.ITEM_INV_CHECK(1, 5, 0)) {
                    GATYA(10);
                }
                break;
            case "0030":
                GATYA(11);
                break;
            case "0036":
                if (GSD.ITEM_INV_CHECK(2, 0, 0)) {
                    GATYA(9);
                } else {
                    StartCoroutine(DelayMessage("その他のインベントリに空きがありません。"));
                }
                break;
            case "0037":
                if (GSD.ITEM_INV_CHECK(1, 3, 0)) {
                    usesuccess = true;
                    // Ids 0037 to 0042 each add one fixed item with zero values and the lock
                    // argument set, after a single check. These are the ids that GATYA case 8 can
                    // hand out.
                    GSD.ITEM_EQ_INV_ADD("0249", 0, 0, 0, 0, 0, 0, 0, 0, false, true, 0, 0, 0);
                    GSD.COGL_SCRIPT.IWindowShow("[雷]を入手しました。", true);
                }
                break;
            case "0038":
                if (GSD.ITEM_INV_CHECK(1, 0, 0)) {
                    usesuccess = true;
                    GSD.ITEM_EQ_INV_ADD("0100", 0, 0, 0, 0, 0, 0, 0, 0, false, true, 0, 0, 0);
                    GSD.COGL_SCRIPT.IWindowShow("[雨]を入手しました。", true);
                }
                break;
            case "0039":
                if (GSD.ITEM_INV_CHECK(1, 5, 0)) {
                    usesuccess = true;
                    GSD.ITEM_EQ_INV_ADD("0350", 0, 0, 0, 0, 0, 0, 0, 0, false, true, 0, 0, 0);
                    GSD.COGL_SCRIPT.IWindowShow("[虹]を入手しました。", true);
                }
                break;
            case "0040":
                if (GSD.ITEM_INV_CHECK(1, 2, 0)) {
                    usesuccess = true;
                    GSD.ITEM_EQ_INV_ADD("0199", 0, 0, 0, 0, 0, 0, 0, 0, false, true, 0, 0, 0);
                    GSD.COGL_SCRIPT.IWindowShow("[雪]を入手しました。", true);
                }
                break;
            case "0041":
                if (GSD.ITEM_INV_CHECK(1, 4, 0)) {
                    usesuccess = true;
                    GSD.ITEM_EQ_INV_ADD("0299", 0, 0, 0, 0, 0, 0, 0, 0, false, true, 0, 0, 0);
                    GSD.COGL_SCRIPT.IWindowShow("[霧]を入手しました。", true);
                }
                break;
            case "0042":
                if (GSD.ITEM_INV_CHECK(1, 1, 0)) {
                    usesuccess = true;
                    GSD.ITEM_EQ_INV_ADD("0149", 0, 0, 0, 0, 0, 0, 0, 0, false, true, 0, 0, 0);
                    GSD.COGL_SCRIPT.IWindowShow("[風]を入手しました。", true);
                }
                break;
            case "7000":
                // 7000 to 7005 use KAIHUKU mode 3, where the value is a percentage of maximum HP
                // rather than a flat amount.
                KAIHUKU(3, 5);
                break;
            case "7001":
                KAIHUKU(3, 8);
                break;
            case "7002":
                KAIHUKU(3, 10);
                break;
            case "7003":
                KAIHUKU(3, 12);
                break;
            case "7004":
                KAIHUKU(3, 15);
                break;
            case "7005":
                KAIHUKU(3, 50);
                break;
            case "7006":
                usesuccess = true;
                // 7006 to 7013 and 7021 set one slot of GSD.POSION_TIME or GSD.HEAL_TIME to 60.
                // This replaces any time left rather than adding to it.
                GSD.POSION_TIME[0] = 60;
                GSD.renseiaudio.Play();
                break;
            case "7007":
                usesuccess = true;
                GSD.POSION_TIME[1] = 60;
                GSD.renseiaudio.Play();
                break;
            case "7008":
                usesuccess = true;
                GSD.POSION_TIME[2] = 60;
                GSD.renseiaudio.Play();
                break;
            case "7009":
                usesuccess = true;
                GSD.POSION_TIME[3] = 60;
                GSD.renseiaudio.Play();
                break;
            case "7010":
                usesuccess = true;
                GSD.POSION_TIME[4] = 60;
                GSD.renseiaudio.Play();
                break;
            case "7011":
                usesuccess = true;
                GSD.HEAL_TIME[2] = 60;
                GSD.renseiaudio.Play();
                break;
            case "7012":
                usesuccess = true;
                GSD.HEAL_TIME[3] = 60;
                GSD.renseiaudio.Play();
                break;
            case "7013":
                usesuccess = true;
                GSD.HEAL_TIME[4] = 60;
                GSD.renseiaudio.Play();
                break;
            case "7021":
                usesuccess = true;
                GSD.HEAL_TIME[5] = 60;
                GSD.renseiaudio.Play();
                break;
            case "7014":
                usesuccess = true;
                // Grants the experience for the level after the current one, read from
                // GSD.EXP_TABLE at PL_LV + 1, so the table needs an entry beyond the current
                // level. Levels below 4000 get the full amount.
                decimal __k = GSD.EXP_TABLE[(int)PLAYER_C.PL_LV + 1];
                // The level bands do not overlap, so at most one division applies. For example, at
                // level 4300 the amount is divided by 5, and from 5501 upward it is always divided
                // by 50.
                if (PLAYER_C.PL_LV >= 4000 && PLAYER_C.PL_LV <= 4200) {
                    __k /= 3;
                }
                if (PLAYER_C.PL_LV >= 4201 && PLAYER_C.PL_LV <= 4400) {
                    __k /= 5;
                }
                if (PLAYER_C.PL_LV >= 4401 && PLAYER_C.PL_LV <= 4500) {
                    __k /= 8;
                }
                if (PLAYER_C.PL_LV >= 4501 && PLAYER_C.PL_LV <= 4800) {
                    __k /= 13;
                }
                if (PLAYER_C.PL_LV >= 4801 && PLAYER_C.PL_LV <= 5100) {
                    __k /= 25;
                }
                if (PLAYER_C.PL_LV >= 5101 && PLAYER_C.PL_LV <= 5500) {
                    __k /= 33;
                }
                if (PLAYER_C.PL_LV >= 5501) {
                    __k /= 50;
                }
                // The value passes through GSD.DConv before it is added, and the message shows
                // that converted amount.
                __k = GSD.DConv(__k);
                PLAYER_C.PL_EXP += __k;
                PLAYER_C.PL_EXP_ALL += __k;
                GSD.COGL_SCRIPT.InstantText("経験値を" + __k.ToString() + "獲得しました。");
                GSD.renseiaudio.Play();
                break;
            case "7015":
                // When the pet count has reached GSD.PETCLIMIT, only a message is shown. Both
                // branches leave usesuccess false, so USEITEM does not consume this item.
                if (GSD.PET_INV_GL.Count >= GSD.PETCLIMIT) {
                    usesuccess = false;
                    GSD.COGL_SCRIPT.IWindowShow("ペットが" + GSD.PETCLIMIT.ToString() + "匹以上いる状態では使用できません。", true);
                    break;
                } else {
                    usesuccess = false;
                    // Creates the COMPENSEWND prefab at the screen centre under the main canvas,
                    // resets its scale, and plays a short punch-scale animation on it.
                    GameObject g_GAMEN = Instantiate(
                                        Resources.Load("COMPENSEWND") as GameObject,
                                        new Vector2(Screen.width / 2, Screen.height / 2),
                                        Quaternion.identity) as GameObject;
                    if (g_GAMEN != null) {
                        g_GAMEN.name = "COMPENSEWND";
                        g_GAMEN.transform.SetParent(GSD.CANVAS_GL.transform);
                        g_GAMEN.transform.localScale = new Vector2(1f, 1f);
                        iTween.PunchScale(g_GAMEN, iTween.Hash("x", 0.22f, "y", 0.22f, "delay", 0.1f, "time", 0.3f));
                    }
                    // Both option values are set to the DROP_V_MAX of options GSD.PB_OP1 and
                    // GSD.PB_OP2. They are stored in GSD.PB_OP1V and PB_OP2V and written into the
                    // texts PB_TEXT01 and PB_TEXT02, which are looked up by name after the window
                    // is created.
                    int __v = (int)GSD.OP_LIMIT_LIST_GL[GSD.PB_OP1].DROP_V_MAX;
                    int __v2 = (int)GSD.OP_LIMIT_LIST_GL[GSD.PB_OP2].DROP_V_MAX;
                    GSD.PB_OP1V = __v;
                    GSD.PB_OP2V = __v2;
                    GameObject.Find("PB_TEXT01").GetComponent<Text>().text = GSD.RET_OPSTR(GSD.PB_OP1, __v);
                    GameObject.Find("PB_TEXT02").GetComponent<Text>().text = GSD.RET_OPSTR(GSD.PB_OP2, __v2);
                    GSD.SelectAudio.Play();
                    break;
                }
            case "7016":
                usesuccess = false;
                // Opens the window only when all six checks pass. usesuccess stays false either
                // way.
                if (GSD.ITEM_INV_CHECK(1, 0, 0) && GSD.ITEM_INV_CHECK(1, 1, 0) && GSD.ITEM_INV_CHECK(1, 2, 0) && GSD.ITEM_INV_CHECK(1, 3, 0) && GSD.ITEM_INV_CHECK(1, 4, 0) && GSD.ITEM_INV_CHECK(1, 5, 0)) {
                    GSD.COGL_SCRIPT.EQSWNDOPEN();
                }
                break;
            case "7017":
                usesuccess = false;
                // Only shows a fixed message, and the item stays in the inventory.
                GSD.COGL_SCRIPT.IWindowShow("より高位の権限が必要\n要求された権限：Upper Promoter, Passy\nあなたの権限：User", true);
                break;
            case "7018":
                if (GSD.ITEM_INV_CHECK(1, 0, 0) && GSD.ITEM_INV_CHECK(1, 1, 0) && GSD.ITEM_INV_CHECK(1, 2, 0) && GSD.ITEM_INV_CHECK(1, 3, 0) && GSD.ITEM_INV_CHECK(1, 4, 0) && GSD.ITEM_INV_CHECK(1, 5, 0)) {
                    GATYA(12);
                }
                break;
            case "7019":
                if (GSD.ITEM_INV_CHECK(1, 0, 0) && GSD.ITEM_INV_CHECK(1, 1, 0) && GSD.ITEM_INV_CHECK(1, 2, 0) && GSD.ITEM_INV_CHECK(1, 3, 0) && GSD.ITEM_INV_CHECK(1, 4, 0) && GSD.ITEM_INV_CHECK(1, 5, 0)) {
                    GATYA(13);
                }
                break;
            case "7020":
                usesuccess = false;
                // Opens another window without consuming the item in USEITEM.
                GSD.COGL_SCRIPT.EQREWNDOPEN();
                break;
            default:
                break;
        }
        // Consumption happens once, after the switch. The use clip plays, one item is removed from
        // slot GSD.INVELEMENT_GL / GSD.INVNO_GL, and COUNTONLYSET(0) refreshes the shown count.
        if (usesuccess) {
            GSD.ITEMUSECLIP_GL.acPlay();
            GSD.ITEM_USE(GSD.INVELEMENT_GL, GSD.INVNO_GL);
            GameObject.Find("ContinueOBJ").GetComponent<SET_INVENTRY_SCRIPT>().COUNTONLYSET(0);
        }
    }

    /// <summary>
    /// Coroutine that waits half a second before showing mes as instant text. USEITEM starts it for
    /// the full-inventory messages.
    /// </summary>
    public IEnumerator DelayMessage(string mes) {
        yield return new WaitForSeconds(0.5f);
        GSD.COGL_SCRIPT.InstantText(mes);
    }

    //gatya
    public void GATYA(int no) {
        // Runs one draw of kind no. Every kind marks the use as successful, turns on the guard,
        // shows the result window and resets the shared roll fields first. That reset is what
        // makes unrolled slots store and print as 0.
        usesuccess = true;
        GSD.GuardON();
        GSD.GATYAWINDOW_GL.SetActive(true);
        rno = 0;
        ropno1 = 0;
        ropno2 = 0;
        ropno3 = 0;
        hosei1 = 0;
        hosei2 = 0;
        hosei3 = 0;
        strong = 0;
        counter = 0;
        rank = 0;

        itemid = string.Empty;
        // The special marker starts hidden, and only special results show it again.
        g_tokusyou.localScale = new Vector2(0f, 0f);
        switch (no) {
            case 0:
                // Picks uniformly from GSD.R1_G1. If the pick is 0090, 0091 or 0092, one redraw is
                // made, which lowers their chance; the redraw may still return one of them.
                rno = UnityEngine.Random.Range(0, GSD.R1_G1.Count);
                itemid = GSD.R1_G1[rno];
                if (itemid == "0090" || itemid == "0091" || itemid == "0092") {
                    rno = UnityEngine.Random.Range(0, GSD.R1_G1.Count);
                    itemid = GSD.R1_G1[rno];
                }
                ic = GSD.ITEMDIC[itemid];
                ropno1 = GSD.COGL_SCRIPT.OPNO_RANDGET();
                // The option value is 1 to STRONG_LIMIT inclusive, because Range excludes its
                // upper bound of STRONG_LIMIT + 1. With a limit of 20 the result is 1 to 20.
                hosei1 = UnityEngine.Random.Range(1, (int)GSD.OP_LIMIT_LIST_GL[ropno1].STRONG_LIMIT + 1);
                // strong is 0 to 5 here, and 0 to 10 in case 1.
                strong = UnityEngine.Random.Range(0, 6);

                // Rank 1 needs two 1s in a row, so rank is 1 with chance 1/4 and 0 with chance
                // 3/4.
                rank = UnityEngine.Random.Range(0, 2);
                if (rank == 1) {
                    rank = UnityEngine.Random.Range(0, 2);
                }

                // The gear goes into the inventory before the window shows it. Only slot 1 is
                // rolled; the other two slots pass the zeros from the reset.
                GSD.ITEM_EQ_INV_ADD(itemid, strong, ropno1, hosei1, 0, 0, 0, 0, rank, false, false, 1, 0, 0);
                ResultShow(itemid, ic.ITEM_NAME, rank, ropno1, hosei1, ropno2, hosei2, ropno3, hosei3, strong, 0, 0);
                break;
            case 1:
                // Same as case 0, using list R1_G2 with its own redraw ids and strong from 0 to
                // 10.
                rno = UnityEngine.Random.Range(0, GSD.R1_G2.Count);
                itemid = GSD.R1_G2[rno];
                if (itemid == "0107" || itemid == "0108" || itemid == "0156") {
                    rno = UnityEngine.Random.Range(0, GSD.R1_G2.Count);
                    itemid = GSD.R1_G2[rno];
                }
                ic = GSD.ITEMDIC[itemid];
                ropno1 = GSD.COGL_SCRIPT.OPNO_RANDGET();
                hosei1 = UnityEngine.Random.Range(1, (int)GSD.OP_LIMIT_LIST_GL[ropno1].STRONG_LIMIT + 1);
                strong = UnityEngine.Random.Range(0, 11);

                rank = UnityEngine.Random.Range(0, 2);
                if (rank == 1) {
                    rank = UnityEngine.Random.Range(0, 2);
                }

                GSD.ITEM_EQ_INV_ADD(itemid, strong, ropno1, hosei1, 0, 0, 0, 0, rank, false, false, 1, 0, 0);
                ResultShow(itemid, ic.ITEM_NAME, rank, ropno1, hosei1, ropno2, hosei2, ropno3, hosei3, strong, 0, 0);
                break;
            case 2:
                // Material draw in which rno picks one of six kinds. A 5 triggers one redraw, so
                // kind 5 comes with chance 1/36 and each other kind with 7/36. A redraw also
                // rerolls the amount with 301 as the lower bound.
                rno = UnityEngine.Random.Range(0, 6);
                counter = UnityEngine.Random.Range(300, 601);
                if (rno == 5) {
                    rno = UnityEngine.Random.Range(0, 6);
                    counter = UnityEngine.Random.Range(301, 601);
                }
                switch (rno) {
                    case 0:
                        itemid = "草";
                        PLAYER_C.PL_GRASS += counter;
                        break;
                    case 1:
                        itemid = "木";
                        PLAYER_C.PL_WOOD += counter;
                        break;
                    case 2:
                        itemid = "布";
                        PLAYER_C.PL_CLOTH += counter;
                        break;
                    case 3:
                        itemid = "鉄";
                        PLAYER_C.PL_IRON += counter;
                        break;
                    case 4:
                        itemid = "石";
                        PLAYER_C.PL_STONE += counter;
                        break;
                    case 5:
                        itemid = "魂";
                        PLAYER_C.PL_SOUL += counter;
                        break;
                }
                // The amount is added both to the chosen kind and to PL_MATERIAL. ResultShowMat
                // then saves the player.
                PLAYER_C.PL_MATERIAL += counter;
                ResultShowMat(GSD.MAT_IMGLIST[rno], itemid, counter);
                break;
            case 3:
                // Two-stage redraw. Any of the nine listed ids causes a redraw, and if that redraw
                // lands on one of the last four listed ids a third draw is made.
                rno = UnityEngine.Random.Range(0, GSD.R2_G1.Count);
                itemid = GSD.R2_G1[rno];
                if (itemid == "0064" || itemid == "0066" || itemid == "0070" || itemid == "0071" || itemid == "0072" || itemid == "0073" || itemid == "0093" || itemid == "0096" || itemid == "0097") {
                    rno = UnityEngine.Random.Range(0, GSD.R2_G1.Count);
                    itemid = GSD.R2_G1[rno];
                    if (itemid == "0073" || itemid == "0093" || itemid == "0096" || itemid == "0097") {
                        rno = UnityEngine.Random.Range(0, GSD.R2_G1.Count);
                        itemid = GSD.R2_G1[rno];
                    }
                }
                ic = GSD.ITEMDIC[itemid];
                ropno1 = GSD.COGL_SCRIPT.OPNO_RANDGET();
                hosei1 = UnityEngine.Random.Range(1, (int)GSD.OP_LIMIT_LIST_GL[ropno1].STRONG_LIMIT + 1);
                // A second option is added with chance 1/3, because only a 2 out of 0 to 2 adds
                // it.
                int __rna = UnityEngine.Random.Range(0, 3);
                if (__rna == 2) {
                    ropno2 = GSD.COGL_SCRIPT.OPNO_RANDGET();
                    hosei2 = UnityEngine.Random.Range(1, (int)GSD.OP_LIMIT_LIST_GL[ropno2].STRONG_LIMIT + 1);
                } else {
                    ropno2 = 0;
                    hosei2 = 0;
                }
                // strong ranges from 5 to 14 in cases 3 and 4.
                strong = UnityEngine.Random.Range(5, 15);

                // Rank is 1 or 2. A 2 must come up three times in a row, so rank 2 has chance 1/8
                // and rank 1 has 7/8.
                rank = UnityEngine.Random.Range(1, 3);
                if (rank == 2) {
                    rank = UnityEngine.Random.Range(1, 3);
                    if (rank == 2) {
                        rank = UnityEngine.Random.Range(1, 3);
                    }
                }

                // The argument before recnt is 2 here, 1 in cases 0, 1 and 10, and 8 in cases 6,
                // 7, 12 and 13.
                GSD.ITEM_EQ_INV_ADD(itemid, strong, ropno1, hosei1, ropno2, hosei2, 0, 0, rank, false, false, 2, 0, 0);
                ResultShow(itemid, ic.ITEM_NAME, rank, ropno1, hosei1, ropno2, hosei2, ropno3, hosei3, strong, 0, 0);
                break;
            case 4:
                // Case 4 mirrors case 3, using R2_G2 with its own two redraw lists.
                rno = UnityEngine.Random.Range(0, GSD.R2_G2.Count);
                itemid = GSD.R2_G2[rno];
                if (itemid == "0130" || itemid == "0131" || itemid == "0140" || itemid == "0170" || itemid == "0172" || itemid == "0173" || itemid == "0221" || itemid == "0270" || itemid == "0312") {
                    rno = UnityEngine.Random.Range(0, GSD.R2_G2.Count);
                    itemid = GSD.R2_G2[rno];
                    if (itemid == "0140" || itemid == "0173" || itemid == "0312") {
                        rno = UnityEngine.Random.Range(0, GSD.R2_G2.Count);
                        itemid = GSD.R2_G2[rno];
                    }
                }
                ic = GSD.ITEMDIC[itemid];
                ropno1 = GSD.COGL_SCRIPT.OPNO_RANDGET();
                hosei1 = UnityEngine.Random.Range(1, (int)GSD.OP_LIMIT_LIST_GL[ropno1].STRONG_LIMIT + 1);
                int __rnb = UnityEngine.Random.Range(0, 3);
                if (__rnb == 2) {
                    ropno2 = GSD.COGL_SCRIPT.OPNO_RANDGET();
                    hosei2 = UnityEngine.Random.Range(1, (int)GSD.OP_LIMIT_LIST_GL[ropno2].STRONG_LIMIT + 1);
                } else {
                    ropno2 = 0;
                    hosei2 = 0;
                }
                strong = UnityEngine.Random.Range(5, 15);

                rank = UnityEngine.Random.Range(1, 3);
                if (rank == 2) {
                    rank = UnityEngine.Random.Range(1, 3);
                    if (rank == 2) {
                        rank = UnityEngine.Random.Range(1, 3);
                    }
                }

                GSD.ITEM_EQ_INV_ADD(itemid, strong, ropno1, hosei1, ropno2, hosei2, 0, 0, rank, false, false, 2, 0, 0);
                ResultShow(itemid, ic.ITEM_NAME, rank, ropno1, hosei1, ropno2, hosei2, ropno3, hosei3, strong, 0, 0);
                break;
            case 5:
                // Stone draw from R2_G3 with two redraw stages. Five ids trigger the second draw,
                // and only 1007 triggers the third.
                rno = UnityEngine.Random.Range(0, GSD.R2_G3.Count);
                itemid = GSD.R2_G3[rno];
                if (itemid == "1006" || itemid == "1007" || itemid == "1010" || itemid == "1011" || itemid == "1013") {
                    rno = UnityEngine.Random.Range(0, GSD.R2_G3.Count);
                    itemid = GSD.R2_G3[rno];
                    if (itemid == "1007") {
                        rno = UnityEngine.Random.Range(0, GSD.R2_G3.Count);
                        itemid = GSD.R2_G3[rno];
                    }
                }

                ic = GSD.ITEMDIC[itemid];
                // Each id sets its own count. An id with no case keeps the 0 from the reset at the
                // top, and that 0 is what ITEM_INV_ADD receives.
                switch (itemid) {
                    case "1004":
                        counter = UnityEngine.Random.Range(11, 36);
                        break;
                    case "1005":
                        counter = UnityEngine.Random.Range(1, 5);
                        break;
                    case "1006":
                        counter = 2;
                        break;
                    case "1007":
                        counter = 1;
                        break;
                    case "1008":
                        counter = UnityEngine.Random.Range(1, 6);
                        break;
                    case "1010":
                        counter = 2;
                        break;
                    case "1011":
                        counter = 2;
                        break;
                    case "1013":
                        counter = 2;
                        break;
                }

                ic = GSD.ITEMDIC[itemid];
                GSD.ITEM_INV_ADD(itemid, counter);
                ResultShowStone(itemid, ic.ITEM_NAME, counter);
                break;
            case 6:
                // Every case 6 draw first raises PLAYER_C.PLRAND by one and saves it, before
                // anything else is rolled, so the counter advances even on the 7016 path.
                locksflg = false;
                PLAYER_C.PLRAND++;
                PLAYER_C.PL_SML_SAVE();
                // With chance 1/55 the draw yields one item 7016 instead of gear. PLRAND is not
                // reset on this path, and the consumable list is rebuilt so the new item appears.
                int __rn6950 = UnityEngine.Random.Range(0, 55);
                if (__rn6950 == 43) {
                    itemid = "7016";
                    ic = GSD.ITEMDIC[itemid];
                    GSD.ITEM_INV_ADD(itemid, 1);
                    // toku 1 makes ResultShowStone show the special marker for this result.
                    ResultShowStone(itemid, ic.ITEM_NAME, 1, 1);
                    GSD.COGL.GetComponent<SET_INVENTRY_SCRIPT>().SETCONSUMEINV();
                    break;
                } else {
                    rno = UnityEngine.Random.Range(0, GSD.R3_G1.Count);
                    itemid = GSD.R3_G1[rno];
                    ic = GSD.ITEMDIC[itemid];
                    ropno1 = GSD.COGL_SCRIPT.OPNO_RANDGET();
                    ropno2 = GSD.COGL_SCRIPT.OPNO_RANDGET();
                    ropno3 = GSD.COGL_SCRIPT.OPNO_RANDGET();
                    hosei1 = UnityEngine.Random.Range(1, (int)GSD.OP_LIMIT_LIST_GL[ropno1].STRONG_LIMIT + 1);
                    hosei2 = UnityEngine.Random.Range(1, (int)GSD.OP_LIMIT_LIST_GL[ropno2].STRONG_LIMIT + 1);
                    hosei3 = UnityEngine.Random.Range(1, (int)GSD.OP_LIMIT_LIST_GL[ropno3].STRONG_LIMIT + 1);
                    // Option values are doubled except for options 11 and 43 to 47. For example, a
                    // roll of 30 on option 5 stores 60, while a roll of 3 on option 44 stays 3.
                    if (ropno1 != 11 && ropno1 != 43 && ropno1 != 44 && ropno1 != 45 && ropno1 != 46 && ropno1 != 47) {
                        hosei1 *= 2;
                    }
                    if (ropno2 != 11 && ropno2 != 43 && ropno2 != 44 && ropno2 != 45 && ropno2 != 46 && ropno2 != 47) {
                        hosei2 *= 2;
                    }
                    if (ropno3 != 11 && ropno3 != 43 && ropno3 != 44 && ropno3 != 45 && ropno3 != 46 && ropno3 != 47) {
                        hosei3 *= 2;
                    }
                    // strong ranges from 35 to 60 for normal results in cases 6 and 7.
                    strong = UnityEngine.Random.Range(35, 61);

                    // max starts at 95 and drops as PLRAND reaches 5, 10, 20, 30, 40 and 50. Later
                    // checks overwrite earlier ones, so at PLRAND 25 max is 46.
                    max = 95;
                    if (PLAYER_C.PLRAND >= 5) {
                        max = 76;
                    }
                    if (PLAYER_C.PLRAND >= 10) {
                        max = 63;
                    }
                    if (PLAYER_C.PLRAND >= 20) {
                        max = 46;
                    }
                    if (PLAYER_C.PLRAND >= 30) {
                        max = 33;
                    }
                    if (PLAYER_C.PLRAND >= 40) {
                        max = 20;
                    }
                    if (PLAYER_C.PLRAND >= 50) {
                        max = 14;
                    }


                    // Rank is 2, or 3 with chance 1/4. recnt is 0 to 5 with chance 1/4 and 0
                    // otherwise, and eqawake is 0.
                    rank = 2;
                    if (UnityEngine.Random.Range(0, 4) == 1) {
                        rank = 3;
                    }
                    if (UnityEngine.Random.Range(0, 4) == 1) {
                        recnt = UnityEngine.Random.Range(0, 6);
                    } else {
                        recnt = 0;
                    }
                    eqawake = 0;



                    // First special check: a 3 out of 0 to max-1 wins, so the chance is 1/max, for
                    // example 1/95 on the first draw after a reset. A win sets rank 3, resets
                    // PLRAND and saves it, then replaces all rolled values with one of two fixed
                    // items, each with chance 1/2.
                    randbuff = UnityEngine.Random.Range(0, max);
                    if (randbuff == 3) {
                        rank = 3;
                        PLAYER_C.PLRAND = 0;
                        PLAYER_C.PL_SML_SAVE();
                        if (UnityEngine.Random.Range(0, 2) == 1) {
                            itemid = "3015";
                            ic = GSD.ITEMDIC["3015"];
                            strong = 200;
                            ropno1 = 43;
                            hosei1 = 5;
                            ropno2 = 35;
                            hosei2 = 3;
                            ropno3 = 24;
                            hosei3 = 900;
                            recnt = 10;
                            eqawake = 2;
                            locksflg = true;
                        } else {
                            itemid = "0095";
                            ic = GSD.ITEMDIC["0095"];
                            strong = 200;
                            ropno1 = 13;
                            hosei1 = 250;
                            ropno2 = 31;
                            hosei2 = 10;
                            ropno3 = 32;
                            hosei3 = 10;
                            eqawake = 2;
                            recnt = 10;
                            locksflg = true;
                        }
                        g_tokusyou.localScale = new Vector2(1f, 1f);
                    } else {
                        // Second special check over 0 to max+14: a 5 or a 10 wins, so the chance
                        // is 2/(max+15), for example 2/110 when max is 95. A win resets PLRAND and
                        // replaces everything with one of six fixed results, each with chance 1/6.
                        g_tokusyou.localScale = new Vector2(0f, 0f);
                        randbuff = UnityEngine.Random.Range(0, max + 15);
                        if (randbuff == 5 || randbuff == 10) {
                            rank = 3;
                            PLAYER_C.PLRAND = 0;
                            PLAYER_C.PL_SML_SAVE();
                            int __rakuti = UnityEngine.Random.Range(0, 6);
                            switch (__rakuti) {
                                case 0:
                                    itemid = "3039";
                                    ic = GSD.ITEMDIC["3039"];
                                    strong = 200;
                                    ropno1 = 23;
                                    hosei1 = 800;
                                    ropno2 = 11;
                                    hosei2 = 3;
                                    ropno3 = 43;
                                    hosei3 = 6;
                                    eqawake = 2;
                                    recnt = 10;
                                    break;
                                case 1:
                                    itemid = "3024";
                                    ic = GSD.ITEMDIC["3024"];
                                    strong = 200;
                                    ropno1 = 44;
                                    hosei1 = 5;
                                    ropno2 = 39;
                                    hosei2 = 20;
                                    ropno3 = 3;
                                    hosei3 = 2500;
                                    eqawake = 2;
                                    recnt = 10;
                                    break;
                                case 2:
                                    itemid = "0097";
                                    ic = GSD.ITEMDIC["0097"];
                                    strong = 200;
                                    ropno1 = 12;
                                    hosei1 = 250;
                                    ropno2 = 15;
                                    hosei2 = 10;
                                    ropno3 = 46;
                                    hosei3 = 6;
                                    recnt = 10;
                                    eqawake = 2;
                                    break;
                                case 3:
                                    itemid = "3061";
                                    ic = GSD.ITEMDIC["3061"];
                                    strong = 200;
                                    ropno1 = 9;
                                    hosei1 = 700;
                                    ropno2 = 20;
                                    hosei2 = 700;
                                    ropno3 = 29;
                                    hosei3 = 700;
                                    recnt = 10;
                                    eqawake = 2;
                                    break;
                                case 4:
                                    itemid = "0080";
                                    ic = GSD.ITEMDIC["0080"];
                                    strong = 200;
                                    ropno1 = 43;
                                    hosei1 = 5;
                                    ropno2 = 43;
                                    hosei2 = 5;
                                    ropno3 = 43;
                                    hosei3 = 5;
                                    recnt = 10;
                                    eqawake = 2;
                                    break;
                                case 5:
                                    itemid = "0085";
                                    ic = GSD.ITEMDIC["0085"];
                                    strong = 200;
                                    ropno1 = 47;
                                    hosei1 = 5;
                                    ropno2 = 47;
                                    hosei2 = 5;
                                    ropno3 = 47;
                                    hosei3 = 5;
                                    recnt = 10;
                                    eqawake = 2;
                                    break;
                            }
                            // Only special results are locked and show the marker. A normal draw
                            // leaves locksflg false, as set at the start of the case.
                            locksflg = true;
                            g_tokusyou.localScale = new Vector2(1f, 1f);
                        } else {
                            g_tokusyou.localScale = new Vector2(0f, 0f);
                        }
                    }
                    // Whether rolled or fixed, the same values go to the inventory and then to the
                    // window, so the window shows exactly what was stored.
                    GSD.ITEM_EQ_INV_ADD(itemid, strong, ropno1, hosei1, ropno2, hosei2, ropno3, hosei3, rank, false, locksflg, 8, recnt, eqawake);
                    ResultShow(itemid, ic.ITEM_NAME, rank, ropno1, hosei1, ropno2, hosei2, ropno3, hosei3, strong, recnt, eqawake);
                }
                break;
            case 7:
                locksflg = false;
                // Case 7 follows case 6 with list R3_G2, a 1/72 chance of item 7016, one redraw
                // for ten listed ids, and its own max steps: 91, then 64, 45, 27, 16 and 13 at
                // PLRAND 10, 20, 30, 40 and 50.
                PLAYER_C.PLRAND++;
                PLAYER_C.PL_SML_SAVE();
                int __rn7051 = UnityEngine.Random.Range(0, 72);
                if (__rn7051 == 50) {
                    itemid = "7016";
                    ic = GSD.ITEMDIC[itemid];
                    GSD.ITEM_INV_ADD(itemid, 1);
                    ResultShowStone(itemid, ic.ITEM_NAME, 1, 1);
                    GSD.COGL.GetComponent<SET_INVENTRY_SCRIPT>().SETCONSUMEINV();
                } else {
                    rno = UnityEngine.Random.Range(0, GSD.R3_G2.Count);
                    itemid = GSD.R3_G2[rno];
                    if (itemid == "0140" || itemid == "0141" || itemid == "0142" || itemid == "0143" || itemid == "0164" || itemid == "0165" || itemid == "0174" || itemid == "0175" || itemid == "0221" || itemid == "0312") {
                        rno = UnityEngine.Random.Range(0, GSD.R3_G2.Count);
                        itemid = GSD.R3_G2[rno];
                    }
                    ic = GSD.ITEMDIC[itemid];
                    ropno1 = GSD.COGL_SCRIPT.OPNO_RANDGET();
                    ropno2 = GSD.COGL_SCRIPT.OPNO_RANDGET();
                    ropno3 = GSD.COGL_SCRIPT.OPNO_RANDGET();
                    hosei1 = UnityEngine.Random.Range(1, (int)GSD.OP_LIMIT_LIST_GL[ropno1].STRONG_LIMIT + 1);
                    hosei2 = UnityEngine.Random.Range(1, (int)GSD.OP_LIMIT_LIST_GL[ropno2].STRONG_LIMIT + 1);
                    hosei3 = UnityEngine.Random.Range(1, (int)GSD.OP_LIMIT_LIST_GL[ropno3].STRONG_LIMIT + 1);
                    if (ropno1 != 11 && ropno1 != 43 && ropno1 != 44 && ropno1 != 45 && ropno1 != 46 && ropno1 != 47) {
                        hosei1 *= 2;
                    }
                    if (ropno2 != 11 && ropno2 != 43 && ropno2 != 44 && ropno2 != 45 && ropno2 != 46 && ropno2 != 47) {
                        hosei2 *= 2;
                    }
                    if (ropno3 != 11 && ropno3 != 43 && ropno3 != 44 && ropno3 != 45 && ropno3 != 46 && ropno3 != 47) {
                        hosei3 *= 2;
                    }
                    strong = UnityEngine.Random.Range(35, 61);

                    max = 91;
                    if (PLAYER_C.PLRAND >= 10) {
                        max = 64;
                    }
                    if (PLAYER_C.PLRAND >= 20) {
                        max = 45;
                    }
                    if (PLAYER_C.PLRAND >= 30) {
                        max = 27;
                    }
                    if (PLAYER_C.PLRAND >= 40) {
                        max = 16;
                    }
                    if (PLAYER_C.PLRAND >= 50) {
                        max = 13;
                    }

                    rank = 2;
                    if (UnityEngine.Random.Range(0, 4) == 1) {
                        rank = 3;
                    }
                    if (UnityEngine.Random.Range(0, 4) == 1) {
                        recnt = UnityEngine.Random.Range(0, 6);
                    } else {
                        recnt = 0;
                    }
                    eqawake = 0;



                    // Here the first check wins on 8, with chance 1/max, and the second wins on 5
                    // or 11 over 0 to max+11, with chance 2/(max+12). At max 13 those chances are
                    // 1/13 and then 2/25.
                    randbuff = UnityEngine.Random.Range(0, max);
                    if (randbuff == 8) {
                        rank = 3;
                        PLAYER_C.PLRAND = 0;
                        PLAYER_C.PL_SML_SAVE();
                        locksflg = true;
                        if (UnityEngine.Random.Range(0, 2) == 1) {
                            itemid = "0104";
                            ic = GSD.ITEMDIC["0104"];
                            strong = 200;
                            ropno1 = 30;
                            hosei1 = 1;
                            ropno2 = 43;
                            hosei2 = 5;
                            ropno3 = 48;
                            hosei3 = 10;
                            eqawake = 2;
                            recnt = 10;
                        } else {
                            itemid = "0113";
                            ic = GSD.ITEMDIC["0113"];
                            strong = 200;
                            ropno1 = 47;
                            hosei1 = 5;
                            ropno2 = 40;
                            hosei2 = 20;
                            ropno3 = 9;
                            hosei3 = 700;
                            eqawake = 2;
                            recnt = 10;
                        }
                        g_tokusyou.localScale = new Vector2(1f, 1f);
                    } else {
                        g_tokusyou.localScale = new Vector2(0f, 0f);
                        randbuff = UnityEngine.Random.Range(0, max + 12);
                        if (randbuff == 5 || randbuff == 11) {
                            rank = 3;
                            PLAYER_C.PLRAND = 0;
                            PLAYER_C.PL_SML_SAVE();
                            int __rakuti = UnityEngine.Random.Range(0, 6);
                            locksflg = true;
                            switch (__rakuti) {
                                case 0:
                                    itemid = "0161";
                                    ic = GSD.ITEMDIC["0161"];
                                    strong = 200;
                                    ropno1 = 6;
                                    hosei1 = 1000;
                                    ropno2 = 35;
                                    hosei2 = 3;
                                    ropno3 = 43;
                                    hosei3 = 5;
                                    eqawake = 2;
                                    recnt = 10;
                                    break;
                                case 1:
                                    itemid = "0224";
                                    ic = GSD.ITEMDIC["0224"];
                                    strong = 200;
                                    ropno1 = 14;
                                    hosei1 = 12;
                                    ropno2 = 14;
                                    hosei2 = 12;
                                    ropno3 = 14;
                                    hosei3 = 12;
                                    eqawake = 2;
                                    recnt = 10;
                                    break;
                                case 2:
                                    itemid = "5003";
                                    ic = GSD.ITEMDIC["5003"];
                                    strong = 200;
                                    ropno1 = 47;
                                    hosei1 = 5;
                                    ropno2 = 47;
                                    hosei2 = 5;
                                    ropno3 = 47;
                                    hosei3 = 5;
                                    eqawake = 2;
                                    recnt = 10;
                                    break;
                                case 3:
                                    itemid = "0281";
                                    ic = GSD.ITEMDIC["0281"];
                                    strong = 200;
                                    ropno1 = 50;
                                    hosei1 = 800;
                                    ropno2 = 56;
                                    hosei2 = 25;
                                    ropno3 = 31;
                                    hosei3 = 12;
                                    eqawake = 2;
                                    recnt = 10;
                                    break;
                                case 4:
                                    itemid = "0311";
                                    ic = GSD.ITEMDIC["0311"];
                                    strong = 200;
                                    ropno1 = 33;
                                    hosei1 = 1;
                                    ropno2 = 17;
                                    hosei2 = 1200;
                                    ropno3 = 13;
                                    hosei3 = 330;
                                    eqawake = 2;
                                    recnt = 10;
                                    break;
                                case 5:
                                    itemid = "4525";
                                    ic = GSD.ITEMDIC["4525"];
                                    strong = 200;
                                    ropno1 = 45;
                                    hosei1 = 5;
                                    ropno2 = 58;
                                    hosei2 = 150;
                                    ropno3 = 7;
                                    hosei3 = 1200;
                                    eqawake = 2;
                                    recnt = 10;
                                    break;
                            }
                            g_tokusyou.localScale = new Vector2(1f, 1f);
                        } else {
                            g_tokusyou.localScale = new Vector2(0f, 0f);
                        }
                    }
                    GSD.ITEM_EQ_INV_ADD(itemid, strong, ropno1, hosei1, ropno2, hosei2, ropno3, hosei3, rank, false, locksflg, 8, recnt, eqawake);
                    ResultShow(itemid, ic.ITEM_NAME, rank, ropno1, hosei1, ropno2, hosei2, ropno3, hosei3, strong, recnt, eqawake);
                }
                break;
            case 8:
                // Stone draw from R3_G3 that two rare rolls can override. With chance 1/58 the
                // item becomes 1007. With chance 1/115 it becomes one of the six ids 0037 to 0042,
                // and because that roll comes second it takes precedence over 1007.
                int __rtokusyou = 0;
                rno = UnityEngine.Random.Range(0, GSD.R3_G3.Count);
                itemid = GSD.R3_G3[rno];
                int __mki = UnityEngine.Random.Range(0, 58);
                if (__mki == 23) {
                    itemid = "1007";
                    counter = 1;
                }
                // __kuji stays 10 unless the 1/115 roll hits, and the ticket step further down
                // tests for that value.
                int __kuji = 10;
                int __ki = UnityEngine.Random.Range(0, 115);
                if (__ki == 55) {
                    __kuji = UnityEngine.Random.Range(0, 6);
                    counter = 1;
                    __rtokusyou = 1;
                    switch (__kuji) {
                        case 0:
                            itemid = "0038";
                            break;
                        case 1:
                            itemid = "0042";
                            break;
                        case 2:
                            itemid = "0040";
                            break;
                        case 3:
                            itemid = "0037";
                            break;
                        case 4:
                            itemid = "0041";
                            break;
                        case 5:
                            itemid = "0039";
                            break;
                    }
                }
                ic = GSD.ITEMDIC[itemid];
                // 1007 counts as special whether it came from the list or from the 1/58 roll.
                if (itemid == "1007") {
                    __rtokusyou = 1;
                }
                // Count ranges per id, inclusive at the low end and exclusive at the high end. Ids
                // not listed, which include the six override ids, keep counter as set above: 1
                // after an override, otherwise 0.
                switch (itemid) {
                    case "1004":
                        counter = UnityEngine.Random.Range(70, 221);
                        break;
                    case "1005":
                        counter = UnityEngine.Random.Range(15, 28);
                        break;
                    case "1006":
                        counter = UnityEngine.Random.Range(3, 9);
                        break;
                    case "1007":
                        counter = 1;
                        break;
                    case "1008":
                        counter = UnityEngine.Random.Range(15, 34);
                        break;
                    case "1010":
                        counter = UnityEngine.Random.Range(2, 9);
                        break;
                    case "1011":
                        counter = UnityEngine.Random.Range(30, 48);
                        break;
                    case "1013":
                        counter = UnityEngine.Random.Range(2, 9);
                        break;
                    case "1033":
                        counter = UnityEngine.Random.Range(31, 88);
                        break;
                    case "1035":
                        counter = UnityEngine.Random.Range(31, 51);
                        break;
                    case "1036":
                        counter = UnityEngine.Random.Range(6, 16);
                        break;
                    case "1046":
                        counter = UnityEngine.Random.Range(1, 3);
                        break;
                }
                ic = GSD.ITEMDIC[itemid];
                GSD.ITEM_INV_ADD(itemid, counter);
                ResultShowStone(itemid, ic.ITEM_NAME, counter, __rtokusyou);
                // This runs only when a ticket was drawn. It comes after ITEM_INV_ADD and the
                // result window, so the ticket is already in the inventory. Wclick clears the
                // selection, so the box slot is selected again before the box is used up.
                if (__kuji != 10) {
                    GSD.CITEMBTN_GL.GetComponent<ITEMBTNClickScript>().Wclick();
                    GameObject.Find("CITEM" + (GSD.C_INDEX_CHECK("0028") + 1).ToString()).GetComponent<InvSetTextScript>().ShowDetailItem();
                }
                break;
            case 9:
                // Draws from R1_G4 and redraws up to twice when the pick is 1006 or 1007, so the
                // second redraw can still land on them.
                rno = UnityEngine.Random.Range(0, GSD.R1_G4.Count);
                itemid = GSD.R1_G4[rno];
                if (itemid == "1006" || itemid == "1007") {
                    rno = UnityEngine.Random.Range(0, GSD.R1_G4.Count);
                    itemid = GSD.R1_G4[rno];
                    if (itemid == "1006" || itemid == "1007") {
                        rno = UnityEngine.Random.Range(0, GSD.R1_G4.Count);
                        itemid = GSD.R1_G4[rno];
                    }
                }
                ic = GSD.ITEMDIC[itemid];

                // Only 1004 and 0018 get a random count, 8 to 16 and 6 to 12. The other listed ids
                // get 1, and unlisted ids keep 0.
                switch (itemid) {
                    case "1004":
                        counter = UnityEngine.Random.Range(8, 17);
                        break;
                    case "1005":
                        counter = 1;
                        break;
                    case "1006":
                        counter = 1;
                        break;
                    case "1007":
                        counter = 1;
                        break;
                    case "1008":
                        counter = 1;
                        break;
                    case "0018":
                        counter = UnityEngine.Random.Range(6, 13);
                        break;
                }
                ic = GSD.ITEMDIC[itemid];
                GSD.ITEM_INV_ADD(itemid, counter);
                ResultShowStone(itemid, ic.ITEM_NAME, counter);
                // When 0018 is drawn, the consumable list is rebuilt, and if a slot still holds
                // 0036 that slot's detail is shown again. C_INDEX_CHECK returns -1 when no slot
                // holds it.
                if (itemid == "0018") {
                    GSD.COGL.GetComponent<SET_INVENTRY_SCRIPT>().SETCONSUMEINV();
                    int __cindex = GSD.C_INDEX_CHECK("0036");
                    if (__cindex != -1) {
                        GameObject.Find("CITEM" + (__cindex + 1).ToString()).GetComponent<InvSetTextScript>().ShowDetailItem();
                    }
                }
                break;
            case 10:
                locksflg = false;
                // Picks an entry by position. A random index from GSD.PAS_SONOTA up to, but not
                // including, ITEMDIC.Count is found by counting through ITEMDIC.Values. If no
                // entry is reached, the id stays 0050.
                int __rpas = UnityEngine.Random.Range(GSD.PAS_SONOTA, GSD.ITEMDIC.Count);
                int __number2 = 0;
                string __rpasid = "0050";
                foreach (var scitem in GSD.ITEMDIC.Values) {
                    if (__rpas == __number2) {
                        __rpasid = scitem.ITEM_ID;
                        break;
                    }
                    __number2++;
                }
                // A listed id triggers one fresh positional draw. Ids in the next list are
                // replaced by 0051, whichever draw produced them.
                if (__rpasid == "0100" || __rpasid == "0149" || __rpasid == "0199" || __rpasid == "0249" || __rpasid == "0299" || __rpasid == "0350" || __rpasid == "3061" || __rpasid == "3525" || __rpasid == "4022" || __rpasid == "4021" || __rpasid == "5020" || __rpasid == "5519" || __rpasid == "5518" || __rpasid == "4534" || __rpasid == "3532" || __rpasid == "5024" || __rpasid == "4024") {
                    __number2 = 0;
                    __rpasid = "0050";
                    __rpas = UnityEngine.Random.Range(GSD.PAS_SONOTA, GSD.ITEMDIC.Count);
                    foreach (var scitem in GSD.ITEMDIC.Values) {
                        if (__rpas == __number2) {
                            __rpasid = scitem.ITEM_ID;
                            break;
                        }
                        __number2++;
                    }
                }
                if (__rpasid == "0320" || __rpasid == "4535" || __rpasid == "5021" || __rpasid == "0086" || __rpasid == "4536" || __rpasid == "3064" || __rpasid == "4025" || __rpasid == "5025" || __rpasid == "5522" || __rpasid == "4542") {
                    __rpasid = "0051";
                }
                ic = GSD.ITEMDIC[__rpasid];
                // Exactly one slot gets an option, chosen with equal chance. Its value is
                // STRONG_LIMIT to four times STRONG_LIMIT, for example 10 to 40 for a limit of 10.
                // The other two slots stay 0 from the reset.
                int __rnpas = UnityEngine.Random.Range(0, 3);
                switch (__rnpas) {
                    case 0:
                        ropno1 = GSD.COGL_SCRIPT.OPNO_RANDGET();
                        hosei1 = UnityEngine.Random.Range((int)GSD.OP_LIMIT_LIST_GL[ropno1].STRONG_LIMIT, (int)GSD.OP_LIMIT_LIST_GL[ropno1].STRONG_LIMIT * 4 + 1);
                        break;
                    case 1:
                        ropno2 = GSD.COGL_SCRIPT.OPNO_RANDGET();
                        hosei2 = UnityEngine.Random.Range((int)GSD.OP_LIMIT_LIST_GL[ropno2].STRONG_LIMIT, (int)GSD.OP_LIMIT_LIST_GL[ropno2].STRONG_LIMIT * 4 + 1);
                        break;
                    case 2:
                        ropno3 = GSD.COGL_SCRIPT.OPNO_RANDGET();
                        hosei3 = UnityEngine.Random.Range((int)GSD.OP_LIMIT_LIST_GL[ropno3].STRONG_LIMIT, (int)GSD.OP_LIMIT_LIST_GL[ropno3].STRONG_LIMIT * 4 + 1);
                        break;
                }
                // strong is always negative here, from -150 to -41, so ResultShow shows a minus
                // sign. Rank is 0.
                strong = UnityEngine.Random.Range(-150, -40);

                rank = 0;

                if (__rpasid == string.Empty) {
                    __rpasid = "0050";
                }
                GSD.ITEM_EQ_INV_ADD(__rpasid, strong, ropno1, hosei1, ropno2, hosei2, ropno3, hosei3, rank, false, locksflg, 1, 0, 0);
                ResultShow(__rpasid, ic.ITEM_NAME, rank, ropno1, hosei1, ropno2, hosei2, ropno3, hosei3, strong, 0, 0);
                break;
            case 11:
                // Case 11 is case 2 with amounts from 10000 to 34999 and no redraw for kind 5.
                rno = UnityEngine.Random.Range(0, 6);
                counter = UnityEngine.Random.Range(10000, 35000);
                switch (rno) {
                    case 0:
                        itemid = "草";
                        PLAYER_C.PL_GRASS += counter;
                        break;
                    case 1:
                        itemid = "木";
                        PLAYER_C.PL_WOOD += counter;
                        break;
                    case 2:
                        itemid = "布";
                        PLAYER_C.PL_CLOTH += counter;
                        break;
                    case 3:
                        itemid = "鉄";
                        PLAYER_C.PL_IRON += counter;
                        break;
                    case 4:
                        itemid = "石";
                        PLAYER_C.PL_STONE += counter;
                        break;
                    case 5:
                        itemid = "魂";
                        PLAYER_C.PL_SOUL += counter;
                        break;
                }
                PLAYER_C.PL_MATERIAL += counter;
                ResultShowMat(GSD.MAT_IMGLIST[rno], itemid, counter);
                break;
            case 12:
                locksflg = false;
                // Uses the same positional pick as case 10, without its redraw, and maps five ids
                // to 0051.
                int __rpas2 = UnityEngine.Random.Range(GSD.PAS_SONOTA, GSD.ITEMDIC.Count);
                int __number22 = 0;
                string __rpasid2 = "0050";
                foreach (var scitem in GSD.ITEMDIC.Values) {
                    if (__rpas2 == __number22) {
                        __rpasid2 = scitem.ITEM_ID;
                        break;
                    }
                    __number22++;
                }
                if (__rpasid2 == "0320" || __rpasid2 == "4535" || __rpasid2 == "5021" || __rpasid2 == "0086" || __rpasid2 == "4536") {
                    __rpasid2 = "0051";
                }
                ic = GSD.ITEMDIC[__rpasid2];
                // Two of the three slots get options: slots 1 and 2, 2 and 3, or 1 and 3, each
                // with chance 1/3. Values range from STRONG_LIMIT to four times STRONG_LIMIT.
                int __rnpas2 = UnityEngine.Random.Range(0, 3);
                switch (__rnpas2) {
                    case 0:
                        ropno1 = GSD.COGL_SCRIPT.OPNO_RANDGET();
                        hosei1 = UnityEngine.Random.Range((int)GSD.OP_LIMIT_LIST_GL[ropno1].STRONG_LIMIT, (int)GSD.OP_LIMIT_LIST_GL[ropno1].STRONG_LIMIT * 4 + 1);
                        ropno2 = GSD.COGL_SCRIPT.OPNO_RANDGET();
                        hosei2 = UnityEngine.Random.Range((int)GSD.OP_LIMIT_LIST_GL[ropno2].STRONG_LIMIT, (int)GSD.OP_LIMIT_LIST_GL[ropno2].STRONG_LIMIT * 4 + 1);
                        break;
                    case 1:
                        ropno2 = GSD.COGL_SCRIPT.OPNO_RANDGET();
                        hosei2 = UnityEngine.Random.Range((int)GSD.OP_LIMIT_LIST_GL[ropno2].STRONG_LIMIT, (int)GSD.OP_LIMIT_LIST_GL[ropno2].STRONG_LIMIT * 4 + 1);
                        ropno3 = GSD.COGL_SCRIPT.OPNO_RANDGET();
                        hosei3 = UnityEngine.Random.Range((int)GSD.OP_LIMIT_LIST_GL[ropno3].STRONG_LIMIT, (int)GSD.OP_LIMIT_LIST_GL[ropno3].STRONG_LIMIT * 4 + 1);
                        break;
                    case 2:
                        ropno1 = GSD.COGL_SCRIPT.OPNO_RANDGET();
                        hosei1 = UnityEngine.Random.Range((int)GSD.OP_LIMIT_LIST_GL[ropno1].STRONG_LIMIT, (int)GSD.OP_LIMIT_LIST_GL[ropno1].STRONG_LIMIT * 4 + 1);
                        ropno3 = GSD.COGL_SCRIPT.OPNO_RANDGET();
                        hosei3 = UnityEngine.Random.Range((int)GSD.OP_LIMIT_LIST_GL[ropno3].STRONG_LIMIT, (int)GSD.OP_LIMIT_LIST_GL[ropno3].STRONG_LIMIT * 4 + 1);
                        break;
                }
                // strong (-50 to 250), recnt (1 to 5) and rank (0 to 3) are rolled independently,
                // and the item is not locked. The eqawake field is not used here; 0 is passed.
                strong = UnityEngine.Random.Range(-50, 251);
                int __recnt = UnityEngine.Random.Range(1, 6);
                rank = UnityEngine.Random.Range(0, 4);

                if (__rpasid2 == string.Empty) {
                    __rpasid2 = "0050";
                }
                GSD.ITEM_EQ_INV_ADD(__rpasid2, strong, ropno1, hosei1, ropno2, hosei2, ropno3, hosei3, rank, false, locksflg, 8, __recnt,0);
                ResultShow(__rpasid2, ic.ITEM_NAME, rank, ropno1, hosei1, ropno2, hosei2, ropno3, hosei3, strong, __recnt, 0);
                break;
            case 13:
                locksflg = false;
                // Positional pick in which 0050 and five other ids are replaced by 0080, so 0050
                // is never the final id unless the empty-id guard sets it.
                int __rpas3 = UnityEngine.Random.Range(GSD.PAS_SONOTA, GSD.ITEMDIC.Count);
                int __number23 = 0;
                string __rpasid3 = "0050";
                foreach (var scitem in GSD.ITEMDIC.Values) {
                    if (__rpas3 == __number23) {
                        __rpasid3 = scitem.ITEM_ID;
                        break;
                    }
                    __number23++;
                }
                if (__rpasid3 == "0050" || __rpasid3 == "0320" || __rpasid3 == "4535" || __rpasid3 == "5021" || __rpasid3 == "0086" || __rpasid3 == "4536") {
                    __rpasid3 = "0080";
                }
                ic = GSD.ITEMDIC[__rpasid3];
                // All three slots are filled, each from STRONG_LIMIT to four times STRONG_LIMIT of
                // its option.
                ropno1 = GSD.COGL_SCRIPT.OPNO_RANDGET();
                hosei1 = UnityEngine.Random.Range((int)GSD.OP_LIMIT_LIST_GL[ropno1].STRONG_LIMIT, (int)GSD.OP_LIMIT_LIST_GL[ropno1].STRONG_LIMIT * 4 + 1);

                ropno2 = GSD.COGL_SCRIPT.OPNO_RANDGET();
                hosei2 = UnityEngine.Random.Range((int)GSD.OP_LIMIT_LIST_GL[ropno2].STRONG_LIMIT, (int)GSD.OP_LIMIT_LIST_GL[ropno2].STRONG_LIMIT * 4 + 1);

                ropno3 = GSD.COGL_SCRIPT.OPNO_RANDGET();
                hosei3 = UnityEngine.Random.Range((int)GSD.OP_LIMIT_LIST_GL[ropno3].STRONG_LIMIT, (int)GSD.OP_LIMIT_LIST_GL[ropno3].STRONG_LIMIT * 4 + 1);

                // strong is 120 to 255, recnt is 5 to 24, rank is always 3, and eqawake is 1 with
                // chance 1/3. The lock argument is passed as true.
                strong = UnityEngine.Random.Range(120, 256);
                int __recnt2 = UnityEngine.Random.Range(5, 25);
                rank = 3;
                if (UnityEngine.Random.Range(0, 3) == 1) {
                    eqawake = 1;
                } else {
                    eqawake = 0;
                }


                if (__rpasid3 == string.Empty) {
                    __rpasid3 = "0050";
                }
                GSD.ITEM_EQ_INV_ADD(__rpasid3, strong, ropno1, hosei1, ropno2, hosei2, ropno3, hosei3, rank, false, true, 8, __recnt2,eqawake);
                ResultShow(__rpasid3, ic.ITEM_NAME, rank, ropno1, hosei1, ropno2, hosei2, ropno3, hosei3, strong, __recnt2,eqawake);
                break;
        }
    }

    /// <summary>
    /// Fills the window for a piece of gear. The name is built as name + awake text + signed value:
    /// pv 12 gives "name+12", pv -45 gives "name-45", and 0 adds no suffix. A recnt of 3 then adds
    /// the prefix "RE3_".
    /// </summary>
    public void ResultShow(string itemno, string itemname, int itemrank, int op1, int hosei1, int op2, int hosei2, int op3, int hosei3, int pv, int recnt, int awake) {
        ITEM_ICON_C icon = GSD.ITEMICONDIC[itemno];
        g_img.sprite = icon.ICON_IMG.sprite;
        string __awstr = GSD.AWSTRGET(awake);
        if (pv > 0) {
            g_itemname.text = itemname + __awstr + "+" + pv.ToString();
        } else if (pv == 0) {
            g_itemname.text = itemname + __awstr;
        } else {
            g_itemname.text = itemname + __awstr + "-" + Mathf.Abs(pv).ToString();
        }
        if (recnt > 0) {
            g_itemname.text = "RE" + recnt.ToString() + "_" + g_itemname.text;
        }
        // The colour, outline, element sprite and name animation come from the rank field that
        // GATYA set, not from itemrank. Rank 0 disables the outline and the animation.
        switch (rank) {
            case 0:
                g_itemname.color = new Color(0.2f, 0.2f, 0.2f);
                g_elemimg.sprite = GSD.NULLSP;
                itemn_anim.enabled = false;
                g_itemname.GetComponent<Outline>().enabled = false;
                break;
            case 1:
                g_itemname.color = new Color(0.25f, 0.2f, 1f);
                g_itemname.GetComponent<Outline>().enabled = true;
                g_elemimg.sprite = GSD.RARESP;
                itemn_anim.enabled = false;
                itemn_anim.enabled = true;
                break;
            case 2:
                g_itemname.color = new Color(0.8f, 0.3f, 0.3f);
                g_itemname.GetComponent<Outline>().enabled = true;
                g_elemimg.sprite = GSD.LEGESP;
                itemn_anim.enabled = false;
                itemn_anim.enabled = true;
                break;
            case 3:
                g_itemname.color = GSD.ColorGet("#006994FF");
                g_itemname.GetComponent<Outline>().enabled = true;
                g_elemimg.sprite = GSD.EPICSP;
                itemn_anim.enabled = false;
                itemn_anim.enabled = true;
                break;
        }
        // The unique effect uses the item's ITEM_UQ_OPNO and a value from GSD.UQV_GET for the id
        // in ic and the awake level. For a negative unique value on an item with awake 0, every
        // "+" is removed from the text.
        buffs = GSD.RET_OPSTR(GSD.ITEMDIC[itemno].ITEM_UQ_OPNO, GSD.UQV_GET(ic.ITEM_ID, awake));
        if (GSD.ITEMDIC[itemno].ITEM_UQ_VALUE < 0 && awake == 0) {
            buffs = buffs.Replace("+", string.Empty);
        }
        g_oporigin.text = "固有効果：" + buffs;
        // Unrolled slots reach RET_OPSTR as option 0 with value 0.
        g_op1.text = "効果1：" + GSD.RET_OPSTR(op1, hosei1);
        g_op2.text = "効果2：" + GSD.RET_OPSTR(op2, hosei2);
        g_op3.text = "効果3：" + GSD.RET_OPSTR(op3, hosei3);

        // The stars are set after the texts, with their count taken from the item's ITEM_RARE, and
        // then the get clip plays.
        StartSetGatya(itemno);
        GameObject.Find("EqGetClip").GetComponent<ClipPlayScript>().acPlay();
    }

    /// <summary>
    /// Shows a material result: the sprite from the given image, "name x count", empty option lines
    /// and rank-0 styling. The id 9999 makes StartSetGatya show a single star. It ends with
    /// PLAYER_C.PL_SAVE, since material draws change PLAYER_C totals directly.
    /// </summary>
    public void ResultShowMat(Image img, string itemname, int count) {
        g_img.sprite = img.sprite;
        g_itemname.text = itemname + " x " + count.ToString();
        g_oporigin.text = string.Empty;
        g_op1.text = string.Empty;
        g_op2.text = string.Empty;
        g_op3.text = string.Empty;
        g_itemname.color = new Color(0.2f, 0.2f, 0.2f);
        g_elemimg.sprite = GSD.NULLSP;
        itemn_anim.enabled = false;
        g_itemname.GetComponent<Outline>().enabled = false;
        StartSetGatya("9999");
        GameObject.Find("EqGetClip").GetComponent<ClipPlayScript>().acPlay();
        PLAYER_C.PL_SAVE();
    }

    /// <summary>
    /// Shows a stack result as "name x count". toku 1 shows the special marker and any other value
    /// hides it. The name colour is not set here, so it stays as the previous result left it. Saves
    /// the player at the end.
    /// </summary>
    public void ResultShowStone(string itemno, string itemname, int count, int toku = 0) {
        ITEM_ICON_C icon = GSD.ITEMICONDIC[itemno];
        g_img.sprite = icon.ICON_IMG.sprite;
        if (toku == 1) {
            g_tokusyou.localScale = new Vector2(1f, 1f);
        } else {
            g_tokusyou.localScale = new Vector2(0f, 0f);
        }
        g_itemname.text = itemname + " x " + count.ToString();
        g_oporigin.text = string.Empty;
        g_op1.text = string.Empty;
        g_op2.text = string.Empty;
        g_op3.text = string.Empty;
        g_elemimg.sprite = GSD.NULLSP;
        itemn_anim.enabled = false;
        g_itemname.GetComponent<Outline>().enabled = false;

        StartSetGatya(itemno);
        GameObject.Find("EqGetClip").GetComponent<ClipPlayScript>().acPlay();
        PLAYER_C.PL_SAVE(); 
    }

    /// <summary>
    /// Sets the star row. 9999 shows only the first star. Any other id shows the first ITEM_RARE of
    /// the GSD.GSTAR stars, so ITEM_RARE 3 of 5 shows stars 0 to 2. GATYA_GSTAR_LIST must hold at
    /// least GSTAR entries, and itemnos must be a key of ITEMDIC.
    /// </summary>
    public void StartSetGatya(string itemnos) {
        if (itemnos == "9999") {
            for (int __i = 0; __i < GSD.GSTAR; __i++) {
                GSD.GATYA_GSTAR_LIST[__i].localScale = new Vector3(0f, 0f);
            }
            GSD.GATYA_GSTAR_LIST[0].localScale = new Vector3(1f, 1f);
        } else {
            for (int __i = 0; __i < GSD.GSTAR; __i++) {
                if (__i < GSD.ITEMDIC[itemnos].ITEM_RARE) {
                    GSD.GATYA_GSTAR_LIST[__i].localScale = new Vector3(1f, 1f);
                } else {
                    GSD.GATYA_GSTAR_LIST[__i].localScale = new Vector3(0f, 0f);
                }
            }
        }
    }
    
    /// <summary>
    /// Restores HP or TP and marks the use as successful. Modes 0 to 2 treat the POTION status as a
    /// percent bonus, then add the result and clamp to the maximum. For example, value 400 with
    /// POTION 25 adds floor(400 × 1.25) = 500. Mode 2 adds the same scaled amount to both HP and
    /// TP. Any other el only sets usesuccess.
    /// </summary>
    public void KAIHUKU(int el,int value) {
        usesuccess = true;
        int __hpup = 0;
        switch (el) {
            case 0:
                value = Mathf.FloorToInt(value * (1f + (GSD.NOW_STATUS_GET("POTION") / 100f)));
                PLAYER_C.PL_NOW_HP += value;
                if (PLAYER_C.PL_NOW_HP >= GSD.NOW_STATUS_GET("HP")) {
                    PLAYER_C.PL_NOW_HP = (long)GSD.NOW_STATUS_GET("HP");
                }
                break;
            case 1:
                value = Mathf.FloorToInt(value * (1f + (GSD.NOW_STATUS_GET("POTION") / 100f)));
                PLAYER_C.PL_NOW_TP += value;
                if (PLAYER_C.PL_NOW_TP >= GSD.NOW_STATUS_GET("TP")) {
                    PLAYER_C.PL_NOW_TP = (long)GSD.NOW_STATUS_GET("TP");
                }
                break;
            case 2:
                value = Mathf.FloorToInt(value * (1f + (GSD.NOW_STATUS_GET("POTION") / 100f)));
                PLAYER_C.PL_NOW_HP += value;
                if (PLAYER_C.PL_NOW_HP >= GSD.NOW_STATUS_GET("HP")) {
                    PLAYER_C.PL_NOW_HP = (long)GSD.NOW_STATUS_GET("HP");
                }
                PLAYER_C.PL_NOW_TP += value;
                if (PLAYER_C.PL_NOW_TP >= GSD.NOW_STATUS_GET("TP")) {
                    PLAYER_C.PL_NOW_TP = (long)GSD.NOW_STATUS_GET("TP");
                }
                break;
            case 3:
                // Mode 3 ignores POTION: value is a percentage of maximum HP, so 15 with 20000 HP
                // adds 3000, again clamped to the maximum.
                __hpup = Mathf.FloorToInt(GSD.NOW_STATUS_GET("HP") * (value / 100f));
                PLAYER_C.PL_NOW_HP += __hpup;
                if (PLAYER_C.PL_NOW_HP >= GSD.NOW_STATUS_GET("HP")) {
                    PLAYER_C.PL_NOW_HP = (long)GSD.NOW_STATUS_GET("HP");
                }
                break;
        }
    }
}

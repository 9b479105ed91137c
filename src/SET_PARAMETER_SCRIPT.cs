/*
 * Fills the status and skill screens with numbers read from the game's shared static state. STSET
 * must run first: it briefly switches the menu and status windows on, caches the status Text
 * components it finds by name, and switches the windows off again. STATUS_VALUE_SETIE then writes
 * into those cached fields, so calling it before STSET fails on null fields. Base values come from
 * GSD, bonuses from ADD_EQ_C and TEMP_ADD_S_C, and skill levels from PLAYER_SLV_C arrays. The
 * remaining methods look up their labels by name on each call, so those objects must be active at
 * that moment; the two multiplier setters also store and save the chosen multiplier in PLAYER_C.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using UnityEngine.UI;

/**
 * ステータス等のテキストを入力。
 **/

public class SET_PARAMETER_SCRIPT : MonoBehaviour
{
    //NOKORIGO
    private GameObject NOKORIGO;

    private Text STRV_TEXT;
    private Text INTV_TEXT;
    private Text VITV_TEXT;
    private Text DEXV_TEXT;
    private Text LUKV_TEXT;

    private Text STRV_ADD_TEXT;
    private Text INTV_ADD_TEXT;
    private Text VITV_ADD_TEXT;
    private Text DEXV_ADD_TEXT;
    private Text LUKV_ADD_TEXT;

    private Text HPV_TEXT;
    private Text TPV_TEXT;
    private Text ATKV_TEXT;
    private Text DEFV_TEXT;
    private Text HITV_TEXT;
    private Text AVOIDV_TEXT;
    private Text CRV_TEXT;
    private Text STANV_TEXT;
    private Text ADDDMGV_TEXT;
    private Text ADDDEFV_TEXT;
    private Text ATKCOUNTV_TEXT;
    private Text CRITICALDMGV_TEXT;
    private Text POTIONV_TEXT;
    private Text ASPD_TEXT;
    private Text HPAUTO_TEXT;
    private Text TPAUTO_TEXT;

    private Text HPAUTOT_TEXT;
    private Text TPAUTOT_TEXT;

    private Text EXPGETSV_TEXT;
    private Text GOLDGETSV_TEXT;
    private Text POISONRESSV_TEXT;
    private Text STANRESSV_TEXT;
    private Text SLOWRESSV_TEXT;
    private Text MATERIALSSV_TEXT;
    private Text REVRESSV_TEXT;
    private Text TDROPV_TEXT;
    private Text PARRYV_TEXT;

    private Text HPV_ADD_TEXT;
    private Text TPV_ADD_TEXT;
    private Text ATKV_ADD_TEXT;
    private Text DEFV_ADD_TEXT;
    private Text HITV_ADD_TEXT;
    private Text AVOIDV_ADD_TEXT;
    private Text CRV_ADD_TEXT;
    private Text STANV_ADD_TEXT;
    private Text ADDDMGV_ADD_TEXT;
    private Text ADDDEFV_ADD_TEXT;
    private Text ATKCOUNTV_ADD_TEXT;
    private Text CRITICALDMGV_ADD_TEXT;
    private Text POTIONV_ADD_TEXT;
    private Text ASPD_ADD_TEXT;
    private Text HPAUTO_ADD_TEXT;
    private Text TPAUTO_ADD_TEXT;

    public void STSET()
    { //status set

        //get setting

        GSD.MENUWND.SetActive(true);
        // GameObject.Find returns only active objects, so both windows are switched on before the
        // lookups below. A label under an inactive parent would come back null, and GetComponent
        // on it would throw.
        GSD.STATUSSETWND.SetActive(true);

        //assign get
        STRV_TEXT = GameObject.Find("STRV").GetComponent<Text>();
        INTV_TEXT = GameObject.Find("INTV").GetComponent<Text>();
        VITV_TEXT = GameObject.Find("VITV").GetComponent<Text>();
        DEXV_TEXT = GameObject.Find("DEXV").GetComponent<Text>();
        LUKV_TEXT = GameObject.Find("LUKV").GetComponent<Text>();

        // Bonus labels for the five base stats, filled in the same order as the BSLIST_GL indices
        // 0 to 4 further down.
        STRV_ADD_TEXT = GameObject.Find("STRV_ADD").GetComponent<Text>();
        INTV_ADD_TEXT = GameObject.Find("INTV_ADD").GetComponent<Text>();
        VITV_ADD_TEXT = GameObject.Find("VITV_ADD").GetComponent<Text>();
        DEXV_ADD_TEXT = GameObject.Find("DEXV_ADD").GetComponent<Text>();
        LUKV_ADD_TEXT = GameObject.Find("LUKV_ADD").GetComponent<Text>();

        HPV_TEXT = GameObject.Find("HPV").GetComponent<Text>();
        TPV_TEXT = GameObject.Find("TPV").GetComponent<Text>();
        ATKV_TEXT = GameObject.Find("ATKV").GetComponent<Text>();
        DEFV_TEXT = GameObject.Find("DEFV").GetComponent<Text>();
        HITV_TEXT = GameObject.Find("HITV").GetComponent<Text>();
        AVOIDV_TEXT = GameObject.Find("AVOIDV").GetComponent<Text>();
        CRV_TEXT = GameObject.Find("CRV").GetComponent<Text>();
        STANV_TEXT = GameObject.Find("STANV").GetComponent<Text>();

        ADDDMGV_TEXT = GameObject.Find("ADDDMGV").GetComponent<Text>();
        ADDDEFV_TEXT = GameObject.Find("ADDDEFV").GetComponent<Text>();
        ATKCOUNTV_TEXT = GameObject.Find("ATKCOUNTV").GetComponent<Text>();
        CRITICALDMGV_TEXT = GameObject.Find("CRITICALDMGV").GetComponent<Text>();
        POTIONV_TEXT = GameObject.Find("POTIONV").GetComponent<Text>();
        // Scene object names do not always match the field names: ASPD_TEXT reads "ASPDV", and the
        // drop and parry fields below read "TDROPSV" and "PARRYSV". Renaming an object in the
        // scene means editing these strings too.
        ASPD_TEXT = GameObject.Find("ASPDV").GetComponent<Text>();
        HPAUTO_TEXT = GameObject.Find("HPAUTOV").GetComponent<Text>();
        TPAUTO_TEXT = GameObject.Find("TPAUTOV").GetComponent<Text>();

        // These two labels hold the HP and TP auto-recovery intervals, shown in seconds. They are
        // separate from the auto-recovery amounts above.
        HPAUTOT_TEXT = GameObject.Find("HPAUTOTV").GetComponent<Text>();
        TPAUTOT_TEXT = GameObject.Find("TPAUTOTV").GetComponent<Text>();

        EXPGETSV_TEXT = GameObject.Find("EXPGETSV").GetComponent<Text>();
        GOLDGETSV_TEXT = GameObject.Find("GOLDGETSV").GetComponent<Text>();
        POISONRESSV_TEXT = GameObject.Find("POISONRESSV").GetComponent<Text>();
        STANRESSV_TEXT = GameObject.Find("STANRESSV").GetComponent<Text>();
        SLOWRESSV_TEXT = GameObject.Find("SLOWRESSV").GetComponent<Text>();
        MATERIALSSV_TEXT = GameObject.Find("MATERIALSSV").GetComponent<Text>();
        REVRESSV_TEXT = GameObject.Find("REVRESSV").GetComponent<Text>();
        TDROPV_TEXT = GameObject.Find("TDROPSV").GetComponent<Text>();
        PARRYV_TEXT = GameObject.Find("PARRYSV").GetComponent<Text>();


        HPV_ADD_TEXT = GameObject.Find("HPV_ADD").GetComponent<Text>();
        TPV_ADD_TEXT = GameObject.Find("TPV_ADD").GetComponent<Text>();
        ATKV_ADD_TEXT = GameObject.Find("ATKV_ADD").GetComponent<Text>();
        DEFV_ADD_TEXT = GameObject.Find("DEFV_ADD").GetComponent<Text>();
        HITV_ADD_TEXT = GameObject.Find("HITV_ADD").GetComponent<Text>();
        AVOIDV_ADD_TEXT = GameObject.Find("AVOIDV_ADD").GetComponent<Text>();
        CRV_ADD_TEXT = GameObject.Find("CRV_ADD").GetComponent<Text>();
        STANV_ADD_TEXT = GameObject.Find("STANV_ADD").GetComponent<Text>();

        ADDDMGV_ADD_TEXT = GameObject.Find("ADDDMGV_ADD").GetComponent<Text>();
        ADDDEFV_ADD_TEXT = GameObject.Find("ADDDEFV_ADD").GetComponent<Text>();
        ATKCOUNTV_ADD_TEXT = GameObject.Find("ATKCOUNTV_ADD").GetComponent<Text>();
        CRITICALDMGV_ADD_TEXT = GameObject.Find("CRITICALDMGV_ADD").GetComponent<Text>();
        POTIONV_ADD_TEXT = GameObject.Find("POTIONV_ADD").GetComponent<Text>();
        ASPD_ADD_TEXT = GameObject.Find("ASPDV_ADD").GetComponent<Text>();
        HPAUTO_ADD_TEXT = GameObject.Find("HPAUTOV_ADD").GetComponent<Text>();
        TPAUTO_ADD_TEXT = GameObject.Find("TPAUTOV_ADD").GetComponent<Text>();

        //窓消し
        GSD.STATUSSETWND.SetActive(false);
        // The cached Text references stay usable after the windows are hidden, so later writes
        // take effect when the windows are shown again.
        GSD.MENUWND.SetActive(false);
    }//END status set

    //get namage (ステータスに数値を設置)
    public void STATUS_VALUE_SET()
    {
        //get
        StartCoroutine(STATUS_VALUE_SETIE());

    }//END get namage

    //getseconds
    public IEnumerator STATUS_VALUE_SETIE()
    {
        //NAMAE SET
        GameObject.Find("PLAYERNAME").GetComponent<Text>().text = PLAYER_C.PL_NAME + " (Lv." + PLAYER_C.PL_LV.ToString() + ")";

        // StartCoroutine runs this body at once, up to the yield at its end, so every label is
        // written during the STATUS_VALUE_SET call and only the final wait happens later. The
        // player-name label just above is found by name, so it must be active at that point.
        // BSLIST_GL indices 0 to 4 feed the STR, INT, VIT, DEX and LUK labels.
        STRV_TEXT.text = GSD.BSLIST_GL[0].VALUE.ToString();
        INTV_TEXT.text = GSD.BSLIST_GL[1].VALUE.ToString();
        VITV_TEXT.text = GSD.BSLIST_GL[2].VALUE.ToString();
        DEXV_TEXT.text = GSD.BSLIST_GL[3].VALUE.ToString();
        LUKV_TEXT.text = GSD.BSLIST_GL[4].VALUE.ToString();

        // Level bonus: the level is divided by 5 in integer arithmetic, so the bonus rises every
        // fifth level. Example: level 23 with ADD_STR_RATIO 2 gives 23 / 5 = 4, times 2 = 8, which
        // is added to the equipment and temporary STR bonuses.
        int lv = (int)PLAYER_C.PL_LV;
        int icalc = lv / 5 * ADD_EQ_C.ADD_STR_RATIO;
        STRV_ADD_TEXT.text = "+" + (ADD_EQ_C.ADD_STR + TEMP_ADD_S_C.ADD_STR + icalc).ToString();
        icalc = lv / 5 * ADD_EQ_C.ADD_INT_RATIO;
        INTV_ADD_TEXT.text = "+" + (ADD_EQ_C.ADD_INT + TEMP_ADD_S_C.ADD_INT + icalc).ToString();
        icalc = lv / 5 * ADD_EQ_C.ADD_VIT_RATIO;
        VITV_ADD_TEXT.text = "+" + (ADD_EQ_C.ADD_VIT + TEMP_ADD_S_C.ADD_VIT + icalc).ToString();
        icalc = lv / 5 * ADD_EQ_C.ADD_DEX_RATIO;
        DEXV_ADD_TEXT.text = "+" + (ADD_EQ_C.ADD_DEX + TEMP_ADD_S_C.ADD_DEX + icalc).ToString();
        icalc = lv / 5 * ADD_EQ_C.ADD_LUK_RATIO;
        LUKV_ADD_TEXT.text = "+" + (ADD_EQ_C.ADD_LUK + TEMP_ADD_S_C.ADD_LUK + icalc).ToString();

        // HP adds 50 per level of the first passive skill (S_PS_ARRAY[0]), and TP below adds 20
        // per level of the second. With passive level 3, the HP total gains 150. The equipment
        // block rebuilds these same sums to scale the percentage bonus, so a change here must also
        // be made there.
        HPV_TEXT.text = (GSD.BASE_HP + GSD.RETURN_STATUS(GSD.HP) + PLAYER_SLV_C.S_PS_ARRAY[0] * 50).ToString();
        TPV_TEXT.text = (GSD.BASE_TP + GSD.RETURN_STATUS(GSD.TP) + PLAYER_SLV_C.S_PS_ARRAY[1] * 20).ToString();
        ATKV_TEXT.text = (GSD.BASE_ATK + GSD.RETURN_STATUS(GSD.ATK)).ToString();
        DEFV_TEXT.text = (GSD.BASE_DEF + GSD.RETURN_STATUS(GSD.DEF)).ToString();
        HITV_TEXT.text = (GSD.BASE_HIT + GSD.RETURN_STATUS(GSD.HIT)).ToString();
        AVOIDV_TEXT.text = (GSD.BASE_AVOID + GSD.RETURN_STATUS(GSD.AVOID)).ToString();
        CRV_TEXT.text = (GSD.BASE_CRITICAL + GSD.RETURN_STATUS(GSD.CRITICAL)).ToString();
        STANV_TEXT.text = (GSD.BASE_STAN).ToString();

        // These five labels show base values only; their equipment bonuses go to the matching _ADD
        // labels further down.
        ADDDMGV_TEXT.text = (GSD.BASE_ADD_DMG).ToString() + "%";
        ADDDEFV_TEXT.text = (GSD.BASE_ADD_DEF).ToString() + "%";
        ATKCOUNTV_TEXT.text = (GSD.BASE_ADD_ATKCOUNT).ToString();
        CRITICALDMGV_TEXT.text = (GSD.BASE_ADD_CRITICALDMG).ToString() + "%";
        POTIONV_TEXT.text = (GSD.BASE_ADD_POTION).ToString() + "%";

        ASPD_TEXT.text = GSD.ASPD_GET().ToString("F2") + " 秒";
        HPAUTO_TEXT.text = GSD.NOW_STATUS_GET("HPAUTO").ToString();
        TPAUTO_TEXT.text = GSD.NOW_STATUS_GET("TPAUTO").ToString();

        // The colour test compares the two-decimal text, not the number. Any interval that rounds
        // to 0.07 turns the label red, and every other value turns it blue, so changing the format
        // above also changes this test.
        if(GSD.ASPD_GET().ToString("F2")=="0.07"){ASPD_TEXT.color = GSD.ColorGet("#AE0000FF");}
        else{ASPD_TEXT.color = GSD.ColorGet("#274DFFFF");}

        // HTT_GET(0) and HTT_GET(1) feed the HP and TP interval labels, shown with one decimal.
        HPAUTOT_TEXT.text = GSD.HTT_GET(0).ToString("F1") + " 秒";
        TPAUTOT_TEXT.text = GSD.HTT_GET(1).ToString("F1") + " 秒";

        // When PL_EXPUP_S is positive, 100 points are added to the shown experience rate. Example:
        // BASE_EXP 100 and EXP 20 show 120％ normally and 220％ with the boost. The cast truncates
        // any fraction, so a value under 1 counts as no boost.
        if ((int)PLAYER_C.PL_EXPUP_S <= 0)
        {
            EXPGETSV_TEXT.text = (GSD.BASE_EXP + GSD.NOW_STATUS_GET("EXP")).ToString() + "％";
        }
        else
        {
            EXPGETSV_TEXT.text = (100 + GSD.BASE_EXP + GSD.NOW_STATUS_GET("EXP")).ToString() + "％";
        }

        // The gold rate is shown on top of a fixed 100％, while the resistances below show their
        // raw values.
        GOLDGETSV_TEXT.text = (100 + GSD.NOW_STATUS_GET("GOLD")).ToString() + "％";
        POISONRESSV_TEXT.text = GSD.NOW_STATUS_GET("POISON_RES").ToString() + "％";
        STANRESSV_TEXT.text = GSD.NOW_STATUS_GET("STAN_RES").ToString() + "％";
        SLOWRESSV_TEXT.text = GSD.NOW_STATUS_GET("SLOW_RES").ToString() + "％";
        MATERIALSSV_TEXT.text = "+" + GSD.NOW_STATUS_GET("MAT_P").ToString() + "％";
        TDROPV_TEXT.text = "+" + GSD.NOW_STATUS_GET("CHEST_DROP").ToString() + "％";
        PARRYV_TEXT.text = "" + GSD.NOW_STATUS_GET("PARRY").ToString() + "％";
        REVRESSV_TEXT.text = GSD.NOW_STATUS_GET("REV_RES").ToString() + "％";

        // The material rate is shown as +100％ in red once it reaches 100. This cap changes only
        // the label text, not the value returned by NOW_STATUS_GET.
        if(GSD.NOW_STATUS_GET("MAT_P")>=100){MATERIALSSV_TEXT.text = "+100％";MATERIALSSV_TEXT.color = GSD.ColorGet("#AE0000FF");}
        else{MATERIALSSV_TEXT.color = GSD.ColorGet("#274DFFFF");}

        { // スコープ
            // A chest-drop value of 22 or more is written again with the same number and turned
            // red; below 22 it stays blue. Example: 25 shows +25％ in red.
            int tdrbuff = GSD.NOW_STATUS_GET("CHEST_DROP");
            if(tdrbuff>=22){TDROPV_TEXT.text = "+" + tdrbuff.ToString() + "％";TDROPV_TEXT.color = GSD.ColorGet("#AE0000FF");}
            else{TDROPV_TEXT.color = GSD.ColorGet("#274DFFFF");}
        }

        // A parry value of 60 or more is shown as 60％ in red, so any value above 60 displays as
        // 60.
        if(GSD.NOW_STATUS_GET("PARRY")>=60){PARRYV_TEXT.text = "60％";PARRYV_TEXT.color = GSD.ColorGet("#AE0000FF");}
        else{PARRYV_TEXT.color = GSD.ColorGet("#274DFFFF");}

        //equip

       { // スコープ
           // The nested braces only limit the lifetime of these temporaries; all labels are
           // written in the innermost block.
           float bougubuff = 0;
           int bouguibuff = 0;

           { // スコープ
               int htki = 0;
               { // スコープ
                   int ibuff = 0;
                   { // スコープ
                       int moto = 0;
                       { // スコープ
                           int equp = 0;

                           // moto holds the same HP sum as the total label. ibuff applies the HP
                           // percentage to that total, and equp applies it to the flat equipment
                           // HP as well. Example: total 1000, ADD_HP_P 10 and ADD_HP 50 give ibuff
                           // 100 and equp floor(55) = 55, shown as +155.
                           moto = GSD.BASE_HP + GSD.RETURN_STATUS(GSD.HP) + PLAYER_SLV_C.S_PS_ARRAY[0] * 50;
                           ibuff = Mathf.FloorToInt((GSD.BASE_HP + GSD.RETURN_STATUS(GSD.HP) + PLAYER_SLV_C.S_PS_ARRAY[0] * 50) * (ADD_EQ_C.ADD_HP_P / 100f));
                           equp = Mathf.FloorToInt(ADD_EQ_C.ADD_HP * (1f + ADD_EQ_C.ADD_HP_P / 100f));
                           htki = equp + ibuff;

                           HPV_ADD_TEXT.text = "+" + htki.ToString();

                           // TP follows the same two-part formula, using the 20-per-level passive
                           // term and ADD_TP_P.
                           moto = GSD.BASE_TP + GSD.RETURN_STATUS(GSD.TP) + PLAYER_SLV_C.S_PS_ARRAY[1] * 20;
                           ibuff = Mathf.FloorToInt((GSD.BASE_TP + GSD.RETURN_STATUS(GSD.TP) + PLAYER_SLV_C.S_PS_ARRAY[1] * 20) * (ADD_EQ_C.ADD_TP_P / 100f));
                           equp = Mathf.FloorToInt(ADD_EQ_C.ADD_TP * (1f + ADD_EQ_C.ADD_TP_P / 100f));
                           htki = equp + ibuff;

                           TPV_ADD_TEXT.text = "+" + htki.ToString();

                           // Only a non-negative sum gets a "+" prefix, because a negative sum
                           // already prints its own minus sign. HIT, AVOID and the damage bonus
                           // below use the same pattern.
                           if (ADD_EQ_C.ADD_EQBASE_ATK + ADD_EQ_C.ADD_ATK < 0)
                           {
                               ATKV_ADD_TEXT.text = "" + (ADD_EQ_C.ADD_EQBASE_ATK + ADD_EQ_C.ADD_ATK).ToString();
                           }
                           else
                           {
                               ATKV_ADD_TEXT.text = "+" + (ADD_EQ_C.ADD_EQBASE_ATK + ADD_EQ_C.ADD_ATK).ToString();
                           }

                           // The defence bonus scales the flat equipment defence by the equipment
                           // and base defence percentages together. Formatting with "F" and
                           // parsing back first rounds that sum to the default fixed-point digits.
                           // Example: ADD_DEF_P 20 and BASE_ADD_DEF 5 give 1.25, so equipment
                           // defence 40 shows +50.
                           bougubuff = 1 + float.Parse((ADD_EQ_C.ADD_DEF_P + GSD.BASE_ADD_DEF).ToString("F")) / 100;
                           bouguibuff = (int)Mathf.FloorToInt((ADD_EQ_C.ADD_EQBASE_DEF + ADD_EQ_C.ADD_DEF) * bougubuff);

                           if (bouguibuff < 0)
                           {
                               DEFV_ADD_TEXT.text = "" + bouguibuff.ToString();
                           }
                           else
                           {
                               DEFV_ADD_TEXT.text = "+" + bouguibuff.ToString();
                           }

                           if (ADD_EQ_C.ADD_EQBASE_HIT + ADD_EQ_C.ADD_HIT < 0)
                           {
                               HITV_ADD_TEXT.text = "" + (ADD_EQ_C.ADD_EQBASE_HIT + ADD_EQ_C.ADD_HIT).ToString();
                           }
                           else
                           {
                               HITV_ADD_TEXT.text = "+" + (ADD_EQ_C.ADD_EQBASE_HIT + ADD_EQ_C.ADD_HIT).ToString();
                           }

                           if (ADD_EQ_C.ADD_EQBASE_AVOID + ADD_EQ_C.ADD_AVOID < 0)
                           {
                               AVOIDV_ADD_TEXT.text = "" + (ADD_EQ_C.ADD_EQBASE_AVOID + ADD_EQ_C.ADD_AVOID).ToString();
                           }
                           else
                           {
                               AVOIDV_ADD_TEXT.text = "+" + (ADD_EQ_C.ADD_EQBASE_AVOID + ADD_EQ_C.ADD_AVOID).ToString();
                           }

                           CRV_ADD_TEXT.text = "+" + (ADD_EQ_C.ADD_CRITICAL + TEMP_ADD_S_C.ADD_CRITICAL).ToString();
                           STANV_ADD_TEXT.text = "+" + ADD_EQ_C.ADD_STAN.ToString();

                           if (ADD_EQ_C.ADD_EQBASE_DMG + ADD_EQ_C.ADD_DAMAGE < 0)
                           {
                               ADDDMGV_ADD_TEXT.text = "" + (ADD_EQ_C.ADD_EQBASE_DMG + ADD_EQ_C.ADD_DAMAGE).ToString() + "%";
                           }
                           else
                           {
                               ADDDMGV_ADD_TEXT.text = "+" + (ADD_EQ_C.ADD_EQBASE_DMG + ADD_EQ_C.ADD_DAMAGE).ToString() + "%";
                           }

                           // The defence-percentage label shows only ADD_DEF_P, although the DEF
                           // bonus above also folds in BASE_ADD_DEF.
                           ADDDEFV_ADD_TEXT.text = "+" + ADD_EQ_C.ADD_DEF_P.ToString() + "%";
                           ATKCOUNTV_ADD_TEXT.text = "+" + ADD_EQ_C.ADD_ATKCOUNT.ToString();
                           CRITICALDMGV_ADD_TEXT.text = "+" + ADD_EQ_C.ADD_CRITICALDMG.ToString() + "%";
                           POTIONV_ADD_TEXT.text = "+" + ADD_EQ_C.ADD_POTIONV.ToString() + "%";

                           //this no Text
                           ASPD_ADD_TEXT.text = "";
                           HPAUTO_ADD_TEXT.text = "";
                           TPAUTO_ADD_TEXT.text = "";

                           //statuspointSet
                           GameObject.Find("StatusPoint").GetComponent<Text>().text = PLAYER_C.PL_STATUSPOINT.ToString();
                           // The generation line appears only when PL_RC is above zero. Otherwise
                           // it is set to empty, so an earlier count is not left on screen.
                           if ((int)PLAYER_C.PL_RC > 0)
                           {
                               GameObject.Find("SEDAIKOUTAI").GetComponent<Text>().text = "世代交代：" + PLAYER_C.PL_RC.ToString() + "回";
                           }
                           else
                           {
                               GameObject.Find("SEDAIKOUTAI").GetComponent<Text>().text = "";
                           }

                           // The wait is the coroutine's last step and nothing runs after it, so
                           // all labels are already filled when it begins.
                           yield return new WaitForSeconds(0.1f);
                       } // スコープ
                   } // スコープ
               } // スコープ
           } // スコープ
       } // スコープ
    }

    //ステータスの標準値
    public void STATUS_AL_SET()
    {
        // Fills the plain stat labels with the same BSLIST_GL values as the status screen, without
        // bonuses. Each label is found by name on every call.
        GameObject.Find("STRV_AL").GetComponent<Text>().text = GSD.BSLIST_GL[0].VALUE.ToString();
        GameObject.Find("INTV_AL").GetComponent<Text>().text = GSD.BSLIST_GL[1].VALUE.ToString();
        GameObject.Find("VITV_AL").GetComponent<Text>().text = GSD.BSLIST_GL[2].VALUE.ToString();
        GameObject.Find("DEXV_AL").GetComponent<Text>().text = GSD.BSLIST_GL[3].VALUE.ToString();
        GameObject.Find("LUKV_AL").GetComponent<Text>().text = GSD.BSLIST_GL[4].VALUE.ToString();
    }

    //(全マイナスをAllPの表記に)
    public void magsSet(string s)
    {
        // Writes the multiplier text onto the second plus button of all five stat rows. s is
        // expected to be one of the labels that MagNo recognises.
        GameObject.Find("STRLabel/StatusPlusBTN2/Text").GetComponent<Text>().text = s;
        GameObject.Find("INTLabel/StatusPlusBTN2/Text").GetComponent<Text>().text = s;
        GameObject.Find("VITLabel/StatusPlusBTN2/Text").GetComponent<Text>().text = s;
        GameObject.Find("DEXLabel/StatusPlusBTN2/Text").GetComponent<Text>().text = s;
        GameObject.Find("LUKLabel/StatusPlusBTN2/Text").GetComponent<Text>().text = s;
        // The label chooses how many points a tap spends (StatusLvUpScript.UP).
        PLAYER_C.PL_SMAG_C = MagNo(s);
        // PL_SML_SAVE is called on every change, so the new choice is saved at once.
        PLAYER_C.PL_SML_SAVE();
    }

    // The multiplier a label stands for: x10 0, x100 1, x1000 2.
    static int MagNo(string s)
    {
        // Any other string, including an empty or misspelled label, maps to 0, the same as x10.
        return s == "x1000" ? 2 : s == "x100" ? 1 : 0;
    }

    /// <summary>
    /// Skill-screen counterpart of magsSet: it writes the label onto the level-up button of each
    /// listed skill row and stores the index in PL_SKMAG_C instead of PL_SMAG_C.
    /// </summary>
    public void magsSetS(string s)
    {
        //Active
        GameObject.Find("ACSKILL01/lvupbtn2/Text").GetComponent<Text>().text = s;
        GameObject.Find("ACSKILL02/lvupbtn2/Text").GetComponent<Text>().text = s;
        GameObject.Find("ACSKILL03/lvupbtn2/Text").GetComponent<Text>().text = s;
        GameObject.Find("ACSKILL04/lvupbtn2/Text").GetComponent<Text>().text = s;
        //Help
        GameObject.Find("HLSKILL01/lvupbtn2/Text").GetComponent<Text>().text = s;
        GameObject.Find("HLSKILL02/lvupbtn2/Text").GetComponent<Text>().text = s;
        GameObject.Find("HLSKILL03/lvupbtn2/Text").GetComponent<Text>().text = s;
        //Passive
        GameObject.Find("PSSKILL01/lvupbtn2/Text").GetComponent<Text>().text = s;
        GameObject.Find("PSSKILL02/lvupbtn2/Text").GetComponent<Text>().text = s;
        // The label chooses how many levels a tap buys (SkillLvUpScript).
        PLAYER_C.PL_SKMAG_C = MagNo(s);
        PLAYER_C.PL_SML_SAVE();
    }

    /// <summary>
    /// Fills the skill panel. For each skill it shows the required rank, TP cost, name with level,
    /// and an effect value computed from the level in PLAYER_SLV_C and the DETAIL lists in SKILL_C.
    /// </summary>
    public void SKILL_VALUE_SET()
    {
        // b picks the skill's index in both its DETAIL list and its level array, a holds that
        // level, and c holds the computed attack value. All three are reused for every skill
        // below.
        int a = 0;
        int b = 0;
        double c = 0;
        GameObject.Find("SKILLPANEL/SP_ZAN").GetComponent<Text>().text = PLAYER_C.PL_SKILLPOINT.ToString();

        // Shared multipliers for the attack skills: damage percent over 100 and STR over 200, each
        // rounded through the "F" text format first. Example: DMG 30 and STR 100 give 1.3 and 1.5.
        float bdmg = 1f + (float.Parse(GSD.NOW_STATUS_GET("DMG").ToString("F")) / 100f);
        float bstr = 1f+float.Parse(GSD.NOW_STATUS_GET("STR").ToString("F"))/200f;

        //--Active----------------------------
        b = 0;
        //通常攻撃-ATack
        GameObject.Find("ACSKILL01/needskillvalue").GetComponent<Text>().text = SKILL_C.DETAIL_ATK_LIST[b].rank.ToString();
        // The normal attack's cost adds one after flooring, so at level 0 it shows 1. The other
        // attack skills show floor(cost rate × level) with nothing added.
        GameObject.Find("ACSKILL01/costtpvalue").GetComponent<Text>().text = (Mathf.FloorToInt((SKILL_C.DETAIL_ATK_LIST[b].syouhitp * PLAYER_SLV_C.S_ATK_ARRAY[b])) + 1).ToString();
        a = PLAYER_SLV_C.S_ATK_ARRAY[b];
        GameObject.Find("ACSKILL01/name").GetComponent<Text>().text = "通常攻撃Lv." + a.ToString();
        // The attack value is ENDATK plus a floored level bonus, multiplied by both multipliers.
        // Example: ENDATK 200, iryokuzoukati 0.1 and level 5 give 200 + 100 = 300, then about 300
        // × 1.3 × 1.5 = 585 before DoubleConv.
        c = (GSD.ENDATK + Mathf.Floor(GSD.ENDATK * SKILL_C.DETAIL_ATK_LIST[b].iryokuzoukati * a))* bdmg * bstr;
        c = GSD.DoubleConv(c);
        GameObject.Find("ACSKILL01/value").GetComponent<Text>().text = (c).ToString();
        string dsc = GSD.ASPD_D_LABEL;
        float tasp = GSD.ASPD_GET();
        // ASPD_D_LABEL serves as the format string and receives the attack interval, formatted to
        // two decimals, as its first argument.
        GameObject.Find("ACSKILL01/detail").GetComponent<Text>().text = string.Format(dsc, tasp.ToString("F2"));

        //パワースラッシュ
        b = 1;
        GameObject.Find("ACSKILL02/needskillvalue").GetComponent<Text>().text = SKILL_C.DETAIL_ATK_LIST[b].rank.ToString();
        GameObject.Find("ACSKILL02/costtpvalue").GetComponent<Text>().text = (Mathf.FloorToInt(SKILL_C.DETAIL_ATK_LIST[b].syouhitp * PLAYER_SLV_C.S_ATK_ARRAY[b])).ToString();
        a = PLAYER_SLV_C.S_ATK_ARRAY[b];
        GameObject.Find("ACSKILL02/name").GetComponent<Text>().text = "パワースラッシュLv." + a.ToString();
        c = (GSD.ENDATK + Mathf.Floor(GSD.ENDATK * SKILL_C.DETAIL_ATK_LIST[b].iryokuzoukati * a)) * bdmg * bstr;
        c = GSD.DoubleConv(c);
        GameObject.Find("ACSKILL02/value").GetComponent<Text>().text = (c).ToString();

        //ソードストライク
        b = 2;
        GameObject.Find("ACSKILL03/needskillvalue").GetComponent<Text>().text = SKILL_C.DETAIL_ATK_LIST[b].rank.ToString();
        GameObject.Find("ACSKILL03/costtpvalue").GetComponent<Text>().text = (Mathf.FloorToInt(SKILL_C.DETAIL_ATK_LIST[b].syouhitp * PLAYER_SLV_C.S_ATK_ARRAY[b])).ToString();
        a = PLAYER_SLV_C.S_ATK_ARRAY[b];
        GameObject.Find("ACSKILL03/name").GetComponent<Text>().text = "ソードストライクLv." + a.ToString();
        c = (GSD.ENDATK + Mathf.Floor(GSD.ENDATK * SKILL_C.DETAIL_ATK_LIST[b].iryokuzoukati * a)) * bdmg * bstr;
        c = GSD.DoubleConv(c);
        GameObject.Find("ACSKILL03/value").GetComponent<Text>().text = (c).ToString();

        //アサルトショット
        b = 3;
        GameObject.Find("ACSKILL04/needskillvalue").GetComponent<Text>().text = SKILL_C.DETAIL_ATK_LIST[b].rank.ToString();
        GameObject.Find("ACSKILL04/costtpvalue").GetComponent<Text>().text = (Mathf.FloorToInt(SKILL_C.DETAIL_ATK_LIST[b].syouhitp * PLAYER_SLV_C.S_ATK_ARRAY[b])).ToString();
        a = PLAYER_SLV_C.S_ATK_ARRAY[b];
        GameObject.Find("ACSKILL04/name").GetComponent<Text>().text = "アサルトショットLv." + a.ToString();
        // The assault shot shows the per-hit value followed by the hit count that AssalutCount
        // returns for the current level, for example "585 x 3".
        int scnt = GSD.AssalutCount(a);
        c = (GSD.ENDATK + Mathf.Floor(GSD.ENDATK * SKILL_C.DETAIL_ATK_LIST[3].iryokuzoukati * a)) * bdmg * bstr;
        c = GSD.DoubleConv(c);
        GameObject.Find("ACSKILL04/value").GetComponent<Text>().text = (c).ToString() + " x " + scnt.ToString();

        //--Help----------------------------
        b = 0;
        //ヒール
        GameObject.Find("HLSKILL01/needskillvalue").GetComponent<Text>().text = SKILL_C.DETAIL_HL_LIST[b].rank.ToString();
        GameObject.Find("HLSKILL01/costtpvalue").GetComponent<Text>().text = Mathf.FloorToInt(SKILL_C.DETAIL_HL_LIST[b].syouhitp * PLAYER_SLV_C.S_HL_ARRAY[b]).ToString();
        a = PLAYER_SLV_C.S_HL_ARRAY[b];
        GameObject.Find("HLSKILL01/name").GetComponent<Text>().text = "ヒールLv." + a.ToString();
        // intsc doubles the INT status, and the heal formula halves it again in integer
        // arithmetic, so the INT status itself is what scales the heal.
        int intsc = GSD.RETURN_STATUS("INT") * 2;//int status
        // The heal is 20 plus the level plus a floored INT bonus. Example: INT 50, iryokuzoukati
        // 0.2 and level 3 give 20 + 3 + floor(30) = 53; with HEAL_ADD 10 that becomes about 58.3
        // before DoubleConv.
        double hlv2 = 20 + a + Mathf.Floor((intsc / 2) * SKILL_C.DETAIL_HL_LIST[b].iryokuzoukati * a);
        // The float cast reduces the total to float precision before the heal-bonus percentage is
        // applied.
        hlv2 = (float)hlv2 * (1f + GSD.NOW_STATUS_GET("HEAL_ADD") / 100f);
        hlv2 = GSD.DoubleConv(hlv2);
        GameObject.Find("HLSKILL01/value").GetComponent<Text>().text = (hlv2).ToString();

        //プロテクト
        b = 1;
        GameObject.Find("HLSKILL02/needskillvalue").GetComponent<Text>().text = SKILL_C.DETAIL_HL_LIST[b].rank.ToString();
        GameObject.Find("HLSKILL02/costtpvalue").GetComponent<Text>().text = Mathf.FloorToInt(SKILL_C.DETAIL_HL_LIST[b].syouhitp * PLAYER_SLV_C.S_HL_ARRAY[b]).ToString();
        a = PLAYER_SLV_C.S_HL_ARRAY[b];
        GameObject.Find("HLSKILL02/name").GetComponent<Text>().text = "プロテクトLv." + a.ToString();
        // The protect value is the base value plus the floored level bonus, floored again for
        // display.
        GameObject.Find("HLSKILL02/value").GetComponent<Text>().text = (Mathf.FloorToInt(SKILL_C.DETAIL_HL_LIST[b].basev + Mathf.Floor(SKILL_C.DETAIL_HL_LIST[b].iryokuzoukati * a))).ToString();

        //ヘイスト
        b = 2;
        GameObject.Find("HLSKILL03/needskillvalue").GetComponent<Text>().text = SKILL_C.DETAIL_HL_LIST[b].rank.ToString();
        GameObject.Find("HLSKILL03/costtpvalue").GetComponent<Text>().text = Mathf.FloorToInt(SKILL_C.DETAIL_HL_LIST[b].syouhitp * PLAYER_SLV_C.S_HL_ARRAY[b]).ToString();
        a = PLAYER_SLV_C.S_HL_ARRAY[b];
        GameObject.Find("HLSKILL03/name").GetComponent<Text>().text = "ヘイストLv." + a.ToString();
        // The haste value starts at 0.1 and grows by iryokuzoukati per level. Example:
        // iryokuzoukati 0.05 at level 4 gives 0.30.
        float valutemp = (a * (SKILL_C.DETAIL_HL_LIST[b].iryokuzoukati)) + 0.1f;
        GameObject.Find("HLSKILL03/value").GetComponent<Text>().text = (valutemp).ToString("F2");

        //--Passive----------------------------
        b = 0;
        //タフネスオーラ
        GameObject.Find("PSSKILL01/needskillvalue").GetComponent<Text>().text = SKILL_C.DETAIL_PS_LIST[b].rank.ToString();
        GameObject.Find("PSSKILL01/costtpvalue").GetComponent<Text>().text = Mathf.FloorToInt(SKILL_C.DETAIL_PS_LIST[b].syouhitp * PLAYER_SLV_C.S_PS_ARRAY[b]).ToString();
        a = PLAYER_SLV_C.S_PS_ARRAY[b];

        GameObject.Find("PSSKILL01/name").GetComponent<Text>().text = "タフネスオーラLv." + a.ToString();
        // The first passive's value is floor(level × iryokuzoukati × 50), and the second passive
        // below uses 20 in place of 50. Example: level 4 with a rate of 1 shows 200.
        GameObject.Find("PSSKILL01/value").GetComponent<Text>().text = (Mathf.Floor(a * (SKILL_C.DETAIL_PS_LIST[b].iryokuzoukati) * 50)).ToString();

        //テクニカルオーラ
        b = 1;
        GameObject.Find("PSSKILL02/needskillvalue").GetComponent<Text>().text = SKILL_C.DETAIL_PS_LIST[b].rank.ToString();
        GameObject.Find("PSSKILL02/costtpvalue").GetComponent<Text>().text = Mathf.FloorToInt(SKILL_C.DETAIL_PS_LIST[b].syouhitp * PLAYER_SLV_C.S_PS_ARRAY[b]).ToString();
        a = PLAYER_SLV_C.S_PS_ARRAY[b];

        GameObject.Find("PSSKILL02/name").GetComponent<Text>().text = "テクニカルオーラLv." + a.ToString();
        GameObject.Find("PSSKILL02/value").GetComponent<Text>().text = (Mathf.Floor(a * (SKILL_C.DETAIL_PS_LIST[b].iryokuzoukati) * 20)).ToString();

        //自動回復
        b = 2;
        GameObject.Find("PSSKILL03/needskillvalue").GetComponent<Text>().text = SKILL_C.DETAIL_PS_LIST[b].rank.ToString();
        GameObject.Find("PSSKILL03/costtpvalue").GetComponent<Text>().text = Mathf.FloorToInt(SKILL_C.DETAIL_PS_LIST[b].syouhitp * PLAYER_SLV_C.S_PS_ARRAY[b]).ToString();
        a = PLAYER_SLV_C.S_PS_ARRAY[b];

        // The third passive's ratio falls by iryokuzoukati per level and is held at no less than
        // 0.3. Example: rate 0.02 at level 10 gives 0.8; at level 40 the result would be 0.2, so
        // it shows 0.300.
        float srt = 1f - (a * SKILL_C.DETAIL_PS_LIST[b].iryokuzoukati);

        if (srt <= 0.3f)
            srt = 0.3f;

        // "N3" prints three decimals, using the current culture's separators.
        GameObject.Find("PSSKILL03/value").GetComponent<Text>().text = (srt).ToString("N3");
    }
}

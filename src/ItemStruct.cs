/*
 * Defines the inventory records and the static routines that turn them into PlayerPrefs strings
 * and back. SC joins the four shortcut slots of GSD.SHORTCUT_ARRAY into one comma-separated string
 * and splits it back on load. INVSAVE serialises one chosen collection per call, with ',' between
 * fields, ';' between records and ':' between equipment groups, and stores most of them through
 * EncryptScript.EncStr. INVLOAD reads every collection back with the same separators, prefers the
 * decrypted copy, and also rebuilds fixed tables in GSD; it expects GSD.E_INV_LIST_LIST_GL to
 * already hold a slot for each stored group.
 */
using UnityEngine;
using UnityEngine.UI;
using System.Collections.Generic;
using CodeStage.AntiCheat.ObscuredTypes;

/// <summary>
/// One equipment entry as written by INVSAVE cases 1 and 4; the constructor's parameter order
/// matches the fifteen comma-separated fields in those strings, with EQFLG and LOCKFLG saved as 1
/// or 0.
/// </summary>
public class EQUIP_INV_C    //EQUIP INVENTORY CLASS
{
    public string 			ID;
    public int 				ELEMENT;
    public ObscuredInt 		PLUSVALUE;
    public ObscuredInt 		OP1;
    public ObscuredInt 		OP2;
    public ObscuredInt 		OP3;
    public ObscuredInt 		OP1VALUE;
    public ObscuredInt 		OP2VALUE;
    public ObscuredInt 		OP3VALUE;
    public ObscuredInt 		EQRANK;
    public bool 			EQFLG;
    public bool 			LOCKFLG;
    public ObscuredInt 		GATYA_FLG;
    public ObscuredInt 		RECNT;
    public ObscuredInt 		AWAKE;

    /// <summary>
    /// Parameters come as op1, op1value, op2, op2value, op3, op3value, which differs from the field
    /// declaration order; INVLOAD passes values in this parameter order.
    /// </summary>
    public EQUIP_INV_C(string ids, int elem, int pvalue, int op1, int op1value, int op2, int op2value, int op3, int op3value, int eqrank, bool eqflg, bool lockflg, int gatyaflg, int recnt, int awake)
    {
        ID 				= ids;
        ELEMENT 		= elem;
        PLUSVALUE		= pvalue;
        OP1				= op1;
        OP2				= op2;
        OP3				= op3;
        OP1VALUE		= op1value;
        OP2VALUE		= op2value;
        OP3VALUE		= op3value;
        EQRANK			= eqrank;
        EQFLG			= eqflg;
        LOCKFLG			= lockflg;
        GATYA_FLG		= gatyaflg;
        RECNT			= recnt;
        AWAKE			= awake;
    }
    public EQUIP_INV_C(){}
}

/// <summary>
/// ID and count pair kept as obscured values; INVSAVE case 2 writes each as "ID,count" and INVLOAD
/// rebuilds GSD.O_INV_LIST_GL from that text.
/// </summary>
public class ITEM_INV_C         //SUB INVENTORY CLASS
{
    public ObscuredString 	IDs;
    public ObscuredInt 		COUNTv;

    public ITEM_INV_C(string ids, int count)
    {
        IDs		= ids;
        COUNTv	= count;
    }
}

public static class SC
{
    /// <summary>
    /// ショートカットセーブ
    /// </summary>
    public static void ShortCutSave()
    {
        string SCSAVE = string.Empty;

        // Only the first four slots are written, so GSD.SHORTCUT_ARRAY must hold at least four
        // entries; each slot is followed by a comma.
        for (int i = 0; i < 4; i++)
        {
            SCSAVE = SCSAVE + GSD.SHORTCUT_ARRAY[i] + ",";
        }
        // Drops the comma after the last slot: slots a, b, c, d first give "a,b,c,d," and then
        // "a,b,c,d".
        SCSAVE = SCSAVE.Substring(0, SCSAVE.Length - 1);
        PlayerPrefs.SetString("SCLIST", SCSAVE);
        PlayerPrefs.Save();
    }

    /// <summary>
    /// ショートカットロード
    /// </summary>
    public static void ShortCutLoad()
    {
        string SCLOAD = PlayerPrefs.GetString("SCLIST");
        // An empty or missing key leaves the current array untouched; otherwise the array is
        // replaced by the split result, which has four entries when the text came from
        // ShortCutSave.
        if (SCLOAD != string.Empty)
        {
            GSD.SHORTCUT_ARRAY = SCLOAD.Split(',');
        }
    }
}

public static class INVITEM_SAVE        //INVENTORY ITEM SAVE CLASS
{
    /// <summary>
    /// アイテムインベントリーセーブ
    /// </summary>
    public static void INVSAVE(int no)
    {
        // While GSD.END_FLG is true nothing is built or stored, and PlayerPrefs.Save is not called
        // either.
        if (GSD.END_FLG == false)
        {
            string PLAL = string.Empty;
            int ef = 0;
            int lf = 0;
            // Case 0 writes C_INV_LIST_GL, 1 the equipment groups, 2 O_INV_LIST_GL, 4 the archive
            // groups and 5 both RENO lists; any other value writes no key but still reaches
            // PlayerPrefs.Save.
            switch (no)
            {
                case 0:
                    for (int k = 0; k < GSD.C_INV_LIST_GL.Count; k++)
                    {
                        // Each entry becomes "ID,count;", so two entries give "x,3;y,1;" before
                        // the trailing ';' is cut.
                        PLAL = PLAL + (string)GSD.C_INV_LIST_GL[k].ID + "," + GSD.C_INV_LIST_GL[k].COUNTv.ToString() + ";";
                    }
                    // The guard keeps an empty list away from Substring with a length of -1; the
                    // empty string is still saved.
                    if (PLAL != string.Empty)
                    {
                        PLAL = PLAL.Substring(0, PLAL.Length - 1);
                    }
                    // The same text is stored twice, plainly under this key and encrypted under
                    // "CIMAGS"; INVLOAD uses the encrypted copy whenever it is longer than three
                    // characters.
                    PlayerPrefs.SetString("C_INV_LIST_GL", PLAL);
                    string CINVMAGS = EncryptScript.EncStr(PLAL);
                    PlayerPrefs.SetString("CIMAGS", CINVMAGS);
                    break;
                case 1:
                    // Groups are written in index order from 0 to GSD.EQUIP_CGL - 1, so a group's
                    // position in the string is its slot index on load.
                    for (int f = 0; f < GSD.EQUIP_CGL; f++)
                    {
                        if (GSD.E_INV_LIST_LIST_GL[f].Count != 0)
                        {
                            for (int h = 0; h < GSD.E_INV_LIST_LIST_GL[f].Count; h++)
                            {
                                EQUIP_INV_C EQCL = GSD.E_INV_LIST_LIST_GL[f][h];

                                // Flags are written as 1 or 0 because INVLOAD treats only 1 as
                                // true.
                                if (EQCL.EQFLG) ef = 1; else ef = 0;
                                if (EQCL.LOCKFLG) lf = 1; else lf = 0;
                                // Fifteen fields in constructor order, ending with ';'. INVLOAD
                                // reads them by position, so reordering them here breaks the
                                // loading of existing saves.
                                PLAL = PLAL + EQCL.ID + "," + EQCL.ELEMENT.ToString() + "," + EQCL.PLUSVALUE.ToString() + "," + EQCL.OP1.ToString() + "," + EQCL.OP1VALUE.ToString() + "," + EQCL.OP2.ToString() + "," + EQCL.OP2VALUE.ToString() + "," + EQCL.OP3.ToString() + "," + EQCL.OP3VALUE.ToString() + "," + EQCL.EQRANK + "," + ef.ToString() + "," + lf.ToString() + "," + EQCL.GATYA_FLG.ToString() + "," + EQCL.RECNT.ToString() + "," + EQCL.AWAKE.ToString() + ";";
                            }
                        }
                        // Every group gets a ':' even when it is empty, which keeps the group
                        // indices aligned. For example, groups holding r1 and nothing give
                        // "r1;::", and after the last ':' is cut this becomes "r1;:", which splits
                        // back into two groups.
                        PLAL += ":";
                    }
                    PLAL = PLAL.Substring(0, PLAL.Length - 1);
                    PlayerPrefs.SetString("E_INV_LIST_GL", PLAL);
                    string EQUIPMAGS = EncryptScript.EncStr(PLAL);
                    PlayerPrefs.SetString("EMAGS", EQUIPMAGS);
                    break;
                case 2:
                    {
                        for (int k = 0; k < GSD.O_INV_LIST_GL.Count; k++)
                        {
                            PLAL = PLAL + (string)GSD.O_INV_LIST_GL[k].IDs + "," + GSD.O_INV_LIST_GL[k].COUNTv.ToString() + ";";
                        }
                        if (PLAL != string.Empty)
                        {
                            PLAL = PLAL.Substring(0, PLAL.Length - 1);
                        }
                        PlayerPrefs.SetString("O_INV_LIST_GL", PLAL);
                        string OINVMAGS = EncryptScript.EncStr(PLAL);
                        PlayerPrefs.SetString("OIMAGS", OINVMAGS);
                        break;
                    }
                case 4:
                    // Same layout as case 1 but over GSD.E_ARCHIVE_LIST_GL, and only the encrypted
                    // form is stored, under "PLALGR".
                    for (int f = 0; f < GSD.EQUIP_CGL; f++)
                    {
                        if (GSD.E_ARCHIVE_LIST_GL[f].Count != 0)
                        {
                            for (int h = 0; h < GSD.E_ARCHIVE_LIST_GL[f].Count; h++)
                            {
                                EQUIP_INV_C EQCL = GSD.E_ARCHIVE_LIST_GL[f][h];

                                if (EQCL.EQFLG) ef = 1; else ef = 0;
                                if (EQCL.LOCKFLG) lf = 1; else lf = 0;
                                PLAL = PLAL + EQCL.ID + "," + EQCL.ELEMENT.ToString() + "," + EQCL.PLUSVALUE.ToString() + "," + EQCL.OP1.ToString() + "," + EQCL.OP1VALUE.ToString() + "," + EQCL.OP2.ToString() + "," + EQCL.OP2VALUE.ToString() + "," + EQCL.OP3.ToString() + "," + EQCL.OP3VALUE.ToString() + "," + EQCL.EQRANK + "," + ef.ToString() + "," + lf.ToString() + "," + EQCL.GATYA_FLG.ToString() + "," + EQCL.RECNT.ToString() + "," + EQCL.AWAKE.ToString() + ";";
                            }
                        }
                        PLAL += ":";
                    }
                    PLAL = PLAL.Substring(0, PLAL.Length - 1);
                    string EQUIPMAGS2 = EncryptScript.EncStr(PLAL);
                    PlayerPrefs.SetString("PLALGR", EQUIPMAGS2);
                    break;
                case 5:
                    // Each RENO list is saved as comma-separated values without a trailing comma,
                    // encrypted, under a key named after the list. PLAL is cleared in between so
                    // the second string does not contain the first.
                    for (int k = 0; k < GSD.RENO_LIST_GL1.Count; k++)
                    {
                        PLAL = PLAL + GSD.RENO_LIST_GL1[k].ToString() + ",";
                    }
                    if (PLAL != string.Empty)
                    {
                        PLAL = PLAL.Substring(0, PLAL.Length - 1);
                    }
                    string RN1 = EncryptScript.EncStr(PLAL);
                    PlayerPrefs.SetString("RENO_LIST_GL1", RN1);
                    PLAL = string.Empty;
                    for (int k = 0; k < GSD.RENO_LIST_GL2.Count; k++)
                    {
                        PLAL = PLAL + GSD.RENO_LIST_GL2[k].ToString() + ",";
                    }
                    if (PLAL != string.Empty)
                    {
                        PLAL = PLAL.Substring(0, PLAL.Length - 1);
                    }
                    RN1 = EncryptScript.EncStr(PLAL);
                    PlayerPrefs.SetString("RENO_LIST_GL2", RN1);
                    break;
                default:
                    break;
            }

            // Flushes whatever keys the chosen case has set.
            PlayerPrefs.Save();
        }

    }

    /// <summary>
    /// アイテムインベントリーロード
    /// </summary>
    public static void INVLOAD()
    {
        string PLAL = string.Empty;
        string[] CHOP1, CHOP2, CHOP3;
        string npc = string.Empty;
        int npi = 0;

        //CONSUME_ITEM
        PLAL = PlayerPrefs.GetString("C_INV_LIST_GL");
        // The plain copy read just above is used only when the encrypted copy is missing or three
        // characters or shorter; otherwise the decrypted text replaces it.
        string CINVMAGS = PlayerPrefs.GetString("CIMAGS");
        if (CINVMAGS == string.Empty)
        {
            // No data to decrypt
        }
        else if (CINVMAGS.Length > 3)
        {
            PLAL = EncryptScript.DecStr(CINVMAGS);
        }
        // Entries are appended to GSD.C_INV_LIST_GL without clearing it first; each "ID,count"
        // piece is split on ',' and its count is parsed with int.Parse.
        if (PLAL != string.Empty)
        {
            CHOP1 = PLAL.Split(';');
            for (int s = 0; s < CHOP1.Length; s++)
            {
                CHOP2 = CHOP1[s].Split(',');

                npc = CHOP2[0];
                npi = int.Parse(CHOP2[1]);
                GSD.C_INV_LIST_GL.Add(new CONSUME_INV_C(npc, npi));
            }
        }

        npi = 0;
        npc = string.Empty;
        PLAL = string.Empty;
        PLAL = PlayerPrefs.GetString("E_INV_LIST_GL");
        string EINVMAGS = PlayerPrefs.GetString("EMAGS");
        if (EINVMAGS == string.Empty)
        {
            // No data to decrypt
        }
        else if (EINVMAGS.Length > 3)
        {
            PLAL = EncryptScript.DecStr(EINVMAGS);
        }

        // Group z of the string fills slot z of GSD.E_INV_LIST_LIST_GL, so that list must already
        // have enough slots. An empty string still yields one empty group, so slot 0 is then
        // replaced by an empty list.
        CHOP1 = PLAL.Split(':');

        for (int z = 0; z < CHOP1.Length; z++)
        {
            // A fresh list for each group keeps the slots from sharing one list; afterwards
            // GSD.E_INV_LIST_GL is left pointing at the last group built.
            GSD.E_INV_LIST_GL = new List<EQUIP_INV_C>();

            CHOP2 = CHOP1[z].Split(';');

            for (int y = 0; y < CHOP2.Length; y++)
            {
                CHOP3 = CHOP2[y].Split(',');
                // Pieces that are too short are skipped, including the empty piece left after each
                // record's trailing ';'.
                if (CHOP3.Length >= 11)
                {
                    npc = CHOP3[0];
                    int elem = int.Parse(CHOP3[1]);
                    int pval = int.Parse(CHOP3[2]);
                    int op1 = int.Parse(CHOP3[3]);
                    int op1val = int.Parse(CHOP3[4]);
                    int op2 = int.Parse(CHOP3[5]);
                    int op2val = int.Parse(CHOP3[6]);
                    int op3 = int.Parse(CHOP3[7]);
                    int op3val = int.Parse(CHOP3[8]);
                    int eqrank = int.Parse(CHOP3[9]);
                    int eint = int.Parse(CHOP3[10]);
                    int lint = int.Parse(CHOP3[11]);
                    int gatyaflg = 0;
                    // Fields 12 to 14 are optional: records saved with fewer fields get 0 for
                    // GATYA_FLG, RECNT and AWAKE.
                    if (CHOP3.Length >= 13)
                    {
                        gatyaflg = int.Parse(CHOP3[12]);
                    }
                    else
                    {
                        gatyaflg = 0;
                    }
                    if (CHOP3.Length >= 14)
                    {
                        // npi carries the value at index 13 into the constructor's recnt
                        // parameter.
                        npi = int.Parse(CHOP3[13]);
                    }
                    else
                    {
                        npi = 0;
                    }
                    int awake = 0;
                    if (CHOP3.Length >= 15)
                    {
                        awake = int.Parse(CHOP3[14]);
                    }
                    else
                    {
                        awake = 0;
                    }
                    bool eqflg, lockflg;

                    // Only 1 counts as true, which matches the 1 or 0 written by INVSAVE.
                    if (eint == 1)
                    {
                        eqflg = true;
                    }
                    else
                    {
                        eqflg = false;
                    }
                    if (lint == 1)
                    {
                        lockflg = true;
                    }
                    else
                    {
                        lockflg = false;
                    }
                    GSD.E_INV_LIST_GL.Add(new EQUIP_INV_C(npc, elem, pval, op1, op1val, op2, op2val, op3, op3val, eqrank, eqflg, lockflg, gatyaflg, npi, awake));
                }
            }
            GSD.E_INV_LIST_LIST_GL[z] = GSD.E_INV_LIST_GL;

        }

        npi = 0;
        npc = string.Empty;

        PLAL = string.Empty;
        PLAL = PlayerPrefs.GetString("O_INV_LIST_GL");
        string OINVMAGS = PlayerPrefs.GetString("OIMAGS");
        if (OINVMAGS == string.Empty)
        {
            // No data to decrypt
        }
        else if (OINVMAGS.Length > 3)
        {
            PLAL = EncryptScript.DecStr(OINVMAGS);
        }

        // Same "ID,count;" format as the C list; the entries are appended to GSD.O_INV_LIST_GL as
        // ITEM_INV_C objects without clearing it first.
        if (PLAL != string.Empty)
        {
            CHOP1 = PLAL.Split(';');
            for (int x = 0; x < CHOP1.Length; x++)
            {
                CHOP2 = CHOP1[x].Split(',');

                npc = CHOP2[0];
                npi = int.Parse(CHOP2[1]);
                GSD.O_INV_LIST_GL.Add(new ITEM_INV_C(npc, npi));

            }
        }

        npi = 0;
        npc = string.Empty;
        PLAL = string.Empty;
        //M_TABLE
        GSD.MACHINE_TABLE = new List<List<int>>();
        // 0
        List<int> M1 = new List<int>();
        List<int> M2 = new List<int>();

        // M1 gets ten values followed by -1 and becomes MACHINE_TABLE[0]; M2 below gets five
        // values followed by -1 and becomes index 1.
        M1.Add(10);
        M1.Add(25);
        M1.Add(40);
        M1.Add(70);
        M1.Add(140);
        M1.Add(350);
        M1.Add(700);
        M1.Add(1200);
        M1.Add(2500);
        M1.Add(3800);
        M1.Add(-1);

        GSD.MACHINE_TABLE.Add(M1);

        // 1
        M2.Add(30);
        M2.Add(60);
        M2.Add(120);
        M2.Add(300);
        M2.Add(600);
        M2.Add(-1);

        GSD.MACHINE_TABLE.Add(M2);

        //MONEY_TABLE
        GSD.MACHINE_GOLD_TABLE = new List<long>();

        // These literals exceed int.MaxValue, which is why this table is a List<long>.
        GSD.MACHINE_GOLD_TABLE.Add(10000000000);
        GSD.MACHINE_GOLD_TABLE.Add(5000000000);

        //RENO_TABLES
        GSD.RENO_LIST_GL1 = new List<int>();
        GSD.RENO_LIST_GL2 = new List<int>();
        // Both RENO lists start filled with zeros: GL1 with 10 entries and GL2 with 20, because
        // each pass adds two. Saved values then overwrite them by position, and any later entries
        // stay 0.
        for (int k = 0; k < 10; k++)
        {
            GSD.RENO_LIST_GL1.Add(0);

            GSD.RENO_LIST_GL2.Add(0);
            GSD.RENO_LIST_GL2.Add(0);
        }

        string RNL = PlayerPrefs.GetString("RENO_LIST_GL1");
        if (RNL == string.Empty)
        {
            // No data to decrypt
        }
        else if (RNL.Length > 3)
        {
            PLAL = EncryptScript.DecStr(RNL);
            string[] N2 = PLAL.Split(',');
            for (int k = 0; k < N2.Length; k++)
            {
                GSD.RENO_LIST_GL1[k] = int.Parse(N2[k]);
            }
        }


        RNL = PlayerPrefs.GetString("RENO_LIST_GL2");
        if (RNL == string.Empty)
        {
            // No data to decrypt
        }
        else if (RNL.Length > 3)
        {
            PLAL = EncryptScript.DecStr(RNL);
            string[] N2 = PLAL.Split(',');
            for (int k = 0; k < N2.Length; k++)
            {
                GSD.RENO_LIST_GL2[k] = int.Parse(N2[k]);
            }
        }

        string PLAL2 = string.Empty;
        string PNL = string.Empty;
        bool L1Flg = false;

        GSD.E_ARCHIVE_LIST_GL = new List<List<EQUIP_INV_C>>();

        // The archive starts as six empty groups, so every slot exists even when there is no save
        // data.
        for (int k = 0; k < 6; k++)
        {
            List<EQUIP_INV_C> EV3 = new List<EQUIP_INV_C>();

            GSD.E_ARCHIVE_LIST_GL.Add(EV3);
        }

        // An empty key sets L1Flg so that nothing is parsed; otherwise decryption needs more than
        // six characters.
        PNL = PlayerPrefs.GetString("PLALGR");
        if (PNL == string.Empty)
        {
            L1Flg = true;
        }
        else if (PNL.Length > 6)
        {
            PLAL = EncryptScript.DecStr(PNL);
        }

        if (PLAL != string.Empty)
        {
            List<EQUIP_INV_C> VSL = new List<EQUIP_INV_C>();

            if (L1Flg == false)
            {
                CHOP1 = PLAL.Split(':');

                for (int z = 0; z < CHOP1.Length; z++)
                {
                    CHOP2 = CHOP1[z].Split(';');

                    // The loop bound skips the last piece of each group, because every saved
                    // record ends with ';'. For example, "a;b;" splits into "a", "b" and "", and
                    // only the first two are read.
                    for (int y = 0; y < CHOP2.Length - 1; y++)
                    {
                        PLAL2 = CHOP2[y];
                        CHOP3 = PLAL2.Split(',');
                        if (CHOP3.Length >= 11)
                        {
                            npc = CHOP3[0];
                            int elem = int.Parse(CHOP3[1]);
                            int pval = int.Parse(CHOP3[2]);
                            int op1 = int.Parse(CHOP3[3]);
                            int op1val = int.Parse(CHOP3[4]);
                            int op2 = int.Parse(CHOP3[5]);
                            int op2val = int.Parse(CHOP3[6]);
                            int op3 = int.Parse(CHOP3[7]);
                            int op3val = int.Parse(CHOP3[8]);
                            int eqrank = int.Parse(CHOP3[9]);
                            int eint = int.Parse(CHOP3[10]);
                            int lint = int.Parse(CHOP3[11]);
                            int gatyaflg = 0;
                            // Same optional-field defaults and 1-or-0 flag reading as in the
                            // equipment inventory above.
                            if (CHOP3.Length >= 13)
                            {
                                gatyaflg = int.Parse(CHOP3[12]);
                            }
                            else
                            {
                                gatyaflg = 0;
                            }
                            if (CHOP3.Length >= 14)
                            {
                                npi = int.Parse(CHOP3[13]);
                            }
                            else
                            {
                                npi = 0;
                            }
                            int awake = 0;
                            if (CHOP3.Length >= 15)
                            {
                                awake = int.Parse(CHOP3[14]);
                            }
                            else
                            {
                                awake = 0;
                            }
                            bool eqflg, lockflg;

                            if (eint == 1)
                            {
                                eqflg = true;
                            }
                            else
                            {
                                eqflg = false;
                            }
                            if (lint == 1)
                            {
                                lockflg = true;
                            }
                            else
                            {
                                lockflg = false;
                            }
                            VSL.Add(new EQUIP_INV_C(npc, elem, pval, op1, op1val, op2, op2val, op3, op3val, eqrank, eqflg, lockflg, gatyaflg, npi, awake));
                        }
                    }
                    // Group z of the string replaces archive slot z, and a new VSL is created for
                    // the next group so that slots never share one list.
                    GSD.E_ARCHIVE_LIST_GL[z] = VSL;

                    VSL = new List<EQUIP_INV_C>();
                }

            }
        }
    }
}

/*
 * Limit record for one option number: NO, GRANT_FLG, DROP_KEISU and two ObscuredInt caps kept
 * encoded in memory, all set by the constructor.
 */
using UnityEngine;

using CodeStage.AntiCheat.ObscuredTypes;

public class OP_LIMIT_C
{
    public int NO;
    public bool GRANT_FLG;
    public ObscuredInt DROP_V_MAX;
    public ObscuredInt STRONG_LIMIT;
    public int DROP_KEISU;

    public OP_LIMIT_C(int no, bool grantflg, int dropvmax, int stronglim, int keisu)
    {
        NO = no;
        GRANT_FLG = grantflg;
        DROP_V_MAX = dropvmax;
        STRONG_LIMIT = stronglim;
        DROP_KEISU = keisu;
    }

    public OP_LIMIT_C() { }
}

/*
 * Holds one shared static integer, LNO, which starts at zero.
 */
using UnityEngine;

public static class LEGEND_TABLE_C
{
    public static int LNO = 0;
}

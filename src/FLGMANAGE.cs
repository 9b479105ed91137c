/*
 * Writes a value into GSD.FLG_LIST and immediately saves the flags through PLAYER_C.FLG_SAVE.
 */
using UnityEngine;

public static class FLGMANAGE 
{
    public static void FLG_SET (int flgno, int value)
    {
        GSD.FLG_LIST[flgno] = value;
        PLAYER_C.FLG_SAVE();
    }

   
}

/*
 * Applies periodic HP and TP regeneration or drain to the player on two independent timers, each
 * reloaded from GSD.HTT_GET after it fires.
 */
using UnityEngine;

public class AUTOHEAL_SCRIPT : MonoBehaviour
{
    float HTimes = 5.0f;
    float TTimes = 5.0f;
    int ibuff = 0;

    void FixedUpdate()
    {
        HTimes -= Time.deltaTime;

        if (HTimes < 0)
        {
            HTimes = GSD.HTT_GET(0);

            ibuff = GSD.NOW_STATUS_GET("HPAUTO");

            if (ibuff < 0)
            {
                // The check runs after subtracting: HP 7 with a drain of 4 drops to 3, and since 4
                // >= 3 it is set to 1, while HP 10 would stay at 6.
                PLAYER_C.PL_NOW_HP -= ibuff * -1;
                if (Mathf.Abs(ibuff) >= PLAYER_C.PL_NOW_HP)
                {
                    PLAYER_C.PL_NOW_HP = 1;
                }
            }
            else
            {
                PLAYER_C.PL_NOW_HP += ibuff;
            }
        }

        TTimes -= Time.deltaTime;

        if (TTimes < 0)
        {
            TTimes = GSD.HTT_GET(1);

            ibuff = GSD.NOW_STATUS_GET("TPAUTO");

            if (ibuff < 0)
            {
                PLAYER_C.PL_NOW_TP -= ibuff * -1;
                if ((long)(Mathf.Abs(ibuff)) >= PLAYER_C.PL_NOW_TP)
                {
                    PLAYER_C.PL_NOW_TP = 1;
                }
            }
            else
            {
                PLAYER_C.PL_NOW_TP += ibuff;
            }
        }
    }
}

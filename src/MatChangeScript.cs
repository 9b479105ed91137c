/*
 * Handles the material exchange window. P_P, P_M, R_P and R_M step the paid and received material
 * indices within 0 to 5, and each step refreshes the machine display. CHANGEMAT then repeats a
 * one-for-several trade COUNTER times.
 */
using UnityEngine;

public class MatChangeScript : MonoBehaviour
{
    /// <summary>
    /// Number of trades one CHANGEMAT call tries.
    /// </summary>
    public int COUNTER;

    public void CHANGEMAT()
    {
        int UC = 0;
        bool FA = false;

        // Units paid per unit received: a RENO_LIST_GL2[0] of 3 makes each trade cost 8.
        UC = 11 - GSD.RENO_LIST_GL2[0];


        // Trading a material for itself is rejected with a message.
        if (GSD.PUSH_MAT_ELEM == GSD.RECV_MAT_ELEM)
        {
            GSD.COGL_SCRIPT.InstantText("交換する素材が同じです。");
        }
        else
        {
            // Trades run one at a time; the first shortfall shows a message and stops the loop,
            // and trades already made are kept.
            for (int i = 0; i < COUNTER; i++)
            {
                if (GSD.MATERIAL_S_CHECK(GSD.PUSH_MAT_ELEM, UC))
                {
                    // Material indices: 0 grass, 1 wood, 2 cloth, 3 iron, 4 stone, 5 soul; any
                    // other index changes nothing.
                    switch (GSD.PUSH_MAT_ELEM)
                    {
                        case 0:
                            PLAYER_C.PL_GRASS -= UC;
                            break;
                        case 1:
                            PLAYER_C.PL_WOOD -= UC;
                            break;
                        case 2:
                            PLAYER_C.PL_CLOTH -= UC;
                            break;
                        case 3:
                            PLAYER_C.PL_IRON -= UC;
                            break;
                        case 4:
                            PLAYER_C.PL_STONE -= UC;
                            break;
                        case 5:
                            PLAYER_C.PL_SOUL -= UC;
                            break;
                    }

                    // Marks that at least one trade went through.
                    FA = true;

                    switch (GSD.RECV_MAT_ELEM)
                    {
                        case 0:
                            PLAYER_C.PL_GRASS++;
                            break;
                        case 1:
                            PLAYER_C.PL_WOOD++;
                            break;
                        case 2:
                            PLAYER_C.PL_CLOTH++;
                            break;
                        case 3:
                            PLAYER_C.PL_IRON++;
                            break;
                        case 4:
                            PLAYER_C.PL_STONE++;
                            break;
                        case 5:
                            PLAYER_C.PL_SOUL++;
                            break;
                    }
                }
                else
                {
                    GSD.COGL_SCRIPT.InstantText("素材が不足しています。");
                    break;
                }
            }


            // The trade display and sound are refreshed only if some trade succeeded.
            if (FA)
            {
                GSD.COGL.GetComponent<SET_TRADE_SCRIPT>().TRADE_MAT_SHOW_UPDATE_F();
                GSD.GLAC_GL.GetComponent<ClipPlayScript>().acPlay();
            }
        }


    }

    public void P_P()
    {
        GSD.PUSH_MAT_ELEM++;
        // The received index is kept within 0 to 5 the same way below.
        if (GSD.PUSH_MAT_ELEM >= 6)
        {
            GSD.PUSH_MAT_ELEM = 5;
        }

        GSD.COGL_SCRIPT.MACHINE_SHOW_SET();
    }

    public void P_M()
    {
        GSD.PUSH_MAT_ELEM--;
        if (GSD.PUSH_MAT_ELEM <= 0)
        {
            GSD.PUSH_MAT_ELEM = 0;
        }

        GSD.COGL_SCRIPT.MACHINE_SHOW_SET();
    }

    public void R_P()
    {
        GSD.RECV_MAT_ELEM++;
        if (GSD.RECV_MAT_ELEM >= 6)
        {
            GSD.RECV_MAT_ELEM = 5;
        }

        GSD.COGL_SCRIPT.MACHINE_SHOW_SET();
    }

    public void R_M()
    {
        GSD.RECV_MAT_ELEM--;
        if (GSD.RECV_MAT_ELEM <= 0)
        {
            GSD.RECV_MAT_ELEM = 0;
        }

        GSD.COGL_SCRIPT.MACHINE_SHOW_SET();
    }

    /// <summary>
    /// Both selections reset to 0 before the window's parent object is destroyed.
    /// </summary>
    public void WINDOW_CLOSE()
    {
        GSD.RECV_MAT_ELEM = 0;
        GSD.PUSH_MAT_ELEM = 0;
        GSD.CanselAudio.Play();
        Destroy(gameObject.transform.parent.gameObject);
    }
}

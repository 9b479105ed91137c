/*
 * Spends status points on the stat at index SNO, one point per pass, then refreshes the status
 * display and saves player and stat data.
 */
using UnityEngine;
using UnityEngine.UI;

public class StatusLvUpScript : MonoBehaviour {
    public int SNO;
    public int CNT = 1;
    public void UP()
    {
        int zancount = 0;
        // A CNT other than 10 always spends a single point; with CNT 10 the batch size follows
        // PL_SMAG_C.
        int donowhile = 1;
        //１０００回分
        if (PLAYER_C.PL_SMAG_C == 2 && CNT == 10)
        {
            donowhile = 1000;
        }
        //１００回
        if (PLAYER_C.PL_SMAG_C == 1 && CNT == 10)
        {
            donowhile = 100;
        }
        //１０回
        if (PLAYER_C.PL_SMAG_C == 0 && CNT == 10)
        {
            donowhile = 10;
        }

        for (int i = 0; i < donowhile; i++)
        {
            if (PLAYER_C.PL_STATUSPOINT >= 1)
            {
                PLAYER_C.PL_STATUSPOINT--;
                PLAYER_C.PL_AR_STATUSPOINT++;
                GSD.BSLIST_GL[SNO].VALUE++;
                // Sound, pop animations and the gain text play only when the first pass succeeds,
                // not once per point.
                if (i < 1)
                {
                    GSD.LAC_GL.GetComponent<ClipPlayScript>().acPlay();
                    iTween.PunchScale(GameObject.Find("StatusPoint"), iTween.Hash("x", 0.32f, "y", 0.32f, "delay", 0, "time", 0.3f));
                    iTween.PunchScale(this.gameObject, iTween.Hash("x", 0.32f, "y", 0.32f, "delay", 0, "time", 0.3f));
                    GSD.COGL_SCRIPT.PUpInstantText();
                }
            }
            else
            {
                zancount++;
                // zancount limits the shortage message to one per call. With 7 points and a batch
                // of 10, 7 points are spent and the message appears once.
                if (zancount <= 1)
                {
                    GSD.COGL.GetComponent<ContinueObject>().InstantText("ステータスポイントが不足しています。");
                }
            }
        }

        GameObject.Find("StatusPoint").GetComponent<Text>().text = PLAYER_C.PL_STATUSPOINT.ToString();
        GameObject.Find("ContinueOBJ").GetComponent<SET_PARAMETER_SCRIPT>().STATUS_AL_SET();
        GameObject.Find("ContinueOBJ").GetComponent<SET_PARAMETER_SCRIPT>().STATUS_VALUE_SET();

        PLAYER_C.PL_SAVE();
        PL_DATA.PLAYER_BS_SAVE();
    }
}

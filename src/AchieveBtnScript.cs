/*
 * Opens the achievement menu and writes the player's lifetime counters into labelled text objects
 * found by name.
 */
using UnityEngine;
using UnityEngine.UI;

public class AchieveBtnScript : MonoBehaviour
{
    public void ACBTN_CLICK()
    {
        // Menu window 2 is shown before the counters are written.
        GSD.MENUWNDSCALER(2);
        ZissekiSet();
    }

    public void ZissekiSet()
    {
        // PL_TIME is in seconds and is split into hours, minutes and seconds: 3725 shows as 01, 02
        // and 05, and hours above 99 print more than two digits.
        GameObject.Find("l01_V").GetComponent<Text>().text = string.Format("{0:00} 時間 {1:00} 分 {2:00} 秒" ,(long)PLAYER_C.PL_TIME / 60 / 60 , (long)PLAYER_C.PL_TIME / 60 % 60 , (long)(PLAYER_C.PL_TIME) % 60);
        GameObject.Find("l02_V").GetComponent<Text>().text = PLAYER_C.PL_MOB_COUNTER.ToString();
        GameObject.Find("l03_V").GetComponent<Text>().text = PLAYER_C.PL_SCLEAR.ToString();
        // Lifetime experience and gold pass through GSD.DConv before display, unlike the plain
        // counters.
        GameObject.Find("l04_V").GetComponent<Text>().text = GSD.DConv(PLAYER_C.PL_EXP_ALL).ToString();
        GameObject.Find("l05_V").GetComponent<Text>().text = GSD.DConv(PLAYER_C.PL_GOLD_ALL).ToString();
        GameObject.Find("l06_V").GetComponent<Text>().text = PLAYER_C.PL_MATERIAL.ToString();
        GameObject.Find("l07_V").GetComponent<Text>().text = PLAYER_C.PL_RC.ToString();
        GameObject.Find("l08_V").GetComponent<Text>().text = PLAYER_C.PL_STRONG_COUNTER.ToString();
        GameObject.Find("l09_V").GetComponent<Text>().text = PLAYER_C.PL_DR_COUNTER.ToString();
        GameObject.Find("l10_V").GetComponent<Text>().text = PLAYER_C.PL_EQGET_COUNTER.ToString();
        GameObject.Find("l11_V").GetComponent<Text>().text = PLAYER_C.PL_ART_COUNTER.ToString();
        GameObject.Find("l12_V").GetComponent<Text>().text = PLAYER_C.PL_GAMES_COUNTER.ToString();
        GameObject.Find("l13_V").GetComponent<Text>().text = PLAYER_C.PL_MONSTER_Z.ToString();
        GameObject.Find("l15_V").GetComponent<Text>().text = PLAYER_C.PL_LEGACY_ALL.ToString();
    }
}

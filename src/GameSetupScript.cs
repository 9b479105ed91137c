/*
 * Checks about once a second until GSD.SETUP_FLG and GSD.VERCHECKOKFLG are both true, then, if
 * PLAYER_C.PL_ID is empty, waits 0.6 seconds and activates the ENTRYWND object unless GSD.yubiGL
 * is 1.
 */
using UnityEngine;
using System.Collections;

/// <summary>
/// 持っている本、装備品、ステータスの設定と他のスクリプトの操作
/// </summary>
public class GameSetupScript : MonoBehaviour
{
    private bool actflg = false;
    private bool okflg = false;
    private float times = 1f;
    private float maxtimes = 1f;
	
    // Update is called once per frame
    void Update()
    {          
        times -= Time.deltaTime;

        // Once both flags are seen, actflg stays true, so the player ID check happens at most once
        // per component.
        if (times < 0f && !actflg)
        {
            times = maxtimes;

            if (GSD.SETUP_FLG == true && GSD.VERCHECKOKFLG == true)
            {
                maxtimes = 120000f;
                actflg = true;
                if (PLAYER_C.PL_ID == string.Empty)
                {
                    StartCoroutine(SETNAMEIE());
                }
            }
        }            
    }
    public IEnumerator SETNAMEIE()
    {
        yield return new WaitForSeconds(0.6f);
        if (GSD.yubiGL != 1)
        {
            GameObject.Find("ENTRYWND").SetActive(true);
        }
    }
}

/*
 * Closes the return-to-town prompt, or on confirm runs a timed teardown that clears mobs and
 * chests, turns the stage off and loads the town while a guard overlay is shown.
 */
using UnityEngine.UI;
using UnityEngine;
using System.Collections;

public class TownBackScript : MonoBehaviour
{
    bool act;

    public void Close()
    {
        GSD.TownBackWND.SetActive(false);
        GameObject.Find("AllGuardWindow").transform.localScale = new Vector2(0, 0);
    }

    public void TGo()
    {
        // act blocks a second start while LoadingTown runs; it is cleared partway through.
        if (!act)
        {
            act = true;
            GSD.CAM_GL.transform.position = GSD.CAM_V2;
            StartCoroutine(LoadingTown());
        }
    }
    public IEnumerator LoadingTown()
    {
        GSD.TownBackWND.transform.localScale = new Vector2(0, 0);
        GameObject.Find("AllGuardWindow").transform.localScale = new Vector2(1, 1);
        yield return new WaitForSeconds(0.1f);
        foreach (Transform n in GSD.MOB_GROUP.transform)
        {
            Destroy(n.gameObject);
        }

        foreach (Transform n in GSD.CHESTGROUP_GL.transform)
        {
            Destroy(n.gameObject);
        }
        // Destroy is deferred, so this wait lets the cleared objects go before STAGE_OFF.
        yield return new WaitForSeconds(0.1f);
        GSD.STAGE_OFF();
        act = false;
        GSD.GAGE_SHOW(0);
        yield return new WaitForSeconds(0.2f);
        GameObject.Find("AllGuardWindow").transform.localScale = new Vector2(0, 0);
        GSD.COGL_SCRIPT.MACHIRE(0);
        // Scale is restored before hiding so the window appears at normal size when next
        // activated.
        GSD.TownBackWND.transform.localScale = new Vector2(1, 1);
        GSD.TownBackWND.SetActive(false);
    }



}

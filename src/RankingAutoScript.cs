/*
 * Counts one-second ticks in Update and, after 8800 ticks, calls RANKINSERT on the RankScript
 * beside GSD.COGL_SCRIPT and restarts the count.
 */
using UnityEngine;

public class RankingAutoScript : MonoBehaviour {

  private int seccounter;
  float times = 1.0f;
  float MaxTimes = 1.0f;
  float marg = 8800f;

  // Update is called once per frame
  void Update () {

    times -= Time.deltaTime;
    if( times <= 0.0f ){
      times = MaxTimes;
      seccounter ++;
      if (seccounter >= marg ){
        seccounter = 0;
        GSD.COGL_SCRIPT.GetComponent<RankScript>().RANKINSERT();
      }
    }
  }
}

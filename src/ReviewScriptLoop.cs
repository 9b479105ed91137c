/*
 * Once setup is done, checks every 45 seconds whether the review icon should appear. Each check
 * that passes shows the icon and restarts the timer, and the first check that fails destroys this
 * object.
 */
using UnityEngine;

public class ReviewScriptLoop : MonoBehaviour {
  private float Times = 45.0f;

  // Update is called once per frame
  void Update () {

    if( GSD.SETUP_FLG ){
  	  Times -= Time.deltaTime;
  	  if( Times < 0f )
  	  {
        if( GSD.ACT_FLG == 0 &&
        PLAYER_C.PL_GAMES_COUNTER >= 25  &&
				PLAYER_C.PL_RFLG == 0 &&
				PLAYER_C.PL_RC >= 40)
        {
          					// Setting ACT_FLG to 1 makes the next check fail, so the object
          					// destroys itself 45 seconds after showing the icon.
          					GSD.ACT_FLG = 1;
  					Times = 45.0f;
            GSD.REVIEW_ICON.SetActive(true);

      }else{
         Destroy( this.gameObject );
      }
  	  }
    }
  }
}

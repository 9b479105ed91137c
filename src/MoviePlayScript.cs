/*
 * Both methods hide the movie window and the field frame. If PL_ERDM is 0 they play a reward video
 * through Adfurikun; otherwise they call RHOUSYU directly.
 */
using UnityEngine;

public class MoviePlayScript : MonoBehaviour {
	
	public void MoviePlay(){
		GSD.FIELD_WAKU_OFF();
		GSD.MOVIEWND.transform.localScale = new Vector2(0,0);
		if(PLAYER_C.PL_ERDM == 0){
			//動画を再生する
			GameObject.Find ("AdfurikunMovieRewardUtility").GetComponent<Adfurikun> ().playMovieReward();
		}else{
			GSD.COGL_SCRIPT.RHOUSYU();
		}
	}
	
	public void MoviePlay2(){
		GSD.FIELD_WAKU_OFF();
		// Clears the flag that MovieIconScript sets when its orb countdown expires.
		GSD.ORBFLG = false;
		GSD.MOVIEWND.transform.localScale = new Vector2(0,0);
		if(PLAYER_C.PL_ERDM == 0){
			//動画を再生する
			GameObject.Find ("AdfurikunMovieRewardUtility").GetComponent<Adfurikun> ().playMovieReward();
		}else{
			GSD.COGL_SCRIPT.RHOUSYU();
		}
	}
}

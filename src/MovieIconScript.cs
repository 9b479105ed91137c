/*
 * Runs two shared countdowns in GSD. One shows MOVIEICONS from the first game on, and the other
 * sets ORBFLG from the second game on. Each resets to its period when it expires.
 */
using UnityEngine;

public class MovieIconScript : MonoBehaviour {
	
	float times = 50f;
	float times2 = 50f;
	
	void Start () {
		times = GSD.RMovieTime;
		times2 = GSD.RMovieTime_ORB;
	}
	
	void Update () {
		if(GSD.SETUP_FLG && PLAYER_C.PL_GAMES_COUNTER >=1){
			GSD.NOWRMovieTime -= Time.deltaTime;
			if(GSD.NOWRMovieTime < 0f){
				GSD.NOWRMovieTime = GSD.RMovieTime;
				GSD.MOVIEICONS.SetActive(true);
			}
		}
	}

	/// <summary>
	/// In FixedUpdate, Time.deltaTime returns the fixed time step.
	/// </summary>
	void FixedUpdate () {
		if(GSD.SETUP_FLG && PLAYER_C.PL_GAMES_COUNTER >=2){
			GSD.NOWRMovieTime_ORB -= Time.deltaTime;
			if(GSD.NOWRMovieTime_ORB < 0f){
				GSD.NOWRMovieTime_ORB = GSD.RMovieTime_ORB;
				GSD.ORBFLG = true;
			}
		}
	}
}

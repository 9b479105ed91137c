/*
 * Grants daily login coins once setup is done and PL_GAMES_COUNTER reaches 2. It compares the day
 * number from TimeManageScript.Hinichi with PL_LD and, on a new day, adds coins, shows a window
 * and saves.
 */
using UnityEngine;
using UnityEngine.UI;

public class LoginLoopCheck : MonoBehaviour {

	float times = 3.5f;
	float Mtimes = 1000.0f;

	void Start()
	{
		GSD.GOLDTEXTGL = GameObject.Find("GoldValue").GetComponent<Text>();
	}

	// Update is called once per frame
	void Update () {
		//ログインコイン
		if(GSD.SETUP_FLG == true && PLAYER_C.PL_GAMES_COUNTER >= 2){
			times -= Time.deltaTime;
			if(times < 0){
				// The first check happens after 3.5 seconds, and later checks come every 1000
				// seconds.
				times = Mtimes;
				int no = GSD.COGL.GetComponent<TimeManageScript>().Hinichi();
				//ログインコインのロジック
				if(PLAYER_C.PL_LD != no){
					PLAYER_C.PL_LD = no;
					GameObject loginwnd = (GameObject)Resources.Load("LOGINWND");

					// The integer overload excludes the upper bound, so the grant is 1, 2 or 3
					// coins.
					int getvalue = Random.Range(1,4);
					PLAYER_C.PL_DEC += getvalue;

					loginwnd = Instantiate(loginwnd, new Vector2(Screen.width / 2, Screen.height / 2), Quaternion.identity) as GameObject;
					if (loginwnd != null){
						loginwnd.transform.SetParent(GSD.CANVAS_GL.transform);
						loginwnd.transform.localScale = new Vector2(1.0f, 1.0f);
						loginwnd.transform.FindChild("COINV").GetComponent<Text>().text = "コインを" + getvalue + "枚ゲット！";
						iTween.PunchScale(loginwnd,iTween.Hash("x",0.22f,"y",0.22f,"delay",0.1f,"time",0.3f));
					}
					PLAYER_C.PL_SML_SAVE();
				}
			}
		}
	}
}

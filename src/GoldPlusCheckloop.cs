/*
 * Once setup is done, checks every 30 seconds. If GOLDEVENTFLG is 0 and gold is not negative, it
 * sets the flag, saves and opens a SYAKKINWND panel on the canvas. If the flag is already nonzero
 * at a check, the component destroys its own GameObject.
 */
using UnityEngine;
using CodeStage.AntiCheat.ObscuredTypes;

public class GoldPlusCheckloop : MonoBehaviour {
	float times = 30;
	float MaxTimes = 30;

	void Update () {
		if ( GSD.SETUP_FLG == true)
		{
			times -= Time.deltaTime;
			if (times < 0 && GSD.SETUP_FLG == true)
			{
				times = MaxTimes;
				if ( PLAYER_C.GOLDEVENTFLG == 0 )
				{
					if ( PLAYER_C.PL_GOLD >= 0)
					{
						PLAYER_C.GOLDEVENTFLG = 1;
						PLAYER_C.ACC_SAVE();
						GameObject work = Instantiate(Resources.Load("SYAKKINWND"), new Vector2(Screen.width / 2,Screen.height / 2), Quaternion.identity) as GameObject;
						if ( work != null )
						{
							work.name = "SYAKKINWND";
							work.transform.SetParent(GSD.CANVAS_GL.transform);
							work.transform.localScale = new Vector2(1,1);
							iTween.PunchScale(work,iTween.Hash("x",0.12f,"y",0.12f,"delay",0,"time",0.2f));
						}
						// This pushes the next check 700000 seconds away, so the panel is not
						// opened again soon.
						times = 700000;
					}
				}else
				{
					Destroy(this.gameObject);
				}
			}
		}
	}
}

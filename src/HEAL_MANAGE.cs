/*
 * After a 5 second start delay, and then about every 0.995 seconds while GSD.MAPFLG is 0, counts
 * down each positive GSD.HEAL_TIME entry. At zero it hides that entry's object and clears its
 * flag; otherwise it shows the seconds left.
 */
using UnityEngine;
using UnityEngine.UI;

public class HEAL_MANAGE : MonoBehaviour {
	float times = 5;
	float MaxTimes = 0.995f;
	void FixedUpdate () {
		times -= Time.deltaTime;
		if (times < 0 && GSD.MAPFLG == 0)
		{
			times = MaxTimes;
			for (int i = 0; i < GSD.HEAL_TIME.Count; i++)
			{
				if (GSD.HEAL_TIME[i] > 0 )
				{
					GSD.HEAL_TIME[i]--;
					if (GSD.HEAL_TIME[i] <= 0 )
					{
						GSD.HEAL_OBJ[i].localScale = new Vector2 (0, 0);
						GSD.HEAL_FLG[i] = false;
						//ここちゃんとしておかないとバグを吐く
					}else
					{
						GSD.HEAL_OBJ[i].localScale = new Vector2 (1, 1);
						GSD.HEAL_TEXT[i].text = GSD.HEAL_TIME[i].ToString() + " 秒";
						GSD.HEAL_FLG[i] = true;

					}
				}
			}
		}
	}
}

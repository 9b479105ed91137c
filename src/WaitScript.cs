using UnityEngine;

public class WaitScript : MonoBehaviour
{
	/// <summary>
	/// Countdown in seconds. It is reset after each expiry, so every wait lasts a full 2.5 s.
	/// </summary>
	float wtimes=2.5f;
	
	// Update is called once per frame
	void Update ()
	{
		// Time counts down only while the flag is set.
		if(GSD.WAIT_FLG_GL)
		{
			wtimes-=Time.deltaTime;
			
			if(wtimes<0)
			{
				wtimes=2.5f;
				GSD.WAIT_FLG_GL=false;
			}
		}
	}
}

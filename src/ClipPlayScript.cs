/*
 * Plays its clip once on the AudioSource of the object named gname, found in Start, unless SE
 * volume is zero or less.
 */
using UnityEngine;

public class ClipPlayScript : MonoBehaviour {

	public AudioClip ac;
	private AudioSource aus;
	public string gname = string.Empty;
	void Start () {
		aus = GameObject.Find (gname).GetComponent<AudioSource> ();
	}

	public void acPlay()
	{
		//SEの音量が0以下なら再生しないように
		if (PLAYER_C.SE_V <= 0) {
			return;
		}

		aus.PlayOneShot (ac,1.0f);
	}
}

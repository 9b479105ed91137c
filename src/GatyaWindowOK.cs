/*
 * Hides a window by shrinking one scene object to zero scale and deactivating another.
 */
using UnityEngine;

public class GatyaWindowOK : MonoBehaviour
{
	public void OK()
	{
		GameObject.Find("AllGuardWindow").transform.localScale = new Vector2(0f, 0f);
		GSD.GATYAWINDOW_GL.SetActive(value: false);
	}
}

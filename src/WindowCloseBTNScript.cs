/*
 * Hides the object by zero scale, leaving it active and in the scene.
 */
using UnityEngine;

public class WindowCloseBTNScript : MonoBehaviour
{
	public void WClose()
	{
		gameObject.transform.localScale=new Vector2(0,0);
	}
}

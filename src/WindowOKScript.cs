/*
 * Confirming destroys this button's parent, removing the window that holds it.
 */
using UnityEngine;

public class WindowOKScript : MonoBehaviour
{
	public void OKWND()
	{
		Destroy(gameObject.transform.parent.gameObject);
	}
}

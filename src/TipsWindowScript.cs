/*
 * Closing destroys this button's parent, removing the whole window that holds it.
 */
using UnityEngine;

public class TipsWindowScript : MonoBehaviour
{
public void WINDOW_CLOSE()
	{
		Destroy(gameObject.transform.parent.gameObject);
	}

}

/*
 * Shows the shared small window with the given detail text and a punch-scale pop, or hides it
 * again by deactivating it.
 */
using UnityEngine;
using UnityEngine.UI;

public class SmallWindowScript : MonoBehaviour {
	public void WindowShow(string detail)
	{
		GSD.SmallWND.SetActive (true);
		GSD.SmallWND.transform.FindChild ("SmallWindowDetail").GetComponent<Text>().text = detail;
		iTween.PunchScale (GSD.SmallWND, iTween.Hash ("x", 0.32f, "y", 0.32f, "delay", 0, "time", 0.4f));
	}

	public void WindowClose()
	{
		GSD.SmallWND.SetActive (false);

	}
}

/*
 * Shows the shared big window with a short iTween punch-scale pop, and hides it again on close.
 */
using UnityEngine;
using UnityEngine.UI;

public class BigWindowTextScript : MonoBehaviour
{
	//ウィンドウ表示
	public void WindowShow()
	{
		GSD.BigWND_GL.SetActive(true);
		iTween.PunchScale(GSD.BigWND_GL, iTween.Hash("x", 0.32f, "y", 0.32f, "delay", 0f, "time", 0.4f));
	}
	public void WindowClose()
	{
		GSD.BigWND_GL.SetActive(false);
	}
}

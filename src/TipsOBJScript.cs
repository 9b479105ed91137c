/*
 * Opens the big window, zero-scales the Rensei texts from index 1 and every tip, then shows only
 * tip TipsNO, which is 1-based (TipsNO 3 shows entry 2).
 */
using UnityEngine;

public class TipsOBJScript : MonoBehaviour
{
	public int TipsNO;
	int TipsCounter=6;

	public void TipsClick()
	{
		GSD.BigWND_GL.SetActive(true);
		for(int i=1;i<GSD.RenseiTextArray.Length;i++)
		{
			GSD.RenseiTextArray[i].transform.localScale=new Vector2(0,0);
		}
		for(int i=0;i<GSD.TipsTextList.Count;i++)
		{
			GSD.TipsTextList[i].localScale=new Vector2(0,0);
		}
		GSD.TipsTextList[TipsNO-1].localScale=new Vector2(1,1);
		iTween.PunchScale(GSD.BigWND_GL,iTween.Hash("x",0.32f,"y",0.32f,"delay",0,"time",0.4f));
	}

}

/*
 * Captures a screenshot under a random file name, waits, then posts it to Twitter with a caption
 * chosen by twno and the app URL.
 */
using UnityEngine;
using System.Collections;

public class TwitterPut : MonoBehaviour
{
	public int twno;
	string names;

	public void TwitterClick()
	{
		StartCoroutine(Shares());
	}

	public IEnumerator Shares()
	{
		string Items=string.Empty;

		string pname=string.Empty;
		string lbuff=string.Empty;

		int rand=UnityEngine.Random.Range(1,2999999);
		lbuff="sc"+rand.ToString()+".jpg";
		pname=Application.persistentDataPath+"/"+lbuff;
		Application.CaptureScreenshot(lbuff);

		// Unity writes the capture after the frame ends, so the wait lets the file exist before
		// posting.
		yield return new WaitForSeconds(1.5f);

		if(twno==0){ Items="レガシーコストで結構頑張っている！ #レガシーコスト "; }
		if(twno==1){ Items="ランキング #レガシーコスト "; }
		if(twno==2){ Items="プレイ実績 #レガシーコスト "; }
		if(twno==3){ Items="装備を獲得！ #レガシーコスト "; }
		if(twno==4){ Items="装備一覧 #レガシーコスト "; }
		if(twno==5){ Items="複製成功！ #レガシーコスト "; }

		SWorker.SocialWorker.PostTwitter(Items,GSD.APPURL,pname,OnResult);
	}
	
	// ソーシャルワーカーから結果が戻ってきたらコールされる
	public void OnResult(  SWorker.SocialWorkerResult res )
	{
	}
}

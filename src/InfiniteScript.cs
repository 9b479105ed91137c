/*
 * Trades fragments (item 1030) for other items. INFINITEWND_OPEN creates the window under the
 * canvas and shows the current fragment count. Each exchange button's ItemChange spends VALUE
 * fragments for COUNT of ITEMID. CLOSEWND destroys the button's parent window.
 */
using UnityEngine;
using UnityEngine.UI;

public class InfiniteScript : MonoBehaviour {
	
	public string ITEMID = null;
	public int COUNT =0;
	public int VALUE =0;
	
	public void INFINITEWND_OPEN () {

		GameObject TPANEL = (GameObject)Instantiate(Resources.Load("INFINITEWND"), new Vector2(0,0), Quaternion.identity);
		
		if(TPANEL!=null){
			TPANEL.name = "INFINITEWND";
			TPANEL.transform.SetParent(GSD.CANVAS_GL.transform);
			TPANEL.transform.localPosition = new Vector3(0,0,15);
			TPANEL.transform.localScale = new Vector2(1,1);
			TPANEL.transform.FindChild("INFPAIN/Value").GetComponent<Text>().text = GSD.OTHERITEM_COUNT_CHECK("1030").ToString();
		}
		GSD.SelectAudio.Play();
	}
	
	public void ItemChange () {
		
		// Items 1043 and 1044 are refused once 5 or more are held.
		if(ITEMID=="1043" && GSD.OTHERITEM_COUNT_CHECK("1043") >= 5){
			GSD.COGL_SCRIPT.InstantText("ミラークォーツはこれ以上持てません。");
			return;
		}
		if(ITEMID=="1044" && GSD.OTHERITEM_COUNT_CHECK("1044") >= 5){
			GSD.COGL_SCRIPT.InstantText("探索用虫眼鏡はこれ以上持てません。");
			return;
		}
		
		int OTHERCOUNT = GSD.OTHERITEM_COUNT_CHECK ("1030");
		// Equal counts pass: with VALUE 10 and exactly 10 fragments, the exchange succeeds and
		// leaves 0.
		if(OTHERCOUNT >= VALUE){
			GSD.ITEM_INV_ADD(ITEMID , COUNT);
			GSD.ITEM_DELETE(2 , "1030" , VALUE);
			iTween.PunchScale(gameObject, iTween.Hash("x", 0.2f, "y", 0.2f, "delay", 0.1f, "time", 0.3f));
			GSD.GLAC_GL.GetComponent<ClipPlayScript>().acPlay();
			// The label is found by name, so it relies on a single INFPAIN existing in the scene.
			GameObject.Find("INFPAIN/Value").GetComponent<Text>().text = GSD.OTHERITEM_COUNT_CHECK("1030").ToString();
		}else{
			GSD.COGL_SCRIPT.InstantText("無限のかけらが不足しています。");
		}
	}
	
	public void CLOSEWND () {
		// Destroying the parent assumes this button sits directly under the window root.
		Destroy(gameObject.transform.parent.gameObject);
	}
}

/*
 * Opens and closes two prefab windows on the canvas, and handles buying the 3F extension for
 * 10,000,000,000 gold. The close methods destroy the window that holds the pressed button.
 */
using UnityEngine;

public class OssanScript : MonoBehaviour {

	public void ZOUCHIKU(){
		// The window is loaded from Resources by name, placed at screen center, parented to the
		// canvas and set to scale 1 before the punch animation.
		GameObject panel = Instantiate(Resources.Load("ZOUCHIKUWND"),new Vector2(Screen.width / 2,Screen.height / 2),Quaternion.identity) as GameObject;
		if (panel != null) {
			panel.name = "ZOUCHIKUWND";
			panel.transform.SetParent(GSD.CANVAS_GL.transform);
			panel.transform.localScale = new Vector2(1,1);
			//PUNCHアニメ
			iTween.PunchScale(panel,iTween.Hash("x", 0.12f, "y", 0.12f ,"delay",0f,"time",0.2f));
		}
	}

	public void ZOUCHIKUOK(){
		if(PLAYER_C.PL_GOLD >= 10000000000.0M){
			PLAYER_C.PL_BUILD = 1;
			PLAYER_C.ACC_SAVE();
			PLAYER_C.PL_GOLD -= 10000000000.0M;
			GSD.SellAudio.Play();
			GSD.COGL_SCRIPT.IWindowShow("3Fを増築しました。",true);
			GameObject.Find ("O_TAB03").transform.localScale = new Vector2(0,0);
			// ZOUCHIKUDESTROY also plays the cancel sound right after the sell sound, and it needs
			// this method to be called from a button inside the window.
			ZOUCHIKUDESTROY();
			//ボタン開放
			if(PLAYER_C.PL_BUILD > 0){
				GameObject.Find ("FIELDBTN2F/3FBTN").transform.localScale = new Vector2(1,1);
			}else{
				GameObject.Find ("FIELDBTN2F/3FBTN").transform.localScale = new Vector2(0,0);
			}
		}else{
			GSD.COGL_SCRIPT.InstantText("ゴールドが不足しています。");
		}
	}

	public void ZOUCHIKUDESTROY(){
		GSD.CanselAudio.Play();
		Destroy (this.gameObject.transform.parent.gameObject);
	}

	public void KAICHIKU_MENU(){
		GameObject panel = Instantiate(Resources.Load("KAICHIKUWND"),new Vector2(Screen.width / 2,Screen.height / 2),Quaternion.identity) as GameObject;
		if (panel != null) {
			panel.name = "KAICHIKUWND";
			panel.transform.SetParent(GSD.CANVAS_GL.transform);
			panel.transform.localScale = new Vector2(1,1);
			//PUNCHアニメ
			iTween.PunchScale(panel,iTween.Hash("x", 0.12f, "y", 0.12f ,"delay",0f,"time",0.2f));
			// Calls TABCHANGE on the first menu button so the window opens with that tab set up.
			panel.transform.FindChild("RENOGROUP/RENOPANEL/K_MENUBTN01").GetComponent<KaichikuScript>().TABCHANGE();
		}
	}

	public void KAICHIKUCLOSE(){
		GSD.CanselAudio.Play();
		Destroy (this.gameObject.transform.parent.gameObject);
	}
}

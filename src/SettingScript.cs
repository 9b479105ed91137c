/*
 * Handles the settings-window buttons: volume steps, fixed frame-rate choices, the light-mode
 * switch and three on/off options. Each handler updates a PLAYER_C value, refreshes its label in
 * GSD.SETTINGWND, applies it where needed and saves at once, so no separate apply step exists.
 */
using UnityEngine;
using UnityEngine.UI;

public class SettingScript : MonoBehaviour {

	public void BGM_M (){
		// Volume moves in steps of 0.1 and is clamped to the 0 to 1 range.
		PLAYER_C.BGM_V-=0.1f;
		if(PLAYER_C.BGM_V <= 0){
			PLAYER_C.BGM_V = 0;
		}
		// 1 selects the BGM label and mixer, any other value the SE ones.
		SAVES(1);
	}
	public void BGM_P (){
		PLAYER_C.BGM_V+=0.1f;
		if(PLAYER_C.BGM_V>= 1){
			PLAYER_C.BGM_V = 1;
		}
		SAVES(1);
	}

	public void SE_M (){
		PLAYER_C.SE_V-=0.1f;
		if(PLAYER_C.SE_V <= 0){
			PLAYER_C.SE_V = 0;
		}
		SAVES(0);
	}
	public void SE_P (){
		PLAYER_C.SE_V+=0.1f;
		if(PLAYER_C.SE_V >= 1){
			PLAYER_C.SE_V = 1;
		}
		SAVES(0);
	}
	public void FPS_M (){
		// These set fixed values of 20 or 30 rather than stepping, so repeated presses change
		// nothing.
		PLAYER_C.PL_FPS=20;
		GSD.SETTINGWND.transform.FindChild("FPSVALUE").GetComponent<Text>().text=PLAYER_C.PL_FPS+"FPS";
		Application.targetFrameRate = 20;
		PLAYER_C.PL_SML_SAVE();
	}
	public void FPS_P (){
		PLAYER_C.PL_FPS=30;
		GSD.SETTINGWND.transform.FindChild("FPSVALUE").GetComponent<Text>().text=PLAYER_C.PL_FPS+"FPS";
		Application.targetFrameRate = 30;
		PLAYER_C.PL_SML_SAVE();
	}
	//軽量化セットの
	public void KEIRYOU_ON(){
		PLAYER_C.KEIRYOU=1;
		// The chosen option's button turns dark grey (#525252) and the other white.
		GSD.SETTINGWND.transform.FindChild("KEIRYOU_OFF").GetComponent<Image>().color=GSD.ColorGet("#FFFFFFFF");
		GSD.SETTINGWND.transform.FindChild("KEIRYOU_ON").GetComponent<Image>().color=GSD.ColorGet("#525252FF");
		PLAYER_C.PL_SML_SAVE();
	}
	public void KEIRYOU_OFF(){
		PLAYER_C.KEIRYOU=0;
		GSD.SETTINGWND.transform.FindChild("KEIRYOU_ON").GetComponent<Image>().color=GSD.ColorGet("#FFFFFFFF");
		GSD.SETTINGWND.transform.FindChild("KEIRYOU_OFF").GetComponent<Image>().color=GSD.ColorGet("#525252FF");
		PLAYER_C.PL_SML_SAVE();
	}
	public void WCLOSE(){
		GSD.CanselAudio.Play();
		Destroy(gameObject.transform.parent.gameObject);
	}
	public void SAVES(int val){
		if(val == 1){
			// F1 shows one decimal, hiding float drift such as 0.70000005 from the repeated 0.1
			// steps.
			GSD.SETTINGWND.transform.FindChild("BGMVALUE").GetComponent<Text>().text=PLAYER_C.BGM_V.ToString("F1");
			GSD.BGM_SET (PLAYER_C.BGM_V);
		}else{
			GSD.SETTINGWND.transform.FindChild("SEVALUE").GetComponent<Text>().text=PLAYER_C.SE_V.ToString("F1");
			GSD.SE_SET (PLAYER_C.SE_V);
		}
		PLAYER_C.PL_SML_SAVE();
	}
	//設定詳細ウィンドウ呼び出し
	public void SET_DETAIL_OPEN(){
		// The detail window opens only when light mode is 1; otherwise an info window is shown.
		if(PLAYER_C.KEIRYOU==1){
			GameObject BtnClone = UnityEngine.Object.Instantiate(Resources.Load("SETDETAILWND"), new Vector2(Screen.width/2, Screen.height/2), Quaternion.identity) as GameObject;
			if(BtnClone!=null){
				BtnClone.name = "SETDETAILWND";
				BtnClone.transform.SetParent(GSD.CANVAS_GL.transform);
				BtnClone.transform.localScale=new Vector2(1, 1);
				BtnClone.transform.localPosition=new Vector3(0,0,15);
				GSD.COGL_SCRIPT.LABELSETS();
			}
		}else{
			GSD.COGL_SCRIPT.IWindowShow("この設定は軽量化がONの時のみ有効です。",true);
		}
	}
	public void DMG_CHANGE(){
		// Only 0 becomes 1; any other value, not just 1, becomes 0.
		if(PLAYER_C.SET_OP1==0){
			PLAYER_C.SET_OP1=1;
		}else{
			PLAYER_C.SET_OP1=0;
		}
		// These options save through PL_SET_SAVE, while the volume, frame-rate and light-mode
		// handlers use PL_SML_SAVE.
		PLAYER_C.PL_SET_SAVE();
		GSD.COGL_SCRIPT.LABELSETS();
		GSD.kirikaeAudio.Play();
	}
	public void EXPG_CHANGE(){
		if(PLAYER_C.SET_OP2==0){
			PLAYER_C.SET_OP2=1;
		}else{
			PLAYER_C.SET_OP2=0;
		}
		PLAYER_C.PL_SET_SAVE();
		GSD.COGL_SCRIPT.LABELSETS();
		GSD.kirikaeAudio.Play();
	}
	public void ART_CHANGE(){
		if(PLAYER_C.SET_OP3==0){
			PLAYER_C.SET_OP3=1;
		}else{
			PLAYER_C.SET_OP3=0;
		}
		PLAYER_C.PL_SET_SAVE();
		GSD.COGL_SCRIPT.LABELSETS();
		GSD.kirikaeAudio.Play();
	}


}

/*
 * At level 500 and above, MUGENOPEN sets the stage numbers to 99 and 5 and opens the MUGENWND
 * window. MUGENNGFUNC resets both numbers to 0 and closes the window.
 */
using UnityEngine;

public class MugenScript : MonoBehaviour {

	public void MUGENOPEN(){
		if(PLAYER_C.PL_LV >= 500){
			GSD.STAGE_NO_GL = 99;
			GSD.STAGE_SP_NO_GL = 5;
			
			GameObject panel = Instantiate(Resources.Load("MUGENWND"),new Vector2(Screen.width / 2,Screen.height / 2),Quaternion.identity) as GameObject;
			if (panel != null) {
				panel.name = "MUGENWND";
				panel.transform.SetParent(GSD.CANVAS_GL.transform);
				panel.transform.localScale = new Vector2(1,1);
				//PUNCHアニメ
				iTween.PunchScale(panel,iTween.Hash("x", 0.12f, "y", 0.12f ,"delay",0f,"time",0.2f));
			}
		}else{
			GSD.COGL_SCRIPT.IWindowShow("無限のダンジョンにはレベル500以上ないと入れません。",true);
		}
	}
	
	public void MUGENNGFUNC(){
		GSD.STAGE_NO_GL = 0;
		GSD.STAGE_SP_NO_GL = 0;
		// Destroys the button's parent, so the button must sit directly under the window root.
		Destroy (this.gameObject.transform.parent.gameObject);
	}
}

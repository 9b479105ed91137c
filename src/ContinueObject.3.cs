using UnityEngine;
using UnityEngine.UI;
using System.Collections.Generic;

public partial class ContinueObject : MonoBehaviour {

	// キンシワンド
	public void KINSHI_W(){
		GameObject objit = (GameObject)Instantiate (Resources.Load ("KINSHIWND"), new Vector2 (Screen.width / 2, Screen.height / 2), Quaternion.identity);
		if (objit != null) {
			// Once parented, scale and local position are reset so the window sits at the canvas
			// centre whatever the spawn point.
			objit.transform.SetParent (GSD.CANVAS_GL.transform);
			objit.transform.localScale = new Vector2 (1f,1f);
			objit.transform.localPosition = new Vector3 (0f,0f,15f);
		}
	}


	// 転生 ドアの矢印位置リセット
	public void TENSEI_0(){
		List<EQUIP_INV_C> E_LIST;
		bool SAVE_RE = false;
		for (int i = 0; i < GSD.E_INV_LIST_LIST_GL.Count; i++) {
			E_LIST = GSD.E_INV_LIST_LIST_GL [i];
			for (int j = 0; j < E_LIST.Count; j++) {
				// ドアをタッチした
				if ((int)E_LIST [j].RECNT >= 1) {
					E_LIST [j].RECNT = 0;
					// セーブ（状態保存）する
					SAVE_RE = true;
					// Leaves the inner loop after the first touched door, so each list resets at
					// most one entry per call.
					break;
				}
			}
		}
		// Saves once after every list is scanned, and only if some count was reset.
		if (SAVE_RE) {
			INVITEM_SAVE.INVSAVE (1);
		}
	}


	public int OPNO_RANDGET(){ throw new System.NotImplementedException(); }
	public int OPNO_RANDGET_DROP(){ throw new System.NotImplementedException(); }
	public bool HitCalc(int hit, int avoid, int mode){ throw new System.NotImplementedException(); }
	public int PET_SELECTRAND(){ throw new System.NotImplementedException(); }
	public int MTPGET(){ throw new System.NotImplementedException(); }
	public void RANKUP_SET(){ throw new System.NotImplementedException(); }
	public void MATERIALTREE_LABEL_SET(){ throw new System.NotImplementedException(); }
	public void WOODOBJ_SET(){ throw new System.NotImplementedException(); }
}

/*
 * Moves equipment between GSD's per-slot inventory lists and per-slot archive lists through one
 * shared window. ARC_FUNC shows that window in mode AFLG, showing AzukeruBTN for 0 or HikidasuBTN
 * for 1, and clears the selection. ARC_PUSH and ARC_POP move the selected item, save with codes 1
 * and 4, and redraw through ARC_INSTANTIATE. The selection is GSD.AR_ITEMELEM, a slot index from 0
 * to 5, and GSD.AR_ITEMNO, where -1 means nothing is selected.
 */
using CodeStage.AntiCheat.ObscuredTypes;
using UnityEngine;

public class ArcSetScript : MonoBehaviour
{
	public int AFLG;
	public void ARC_FUNC() {
		GSD.ARC_FLG_GL = AFLG;
		GSD.ARC_WND_GL.SetActive(true);
		// Both buttons are hidden with zero scale first, so an AFLG other than 0 or 1 leaves both
		// hidden.
		GSD.ARC_WND_GL.transform.FindChild("ARPANELGROUP/ARGROUP/AzukeruBTN").transform.localScale = new Vector2(0, 0);
		GSD.ARC_WND_GL.transform.FindChild("ARPANELGROUP/ARGROUP/HikidasuBTN").transform.localScale = new Vector2(0, 0);
		// The selection is cleared so that a push or pop cannot act on an item chosen under the
		// previous mode.
		GSD.AR_ITEMELEM = 0;
		GSD.AR_ITEMNO = -1;
		switch (GSD.ARC_FLG_GL) {
		case 0:
			GSD.ARC_WND_GL.transform.FindChild("ARPANELGROUP/ARGROUP/AzukeruBTN").transform.localScale = new Vector2(1, 1);
			break;
		case 1:
			GSD.ARC_WND_GL.transform.FindChild("ARPANELGROUP/ARGROUP/HikidasuBTN").transform.localScale = new Vector2(1, 1);
			break;
		}
		GSD.SelectAudio.Play();
		GSD.COGL_SCRIPT.ARC_INSTANTIATE(0, GSD.ARC_FLG_GL, 1);
	}
	public void ARPREFOPEN() {
		GSD.SelectAudio.Play();
		GameObject subWindow = Instantiate(Resources.Load("ARCONFWND"),new Vector2(Screen.width / 2,Screen.height / 2),Quaternion.identity) as GameObject;
		if (subWindow != null) {
			subWindow.name = "ARCONFWND";
			subWindow.transform.SetParent(GameObject.Find("WND").transform);
			subWindow.transform.localScale = new Vector2(1,1);
			iTween.PunchScale(subWindow, iTween.Hash("x", 0.12f, "y", 0.12f, "delay", 0f, "time", 0.2f));
		}
	}
	public void ARC_PUSH() {
		if (GSD.AR_ITEMNO != -1) {
			EQUIP_INV_C i = GSD.E_INV_LIST_LIST_GL[GSD.AR_ITEMELEM][GSD.AR_ITEMNO];
			// Archive capacity per slot is ARCHIVE_COUNT plus ADD_ARC; for example, 20 + 5 accepts
			// an item while 24 are stored but refuses one at 25.
			if (GSD.E_ARCHIVE_LIST_GL[GSD.AR_ITEMELEM].Count < GSD.ARCHIVE_COUNT + PLAYER_C.ADD_ARC) {
				// Equipped items are refused, so the equipped set never points into the archive.
				if (!i.EQFLG) {
					GSD.E_ARCHIVE_LIST_GL[GSD.AR_ITEMELEM].Add(i);
					GSD.E_INV_LIST_LIST_GL[GSD.AR_ITEMELEM].Remove(GSD.E_INV_LIST_LIST_GL[GSD.AR_ITEMELEM][GSD.AR_ITEMNO]);
					// Saves run under both codes after every move, in push and pop alike.
					INVITEM_SAVE.INVSAVE(1);
					INVITEM_SAVE.INVSAVE(4);
					GSD.COGL_SCRIPT.InstantText("装備を預けました。");
					GSD.kirikaeAudio.Play();
					GSD.COGL_SCRIPT.ARC_INSTANTIATE(GSD.AR_ITEMELEM, GSD.ARC_FLG_GL, 0);
				} else {
					GSD.COGL_SCRIPT.InstantText("装備中のものは預けられません。");
				}
			} else {
				string m = string.Empty;
				// The slot index picks the message prefix; any index outside 0–5 leaves the prefix
				// empty.
				switch (GSD.AR_ITEMELEM) {
				case 0:
					m = "武器は";
					break;
				case 1:
					m = "鎧は";
					break;
				case 2:
					m = "兜は";
					break;
				case 3:
					m = "手は";
					break;
				case 4:
					m = "足は";
					break;
				case 5:
					m = "装飾は";
					break;
				}
				GSD.COGL_SCRIPT.InstantText(m + "これ以上預けられません。");
			}
		}
	}
	public void ARC_POP() {
		if (GSD.AR_ITEMNO != -1) {
			EQUIP_INV_C i = GSD.E_ARCHIVE_LIST_GL[GSD.AR_ITEMELEM][GSD.AR_ITEMNO];
			// Withdrawal is limited only by PLAYER_C.PL_EQINVSIZE for that slot's inventory list.
			if (GSD.E_INV_LIST_LIST_GL[GSD.AR_ITEMELEM].Count < PLAYER_C.PL_EQINVSIZE) {
				GSD.E_INV_LIST_LIST_GL[GSD.AR_ITEMELEM].Add(i);
				GSD.E_ARCHIVE_LIST_GL[GSD.AR_ITEMELEM].Remove(GSD.E_ARCHIVE_LIST_GL[GSD.AR_ITEMELEM][GSD.AR_ITEMNO]);
				INVITEM_SAVE.INVSAVE(1);
				INVITEM_SAVE.INVSAVE(4);
				GSD.COGL_SCRIPT.InstantText("装備を引き出しました。");
				GSD.kirikaeAudio.Play();
				GSD.COGL_SCRIPT.ARC_INSTANTIATE(GSD.AR_ITEMELEM, GSD.ARC_FLG_GL, 0);
			} else {
				GSD.COGL_SCRIPT.InstantText("これ以上持つことができません。");
			}
		}
	}
	public void SOUKOCLOSE() {
		GSD.CanselAudio.Play();
		// Destroys the parent object, so this button must be a direct child of the window root.
		Destroy(gameObject.transform.parent.gameObject);
	}
	public void ARCWNDCLOSE() {
		GSD.CanselAudio.Play();
		// Clears every listed entry, resets the selection, and then only hides the shared window
		// so that ARC_FUNC can reuse it.
		foreach (Transform t in GSD.ARC_CONTENT_TR) {
			Destroy(t.gameObject);
		}
		GSD.AR_ITEMELEM = 0;
		GSD.AR_ITEMNO = -1;
		GSD.ARC_WND_GL.SetActive(false);
	}
}

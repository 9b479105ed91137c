/*
 * Binds the currently selected inventory entry (GSD.C_INV_LIST_GL at GSD.INVNO_GL) to shortcut
 * slot scno 0–3. It shows the item's name in the matching ShortcutText label, stores the ID in
 * GSD.SHORTCUT_ARRAY and saves the shortcuts.
 */
using UnityEngine;
using UnityEngine.UI;


public class ShortCutSetScript : MonoBehaviour {
	public int scno;
	string ids = string.Empty;

	public void SetShortCut()
	{
		bool bbb = false;

		ids = GSD.C_INV_LIST_GL [GSD.INVNO_GL].ID;

		// Throws if the ID has no GSD.ITEMDIC entry.
		ITEM_C addaB = GSD.ITEMDIC [ids];

		switch (scno) {
		case 0:

			GameObject.Find ("ShortcutText01").GetComponent<Text> ().text = (string)addaB.ITEM_NAME;

		bbb = true;
			break;
		case 1:
		
		GameObject.Find ("ShortcutText02").GetComponent<Text> ().text = (string)addaB.ITEM_NAME;

		bbb = true;
			break;
		case 2:

		GameObject.Find ("ShortcutText03").GetComponent<Text> ().text = (string)addaB.ITEM_NAME;

		bbb = true;
			break;
		case 3:

		GameObject.Find ("ShortcutText04").GetComponent<Text> ().text = (string)addaB.ITEM_NAME;

		bbb = true;
			break;

		default:
			break;
		}

		if (bbb) {
			GSD.SHORTCUT_ARRAY [scno] = GSD.C_INV_LIST_GL [GSD.INVNO_GL].ID;
 
			GSD.kirikaeAudio.Play ();
		}

		// Runs even when scno is outside 0–3 and nothing was assigned.
		SC.ShortCutSave ();

	}
}

/*
 * Toggles the pet level-up lock in PLAYER_C.PLvLockFlg, turning 0 into 1 and any other value into
 * 0, then saves it, refreshes the lock image and plays a switch sound.
 */
using UnityEngine;

public class PLvuplockchange : MonoBehaviour {

	public void PetLvupLockChangeFunc(){
		if (PLAYER_C.PLvLockFlg == 0) {
			PLAYER_C.PLvLockFlg = 1;
			GSD.COGL_SCRIPT.InstantText ("ペットのレベルアップ機能をロックしました。");
		} else {
			PLAYER_C.PLvLockFlg = 0;
			GSD.COGL_SCRIPT.InstantText ("ペットのレベルアップ機能をロック解除しました。");
		}
		PLAYER_C.PLvLockFlgSave ();
		GSD.COGL_SCRIPT.PetLockImageChange ();


		//SE
		GSD.kirikaeAudio.Play ();
	}

}

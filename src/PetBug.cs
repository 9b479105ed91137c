/*
 * Removes duplicate pets from the pet list for players who hold very many. PETFUNCS responds by
 * list size: at 500 or more it opens the confirmation window, whose OK button runs CONFIRMOK. At
 * 40 or fewer it reports a normal count, and between 41 and 499 it only explains the button. NotF
 * closes the window from its own button.
 */
using UnityEngine;
using System.Collections.Generic;

public class PetBug : MonoBehaviour {

    public void PETFUNCS()
    {
        //500以上のユーザか、それ以下で関数を分岐させる
        if (GSD.PET_INV_GL.Count >= 500) {

            GameObject CONFWND = Instantiate(GSD.PETBUGCONFWND, new Vector2(Screen.width / 2, Screen.height / 2), Quaternion.identity) as GameObject;
            if (CONFWND != null) {
                CONFWND.name = "PETBUGCONFWND";
                CONFWND.transform.SetParent(GSD.CANVAS_GL.transform);
                CONFWND.transform.localScale = new Vector2(1f, 1f);
                iTween.PunchScale(CONFWND, iTween.Hash("x", 0.22f, "y", 0.22f, "delay", 0.1f, "time", 0.3f));
            }
        }
        else if(GSD.PET_INV_GL.Count <= 40) {
            GSD.COGL_SCRIPT.IWindowShow("正常なペット数です。", true);
        }
        else {
            GSD.COGL_SCRIPT.IWindowShow("ペットボタンを押すと重複分が削除されます。このボタンは500匹以上いるユーザ用です。", true);
        }

    }

    /// <summary>
    /// Removes each pet that repeats an earlier one in kind, level and effects, keeping those taken
    /// along or locked; saves the pets and closes the window.
    /// </summary>
    public void CONFIRMOK(){
        //重複していないペットと、連れている・ロック中のペットだけ残す
        List<PET_INV_C> PIC = new List<PET_INV_C>();
        foreach (PET_INV_C p in GSD.PET_INV_GL) {
            // The first pet of each identical group is kept. Pets that are taken along or locked
            // are kept even when they repeat, and they also count as earlier entries, so an
            // identical unlocked pet after them is dropped. Example: three identical unlocked pets
            // leave one.
            if (p.PET_SET_FLG == 1 || p.PET_LOCK_FLG == 1 || !PIC.Exists(q => q.PETID == p.PETID && q.PETLV == p.PETLV
                && q.PET_OP_1 == p.PET_OP_1 && q.PET_OP_1_V == p.PET_OP_1_V && q.PET_OP_2 == p.PET_OP_2 && q.PET_OP_2_V == p.PET_OP_2_V)) {
                PIC.Add(p);
            }
        }
        GSD.PET_INV_GL = PIC;
        //保存処理
        PLAYER_C.PET_INVSAVE();
        NotF();
    }

    public void NotF()
    {
        //ウィンドウを閉じる
        Destroy(gameObject.transform.parent.gameObject);
    }

}

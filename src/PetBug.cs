using UnityEngine;

/// <summary>
/// Warns about abnormal pet counts: 500 or more opens the confirm window, 40 or fewer reports
/// normal, and counts between show a notice.
/// </summary>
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
    /// Empty; pressing OK does nothing.
    /// </summary>
    public void CONFIRMOK(){

    }

    public void NotF()
    {
        //ウィンドウを閉じる
        Destroy(gameObject.transform.parent.gameObject);
    }

}

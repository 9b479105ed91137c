/*
 * Lets the player hatch a chosen pet with two chosen effects by spending one item with code
 * "7015". OP_MOVE_R and OP_MOVE_L step the effect ids GSD.PB_OP1 or GSD.PB_OP2 and reset both
 * effect values to the table maximum. PETGET copies this row's PETNO and LV into GSD.PBNOMGL and
 * GSD.PBLV and opens a confirmation window. PETGETOK runs from that window and builds the pet only
 * from those shared GSD fields, so PETGET must run before it and the effect choices are read from
 * GSD, not from this object.
 */
using UnityEngine;
using CodeStage.AntiCheat.ObscuredTypes;
using UnityEngine.UI;

public class PetBItemScript : MonoBehaviour {

    public int PETNO; //ペットの番号
    public int LV; //ペットレベル
    /// <summary>
    /// Effect slot this button steps: 1 moves PB_OP1 and 2 moves PB_OP2. Any other value moves
    /// neither and only refreshes both values and texts.
    /// </summary>
    public int OP_B_NO; //ペット効果ブルーストーンLR移動が必要になるため

    public void PETGET(){

        //まず魔界のタマゴが存在しているかどうか判定して、あればポップアップ
        if (GSD.C_COUNT_CHECK("7015") > 0) {
            GSD.PBNOMGL = PETNO;
            GSD.PBLV = LV;
            // Both slots must be at least 1. An id of 0, the floor the left buttons clamp to,
            // counts as an unchosen slot.
            if (GSD.PB_OP1 >= 1 && GSD.PB_OP2 >= 1) {
                GameObject CONFWND = Instantiate(Resources.Load("PETBCONFWND"), new Vector2(Screen.width / 2, Screen.height / 2), Quaternion.identity) as GameObject;
                if (CONFWND != null) {
                    CONFWND.name = "PETBCONFWND";
                    CONFWND.transform.SetParent(GSD.CANVAS_GL.transform);
                    CONFWND.transform.localScale = new Vector2(1f, 1f);
                    iTween.PunchScale(CONFWND, iTween.Hash("x", 0.22f, "y", 0.22f, "delay", 0.1f, "time", 0.3f));
                    CONFWND.transform.FindChild("petname").GetComponent<Text>().text = "ペット名：" + GSD.PETDIC[GSD.PBNOMGL].PETNAME + "Lv." + GSD.PBLV;
                    CONFWND.transform.FindChild("opv1").GetComponent<Text>().text = "効果1：" + GSD.RET_OPSTR(GSD.PB_OP1, GSD.PB_OP1V);
                    CONFWND.transform.FindChild("opv2").GetComponent<Text>().text = "効果2：" + GSD.RET_OPSTR(GSD.PB_OP2, GSD.PB_OP2V);
                }
            }
            else {
                GSD.COGL_SCRIPT.IWindowShow("選択されていない効果枠があります。", true);
            }
        }
        else {
            GSD.COGL_SCRIPT.IWindowShow("魔界のタマゴが1個以上必要です。", true);
        }
    }

    public void PETGETOK(){

        if (GSD.C_COUNT_CHECK("7015") > 0) {
            // Reads the pet id stored by PETGET rather than this component's PETNO, because this
            // button sits in the confirmation window and not on the pet row.
            PET_C PEC = GSD.PETDIC[GSD.PBNOMGL];
            GSD.COGL_SCRIPT.IWindowShow(PEC.PETNAME + "を獲得しました", true);
            //ペットリストへ追加
            GSD.PET_INV_GL.Add(new PET_INV_C(GSD.PBNOMGL, GSD.PBLV, GSD.PB_OP1, GSD.PB_OP1V, GSD.PB_OP2, GSD.PB_OP2V, 0, 1));
            //セーブ
            PLAYER_C.PET_INVSAVE();
            //アイテム消費
            GSD.ITEM_DELETE(0, "7015", 1);
            GSD.COGL.GetComponent<SET_INVENTRY_SCRIPT>().SETCONSUMEINV();
            //ポップアップクローズ
            Destroy(GameObject.Find("COMPENSEWND"));
            // Closes the confirmation window, which is this button's parent.
            Destroy(gameObject.transform.parent.gameObject);
        }
        else {
            GSD.COGL_SCRIPT.IWindowShow("魔界のタマゴが不足しています。", true);
        }
    }

    public void OP_MOVE_R(){

        //59を超えた場合は上限で固定
        switch (OP_B_NO) {
            case 1:
                GSD.PB_OP1++;
                if (GSD.PB_OP1 >= 59) {
                    GSD.PB_OP1 = 59;
                }
                break;
            case 2:
                GSD.PB_OP2++;
                if (GSD.PB_OP2 >= 59) {
                    GSD.PB_OP2 = 59;
                }
                break;
        }

        //数値の取得
        int OPNO1LANDOM = (int)GSD.OP_LIMIT_LIST_GL[GSD.PB_OP1].DROP_V_MAX;
        int OPNO2LANDOM = (int)GSD.OP_LIMIT_LIST_GL[GSD.PB_OP2].DROP_V_MAX;
        GSD.PB_OP1V = OPNO1LANDOM;
        GSD.PB_OP2V = OPNO2LANDOM;
        //テキスト更新
        GameObject.Find("PB_TEXT01").GetComponent<Text>().text = GSD.RET_OPSTR(GSD.PB_OP1, OPNO1LANDOM);
        GameObject.Find("PB_TEXT02").GetComponent<Text>().text = GSD.RET_OPSTR(GSD.PB_OP2, OPNO2LANDOM);

    }

    public void OP_MOVE_L(){

        // This mirrors OP_MOVE_R. An id of 1 becomes 0 and stays there, and an id of 0 becomes -1
        // and is set back to 0.
        switch (OP_B_NO) { //0を下回った場合は0で固定
            case 1:
                GSD.PB_OP1--;
                if (GSD.PB_OP1 <= 0) {
                    GSD.PB_OP1 = 0;
                }
                break;
            case 2:
                GSD.PB_OP2--;
                if (GSD.PB_OP2 <= 0) {
                    GSD.PB_OP2 = 0;
                }
                break;
        }

        //数値の取得
        int OPNO1LANDOM = (int)GSD.OP_LIMIT_LIST_GL[GSD.PB_OP1].DROP_V_MAX;
        int OPNO2LANDOM = (int)GSD.OP_LIMIT_LIST_GL[GSD.PB_OP2].DROP_V_MAX;
        GSD.PB_OP1V = OPNO1LANDOM;
        GSD.PB_OP2V = OPNO2LANDOM;
        //テキスト更新
        GameObject.Find("PB_TEXT01").GetComponent<Text>().text = GSD.RET_OPSTR(GSD.PB_OP1, OPNO1LANDOM);
        GameObject.Find("PB_TEXT02").GetComponent<Text>().text = GSD.RET_OPSTR(GSD.PB_OP2, OPNO2LANDOM);

    }

}

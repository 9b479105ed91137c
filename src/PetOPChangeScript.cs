/*
 * Rerolls one of the two effects on an owned pet for 100000 legacy stones. PETC_OPEN opens the
 * change window and resets GSD.PCHANGE_OPNO and GSD.PCHANGE_SCROLLNO. PETITEM_TAP on a pet row
 * stores that row's index, and KOUKA_SELECT on an effect button stores 1 or 2. KOUKACHANGE_CONFIRM
 * checks both selections and the stone balance before opening the confirm window. That window's
 * button calls KOUKACHANGE_FUNC, which rolls, charges, saves and refreshes the display.
 */
using UnityEngine;
using UnityEngine.UI;
using CodeStage.AntiCheat.ObscuredTypes;

public class PetOPChangeScript : MonoBehaviour {

    /// <summary>
    /// Index of this row's pet in GSD.PET_INV_GL. PETITEM_TAP uses it directly as a list index.
    /// </summary>
    public int SCROLLNO; //スクロールでの番号
    /// <summary>
    /// Effect slot this button selects, 1 or 2. Any other value hides both icons and leaves a
    /// choice that KOUKACHANGE_CONFIRM rejects.
    /// </summary>
    public int KOUKA_NO; //ペットの効果の番号

    public void PETC_OPEN()
    {

        GameObject PETCW = Instantiate(Resources.Load("PETCHANGEWND"), new Vector2(Screen.width / 2, Screen.height / 2), Quaternion.identity) as GameObject;
        if (PETCW != null) {
            PETCW.transform.SetParent(GSD.CANVAS_GL.transform);
            PETCW.transform.localScale = new Vector2(1f, 1f);
            PETCW.transform.localPosition = new Vector3(0f, 0f, 15f);
            PETCW.name = "PETCHANGEWND";
            //LV解放内容を改めて反映させる
            GSD.COGL_SCRIPT.PETCHANGE_MENUSET();
            //構築項目を0にしておく
            GSD.PCHANGE_OPNO = 0;
            GSD.PCHANGE_SCROLLNO = -1;
            //レガシー表示
            GSD.COGL_SCRIPT.PCHANGE_LEGACY();
        }

    }

    public void PETITEM_TAP(){
        //スクロールの番号取得
        GSD.PCHANGE_SCROLLNO = SCROLLNO;

        //ペットの取得
        PET_INV_C PIC = GSD.PET_INV_GL[SCROLLNO];
        //ペットの名称
        PET_C PEC = GSD.PETDIC[(int)PIC.PETID];

        //もう一つのスクロールのテキストのチェンジ
        GameObject.Find("PETKOUKACHANGE_N").GetComponent<Text>().text = PEC.PETNAME + " Lv." + PIC.PETLV.ToString();
        GameObject.Find("PEC_OP1").GetComponent<Text>().text = "効果1：" + GSD.RET_OPSTR((int)PIC.PET_OP_1, (int)PIC.PET_OP_1_V);
        GameObject.Find("PEC_OP2").GetComponent<Text>().text = "効果2：" + GSD.RET_OPSTR((int)PIC.PET_OP_2, (int)PIC.PET_OP_2_V);

    }

    public void WCLOSE()
    {
        // Closes the window this button sits under, which is its parent object.
        Destroy(gameObject.transform.parent.gameObject);
    }

    public void KOUKA_SELECT()
    {
        //効果の番号を変換
        GSD.PCHANGE_OPNO = KOUKA_NO;
        // Both icons are hidden first by scaling them to zero, so only the chosen one is visible
        // afterwards.
        GameObject.Find("PCSELECT_ICON1").transform.localScale = new Vector2(0f, 0f);
        GameObject.Find("PCSELECT_ICON2").transform.localScale = new Vector2(0f, 0f);

        switch (KOUKA_NO) {
            case 1:
                GameObject.Find("PCSELECT_ICON1").transform.localScale = new Vector2(1f, 1f);
                break;
            case 2:
                GameObject.Find("PCSELECT_ICON2").transform.localScale = new Vector2(1f, 1f);
                break;
        }

    }

    public void KOUKACHANGE_CONFIRM()
    {

        //スクロールが選択されていない場合はウィンドウを取る
        if (GSD.PCHANGE_SCROLLNO >= 0) {
            if(GSD.PCHANGE_OPNO == 1 || GSD.PCHANGE_OPNO == 2) {
                // Uses the same 100000 that KOUKACHANGE_FUNC deducts, so the confirm window only
                // opens when the player can pay.
                if((long)PLAYER_C.PL_LEGACY >= 100000) {
                    GameObject ConfCh = Instantiate(Resources.Load("PETCHANGECONFIRMWND"), new Vector2(Screen.width / 2, Screen.height / 2), Quaternion.identity) as GameObject;
                    if (ConfCh != null) {
                        ConfCh.name = "PETCHANGECONFIRMWND";
                        ConfCh.transform.SetParent(GSD.CANVAS_GL.transform);
                        ConfCh.transform.localScale = new Vector2(1f, 1f);
                        ConfCh.transform.localPosition = new Vector3(0f, 0f, 15f);
                        ConfCh.transform.FindChild("KOUKA_VALUE").GetComponent<Text>().text = "効果" + GSD.PCHANGE_OPNO.ToString();
                    }
                }
                else {
                    GSD.COGL_SCRIPT.IWindowShow("レガシーストーンが不足しています。", true);
                }
            }
            else {
                GSD.COGL_SCRIPT.IWindowShow("効果が選択されていません。",true);
            }
        }
        else {
            GSD.COGL_SCRIPT.IWindowShow("ペットが選択されていません。", true);
        }

    }

    public void KOUKACHANGE_FUNC()
    {

        //スクロールが選択されていない場合はウィンドウを取る
        if (GSD.PCHANGE_SCROLLNO >= 0) {
            // The balance is checked again right before spending, so this path never takes the
            // stone count below zero.
            if ((long)PLAYER_C.PL_LEGACY >= 100000) {
                //ここで構築リストの数(0開始)を取る
                int OPROOTMAX = GSD.COGL_SCRIPT.OPNO_RANDGET();
                //さらにそのMAX値からランダムな数値を取る
                int OPROOTRNUM = Random.Range(1, (int)GSD.OP_LIMIT_LIST_GL[OPROOTMAX].DROP_V_MAX+1);
                //ストーン消費
                PLAYER_C.PL_LEGACY -= 100000;
                //効果選択
                switch (GSD.PCHANGE_OPNO) {
                    case 1:
                        GSD.PET_INV_GL[GSD.PCHANGE_SCROLLNO].PET_OP_1 = OPROOTMAX;
                        GSD.PET_INV_GL[GSD.PCHANGE_SCROLLNO].PET_OP_1_V = OPROOTRNUM;
                        break;
                    case 2:
                        GSD.PET_INV_GL[GSD.PCHANGE_SCROLLNO].PET_OP_2 = OPROOTMAX;
                        GSD.PET_INV_GL[GSD.PCHANGE_SCROLLNO].PET_OP_2_V = OPROOTRNUM;
                        break;
                }
                //セーブ
                PLAYER_C.PET_INVSAVE();
                // Both the pet list and the player data are saved, and the player data holds the
                // reduced stone count.
                PLAYER_C.PL_SAVE();

                //結果用ポップアップ
                GameObject RTWND = Instantiate(Resources.Load("PETCHANGERESULT"), new Vector2(Screen.width / 2, Screen.height / 2), Quaternion.identity) as GameObject;
                if (RTWND != null) {
                    RTWND.name = "PETCHANGERESULT";
                    RTWND.transform.SetParent(GSD.CANVAS_GL.transform);
                    RTWND.transform.localScale = new Vector2(1f, 1f);
                    RTWND.transform.localPosition = new Vector3(0f, 0f, 15f);
                    // The popup shows the rolled id and value, which match what was written into
                    // the pet entry.
                    RTWND.transform.FindChild("RESULT").GetComponent<Text>().text = GSD.RET_OPSTR(OPROOTMAX, OPROOTRNUM);
                    iTween.PunchScale(RTWND, iTween.Hash("x", 0.22f, "y", 0.22f, "delay", 0.1f, "time", 0.3f));
                }
                GSD.renseiaudio.Play();
                //ペットスクロールの番号を取ってアイテムに関してのチェンジ
                GameObject.Find("PETCHANGE_ITEM" + GSD.PCHANGE_SCROLLNO.ToString()).GetComponent<PetOPChangeScript>().PETITEM_TAP();
                //レガシー表示更新
                GSD.COGL_SCRIPT.PCHANGE_LEGACY();
                //EQOPの再設定
                GSD.GET_EQOP_STATUS();
                //ポップアップを消す
                Destroy(GameObject.Find("PETCHANGECONFIRMWND"));

            }
            else {
                GSD.COGL_SCRIPT.IWindowShow("レガシーストーンが不足しています。", true);
            }   
        }
        else {
            GSD.COGL_SCRIPT.IWindowShow("ペットが選択されていません。", true);
        }

    }

}

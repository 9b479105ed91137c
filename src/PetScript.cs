/*
 * Drives the pet list screen: feeding pets to raise their level, choosing which pets go along,
 * locking pets, and releasing one pet or all of them. Each list row carries SCROLLNO, its index
 * into GSD.PET_INV_GL, and most methods act on that entry, save the list with PLAYER_C.PET_INVSAVE
 * and redraw through GSD.COGL_SCRIPT. FIELDSP_CHECK rebuilds the pet objects on the field from
 * every pet flagged as taken along. Unlocking and single release work in two steps. PetLockFunc or
 * PETDELETE_FUNC stores the target index in a shared GSD field, and the window button
 * (PetLockRelese or PETDELOK) acts on that stored index.
 */
using UnityEngine;
using System.Collections.Generic;
using CodeStage.AntiCheat.ObscuredTypes;
using UnityEngine.UI;

public class PetScript : MonoBehaviour {

    public int SCROLLNO; //スクロールしているオブジェクトにペット番号持たせて法則性で押せるように
    /// <summary>
    /// Material kind this row feeds, 0 to 16 in the switch of PETLVUP_FUNC. Any other value leaves
    /// the held count at 0.
    /// </summary>
    public int ESA_ELEM;
    /// <summary>
    /// Amount of that material one level costs. It is compared with the held count on every pass of
    /// the loop.
    /// </summary>
    public ObscuredInt ESA_NEED = 0;
    //ペットのページ番号
    public int PAGE_NO = 1;

    public void PETLVUP_FUNC(){

        //ペットレベルアップ機能の解放
        if (PLAYER_C.PLvLockFlg != 1) {
            //LV用素材の判定 他素材についてはそれぞれの場所から見て判定する
            long ELEMMAT = 0; //エサの保有数 他設定はこちら完結型
            bool LVUPBOO = false;
            // Loops PETLVUP_MAG times, 1 or 10 as set by PETLVUPCHANGE, and gains at most one
            // level per pass. The held count is read again on every pass, after ESA_CALC has run
            // for the previous level. Example: a pet at level 148 with a limit of 150 and a
            // setting of 10 gains two levels, then the limit message ends the loop.
            for (int i = 0; i < (int)PLAYER_C.PETLVUP_MAG; i++) {

                //所持数の判定 他素材についてはそれぞれの場所から見て判定する
                switch (ESA_ELEM) {
                    case 0: ELEMMAT = (long)PLAYER_C.PL_GRASS; break;
                    case 1: ELEMMAT = (long)PLAYER_C.PL_WOOD; break;
                    case 2: ELEMMAT = (long)PLAYER_C.PL_CLOTH; break;
                    case 3: ELEMMAT = (long)PLAYER_C.PL_IRON; break;
                    case 4: ELEMMAT = (long)PLAYER_C.PL_STONE; break;
                    case 5: ELEMMAT = (long)PLAYER_C.PL_SOUL; break;
                    case 6: ELEMMAT = (long)PLAYER_C.PL_LEGACY; break;
                    case 7: ELEMMAT = (long)PLAYER_C.PL_ORBK; break;
                    //c 20210302
                    case 8: ELEMMAT = 1000000000; break;
                    //9と10と12以降に達成度用のアイテムがあるので、もしあれば専用エサを作る
                    case 9: ELEMMAT = GSD.OTHERITEM_COUNT_CHECK("1004"); break;
                    case 10: ELEMMAT = GSD.OTHERITEM_COUNT_CHECK("1000"); break;
                    case 11: ELEMMAT = GSD.C_COUNT_CHECK("7014"); break;
                    case 12: ELEMMAT = GSD.OTHERITEM_COUNT_CHECK("1035"); break;
                    case 13: ELEMMAT = GSD.OTHERITEM_COUNT_CHECK("1030"); break;
                    case 14: ELEMMAT = GSD.OTHERITEM_COUNT_CHECK("1020"); break;
                    case 15: ELEMMAT = GSD.C_COUNT_CHECK("7005"); break;
                    //c 20210630
                    case 16: ELEMMAT = GSD.OTHERITEM_COUNT_CHECK("1029"); break;

                }

                //現在ペットの獲得レベルによる条件差分(150以上の数値状態で連続した場合に引っ掛かる)
                if ((int)GSD.PET_INV_GL[SCROLLNO].PETLV < GSD.PETDIC[(int)GSD.PET_INV_GL[SCROLLNO].PETID].PET_LIMIT) {
                    if (ELEMMAT >= (int)ESA_NEED) { //esa_needは元素番号でも使えるように、changeでエサ番号を変えておきます
                                                    //関数でのアイテム消費
                        GSD.COGL_SCRIPT.ESA_CALC(ESA_ELEM, (int)ESA_NEED, 1);

                        //ペットレベルアップの実行
                        GSD.PET_INV_GL[SCROLLNO].PETLV++;
                        //レベルアップの実行にて判定を譲渡
                        LVUPBOO = true;
                        //確実にこの方法で書き換える
                        GSD.COGL_SCRIPT.PETOBJ_UPDATE(SCROLLNO, 1);
                    }
                    else {
                        GSD.COGL_SCRIPT.InstantText("エサとなる素材が足りません。");
                        break;
                    }
                }
                else {
                    //現在ペットの獲得レベルがMAXを超えた場合
                    GSD.COGL_SCRIPT.InstantText("レベルアップの限界値に達しています。");
                    break;
                }

            }

            //状態を保存
            if (LVUPBOO) {
                GSD.COGL_SCRIPT.PETOBJ_UPDATE(SCROLLNO, 0);

                //素材表示更新
                GSD.COGL.GetComponent<SET_TRADE_SCRIPT>().TRADE_MAT_SHOW_UPDATE();
                //音再生
                GSD.LAC_GL.GetComponent<ClipPlayScript>().acPlay();
                iTween.PunchScale(gameObject, iTween.Hash("x", 0.25f, "y", 0.25f, "delay", 0f, "time", 0.15f));
                //ペットとプレイヤー情報を保存
                PLAYER_C.PET_INVSAVE();
                PLAYER_C.PL_SAVE();
            }
        }
        else {
            //元素値増加がロックされている場合
            GSD.COGL_SCRIPT.InstantText("レベルアップ機能がロックされています。");
        }
    }

    public void PETLVUPCHANGE(){

        //変数切り替えて保存
        if ((int)PLAYER_C.PETLVUP_MAG == 1) {
            PLAYER_C.PETLVUP_MAG = 10;
            GSD.COGL_SCRIPT.InstantText("10回連続に切り替えました。");
        }
        else {
            PLAYER_C.PETLVUP_MAG = 1;
            GSD.COGL_SCRIPT.InstantText("1回に切り替えました。");
        }
        // The setting is saved before the label is redrawn from it.
        PLAYER_C.PL_SML_SAVE();
        //数値表示
        if ((int)PLAYER_C.PETLVUP_MAG == 1) {
            GameObject.Find("PetLvupChanges/Value").GetComponent<Text>().text = "1回";
        }
        else {
            GameObject.Find("PetLvupChanges/Value").GetComponent<Text>().text = "10回連続";
        }

        //音
        GSD.kirikaeAudio.Play();

    }

    public void PetPageChange(){
        //ペットページ番号の更新
        GSD.PET_PAGE_NO_GL = PAGE_NO;
        // Rebuilds the list for the page number just stored in GSD.PET_PAGE_NO_GL.
        GSD.COGL_SCRIPT.PETOBJ_INSTANTIATE();
        //音
        GSD.kirikaeAudio.Play();

    }

    public void PETSELECT_FUNC()
    {

        //現在ペットの出現数取得
        int CSET4 = 0;
        // Counts the pets taken along. This pet is added only while that count is below
        // PL_PET_CAGE, so a cage of 3 with 3 pets set refuses a fourth.
        for(int i=0;i< GSD.PET_INV_GL.Count; i++)
        {
            if (GSD.PET_INV_GL[i].PET_SET_FLG == 1)
            {
                CSET4++;
            }
        }

        //ペットケージ内のであるかを競う
        if (CSET4 < (int)PLAYER_C.PL_PET_CAGE)
        {
            //選択したペットを変更する
            PET_INV_C PIV = GSD.PET_INV_GL[SCROLLNO];
            PIV.PET_SET_FLG = 1;
            //配置中に
            GSD.COGL_SCRIPT.PETSELECT_SET();
            //ペットオブジェクトを更新
            GSD.COGL_SCRIPT.PETOBJ_UPDATE(SCROLLNO, 0);
            //音再生
            GSD.EquipBtnAudio.Play();
            //フィールドクリア時表示のみに変更 フィールド生成時に表示したい
            if ((int)GSD.STAGE_NO_GL > 0) {
                FIELDSP_CHECK();
            }
        }
        else
        {
            GSD.COGL_SCRIPT.InstantText("ペットはこれ以上連れていけません。");
        }

    }

    public void WCLOSEF()
    {
        Destroy(gameObject.transform.parent.gameObject);
    }

    public void PetLockFunc() 
    {
        //テキスト変更を行う
        PET_INV_C PIC = GSD.PET_INV_GL[SCROLLNO];
        //ロック用のキャッシュ
        GSD.PETLOCKFLGBUFF = SCROLLNO;
        //ロックフラグ判定
        if(PIC.PET_LOCK_FLG == 0)
        {
            //ロック
            PIC.PET_LOCK_FLG = 1;
            // The row's lock button is found by the name PETITEM plus its index. A locked pet
            // shows at full alpha, and PetLockRelese sets it back to 0.3.
            GameObject.Find("PETITEM" + SCROLLNO.ToString() + "/PetLockBtn").GetComponent<CanvasGroup>().alpha = 1f;
            //表示文章
            GSD.COGL_SCRIPT.InstantText("ペットをロックしました。");
            PLAYER_C.PET_INVSAVE();
        }
        else
        {
            //解除判定の押下
            GameObject SMLWND2 = Instantiate(Resources.Load("PETLOCKCONFIRMS"), new Vector2(Screen.width / 2, Screen.height / 2), Quaternion.identity) as GameObject;
            if (SMLWND2 != null) {
                SMLWND2.name = "PETLOCKCONFIRMS";
                SMLWND2.transform.SetParent(GSD.CANVAS_GL.transform);
                SMLWND2.transform.localScale = new Vector2(1f, 1f);
                SMLWND2.transform.localPosition = new Vector3(0f, 0f, 15f);
            }
        }

    }

    public void PetLockRelese() 
    {
        // Uses the cached index rather than SCROLLNO, because this runs from the confirmation
        // window that WCLOSEF then closes.
        PET_INV_C PIC = GSD.PET_INV_GL[GSD.PETLOCKFLGBUFF];
        //解除
        PIC.PET_LOCK_FLG = 0;
        GameObject.Find("PETITEM" + GSD.PETLOCKFLGBUFF.ToString() + "/PetLockBtn").GetComponent<CanvasGroup>().alpha = 0.3f;
        //表示文章
        GSD.COGL_SCRIPT.InstantText("ペットのロックを解除しました。");
        PLAYER_C.PET_INVSAVE();
        WCLOSEF();
    }

    public void PETRELEASE_FUNC()
    {
        //音再生
        GSD.EquipBtnAudio.Play();
        //選択したペットを変更する
        GSD.PET_INV_GL[SCROLLNO].PET_SET_FLG = 0;
        //配置中にペットがいない場合はチェックを消す
        bool NDF = false;
        // After this pet's flag is cleared, PL_EQAUTO_GET is set to 0 if no pet is still taken
        // along.
        for (int i = 0; i < GSD.PET_INV_GL.Count; i++) {
            if (GSD.PET_INV_GL[i].PET_SET_FLG == 1) {
                NDF = true;
            }
        }
        if (!NDF) {
            PLAYER_C.PL_EQAUTO_GET = 0;
        }

        //ペットオブジェクトを更新
        GSD.COGL_SCRIPT.PETOBJ_UPDATE(SCROLLNO, 0);

        //フィールドクリア時表示のみに変更 フィールド生成時に表示したい
        if ((int)GSD.STAGE_NO_GL > 0) {
            FIELDSP_CHECK();
        }
    }

    public void FIELDSP_CHECK()
    {

        // The two images are tinted in opposite ways: when PL_EQAUTO_GET is 1, EAON is grey and
        // EAOFF is white, and otherwise the reverse.
        GSD.EQAUTOGET_SPACE.SetActive(true);
        //表示のオンオフ
        if(PLAYER_C.PL_EQAUTO_GET == 1) {
            GSD.EQAUTOGET_SPACE.transform.FindChild("EAON").GetComponent<Image>().color = GSD.ColorGet("#8A8A8AFF");
            GSD.EQAUTOGET_SPACE.transform.FindChild("EAOFF").GetComponent<Image>().color = GSD.ColorGet("#FFFFFFFF");
        }
        else {
            GSD.EQAUTOGET_SPACE.transform.FindChild("EAON").GetComponent<Image>().color = GSD.ColorGet("#FFFFFFFF");
            GSD.EQAUTOGET_SPACE.transform.FindChild("EAOFF").GetComponent<Image>().color = GSD.ColorGet("#8A8A8AFF");
        }


        //位置調整が完了したら
        for (int i = 0; i < GSD.PETCOUNTMAX; i++) {
            //リスト内を削除
            foreach (Transform n in GSD.FIELD_PET_LIST[i].transform) {
                Destroy(n.gameObject);
            }
        }

        PET_INV_C PIS = new PET_INV_C();
        int PETSET = 0;
        int PETSORT = 0;
        // PETSET counts the pets placed so far and chooses the slot, so the n-th pet taken along,
        // in list order, goes into slot n.
        for (int i = 0; i < GSD.PET_INV_GL.Count; i++) {
            PIS = GSD.PET_INV_GL[i];
            //出現対象の場合、オブジェクトを生成
            if (PIS.PET_SET_FLG == 1) {
                GameObject POBJ = Instantiate(GSD.PETDIC[(int)PIS.PETID].PET_RESOURCE, new Vector3(0f, 0f, 20f), Quaternion.identity) as GameObject;
                if (POBJ != null) {
                    POBJ.name = "PETOBJECT" + PETSET.ToString();
                    //親要素を代入
                    POBJ.transform.SetParent(GSD.FIELD_PET_LIST[PETSET].transform);
                    //ペットの到着位置を決める（こちら完結タイプ）
                    POBJ.transform.position = GSD.FIELD_PET_LIST[PETSET].transform.position;
                    //ペットの移動方向先をorderを代入しやすくするため変更
                    switch (PETSET) {
                        case 0: PETSORT = 150; break;
                        case 1: PETSORT = 152; break;
                        case 2: PETSORT = 151; break;
                        case 3: PETSORT = 153; break;
                        case 4: PETSORT = 154; break;
                    }
                    POBJ.transform.FindChild("mobimg").GetComponent<SpriteRenderer>().sortingOrder = PETSORT;
                    //ペットのサイズ調整
                    POBJ.transform.localScale = new Vector2(GSD.PETDIC[(int)PIS.PETID].PET_SIZE, GSD.PETDIC[(int)PIS.PETID].PET_SIZE);
                }
                //連続後状況を増やす
                PETSET++;
            }
        }

    }

    public void PETDELETE_FUNC()
    {
        //削除IDを変更
        GSD.PET_DELETE_NO = SCROLLNO;

        //問題ない場合ポップアップを出す
        GSD.PETDELWND.SetActive(true);
        GSD.PETDELWND.transform.FindChild("PETNAMES").GetComponent<Text>().text = GSD.PETDIC[(int)GSD.PET_INV_GL[SCROLLNO].PETID].PETNAME + "Lv." + GSD.PET_INV_GL[SCROLLNO].PETLV.ToString();

    }

    public void PETDELOK()
    {

        //リリースするペットがセットされていないかどうか
        List<PET_INV_C> PIC = new List<PET_INV_C>();
        // Refuses when the pet is taken along or locked. Otherwise it builds a new list that skips
        // only that index, so later pets move down one place and their rows are rebuilt with new
        // SCROLLNO values.
        if (GSD.PET_INV_GL[GSD.PET_DELETE_NO].PET_SET_FLG==0 && GSD.PET_INV_GL[GSD.PET_DELETE_NO].PET_LOCK_FLG==0) {
            for (int i = 0; i < GSD.PET_INV_GL.Count; i++) {
                if (i == GSD.PET_DELETE_NO) {
                    continue;
                }
                PIC.Add(GSD.PET_INV_GL[i]);
            }
            //リリース番号を削除
            GSD.PET_INV_GL = PIC;
            //ClearPetWindowを閉じる
            GSD.COGL_SCRIPT.PETOBJ_INSTANTIATE();
            //保存処理
            PLAYER_C.PET_INVSAVE();
            //逃すポップアップ閉じる
            GSD.PETDELWND.SetActive(false);
        }
        else
        {
            GSD.COGL_SCRIPT.InstantText("選択中もしくはロック中のペットは逃がすことができません。");
        }
    }

    public void PDeleteALL()
    {

        //削除リストの（一致していないペットだけ残して）子用リスト作成
        List<PET_INV_C> PIC = new List<PET_INV_C>();
        // Keeps only pets that are taken along or locked, and releases all others at once.
        // Example: 10 pets with 2 locked and 1 set leave 3.
        for (int j = 0; j < GSD.PET_INV_GL.Count; j++) {
            if (GSD.PET_INV_GL[j].PET_SET_FLG == 1 || GSD.PET_INV_GL[j].PET_LOCK_FLG == 1) {
                PIC.Add(GSD.PET_INV_GL[j]);
            }
            else {

            }
        }

        //リリースナンバーを一斉に削除
        GSD.PET_INV_GL = PIC;

        //ListスクロールオブジェクトのIntantiate(ここにロックを仕込むよ)
        GSD.COGL_SCRIPT.PETOBJ_INSTANTIATE();

        //保存処理
        PLAYER_C.PET_INVSAVE();

        //リリースポップアップを閉じる
        GSD.PETDELWND2.SetActive(false);

        // Resets the list content to its origin after the shorter list is rebuilt.
        GSD.PETCONTENT_GL.transform.localPosition = new Vector2(0f, 0f);
        
    }

    public void PETDELNG()
    {
        //ClearPetWindowポップアップを閉じる
        GSD.PETDELWND.SetActive(false);
    }

    public void PETDELNG2()
    {
        //ClearPetWindowポップアップを閉じる
        GSD.PETDELWND2.SetActive(false);
    }

    public void PETDELALLOPEN()
    {
        //ClearPetWindowポップアップを開く
        GSD.PETDELWND2.SetActive(true);
    }

}

/*
 * Turns a chest click into a drop window for the item in cbc, then settles the player's choice to
 * keep or scrap it. ChestClick does nothing while GSD.DEAD_FLG is set. Otherwise it plays a sound
 * and instantiates GSD.DROP_W_GL. It fills the window's texts, stars, icon and rarity colour,
 * computes the scrap yield into cbc's D_F_ fields, and assigns cbc to the ChestScript on D_okBTN
 * and D_ngBTN. OK keeps the item. NG calls Destroyobj, which pays out the stored yield, so
 * ChestClick must run first.
 */
using UnityEngine;
using UnityEngine.UI;
using CodeStage.AntiCheat.ObscuredTypes;

public class ChestScript : MonoBehaviour {

	//現在の遺物コンテナの効果情報
	public CHESTBUFF_C cbc;

	//宝箱クリック
	public void ChestClick()
	{
		if (!GSD.DEAD_FLG) {
			GSD.ChestOClip.GetComponent<ClipPlayScript> ().acPlay ();
			GameObject wg = (GameObject)Instantiate (GSD.DROP_W_GL, new Vector3 (0, 0, 20), Quaternion.identity);
			if (wg != null) {
				wg.name = "DROPW" + Random.Range (0, 99999).ToString ();
				ITEM_C item = GSD.ITEMDIC [cbc.ITEM_ID];
				//固有効果名称
				string oinei_str = GSD.RET_OPSTR (item.ITEM_UQ_OPNO, (int)item.ITEM_UQ_VALUE);
				// When the unique value is negative, every "+" is removed from the text RET_OPSTR
				// built.
				if ((int)item.ITEM_UQ_VALUE < 0) {
					oinei_str = oinei_str.Replace ("+", string.Empty);
				}

				if (cbc.ITEM_PVALUE > 0) {
					wg.transform.FindChild ("D_itemname").GetComponent<Text> ().text = item.ITEM_NAME + "+" + cbc.ITEM_PVALUE.ToString ();
				} else {
					wg.transform.FindChild ("D_itemname").GetComponent<Text> ().text = item.ITEM_NAME;
				}
				//武器でない場合は、武器攻撃速度を表示しないように
				if (item.ITEM_EQ_ELEM == 0) {
					wg.transform.FindChild ("D_param").GetComponent<Text> ().text = GSD.EQ_OPNGET (item.ITEM_EQ_ELEM, item.ITEM_VALUE.ToString ()) + " [ " + item.ITEM_SPD.ToString () + "秒 ]";
				} else {
					wg.transform.FindChild ("D_param").GetComponent<Text> ().text = GSD.EQ_OPNGET (item.ITEM_EQ_ELEM, item.ITEM_VALUE.ToString ());
				}
				wg.transform.FindChild ("D_opori").GetComponent<Text> ().text = "固有効果：" + oinei_str;
				wg.transform.FindChild ("D_op1").GetComponent<Text> ().text = "効果1：" + GSD.RET_OPSTR (cbc.ITEM_OP1, cbc.ITEM_OP1_V);
				wg.transform.FindChild ("D_op2").GetComponent<Text> ().text = "効果2：" + GSD.RET_OPSTR (cbc.ITEM_OP2, cbc.ITEM_OP2_V);
				wg.transform.FindChild ("D_op3").GetComponent<Text> ().text = "効果3：" + GSD.RET_OPSTR (cbc.ITEM_OP3, cbc.ITEM_OP3_V);
				//価値表示を星の数でする
				for (int i = 0; i < item.ITEM_RARE; i++) {
					GameObject.Find ("D_GoldStarOBJ/SFLGMENT" + i.ToString ()).transform.localScale = new Vector2 (1, 1);
				}
				wg.transform.FindChild ("g_img").GetComponent<Image> ().sprite = GSD.ITEMICONDIC [cbc.ITEM_ID].ICON_IMG.sprite;
				//取得ウィンドウにレアリティに合わせて色を付ける
				float scale_val = 1;
				// scale_val multiplies the sell value: 1, 1.5, 2 or 2.5 for rarity 0 to 3. Any
				// other rarity keeps 1 and the prefab's colour and image. Rarities 2 and 3 also
				// play GSD.LGAudio.
				switch (cbc.ITEM_RARE) {
				case 0:
					wg.transform.FindChild ("D_itemname").GetComponent<Text> ().color = new Color (0.2f, 0.2f, 0.2f);
					wg.transform.FindChild ("D_itemname").GetComponent<Animator> ().enabled = false;
					wg.transform.FindChild ("D_elemimg").GetComponent<Image> ().sprite = GSD.NULLSP;
					scale_val = 1.0f;
					break;
				case 1:
					wg.transform.FindChild ("D_itemname").GetComponent<Text> ().color = new Color (0.25f, 0.2f, 1.0f);
					wg.transform.FindChild ("D_elemimg").GetComponent<Image> ().sprite = GSD.RARESP;
					scale_val = 1.5f;
					break;
				case 2:
					wg.transform.FindChild ("D_itemname").GetComponent<Text> ().color =	new Color (0.8f, 0.3f, 0.3f);
					wg.transform.FindChild ("D_elemimg").GetComponent<Image> ().sprite = GSD.LEGESP;
					GSD.LGAudio.Play ();
					scale_val = 2.0f;
					break;
				case 3:
					wg.transform.FindChild ("D_itemname").GetComponent<Text> ().color = GSD.ColorGet ("#006994FF");
					wg.transform.FindChild ("D_elemimg").GetComponent<Image> ().sprite = GSD.EPICSP;
					GSD.LGAudio.Play ();
					scale_val = 2.5f;
					break;
				}
				wg.transform.SetParent (GSD.CHESTWGROUP_GL.transform);
				wg.transform.position = new Vector2(Screen.width/2, Screen.height/2+5);
				wg.transform.localScale = new Vector2 (1, 1);
				//生成時演出
				iTween.PunchScale(wg,iTween.Hash("x",0.2f,"y",0.2f,"delay",0.05f,"time", 0.22f));
				//リサイクルパーツ計算表示
				long g_ikasu = Mathf.FloorToInt(item.ITEM_SELL * scale_val);
				wg.transform.FindChild ("D_SELLOBJ/D_MatGC").GetComponent<Text> ().text = " " + g_ikasu.ToString ();
				int mat_ikasu = Mathf.FloorToInt (g_ikasu / GSD.SOZAI_W);
				wg.transform.FindChild ("D_SELLOBJ/D_MatC").GetComponent<Text> ().text = " x " + mat_ikasu.ToString ();
				int legacy_ikasu = Mathf.FloorToInt (mat_ikasu / GSD.SOZAI_W2) + Mathf.FloorToInt (cbc.ITEM_PVALUE / 3);
				//レア以上は最低2
				if (cbc.ITEM_RARE >= 1 && legacy_ikasu <= 0) {
					// A common item keeps whatever the sum gives, including 0.
					legacy_ikasu = 2;
				}
				wg.transform.FindChild ("D_SELLOBJ/D_MatC2").GetComponent<Text> ().text = " x " + legacy_ikasu.ToString ();
				//cbcにパラメータ保存も
				cbc.D_F_GOLD = g_ikasu;
				cbc.D_F_MAT = mat_ikasu;
				cbc.D_F_LEGACY = legacy_ikasu;
				cbc.D_F_MATELEM = item.ITEM_EQ_ELEM;
				// Slot 8 of MAT_IMGLIST serves as a holder: its sprite is overwritten with the
				// element's material sprite, then copied to D_MatI. An element outside 0 to 5
				// leaves whatever sprite slot 8 already had.
				Image matP = GSD.MAT_IMGLIST[8];
				switch(item.ITEM_EQ_ELEM)
				{
				case 0:
					//鉄
					matP.sprite = GSD.MAT_IMGLIST[3].sprite;
					break;
				case 1:
					//石
					matP.sprite = GSD.MAT_IMGLIST[4].sprite;
					break;
				case 2:
					//木
					matP.sprite = GSD.MAT_IMGLIST[1].sprite;
					break;
				case 3:
					//草
					matP.sprite = GSD.MAT_IMGLIST[0].sprite;
					break;
				case 4:
					//布
					matP.sprite = GSD.MAT_IMGLIST[2].sprite;
					break;
				case 5:
					//精神
					matP.sprite = GSD.MAT_IMGLIST[5].sprite;
					break;
				}
				wg.transform.FindChild ("D_SELLOBJ/D_MatI").GetComponent<Image> ().sprite = matP.sprite;
				// Both buttons receive cbc after its D_F_ fields are filled, so NG pays out
				// exactly what the window shows.
				wg.transform.FindChild ("D_okBTN").GetComponent<ChestScript>().cbc = cbc;
				wg.transform.FindChild ("D_ngBTN").GetComponent<ChestScript>().cbc = cbc;
			}
			// Only an object whose name contains CHEST is removed; the drop window is created
			// either way.
			if (base.gameObject.name.IndexOf ("CHEST") > -1) {
				Destroy (base.gameObject);
			}
		}
	}
	//OKボタン
	public void OK()
	{
		// If the check fails nothing happens: no count, no message, and the window stays open for
		// NG.
		if (GSD.ITEM_INV_CHECK(1,GSD.ITEMDIC[cbc.ITEM_ID].ITEM_EQ_ELEM,0)){
			//カウント上昇
			PLAYER_C.PL_EQGET_COUNTER++;
			GSD.ITEM_EQ_INV_ADD(cbc.ITEM_ID,cbc.ITEM_PVALUE,cbc.ITEM_OP1,cbc.ITEM_OP1_V,cbc.ITEM_OP2,cbc.ITEM_OP2_V,cbc.ITEM_OP3,cbc.ITEM_OP3_V, cbc.ITEM_RARE, false, false, 0, 0, 0);
			//装備ゲットのサウンド再生
			GSD.EqetClip.GetComponent<ClipPlayScript>().acPlay();
			//自分自身を消す
			PLAYER_C.PL_SAVE();
			// The button sits under the drop window, so destroying its parent closes the whole
			// window.
			Destroy (transform.parent.gameObject);
		}
	}

	//NOボタン
	public void NG()
	{
		//ここでパーツに分解していく
		Destroyobj();
	}

	//後始末
	public void Destroyobj()
	{
		// Gold and legacy go to both the current and all-time totals. Materials go to the overall
		// count and to the element's count; element 6 or any other value adds to the overall count
		// only.
		PLAYER_C.PL_GOLD +=	cbc.D_F_GOLD;
		PLAYER_C.PL_GOLD_ALL += cbc.D_F_GOLD;
		//素材加算
		PLAYER_C.PL_MATERIAL += (int)cbc.D_F_MAT;
		PLAYER_C.PL_LEGACY += cbc.D_F_LEGACY;
		PLAYER_C.PL_LEGACY_ALL += cbc.D_F_LEGACY;
		//素材属性別
		switch (cbc.D_F_MATELEM) {
		case 0:
			PLAYER_C.PL_IRON += (int)cbc.D_F_MAT;
			break;
		case 1:
			PLAYER_C.PL_STONE += (int)cbc.D_F_MAT;
			break;
		case 2:
			PLAYER_C.PL_WOOD += (int)cbc.D_F_MAT;
			break;
		case 3:
			PLAYER_C.PL_GRASS += (int)cbc.D_F_MAT;
			break;
		case 4:
			PLAYER_C.PL_CLOTH += (int)cbc.D_F_MAT;
			break;
		case 5:
			PLAYER_C.PL_SOUL += (int)cbc.D_F_MAT;
			break;
		case 6:
			break;
		}
		GSD.EqetClip.GetComponent<ClipPlayScript>().acPlay();
		PLAYER_C.PL_EQGET_COUNTER++;
		//素材情報をアップデート
		GSD.COGL.GetComponent<SET_TRADE_SCRIPT>().TRADE_MAT_SHOW_UPDATE_F();
		PLAYER_C.PL_SAVE();
		Destroy (transform.parent.gameObject);
	}
}

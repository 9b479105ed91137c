/*
 * Runs a pet trade in which three owned pets are given up for one chosen pet. Opening the breeder
 * resets GSD.PET_TRADENO to -1. An item tap sets it, and the selection window opens only once it
 * is 26 or more, resetting GSD.PET_DELNOLIST to three -1 slots. Slot buttons write inventory
 * indices into that list. The confirm and final steps both need all three slots filled. The final
 * step adds the new pet, deletes the three chosen ones, saves and closes every breeder window.
 */
using UnityEngine;
using CodeStage.AntiCheat.ObscuredTypes;
using UnityEngine.UI;

//ペットブリーダー
public class BreederScript : MonoBehaviour
{
	//ブリーダー
	public void BreederWNDOPEN()
	{
		// The centred spawn position is overwritten once the window is reparented under the
		// canvas, leaving it at local (0,0,15) with unit scale.
		GameObject obj = Instantiate(Resources.Load("PETBREEDERWND") as GameObject,
			new Vector2(Screen.width / 2, Screen.height / 2),
			Quaternion.identity) as GameObject;
		//generate to Object as child
		if (obj != null) {
			obj.name = "PETBREEDERWND";
			obj.transform.SetParent(GSD.CANVAS_GL.transform);
			obj.transform.localScale = new Vector2(1, 1);
			obj.transform.localPosition = new Vector3(0, 0, 15);
			// Cleared so that PetSelectWNDOpen refuses to continue until BItemTap picks a pet.
			GSD.PET_TRADENO = -1;
			
			//SE
			GSD.SelectAudio.Play();
        }
	}

	//ブリーダー閉じる
	public void WCLOSEF()
	{
		//SE
		GSD.CanselAudio.Play();
		
		// The script sits on a child of the window root, so the parent is destroyed to close the
		// whole window.
		Destroy(gameObject.transform.parent.gameObject);
	}


	//ブリーダーから直接指定（すべてを指定しないよりはまし）
	public int TradePetNO;
	public void BItemTap()
	{
		// Each button carries its own TradePetNO, which also serves as the GSD.PETDIC key for the
		// name label.
		GSD.PET_TRADENO = TradePetNO;
		
		string petname = GSD.PETDIC[GSD.PET_TRADENO].PETNAME;
		
		GameObject.Find("TradePetNameLabel").GetComponent<Text>().text = petname + "と交換";
	}
	
	//トレード対象指定選択窓オープン
	public void PetSelectWNDOpen()
	{
		// Anything below 26, including the -1 reset, counts as no selection and shows a message
		// instead.
		if (GSD.PET_TRADENO >= 26) {
			GameObject obj = Instantiate(Resources.Load("PETBRSELECTWND") as GameObject,
				new Vector2(Screen.width / 2, Screen.height / 2),
				Quaternion.identity) as GameObject;
			//generate to Object as child
			if (obj != null) {
				obj.name = "PETBRSELECTWND";
				obj.transform.SetParent(GSD.CANVAS_GL.transform);
				obj.transform.localScale = new Vector2(1, 1);
				obj.transform.localPosition = new Vector3(0, 0, 15);
				// A fresh list with every slot at -1 (empty), so an earlier selection never
				// carries over.
				GSD.PET_DELNOLIST = new int[3];
				for (int i = 0; i < 3; i++) {
					GSD.PET_DELNOLIST [i] = -1;
				}
				GSD.COGL_SCRIPT.PETBRSET(0);
            
				//指定した名前を残しておく
				obj.transform.FindChild("petnames").GetComponent<Text>().text = GSD.PETDIC[GSD.PET_TRADENO].PETNAME;

				//SE
				GSD.SelectAudio.Play();
			}
		}
		else {
			//ダイアログ表示
			GSD.COGL_SCRIPT.InstantText("交換対象のペットが選択されていません。");
		}
	}
	
	//PETBR：トレード素材の決定のボタン
	public int BRSELECTNO;//置き換える要素の番号
	public int PETINDEX;//GSD.PET_INV_GL上段の番号
	/// <summary>
	/// Clearing PETINDEX from every slot first keeps one pet out of two slots; e.g. {4,-1,-1} with
	/// PETINDEX 4 and BRSELECTNO 2 becomes {-1,-1,4}.
	/// </summary>
	public void PetSetBtnFunc()
	{
		//他で使われていたら元のをなしに
		for (int p = 0; p < 3; p++) {
			if (GSD.PET_DELNOLIST [p] == PETINDEX) {
				GSD.PET_DELNOLIST [p] = -1;
			}
		}
		//リストに新しいペットを突っ込む。
		GSD.PET_DELNOLIST [BRSELECTNO] = PETINDEX;
		
		//SE
		GSD.kirikaeAudio.Play();
		
		//表示作り直す
		for (int l = 0; l < 3; l++) {
			//3匹リストチェック
			if (GSD.PET_DELNOLIST [l] >= 0) {
				// Rows are found by the path PBRINSPECT/PET0 plus the slot index, so they must be
				// named PET00 to PET02.
				GameObject.Find("PBRINSPECT/PET0" + l + "/petname").GetComponent<Text>().text =
					GSD.PETDIC[GSD.PET_INV_GL[GSD.PET_DELNOLIST[l]].PETID].PETNAME + "Lv." +
					GSD.PET_INV_GL[GSD.PET_DELNOLIST[l]].PETLV;
				GameObject.Find("PBRINSPECT/PET0" + l + "/kouka1").GetComponent<Text>().text =
					GSD.RET_OPSTR((int)GSD.PET_INV_GL [GSD.PET_DELNOLIST [l]].PET_OP_1, (int)GSD.PET_INV_GL [GSD.PET_DELNOLIST [l]].PET_OP_1_V);
				GameObject.Find("PBRINSPECT/PET0" + l + "/kouka2").GetComponent<Text>().text =
					GSD.RET_OPSTR((int)GSD.PET_INV_GL [GSD.PET_DELNOLIST [l]].PET_OP_2, (int)GSD.PET_INV_GL [GSD.PET_DELNOLIST [l]].PET_OP_2_V);
			} else {
				GameObject.Find("PBRINSPECT/PET0" + l + "/petname").GetComponent<Text>().text = "-";
				GameObject.Find("PBRINSPECT/PET0" + l + "/kouka1").GetComponent<Text>().text = "-";
				GameObject.Find("PBRINSPECT/PET0" + l + "/kouka2").GetComponent<Text>().text = "-";
			}
		}
	}
	
	//トレード確認インスタンス
	public void BreederTradeConfirm()
	{
		// Any slot still at -1 blocks the confirmation window.
		bool fflgnext = true;
		for (int i = 0; i < 3; i++) {
			if (GSD.PET_DELNOLIST [i] < 0) {
				fflgnext = false;
				break;
			}
		}
		if (fflgnext) {
			//OKなら確認窓発動
			GameObject obj = Instantiate(Resources.Load("PETBRCONFIRMWND") as GameObject,
				new Vector2(Screen.width / 2, Screen.height / 2),
				Quaternion.identity) as GameObject;
			//generate to Object as child
			if (obj != null) {
				obj.name = "PETBRCONFIRMWND";
				obj.transform.SetParent(GSD.CANVAS_GL.transform);
				obj.transform.localScale = new Vector2(1, 1);
				obj.transform.localPosition = new Vector3(0, 0, 15);

				//取得ペットの名前セット
				obj.transform.FindChild("PETNAME").GetComponent<Text>().text = GSD.PETDIC[GSD.PET_TRADENO].PETNAME;

				//取得ペットの効果
				int bropc1 = (int)GSD.PET_INV_GL[GSD.PET_DELNOLIST[0]].PET_OP_1;
				int bropv1 = (int)GSD.PET_INV_GL[GSD.PET_DELNOLIST[0]].PET_OP_1_V;
				int bropc2 = (int)GSD.PET_INV_GL[GSD.PET_DELNOLIST[0]].PET_OP_2;
				int bropv2 = (int)GSD.PET_INV_GL[GSD.PET_DELNOLIST[0]].PET_OP_2_V;

				// Only the slot-0 pet's two effects are shown, matching what BreederTradeFunc
				// gives the new pet.
				obj.transform.FindChild("OPV1").GetComponent<Text>().text = GSD.RET_OPSTR(bropc1, bropv1);
				obj.transform.FindChild("OPV2").GetComponent<Text>().text = GSD.RET_OPSTR(bropc2, bropv2);
				
				//SE
				GSD.SelectAudio.Play();
			}
		} else {
			//ダイアログ表示
			GSD.COGL_SCRIPT.InstantText("ペットは3匹全て指定する必要があります。");
		}
	}

	//トレード最終確認
	public void BreederTradeFunc()
	{
		// The full-list check is repeated here, so the trade never runs on a partly filled list.
		bool fflgnext = true;
		for (int i = 0; i < 3; i++) {
			if (GSD.PET_DELNOLIST [i] < 0) {
				fflgnext = false;
				break;
			}
		}
		
		if (fflgnext) {
			string petname = GSD.PETDIC[GSD.PET_TRADENO].PETNAME;
			int bropc1 = (int)GSD.PET_INV_GL[GSD.PET_DELNOLIST[0]].PET_OP_1;
			int bropv1 = (int)GSD.PET_INV_GL[GSD.PET_DELNOLIST[0]].PET_OP_1_V;
			int bropc2 = (int)GSD.PET_INV_GL[GSD.PET_DELNOLIST[0]].PET_OP_2;
			int bropv2 = (int)GSD.PET_INV_GL[GSD.PET_DELNOLIST[0]].PET_OP_2_V;
			// The new entry is appended at the end, so the indices held in PET_DELNOLIST still
			// point at the three source pets when BREEDERPET_DELETE uses them.
			GSD.PET_INV_GL.Add(new PET_INV_C(GSD.PET_TRADENO, 1, bropc1, bropv1, bropc2, bropv2, 0, 1));
			GSD.COGL_SCRIPT.BREEDERPET_DELETE(GSD.PET_DELNOLIST);
			// Saved after both the add and the delete, so the stored inventory reflects the
			// finished trade.
			PLAYER_C.PET_INVSAVE();
			for (int j = 0; j < 3; j++) {
				GSD.PET_DELNOLIST [j] = -1;//指定リスト初期化
			}
			GSD.COGL_SCRIPT.IWindowShow(petname + "を獲得しました。", true);
		}

		//窓を全部閉じる。
		Destroy(GameObject.Find("PETBRSELECTWND"));
		// These three closes run whether or not the trade happened, removing the selection window,
		// the confirmation window and this window's root.
		Destroy(GameObject.Find("PETBRCONFIRMWND"));
		Destroy(gameObject.transform.parent.gameObject);
	}
}

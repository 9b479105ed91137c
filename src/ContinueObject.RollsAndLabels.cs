/*
 * Provides game helpers on a Unity component: spawning a centred popup window, clearing door touch
 * counts, rolling random option numbers, hit checks and pet numbers, and filling the rank-up and
 * material-tree labels. The methods here keep no fields of their own. Each one reads and writes
 * static state on GSD and PLAYER_C. MATERIALTREE_LABEL_SET calls MTPGET for the exchange count,
 * and RANKUP_SET clamps the scroll counts before it displays them.
 */
using UnityEngine;
using UnityEngine.UI;
using System.Collections.Generic;

public partial class ContinueObject : MonoBehaviour {

	// キンシワンド
	public void KINSHI_W(){
		GameObject objit = (GameObject)Instantiate (Resources.Load ("KINSHIWND"), new Vector2 (Screen.width / 2, Screen.height / 2), Quaternion.identity);
		if (objit != null) {
			// Once parented, scale and local position are reset so the window sits at the canvas
			// centre whatever the spawn point.
			objit.transform.SetParent (GSD.CANVAS_GL.transform);
			objit.transform.localScale = new Vector2 (1f,1f);
			objit.transform.localPosition = new Vector3 (0f,0f,15f);
		}
	}


	// 転生 ドアの矢印位置リセット
	public void TENSEI_0(){
		List<EQUIP_INV_C> E_LIST;
		bool SAVE_RE = false;
		for (int i = 0; i < GSD.E_INV_LIST_LIST_GL.Count; i++) {
			E_LIST = GSD.E_INV_LIST_LIST_GL [i];
			for (int j = 0; j < E_LIST.Count; j++) {
				// ドアをタッチした
				if ((int)E_LIST [j].RECNT >= 1) {
					E_LIST [j].RECNT = 0;
					// セーブ（状態保存）する
					SAVE_RE = true;
					// Leaves the inner loop after the first touched door, so each list resets at
					// most one entry per call.
					break;
				}
			}
		}
		// Saves once after every list is scanned, and only if some count was reset.
		if (SAVE_RE) {
			INVITEM_SAVE.INVSAVE (1);
		}
	}


	// 付与できる効果(GRANT_FLG)からランダムに1つ。EQ_RENSEI_SCRIPT の錬成と同じ絞り込み
	public int OPNO_RANDGET(){
		List<int> oplist = new List<int>();
		for (int i = 0; i < GSD.OP_LIMIT_LIST_GL.Count; i++) {
			if (GSD.OP_LIMIT_LIST_GL[i].GRANT_FLG) {
				oplist.Add(GSD.OP_LIMIT_LIST_GL[i].NO);
			}
		}
		// An empty oplist makes Random.Range(0, 0) return 0, and oplist[0] then throws, so at
		// least one option must have GRANT_FLG set.
		return oplist[Random.Range(0, oplist.Count)];
	}

	// ドロップ品の効果：DROP_KEISU を重みにした抽選。付与不可の効果も落ち、重み0の効果(31～33)は落ちない
	public int OPNO_RANDGET_DROP(){
		int total = 0;
		for (int i = 0; i < GSD.OP_LIMIT_LIST_GL.Count; i++) {
			total += GSD.OP_LIMIT_LIST_GL[i].DROP_KEISU;
		}
		// Weighted pick. With weights 3, 0 and 2 the total is 5. If r is 3, the first entry leaves
		// 0 and the second leaves 0, and the third takes r to -2 and is returned. A weight-0 entry
		// can never be the one that takes r below zero.
		int r = Random.Range(0, total);
		for (int i = 0; i < GSD.OP_LIMIT_LIST_GL.Count; i++) {
			r -= GSD.OP_LIMIT_LIST_GL[i].DROP_KEISU;
			if (r < 0) {
				return GSD.OP_LIMIT_LIST_GL[i].NO;
			}
		}
		// Reached when every weight is 0, because r stays 0 and never drops below zero.
		return 0;
	}

	// 命中判定。命中率(%) = HIT / (HIT + AVOID) × 100、下限5%。AVOID 0 以下なら必中
	// mode は向きだけ(0:プレイヤー→敵 1:敵→プレイヤー)で、式はどちらも同じ
	public bool HitCalc(int hit, int avoid, int mode){
		if (avoid <= 0) {
			return true;
		}
		long rate = 0;
		if (hit > 0) {
			// The long cast keeps hit × 100 from overflowing an int. For example, hit 30 and avoid
			// 70 give 3000 / 100 = 30. Range(0, 100) yields 0 to 99, so 30 of its 100 values hit.
			rate = (long)hit * 100 / ((long)hit + avoid);
		}
		if (rate < 5) {
			rate = 5;
		}
		return Random.Range(0, 100) < rate;
	}

	// 卵から生まれるペット：PETDIC の 0～PETRANDMAX-1（26 以降はギフト等で取得するもの）
	public int PET_SELECTRAND(){
		// The upper bound is exclusive, so the result runs from 0 to PETRANDMAX - 1.
		return Random.Range(0, GSD.PETRANDMAX);
	}

	// 素材の樹：貯めたエネルギー1につき、樹のレベル分の各素材（300 × Lv60 で 18000 個）
	public int MTPGET(){
		return (int)PLAYER_C.PL_MATERIAL_POINT * (int)PLAYER_C.PL_TIMEBER;
	}

	// 等級アップ欄：セット中の巻物数、所持数、成功率（EQPWindow と同じ式）
	public void RANKUP_SET(){
		// 前回の等級アップで使った巻物の分、セット数を所持数までに戻す
		if (GSD.UpScroll > GSD.OTHERITEM_COUNT_CHECK("1011")) {
			GSD.UpScroll = GSD.OTHERITEM_COUNT_CHECK("1011");
		}
		if (GSD.GuardScroll > GSD.OTHERITEM_COUNT_CHECK("1010")) {
			GSD.GuardScroll = GSD.OTHERITEM_COUNT_CHECK("1010");
		}
		GSD.RANKUPGROUP.FindChild("UPSCROLL_VALUE").GetComponent<Text>().text = GSD.UpScroll.ToString();
		GSD.RANKUPGROUP.FindChild("GUARDSCROLL_VALUE").GetComponent<Text>().text = GSD.GuardScroll.ToString();
		// The rate is EQP_BASE plus 5 per up scroll. For example, a base of 40 with 3 scrolls
		// shows "55.00％", because "F" gives two decimals.
		GSD.RANKUPGROUP.FindChild("RUSUC_P_VALUE").GetComponent<Text>().text = ((float)GSD.EQP_BASE + 5f * (int)GSD.UpScroll).ToString("F") + "％";
		GSD.MATSTONE_VALUE.text = GSD.OTHERITEM_COUNT_CHECK("1006").ToString();
		GSD.MATSTONE_VALUE2.text = GSD.OTHERITEM_COUNT_CHECK("1011").ToString();
		GSD.MATSTONE_VALUE3.text = GSD.OTHERITEM_COUNT_CHECK("1010").ToString();
	}

	// 素材の樹ウィンドウ：レベル、エネルギー、交換で得る数、レベルアップのレガシーストーン(-1 は最大)
	public void MATERIALTREE_LABEL_SET(){
		Transform mt = GSD.MTWINDOW_GL.transform;
		mt.FindChild("MTLV").GetComponent<Text>().text = "Lv." + PLAYER_C.PL_TIMEBER.ToString();
		mt.FindChild("MTPOINT").GetComponent<Text>().text = PLAYER_C.PL_MATERIAL_POINT.ToString() + " / 300";
		mt.FindChild("MTGET").GetComponent<Text>().text = MTPGET().ToString() + "個";
		// The table is indexed by the current level, and -1 marks the top level.
		if (GSD.MATERIALTREE_TABLE[PLAYER_C.PL_TIMEBER] == -1) {
			mt.FindChild("MTCOST").GetComponent<Text>().text = "MAX";
		} else {
			mt.FindChild("MTCOST").GetComponent<Text>().text = GSD.MATERIALTREE_TABLE[PLAYER_C.PL_TIMEBER].ToString();
		}
	}

	// 素材の樹の描き直し：WOODPARENT の子を消し、10レベル毎の成長段階の樹(WOOD/WOOD1～6)を置く
	public void WOODOBJ_SET(){
		foreach (Transform t in GSD.WOODPARENT) {
			// Destroy takes effect at the end of the frame, so the old tree is still a child while
			// the new one is added.
			Destroy(t.gameObject);
		}
		// Every 10 levels pick the next prefab. Level 25 gives 24 / 10 + 1 = 3, which is WOOD3,
		// and level 60 gives WOOD6.
		GameObject wood = (GameObject)Instantiate(Resources.Load("WOOD/WOOD" + (((int)PLAYER_C.PL_TIMEBER - 1) / 10 + 1)), new Vector2(0, 0), Quaternion.identity);
		if (wood != null) {
			wood.transform.SetParent(GSD.WOODPARENT);
			wood.transform.localScale = new Vector2(1f, 1f);
			wood.transform.localPosition = new Vector3(0f, 0f, 0f);
		}
	}
}

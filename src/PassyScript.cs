/*
 * Controls the Passy seller. URIMONO_FUNC opens the sale window once per day by comparing today's
 * number from Hinichi with the saved day PL_D, unless GSD.PS_FLG is set. PASSYTIPS and PASSYINFO
 * show explanatory text, URIMONO_CLOSE hides the window, and Pbound animates each tap with a small
 * chance of giving materials.
 */
using UnityEngine;

public class PassyScript : MonoBehaviour {

	public void URIMONO_FUNC()
	{
		int nt=GSD.COGL.GetComponent<TimeManageScript> ().Hinichi ();
		PLAYER_C.PL_DLOAD ();
		// PL_D is loaded first so the comparison uses the saved value; the window is refused only
		// when that day equals today and PS_FLG is false.
		if(nt==PLAYER_C.PL_D&&!GSD.PS_FLG)
		{
			GSD.COGL_SCRIPT.IWindowShow ("今日はもう売り切れのようだ。また明日以降に話しかけてみよう。",true);
		}
		else
		{
			//SEとウィンドウオープン
			GSD.SelectAudio.Play ();
			GSD.PASSYURIMONO.SetActive (true);
			// AllGuardWindow is scaled to full size only around PASSYSET(false) and shrunk back to
			// zero within the same call.
			GameObject.Find ("AllGuardWindow").transform.localScale = new Vector2 (1, 1);
			GSD.COGL_SCRIPT.PASSYSET (false);
			GameObject.Find ("AllGuardWindow").transform.localScale = new Vector2 (0, 0);

		}
	}

	public void PASSYTIPS(){
		//テキスト
		GSD.SelectAudio.Play();
		GSD.COGL_SCRIPT.IWindowShow ("解説しよう！\nパッシーとは、パッシー星から\nはるばる地球を侵略しにやってきたエリート宇宙生物なのだ！\nだが、地球の侵略には結構お金がかかることが判明したため、ここでぼったくり商品を売りつけるバイトをしているのである！\nこいつは基本的にアホなので物の価値が全然分かっていないが、それ故に激レアアイテムを勘違いして売ってる場合もあるぞ！",true);
	}
	public void PASSYINFO(){
		//テキスト
		GSD.SelectAudio.Play();
		GSD.COGL_SCRIPT.IWindowShow ("パッシーは超怠慢野郎なので、一度売り物を表示した後アプリを終了し再度立ち上げるとその日はもう見せてくれなくなる。一期一会というやつだ。買いたい物を提示してくる可能性を考えて、十分な素材を所持した状態で話かけるようにしよう。値段は装備は最大素材500万個、消費とその他は青天井だ。注意点としては、稀に未実装のアイテムも商品として並べることがあるということだ。",true);
	}

	public void URIMONO_CLOSE()
	{
		GSD.CanselAudio.Play();
		GSD.PASSYURIMONO.SetActive (false);
	}

	//パッシー叩きまくるとアイテムをゲット出来る可能性がある
	public void Pbound()
	{
		float ramws=Random.Range (0.1f, 1f);
		float ramwy=Random.Range (0.1f, 1.5f);
		iTween.RotateTo(gameObject, iTween.Hash("z", Random.Range(0f, 360f), "islocal", true, "delay", 0f, "time", 0f));
		iTween.PunchScale (gameObject, iTween.Hash ("x", ramws, "y", ramwy, "delay", 0.01f, "time", 0.4f));
		// Range(0, 34) yields 0 to 33, so the reward fires on 1 tap in 34; it then picks one of
		// six materials and 1 to 4 units, e.g. erand 3 with nm 2 gives 2 iron.
		if (Random.Range (0, 34) == 23) {
			string work = string.Empty;
			int erand = Random.Range (0, 6);
			int nm = Random.Range (1, 5);
			switch (erand) {
			case 0:
				PLAYER_C.PL_GRASS+=nm;
				work = "草";
				break;
			case 1:
				PLAYER_C.PL_WOOD+=nm;
				work = "木";
				break;
			case 2:
				PLAYER_C.PL_CLOTH+=nm;
				work = "布";
				break;
			case 3:
				PLAYER_C.PL_IRON+=nm;
				work = "鉄";
				break;
			case 4:
				PLAYER_C.PL_STONE+=nm;
				work = "石";
				break;
			case 5:
				PLAYER_C.PL_SOUL+=nm;
				work = "魂";
				break;
			}
			GSD.COGL_SCRIPT.IWindowShow ("パッシーを叩きまくったことにより何故か" + work + "を" + nm.ToString () + "個ゲットしました！",true);
			GSD.COGL.GetComponent<SET_TRADE_SCRIPT> ().TRADE_MAT_SHOW_UPDATE ();
			// The reward is saved with PL_SAVE at once; the tap sound below plays whether or not a
			// reward came.
			PLAYER_C.PL_SAVE ();
		}
		GSD.PassyAudio.GetComponent<ClipPlayScript> ().acPlay ();
	}
}

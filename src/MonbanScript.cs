/*
 * A button handler whose behavior depends on btnelem: 0 charges 5,000,000 gold to hide O2_OBJ and
 * MONBANOBJ and reveal MUGENOBJ, 1 shows a description window, and 2 and 3 do nothing.
 */
using UnityEngine;

public class MonbanScript : MonoBehaviour {

	public int btnelem;

	public void BtnPush () {
		iTween.PunchScale(this.gameObject, iTween.Hash("x", 0.2f, "y", 0.2f ,"delay",0,"time",0.3f));
		switch (btnelem) {
		case 0:
			if(PLAYER_C.PL_GOLD >= 5000000.0M){
				GSD.SellAudio.Play();
				PLAYER_C.PL_GOLD -= 5000000.0M;
				GSD.COGL_SCRIPT.IWindowShow("ふん。500万貰った以上はどいてやる他あるまい。この金は全て株に突っ込もう。",true);
				// PL_REL and STAGEADDSAVE persist the change, and the objects are hidden by
				// scaling them to zero rather than deactivating them.
				PLAYER_C.PL_REL=1;
				PLAYER_C.STAGEADDSAVE();
				GameObject.Find ("O2_OBJ").transform.localScale = new Vector2(0,0);
				GameObject.Find ("MONBANOBJ").transform.localScale = new Vector2(0,0);
				GameObject.Find ("MUGENOBJ").transform.localScale = new Vector2(1,1);
				GSD.MONBANWND.SetActive(false);
			}else{
				GSD.NotAudio.Play();
				// The difference is negative here, so negating it gives the shortfall. With
				// 3,200,000 gold, BANDAI is -1,800,000 and 1,800,000 is shown.
				decimal BANDAI = (PLAYER_C.PL_GOLD - 5000000.0M);
				decimal BG = BANDAI * -1;
				GSD.COGL_SCRIPT.InstantText("あと" + BG.ToString() +"G足りません。");
			}
			break;
		case 1:
			GSD.COGL_SCRIPT.IWindowShow("無限のダンジョンとはその名の通り無限に階層があると言われているダンジョンだ。物凄くレアなお宝が眠っているらしいが、\nモンスターが恐ろしく強力なので誰も見たことがないのだ。",true);
			break;
		case 2:
			break;
		case 3:
			break;
		}
	}
}

/*
 * Puts the item window into normal, strengthening or refining mode. It stores the mode and
 * refining kind in GSD, resizes the stone icons and shows held counts for four stone item IDs. For
 * modes above 0 it opens the equipment list before it resets the selection display.
 */
using UnityEngine;
using CodeStage.AntiCheat.ObscuredTypes;
using Fungus;
using Boomlagoon.JSON;
public class SET_RENSEI_SCRIPT : MonoBehaviour
{
	public int WINDOWNO;//0:通常 1:強化 2:錬成
	public int RENSEINO;//錬成の種類 1～4（強化は0）

	//強化・錬成ボタン：アイテムウィンドウのモードをセットし、使う石とその所持数を表示する
	public void RENSEI_SET()
	{
		GSD.WINDOW_FLG_GL = WINDOWNO;
		GSD.RENSEI_FLG_GL = RENSEINO;
		GSD.STONE_SHOW_OFF();
		// Modes above 0 pass RENSEINO (0 for strengthening) as the scale index, and normal mode
		// passes -1.
		GSD.STONE_SHOW_SCALE(WINDOWNO > 0 ? RENSEINO : -1);
		GSD.GROWSTONE_VALUE.text = GSD.OTHERITEM_COUNT_CHECK("1004").ToString();
		GSD.FABSTONE_VALUE.text = GSD.OTHERITEM_COUNT_CHECK("1005").ToString();
		GSD.REBSTONE_VALUE.text = GSD.OTHERITEM_COUNT_CHECK("1008").ToString();
		GSD.MIRSTONE_VALUE.text = GSD.OTHERITEM_COUNT_CHECK("1007").ToString();
		GSD.COGL_SCRIPT.RANKUP_SET();
		//強化・錬成は装備のリスト（武器から）を出す
		if (WINDOWNO > 0)
		{
			GSD.EQITEMBTN_GL.GetComponent<ITEMBTNClickScript>().Wclick();
			GSD.COGL.GetComponent<SET_INVENTRY_SCRIPT>().SETEQUIPINV(0);
		}
		//装備未選択の表示（-9999:強化する物なし -1:等級アップの装備なし）
		GSD.COGL.GetComponent<SET_KYOUKA_RENSEI_SCRIPT>().SetFunc(0, WINDOWNO == 1 ? -9999 : -1);
	}
}

/*
 * Sets the auto-collect setting to elem when pressed. Value 1 needs at least one pet with
 * PET_SET_FLG 1; without one, only a message is shown and the setting stays. On success, the
 * chosen button is greyed, the other turns white and a notice appears. The account is saved either
 * way.
 */
using UnityEngine;

public class EQAutoGetChangeScript : MonoBehaviour
{
	public int elem;

	public void EQA_CHANGE()
	{
		bool flag = false;
		if (elem == 1)
		{
			for (int i = 0; i < GSD.PET_INV_GL.Count; i++)
			{
				if (GSD.PET_INV_GL[i].PET_SET_FLG == 1)
				{
					flag = true;
				}
			}
		}
		else
		{
			flag = true;
		}
		if (flag)
		{
			PLAYER_C.PL_EQAUTO_GET = elem;
			if (PLAYER_C.PL_EQAUTO_GET == 1)
			{
				GSD.EQAUTOGET_SPACE.transform.FindChild("EAON").GetComponent<UnityEngine.UI.Image>().color = GSD.ColorGet("#8A8A8AFF");
				GSD.EQAUTOGET_SPACE.transform.FindChild("EAOFF").GetComponent<UnityEngine.UI.Image>().color = GSD.ColorGet("#FFFFFFFF");
				GSD.COGL_SCRIPT.InstantText("自動収集が有効になりました。");
			}
			else
			{
				GSD.EQAUTOGET_SPACE.transform.FindChild("EAON").GetComponent<UnityEngine.UI.Image>().color = GSD.ColorGet("#FFFFFFFF");
				GSD.EQAUTOGET_SPACE.transform.FindChild("EAOFF").GetComponent<UnityEngine.UI.Image>().color = GSD.ColorGet("#8A8A8AFF");
				GSD.COGL_SCRIPT.InstantText("自動収集が無効になりました。");
			}
		}
		else
		{
			GSD.COGL_SCRIPT.InstantText("ペットを1匹以上連れている必要があります。");
		}
		PLAYER_C.ACC_SAVE();
	}
}

/*
 * Handles an exchange window where the count of item "1048" is spent as the price, and each button
 * carries an item ID, price and quantity. BUYITEMCONFIRM checks the price and, for item "1037",
 * the cap NLC_LABEL against WISHLBCLIM. It then copies the choice into the GSD.WISHITEM fields and
 * opens a confirmation window. BUYITEMFUNC reads those GSD fields, deducts the price, grants the
 * item, refreshes the count and destroys the confirmation.
 */
using UnityEngine;
using UnityEngine.UI;
using CodeStage.AntiCheat.ObscuredTypes;
public class HougyokuScript : MonoBehaviour {
	public ObscuredString ItemID;
	public ObscuredInt ItemValue;
	public ObscuredInt ItemCount;
	public int TOKUSYUFLG;				//0:通常 1:特殊交換（交換できるものの数を設定するために使うぅ～）

	public void WindowOpen()
	{
		GameObject work = Instantiate(Resources.Load("WISHWND"), new Vector2(Screen.width / 2,Screen.height / 2), Quaternion.identity) as GameObject;
		if ( work != null )
		{
			work.name = "WISHWND";
			work.transform.SetParent(GSD.CANVAS_GL.transform);
			work.transform.localScale = new Vector2(1,1);
			//深度を無理やり指定する
			work.transform.localPosition = new Vector3(0,0,15);
			GSD.SelectAudio.Play();
			WishCountShow();
		}
	}

	public void WindowsClose()
	{
		GSD.WISHITEMID = string.Empty;
		// The value -1 makes BUYITEMFUNC's check for a value of at least 1 fail until a new choice
		// is stored.
		GSD.WISHITEMVALUE = -1;
		GSD.WISHITEMCOUNT = 0;
		GSD.CanselAudio.Play();
		Destroy(this.gameObject.transform.parent.gameObject);
	}

	public void BUYITEMCONFIRM()
	{
		// A button with an empty ItemID does nothing.
		if (ItemID != string.Empty)
		{
			if ( GSD.OTHERITEM_COUNT_CHECK("1048") >= ItemValue)
			{
				bool lbchk = true;
				if ( ItemID == "1037" )
				{
					if ( PLAYER_C.NLC_LABEL >= GSD.WISHLBCLIM)
					{
						lbchk = false;
					}
				}
				if ( lbchk == true)
				{
					GSD.WISHITEMID = ItemID;
					GSD.WISHITEMVALUE = ItemValue;
					GSD.WISHITEMCOUNT = ItemCount;
					GameObject work = Instantiate(Resources.Load("WISHCFWND"), new Vector2(Screen.width / 2,Screen.height / 2), Quaternion.identity) as GameObject;
					if ( work != null )
					{
						work.name = "WISHCFWND";
						work.transform.SetParent(GSD.CANVAS_GL.transform);
						work.transform.localScale = new Vector2(1,1);
						//深度を無理やり指定する
						work.transform.localPosition = new Vector3(0,0,15);
						work.transform.FindChild("ItemNames").GetComponent<Text>().text = 
							GSD.ITEMDIC[GSD.WISHITEMID].ITEM_NAME + "x" + GSD.WISHITEMCOUNT.ToString();
					}
				}else
				{
					GSD.COGL_SCRIPT.IWindowShow("レガシーバッヂはこれ以上交換できません。",true);
				}
			}else
			{
				GSD.COGL_SCRIPT.IWindowShow("願いの宝玉の数が不足しています。",true);
			}
		}
	}
	public void BUYITEMFUNC()
	{
		//ここを項目ごとに切り替えれば内容が変えられそうですね。
		if ( GSD.OTHERITEM_COUNT_CHECK("1048") >= GSD.WISHITEMVALUE && GSD.WISHITEMID != string.Empty && GSD.WISHITEMVALUE >= 1)
		{
			GSD.ITEM_DELETE(2,"1048",GSD.WISHITEMVALUE);
			GSD.ITEM_INV_ADD(GSD.WISHITEMID,GSD.WISHITEMCOUNT);
			if ( GSD.WISHITEMID == "1037" )
			{
				// This is the counter that the cap check in BUYITEMCONFIRM compares against
				// GSD.WISHLBCLIM, and it is saved right away.
				PLAYER_C.NLC_LABEL++;
				PLAYER_C.PL_LBC_SAVE();
			}
			GSD.SellAudio.Play();
			WishCountShow();
			Destroy(GameObject.Find("WISHCFWND"));
		}else
		{
			GSD.COGL_SCRIPT.IWindowShow("願いの宝玉の数が不足しています。",true);
		}
	}

	public void WishCountShow()
	{
		int cnt = GSD.OTHERITEM_COUNT_CHECK("1048");
		// The text is found by path, so the window must be named WISHWND, as WindowOpen does.
		GameObject.Find("WISHWND/negai").GetComponent<Text>().text = cnt.ToString();
	}
}

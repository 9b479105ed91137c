/*
 * Drives the equipment exchange window. Tab buttons switch the item category, and tapping an item
 * stores its ID in GSD.EQS_ITEMID_GL and fills the detail panel. GETITEM opens a confirmation
 * dialog for the stored ID. GETFUNC in that dialog consumes one item 7016 to add the stored
 * equipment at strength 50 and rarity 3 with three random options.
 */
using UnityEngine;
using UnityEngine.UI;

public class THEEQUIPMENTScript : MonoBehaviour {

	public int EQS_ELEM;
	public string ITEMID;

	public void EQ_CHANGETAB()
	{
		GSD.EQS_EMEL_GL = EQS_ELEM;
		GSD.COGL_SCRIPT.EQS_TABRESET (GSD.EQS_EMEL_GL);
		GSD.kirikaeAudio.Play ();
	}

	public void ITEM_TAP()
	{
		// The selected ID stays global so that GETITEM and GETFUNC later act on the last tapped
		// item.
		GSD.EQS_ITEMID_GL = ITEMID;
		ITEM_C IT = GSD.ITEMDIC [GSD.EQS_ITEMID_GL];
		Image IMG = GSD.ITEMICONDIC [GSD.EQS_ITEMID_GL].ICON_IMG;

		GameObject.Find ("EQS_INVGROUPS/ITEM_EQSICON").GetComponent<Image> ().sprite = IMG.sprite;
		GameObject.Find ("EQS_INVGROUPS/EQS_ITEMN").GetComponent<Text>().text = IT.ITEM_NAME + "+50[エピック]";
		GameObject.Find ("EQS_INVGROUPS/EQS_SETSUMEI").GetComponent<Text>().text = IT.ITEM_DETAIL;

		if (IT.ITEM_EQ_ELEM == 0) {
			GameObject.Find ("EQS_INVGROUPS/EQS_SPDOBJ/SPD_VALUE").GetComponent<Text> ().text = IT.ITEM_SPD.ToString ("F2") + " 秒";
		} else {
			GameObject.Find ("EQS_INVGROUPS/EQS_SPDOBJ/SPD_VALUE").GetComponent<Text> ().text = "-";
		}

		string AD = string.Empty;
		string ELEM = GSD.EQ_ELEM_CHECK (IT.ITEM_EQ_ELEM);
		// Each strength step adds 50 before the multiplier is applied. For ITEM_VALUE 20,
		// ITEM_STRONG_ADD 2 and a multiplier of 1.5, (20 + 100) * 1.5 floors to 180.
		float BASEVALUE_BUFF = (float)IT.ITEM_STRONG_ADD * (float)50;
		float MM = GSD.MAG_RETURN (3);
		int VALUE_BUFF = Mathf.FloorToInt ((IT.ITEM_VALUE + BASEVALUE_BUFF) * MM);
		if(IT.ITEM_EQ_ELEM == 5)
		{
			AD = ELEM + VALUE_BUFF.ToString () + "％" + GSD.REV (IT.ITEM_STRONG_ADD,0,1);
		}else{
			AD = ELEM + VALUE_BUFF.ToString () + GSD.REV (IT.ITEM_STRONG_ADD,0,0);
		}
		// A negative value already carries its minus sign, so every plus sign in the line is
		// removed.
		if (VALUE_BUFF < 0) {
			AD = AD.Replace("+","");
		}

		GameObject.Find ("EQS_INVGROUPS/EQS_NOURYOKU").GetComponent<Text>().text = AD;

		GameObject.Find ("EQS_INVGROUPS/EQS_OP0").GetComponent<Text>().text = "固有効果：" + GSD.RET_OPSTR(IT.ITEM_UQ_OPNO,(int)IT.ITEM_UQ_VALUE);
		if (IT.ITEM_UQ_VALUE < 0) {
			GameObject.Find ("EQS_INVGROUPS/EQS_OP0").GetComponent<Text>().text = GameObject.Find ("EQS_INVGROUPS/EQS_OP0").GetComponent<Text>().text.Replace("+","");
		}

		// All GSTAR star fragments are hidden first, then the first ITEM_RARE are shown, so a
		// rarer item viewed earlier leaves no stars behind.
		for (int i = 0; i < GSD.GSTAR; i++) {
			GameObject.Find("EQS_INVGROUPS/EQSSTARGROUP/EQSGoldStarOBJ/SFLGMENT"+i.ToString()).transform.localScale = new Vector2(0f,0f);
		}
		for (int i = 0; i < IT.ITEM_RARE; i++) {
			GameObject.Find("EQS_INVGROUPS/EQSSTARGROUP/EQSGoldStarOBJ/SFLGMENT"+i.ToString()).transform.localScale = new Vector2(1f,1f);
		}
	}

	public void GETITEM()
	{
		if (GSD.EQS_ITEMID_GL != string.Empty) {
			if (GSD.EQS_ITEMID_GL == "0320") {
				GSD.COGL_SCRIPT.IWindowShow ("記憶の五線譜はいかなる方法でも獲得できません。",true);
			} else {
				GameObject CW = (GameObject)Instantiate (Resources.Load ("EQS_CONFIRM"), new Vector2 ((float)(Screen.width / 2), (float)(Screen.height / 2)), Quaternion.identity) as GameObject;

				if (CW != null) {
					// The fixed name lets GETFUNC find and destroy this dialog.
					CW.name = "EQS_CONFIRM";
					CW.transform.SetParent (GSD.CANVAS_GL.transform);
					CW.transform.localScale = new Vector2 (1, 1);
					iTween.PunchScale (CW, iTween.Hash ("x", 0.22f, "y", 0.22f, "delay", 0.1f, "time", 0.3f));
					CW.transform.FindChild ("itemname").GetComponent<Text>().text = GSD.ITEMDIC [GSD.EQS_ITEMID_GL].ITEM_NAME + "+50[エピック]";
				}
			}
		} else {
			GSD.COGL_SCRIPT.IWindowShow ("アイテムが選択されていません。",true);
		}
	}

	public void WNDCLOSE()
	{
		Destroy (gameObject.transform.parent.gameObject);
	}
	public void GETFUNC()
	{
		// Without item 7016 in the inventory the call does nothing and both windows stay open.
		if (GSD.C_COUNT_CHECK ("7016") > 0) {
			int BASENO = GSD.COGL_SCRIPT.OPNO_RANDGET ();
			// Random.Range with int arguments excludes the upper bound, so each option strength
			// falls between the limit and twice the limit inclusive; a limit of 5 gives 5 to 10.
			int B = UnityEngine.Random.Range ((int)GSD.OP_LIMIT_LIST_GL [BASENO].STRONG_LIMIT, (int)GSD.OP_LIMIT_LIST_GL [BASENO].STRONG_LIMIT * 2 + 1);
			int BASENO2 = GSD.COGL_SCRIPT.OPNO_RANDGET ();
			int N = UnityEngine.Random.Range ((int)GSD.OP_LIMIT_LIST_GL [BASENO2].STRONG_LIMIT, (int)GSD.OP_LIMIT_LIST_GL [BASENO2].STRONG_LIMIT * 2 + 1);
			int BASENO3 = GSD.COGL_SCRIPT.OPNO_RANDGET ();
			int O = UnityEngine.Random.Range ((int)GSD.OP_LIMIT_LIST_GL [BASENO3].STRONG_LIMIT, (int)GSD.OP_LIMIT_LIST_GL [BASENO3].STRONG_LIMIT * 2 + 1);

			int S = 50;		//強化値
			int RA = 3;		//レアリチィ

			GSD.ITEM_EQ_INV_ADD (GSD.EQS_ITEMID_GL,S,BASENO,B,BASENO2,N,BASENO3,O,RA,false,true,3,0,0);
			GSD.ItemGetAudio.Play ();			//SE再生
			GSD.ITEM_DELETE (0, "7016", 1);
			GSD.COGL.GetComponent<SET_INVENTRY_SCRIPT> ().SETCONSUMEINV ();
			GSD.COGL_SCRIPT.IWindowShow (GSD.ITEMDIC [GSD.EQS_ITEMID_GL].ITEM_NAME + "を獲得しました。",true);
			Destroy (GameObject.Find ("EQUIPMENTWND"));
			Destroy (GameObject.Find ("EQS_CONFIRM"));
		}
	}
}

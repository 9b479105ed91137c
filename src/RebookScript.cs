/*
 * Drives the rebirth window for equipment. TAPITEM shows the tapped item's stars, name, rank,
 * options and power. TABCHANGE switches the element tab. REUP_CONFIRM opens a confirmation, and
 * REUP_FUNC consumes one "7020" item to add 1 to the item's RECNT. They share GSD.RE_ELEM_GL,
 * GSD.RE_SCROLL_GL (-1 when nothing is selected) and GSD.RE_BOOKNAME, the name TAPITEM builds for
 * the confirm window and the result message.
 */
using UnityEngine;
using UnityEngine.UI;

public class RebookScript : MonoBehaviour {

  /// <summary>
  /// SCROLLNO is this entry's index in the inventory list of the current element, and ELEMNO is the
  /// element a tab button switches to.
  /// </summary>
  public int SCROLLNO;
  public int ELEMNO;

  public void TAPITEM(){
    GSD.RE_SCROLL_GL = SCROLLNO;
    // The element comes from the current tab and the index from this button, so the selection
    // always refers to the tab on screen.
    EQUIP_INV_C EQV = GSD.E_INV_LIST_LIST_GL[ GSD.RE_ELEM_GL ][ GSD.RE_SCROLL_GL ];
    ITEM_C ITV = GSD.ITEMDIC[ EQV.ID ];

    // Hides all GSTAR star fragments, then shows the first ITEM_RARE of them; e.g. a rarity of 3
    // leaves SFLGMENT0 to SFLGMENT2 visible.
    for (int i = 0; i < GSD.GSTAR; i++) { GameObject.Find( "REBGoldStarOBJ/SFLGMENT" + i.ToString() ).transform.localScale = new Vector2( 0,0 ); }
    for (int i = 0; i < ITV.ITEM_RARE; i++) { GameObject.Find( "REBGoldStarOBJ/SFLGMENT" + i.ToString() ).transform.localScale = new Vector2( 1,1 ); }

    Text IT = GameObject.Find ("REBOOK_INV/REB_ITEMN").GetComponent<Text>();
    string rect = GSD.AWSTRGET( EQV.AWAKE );
    // A positive PLUSVALUE needs an explicit "+", a negative one already carries "-" from
    // ToString, and zero shows no number.
    if( EQV.PLUSVALUE > 0 ){
      IT.text = GSD.REN( EQV.RECNT ) + ITV.ITEM_NAME + rect + "+" + EQV.PLUSVALUE.ToString();
    }else if( EQV.PLUSVALUE == 0 ){
  		IT.text = GSD.REN( EQV.RECNT ) + ITV.ITEM_NAME + rect;
  	}else{
      IT.text = GSD.REN( EQV.RECNT ) + ITV.ITEM_NAME + rect + EQV.PLUSVALUE.ToString() ;
  	}

    string qs = "[ノーマル]";
    Animator aniF = IT.gameObject.GetComponent<Animator>();
    // Ranks outside 0 to 3 get the "[ノーマル]" label but keep whatever colour, shadow and animator
    // state the text already had. Switching the animator off and then on restarts its animation.
    switch( EQV.EQRANK ){
      case 0:
        qs = "[ノーマル]";
        IT.color = new Color( 0f,0f,0f );
        IT.gameObject.GetComponent<Shadow>().enabled = false;
        aniF.enabled = false;
        break;
      case 1:
        qs = "[レア]";
        IT.color = new Color( 0.25f,0.2f,1.0f );
        IT.gameObject.GetComponent<Shadow>().enabled = true;
        aniF.enabled = false;
        aniF.enabled = true;
        break;
      case 2:
        qs = "[レジェンド]";
        IT.color = new Color( 0.8f,0.3f,0.3f );
        IT.gameObject.GetComponent<Shadow>().enabled = true;
        aniF.enabled = false;
        aniF.enabled = true;
        break;
      case 3:
        qs = "[エピック]";
        IT.color = GSD.ColorGet("#006994FF");
        IT.gameObject.GetComponent<Shadow>().enabled = true;
        aniF.enabled = false;
        aniF.enabled = true;
        break;
    }
    IT.text = IT.text + qs;

		GSD.RE_BOOKNAME = IT.text ;

    GameObject.Find("REBOOK_INV/ITEM_REBOOKSICON").GetComponent<Image>().sprite = GSD.ITEMICONDIC[ ITV.ITEM_ID ].ICON_IMG.sprite;

		GameObject.Find("REBOOK_INV/REB_OP0").GetComponent<Text>().text  = "固有効果：" + GSD.RET_OPSTR( GSD.ITEMDIC[ EQV.ID ].ITEM_UQ_OPNO,
																																					 GSD.UQV_GET( EQV.ID, EQV.AWAKE )
																																					 ) ;
    // When the unique effect text contains "-", every "+" is removed so a negative value does not
    // show both signs.
    if( GameObject.Find( "REBOOK_INV/REB_OP0" ).GetComponent<Text>().text.IndexOf("-") > -1 )
    {
      GameObject.Find( "REBOOK_INV/REB_OP0" ).GetComponent<Text>().text = GameObject.Find( "REBOOK_INV/REB_OP0" ).GetComponent<Text>().text.Replace("+","");
    }

		GameObject.Find("REBOOK_INV/REB_OP1").GetComponent<Text>().text = "効果1：" + GSD.RET_OPSTR( EQV.OP1 , EQV.OP1VALUE) ;
		GameObject.Find("REBOOK_INV/REB_OP2").GetComponent<Text>().text = "効果2：" + GSD.RET_OPSTR( EQV.OP2 , EQV.OP2VALUE) ;
		GameObject.Find("REBOOK_INV/REB_OP3").GetComponent<Text>().text = "効果3：" + GSD.RET_OPSTR( EQV.OP3 , EQV.OP3VALUE) ;

    // Power is floor((ITEM_VALUE + ITEM_STRONG_ADD * PLUSVALUE) * MAG_RETURN(EQRANK)); e.g. value
    // 100, add 5, plus 3 and a multiplier of 1.5 give floor(115 * 1.5) = 172.
    float VFNA = ITV.ITEM_STRONG_ADD * EQV.PLUSVALUE;
    float RV = GSD.MAG_RETURN( EQV.EQRANK );
    int RES = Mathf.FloorToInt( ( ITV.ITEM_VALUE + VFNA) * RV );
    string ELs = GSD.EQ_ELEM_STRINGCHANGE( ITV.ITEM_EQ_ELEM );

    GameObject.Find("REB_NOURYOKU").GetComponent<Text>().text = ELs + RES.ToString() + GSD.REV(ITV.ITEM_STRONG_ADD,EQV.RECNT,0) + GSD.PERSTRGET( ITV.ITEM_EQ_ELEM );
  }


	public void TABCHANGE(){
    GSD.kirikaeAudio.Play();
		// Resetting the selection to -1 makes confirm and apply refuse until an item on the new
		// tab is tapped.
		GSD.RE_SCROLL_GL = -1;
    GSD.RE_ELEM_GL = ELEMNO;
    GSD.COGL_SCRIPT.REBOOK_CONTENTSET( GSD.RE_ELEM_GL , 1 );
  }

	public void WNDCLOSE(){
    Destroy( this.gameObject.transform.parent.gameObject );
  }

	/// <summary>
	/// Checks the same two conditions as REUP_FUNC but consumes nothing; it only shows the stored
	/// name in a confirmation window.
	/// </summary>
	public void REUP_CONFIRM(){
		if( GSD.RE_SCROLL_GL != -1 ){
			if( GSD.C_COUNT_CHECK("7020") > 0 ){
				GameObject WND = Instantiate ( Resources.Load("REBOOKCONFIRM") as GameObject, new Vector2( Screen.width / 2 , Screen.height / 2 ), Quaternion.identity ) as GameObject;
				if ( WND != null ){
          WND.name = "REBOOKCONFIRM";
          WND.transform.SetParent(GSD.CANVAS_GL.transform);
          WND.transform.localScale = new Vector2(1, 1);
          WND.transform.localPosition = new Vector3( 0, 0, 15 );
					WND.transform.FindChild("REBOOKNAME").GetComponent<Text>().text = GSD.RE_BOOKNAME;
				}
			}else{
				GSD.COGL_SCRIPT.IWindowShow("転生の書が足りません。",true);
			}
		}else{
			GSD.COGL_SCRIPT.IWindowShow("装備が選択されていません。",true);
		}
	}


	public void REUP_FUNC(){
		if( GSD.RE_SCROLL_GL != -1 ){
			if( GSD.C_COUNT_CHECK("7020") > 0 ){
				// The book is removed before RECNT grows, and the inventory is saved afterwards.
				GSD.ITEM_DELETE(0,"7020",1);
				GSD.E_INV_LIST_LIST_GL[ GSD.RE_ELEM_GL ][ GSD.RE_SCROLL_GL ].RECNT ++;
        INVITEM_SAVE.INVSAVE(1);
				GSD.TenseiAudio.GetComponent<ClipPlayScript>().acPlay();
				GSD.COGL_SCRIPT.IWindowShow( GSD.RE_BOOKNAME + "の転生回数を+1しました。",true);

				// Clears the shared selection so a later call starts with nothing selected.
				GSD.RE_ELEM_GL= 0;
				GSD.RE_SCROLL_GL = -1;
				GSD.RE_BOOKNAME = string.Empty;
        GSD.GET_EQOP_STATUS();
        GSD.COGL.GetComponent<SET_INVENTRY_SCRIPT>().SETCONSUMEINV();


				Destroy( GameObject.Find( "REBOOKWND" ) );
				Destroy( GameObject.Find( "REBOOKCONFIRM" ) );

			}else{
				GSD.COGL_SCRIPT.IWindowShow("転生の書が足りません。",true);
			}
		}else{
			GSD.COGL_SCRIPT.IWindowShow("装備が選択されていません。",true);
		}
	}

}

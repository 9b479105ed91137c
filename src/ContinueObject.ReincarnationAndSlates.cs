/*
 * Builds and refreshes the scrollable lists and detail panels for several windows: the refine
 * inspector and mirror list (both drawn from one per-slot equipment list), the equipment catalogue
 * tab, and the slate list. It also reorders pets, bulk-removes unlocked slates, and holds a refine
 * value formula. Each list builder clears its panel, then instantiates one prefab per entry under
 * a scroll view's Content transform and spaces the rows by a fixed step. It stores each entry's
 * index on the row's script so later handlers can find the entry in the same GSD list. Selections
 * and inventories live in static GSD fields. The window openers reset those fields and then
 * rebuild content through GSD.COGL_SCRIPT, and every UI part is reached by GameObject.Find path,
 * so the named objects must be active in the scene when these methods run.
 */
using UnityEngine;
using System.Collections.Generic;
using UnityEngine.UI;

public partial class ContinueObject : MonoBehaviour {
	
	//EQREINSPECTORの呼び出し 絞込み用(ここから)\\
	public void EQRE_SET(int eqelem,int topflg=0)
	{
		// Unlike the other builders, this method does not destroy Content's children itself;
		// EQRE_TRDEST is called first, before the inspector fields are blanked and the rows are
		// created.
		EQRE_TRDEST();
		//EQREインスペクタを初期化する
		
		GameObject _TGficonobject;
		// Prefix for the inspector's child paths; the icon, name, OP and value fields under it are
		// blanked before any row is built.
		string normalfront="EQRE_INSPECTOR/";
		//アイコン
		GameObject.Find(normalfront+"ICON").GetComponent<Image>().sprite=GSD.NULLSP;
		GameObject.Find(normalfront+"ITEMN").GetComponent<Text>().text=string.Empty;
		//アイテム名
		GameObject.Find(normalfront+"OP0").GetComponent<Text>().text=string.Empty;
		GameObject.Find(normalfront+"OP1").GetComponent<Text>().text=string.Empty;
		GameObject.Find(normalfront+"OP2").GetComponent<Text>().text=string.Empty;
		GameObject.Find(normalfront+"OP3").GetComponent<Text>().text=string.Empty;
		//OP各欄
		GameObject.Find(normalfront+"eqreitem01/value").GetComponent<Text>().text="-";
		//全ての値を"-"に変更しておく
		GameObject.Find(normalfront+"eqreitem02/value").GetComponent<Text>().text="-";
		GameObject.Find(normalfront+"eqreitem03/value").GetComponent<Text>().text="-";
				
		// eqelem selects one inner list of the nested inventory; an index outside the outer list
		// throws before any row is created.
		List<EQUIP_INV_C> CWTOP=GSD.E_INV_LIST_LIST_GL[eqelem];
		Transform tr=GameObject.Find("EQREWND/EQREPANELGROUP/EQREEQITEMPANEL/ScrollView/Viewport/Content").transform;
		
		//生成を行う
		for(int i=0;i<CWTOP.Count;i++)
		{
			// Rows are created at the origin and only placed after being parented, so this
			// position does not matter.
			_TGficonobject=(GameObject)Instantiate(GSD.EQREITEM,new Vector2(0f,0f),Quaternion.identity);
			if(_TGficonobject!=null)
			{
				// SetParent keeps the world transform by default, which distorts scale under the
				// canvas; the next line restores scale 1.
				_TGficonobject.transform.SetParent(tr);
				_TGficonobject.transform.localScale=new Vector2(1f,1f);
				// Row names carry the loop index, so row 2 is "EQREITEM2".
				_TGficonobject.name="EQREITEM"+i.ToString();
				//pos.x設定
				_TGficonobject.GetComponent<RectTransform>().anchoredPosition=new Vector2(0f,GSD.ARC_BASETR-i*95.4f);

				// Rows are spaced 95.4 units apart downward from GSD.ARC_BASETR, so row 2 sits at
				// ARC_BASETR - 190.8.
				string AWSTR=GSD.AWSTRGET((int)CWTOP[i].AWAKE);
				//名前設定
				if((int)CWTOP[i].PLUSVALUE > 0)
				{
					// A positive bonus gets an explicit "+", e.g. 5 gives "...+5"; zero adds
					// nothing; a negative value already prints its own "-", so -3 gives "...-3".
					_TGficonobject.transform.FindChild("ItemName").GetComponent<Text>().text=GSD.REN((int)CWTOP[i].RECNT)+GSD.ITEMDIC[CWTOP[i].ID].ITEM_NAME+AWSTR+"+"+CWTOP[i].PLUSVALUE.ToString();
				}
				else if((int)CWTOP[i].PLUSVALUE==0)
				{
					_TGficonobject.transform.FindChild("ItemName").GetComponent<Text>().text=GSD.REN((int)CWTOP[i].RECNT)+GSD.ITEMDIC[CWTOP[i].ID].ITEM_NAME+AWSTR;
				}
				else
				{
					_TGficonobject.transform.FindChild("ItemName").GetComponent<Text>().text=GSD.REN((int)CWTOP[i].RECNT)+GSD.ITEMDIC[CWTOP[i].ID].ITEM_NAME+AWSTR+CWTOP[i].PLUSVALUE.ToString();
				}
				// Equipped entries are prefixed "[E] " on top of whichever name the branch above
				// wrote, and drawn in a teal shade instead of dark grey.
				if(CWTOP[i].EQFLG)
				{
					_TGficonobject.transform.FindChild("ItemName").GetComponent<Text>().text="[E] "+_TGficonobject.transform.FindChild("ItemName").GetComponent<Text>().text;
					_TGficonobject.transform.FindChild("ItemName").GetComponent<Text>().color=new Color(0.2f,0.5f,0.5f);
				}
				else
				{
					_TGficonobject.transform.FindChild("ItemName").GetComponent<Text>().color=new Color(0.2f,0.2f,0.2f);
				}
				
				//アイテムNO設定
				_TGficonobject.transform.FindChild("ItemID").GetComponent<Text>().text=CWTOP[i].ID;
				//自身の配列番号設定
				_TGficonobject.transform.FindChild("ItemHideNO").GetComponent<Text>().text=i.ToString();
				//アイコン設定
				_TGficonobject.transform.FindChild("ItemIcon").GetComponent<Image>().sprite=GSD.ITEMICONDIC[CWTOP[i].ID].ICON_IMG.sprite;
				
				//星あり、ロック設定、
				
				if(CWTOP[i].EQRANK>3)
				{
					// Caps the rank in the stored inventory entry itself, because CWTOP is the
					// live list and not a copy, so the sprite lookup below uses index 3 at most.
					CWTOP[i].EQRANK=3;
				}
				_TGficonobject.transform.FindChild("ItemRLIcon").GetComponent<Image>().sprite=GSD.SPICON_LIST_GL[CWTOP[i].EQRANK];
				if(CWTOP[i].LOCKFLG)
				{
					// Only the locked case is set here; unlocked rows keep the lock icon scale
					// that comes with the prefab.
					_TGficonobject.transform.FindChild("ItemLockIcon").transform.localScale=new Vector2(1f,1f);
				}

				//EQUIP_INVの配列番号設定
				_TGficonobject.GetComponent<EQREScript>().SCR_NO=i;
			}
		}
		
		//スクロールを100percentにしとくね
		if(topflg == 0)
		{
			// With topflg 0 the Content is moved back to (21, 0); any other value leaves the
			// current scroll position untouched.
			tr.localPosition=new Vector2(21f,0f);
		}
		
	}
	//EQREINSPECTORの呼び出し 絞込み用(ここまで)//


//魔鏡の精錬計算式(ここから)//
	public int EQRE_CALC(float ADD_VALUE,int RECNT)
	{
		int ret=0;
		// Example: ADD_VALUE 2 and RECNT 3 give 2*12*3 = 72, times 1.15 = 82.8, floored to 82;
		// RECNT 0 yields 0.
		ret=Mathf.FloorToInt(ADD_VALUE*12*RECNT*(1+RECNT*0.05f));
		return ret;
	}
//魔鏡の精錬計算式(ここまで)//
	
	
	//ペットの所持リストを装備・ロック順に並べ替える//
	public void PETINV_CHANGE()
	{

		// Four passes rebuild the list in groups: equipped and locked, equipped only, locked only,
		// then the rest. Each pass keeps the original relative order inside its group.
		List<PET_INV_C> tugi_list=new List<PET_INV_C>();
		int length=GSD.PET_INV_GL.Count;
		//ロック1 装備1の時
		for(int i=0;i<length;i++)
		{
			if(GSD.PET_INV_GL[i].PET_SET_FLG == 1 && GSD.PET_INV_GL[i].PET_LOCK_FLG == 1)
			{
				tugi_list.Add(GSD.PET_INV_GL[i]);
			}
		}
		
		//ロック0 装備1の時
		for(int i=0;i<length;i++)
		{
			if(GSD.PET_INV_GL[i].PET_SET_FLG == 1 && GSD.PET_INV_GL[i].PET_LOCK_FLG == 0)
			{
				tugi_list.Add(GSD.PET_INV_GL[i]);
			}
		}
		//ロック1で装備0の時
		for(int i=0;i<length;i++)
		{
			if(GSD.PET_INV_GL[i].PET_SET_FLG == 0 && GSD.PET_INV_GL[i].PET_LOCK_FLG == 1)
			{
				tugi_list.Add(GSD.PET_INV_GL[i]);
			}
		}
		//ロック0装備0の時
		for(int i=0;i<length;i++)
		{
			// With flags of 0 or 1, this condition matches exactly the pets left over by the three
			// passes above.
			if(GSD.PET_INV_GL[i].PET_LOCK_FLG !=1 && GSD.PET_INV_GL[i].PET_SET_FLG != 1)
			{
				tugi_list.Add(GSD.PET_INV_GL[i]);
			}
		}
		
		// The static field now points at the new list; any code still holding the old list keeps
		// the old order.
		GSD.PET_INV_GL=tugi_list;
		
		//120以上のアイテムをもっているかどうかだけ注意
		if(GSD.PET_INV_GL.Count <= 120)
		{
			// The reordered list is saved only when it holds 120 pets or fewer; with 121 or more
			// it stays reordered in memory but is not saved here.
			PLAYER_C.PET_INVSAVE();
		}
	}
	
	
	public void PETCHECKS()
	{
	}
	
	
	//装備画面を呼び出す
	public void EQSWNDOPEN()
	{
		// Spawns the window prefab from Resources at the screen centre, then reparents it to the
		// shared canvas.
		GameObject _TWNDW=(GameObject)Instantiate(Resources.Load("EQUIPMENTWND"),new Vector2(Screen.width/2,Screen.height/2),Quaternion.identity);
		if(_TWNDW!=null)
		{
			// Renaming removes Unity's "(Clone)" suffix, so later GameObject.Find calls by this
			// exact name can locate the window.
			_TWNDW.name="EQUIPMENTWND";
			_TWNDW.transform.SetParent(GSD.CANVAS_GL.transform);
			_TWNDW.transform.localScale=new Vector2(1f,1f);
			
			// Gives a brief 0.22 punch in scale, starting after 0.1 s and lasting 0.3 s.
			iTween.PunchScale(_TWNDW,
			                  iTween.Hash(
			            "x", 0.22f,
			            "y", 0.22f,
                        "delay", 0.1f,
			            "time", 0.3f));
			// Clears the selected item and element before tab 0 is rebuilt, so no earlier
			// selection carries over into the new window.
			GSD.EQS_ITEMID_GL=string.Empty;
			GSD.EQS_EMEL_GL=0;
			//消しとこっ
			GSD.COGL_SCRIPT.EQS_TABRESET(0);
		}
		// The select sound plays even when instantiation returned null.
		GSD.SelectAudio.Play();	
	}
	
	//魔鏡を呼び出す
	public void EQREWNDOPEN()
	{
		// Same spawn, rename, reparent and punch sequence as the equipment window, using the
		// refine book prefab.
		GameObject _TWNDW=(GameObject)Instantiate(Resources.Load("REBOOKWND"),new Vector2(Screen.width/2,Screen.height/2),Quaternion.identity);
		if(_TWNDW!=null)
		{
			_TWNDW.name="REBOOKWND";
			_TWNDW.transform.SetParent(GSD.CANVAS_GL.transform);
			_TWNDW.transform.localScale=new Vector2(1f,1f);
			
			iTween.PunchScale(_TWNDW,
			                  iTween.Hash(
			            "x", 0.22f,
			            "y", 0.22f,
                        "delay", 0.1f,
			            "time", 0.3f));
			//強制解除用
			GSD.RE_SCROLL_GL=-1;
			//魔鏡のタブを0にする
			GSD.RE_ELEM_GL=0;
			// The scroll index is set to -1, the tab to 0 and the book name to empty before the
			// contents are rebuilt for tab 0.
			GSD.RE_BOOKNAME=string.Empty;
			//コンテンツを再表示する
			GSD.COGL_SCRIPT.REBOOK_CONTENTSET(0,1);
		}
		GSD.SelectAudio.Play();	
	}
	
	///------装備画面系を作るよ----////
	//最初にタブを押した時と、ウインドウが開いた時にリセットを行う
	public void EQS_TABRESET(int elem)
	{
		// Rebuilds the catalogue for one equipment element; it is called when the window opens and
		// again when a tab is pressed.
		Transform cont=GameObject.Find("EQS_PANEL/ScrollView/Viewport/Content").transform;
		//コンテンツをリセットする
		foreach (Transform tf in cont) {
			// Destroy is deferred to the end of the frame, so the old rows still exist while the
			// new rows are added below.
			GameObject.Destroy(tf.gameObject);
		}
		
		//EQINSPECTORを初期化する
		GameObject.Find("EQS_INVGROUPS/ITEM_EQSICON").GetComponent<Image>().sprite=GSD.NULLSP;
		GameObject.Find("EQS_INVGROUPS/EQS_ITEMN").GetComponent<Text>().text=string.Empty;
		//アイテム名
		GameObject.Find("EQS_INVGROUPS/EQS_SETSUMEI").GetComponent<Text>().text=string.Empty;
		//説明文
		GameObject.Find("EQS_INVGROUPS/EQS_SPDOBJ/SPD_VALUE").GetComponent<Text>().text=string.Empty;
		//速度値
		
		GameObject.Find("EQS_INVGROUPS/EQS_NOURYOKU").GetComponent<Text>().text=string.Empty;
		//能力値
		GameObject.Find("EQS_INVGROUPS/EQS_OP0").GetComponent<Text>().text=string.Empty;
		//固有値
		//★を初期化する
		for(int i=0;i<GSD.GSTAR;i++)
		{
			//★を全部隠しておきます
			GameObject.Find("EQS_INVGROUPS/EQSSTARGROUP/EQSGoldStarOBJ/SFLGMENT"+i.ToString()).transform.localScale=new Vector2(0f,0f);
		}
		
		//選択中のユニークアイテム　もちろん初期化しとくよ
		GSD.EQS_ITEMID_GL=string.Empty;
		
		// Rows step down 83 units from 6702, so the tenth created row (count 9) sits at 6702 - 747
		// = 5955.
		float top=6702f;
		float basespace=83f;
		
		// count rises only for rows actually created, so items skipped by the filter leave no gaps
		// in the layout.
		int count=0;
		// The two item IDs in the condition below are kept out of the list. Row order follows the
		// dictionary's enumeration order.
		GameObject frontobj=(GameObject)Resources.Load("EQS_ITEM");
		GameObject _TBOJ;
		
		//アイテムをリストから取得してきて生成し、生成した順に上から間隔をあけて並べていきます
		foreach(ITEM_C x in GSD.ITEMDIC.Values)
		{
			//装備画面 絞込み方法を区別する
			//素材クローバーは装備できないように除外
			if(x.ITEM_EQ_ELEM == elem && x.ITEM_ID!="4535" && x.ITEM_ID!="0320")
			{
				_TBOJ=(GameObject)Instantiate(frontobj,new Vector2(0f,0f),Quaternion.identity);
				if(_TBOJ!=null)
				{
					_TBOJ.transform.SetParent(cont);
					_TBOJ.transform.localScale=new Vector2(1f,1f);
					_TBOJ.name="EQS_ITEM"+count.ToString();
					//pos.x設定
					_TBOJ.GetComponent<RectTransform>().anchoredPosition=new Vector2(20.2f,top-basespace*count);
					//名前設定
					_TBOJ.transform.FindChild("ItemName").GetComponent<Text>().text=x.ITEM_NAME+"+50";
					//アイテムNO設定
					_TBOJ.transform.FindChild("ItemID").GetComponent<Text>().text=x.ITEM_ID;
					//アイコン設定
					_TBOJ.transform.FindChild("ItemIcon").GetComponent<Image>().sprite=GSD.ITEMICONDIC[x.ITEM_ID].ICON_IMG.sprite;
					
					//自作スクリプト変数設定
					var androidname =_TBOJ.GetComponent<THEEQUIPMENTScript>();
					//アイテムIDをセットし、リストから呼び出して表示できるようにしておきます。
					androidname.ITEMID=x.ITEM_ID;
					// The row script keeps the item ID and element so the row can look the item up
					// again when it is used.
					androidname.EQS_ELEM=x.ITEM_EQ_ELEM;
					
					count++;
				}
			}
		}
		// Resets the scroll position to the top of the newly built list.
		cont.localPosition=new Vector2(0f,0f);
	}
	
	
	
	//ポップアップを立ち上げるかどうかの設定を行うよ
	public void POPUPFLGSET()
	{
		// Only raises the flag when the player owns at least one of item "1028"; nothing here
		// lowers it back to 0.
		if(GSD.OTHERITEM_COUNT_CHECK("1028") > 0)
		{
			GSD.POPUPFLG=1;
		}
	}
	
	
	//石版が1以上なら左の右スライドボタンの表示(表示のみ)
	public void SLATE_BTN_CAHNGE(int elem)
	{
		// The group is hidden by scale rather than deactivated, so GameObject.Find, which skips
		// inactive objects, can still reach it later.
		if(elem == 0)
		{
			//スケール0に適用して消しちゃおう
			GameObject.Find("SLATEBTNGROUP").transform.localScale=new Vector2(0f,0f);
		}else
		{
			GameObject.Find("SLATEBTNGROUP").transform.localScale=new Vector2(1f,1f);
		}
	}
	
	
	//石版画面のコンテンツ生成
	public void SLATE_CONTENT_SET(int elem)
	{
		// The selected-slate detail fields are reset to "-" and the empty sprite before the list
		// is rebuilt.
		Transform cont=GameObject.Find("SLATEUSEGROUP/SLATEU_PANEL/ScrollView/Viewport/Content").transform;
		foreach (Transform tf in cont) {
			GameObject.Destroy(tf.gameObject);
		}
		GameObject.Find("SLATEU_ITEMN").GetComponent<Text>().text="-";
		GameObject.Find("ITEM_SLATEUICON").GetComponent<Image>().sprite=GSD.NULLSP;
		GameObject.Find("SLATEU_RATE").GetComponent<Text>().text="-";
		GameObject.Find("SLATEU_ITEMCOUNT").GetComponent<Text>().text="-";
		//選択中の情報を全部クリアさせておくよ
		
		GameObject _TGficonobject;
		GameObject frontobj=(GameObject)Resources.Load("SLATEU_ITEM");
		
		// Rows step down 82 units from 2430, so row 3 sits at 2184.
		float base0=2430f;
		float basespace=82f;
		
				
		for(int i=0;i<GSD.SLATE_INV_GL.Count;i++)
		{
			_TGficonobject=(GameObject)Instantiate(frontobj,new Vector2(0f,0f),Quaternion.identity);
			if(_TGficonobject!=null)
			{
				_TGficonobject.transform.SetParent(cont);
				_TGficonobject.transform.localScale=new Vector2(1f,1f);
				_TGficonobject.name="SLATEU_ITEM"+i.ToString();
				//pos.x設定
				_TGficonobject.GetComponent<RectTransform>().anchoredPosition=new Vector2(20f,base0-basespace*i);
				//スクロールNO設定
				_TGficonobject.GetComponent<SekibanScript>().SCROLLNO=i;
				//S1 S2 F の組み合わせのアイテムを生成していく
				SLATE_C _TCR=GSD.SLATE_INV_GL[i];
				// CROWN_A and CROWN_B index the two crown name lists; CROWN_B also picks the icon.
				// The name reads A-name + B-name + "石板 Lv." + level.
				int S1V=(int)GSD.SLATE_INV_GL[i].CROWN_A;
				int S2V=(int)GSD.SLATE_INV_GL[i].CROWN_B;
				//名前設定
				_TGficonobject.transform.FindChild("ItemName").GetComponent<Text>().text=GSD.CROWN_LIST_A_GL[S1V].CROWN_NAME+GSD.CROWN_LIST_B_GL[S2V].CROWN_NAME+"石板 Lv."+_TCR.SLATE_LV.ToString();
				//アイコン設定
				_TGficonobject.transform.FindChild("ItemIcon").GetComponent<Image>().sprite=GSD.SLATE_ICONLIST_GL[S2V].sprite;
				//ロックアイコン設定
				if(_TCR.SLATE_LOCK_FLG == 1)
				{
					// Here both lock states are set explicitly, unlike the equipment rows.
					_TGficonobject.transform.FindChild("ItemLockIcon").transform.localScale=new Vector2(1f,1f);
				}else
				{
					_TGficonobject.transform.FindChild("ItemLockIcon").transform.localScale=new Vector2(0f,0f);
				}
			}
		}
		
		// elem 1 keeps the current scroll position; any other value scrolls back to the top.
		if(elem == 1)
		{
		}else
		{
			cont.localPosition=new Vector2(0f,0f);
		}
		
	}
	
	
	//一括解体 ロック付きのアイテムは解体できない
	public void SLATE_ALL_DELETE()
	{
		//消すのではなく、リストを新しく作り、そのリストに付け替える
		List<SLATE_C> tugi_list=new List<SLATE_C>();
		
		// Builds a new list that keeps only locked slates, so unlocked ones are dropped; with no
		// locked slates the list ends up empty.
		for(int i=0;i<GSD.SLATE_INV_GL.Count;i++)
		{
			//LOCKFLGが1であれば残す
			if(GSD.SLATE_INV_GL[i].SLATE_LOCK_FLG == 1)
			{
				tugi_list.Add(GSD.SLATE_INV_GL[i]);
			}
		}
		
		GSD.SLATE_INV_GL=tugi_list;
		
		// The trimmed list is saved immediately after the swap.
		PLAYER_C.SLATE_SAVE();
		
		//消せたかどうは通知しない
		
	}
	
	
	//--魔鏡系-
	//魔鏡画面開くときの生成
	//コンテンツをリセットしてinspを空にする
	public void MIRROR_INSTANTIATE(int eqelem,int flgs=0)
	{
		// Clears the Content, both equipment slots' selection icons and option texts, and the
		// canister count, and resets the selection indices to -1.
		Transform cont=GameObject.Find("MIRRORPGROUP/MIRROREQPANEL/ScrollView/Viewport/Content").transform;
		//コンテンツをリセットする
		foreach (Transform tf in cont) {
			GameObject.Destroy(tf.gameObject);
		}
		
		//魔鏡で使う情報をすべて初期化する
		GameObject.Find("MRNAMESPACE/MR_ITEMN").GetComponent<Text>().text="-";
		//表示画面を初期化する
		GameObject.Find("MRNAMESPACE/ITEM_MRICON").GetComponent<Image>().sprite=GSD.NULLSP;
		//アイコン
		
		
		GameObject.Find("mirrorITEM_VALUE/Text").GetComponent<Text>().text=GSD.OTHERITEM_COUNT_CHECK("1007").ToString();
		//キャニスター所持数更新
		
		GameObject.Find("MIRRORPGROUP/MIRROR_INVGROUPS/MR_EQUIP1/SELECT_ICON1").transform.localScale=new Vector2(0f,0f);
		GameObject.Find("MIRRORPGROUP/MIRROR_INVGROUPS/MR_EQUIP1/SELECT_ICON2").transform.localScale=new Vector2(0f,0f);
		GameObject.Find("MIRRORPGROUP/MIRROR_INVGROUPS/MR_EQUIP1/SELECT_ICON3").transform.localScale=new Vector2(0f,0f);

		GameObject.Find("MIRRORPGROUP/MIRROR_INVGROUPS/MR_EQUIP2/SELECT_ICON1").transform.localScale=new Vector2(0f,0f);
		GameObject.Find("MIRRORPGROUP/MIRROR_INVGROUPS/MR_EQUIP2/SELECT_ICON2").transform.localScale=new Vector2(0f,0f);
		GameObject.Find("MIRRORPGROUP/MIRROR_INVGROUPS/MR_EQUIP2/SELECT_ICON3").transform.localScale=new Vector2(0f,0f);
		
		
		GameObject.Find("MIRRORPGROUP/MIRROR_INVGROUPS/MR_EQUIP1/MR_OP1").GetComponent<Text>().text="-";
		GameObject.Find("MIRRORPGROUP/MIRROR_INVGROUPS/MR_EQUIP1/MR_OP2").GetComponent<Text>().text="-";
		GameObject.Find("MIRRORPGROUP/MIRROR_INVGROUPS/MR_EQUIP1/MR_OP3").GetComponent<Text>().text="-";
		//対象
		
		GameObject.Find("MIRRORPGROUP/MIRROR_INVGROUPS/MR_EQUIP2/MR_OP1").GetComponent<Text>().text="-";
		GameObject.Find("MIRRORPGROUP/MIRROR_INVGROUPS/MR_EQUIP2/MR_OP2").GetComponent<Text>().text="-";
		GameObject.Find("MIRRORPGROUP/MIRROR_INVGROUPS/MR_EQUIP2/MR_OP3").GetComponent<Text>().text="-";
		
		//各数値初期化部分
		GSD.MIRROR_SCROLLNO=-1;
		// -1 marks "nothing selected"; MResultShow reads MIRROR_SCROLLNO as a list index, so it
		// must be set to a real row before that call.
		GSD.MIRROR_OP1=-1;
		GSD.MIRROR_OP2=-1;
		
		GameObject _TGficonobject;
		GameObject frontobj=(GameObject)Resources.Load("MIRROR_ITEM");
		
		// Rows step down 97 units from 2530, so row 2 sits at 2336.
		float base0=2530f;
		float basespace=97f;
		
		List<EQUIP_INV_C> CWTOP=GSD.E_INV_LIST_LIST_GL[eqelem];
		for(int i=0;i<CWTOP.Count;i++)
		{
			_TGficonobject=(GameObject)Instantiate(frontobj,new Vector2(0f,0f),Quaternion.identity);
			if(_TGficonobject!=null)
			{
				_TGficonobject.transform.SetParent(cont);
				_TGficonobject.transform.localScale=new Vector2(1f,1f);
				_TGficonobject.name="MIRROR_ITEM"+i.ToString();
				//pos.x設定
				_TGficonobject.GetComponent<RectTransform>().anchoredPosition=new Vector2(0f,base0-i*basespace);

				string AWSTR=GSD.AWSTRGET((int)CWTOP[i].AWAKE);
				//名前設定
				if((int)CWTOP[i].PLUSVALUE>0)
				{
					_TGficonobject.transform.FindChild("ItemName").GetComponent<Text>().text=GSD.REN((int)CWTOP[i].RECNT)+GSD.ITEMDIC[CWTOP[i].ID].ITEM_NAME+AWSTR+"+"+CWTOP[i].PLUSVALUE.ToString();
				}
				else if((int)CWTOP[i].PLUSVALUE==0)
				{
					_TGficonobject.transform.FindChild("ItemName").GetComponent<Text>().text=GSD.REN((int)CWTOP[i].RECNT)+GSD.ITEMDIC[CWTOP[i].ID].ITEM_NAME+AWSTR;
				}
				else
				{
					_TGficonobject.transform.FindChild("ItemName").GetComponent<Text>().text=GSD.REN((int)CWTOP[i].RECNT)+GSD.ITEMDIC[CWTOP[i].ID].ITEM_NAME+AWSTR+CWTOP[i].PLUSVALUE.ToString();
				}
				if(CWTOP[i].EQFLG)
				{
					_TGficonobject.transform.FindChild("ItemName").GetComponent<Text>().text="[E] "+_TGficonobject.transform.FindChild("ItemName").GetComponent<Text>().text;
					_TGficonobject.transform.FindChild("ItemName").GetComponent<Text>().color=new Color(0.2f,0.5f,0.5f);
				}
				else
				{
					_TGficonobject.transform.FindChild("ItemName").GetComponent<Text>().color=new Color(0.2f,0.2f,0.2f);
				}
				
				//アイテムNO設定
				_TGficonobject.transform.FindChild("ItemID").GetComponent<Text>().text=CWTOP[i].ID;
				//自身の配列番号設定
				_TGficonobject.transform.FindChild("ItemHideNO").GetComponent<Text>().text=i.ToString();
				//アイコン設定
				_TGficonobject.transform.FindChild("ItemIcon").GetComponent<Image>().sprite=GSD.ITEMICONDIC[CWTOP[i].ID].ICON_IMG.sprite;
				
				//★あり、ロック設定、
				
				if(CWTOP[i].EQRANK>3)
				{
					// Like EQRE_SET, this writes the capped rank back into the stored entry.
					CWTOP[i].EQRANK=3;
				}
				_TGficonobject.transform.FindChild("ItemRLIcon").GetComponent<Image>().sprite=GSD.SPICON_LIST_GL[CWTOP[i].EQRANK];
				if(CWTOP[i].LOCKFLG)
				{
					_TGficonobject.transform.FindChild("ItemLockIcon").transform.localScale=new Vector2(1f,1f);
				}
				
				//EQUIP_INVの配列番号設定
				_TGficonobject.GetComponent<MirrorScript>().SCROLLNO=i;
			}
		}
		
		//flgsがあるとき
		//コンテンツを表示する
		if(flgs==1)
		{
			// The flag here works the other way round from EQRE_SET: only flgs 1 moves the Content
			// to (21, 0).
			cont.localPosition=new Vector2(21f,0f);
		}
	}
	
	//魔鏡の強調結果ツール
	public void MResultShow(string itemno,string itemname,int itemrank,
	                         int op1,int hosei1,int op2,int hosei2,int op3,int hosei3,int pv,int awake)
	{
		Image back   =GameObject.Find("MR_img").GetComponent<Image>();
		Text myname  =GameObject.Find("MR_itemname").GetComponent<Text>();
		// The rank used for styling is read from the selected inventory entry, not from the
		// itemrank parameter.
		EQUIP_INV_C _TCR=GSD.E_INV_LIST_LIST_GL[GSD.MIRROR_EQ_ELEM][GSD.MIRROR_SCROLLNO];
		int siType=(int)_TCR.EQRANK;
		Image itemRFrame =GameObject.Find("MR_elemimg").GetComponent<Image>();
		
		
		Animator _TMRSP =GameObject.Find("MR_itemname").GetComponent<Animator>();
		
		Text opori   =GameObject.Find("MR_opori").GetComponent<Text>();
		Text op1text =GameObject.Find("MR_op1").GetComponent<Text>();
		Text op2text =GameObject.Find("MR_op2").GetComponent<Text>();
		Text op3text =GameObject.Find("MR_op3").GetComponent<Text>();
		
		string AWSTR=GSD.AWSTRGET(awake);
		
		ITEM_ICON_C _TICO=GSD.ITEMICONDIC[itemno];
		back.sprite=_TICO.ICON_IMG.sprite;
		
		if(pv > 0)
		{
			myname.text=itemname+AWSTR+"+"+pv.ToString();
		}else if(pv == 0)
		{
			myname.text=itemname+AWSTR;
		}else{
			// A negative pv prints as "-" plus its absolute value, e.g. -4 gives "...-4".
			myname.text=itemname+AWSTR+"-"+Mathf.Abs(pv).ToString();
		}
		
		//ランクで名前の色を変える
		//0普通の時は黒色カラー
		switch(siType)
		{
		// Rank 0 gets dark grey text with no frame, outline or animation. A rank outside 0–3
		// matches no case and keeps the previous styling.
		case 0:	myname.color=new Color(0.2f,0.2f,0.2f);
			itemRFrame.sprite=GSD.NULLSP;
			_TMRSP.enabled=false;
			myname.GetComponent<Outline>().enabled=false;
			break;
		case 1:	//レア目立たせ用コードを書いて置いてあげる
			myname.color=new Color(0.25f,0.2f,1f);
			myname.GetComponent<Outline>().enabled=true;
			itemRFrame.sprite=GSD.RARESP;
			_TMRSP.enabled=false;
			_TMRSP.enabled=true;
			break;
		case 2:	
			myname.color=new Color(0.8f,0.3f,0.3f);
			myname.GetComponent<Outline>().enabled=true;
			itemRFrame.sprite=GSD.LEGESP;
			_TMRSP.enabled=false;
			_TMRSP.enabled=true;
			break;
		case 3:	
			myname.color=GSD.ColorGet("#006994FF");
			myname.GetComponent<Outline>().enabled=true;
			itemRFrame.sprite=GSD.EPICSP;
			_TMRSP.enabled=false;
			_TMRSP.enabled=true;
			break;
		}
		//固有値を調整してあげます
		string uqstr=GSD.RET_OPSTR(GSD.ITEMDIC[itemno].ITEM_UQ_OPNO,GSD.UQV_GET(itemno,awake));
		// When the item's base unique value is negative and it is not awakened, "+" is stripped
		// from the unique effect text.
		if((int)GSD.ITEMDIC[itemno].ITEM_UQ_VALUE < 0 && awake == 0)
		{
			uqstr=uqstr.Replace("+",string.Empty);
		}
		
		opori.text="固有効果："+uqstr;
		op1text.text="効果1："+GSD.RET_OPSTR(op1,hosei1);
		op2text.text="効果2："+GSD.RET_OPSTR(op2,hosei2);
		op3text.text="効果3："+GSD.RET_OPSTR(op3,hosei3);
		
		//レア度から金色星を作ってあげるよ
		for(int i=0;i<GSD.GSTAR;i++)
		{
			// Shows the first ITEM_RARE of the GSTAR star slots; e.g. with 5 slots and rarity 3,
			// stars 0–2 are shown and 3–4 are hidden.
			if(i < GSD.ITEMDIC[itemno].ITEM_RARE)
			{
				//レア度の数だけ表示する
				GameObject.Find("MR_GoldStarOBJ/SFLGMENT"+i.ToString()).transform.localScale=new Vector2(1f,1f);
			}else
			{
				//それ以外はスケール0で消しておく
				GameObject.Find("MR_GoldStarOBJ/SFLGMENT"+i.ToString()).transform.localScale=new Vector2(0f,0f);
			}
		}
		
		//音を鳴らしましょう
		GameObject.Find("MGetClip").GetComponent<ClipPlayScript>().acPlay();
	}
	
	
	//石版作成に使う素材の所持数を表示する
	public void SLATE_CREATE_SHOWSET()
	{
		// Shows the owned counts of the two slate materials, items "1033" and "1036".
		GameObject.Find("sc_kakera/Text").GetComponent<Text>().text=GSD.OTHERITEM_COUNT_CHECK("1033").ToString();
		GameObject.Find("sc_settyaku/Text").GetComponent<Text>().text=GSD.OTHERITEM_COUNT_CHECK("1036").ToString();
		
	}
	
}

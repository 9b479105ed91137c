/*
 * Drives the game's ranking window and its server-backed save transfer, talking to endpoints held
 * in GSD through Unity WWW coroutines. Ranking buttons set GSD.RANKBTN_ELEM and GSD.OS_SELECT.
 * RANKGET then draws the board and PRANKGET the player's own position, and RANKINSERT posts the
 * player's stats first when the selected platform is the client's own. Small coroutines post or
 * fetch single values and, when the reply contains marker strings, change GSD.haizyo,
 * PLAYER_C.GAMEVER or gold and save them. GenIE packs the whole save into delimited strings and
 * uploads it with a generated password, GenKickBackIE parses that layout back into PLAYER_C and
 * GSD, and SAVEIE persists it.
 */
using UnityEngine;
using UnityEngine.UI;
using System.Collections;
using System.Collections.Generic;
using System.Security.Cryptography;

/// <summary>
/// Handlers on UI objects forward work to the RankScript on GSD.COGL_SCRIPT, so most coroutines run
/// on that one instance, and state is shared only through the static GSD and PLAYER_C classes.
/// </summary>
public class RankScript : MonoBehaviour {

	/// <summary>
	/// Per-instance platform value; RANK_KICK copies it into GSD.OS_SELECT and compares it with
	/// GSD.OS_C_V, the client's own platform.
	/// </summary>
	public int OSFLG;

	/// <summary>
	/// Shared by every instance and used only by SecureRange.
	/// </summary>
	private static readonly RNGCryptoServiceProvider PidpRng = new RNGCryptoServiceProvider();

	/// <summary>
	/// Returns a value in [min, max) by taking four random bytes as a uint and reducing modulo the
	/// range, e.g. SecureRange(100,999) reduces modulo 899 and yields 100 to 998; max must exceed
	/// min, since equal bounds give a modulo by zero.
	/// </summary>
	private static int SecureRange(int min, int max)
	{
		byte[] bytes = new byte[4];
		PidpRng.GetBytes(bytes);
		uint value = System.BitConverter.ToUInt32(bytes, 0);
		return min + (int)(value % (uint)(max - min));
	}

	public void RANKOPEN_FUNC()
	{
		// Instantiates the prefab at screen centre; the as-cast leaves rgl null when the loaded
		// asset is not a GameObject, which the following check handles.
		GameObject rgl = Instantiate (Resources.Load ("RANKSELECTWND"), new Vector2 ((float)(Screen.width / 2), (float)(Screen.height / 2)), Quaternion.identity)as GameObject;
		
		if (rgl != null) {
			// Renaming drops the "(Clone)" suffix so the window can later be found by this exact
			// name.
			rgl.name = "RANKSELECTWND";	
			rgl.transform.SetParent (GameObject.Find ("RANKPARENT").transform);
			// SetParent keeps world scale by default, so local scale is forced back to 1 under the
			// canvas parent.
			rgl.transform.localScale = new Vector2 (1, 1);
		}	
	}
	
	
	/// <summary>
	/// Fetches GSD.VGURL and, only for a reply containing "var" with at least three ';' parts while
	/// GSD.OS_C_V is 0, shows KINSHIWND when the third part contains GSD.NOW_VER, then stores that
	/// version in PLAYER_C.KORB and saves it; the version test is a substring match, so "1.3" also
	/// matches inside "1.31".
	/// </summary>
	public IEnumerator RCHECKSIE()
	{
		WWW www2 = new WWW(GSD.VGURL);
		yield return www2;
		
		string sbuff= www2.text;	
		string[] isbuff=new string[3];
		
		if(sbuff.IndexOf("var")>-1)
		{
			isbuff=sbuff.Split(';');
			if(isbuff.Length>=3 && GSD.OS_C_V==0)
			{
				string kv=isbuff[2];
				if(kv.IndexOf(GSD.NOW_VER)>-1)
				{
					GameObject rgl = Instantiate (Resources.Load ("KINSHIWND"), new Vector2 ((float)(Screen.width / 2), (float)(Screen.height / 2)), Quaternion.identity)as GameObject;
					
					if (rgl != null) {
						
						rgl.transform.SetParent (GSD.CANVAS_GL.transform);
						rgl.transform.localScale = new Vector2 (1, 1);
						// Local z is set to 15 after parenting, and x and y are centred on the
						// canvas.
						rgl.transform.localPosition =new Vector3(0.0f,0.0f,15.0f);
					}
					PLAYER_C.KORB=GSD.NOW_VER;
					PLAYER_C.PL_KORB_SAVE();
				}
			}
		}
		
	}
	
	/// <summary>
	/// Shows the ranking window and records the chosen platform; RANKINSERT's POST goes out at
	/// once, while RANKGETIE waits 0.4 s and PRANKGETIE 0.7 s before their requests, so the insert
	/// is sent first, though nothing waits for its reply.
	/// </summary>
	public void RANK_KICK ()
	{
		GSD.RANKWND.SetActive(true);
		GSD.OS_SELECT=OSFLG;
		
		// Own-record upload and own-rank lookup happen only on the client's own platform board;
		// other boards get the list alone.
		if(OSFLG==GSD.OS_C_V)
		{
			GSD.COGL_SCRIPT.GetComponent<RankScript>().RANKINSERT();
			GSD.COGL_SCRIPT.GetComponent<RankScript>().PRANKGET();
		}
		
		GSD.COGL_SCRIPT.GetComponent<RankScript>().RANKGET();

		// Resets the scroll through the RankScript on RANKTOPBTN, which must exist in the scene.
		GameObject.Find ("RANKTOPBTN").GetComponent<RankScript>().TopMove();

  }

	/// <summary>
	/// The four tab handlers differ only in the RANKBTN_ELEM value, 0 to 3, which RANKGETIE appends
	/// to its URL and PRANKGETIE sends as elem; GSD.OS_SELECT is left as RANK_KICK set it.
	/// </summary>
	public void GOLDRANKBTNFUNC()
	{
		GSD.RANKBTN_ELEM=0;

		GSD.COGL_SCRIPT.GetComponent<RankScript>().RANKGET();
		GSD.COGL_SCRIPT.GetComponent<RankScript>().PRANKGET();
	}

	public void  LVRANKBTNFUNC () 
	{
		GSD.RANKBTN_ELEM=1;
		
		GSD.COGL_SCRIPT.GetComponent<RankScript>().RANKGET();
		GSD.COGL_SCRIPT.GetComponent<RankScript>().PRANKGET();
	}
		
	public void  GENRANKBTNFUNC () 
	{
		GSD.RANKBTN_ELEM=2;
		
		GSD.COGL_SCRIPT.GetComponent<RankScript>().RANKGET();
		GSD.COGL_SCRIPT.GetComponent<RankScript>().PRANKGET();
	}
		
	public void  UPDATESRANKBTNFUNC () 
	{
		// Value 3 is also the case in which PRANKGETIE blanks the own-rank line, so this tab never
		// shows a personal rank even though the request is still made.
		GSD.RANKBTN_ELEM=3;

		GSD.COGL_SCRIPT.GetComponent<RankScript>().RANKGET();
		GSD.COGL_SCRIPT.GetComponent<RankScript>().PRANKGET();
	}

	
	public void RANKGET()
	{
		// Runs on whichever instance receives the call; the handlers above always route it through
		// GSD.COGL_SCRIPT.
		StartCoroutine (RANKGETIE());
    }

	/// <summary>
	/// Shows the AllGuardWindow overlay by scaling it to 1 and hides it at the end on every path.
	/// The reply must have "OK" before its first '$'. After it come '#'-separated rows, each split
	/// on '@' into comma fields (number, encoded name, level, gold, seconds, generation) and an
	/// item string. For "OK$a@x#b@y#" the '#' split gives three parts and the loop stops before the
	/// last empty one, drawing two rows.
	/// </summary>
	public IEnumerator RANKGETIE()
	{
		GameObject.Find ("AllGuardWindow").transform.localScale =new Vector2(1,1);

		yield return new WaitForSeconds (0.4f);
		string URL = GSD.RANKGETURL + GSD.RANKBTN_ELEM.ToString () + "&clfl=" + GSD.OS_SELECT.ToString ();
		
		WWW www = new WWW (URL);

		yield return www;
		
		string sbuff = www.text;	
		
		// Splits on '$' to separate the status part from the row data.
		string[] sbuff_temp = sbuff.Split ('$');
   
		if(sbuff_temp[0].IndexOf("OK")==-1)
		{
			GSD.COGL_SCRIPT.InstantText("通信に失敗しました。");
			GameObject.Find ("AllGuardWindow").transform.localScale =new Vector2(0,0);
		}else{
			sbuff=sbuff_temp[1];

			string[] sbuff_global = sbuff.Split ('#');
			string[] buff = new string[7];
			string[] ppp = new string[11];
			string[] names = new string[11];
			GameObject rgl;
				
			int pcs=0;
			// Rows are placed at y = 3655 - 143 * index with x fixed at -1.3, so row 0 sits at
			// 3655 and row 10 at 2225.
			float poy=-1.3f;
            float oboy=3655.0f;  
			float oby=143.0f;
			string ss=string.Empty;
			
			long mgold=0;

		// Destroy is deferred to the end of the frame, so old rows still exist while the new ones
		// are added beside them.
		foreach (Transform child in GSD.RANKCONTENT_GL.transform) {
			Destroy(child.gameObject);
			}

			// Length-1 skips the segment after the final '#', which is empty when the reply ends
			// with '#'.
			for(int j = 0;j < sbuff_global.Length-1; j++)
			{

				buff = sbuff_global[j].Split ('@');
				ppp=buff[0].Split(',');
				rgl= Instantiate (GSD.RANKITEM_RESOURCE, new Vector2 (0,0), Quaternion.identity)as GameObject;
				
				if (rgl != null) {
					rgl.transform.SetParent (GSD.RANKCONTENT_GL.transform);
					rgl.transform.localScale = new Vector2 (1, 1);
					rgl.name = "RANKITEM" + pcs.ToString ();
					
                    rgl.GetComponent<RectTransform>().anchoredPosition = new Vector2(poy, oboy - oby * pcs);
					rgl.transform.FindChild("RSEDAI").GetComponent<Text>().text=ppp[5]+" 世代目";
				
					// Names of two characters or fewer are shown as "error" rather than passed to
					// EncryptScript.DecStrRank.
					if (ppp [1].Length > 2) {
						ss = EncryptScript.DecStrRank (ppp [1]);			
					} else {
						ss = "error";
					}		
								
					rgl.transform.FindChild ("RPLAYERNAME").GetComponent<Text> ().text = ss+" Lv."+ppp[2];

                   
					// long.Parse throws on a non-numeric gold field; negative gold is drawn red
					// and zero or more green, with thousands separators from the "#,0" format.
					mgold = long.Parse(ppp[3]);
					
					rgl.transform.FindChild ("RPLAYERGOLD").GetComponent<Text> ().text = mgold.ToString ("#,0");
					
					if (mgold < 0) {
						rgl.transform.FindChild ("RPLAYERGOLD").GetComponent<Text> ().color = GSD.ColorGet ("#FF4C4CFF");
					} else {
						rgl.transform.FindChild ("RPLAYERGOLD").GetComponent<Text> ().color = GSD.ColorGet ("#05A500FF");
					}
					
				    long timed=long.Parse(ppp[4]);
                    // Splits seconds into hours, minutes and seconds with at least two digits
                    // each, e.g. 3725 gives "01 時間 02 分 05 秒"; hours are not capped, so 90000
                    // gives 25.
                    rgl.transform.FindChild ("RPLAYERTIME").GetComponent<Text>().text = string.Format ("{0:00}", (timed / 60 / 60)) + " 時間 "
																							+ string.Format ("{0:00}", (((timed / 60) % 60))) + " 分 "
																							+ string.Format ("{0:00}", ((timed % 60))) + " 秒";
                   
                    // The shown rank is the row index plus one, so ordering comes entirely from
                    // the server.
                    rgl.transform.FindChild("RankNo").GetComponent<Text>().text = (pcs + 1).ToString();
                    
					// The detail button keeps the raw '@' item string, the decoded name and the
					// player number from field 0 for its own use.
					rgl.transform.FindChild ("PlayerDetailBtn").GetComponent<RankEqDetailBtnScript> ().ITEMSTRING = buff [1];
					rgl.transform.FindChild ("PlayerDetailBtn").GetComponent<RankEqDetailBtnScript> ().PNAMES = ss;
					rgl.transform.FindChild ("PlayerDetailBtn").GetComponent<RankEqDetailBtnScript> ().PNO = ppp [0];
				
					}
				
				// Counts every parsed row, so names and positions follow the reply index even if
				// instantiation returned null.
				pcs++;
			}
		
			}

		GameObject.Find ("AllGuardWindow").transform.localScale =new Vector2(0,0);
		}
	
	public void PRANKGET () 
	{
		// While GSD.haizyo is nonzero the own-rank text is left as it was.
		if (GSD.haizyo == 0) {	
			StartCoroutine (PRANKGETIE());
		}
    }

	/// <summary>
	/// Clears the own-rank text, waits 0.7 s, then queries by player ID with the client's own
	/// platform rather than OS_SELECT. A reply "12;3400" shows "現在のあなたの順位は 3400 人中 12 位です。" It is
	/// shown only when the reply lacks "NG", the ID is set, the first field lacks "&lt;br", the
	/// board is the client's platform and the tab is not 3; every other case leaves the text empty.
	/// </summary>
	public IEnumerator PRANKGETIE () 
	{

		GSD.RANKWND.transform.FindChild ("RANKITEMGROUP/RankText").GetComponent<Text> ().text = string.Empty;

		yield return new WaitForSeconds (0.7f);
		
		string URL = GSD.PRANKURL + (string)PLAYER_C.PL_ID + "&elem=" + GSD.RANKBTN_ELEM.ToString () + "&clfl=" + GSD.OS_C_V.ToString ();
		
		WWW www = new WWW (URL);

	    yield return www;

		string retbuff = www.text;
		
		if (retbuff.IndexOf ("NG") == -1 && PLAYER_C.PL_ID!=(CodeStage.AntiCheat.ObscuredTypes.ObscuredString)string.Empty) {
		
			string[] buff = retbuff.Split (';');
			
			if(buff[0].IndexOf("<br")>-1){
				GSD.RANKWND.transform.FindChild("RANKITEMGROUP/RankText").GetComponent<Text>().text=string.Empty;
			}else{
				
				//その順位が自分のとき。		
				int grbm=GSD.RANKBTN_ELEM;
				
				// Viewing another platform's board forces the blank-text branch by reusing the
				// tab-3 value.
				if(GSD.OS_SELECT!=GSD.OS_C_V){
					
					grbm=3;
				
				}
				
				if(grbm!=3)
				{			
					GSD.RANKWND.transform.FindChild("RANKITEMGROUP/RankText").GetComponent<Text>().text="現在のあなたの順位は "+buff[1]+" 人中 "+buff[0]+" 位です。";
				}else{
					GSD.RANKWND.transform.FindChild("RANKITEMGROUP/RankText").GetComponent<Text>().text=string.Empty;
				}
			}
		}else{
			GSD.RANKWND.transform.FindChild("RANKITEMGROUP/RankText").GetComponent<Text>().text=string.Empty;
		}		
	}
	
	/// <summary>
	/// Runs only with a player ID and GSD.RANKDEBUG off. It may persist GAMEVER first, then applies
	/// the time and gold test, and uploads only while GSD.haizyo is 0 and the ID contains "P"
	/// somewhere.
	/// </summary>
	public void RANKINSERT () 
	{
		string iid=(string)PLAYER_C.PL_ID;
		
		if (PLAYER_C.PL_ID != (CodeStage.AntiCheat.ObscuredTypes.ObscuredString)string.Empty && !GSD.RANKDEBUG ) {
				
			if(GSD.COGL_SCRIPT.EQChChecks ()){
				PLAYER_C.GAMEVERSAVE();
			}
			
			// PL_TIME at most 180000 together with gold of at least 10^12 sets GAMEVER to 58 and
			// GSD.haizyo to 1, which blocks the upload just below and, in RANK_KICK, the PRANKGET
			// that follows.
			if(PLAYER_C.PL_TIME<=180000 && PLAYER_C.PL_GOLD>=1000000000000M){
				PLAYER_C.GAMEVER=58;
				PLAYER_C.GAMEVERSAVE();
				GSD.haizyo=1;
			}
			
			if(GSD.haizyo==0 && iid.IndexOf("P")>-1){
				StartCoroutine (RANKINSERTIE());
			}	
				
		}
	}
	
	
	/// <summary>
	/// Posts the current stats to GSD.RANKINSUPURL as form fields; the reply is never read, and the
	/// yield only keeps the coroutine alive until the request finishes.
	/// </summary>
	public IEnumerator RANKINSERTIE () 
	{
		string URL = GSD.RANKINSUPURL;
		string pno = (string)PLAYER_C.PL_ID;
		string pname =(string)PLAYER_C.PL_NAME_E;
		string inqno=(string)PLAYER_C.PL_ENQ;
		string plv=PLAYER_C.PL_LV.ToString ();
		string pgold=PLAYER_C.PL_GOLD.ToString ();
		// Generation is sent as PL_RC plus one, e.g. 4 when PL_RC is 3.
		string pgen=((int)(PLAYER_C.PL_RC+1)).ToString ();
		string pmat=PLAYER_C.PL_MATERIAL.ToString();
		string plegacy=PLAYER_C.PL_LEGACY.ToString();
		string porb=PLAYER_C.PL_ORBK.ToString();
		string ptime=PLAYER_C.PL_TIME.ToString();
		string psb=PLAYER_C.PL_SYOUGOU.ToString();
		// Joins the client version, PLDACC and platform as "<NOW_VER>Y<PLDACC>O<OS_C_V>".
		string ver=GSD.NOW_VER+"Y"+PLAYER_C.PLDACC.ToString()+"O"+GSD.OS_C_V.ToString();
		string peq=GSD.COGL_SCRIPT.EQ_ALLSTRING_GET();
		string clfl=GSD.OS_C_V.ToString();
	    string gtcc=PLAYER_C.G_STR.ToString();
		string flga=GSD.FLG_A.ToString();
		string flgb=GSD.FLG_B.ToString();
		string flgc=GSD.FLG_C.ToString();
		    
		// Any PL_TIME of 2800000 or more replaces the G_STR value with "10".
		if(PLAYER_C.PL_TIME>=2800000){
			gtcc="10";
		}
		
		string arta=string.Empty;
		// Artifact IDs are comma-joined, and the trailing comma is trimmed only when at least one
		// was added.
		for(int i = 0;i < GSD.ARTIFACT_LIST.Count; i++)
		{
			arta=arta+GSD.ARTIFACT_LIST[i]+",";
		}
		
		if(arta!=string .Empty){
		   arta=arta.Substring(0,arta.Length-1);
		}
		
		int mira=GSD.OTHERITEM_COUNT_CHECK("1007");
		int eqps=GSD.OTHERITEM_COUNT_CHECK("7016");
		
		string sozc=PLAYER_C.PL_GRASS.ToString();
		
		// Counts of items "1007" and "7016" are sent as is below 200, and any count of 200 or more
		// is sent as 999.
		if(mira>=200){
			mira=999;
		}
		
		if(eqps>=200){
			eqps=999;
		}
		// The counters are appended after the artifact list with fixed text tags, AC through ADI,
		// so with no artifacts the field begins directly with "AC"; PL_NAME here is the plain
		// name, unlike the encrypted pname field.
		arta=arta+"AC"+PLAYER_C.PL_ART_COUNTER.ToString()+"MC"+PLAYER_C.PL_MOB_COUNTER.ToString()+"GS"+PLAYER_C.G_CM.ToString()+
			"RE"+PLAYER_C.MATREBUFF.ToString()+"DG"+PLAYER_C.SLATE_COUNTER.ToString()+"NN"+(string)PLAYER_C.PL_NAME+"MACS"+PLAYER_C.PL_MACS.ToString()+"MAFS"+PLAYER_C.PL_MFCS.ToString()+
			"MIR"+mira.ToString()+
			"EQP"+eqps.ToString()+
			"ADI"+GSD.GANDID;
		
		WWWForm form = new WWWForm();
		
		form.AddField("pno",pno);
		form.AddField("pname",pname);
		form.AddField("inqno",inqno);
		form.AddField("plv",plv);
		form.AddField("pgold",pgold);
		form.AddField("pgen",pgen);
		form.AddField("pmat",pmat);
		form.AddField("plegacy",plegacy);
		form.AddField("porb",porb);
		form.AddField("ptime",ptime);
		form.AddField("psb",psb);
		form.AddField("ver",ver);
		form.AddField("peq",peq);
		form.AddField("clfl",clfl);
		form.AddField("arta",arta);
		form.AddField("gtcc",gtcc);

		form.AddField("sozc",sozc);
		form.AddField("flga",flga);
		form.AddField("flgb",flgb);
		form.AddField("flgc",flgc);
		
		WWW www = new WWW ( URL,form );
		
		yield return www;
    }
	
	
	public void RePutFunc () 
	{
		StartCoroutine (RePutIE());
	}

	
	/// <summary>
	/// Posts the player ID, GSD.EQNGSET and GAMEVER to GSD.REPUTURL and ignores the reply.
	/// </summary>
	public IEnumerator RePutIE () 
	{
		string URL =GSD.REPUTURL;
		string pno = (string)PLAYER_C.PL_ID;
		string peq = GSD.EQNGSET;
		string gver=PLAYER_C.GAMEVER.ToString();
		
		WWWForm form=new WWWForm();
		
		form.AddField ("pno",pno);
		form.AddField ("peq",peq);
		form.AddField ("gver",gver);
		
		WWW www = new WWW ( URL,form );

		yield return www;
    }
	

	
		public void MacRFunc () 
		{
			StartCoroutine (MacRFuncIE());
		}
		
		
		/// <summary>
		/// Same endpoint and field names as RePutIE; peq is the name with "ASL" appended and gver
		/// carries GSD.ASSLT.
		/// </summary>
		public IEnumerator MacRFuncIE () 
		{
			string URL =GSD.REPUTURL;
			string pno = (string)PLAYER_C.PL_ID;
		    string peq = (string)PLAYER_C.PL_NAME+"ASL";
			string gver=GSD.ASSLT.ToString();
			
			WWWForm form=new WWWForm();
			
			form.AddField ("pno",pno);
			form.AddField ("peq",peq);
			form.AddField ("gver",gver);
			
			WWW www = new WWW ( URL,form );
			
			yield return www;
		}

	
	public void MacRFunc2 () 
	{
		StartCoroutine (MacRFuncIE2());
	}
	
	
	/// <summary>
	/// Same endpoint again; peq carries the "SED" suffix and gver is GSD.SEDAI.
	/// </summary>
	public IEnumerator MacRFuncIE2 () 
	{
		string URL =GSD.REPUTURL;
		string pno = (string)PLAYER_C.PL_ID;
		string peq = (string)PLAYER_C.PL_NAME+"SED";
		string gver=GSD.SEDAI.ToString();
		
		WWWForm form=new WWWForm();
		
		form.AddField ("pno",pno);
		form.AddField ("peq",peq);
		form.AddField ("gver",gver);
		
		WWW www = new WWW ( URL,form );
		
		yield return www;
	}



	
	public void SekiRFunc () 
	{
		StartCoroutine (SekiRFuncIE());
	}
	
	
	/// <summary>
	/// Same endpoint with the bare name as peq and the slate inventory count as gver.
	/// </summary>
	public IEnumerator SekiRFuncIE () 
	{
		string URL =GSD.REPUTURL;
		string pno = (string)PLAYER_C.PL_ID;
		string peq = (string)PLAYER_C.PL_NAME;
		string gver=GSD.SLATE_INV_GL.Count.ToString();
		
		WWWForm form=new WWWForm();
		
		form.AddField ("pno",pno);
		form.AddField ("peq",peq);
		form.AddField ("gver",gver);
		
		WWW www = new WWW ( URL,form );
		
		yield return www;
	}

	public void SPDCSFunc (int flgs) 
	{
		StartCoroutine (SPDCSFuncIE(flgs));
	}

	
	/// <summary>
	/// flgs picks the suffix added to the name: 0 "SS", 1 "MM", 2 "MC", 3 "GG", 4
	/// "MIRS&lt;MACS&gt;F&lt;MFCS&gt;" (MACS 3 and MFCS 7 give "MIRS3F7"); any other value keeps
	/// the default "SS".
	/// </summary>
	public IEnumerator SPDCSFuncIE (int flgs) 
	{
		string URL=GSD.SPDRECURL;
		string pno = (string)PLAYER_C.PL_ID;

		string sbf="SS";
		switch(flgs){
		case 0:
			sbf="SS";
			break;
		case 1:
			sbf="MM";
			break;
		case 2:
			sbf="MC";
			break;
		case 3:
			sbf="GG";
			break;
		case 4:
			sbf="MIRS"+PLAYER_C.PL_MACS.ToString()+"F"+PLAYER_C.PL_MFCS.ToString();
			break;
		}
		string pname = (string)PLAYER_C.PL_NAME+sbf;
		
		string aid = GSD.GANDID;

		string ptime = PLAYER_C.PL_TIME.ToString ();

		string isand=GSD.OS_C_V.ToString()+","+PLAYER_C.GAMEVER.ToString ();

		// From 2 upward, including values past 4, isand also carries GSD.DF_BUFFSTR encrypted with
		// EncryptScript.EncStr after platform and GAMEVER.
		if(flgs>=2){
			isand+=","+EncryptScript.EncStr(GSD.DF_BUFFSTR);
		}

		WWWForm form=new WWWForm();
		form.AddField ("pno",pno);
		form.AddField ("pname",pname);
		form.AddField ("aid",aid);
		form.AddField ("ptime",ptime);
		form.AddField ("isand",isand);
		
		WWW www = new WWW ( URL,form );
		
		yield return www;
	}



	public void ngPublic () 
	{
		// Skipped when the player ID is empty; ngPuIE only sends the ID to GSD.NURL and ignores
		// the reply.
		if(PLAYER_C.PL_ID!=(CodeStage.AntiCheat.ObscuredTypes.ObscuredString)string.Empty)
		{
			StartCoroutine (ngPuIE());
		}
	}
	
	
	public IEnumerator ngPuIE () 
	{
		string URL= GSD.NURL + PLAYER_C.PL_ID;
		
		WWW www = new WWW (URL);
		
		yield return www;
	}

	public void dcPublic () 
	{
		StartCoroutine (dcPuIE());
	}
	
	
	/// <summary>
	/// A reply containing "199XXXX" sets GSD.haizyo to 1 and GAMEVER to 70, saves GAMEVER, then
	/// calls ngPublic on the GSD.COGL_SCRIPT instance.
	/// </summary>
	public IEnumerator dcPuIE () 
	{
		string URL= GSD.DURL + PLAYER_C.PL_ID;
		
		WWW www = new WWW (URL);
		
		yield return www;
				
		string rbuff=www.text;
		
		if(rbuff.IndexOf("199XXXX")>-1){
			GSD.haizyo=1;
			PLAYER_C.GAMEVER=70;
			
			PLAYER_C.GAMEVERSAVE();
			
			GSD.COGL_SCRIPT.GetComponent<RankScript>().ngPublic ();
		}
		
	}

	public void gldPublic () 
	{
		StartCoroutine (gldPuIE());
	}

	
	/// <summary>
	/// Acts only when the reply contains the player's own ID: the second ';' field is parsed as
	/// long and written to gold, e.g. "P1;5000" sets gold to 5000, then saved and reported in a
	/// window.
	/// </summary>
	public IEnumerator gldPuIE () 
	{
		string URL= GSD.GOLDURL + PLAYER_C.PL_ID;
		
		WWW www = new WWW (URL);
		
		yield return www;
		
		string rbuff=www.text;
		
		if(rbuff.IndexOf((string)PLAYER_C.PL_ID)>-1){
			
			string[] retbuff=rbuff.Split (';');
			long gj=long.Parse (retbuff[1]);
			
			PLAYER_C.PL_GOLD=gj;
			PLAYER_C.PL_SAVE();
			
			GSD.COGL_SCRIPT.IWindowShow("ゴールドを修正しました。",true);

		}
	}

	public void vStrFunc (string vers) 
	{
		StartCoroutine (vStrFuncIE(vers));
	}

	
	/// <summary>
	/// Appends a reply containing "Ver" to the caller's text, or an error string otherwise, and
	/// shows it in the update-info window.
	/// </summary>
	public IEnumerator vStrFuncIE (string vers) 
	{
		string URL= GSD.VSTRURL;
		
		WWW www = new WWW (URL);
		
		yield return www;
		
		string ret=www.text;		
		if(ret.IndexOf("Ver")>-1){
			GSD.COGL_SCRIPT.UPInfoWND(vers+ret,true);
			
		}else{
			GSD.COGL_SCRIPT.UPInfoWND(vers+"通信エラー",true);
		}
	}
	
	
	public void idrePublic () 
	{
		StartCoroutine (idrePublicIE());
	}
	
	
	public IEnumerator idrePublicIE () 
	{
		string URL= GSD.REURL + PLAYER_C.PL_ID;
		
		WWW www = new WWW (URL);
		
		yield return www;
		
		string rbuff=www.text;
		
		// A reply containing "299" resets GSD.haizyo to 0 and GAMEVER to 56, the value GenKick
		// requires.
		if(rbuff.IndexOf("299")>-1){

			GSD.haizyo=0;
			
			PLAYER_C.GAMEVER=56;
			PLAYER_C.GAMEVERSAVE();

		}
	}
	
	public void speedPublic () 
	{
		// Skipped when GSD.GANDID is empty, since the ID is the only thing sent.
		if(GSD.GANDID!=string.Empty)
		{
			StartCoroutine (speedPublicIE());
		}
	}
	
	public IEnumerator speedPublicIE () 
	{
		string URL= GSD.SPDCURL + GSD.GANDID;
		
		WWW www = new WWW (URL);
		
		yield return www;
		
		string rbuff=www.text;
		
		// Both markers are checked independently; if a reply holds both, the NGSP200 block runs
		// second and its values stay.
		if(rbuff.IndexOf("NGSP100")>-1){
			
			PLAYER_C.PETSP_LABEL=50;
			
			GSD.haizyo=1;
			PLAYER_C.GAMEVER=55;
			
			PLAYER_C.GAMEVERSAVE();
			PLAYER_C.PL_SML_SAVE ();
			
		}
		if(rbuff.IndexOf("NGSP200")>-1){
			
			PLAYER_C.PETSP_LABEL=0;
			PLAYER_C.PETSP_SPDH=0;
			
			GSD.haizyo=0;
			PLAYER_C.GAMEVER=56;
			
			PLAYER_C.GAMEVERSAVE();
			PLAYER_C.PL_SML_SAVE ();

		}
		
		// Quits whenever PETSP_LABEL is 50 after the checks, including a value that was already 50
		// before this reply; Application.Quit does nothing in the editor.
		if((int)PLAYER_C.PETSP_LABEL==50){
			Application.Quit();
			
		}
		
		
	}
	
	public void TopMove()
	{
		// Keeps x and moves the list to y 0; BottomMove moves it to y 7045.
		GSD.RANKCONTENT_GL.transform.localPosition=new Vector2(GSD.RANKCONTENT_GL.transform.localPosition.x,0.0f );
	}

	public void BottomMove()
	{
		GSD.RANKCONTENT_GL.transform.localPosition=new Vector2(GSD.RANKCONTENT_GL.transform.localPosition.x,7045.0f );
	}

	public void GenKick(){

		// Upload is allowed only when GAMEVER is exactly 56; every other value shows the
		// unavailable message.
		if((int)PLAYER_C.GAMEVER==56){
			StartCoroutine(GenIE());
		}else{
			GSD.COGL_SCRIPT.IWindowShow("その機能は使えません。",true);
		}
	}

	/// <summary>
	/// Packs the whole save into delimited form fields, posts them to GSD.GENURL and, on a reply
	/// containing "OK", shows the ID and generated password. Every layout here is read back by
	/// position in GenKickBackIE, so field order and separators in both methods must change
	/// together.
	/// </summary>
	public IEnumerator GenIE(){

		string URL=GSD.GENURL;
		string work=string.Empty;
		string buff=string.Empty;
		
		string skilltotal=string.Empty;
		string sslist=string.Empty;
		string pid=(string)PLAYER_C.PL_ID;
		
		// IDs shorter than three characters are replaced by "P" followed by 3, 4 and 3 random
		// digits, e.g. "P5127733041", and saved before use.
		if(pid.Length<3){
			PLAYER_C.PL_ID="P"+SecureRange(100,999).ToString()+SecureRange(1000,9999).ToString()+SecureRange(100,999).ToString();
			PLAYER_C.PL_NAMESAVE();
			pid=(string)PLAYER_C.PL_ID;
		}
		
		// Fills the encrypted name from the plain one when only the plain one is set.
		if(PLAYER_C.PL_NAME_E==(CodeStage.AntiCheat.ObscuredTypes.ObscuredString)string.Empty && PLAYER_C.PL_NAME!=(CodeStage.AntiCheat.ObscuredTypes.ObscuredString)string.Empty){
			PLAYER_C.PL_NAME_E=EncryptScript.EncStr(PLAYER_C.PL_NAME);
		}

		//共通部分
		string common = (string)PLAYER_C.PL_NAME+","+(string)PLAYER_C.PL_NAME_E+","+(string)PLAYER_C.PL_ENQ+","+(string)PLAYER_C.PL_ID+","+PLAYER_C.PL_LV.ToString()+","+PLAYER_C.PL_GOLD.ToString()+","+PLAYER_C.PL_INVSIZE.ToString()+","+PLAYER_C.PL_EQINVSIZE.ToString()+","+PLAYER_C.PL_RC.ToString()+","+
    	PLAYER_C.PL_SCLEAR.ToString()+","+PLAYER_C.PL_TIME.ToString()+","+PLAYER_C.PL_MOB_COUNTER.ToString()+","+PLAYER_C.PL_STRONG_COUNTER.ToString()+","+PLAYER_C.PL_DR_COUNTER.ToString()+","+PLAYER_C.PL_EQGET_COUNTER.ToString()+","+PLAYER_C.PL_ART_COUNTER.ToString()+","+PLAYER_C.PL_GAMES_COUNTER.ToString()+","+PLAYER_C.PL_LEGACY_ALL.ToString()+","+PLAYER_C.PL_STATUSPOINT.ToString()+","+
    	PLAYER_C.PL_AR_STATUSPOINT.ToString()+","+PLAYER_C.PL_SKILLPOINT.ToString()+","+PLAYER_C.PL_AR_SKILLPOINT.ToString()+","+PLAYER_C.PL_ALREADY.ToString()+","+PLAYER_C.PL_SKILLSEED.ToString()+","+PLAYER_C.PL_STATUSSEED.ToString()+","+PLAYER_C.PL_EXP.ToString()+","+PLAYER_C.PL_EXP_ALL.ToString()+","+PLAYER_C.PL_GOLD_ALL.ToString()+","+PLAYER_C.PL_MATERIAL.ToString()+","+PLAYER_C.PL_ERDM.ToString()+","+
    	PLAYER_C.PL_ADDPOP.ToString()+","+PLAYER_C.PL_EXPUP_S.ToString()+","+PLAYER_C.PL_TIMEBER.ToString()+","+PLAYER_C.PL_MATERIAL_POINT.ToString()+","+PLAYER_C.PL_ACC_STAGE.ToString()+","+PLAYER_C.PL_EQ_RC.ToString()+","+PLAYER_C.L100FLG.ToString()+","+PLAYER_C.PL_PET_CAGE.ToString()+","+PLAYER_C.PL_D.ToString()+","+PLAYER_C.GAMEVER.ToString()+","+
    	PLAYER_C.PL_DEC.ToString()+","+PLAYER_C.ADD_ARC.ToString()+","+PLAYER_C.PL_RFLG.ToString()+","+PLAYER_C.PL_REL.ToString()+","+PLAYER_C.PL_WORK.ToString()+","+
    	PLAYER_C.MERCH.ToString()+","+PLAYER_C.PL_BUILD.ToString()+","+PLAYER_C.GOLDEVENTFLG.ToString()+","+PLAYER_C.MACNFLG.ToString()+","+PLAYER_C.PLHOLE.ToString()+","+PLAYER_C.PLRESTART.ToString()+","+
    	PLAYER_C.STORE_F.ToString()+","+PLAYER_C.OIHR_F.ToString()+","+PLAYER_C.SHOP_KOUKANLV.ToString()+","+PLAYER_C.SHOP_KYOUKALV.ToString()+","+PLAYER_C.SHOP_RENSEILV.ToString()+","+
    	PLAYER_C.PL_GRASS.ToString()+","+PLAYER_C.PL_WOOD.ToString()+","+PLAYER_C.PL_CLOTH.ToString()+","+PLAYER_C.PL_IRON.ToString()+","+PLAYER_C.PL_STONE.ToString()+","+PLAYER_C.PL_SOUL.ToString()+","+PLAYER_C.PL_LEGACY.ToString()+","+PLAYER_C.PL_ORBK.ToString()+","+GSD.BSLIST_GL[0].VALUE.ToString()+","+GSD.BSLIST_GL[1].VALUE.ToString()+","+GSD.BSLIST_GL[2].VALUE.ToString()+","+GSD.BSLIST_GL[3].VALUE.ToString()+","+GSD.BSLIST_GL[4].VALUE .ToString()+","+
    		
    		PLAYER_C.G_CM.ToString()+","+PLAYER_C.MATREBUFF.ToString()+","+PLAYER_C.SLATE_COUNTER.ToString()+","+PLAYER_C.PL_MACS.ToString()+","+PLAYER_C.PL_MFCS.ToString()+","+PLAYER_C.PETSP_LABEL.ToString()+","+PLAYER_C.NLC_LABEL.ToString()+","+PLAYER_C.NLC_LABEL2.ToString();
		
		//スキル
		for(int i = 0; i < GSD.SKILL_ALL_COUNT ; i++)
		{
			// Each skill array becomes a comma list followed by "X", so sslist ends with "X" and
			// splitting it gives a trailing empty part; SKILL_ALL_COUNT must be at least 1 for the
			// Substring trim.
			buff=buff+PLAYER_SLV_C.S_ATK_ARRAY[i].ToString()+",";
		}
				
		buff=buff.Substring(0,buff.Length-1);
		
		skilltotal=skilltotal+buff+"X";
		buff=string.Empty;
		
		for(int i = 0; i < GSD.SKILL_ALL_COUNT ; i++)
		{
			buff=buff+PLAYER_SLV_C.S_HL_ARRAY[i].ToString()+",";
		}
		
		buff=buff.Substring(0,buff.Length-1);
		skilltotal=skilltotal+buff+"X";
		buff=string.Empty;
		
		for(int i = 0; i < GSD.SKILL_ALL_COUNT ; i++)
		{
			buff=buff+PLAYER_SLV_C.S_PS_ARRAY[i].ToString()+",";
			
		}
		buff=buff.Substring(0,buff.Length-1);
		skilltotal=skilltotal+buff+"X";
		buff=string.Empty;
		
		sslist=skilltotal;
		
		//インベントリ部分
		string invlist=string.Empty;
		string eqtotal=string.Empty;
		int eqflgi=0;
		int lockflgi=0;
		string cinvlist=string.Empty;
		
		//消費アイテム
		for (int i = 0; i < GSD.C_INV_LIST_GL.Count; i++)
		{
			// Consumables are "id,count" pairs joined by ';' and closed with "X", and the
			// over-inventory section follows in the same form, giving "consumables X overflow X".
			invlist=invlist+((string)GSD.C_INV_LIST_GL [i].ID+","+GSD.C_INV_LIST_GL [i].COUNTv.ToString()+";");
		}
		if(invlist!=string.Empty)
		{
			invlist=invlist.Substring (0, invlist.Length - 1);			
		}
		invlist=invlist+"X";
		eqtotal=eqtotal+invlist;
		invlist=string.Empty;

		cinvlist=string.Empty;
		//武具
		for(int j = 0;j < GSD.EQUIP_CGL ; j++)
		{
			// Each equipment category emits 15 comma fields per item ending in ';', then ':'
			// closes the category, kept even after the last one; the restore reads exactly six ':'
			// groups.
			if (GSD.E_INV_LIST_LIST_GL [j].Count != 0) {
				for(int i = 0; i < GSD.E_INV_LIST_LIST_GL[j].Count  ; i++)
				{
					
					EQUIP_INV_C EC=GSD.E_INV_LIST_LIST_GL[j][i];
					
					// Equipped and locked flags are written as 1 or 0 at fields 10 and 11, which
					// the restore does not read back.
					if(EC.EQFLG){
						eqflgi=1;
					}else{
						eqflgi=0;
					}
					if(EC.LOCKFLG){
						lockflgi=1;
					}else{
						lockflgi=0;
					}
					
					cinvlist=cinvlist+
						EC.ID+","+EC.ELEMENT.ToString()+","+EC.PLUSVALUE.ToString()+","+EC.OP1.ToString()+","+EC.OP1VALUE.ToString()+","+EC.OP2.ToString()+","+EC.OP2VALUE.ToString()+
							","+EC.OP3.ToString()+","+EC.OP3VALUE.ToString()+","+EC.EQRANK+","+eqflgi.ToString()+","+lockflgi.ToString()+","+EC.GATYA_FLG.ToString()+","+EC.RECNT.ToString()+","+EC.AWAKE.ToString()+";";
				}
			}
			cinvlist+=":";
			}
		
		string eqlist=cinvlist;
		cinvlist=string.Empty;
		
		//オーバーインベントリ部分		
		for(int i = 0; i < GSD.O_INV_LIST_GL.Count ; i++)
		{
			cinvlist=cinvlist+((string)GSD.O_INV_LIST_GL[i].IDs+","+GSD.O_INV_LIST_GL[i].COUNTv.ToString()+";");
		}
		if(cinvlist!=string.Empty)
		{
			cinvlist=cinvlist.Substring (0, cinvlist.Length - 1);
						
		}	
		
		cinvlist=cinvlist+"X";
		eqtotal=eqtotal+cinvlist;
		cinvlist=string.Empty;
		
		invlist=eqtotal;

		string petlist=string.Empty;
		
		for(int i = 0; i < GSD.PET_INV_GL.Count ; i++)
		{
			// Eight comma fields per pet, pets joined by ';', matching the eight values parsed on
			// restore.
			petlist=petlist+GSD.PET_INV_GL[i].PETID.ToString()+","+GSD.PET_INV_GL[i].PETLV.ToString()+","+
			GSD.PET_INV_GL[i].PET_OP_1.ToString()+","+GSD.PET_INV_GL[i].PET_OP_1_V.ToString ()+","+
				GSD.PET_INV_GL[i].PET_OP_2.ToString()+","+GSD.PET_INV_GL[i].PET_OP_2_V.ToString ()+","+
				GSD.PET_INV_GL[i].PET_SET_FLG.ToString()+","+GSD.PET_INV_GL[i].PET_LOCK_FLG.ToString ()+";";
		}
		if(petlist!=string.Empty)
		{
			petlist=petlist.Substring (0, petlist.Length - 1);
		}
		
		//図鑑(武具)
		for(int j = 0;j < GSD.EQUIP_CGL ; j++)
		{
			if (GSD.E_ARCHIVE_LIST_GL [j].Count != 0) {
				for(int i = 0; i < GSD.E_ARCHIVE_LIST_GL[j].Count  ; i++)
				{
					
					EQUIP_INV_C AEC=GSD.E_ARCHIVE_LIST_GL[j][i];
					
					if(AEC.EQFLG){
						eqflgi=1;
					}else{
						eqflgi=0;
					}
					if(AEC.LOCKFLG){
						lockflgi=1;
					}else{
						lockflgi=0;
					}
					
					cinvlist=cinvlist+
						AEC.ID+","+AEC.ELEMENT.ToString()+","+AEC.PLUSVALUE.ToString()+","+AEC.OP1.ToString()+","+AEC.OP1VALUE.ToString()+","+AEC.OP2.ToString()+","+AEC.OP2VALUE.ToString()+
							","+AEC.OP3.ToString()+","+AEC.OP3VALUE.ToString()+","+AEC.EQRANK+","+eqflgi.ToString()+","+lockflgi.ToString()+","+AEC.GATYA_FLG.ToString()+","+AEC.RECNT.ToString()+","+
							AEC.AWAKE.ToString()+";";
				}
			}
			cinvlist+=":";
		}
		
		// Unlike eqlist, the archive list drops its final ':'.
		cinvlist=cinvlist.Substring(0,cinvlist.Length-1);
				
		string arclist=cinvlist;
		cinvlist=string.Empty;
		
		//アーティファクト
		string artlist=string.Empty;
		
		for(int i = 0;i < GSD.ARTIFACT_LIST.Count; i++)
		{
			artlist=artlist+GSD.ARTIFACT_LIST[i]+",";
		}
		
		if(artlist!=string.Empty)
		{
			artlist=artlist.Substring(0,artlist.Length-1);
		}
		
		// Password is 3, 3 and 4 random digits, always ten characters, e.g. "5128773041"; it is
		// stored in GSD.PIDP_GL after the request whatever the reply.
		string pidp=SecureRange(100,999).ToString()+SecureRange(100,999).ToString()+SecureRange(1000,9999).ToString();
							
		//マップ、ステージフラグ。
		string sflg_total=string.Empty;
		string sfield_total = string.Empty;//フィールドカウンター
		string maplist=string.Empty;
		
		// The stage list must be non-empty for the trims that follow, as must the ruin and SP
		// lists.
		for(int i = 0 ;i<GSD.STAGE_LIST_GL.Count ;i++){
			sflg_total=sflg_total+GSD.STAGE_LIST_GL[i].S_CLEAR_FLG.ToString()+",";
		}
		sflg_total=sflg_total.Substring(0,sflg_total.Length-1);
		maplist=maplist+sflg_total+"X";
		
		for(int i = 0 ;i<GSD.STAGE_LIST_GL.Count ;i++){
			sfield_total=sfield_total+GSD.STAGE_LIST_GL[i].FIELD_CNT.ToString()+",";
		}
		sfield_total=sfield_total.Substring(0,sfield_total.Length-1);
		
		//グローバルカウンターの完了
		maplist=maplist+sfield_total+"X";
		sfield_total=string.Empty;
		sflg_total=string.Empty;
		
		for(int i = 0 ;i<GSD.STAGE_LIST_R_GL.Count ;i++){
			sflg_total=sflg_total+GSD.STAGE_LIST_R_GL[i].S_CLEAR_FLG.ToString()+",";
		}
		
		sflg_total=sflg_total.Substring(0,sflg_total.Length-1);
		
		//遺跡のカリアグフラグ
		maplist=maplist+sflg_total+"X";
		
		for(int i = 0 ;i<GSD.STAGE_LIST_R_GL.Count ;i++){
			sfield_total=sfield_total+GSD.STAGE_LIST_R_GL[i].FIELD_CNT.ToString()+",";
		}
		sfield_total=sfield_total.Substring(0,sfield_total.Length-1);
		//グローバルカウンターの完了
		maplist=maplist+sfield_total+"X";
		sfield_total=string.Empty;
		sflg_total=string.Empty;
		
		//支配者のフラグ
		for(int i = 0 ;i<GSD.STAGE_SP_LIST_GL.Count ;i++){
			sflg_total=sflg_total+GSD.STAGE_SP_LIST_GL[i].S_CLEAR_FLG.ToString()+",";
		}
		
		sflg_total=sflg_total.Substring(0,sflg_total.Length-1);
		
		//支配者のカリアグフラグ
		maplist=maplist+sflg_total+"X";
		
		for(int i = 0 ;i<GSD.STAGE_SP_LIST_GL.Count ;i++){
			sfield_total=sfield_total+GSD.STAGE_SP_LIST_GL[i].FIELD_CNT.ToString()+",";
		}
		sfield_total=sfield_total.Substring(0,sfield_total.Length-1);
		//グローバルカウンターの完了
		maplist=maplist+sfield_total+"X";
		// maplist becomes six "X"-terminated flag and count groups, then "Y", the ROKUTEN list,
		// "Y", the two RENO lists each closed by "X", "Y", and a final "Y"; the restore's 'Y'
		// split therefore yields stages, ROKUTEN and RENO as parts 0 to 2.
		maplist=maplist+"Y";
		
		string rlist=string.Empty;
		for(int i = 0 ;i<GSD.ROKUTEN_LIST.Count ;i++){
			rlist=rlist+GSD.ROKUTEN_LIST[i]+",";		
		}
		if(rlist!=string.Empty){
			rlist=rlist.Substring(0,rlist.Length-1);
		}
		maplist=maplist+rlist+"Y";
		
		//連射と回復
		string kait=string.Empty;
		cinvlist=string.Empty;
		for(int i = 0 ;i<GSD.RENO_LIST_GL1.Count ;i++){
			cinvlist=cinvlist+GSD.RENO_LIST_GL1[i].ToString()+",";		
		}
		if(cinvlist!=string.Empty){
			cinvlist=cinvlist.Substring(0,cinvlist.Length-1);
		}
		kait=cinvlist+"X";
		cinvlist=string.Empty;
		for(int i = 0 ;i<GSD.RENO_LIST_GL2.Count ;i++){
			cinvlist=cinvlist+GSD.RENO_LIST_GL2[i].ToString()+",";		
		}
		if(cinvlist!=string.Empty){
			cinvlist=cinvlist.Substring(0,cinvlist.Length-1);
		}
		kait=kait+cinvlist+"X";
		maplist=maplist+kait+"Y";
		
		//幻水晶を連結。
		maplist=maplist+"Y";
		string slatelist=string.Empty;
		for(int i = 0 ;i<GSD.SLATE_INV_GL.Count ;i++){
			// Each slate sends five values plus a literal 0; the restore reads only the first
			// five.
			slatelist=slatelist+GSD.SLATE_INV_GL[i].CROWN_A.ToString()+","+GSD.SLATE_INV_GL[i].CROWN_B.ToString()+","+
				GSD.SLATE_INV_GL[i].SLATE_REM.ToString()+","+GSD.SLATE_INV_GL[i].SLATE_LV.ToString()+","+GSD.SLATE_INV_GL[i].SLATE_RATE.ToString()+",0;";		
		}
		if(slatelist!=string.Empty){
			slatelist=slatelist.Substring(0,slatelist.Length-1);
		}
		
		//送信
		
		WWWForm form=new WWWForm();
		
		form.AddField("pid",pid);
		form.AddField("common",common);
		form.AddField("sslist",sslist);
		form.AddField("invlist",invlist);
		form.AddField("eqlist",eqlist);
		form.AddField("petlist",petlist);
		form.AddField("arclist",arclist);
		form.AddField("artlist",artlist);
		form.AddField("pidp",pidp);
		
		form.AddField("maplist",maplist);
		form.AddField("slatelist",slatelist);
		
		WWW www = new WWW (URL,form);
		
		yield return www;
		
		GSD.PIDP_GL=pidp;
		
		string retns=www.text;
		
		// Any reply containing "OK" counts as success.
		if(retns.IndexOf("OK")>-1){
			GSD.COGL_SCRIPT.IWindowShow2("引継データをサーバにアップロードしました。\n"+
			                             "引継時には以下のIDとパスワードを入力する必要があります。紛失した場合は復元が出来ませんのでご注意ください。"+
			                             "\n\nID："+PLAYER_C.PL_ID+"\nパスワード："+GSD.PIDP_GL,true );
		}else{
			GSD.COGL_SCRIPT.IWindowShow("通信に失敗しました。ネットワーク接続を確認してください。",true);
		}
		
	}

	public void GenKickBack () 
	{
		StartCoroutine (GenKickBackIE());
    }

	/// <summary>
	/// Downloads the save for GSD.AN_ID and GSD.AN_PS, parses the '#'-separated reply into PLAYER_C
	/// and GSD in a fixed order, then starts SAVEIE to persist it. Reply parts 1 to 9 are common,
	/// skills, inventory, pets, archive, artifacts, map, equipment and slates; part 0 is not read.
	/// </summary>
	public IEnumerator GenKickBackIE () 
	{
		//サーバからプレイヤーデータをロードし。上書きする。上書きするときの警告はもう。一度おこなう。
		string URL = GSD.GENSEARCHURL+GSD.AN_ID+"&pidp="+GSD.AN_PS;
		
		WWW www = new WWW (URL);
		yield return www;
		
		string retns=www.text;
		// A transport error or an empty body shows the network message and changes nothing.
		if(!string.IsNullOrEmpty(www.error) || string.IsNullOrEmpty(retns)){
			GSD.COGL_SCRIPT.IWindowShow("通信に失敗しました。ネットワーク接続を確認してください。",true);
		}else if(retns.IndexOf("NG")>-1 && retns.Length<20){
			
			// Only replies shorter than 20 characters count as "NG" rejections; "NG2" gets the
			// transfer-limit message and any other gets the no-data message.
			if(retns.IndexOf("NG2")>-1){
				GSD.COGL_SCRIPT.IWindowShow("引継限界数を超えています。引継は基本的に複数回出来ません。",true);
			}else{
				GSD.COGL_SCRIPT.IWindowShow("サーバ上に引継データがありませんでした。",true);
			}
			
		}else{
			
			GSD.COGL_SCRIPT.IWindowShow2("サーバからデータをロード中。",true);
			
			//まずテキストを#でさく
			string[] rets=retns.Split('#');
			
			//共通
			int i=0;
			
			// Common fields are read by position, with i advancing after each, in the same order
			// GenIE wrote them; a non-numeric field throws and stops the load partway.
			string[] cm= rets[1].Split(',');
			
			PLAYER_C.PL_NAME=cm[i];i++;
			PLAYER_C.PL_NAME_E=cm[i];i++;
			PLAYER_C.PL_ENQ=cm[i];i++;
			PLAYER_C.PL_ID=cm[i];i++;
			PLAYER_C.PL_LV=int.Parse (cm[i]);i++;
			PLAYER_C.PL_GOLD=decimal.Parse(cm[i]);i++;
			PLAYER_C.PL_INVSIZE=int.Parse(cm[i]);i++;
			PLAYER_C.PL_EQINVSIZE=int.Parse (cm[i]);i++;
			PLAYER_C.PL_RC=int.Parse (cm[i]);i++;
			PLAYER_C.PL_SCLEAR=int.Parse (cm[i]);i++;
			PLAYER_C.PL_TIME=long.Parse (cm[i]);i++;
			PLAYER_C.PL_MOB_COUNTER=int.Parse (cm[i]);i++;
			PLAYER_C.PL_STRONG_COUNTER=int.Parse (cm[i]);i++;
			PLAYER_C.PL_DR_COUNTER=int.Parse (cm[i]);i++;
			PLAYER_C.PL_EQGET_COUNTER=int.Parse (cm[i]);i++;
			PLAYER_C.PL_ART_COUNTER=int.Parse (cm[i]);i++;
			PLAYER_C.PL_GAMES_COUNTER=int.Parse (cm[i]);i++;
			PLAYER_C.PL_LEGACY_ALL=long.Parse (cm[i]);i++;
			PLAYER_C.PL_STATUSPOINT=int.Parse (cm[i]);i++;
			PLAYER_C.PL_AR_STATUSPOINT=int.Parse (cm[i]);i++;
			PLAYER_C.PL_SKILLPOINT=int.Parse (cm[i]);i++;
			PLAYER_C.PL_AR_SKILLPOINT=int.Parse (cm[i]);i++;
			PLAYER_C.PL_ALREADY=int.Parse (cm[i]);i++;
			PLAYER_C.PL_SKILLSEED=int.Parse(cm[i]);i++;
			PLAYER_C.PL_STATUSSEED=int.Parse (cm[i]);i++;
			PLAYER_C.PL_EXP=decimal.Parse(cm[i]);i++;
			PLAYER_C.PL_EXP_ALL=decimal.Parse(cm[i]);i++;
			PLAYER_C.PL_GOLD_ALL=decimal.Parse(cm[i]);i++;
			PLAYER_C.PL_MATERIAL=long.Parse(cm[i]);i++;
			PLAYER_C.PL_ERDM=int.Parse (cm[i]);i++;
			PLAYER_C.PL_ADDPOP=float.Parse (cm[i]);i++;
			PLAYER_C.PL_EXPUP_S=int.Parse (cm[i]);i++;
			PLAYER_C.PL_TIMEBER=int.Parse (cm[i]);i++;
			PLAYER_C.PL_MATERIAL_POINT=int.Parse (cm[i]);i++;
			PLAYER_C.PL_ACC_STAGE=int.Parse (cm[i]);i++;
			PLAYER_C.PL_EQ_RC=int.Parse(cm[i]);i++;
			PLAYER_C.L100FLG=int.Parse (cm[i]);i++;
			PLAYER_C.PL_PET_CAGE=int.Parse(cm[i]);i++;
			PLAYER_C.PL_D=int.Parse (cm[i]);i++;
			PLAYER_C.GAMEVER=int.Parse (cm[i]);i++;
			PLAYER_C.PL_DEC=int.Parse (cm[i]);i++;
			PLAYER_C.ADD_ARC=int.Parse (cm[i]);i++;
			PLAYER_C.PL_RFLG=int.Parse (cm[i]);i++;
			PLAYER_C.PL_REL=int.Parse(cm[i]);i++;
			PLAYER_C.PL_WORK=int.Parse(cm[i]);i++;
			PLAYER_C.MERCH=int.Parse (cm[i]);i++;
			PLAYER_C.PL_BUILD=int.Parse (cm[i]);i++;
			PLAYER_C.GOLDEVENTFLG=int.Parse (cm[i]);i++;
			PLAYER_C.MACNFLG=int.Parse (cm[i]);i++;
			PLAYER_C.PLHOLE=int.Parse (cm[i]);i++;
			PLAYER_C.PLRESTART=int.Parse(cm [i]);i++;
			PLAYER_C.STORE_F=int.Parse (cm[i]);i++;
			PLAYER_C.OIHR_F=int.Parse (cm[i]);i++;
			PLAYER_C.SHOP_KOUKANLV=int.Parse (cm[i]);i++;
			PLAYER_C.SHOP_KYOUKALV=int.Parse (cm[i]);i++;
			PLAYER_C.SHOP_RENSEILV=int.Parse (cm[i]);i++;
			PLAYER_C.PL_GRASS=int.Parse (cm[i]);i++;
			PLAYER_C.PL_WOOD=int.Parse (cm[i]);i++;
			PLAYER_C.PL_CLOTH=int.Parse (cm[i]);i++;
			PLAYER_C.PL_IRON=int.Parse (cm[i]);i++;
			PLAYER_C.PL_STONE=int.Parse (cm[i]);i++;
			PLAYER_C.PL_SOUL=int.Parse (cm[i]);i++;
			PLAYER_C.PL_LEGACY=long.Parse (cm[i]);i++;
			PLAYER_C.PL_ORBK=int.Parse (cm[i]);i++;

			GSD.BSLIST_GL[0].VALUE=int.Parse (cm[i]);i++;
			GSD.BSLIST_GL[1].VALUE=int.Parse (cm[i]);i++;
			GSD.BSLIST_GL[2].VALUE=int.Parse (cm[i]);i++;
			GSD.BSLIST_GL[3].VALUE=int.Parse (cm[i]);i++;
			GSD.BSLIST_GL[4].VALUE=int.Parse (cm[i]);i++;

			// The eight values after the BSLIST entries are read only when present, so a shorter
			// common list leaves them at their current values.
			if(cm.Length>i){
				PLAYER_C.G_CM=int.Parse (cm[i]);i++;
			}
			if(cm.Length>i){
				PLAYER_C.MATREBUFF=int.Parse (cm[i]);i++;
			}
			if(cm.Length>i){
				PLAYER_C.SLATE_COUNTER=int.Parse (cm[i]);i++;
			}
			if(cm.Length>i){
				PLAYER_C.PL_MACS=int.Parse (cm[i]);i++;
			}
			if(cm.Length>i){
				PLAYER_C.PL_MFCS=int.Parse (cm[i]);i++;
			}
			if(cm.Length>i){
				PLAYER_C.PETSP_LABEL=int.Parse (cm[i]);i++;
			}
			if(cm.Length>i){
				PLAYER_C.NLC_LABEL=int.Parse (cm[i]);i++;
			}
			if(cm.Length>i){
				PLAYER_C.NLC_LABEL2=int.Parse (cm[i]);i++;
			}


			// The 'X' split of the skill section yields a trailing empty part, which is ignored.
			cm=rets[2].Split('X');
			//スキルLv。cm[0]
			string[] skl=cm[0].Split(',');
			
			for(i = 0;  i < GSD.SKILL_ALL_COUNT ; i++)
			{
				PLAYER_SLV_C.S_ATK_ARRAY[i]=int.Parse (skl[i]);	
			}
			//cm[1]
			skl=cm[1].Split(',');
			for(i = 0;  i < GSD.SKILL_ALL_COUNT ; i++)
			{
				PLAYER_SLV_C.S_HL_ARRAY[i]=int.Parse (skl[i]);	
			}
			
			//cm[2]
			skl=cm[2].Split(',');
			for(i = 0;  i < GSD.SKILL_ALL_COUNT ; i++)
			{
				PLAYER_SLV_C.S_PS_ARRAY[i]=int.Parse (skl[i]);	
			}
			
			cm=rets[3].Split('X');
			
			//消費アイテム
			string[] cm2=cm[0].Split(';');
			string[] cm3=new string[3];
			//一個ずつ分配
			List<CONSUME_INV_C> CTemp=new List<CONSUME_INV_C>();
			// An empty section splits to a single empty string, which is skipped rather than
			// parsed.
			for(i = 0;  i < cm2.Length ; i++)
			{
				if(cm2[0]==string.Empty){
					continue;
				}
				
				cm3=cm2[i].Split(',');
				
				CTemp.Add(new CONSUME_INV_C(cm3[0],int.Parse (cm3[1])));
			}
			
			// The parsed list replaces the consumable inventory wholesale.
			GSD.C_INV_LIST_GL=CTemp;
			
			List<ITEM_INV_C> OTemp=new List<ITEM_INV_C>();
			
			//アイテムインベリ
			cm2=cm[1].Split(';');
			for(i = 0;  i < cm2.Length ; i++)
			{
				if(cm2[0]==string.Empty){
					continue;
				}
				
				cm3=cm2[i].Split(',');
				
				OTemp.Add(new ITEM_INV_C(cm3[0],int.Parse (cm3[1])));
			}
			
			GSD.O_INV_LIST_GL=OTemp;
			
			//ペットインベリ
			List<PET_INV_C> PINV=new List<PET_INV_C>();
			cm=rets[4].Split(';');
			// An empty pet section assigns an empty list.
			if(cm[0]==string.Empty){
				GSD.PET_INV_GL=PINV;
			}else{
				for(i = 0; i < cm.Length; i++)
				{
					string[] cm4=cm[i].Split(',');
					
					PINV.Add(new PET_INV_C(int.Parse (cm4[0]),int.Parse (cm4[1]),int.Parse (cm4[2]),int.Parse (cm4[3]),
					                       int.Parse (cm4[4]),int.Parse (cm4[5]),int.Parse (cm4[6]),int.Parse (cm4[7])));
				}
				
				
				GSD.PET_INV_GL=PINV;				
			}
			
			cm=rets[5].Split(':');
			
			bool KIBETUFLG=false;
			
			//インベントリのリストに格納。
			List<List<EQUIP_INV_C>> TEMP=new List<List<EQUIP_INV_C>>();
			
			// Archive entries use fields 0 to 9 and 12 to 14, with field 14 taken as 0 when a
			// record has fewer than 15 fields; the 11th and 12th constructor arguments are fixed
			// at false and KIBETUFLG, which stays false here.
			for(int j = 0;j < 6 ; j++)
			{
				KIBETUFLG=false;
				
				List<EQUIP_INV_C> TEMPI= new List<EQUIP_INV_C>();
				
				cm2=cm[j].Split(';');
				
				if(cm2[0]==string.Empty){
					
				}else{
					
					for(i = 0; i < cm2.Length; i++)
					{
						cm3=cm2[i].Split (',');
						if(cm3[0]==string.Empty){
							continue;
						}
						
						if(cm3.Length>=15)
						{
							TEMPI.Add (new EQUIP_INV_C(cm3[0],int.Parse (cm3[1]),int.Parse (cm3[2]),int.Parse (cm3[3]),
							                           int.Parse (cm3[4]),int.Parse (cm3[5]),
							                           int.Parse (cm3[6]),int.Parse (cm3[7]),int.Parse (cm3[8]),int.Parse (cm3[9]),false,KIBETUFLG,
							                           int.Parse (cm3[12]),int.Parse (cm3[13]),int.Parse (cm3[14])																			 )
							           
							           );
						}else{
							TEMPI.Add (new EQUIP_INV_C(cm3[0],int.Parse (cm3[1]),int.Parse (cm3[2]),int.Parse (cm3[3]),
							                           int.Parse (cm3[4]),int.Parse (cm3[5]),
							                           int.Parse (cm3[6]),int.Parse (cm3[7]),int.Parse (cm3[8]),int.Parse (cm3[9]),false,KIBETUFLG,
							                           int.Parse (cm3[12]),int.Parse (cm3[13]),0																			 )
							           
							           );
						}
					}
				}
				
				TEMP.Add(TEMPI);
				
			}
			
			GSD.E_ARCHIVE_LIST_GL=TEMP;
			
			cm=rets[6].Split(',');
			
			for(i = 0; i < cm.Length ; i++)
			{
				// Artifacts are overwritten in place by index, so ARTIFACT_LIST keeps its length
				// and must already hold as many entries as the reply has.
				GSD.ARTIFACT_LIST[i]=int.Parse (cm[i]);
			}
			
			cm=rets[7].Split ('Y');
			
			string[] cms=cm[0].Split('X');
			string[] cmss=cms[0].Split(',');
			string[] cmss2=cms[1].Split(',');
			// Stage flags and field counts also overwrite existing entries by index, with the
			// count taken from the flags list.
			for(i = 0 ; i< cmss.Length;i++)
			{
				GSD.STAGE_LIST_GL[i].S_CLEAR_FLG=int.Parse (cmss[i]);
				GSD.STAGE_LIST_GL[i].FIELD_CNT=int.Parse (cmss2[i]);
				
			}
			
			cmss=cms[2].Split(',');
			cmss2=cms[3].Split(',');
			for(i = 0 ; i< cmss.Length;i++)
			{
				GSD.STAGE_LIST_R_GL[i].S_CLEAR_FLG=int.Parse (cmss[i]);
				GSD.STAGE_LIST_R_GL[i].FIELD_CNT=int.Parse (cmss2[i]);
				
			}
			cmss=cms[4].Split(',');
			cmss2=cms[5].Split(',');
			for(i = 0 ; i< cmss.Length;i++)
			{
				
				GSD.STAGE_SP_LIST_GL[i].S_CLEAR_FLG=int.Parse (cmss[i]);
				GSD.STAGE_SP_LIST_GL[i].FIELD_CNT=int.Parse (cmss2[i]);
				
			}
			
			cms=cm[1].Split(',');
			for(i = 0 ; i < cms.Length ; i++)
			{
				GSD.ROKUTEN_LIST[i]=int.Parse (cms[i]);
			}
			//連射。回復
			cms=cm[2].Split('X');
			cmss=cms[0].Split(',');
			for(i = 0 ; i < cmss.Length ; i++)
			{
				GSD.RENO_LIST_GL1[i]=int.Parse (cmss[i]);
			}
			
			cmss=cms[1].Split(',');
			for(i = 0 ; i < cmss.Length ; i++)
			{
				GSD.RENO_LIST_GL2[i]=int.Parse (cmss[i]);
			}
			
			cm=rets[8].Split(':');
			
			KIBETUFLG=false;
			bool EFLAG=false;
			//インベントリのリストに格納。
			List<List<EQUIP_INV_C>> TEMP2=new List<List<EQUIP_INV_C>>();
			
			for(int j = 0;j < 6 ; j++)
			{
				KIBETUFLG=false;
				EFLAG=false;
				
				List<EQUIP_INV_C> TEMPI= new List<EQUIP_INV_C>();
				
				cm2=cm[j].Split(';');
				
				if(cm2[0]==string.Empty){
					
				}else{
					
					for(i = 0; i < cm2.Length; i++)
					{
						cm3=cm2[i].Split (',');
						
						if(cm3[0]==string.Empty){
							continue;
						}
						
						// Equipment entries are parsed like the archive but pass true as the 12th
						// constructor argument.
						if(cm3.Length>=15)
						{
							TEMPI.Add (new EQUIP_INV_C(cm3[0],int.Parse (cm3[1]),int.Parse (cm3[2]),int.Parse (cm3[3]),
							                           int.Parse (cm3[4]),int.Parse (cm3[5]),
							                           int.Parse (cm3[6]),int.Parse (cm3[7]),int.Parse (cm3[8]),int.Parse (cm3[9]),false,true,
							                           int.Parse (cm3[12]),int.Parse (cm3[13]),int.Parse (cm3[14])																			 ));
							           
						}else{
							TEMPI.Add (new EQUIP_INV_C(cm3[0],int.Parse (cm3[1]),int.Parse (cm3[2]),int.Parse (cm3[3]),
							                           int.Parse (cm3[4]),int.Parse (cm3[5]),
							                           int.Parse (cm3[6]),int.Parse (cm3[7]),int.Parse (cm3[8]),int.Parse (cm3[9]),false,true,
							                           int.Parse (cm3[12]),int.Parse (cm3[13]),0																			 ));
							           
						}
						
					}
				}
				
				TEMP2.Add(TEMPI);
				
			}
			
			// The parsed equipment lists replace GSD.E_INV_LIST_LIST_GL whole.
			GSD.E_INV_LIST_LIST_GL=TEMP2;
			
			
			cm=rets[9].Split(';');
			
			List<SLATE_C> SINV=new List<SLATE_C>();
			
			string[] SA=new string[10];
			
			for(int j = 0 ; j < cm.Length ; j++ ){
				
				SA =cm[j].Split(',');
				
				if(SA[0]!=string.Empty)
				{
					// Slates whose first field is empty are skipped, and each new slate gets 1 and
					// 0 as its last two arguments.
					SINV.Add (new SLATE_C(int.Parse(SA[0]),int.Parse(SA[1]),int.Parse(SA[2]),int.Parse(SA[3]),int.Parse(SA[4]),1,0));
				}
			}
			
			GSD.SLATE_INV_GL=SINV;
			
			StartCoroutine(SAVEIE());
		}
	}

	
	/// <summary>
	/// Sets EXP_FLG and calls every save routine so that all restored values are persisted;
	/// inventory saves run for slots 0, 1, 2, 4 and 5. It then refreshes the trade, equipment-mark
	/// and base-status displays.
	/// </summary>
	public IEnumerator SAVEIE()
	{
		PLAYER_C.EXP_FLG=1;
		
		PLAYER_C.FLG_SAVE ();
		PLAYER_C.PL_SML_SAVE ();
		PLAYER_C.PL_SAVE ();
		PLAYER_C.ZISSEKI_SAVE ();
		PLAYER_C.ACC_SAVE ();
		PLAYER_C.STAGEADDSAVE ();
		PLAYER_C.GAMEVERSAVE ();
		PLAYER_C.PL_NAMESAVE ();
		PLAYER_C.PL_DSAVE ();
		PLAYER_C.PET_INVSAVE ();
		PLAYER_C.ROKUTEN_SAVE();
		PLAYER_C.PL_SAVE10000 ();
		PL_DATA.PLAYER_BS_SAVE ();
		PLAYER_SLV_C.SLV_SAVE ();
		PLAYER_C.SLATE_SAVE ();
		
		INVITEM_SAVE.INVSAVE (0);
		INVITEM_SAVE.INVSAVE (1);
		INVITEM_SAVE.INVSAVE (2);
		INVITEM_SAVE.INVSAVE (4);
		INVITEM_SAVE.INVSAVE (5);
		GSD.COGL.GetComponent<SET_TRADE_SCRIPT> ().TRADE_MAT_SHOW_UPDATE ();
		GameObject.Find ("ContinueOBJ").GetComponent<SET_INVENTRY_SCRIPT>().EQ_EMARKSET();
		
		GSD.BASE_STATUS_SET();
		
		if(PLAYER_C.PL_NAME_E!=(CodeStage.AntiCheat.ObscuredTypes.ObscuredString)string.Empty){
			// Rebuilds the plain name from the encrypted one when that is set, overwriting the
			// plain name read from the reply.
			PLAYER_C.PL_NAME=EncryptScript.DecStr((string)PLAYER_C.PL_NAME_E);
		}

		// Waits 0.75 s before reporting completion and repositioning the inventory for the
		// restored PL_INVSIZE.
		yield return new WaitForSeconds (0.75f);
		
		GSD.COGL_SCRIPT.IWindowShow ("完了しました。", true);
		
		GSD.COGL.GetComponent<SET_INVENTRY_SCRIPT>().PositionSet(PLAYER_C.PL_INVSIZE);
	}
}

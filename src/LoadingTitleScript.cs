/*
 * Runs on the loading screen. Start launches a version check against GSD.VGURL. Update waits until
 * GSD.SETUP_FLG is set and 1.5 seconds have passed, then builds the shared audio objects and fills
 * the many audio fields of GSD. The version response is ';'-separated text: its second part is
 * shown as the latest version, and its third part can open a notice window and set a shop display
 * flag. The two paths run independently, since Update sets GSD.VERCHECKOKFLG without waiting for
 * the request. Destroying the object after setup ends both.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.UI;
public class LoadingTitleScript : MonoBehaviour
{
	/// <summary>
	/// Delay before setup, counted down only while SETUP_FLG is true.
	/// </summary>
	float times = 1.5f;

	void Start()
	{
		StartCoroutine(VerGetIE());
	}

	//バージョンチェック用の通信
	public IEnumerator VerGetIE()
	{
		// In the editor the request is skipped entirely, so the version labels and SHOPTOKUSYU are
		// left untouched.
		if(GSD.EDITORFLG == false){
			WWW www2 = new WWW(GSD.VGURL);
			yield return www2;
			string sbuff = www2.text;
			string[] sb = new string[3];

			// A response without "var" is treated as invalid, and nothing is changed.
			if(sbuff.IndexOf("var") > -1){
				sb = sbuff.Split(';');
				GameObject.Find("NowVar").GetComponent<UnityEngine.UI.Text>().text = "現在のバージョン：" + GSD.NOW_VER;
				GameObject.Find("ServVar").GetComponent<UnityEngine.UI.Text>().text = "最新のバージョン：" + sb[1];
				
				//通知情報が設定されているか
				if(sb.Length >= 3){
					//海外ではスキップ
					if(GSD.OS_C_V == 0){
						string sbuf = sb[2];
						// The notice is matched by substring. The window opens only if the third
						// part contains the running GSD.NOW_VER, and that version is then stored
						// in PLAYER_C.KORB and saved.
						if(sbuf.IndexOf(GSD.NOW_VER) > -1){
							//最新のビルド番号のみ、通知、処理実行
							GameObject NO = Instantiate(Resources.Load("KINSHIWND")  as GameObject, new Vector2(Screen.width / 2, Screen.height / 2), Quaternion.identity) as GameObject;
							if (NO != null){
								NO.transform.SetParent(GSD.CANVAS_GL.transform);
								NO.transform.localScale = new Vector2(1.0f, 1.0f);
								NO.transform.localPosition = new Vector3(0.0f, 0.0f , 15.0f);
							}
							PLAYER_C.KORB = GSD.NOW_VER;
							PLAYER_C.PL_KORB_SAVE();
						}
						// Searches the whole response, not just the third part. A match overwrites
						// KORB with "v0.0", after any value stored just above.
						if(sbuff.IndexOf("XX9XX") > -1){
							PLAYER_C.KORB = "v0.0";
							PLAYER_C.PL_KORB_SAVE();
						}
					}
					// Decided on every valid check with at least three parts, so the flag returns
					// to 0 once the marker is gone from the response.
					if(sbuff.IndexOf("GET05") > -1){
						//商品2の見せ方の切り替え
						GSD.SHOPTOKUSYU = 1;
					}else{
						GSD.SHOPTOKUSYU = 0;
					}
				}
			}
		}
	}

	//ゲーム開始前の共通処理
	void Update()
	{
		if(GSD.SETUP_FLG == true){
			times -=Time.deltaTime;
			if(times < 0){
				// FieldAudio is assigned only later in this block, so it serves as the marker that
				// setup already ran and keeps the audio objects from being built twice.
				if(GSD.FieldAudio == null){
					//Clip用のゲームオブジェクトを作る
					GameObject Clip = null;
					// The named audio objects looked up below are found by GameObject.Find only
					// once this instance is in the scene.
					Clip = Instantiate(Resources.Load("ClipOBJ"),new Vector2(0,0), Quaternion.identity) as GameObject;
					if (Clip != null){
						// Instantiate appends "(Clone)" to the name, so each instance is renamed
						// to make later GameObject.Find calls by plain name match it.
						Clip.name = "ClipOBJ";
						Clip.transform.SetParent(GameObject.Find("BGMSET").transform);
						GSD.CanselAudio = GameObject.Find("CanselAudio").GetComponent<AudioSource>();
						GSD.SelectAudio = GameObject.Find("SelectAudio").GetComponent<AudioSource>();
						GSD.NotAudio = GameObject.Find("NotAudio").GetComponent<AudioSource>();
						GSD.LGAudio = GameObject.Find("LGAudio").GetComponent<AudioSource>();
						GSD.UpAudio = GameObject.Find("UpAudio").GetComponent<AudioSource>();
						GSD.AtkAudio = GameObject.Find("AtkAudio").GetComponent<AudioSource>();
						GSD.kirikaeAudio = GameObject.Find("kirikaeAudio").GetComponent<AudioSource>();
						GSD.KeyInAudio = GameObject.Find("KeyInAudio").GetComponent<AudioSource>();
						GSD.SellAudio = GameObject.Find("SellAudio").GetComponent<AudioSource>();
						GSD.EquipBtnAudio = GameObject.Find("EquipBtnAudio").GetComponent<AudioSource>();
						GSD.PopAudio = GameObject.Find("PopAudio").GetComponent<AudioSource>();
						GSD.ItemGetAudio = GameObject.Find("ItemGetAudio").GetComponent<AudioSource>();
						GSD.StrongSuccessAudio = GameObject.Find("StrongSuccessAudio").GetComponent<AudioSource>();
						GSD.MatGetAudio = GameObject.Find("MatGetAudio").GetComponent<AudioSource>();
						GSD.renseiaudio = GameObject.Find("renseiaudio").GetComponent<AudioSource>();
						GSD.MatClip = GameObject.Find("MatClip");
						GSD.MatClipScript_GL = GSD.MatClip.GetComponent<ClipPlayScript>();
						GSD.KnockClip = GameObject.Find("KnockAudio");
						GSD.Knock2Clip = GameObject.Find("Knock2Audio");
						GSD.Knock3Clip = GameObject.Find("Knock3Audio");
						GSD.EqetClip = GameObject.Find("EqgetAudio");
						GSD.ChestOClip = GameObject.Find("ChestAudio");
						GSD.HealAudio = GameObject.Find("HealAudio");
						GSD.hozyoAudio = GameObject.Find("hozyoAudio");
						GSD.MissAudio = GameObject.Find("MissAudio");
						GSD.PassyAudio = GameObject.Find("PassyAudio");
						GSD.DagekiAudio = GameObject.Find("DagekiAudio");
						GSD.GuardAudio = GameObject.Find("GuardAudio");
						GSD.TenseiAudio = GameObject.Find("TenseiAudio");
						GSD.ReturnAudio = GameObject.Find("ReturnAudio");
						GSD.KeysAudio = GameObject.Find("KeysAudio");
						GSD.garasuAudio = GameObject.Find("garasuAudio");
						GSD.DcountAudio = GameObject.Find("DcountAudio");
						GSD.SlashClipScript_GL = GameObject.Find("SlashClip").GetComponent<ClipPlayScript>();
						GSD.CriticalClip_GL = GameObject.Find("CriticalClip").GetComponent<ClipPlayScript>();
						GSD.ITEMUSECLIP_GL = GameObject.Find("ItemUseAudio").GetComponent<ClipPlayScript>();
						GSD.LAC_GL = GameObject.Find("LvupAudioClip");
						GSD.SLAC_GL = GameObject.Find("SLvupAudioClip");
						GSD.GLAC_GL = GameObject.Find("GoldClip");
						GSD.MLAC_GL = GameObject.Find("MatClip");
						GSD.CAudioSource = GameObject.Find("CAudioSource").GetComponent<AudioSource>();
						GSD.WAudioSource = GameObject.Find("WAudioSource").GetComponent<AudioSource>();
						GSD.WAudioSource2 = GameObject.Find("2WAudioSource").GetComponent<AudioSource>();
						GSD.WAudioSource3 = GameObject.Find("3WAudioSource").GetComponent<AudioSource>();
						GSD.WAudioSource4 = GameObject.Find("4WAudioSource").GetComponent<AudioSource>();
						GSD.CDXAudioSource = GameObject.Find("CDXAudioSource").GetComponent<AudioSource>();
					}

					Clip = Instantiate(Resources.Load("FieldAudio"),new Vector2(0,0), Quaternion.identity) as GameObject;
					if (Clip != null){
						Clip.name = "FieldAudio";
						Clip.transform.SetParent(GameObject.Find("BGMSET").transform);
						GSD.FieldAudio = GameObject.Find("FieldAudio").GetComponent<AudioSource>();
					}
					Clip = Instantiate(Resources.Load("OihagiAudio"),new Vector2(0,0), Quaternion.identity) as GameObject;
					if (Clip != null){
						Clip.name = "OihagiAudio";
						Clip.transform.SetParent(GameObject.Find("BGMSET").transform);
						GSD.OihagiAudio = GameObject.Find("OihagiAudio").GetComponent<AudioSource>();
					}
					Clip = Instantiate(Resources.Load("mainA"),new Vector2(0,0), Quaternion.identity) as GameObject;
					if (Clip != null){
						Clip.name = "mainA";
						Clip.transform.SetParent(GameObject.Find("BGMSET").transform);
						GSD.mainaudio = GameObject.Find("mainA").GetComponent<AudioSource>();
					}
					Clip = Instantiate(Resources.Load("11Audio"),new Vector2(0,0), Quaternion.identity) as GameObject;
					if (Clip != null){
						Clip.name = "11Audio";
						Clip.transform.SetParent(GameObject.Find("BGMSET").transform);
						GSD.AR11Audio = GameObject.Find("11Audio").GetComponent<AudioSource>();
					}
					Clip = Instantiate(Resources.Load("12Audio"),new Vector2(0,0), Quaternion.identity) as GameObject;
					if (Clip != null){
						Clip.name = "12Audio";
						Clip.transform.SetParent(GameObject.Find("BGMSET").transform);
						GSD.AR12Audio = GameObject.Find("12Audio").GetComponent<AudioSource>();
					}

					// Volumes are applied from the saved player settings only after all audio
					// sources exist.
					GSD.BGM_SET(PLAYER_C.BGM_V);
					GSD.SE_SET(PLAYER_C.SE_V);
				}
				// Set even when audio setup was skipped or the version request is still pending.
				GSD.VERCHECKOKFLG = true;
				Destroy(this.gameObject);
			}
		}
	}
}

/*
 * Stage page buttons: paging is passed to GSD.COGL_SCRIPT, and REV_FUNC flips GSD.STAGE_REV_FLG
 * between 0 and 1, restyling the window and clearing the selected stage.
 */
using UnityEngine;
using UnityEngine.UI;
using CodeStage.AntiCheat.ObscuredTypes;

public class STAGE_PAGE_MOVE : MonoBehaviour 
{
	// Methods

		public void PMOVE_R()
		{
			GSD.COGL_SCRIPT.PMOVE_R ();
		}

		public void PMOVE_L()
		{
			GSD.COGL_SCRIPT.PMOVE_L ();
		}

		public void REV_FUNC()
		{
			if(GSD.STAGE_REV_FLG==0)
			{
				//裏に変更
				GSD.STAGE_REV_FLG=1;
				GameObject.Find ("STAGEWND/back").GetComponent<Image> ().color = GSD.ColorGet ("#678F9FFF");
				// Zero scale hides SPECIAL on the reverse side; the other branch scales it back to
				// 1.
				GameObject.Find ("STAGEOBJCT/SPECIAL").transform.localScale =new Vector2(0,0);
				GSD.COGL_SCRIPT.InstantText ("ステージを裏に切り替えました。");
			}
			else
			{
				//表に変更
				GSD.STAGE_REV_FLG=0;
				GameObject.Find ("STAGEWND/back").GetComponent<Image> ().color = GSD.ColorGet ("#FFFFFFFF");
				GameObject.Find ("STAGEOBJCT/SPECIAL").transform.localScale =new Vector2(1,1);
				GSD.COGL_SCRIPT.InstantText ("ステージを表に切り替えました。");
			}
			
			// Each flip resets both stage numbers and empties their labels before STAGE_HUTA_SETF
			// runs.
			GSD.STAGE_NO_GL = (ObscuredInt)0;
			GSD.STAGE_SP_NO_GL = (ObscuredInt)0;
			GSD.STAGENAME_TEXT.text = string.Empty;	
			GSD.STAGELV_VALUE_TEXT.text = string.Empty;
			GSD.STAGE_F_VALUE_TEXT.text = string.Empty;
			GSD.STAGE_HUTA_SETF ();
		}






}

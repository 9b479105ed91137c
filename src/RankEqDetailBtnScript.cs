/*
 * Opens the equipment detail window for a ranking entry. It sets the flag, shows the window and
 * player plate, and plays a punch-scale animation. It writes PNAMES into the name label and passes
 * ITEMSTRING to the inventory script to fill the equipment.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.UI;

public class RankEqDetailBtnScript : MonoBehaviour {
	public string ITEMSTRING;
	public string PNAMES;
	public string PNO;

	public void EQSHOW() {
		GSD.EQALL_FLG  = 1;
		GSD.EQUIPALLWND.SetActive(true);
		GSD.EQUIP_PLPRATE.SetActive(true);
		GSD.EQDETAILTEXT_LABEL.localScale= new Vector2( 1.0f, 1.0f );
{
			GSD.SelectAudio.Play ( );
			var args = new System.Collections.Hashtable() {
				{ "x", 0.22f }, 
				{ "y", 0.22f },
				{ "delay", 0.1f }, 
				{ "time", 0.3f }									
			};
			// Punches the window by 0.22 on x and y for 0.3 s, after a 0.1 s delay.
			iTween.PunchScale ( GSD.EQUIPALLWND, args );
		}
		GSD.EQUIPALLWND.transform.FindChild("PLAYERPRATE/PLAYERPRATE2/PLAYERNAMES_RANK").GetComponent<Text>().text = PNAMES;
		GSD.COGL.GetComponent<SET_INVENTRY_SCRIPT>().EQ_ALL_SET_RANK( ITEMSTRING );
	}
}

/*
 * A button handler that records btnno as the selected option and plays a sound. It shows only the
 * matching image of three and copies that option's label into GSD.OPTION_NAME_BUFF. A btnno of -1
 * clears the selection and hides all three images.
 */
using UnityEngine;
using UnityEngine.UI;

public class RENSEI_IMG_BTNSCRIPT : MonoBehaviour {
	public int btnno;

	public void SELECT() {
		GSD.OPTION_NAME_BUFF=string.Empty;
		GSD.RENSEI_SELECT_OPNO =btnno;
		GSD.kirikaeAudio.Play ( );

		if ( btnno != -1 ) {
			for ( int i = 0; i < 3; i++ ) {
				if ( i == btnno ) {
					GSD.RENSEI_SELECT_BTMIMG_ARRAY [ i ].localScale = new Vector2 ( 1.0f, 1.0f );
					// btnno 0 reads the object named RENSEI_OP1.
					GSD.OPTION_NAME_BUFF=GameObject.Find("RENSEI_OP"+ (btnno+1).ToString())
						.GetComponent<Text>().text;
				} else {
					GSD.RENSEI_SELECT_BTMIMG_ARRAY [ i ].localScale = new Vector2 ( 0.0f, 0.0f );
				}
			}
		} else {
			GSD.RENSEI_SELECT_BTMIMG_ARRAY [ 0 ].localScale = new Vector2 ( 0.0f, 0.0f );
			GSD.RENSEI_SELECT_BTMIMG_ARRAY [ 1 ].localScale = new Vector2 ( 0.0f, 0.0f );
			GSD.RENSEI_SELECT_BTMIMG_ARRAY [ 2 ].localScale = new Vector2 ( 0.0f, 0.0f );
		}
	}

}

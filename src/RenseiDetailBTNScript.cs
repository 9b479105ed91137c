/*
 * Hides every tip text, shows only the RenseiTextArray entry among indices 1 to 4 that matches
 * RENSEI_FLG_GL, and leaves index 0 as it is, then opens the big text window.
 */
using UnityEngine;

public class RenseiDetailBTNScript : MonoBehaviour {

	public void DetailShow(){

    for (int i = 0; i < GSD.TipsTextList.Count; i++) {
      GSD.TipsTextList[ i ].localScale = new Vector2( 0,0 );
    }
		for( int  rt = 1 ; rt < 5; rt ++ ){
			if( GSD.RENSEI_FLG_GL == rt ){
				GSD.RenseiTextArray[ rt ].localScale = new Vector2( 1,1 );
			}else
			{
				GSD.RenseiTextArray[ rt ].localScale = new Vector2( 0,0 );
			}
		}

		GSD.COGL.GetComponent<BigWindowTextScript>().WindowShow();

	}
}

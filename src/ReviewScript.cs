/*
 * Handles the review prompt. Opening the window sets PL_RFLG to 1 and hides the review icon.
 * ReviewStoreMove grants two items once, saves, hides the parent and opens GSD.APPURL after 0.25
 * seconds. The two close methods destroy the windows.
 */
using UnityEngine;
using System.Collections;

public class ReviewScript : MonoBehaviour {
	/// <summary>
	/// Keeps ReviewStoreMove from granting the reward again on this instance.
	/// </summary>
	private bool flgs;

  public void REVIEWWNDOPEN(){
    GameObject REVIEWWND = Instantiate ( Resources.Load("REVIEWWND") as GameObject, new Vector2( Screen.width / 2 , Screen.height / 2 ), Quaternion.identity ) as GameObject;
    if ( REVIEWWND != null ){
      REVIEWWND.name = "REVIEWWND";
      REVIEWWND.transform.SetParent(GSD.CANVAS_GL.transform);
      REVIEWWND.transform.localScale = new Vector2(1, 1);

			PLAYER_C.PL_RFLG = 1;
			PLAYER_C.PL_SML_SAVE();
    }
		// The icon is hidden even when the window failed to load.
		GSD.REVIEW_ICON.SetActive( false );
  }

public void ReviewStoreMove(){
	if(!flgs){
		flgs = true;
		GSD.ITEM_INV_ADD("0027",2);
		GSD.ITEM_INV_ADD("7011",50);
		GSD.COGL.GetComponent<SET_INVENTRY_SCRIPT>().SETCONSUMEINV();
		PLAYER_C.PL_SAVE();

		this.gameObject.transform.parent.gameObject.transform.localScale = new Vector2( 0, 0 );

		StartCoroutine("SavesIE");
	}
}

	public IEnumerator SavesIE(){
		yield return new WaitForSeconds( 0.25f );
		Application.OpenURL(GSD.APPURL);
	}
  public void RClose(){
    Destroy( this.gameObject.transform.parent.gameObject );
  }
  public void RClose2(){
    Destroy( GameObject.Find( "REVIEWWND" ) );
    Destroy( this.gameObject.transform.parent.gameObject );
  }

}

/*
 * WND_OPEN picks a window prefab name from the pair RENO_ELEM and RENO_EVENT_NO, instantiates it
 * from Resources under the canvas and punches its scale. It then prepares the window's contents
 * for that pair. A pair that matches no case leaves the name empty before the Resources.Load call.
 */
using UnityEngine;
using UnityEngine.UI;

public class RenoScript : MonoBehaviour {

  public int RENO_ELEM;
  public int RENO_EVENT_NO;

  public void WND_OPEN(){
    string WOPEN = string.Empty;
    switch(RENO_ELEM){
      case 0:
        switch( RENO_EVENT_NO ){
          case 0: WOPEN = "FOREIGNWND"; break;
          case 1: WOPEN = "PETCHANGESWND"; break;
        }
      break;
      case 1:
        switch( RENO_EVENT_NO ){
          case 0: WOPEN = "MATCHANGEWND"; break;
          case 1: WOPEN = "FLUITSWND"; break;
        }
      break;
    }

    GSD.SelectAudio.Play();
    GameObject WND = null;
    WND = Instantiate ( Resources.Load( WOPEN ) as GameObject, new Vector2( 0 , 0 ), Quaternion.identity ) as GameObject;
    if ( WND != null ){
       WND.name = WOPEN;
       WND.transform.SetParent(GSD.CANVAS_GL.transform);
       WND.transform.localPosition = new Vector3( 0, 0, 0 );
       WND.transform.localScale = new Vector2(1, 1);
       iTween.PunchScale( WND, iTween.Hash( "x", 0.12f ,"y",0.12f, "delay",0.0f,"time", 0.2f) );
       int fg = 0;
       if( RENO_ELEM == 1 ){
         if( RENO_EVENT_NO == 0 ){
            GSD.RECV_MAT_ELEM = 0;
            GSD.PUSH_MAT_ELEM = 0;
            // The count shown is 11 - RENO_LIST_GL2[0]; e.g. a stored 3 shows "8個を".
            int cc = 11 - GSD.RENO_LIST_GL2[ 0 ];
            GameObject.Find( "MATCHANGEWND/CountText" ).GetComponent<Text>().text = cc.ToString() + "個を";
            GSD.COGL_SCRIPT.MACHINE_SHOW_SET();
         }
         if( RENO_EVENT_NO == 1 ){
           // Hides the BuyBTNHUTA of the first RENO_LIST_GL2[1] FLITEMA rows, so a value of 2
           // clears the rows numbered 0 and 1.
           fg = GSD.RENO_LIST_GL2[ 1 ];
           for( int i = 0;i < fg; i ++ ){
             GameObject.Find("FLPANEL/ScrollView/Viewport/Content/FLITEMA" + i.ToString() + "/BuyBTNHUTA").transform.localScale = new Vector2(0,0);
           }
         }
       }else if( RENO_EVENT_NO == 0 ){
         // Holding at least one "1032" item hides its buy button and shows the cover in its place.
         if( GSD.OTHERITEM_COUNT_CHECK( "1032" ) >= 1 ){
           GameObject.Find( "FOREIGNITEM1/BuyBTN" ).transform.localScale = new Vector2( 0,0 );
           GameObject.Find( "FOREIGNITEM1/BuyBTNHUTA" ).transform.localScale = new Vector2( 1,1 );
         }
         IKOKULSSHOW();
       }
    }
  }

  public void IKOKULSSHOW(){
    GameObject.Find("FOREIGNWND/ikokuls").GetComponent<Text>().text = PLAYER_C.PL_LEGACY.ToString();
  }
}

/*
 * Spends a material held on PLAYER_C to raise one of three shop levels, chosen by ShopNO. The cost
 * of the next level is read from a per-shop table on GSD, indexed by the current level, and a cost
 * of -1 marks the cap. On success it deducts the cost, increments the level, saves and refreshes
 * the labels. On failure it plays the refusal sound and shows a message. Every call then refreshes
 * the trade material display and punches the button's scale.
 */
using UnityEngine;
using UnityEngine.UI;


public class RankUpScript : MonoBehaviour {

  /// <summary>
  /// 0 spends PL_CLOTH on SHOP_KOUKANLV, 1 spends PL_WOOD on SHOP_KYOUKALV, and 2 spends PL_SOUL on
  /// SHOP_RENSEILV; 3 and any other value change nothing but still run the refresh and animation
  /// below.
  /// </summary>
  public int ShopNO;

  public void RankUpFunc()
  {
    switch( ShopNO )
    {
      case 0:
        // The table entry at the current level is the price of the next level; e.g. level 2 with
        // an entry of 300 needs PL_CLOTH >= 300 and leaves PL_CLOTH - 300 at level 3.
        if( ( PLAYER_C.SHOP_KOUKANLV < GSD.LvMax ) &&
            GSD.SHOP_KOUKANTABLE_GL[ PLAYER_C.SHOP_KOUKANLV ] <= PLAYER_C.PL_CLOTH &&
            GSD.SHOP_KOUKANTABLE_GL[ PLAYER_C.SHOP_KOUKANLV ] != -1 )
        {
          PLAYER_C.PL_CLOTH -= (int)GSD.SHOP_KOUKANTABLE_GL[ PLAYER_C.SHOP_KOUKANLV ];
          PLAYER_C.SHOP_KOUKANLV ++;
          // A small save runs right after the level changes, and the full PL_SAVE runs at the end
          // of the branch.
          PLAYER_C.PL_SML_SAVE();
					GameObject.Find( "KOUKANLV" ).GetComponent<Text>().text = "現在のアイテム交換Lv：" + PLAYER_C.SHOP_KOUKANLV.ToString();
          GSD.COGL_SCRIPT.RUpInstantText();
          // Read after the increment, so the label shows the price of the following upgrade, which
          // is -1 once the table reaches its cap.
          GameObject.Find( "KRANKUPBTN/traderankupvalue" ).GetComponent<Text>().text = GSD.SHOP_KOUKANTABLE_GL[ PLAYER_C.SHOP_KOUKANLV ].ToString();
          GSD.LAC_GL.GetComponent<ClipPlayScript>().acPlay();
          PLAYER_C.PL_SAVE();
        }else
        {
          GSD.NotAudio.Play();
          // The message is chosen from the same entry: -1 means the cap is reached, and any other
          // value means the material is short.
          if( GSD.SHOP_KOUKANTABLE_GL[ PLAYER_C.SHOP_KOUKANLV ] == -1 ){
            GSD.COGL_SCRIPT.InstantText("パワーアップの限界値に達しています。");
          }else{
            GSD.COGL_SCRIPT.InstantText("素材が足りません。");
          }
        }
        break;
      case 1:
        if( ( PLAYER_C.SHOP_KYOUKALV < GSD.LvMax ) &&
            GSD.SHOP_KYOUKATABLE_GL[ PLAYER_C.SHOP_KYOUKALV ] <= PLAYER_C.PL_WOOD &&
            GSD.SHOP_KYOUKATABLE_GL[ PLAYER_C.SHOP_KYOUKALV ] != -1 )
        {
          PLAYER_C.PL_WOOD -= (int)GSD.SHOP_KYOUKATABLE_GL[ PLAYER_C.SHOP_KYOUKALV ];
          PLAYER_C.SHOP_KYOUKALV ++;
          PLAYER_C.PL_SML_SAVE();
					GameObject.Find( "KYOUKALV" ).GetComponent<Text>().text = "現在の強化技術Lv：" + PLAYER_C.SHOP_KYOUKALV.ToString();
          GSD.COGL_SCRIPT.RUpInstantText();
          GameObject.Find( "SRANKUPBTN/kyoukarankupvalue" ).GetComponent<Text>().text = GSD.SHOP_KYOUKATABLE_GL[ PLAYER_C.SHOP_KYOUKALV ].ToString();
          GSD.LAC_GL.GetComponent<ClipPlayScript>().acPlay();
          PLAYER_C.PL_SAVE();
        }else
        {
          GSD.NotAudio.Play();
          if( GSD.SHOP_KYOUKATABLE_GL[ PLAYER_C.SHOP_KYOUKALV ] == -1 ){
            GSD.COGL_SCRIPT.InstantText("パワーアップの限界値に達しています。");
          }else{
            GSD.COGL_SCRIPT.InstantText("素材が足りません。");
          }
        }
        break;
      case 2:
        if( ( PLAYER_C.SHOP_RENSEILV < GSD.LvMax ) &&
            GSD.SHOP_RENSEITABLE_GL[ PLAYER_C.SHOP_RENSEILV ] <= PLAYER_C.PL_SOUL &&
            GSD.SHOP_RENSEITABLE_GL[ PLAYER_C.SHOP_RENSEILV ] != -1 )
        {
          PLAYER_C.PL_SOUL -= (int)GSD.SHOP_RENSEITABLE_GL[ PLAYER_C.SHOP_RENSEILV ];
          PLAYER_C.SHOP_RENSEILV ++;
          PLAYER_C.PL_SML_SAVE();
					GameObject.Find( "RENSEILV" ).GetComponent<Text>().text = "現在の錬成技術Lv：" + PLAYER_C.SHOP_RENSEILV.ToString();
          GSD.COGL_SCRIPT.RUpInstantText();
          GameObject.Find( "renseirankupvalue" ).GetComponent<Text>().text = GSD.SHOP_RENSEITABLE_GL[ PLAYER_C.SHOP_RENSEILV ].ToString();
          // Each threshold hides one REN_TR entry by scaling it to zero: level 2 hides index 2, 3
          // hides 3, 4 hides 4 and 5 hides 6, and index 5 is not touched here. Reaching level 5
          // passes every check, so indices 2, 3, 4 and 6 are all hidden.
          if( PLAYER_C.SHOP_RENSEILV >= 2 ){
            GSD.REN_TR[ 2 ].localScale = new Vector2( 0,0 );
            if( PLAYER_C.SHOP_RENSEILV >= 3 ){
              GSD.REN_TR[ 3 ].localScale = new Vector2( 0,0 );
              if( PLAYER_C.SHOP_RENSEILV >= 4 ){
                GSD.REN_TR[ 4 ].localScale = new Vector2( 0,0 );
              }
              if( PLAYER_C.SHOP_RENSEILV >= 5 ){
                GSD.REN_TR[ 6 ].localScale = new Vector2( 0,0 );
              }
            }
          }
          GSD.LAC_GL.GetComponent<ClipPlayScript>().acPlay();
          PLAYER_C.PL_SAVE();
        }else
        {
          GSD.NotAudio.Play();
          if( GSD.SHOP_RENSEITABLE_GL[ PLAYER_C.SHOP_RENSEILV ] == -1 ){
            GSD.COGL_SCRIPT.InstantText("パワーアップの限界値に達しています。");
          }else{
            GSD.COGL_SCRIPT.InstantText("素材が足りません。");
          }
        }
        break;
      case 3:
        break;
      default:
      break;
    }
    // Runs after the switch whatever the result, so the material counts on screen follow any
    // deduction made above.
    GameObject.Find("ContinueOBJ").GetComponent<SET_TRADE_SCRIPT>().TRADE_MAT_SHOW_UPDATE();
    iTween.PunchScale( this.gameObject,
        iTween.Hash("x",-0.92f,"y",-0.92f,
          "delay",0.0f,"time",0.2f));
  }
}

/*
 * Switches the trade screen to tab BTNNO, activating one of four tab objects and deactivating the
 * others, and fills that tab's prices and labels from player state and lookup tables.
 */
using UnityEngine.UI;
using UnityEngine;

public class TradeMenuChangeScript : MonoBehaviour
{
	public int BTNNO;

	public void Change()
	{
		// The switch sound plays for any BTNNO, even one no case handles.
		GSD.kirikaeAudio.Play();

		switch(BTNNO)
		{
		case 0:
			GSD.TRADE_TAB_GL[0].SetActive(true);
			GSD.TRADE_TAB_GL[1].SetActive(false);
			GSD.TRADE_TAB_GL[2].SetActive(false);
			GSD.TRADE_TAB_GL[3].SetActive(false);
			break;
		case 1:
			GSD.TRADE_TAB_GL[1].SetActive(true);
			GSD.TRADE_TAB_GL[0].SetActive(false);
			GSD.TRADE_TAB_GL[2].SetActive(false);
			GSD.TRADE_TAB_GL[3].SetActive(false);

			float bose=0;

			if(GSD.OTHERITEM_COUNT_CHECK("1028")>0){
				bose=0.1f;
			}

			// Shown interval is MOBPOPUP minus PL_ADDPOP, minus 0.1 more if item 1028 is owned: 5,
			// 0.5 and owned give 4.4.
			GameObject.Find("PopValueT").GetComponent<Text>().text=((float)GSD.MOBPOPUP-(float)PLAYER_C.PL_ADDPOP-bose).ToString("F1")+" 秒";
			GameObject.Find("PopValueK").GetComponent<Text>().text="現在"+PLAYER_C.PL_EQINVSIZE.ToString();

			int co=0;

			// The bag price index starts at a size of 10, so size 12 reads L_KABAN_TABLE[2].
			co=(int)PLAYER_C.PL_EQINVSIZE-10;

			GameObject.Find("LTRITEM6/BuyBTN").GetComponent<LegacyTradeScript>().Svalue=GSD.L_KABAN_TABLE[co];
			GameObject.Find("LTRITEM6/MATERIAL/IMG01/Count").GetComponent<Text>().text=" "+GSD.L_KABAN_TABLE[co].ToString();

			// PL_ADDPOP steps of 0.1 index the table: 0.5 gives index 5.
			co=Mathf.FloorToInt(PLAYER_C.PL_ADDPOP*10);

			GameObject.Find("LTRITEM2/BuyBTN").GetComponent<LegacyTradeScript>().Svalue=GSD.L_YOBI_TABLE[co];
			GameObject.Find("LTRITEM2/MATERIAL/IMG01/Count").GetComponent<Text>().text=" "+GSD.L_YOBI_TABLE[co].ToString();
			break;
		case 2:
			GSD.TRADE_TAB_GL[0].SetActive(false);
			GSD.TRADE_TAB_GL[1].SetActive(false);
			GSD.TRADE_TAB_GL[2].SetActive(true);
			GSD.TRADE_TAB_GL[3].SetActive(false);

			int BadgeNOGold=GSD.OTHERITEM_COUNT_CHECK("1001");
			int BadgeNOExp=GSD.OTHERITEM_COUNT_CHECK("1002");

			// Counts are capped at 60 so the badge tables are read at index 60 at most.
			if(BadgeNOGold>=60)
			{
				BadgeNOGold=60;
			}
			if(BadgeNOExp>=60)
			{
				BadgeNOExp=60;
			}


			GameObject.Find("OTRITEM0/MATERIAL/ItemValueCount").GetComponent<Text>().text=GSD.GOLD_BADGE_TABLE[BadgeNOGold].ToString();
			GameObject.Find("OTRITEM1/MATERIAL/ItemValueCount").GetComponent<Text>().text=GSD.EXP_BADGE_TABLE[BadgeNOExp].ToString();

			// Owning item 1031 relabels the OTRITEM6 buy button.
			if(GSD.OTHERITEM_COUNT_CHECK("1031")>=1)
			{
				GameObject.Find("OTRITEM6/BuyBTN/Text").GetComponent<Text>().text="購入済";
			}

			break;
		case 3:
			GSD.TRADE_TAB_GL[0].SetActive(false);
			GSD.TRADE_TAB_GL[1].SetActive(false);
			GSD.TRADE_TAB_GL[2].SetActive(false);
			GSD.TRADE_TAB_GL[3].SetActive(true);

			break;
		}

	}
}

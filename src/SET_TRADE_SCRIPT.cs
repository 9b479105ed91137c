/*
 * Builds and refreshes the trade, pet and refining windows. STSET must run once first: it briefly
 * activates the four windows so GameObject.Find can reach their children, caches text, button and
 * "huta" transform references into the fields, stacks the item rows and hides the windows again.
 * TradeWindowSet then resets the scroll positions, shows material and coin counts, and shrinks
 * "huta" objects to zero scale according to SHOP_KOUKANLV. The two update methods only rewrite
 * material count texts from PLAYER_C: one set of texts, or three.
 */
using UnityEngine;
using CodeStage.AntiCheat.ObscuredTypes;
using Fungus;
using Boomlagoon.JSON;
using UnityEngine.UI;

public class SET_TRADE_SCRIPT: MonoBehaviour
{
    private Button[] TRADE_BUY_BTN_COLOR;
    private Text[] TRADE_SOZAI1_TEXT;
    private Text[] TRADE_SOZAI2_TEXT;
    private Text[] TRADE_MAT_TEXT_LIST;
    private Text[] PET_MAT_TEXT_LIST;
    /// <summary>
    /// Only indices 5 to 15 are filled by STSET and the rest stay null; TradeWindowSet touches only
    /// the filled ones.
    /// </summary>
    private Transform[] TR_TR;
    /// <summary>
    /// Only indices 1 to 10 are filled by STSET; index 0 and indices above 10 stay null.
    /// </summary>
    private Transform[] LR_TR;

    /// <summary>
    /// Row counts for the three lists: TRITEM0..15, LTRITEM0..12 and OTRITEM0. The layout loops in
    /// STSET move rows 1 to size-1 and leave row 0 where the scene put it.
    /// </summary>
    private int ITEMSIZE = 16;
    private int LITEMSIZE = 13;
    private int OITEMSIZE =  1;
    public void STSET()
    {
        // GameObject.Find skips inactive objects, so these windows are switched on here and
        // switched off again at the end of STSET; every Find in between depends on this.
        GSD.TRADEWND1.SetActive(true);
        GSD.TRADEWND2.SetActive(true);
        GSD.PETWND.SetActive(true);
        GSD.RENSEIWND1.SetActive(true);


        TRADE_SOZAI1_TEXT = new Text[ITEMSIZE];
        TRADE_SOZAI2_TEXT = new Text[ITEMSIZE];
        TRADE_BUY_BTN_COLOR = new Button[ITEMSIZE];
        // {0} is the row index and {1} the two-digit image slot, so row 3 with slot "01" becomes
        // TRADEPANEL/ScrollView/Viewport/Content/TRITEM3/MATERIAL/IMG01/Count.
        string str1 = "TRADEPANEL/ScrollView/Viewport/Content/TRITEM{0}/MATERIAL/IMG{1}/Count";
        string temp1 = string.Empty;
        string str2 = "TRADEPANEL/ScrollView/Viewport/Content/TRITEM{0}/BuyBTN";
        string temp2 = string.Empty;

        // Caches both material count texts and the buy button of every row; if an object is
        // missing, Find returns null and the GetComponent call throws.
        for (int i = 0; i < ITEMSIZE; i++)
        {
            temp1 = string.Format(str1, i.ToString(), "01");
            TRADE_SOZAI1_TEXT[i] = GameObject.Find(temp1).GetComponent<Text>();
            temp1 = string.Format(str1, i.ToString(), "02");
            TRADE_SOZAI2_TEXT[i] = GameObject.Find(temp1).GetComponent<Text>();
            temp2 = string.Format(str2, i.ToString());
            TRADE_BUY_BTN_COLOR[i] = GameObject.Find(temp2).GetComponent<Button>();

        }
        int TP = 1;
        string target_obj = "TRITEM";
        string name = string.Empty;
        float itemysize = 94.0f;
        float R_Y = 0.0f;

        // Rows after TRITEM0 are stacked 94 units apart below it at x = 8. If TRITEM0 sits at y =
        // -47, TRITEM1 goes to -141 and TRITEM15 to -47 - 15 × 94 = -1457.
        R_Y = GameObject.Find("TRITEM0").GetComponent<RectTransform>().anchoredPosition.y;
        for (int i = 0; i < ITEMSIZE - 1; i++) 
        {
            name = target_obj + TP.ToString();
            R_Y -= itemysize;
            GameObject.Find(name).GetComponent<RectTransform>().anchoredPosition = new Vector2(8f,R_Y);
            TP++;
        }

        TP = 1;
        target_obj = "LTRITEM";
        name = string.Empty;
        itemysize = 94.0f;
        R_Y = 0.0f;

        // The same stacking places LTRITEM1..12 below LTRITEM0.
        R_Y = GameObject.Find("LTRITEM0").GetComponent<RectTransform>().anchoredPosition.y;
        for (int i = 0; i < LITEMSIZE - 1; i++)
        {
            name = target_obj + TP.ToString();
            R_Y -= itemysize;
            GameObject.Find(name).GetComponent<RectTransform>().anchoredPosition = new Vector2(8f,R_Y);
            TP++;
        }
        TP = 1;
        target_obj = "OTRITEM";
        name = string.Empty;
        itemysize = 94.0f;
        R_Y = 0.0f;

        // With OITEMSIZE at 1 the loop below runs zero times, so OTRITEM0 keeps its scene
        // position.
        R_Y = GameObject.Find("OTRITEM0").GetComponent<RectTransform>().anchoredPosition.y;
        for (int i = 0; i < OITEMSIZE - 1; i++)
        {
            name = target_obj + TP.ToString();
            R_Y -= itemysize;
            GameObject.Find(name).GetComponent<RectTransform>().anchoredPosition = new Vector2(8f, R_Y);
            TP++;
        }

        // Both groups list the same eight materials in the order the update methods write them:
        // grass, wood, cloth, iron, stone, soul, legacy, ORBK.
        TRADE_MAT_TEXT_LIST = new Text[8];
        TRADE_MAT_TEXT_LIST[0] = GameObject.Find("MaterialGroups/Mat00/Text").GetComponent<Text>();
        TRADE_MAT_TEXT_LIST[1] = GameObject.Find("MaterialGroups/Mat01/Text").GetComponent<Text>();
        TRADE_MAT_TEXT_LIST[2] = GameObject.Find("MaterialGroups/Mat02/Text").GetComponent<Text>();
        TRADE_MAT_TEXT_LIST[3] = GameObject.Find("MaterialGroups/Mat03/Text").GetComponent<Text>();
        TRADE_MAT_TEXT_LIST[4] = GameObject.Find("MaterialGroups/Mat04/Text").GetComponent<Text>();
        TRADE_MAT_TEXT_LIST[5] = GameObject.Find("MaterialGroups/Mat05/Text").GetComponent<Text>();
        TRADE_MAT_TEXT_LIST[6] = GameObject.Find("MaterialGroups/Mat06/Text").GetComponent<Text>();
        TRADE_MAT_TEXT_LIST[7] = GameObject.Find("MaterialGroups/Mat07/Text").GetComponent<Text>();

        PET_MAT_TEXT_LIST = new Text[8];
        PET_MAT_TEXT_LIST[0] = GameObject.Find("PMaterialGroups/Mat00/Text").GetComponent<Text>();
        PET_MAT_TEXT_LIST[1] = GameObject.Find("PMaterialGroups/Mat01/Text").GetComponent<Text>();
        PET_MAT_TEXT_LIST[2] = GameObject.Find("PMaterialGroups/Mat02/Text").GetComponent<Text>();
        PET_MAT_TEXT_LIST[3] = GameObject.Find("PMaterialGroups/Mat03/Text").GetComponent<Text>();
        PET_MAT_TEXT_LIST[4] = GameObject.Find("PMaterialGroups/Mat04/Text").GetComponent<Text>();
        PET_MAT_TEXT_LIST[5] = GameObject.Find("PMaterialGroups/Mat05/Text").GetComponent<Text>();
        PET_MAT_TEXT_LIST[6] = GameObject.Find("PMaterialGroups/Mat06/Text").GetComponent<Text>();
        PET_MAT_TEXT_LIST[7] = GameObject.Find("PMaterialGroups/Mat07/Text").GetComponent<Text>();

        // Each index equals the row number in the object name, so the arrays are sparse: TR_TR
        // uses 5..15 and LR_TR uses 1..10.
        TR_TR = new Transform[20];
        LR_TR = new Transform[20];
        // REN_TR lives in GSD rather than in a field of this class, and only indices 2 to 6 are
        // filled below.
        GSD.REN_TR = new Transform[20];
        TR_TR[ 5] = GameObject.Find("TRITEM5/huta").transform;
        TR_TR[ 6] = GameObject.Find("TRITEM6/huta").transform;
        TR_TR[ 7] = GameObject.Find("TRITEM7/huta").transform;
        TR_TR[ 8] = GameObject.Find("TRITEM8/huta").transform;
        TR_TR[ 9] = GameObject.Find("TRITEM9/huta").transform;
        TR_TR[10] = GameObject.Find("TRITEM10/huta").transform;
        TR_TR[11] = GameObject.Find("TRITEM11/huta").transform;
        TR_TR[12] = GameObject.Find("TRITEM12/huta").transform;
        TR_TR[13] = GameObject.Find("TRITEM13/huta").transform;
        TR_TR[14] = GameObject.Find("TRITEM14/huta").transform;
        TR_TR[15] = GameObject.Find("TRITEM15/huta").transform;
        LR_TR[ 1] = GameObject.Find("LTRITEM1/huta").transform;
        LR_TR[ 2] = GameObject.Find("LTRITEM2/huta").transform;
        LR_TR[ 3] = GameObject.Find("LTRITEM3/huta").transform;
        LR_TR[ 4] = GameObject.Find("LTRITEM4/huta").transform;
        LR_TR[ 5] = GameObject.Find("LTRITEM5/huta").transform;
        LR_TR[ 6] = GameObject.Find("LTRITEM6/huta").transform;
        LR_TR[ 7] = GameObject.Find("LTRITEM7/huta").transform;
        LR_TR[ 8] = GameObject.Find("LTRITEM8/huta").transform;
        LR_TR[ 9] = GameObject.Find("LTRITEM9/huta").transform;
        LR_TR[10] = GameObject.Find("LTRITEM10/huta").transform;
        GSD.REN_TR[ 2] = GameObject.Find("RENSEIOPENBTN2huta").transform;
        GSD.REN_TR[ 3] = GameObject.Find("RENSEIOPENBTN3huta").transform;
        GSD.REN_TR[ 4] = GameObject.Find("RENSEIOPENBTN5huta").transform;
        GSD.REN_TR[ 5] = GameObject.Find("RENSEIOPENBTN4huta").transform;
        GSD.REN_TR[ 6] = GameObject.Find("RENSEIOPENBTN6huta").transform;
        // 錬成技術Lvで開いた蓋は再起動後も開いたまま（RankUpScriptと同じ段階）
        if( PLAYER_C.SHOP_RENSEILV >= 2 ){ GSD.REN_TR[ 2 ].localScale = new Vector2( 0,0 ); }
        // These checks are cumulative, so at SHOP_RENSEILV 4 indices 2, 3 and 4 all shrink to
        // zero.
        if( PLAYER_C.SHOP_RENSEILV >= 3 ){ GSD.REN_TR[ 3 ].localScale = new Vector2( 0,0 ); }
        if( PLAYER_C.SHOP_RENSEILV >= 4 ){ GSD.REN_TR[ 4 ].localScale = new Vector2( 0,0 ); }
        if( PLAYER_C.SHOP_RENSEILV >= 5 ){ GSD.REN_TR[ 6 ].localScale = new Vector2( 0,0 ); }

        // The trade window starts on tab 0, with tabs 1 to 3 hidden.
        GSD.TRADE_TAB_GL[0].SetActive(true);
        GSD.TRADE_TAB_GL[1].SetActive(false);
        GSD.TRADE_TAB_GL[2].SetActive(false);
        GSD.TRADE_TAB_GL[3].SetActive(false);


        GSD.TRADEWND1.SetActive(false);
        GSD.TRADEWND2.SetActive(false);
        GSD.PETWND.SetActive(false);
        GSD.RENSEIWND1.SetActive(false);
    }

    /// <summary>
    /// Needs STSET to have run first, because it reads TRADE_MAT_TEXT_LIST, TR_TR and LR_TR.
    /// </summary>
    public void TradeWindowSet()
    {

        GameObject SCR1 = GameObject.Find("TRADEWND2/TRADEPANEL/ScrollView/Viewport/Content");
        // Each call sets the world y of the three scroll contents to 0 and keeps their x.
        SCR1.GetComponent<RectTransform>().position = new Vector2(SCR1.transform.position.x, 0);
        SCR1 = GameObject.Find("TRADEWND2/TRADEPANEL/ScrollView2/Viewport/Content");
        SCR1.GetComponent<RectTransform>().position = new Vector2(SCR1.transform.position.x, 0);
        SCR1 = GameObject.Find("TRADEWND2/TRADEPANEL/ScrollView3/Viewport/Content");
        SCR1.GetComponent<RectTransform>().position = new Vector2(SCR1.transform.position.x, 0);

        TRADE_MAT_TEXT_LIST[0].text = PLAYER_C.PL_GRASS.ToString();
        TRADE_MAT_TEXT_LIST[1].text = PLAYER_C.PL_WOOD.ToString();
        TRADE_MAT_TEXT_LIST[2].text = PLAYER_C.PL_CLOTH.ToString();
        TRADE_MAT_TEXT_LIST[3].text = PLAYER_C.PL_IRON.ToString();
        TRADE_MAT_TEXT_LIST[4].text = PLAYER_C.PL_STONE.ToString();
        TRADE_MAT_TEXT_LIST[5].text = PLAYER_C.PL_SOUL.ToString();
        TRADE_MAT_TEXT_LIST[6].text = PLAYER_C.PL_LEGACY.ToString();
        TRADE_MAT_TEXT_LIST[7].text = PLAYER_C.PL_ORBK.ToString();

        // The coin text shows PL_DEC.
        GSD.COINT.text      = PLAYER_C.PL_DEC.ToString();


        // OUTSIZE 0 collapses a "huta" object. The checks are not else-if, so they add up: at
        // SHOP_KOUKANLV 4, TR rows 5 to 12 and LR rows 1 and 2 are hidden. Nothing here scales an
        // object back up, so a lower level only leaves the current scales as they are.
        float OUTSIZE = 0.0f;
        if (PLAYER_C.SHOP_KOUKANLV >= 2)
        {
            TR_TR[5].localScale = new Vector2(OUTSIZE, OUTSIZE);
            TR_TR[6].localScale = new Vector2(OUTSIZE, OUTSIZE);
            TR_TR[7].localScale = new Vector2(OUTSIZE, OUTSIZE);
            TR_TR[8].localScale = new Vector2(OUTSIZE, OUTSIZE);
        }
        if (PLAYER_C.SHOP_KOUKANLV >= 3)
        {
            TR_TR[9].localScale = new Vector2(OUTSIZE, OUTSIZE);
            TR_TR[10].localScale = new Vector2(OUTSIZE, OUTSIZE);
            TR_TR[11].localScale = new Vector2(OUTSIZE, OUTSIZE);
        }
        if (PLAYER_C.SHOP_KOUKANLV >= 4)
        {
            TR_TR[12].localScale = new Vector2(OUTSIZE, OUTSIZE);
            LR_TR[1].localScale = new Vector2(OUTSIZE, OUTSIZE);
            LR_TR[2].localScale = new Vector2(OUTSIZE, OUTSIZE);
        }
        if (PLAYER_C.SHOP_KOUKANLV >= 5)
        {
            TR_TR[13].localScale = new Vector2(OUTSIZE, OUTSIZE);
            TR_TR[14].localScale = new Vector2(OUTSIZE, OUTSIZE);
        }
        if (PLAYER_C.SHOP_KOUKANLV >= 6)
        {
            TR_TR[15].localScale = new Vector2(OUTSIZE, OUTSIZE);
            LR_TR[3].localScale = new Vector2(OUTSIZE, OUTSIZE);
        }
        // From level 7 to 13 each level hides one more LR row, with index = level - 3; level 13
        // reaches LR_TR[10].
        if (PLAYER_C.SHOP_KOUKANLV >= 7)
        {
            LR_TR[4].localScale = new Vector2(OUTSIZE, OUTSIZE);
        }
        if (PLAYER_C.SHOP_KOUKANLV >= 8)
        {
            LR_TR[5].localScale = new Vector2(OUTSIZE, OUTSIZE);
        }
        if (PLAYER_C.SHOP_KOUKANLV >= 9)
        {
            LR_TR[6].localScale = new Vector2(OUTSIZE, OUTSIZE);
        }
        if (PLAYER_C.SHOP_KOUKANLV >= 10)
        {
            LR_TR[7].localScale = new Vector2(OUTSIZE, OUTSIZE);
        }
        if (PLAYER_C.SHOP_KOUKANLV >= 11)
        {
            LR_TR[8].localScale = new Vector2(OUTSIZE, OUTSIZE);
        }
        if (PLAYER_C.SHOP_KOUKANLV >= 12)
        {
            LR_TR[9].localScale = new Vector2(OUTSIZE, OUTSIZE);
        }
        if (PLAYER_C.SHOP_KOUKANLV >= 13)
        {
            LR_TR[10].localScale = new Vector2(OUTSIZE, OUTSIZE);
        }

    }

    /// <summary>
    /// Writes the same eight counts to the main GSD texts and to the trade and pet copies; the
    /// copies need the arrays cached by STSET.
    /// </summary>
    public void TRADE_MAT_SHOW_UPDATE()
    {
        GSD.MATERIAL_TEXTGL[0].text = PLAYER_C.PL_GRASS.ToString();
        GSD.MATERIAL_TEXTGL[1].text = PLAYER_C.PL_WOOD.ToString();
        GSD.MATERIAL_TEXTGL[2].text = PLAYER_C.PL_CLOTH.ToString();
        GSD.MATERIAL_TEXTGL[3].text = PLAYER_C.PL_IRON.ToString();
        GSD.MATERIAL_TEXTGL[4].text = PLAYER_C.PL_STONE.ToString();
        GSD.MATERIAL_TEXTGL[5].text = PLAYER_C.PL_SOUL.ToString();
        GSD.MATERIAL_TEXTGL[6].text = PLAYER_C.PL_LEGACY.ToString();
        GSD.MATERIAL_TEXTGL[7].text = PLAYER_C.PL_ORBK.ToString();

        TRADE_MAT_TEXT_LIST[0].text = PLAYER_C.PL_GRASS.ToString();
        TRADE_MAT_TEXT_LIST[1].text = PLAYER_C.PL_WOOD.ToString();
        TRADE_MAT_TEXT_LIST[2].text = PLAYER_C.PL_CLOTH.ToString();
        TRADE_MAT_TEXT_LIST[3].text = PLAYER_C.PL_IRON.ToString();
        TRADE_MAT_TEXT_LIST[4].text = PLAYER_C.PL_STONE.ToString();
        TRADE_MAT_TEXT_LIST[5].text = PLAYER_C.PL_SOUL.ToString();
        TRADE_MAT_TEXT_LIST[6].text = PLAYER_C.PL_LEGACY.ToString();
        TRADE_MAT_TEXT_LIST[7].text = PLAYER_C.PL_ORBK.ToString();

        PET_MAT_TEXT_LIST[0].text = PLAYER_C.PL_GRASS.ToString();
        PET_MAT_TEXT_LIST[1].text = PLAYER_C.PL_WOOD.ToString();
        PET_MAT_TEXT_LIST[2].text = PLAYER_C.PL_CLOTH.ToString();
        PET_MAT_TEXT_LIST[3].text = PLAYER_C.PL_IRON.ToString();
        PET_MAT_TEXT_LIST[4].text = PLAYER_C.PL_STONE.ToString();
        PET_MAT_TEXT_LIST[5].text = PLAYER_C.PL_SOUL.ToString();
        PET_MAT_TEXT_LIST[6].text = PLAYER_C.PL_LEGACY.ToString();
        PET_MAT_TEXT_LIST[7].text = PLAYER_C.PL_ORBK.ToString();
    }

    /// <summary>
    /// Updates only GSD.MATERIAL_TEXTGL, so unlike the method above it does not depend on the
    /// arrays cached by STSET.
    /// </summary>
    public void TRADE_MAT_SHOW_UPDATE_F()
    {
        GSD.MATERIAL_TEXTGL[0].text = PLAYER_C.PL_GRASS.ToString();
        GSD.MATERIAL_TEXTGL[1].text = PLAYER_C.PL_WOOD.ToString();
        GSD.MATERIAL_TEXTGL[2].text = PLAYER_C.PL_CLOTH.ToString();
        GSD.MATERIAL_TEXTGL[3].text = PLAYER_C.PL_IRON.ToString();
        GSD.MATERIAL_TEXTGL[4].text = PLAYER_C.PL_STONE.ToString();
        GSD.MATERIAL_TEXTGL[5].text = PLAYER_C.PL_SOUL.ToString();
        GSD.MATERIAL_TEXTGL[6].text = PLAYER_C.PL_LEGACY.ToString();
        GSD.MATERIAL_TEXTGL[7].text = PLAYER_C.PL_ORBK.ToString();
    }
}

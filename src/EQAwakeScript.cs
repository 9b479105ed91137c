/*
 * Runs the equipment awakening window: opening it, switching the equipment category tab, picking
 * an item to price the upgrade, confirming, and applying it. Instances share no fields; all state
 * passes through GSD statics. TABCHANGE sets the category and clears the selection, and ITEMTAP
 * stores the picked index and writes the item "1046" cost and the gold cost into EQAWAKEHUM and
 * EQAWAKEGOLD. AwakeFuncConfirm and AwakeFUNC then read the selection back, and AwakeFUNC charges
 * whatever costs ITEMTAP last computed. So an item must be tapped after each tab change before
 * confirming has any effect.
 */
using UnityEngine;
using UnityEngine.UI;
using CodeStage.AntiCheat.ObscuredTypes;
using System;

public class EQAwakeScript : MonoBehaviour
{
    /// <summary>
    /// Index into the current category's inventory list; ITEMTAP copies it into GSD.EQAWAKENO_GL.
    /// </summary>
    public int SCROLLNO;
    /// <summary>
    /// Category index that TABCHANGE makes current; it selects the outer list of
    /// GSD.E_INV_LIST_LIST_GL.
    /// </summary>
    public int EQELEM;

    /// <summary>
    /// Builds the window from the "AWAKEWND" resource and shows the first tab; if the load or cast
    /// yields null, nothing else happens.
    /// </summary>
    public void AwakeWNDOpen()
    {
        GameObject ahWindow = Instantiate(Resources.Load("AWAKEWND"), new Vector2(Screen.width / 2, Screen.height / 2), Quaternion.identity) as GameObject;
        if (ahWindow != null)
        {
            ahWindow.name = "AWAKEWND";
            ahWindow.transform.SetParent(GSD.CANVAS_GL.transform);
            ahWindow.transform.localScale = new Vector2(1, 1);
            // After parenting, the local position replaces the screen-centre spawn point, so the
            // window sits at the canvas origin with z 15.
            ahWindow.transform.localPosition = new Vector3(0, 0, 15);
            GameObject.Find("awITEM_VALUE/Value").GetComponent<Text>().text = GSD.OTHERITEM_COUNT_CHECK("1046").ToString();
            // Opening always selects the tab held by the object named "AW_EQ0", which also clears
            // any earlier selection.
            GameObject.Find("AW_EQ0").GetComponent<EQAwakeScript>().TABCHANGE();
        }
    }

    /// <summary>
    /// Switches category: plays the switch sound, clears the selected item and repopulates the list
    /// for EQELEM.
    /// </summary>
    public void TABCHANGE()
    {
        GSD.kirikaeAudio.Play();
        // -1 means "no item selected", the value both AwakeFuncConfirm and AwakeFUNC test before
        // indexing the list.
        GSD.EQAWAKENO_GL = -1;
        GSD.EQAWAKEELEM_GL = 0;
        GSD.EQAWAKEELEM_GL = this.EQELEM;
        GSD.COGL_SCRIPT.AWAKE_CONTENTSET(this.EQELEM, 1);
    }

    /// <summary>
    /// Opens the "AWAKECONFIRM" dialog only when an item is selected and AWAKEOKCHECK returns 0.
    /// Results 1, 2 and 3 show the gold-shortage, item-shortage and maximum-reached messages, and
    /// any other result does nothing.
    /// </summary>
    public void AwakeFuncConfirm()
    {
        if (GSD.EQAWAKENO_GL != -1)
        {
            EQUIP_INV_C EQLIST = GSD.E_INV_LIST_LIST_GL[GSD.EQAWAKEELEM_GL][GSD.EQAWAKENO_GL];
            int awRes = GSD.COGL_SCRIPT.AWAKEOKCHECK((int)EQLIST.AWAKE);
            switch (awRes)
            {
                case 0:
                    GameObject ahWindow = Instantiate(Resources.Load("AWAKECONFIRM"), new Vector2(Screen.width / 2, Screen.height / 2), Quaternion.identity) as GameObject;
                    if (ahWindow != null)
                    {
                        ahWindow.name = "AWAKECONFIRM";
                        ahWindow.transform.SetParent(GSD.CANVAS_GL.transform);
                        ahWindow.transform.localScale = new Vector2(1, 1);
                        ahWindow.transform.localPosition = new Vector3(0, 0, 15);
                    }
                    break;
                case 1:
                    GSD.COGL_SCRIPT.IWindowShow("ゴールドが不足しています。", true);
                    break;
                case 2:
                    GSD.COGL_SCRIPT.IWindowShow("装備覚醒ハンマーが不足しています。", true);
                    break;
                case 3:
                    GSD.COGL_SCRIPT.IWindowShow("これ以上覚醒できません。", true);
                    break;
            }
        }
        else
        {
            GSD.COGL_SCRIPT.IWindowShow("装備を選択してください。", true);
        }
    }


    /// <summary>
    /// Selects this row and recomputes the awakening costs into GSD.EQAWAKEHUM (item count) and
    /// GSD.EQAWAKEGOLD, then fills the inspector panel.
    /// </summary>
    public void ITEMTAP()
    {
        GSD.EQAWAKENO_GL = this.SCROLLNO;

        EQUIP_INV_C EQLIST = GSD.E_INV_LIST_LIST_GL[GSD.EQAWAKEELEM_GL][GSD.EQAWAKENO_GL];
        ITEM_C itemdata = GSD.ITEMDIC[EQLIST.ID];

        // Seeds the count with the rarity, so a rarity outside 1–12 keeps the rarity itself as the
        // count (rarity 13 costs 13, rarity 0 costs 0).
        GSD.EQAWAKEHUM = itemdata.ITEM_RARE;

        switch (itemdata.ITEM_RARE)
        {
            case 1:
                GSD.EQAWAKEHUM = 1;
                break;
            case 2:
                GSD.EQAWAKEHUM = 2;
                break;
            case 3:
                GSD.EQAWAKEHUM = 2;
                break;
            case 4:
                GSD.EQAWAKEHUM = 3;
                break;
            case 5:
                GSD.EQAWAKEHUM = 3;
                break;
            case 6:
                GSD.EQAWAKEHUM = 4;
                break;
            case 7:
                GSD.EQAWAKEHUM = 5;
                break;
            case 8:
                GSD.EQAWAKEHUM = 6;
                break;
            case 9:
                GSD.EQAWAKEHUM = 7;
                break;
            case 10:
                GSD.EQAWAKEHUM = 9;
                break;
            case 11:
                GSD.EQAWAKEHUM = 12;
                break;
            case 12:
                GSD.EQAWAKEHUM = 15;
                break;
        }

        // These six IDs add 5 to the item count.
        if (EQLIST.ID == "0149" || EQLIST.ID == "0100" || EQLIST.ID == "0199" || EQLIST.ID == "0249" || EQLIST.ID == "0299" || EQLIST.ID == "0350")
        {
            GSD.EQAWAKEHUM += 5;
        }

        // These two IDs add 23 to the item count. Both also appear in the gold-doubling list
        // below.
        if (EQLIST.ID == "0320" || EQLIST.ID == "4535")
        {
            GSD.EQAWAKEHUM += 23;
        }

        // Gold tier multiplier: rarity 1–5 gives 1, 6–9 gives 2, 10–11 gives 3, and 12 or more
        // gives 5.
        int ordBuff = 1;
        if (itemdata.ITEM_RARE >= 6)
        {
            ordBuff = 2;
            if (itemdata.ITEM_RARE >= 10)
            {
                ordBuff = 3;
                if (itemdata.ITEM_RARE >= 12)
                {
                    ordBuff = 5;
                }
            }
        }

        // The long literal widens the product beyond int. Example: rarity 7 with sell value 10
        // gives 10*7*1500*2 = 210,000 gold, with an item count of 5.
        GSD.EQAWAKEGOLD = itemdata.ITEM_SELL * itemdata.ITEM_RARE * 1500L * ordBuff;

        if (EQLIST.ID == "0149" || EQLIST.ID == "0100" || EQLIST.ID == "0199" || EQLIST.ID == "0249" || EQLIST.ID == "0299" || EQLIST.ID == "0350" || EQLIST.ID == "0320" || EQLIST.ID == "4535")
        {
            GSD.EQAWAKEGOLD *= 2;
        }

        // Applied after the doubling above, so an ID in both lists would be multiplied by 10.
        // These three IDs are not in that list, though.
        if (EQLIST.ID == "4536" || EQLIST.ID == "0086" || EQLIST.ID == "4528")
        {
            GSD.EQAWAKEHUM = GSD.EQAWAKEHUM * 5;
            GSD.EQAWAKEGOLD = GSD.EQAWAKEGOLD * 5;
        }

        // Later stages cost more. From awake 1, the count doubles and gold is multiplied by 4, so
        // the rarity-7 example becomes 10 items and 840,000 gold. From awake 2 they are multiplied
        // by 5 and 6. At awake 0 or 3 or more, the costs are unchanged.
        switch (EQLIST.AWAKE)
        {
            case 1:
                GSD.EQAWAKEHUM = GSD.EQAWAKEHUM * 2;
                GSD.EQAWAKEGOLD = GSD.EQAWAKEGOLD * 4;
                break;
            case 2:
                GSD.EQAWAKEHUM = GSD.EQAWAKEHUM * 5;
                GSD.EQAWAKEGOLD = GSD.EQAWAKEGOLD * 6;
                break;
        }


        // The name line joins the RECNT prefix, item name, awake mark, plus value and rank mark
        // from GSD helpers.
        GameObject.Find("AW_INSPECTOR/ITEMN").GetComponent<Text>().text = GSD.REN(EQLIST.RECNT) + itemdata.ITEM_NAME + GSD.AWSTRGET(EQLIST.AWAKE) + GSD.PLUSSTRGET(EQLIST.PLUSVALUE) + GSD.RARESTRGET(EQLIST.EQRANK);
        GameObject.Find("AW_INSPECTOR/ICON").GetComponent<Image>().sprite = GSD.ITEMICONDIC[EQLIST.ID].ICON_IMG.sprite;
        // Shows the unique effect at the item's current awake level.
        GameObject.Find("AW_INSPECTOR/OP0").GetComponent<Text>().text = "固有効果：" + GSD.RET_OPSTR(GSD.ITEMDIC[EQLIST.ID].ITEM_UQ_OPNO, GSD.UQV_GET(EQLIST.ID, EQLIST.AWAKE));

        // If the effect text has a minus sign anywhere, every "+" is removed from it.
        if (GameObject.Find("AW_INSPECTOR/OP0").GetComponent<Text>().text.IndexOf("-") > -1)
        {
            GameObject.Find("AW_INSPECTOR/OP0").GetComponent<Text>().text = GameObject.Find("AW_INSPECTOR/OP0").GetComponent<Text>().text.Replace("+", string.Empty);
        }

        // Previews the unique effect at the next level: awake 0 shows VALUE2, 1 shows VALUE3, 2
        // shows VALUE4, and 3 shows the "already awakened" label. Any other level leaves the label
        // as it was.
        switch (EQLIST.AWAKE)
        {
            case 0:
                GameObject.Find("AW_INSPECTOR/OP0AF").GetComponent<Text>().text = "装備覚醒後：" + GSD.RET_OPSTR(GSD.ITEMDIC[EQLIST.ID].ITEM_UQ_OPNO, GSD.ITEMDIC[EQLIST.ID].ITEM_UQ_VALUE2);
                break;
            case 1:
                GameObject.Find("AW_INSPECTOR/OP0AF").GetComponent<Text>().text = "装備覚醒後：" + GSD.RET_OPSTR(GSD.ITEMDIC[EQLIST.ID].ITEM_UQ_OPNO, GSD.ITEMDIC[EQLIST.ID].ITEM_UQ_VALUE3);
                break;
            case 2:
                GameObject.Find("AW_INSPECTOR/OP0AF").GetComponent<Text>().text = "装備覚醒後：" + GSD.RET_OPSTR(GSD.ITEMDIC[EQLIST.ID].ITEM_UQ_OPNO, GSD.ITEMDIC[EQLIST.ID].ITEM_UQ_VALUE4);
                break;
            case 3:
                GameObject.Find("AW_INSPECTOR/OP0AF").GetComponent<Text>().text = "装備覚醒済み";
                break;
        }

        GameObject.Find("AW_INSPECTOR/awitem01/value").GetComponent<Text>().text = GSD.EQAWAKEHUM.ToString();
        GameObject.Find("AW_INSPECTOR/awitem02/value").GetComponent<Text>().text = GSD.EQAWAKEGOLD.ToString("N0");

        // Rank colours match the detail window: 0 dark grey, 1 blue, 2 red, 3 a fixed hex colour.
        // Other ranks keep the previous colour.
        switch (EQLIST.EQRANK)
        {
            case 0:
                GameObject.Find("AW_INSPECTOR/ITEMN").GetComponent<Text>().color = new Color((float)0.2, (float)0.2, (float)0.2);
                break;
            case 1:
                GameObject.Find("AW_INSPECTOR/ITEMN").GetComponent<Text>().color = new Color((float)0.25, (float)0.20, (float)1.0);
                break;
            case 2:
                GameObject.Find("AW_INSPECTOR/ITEMN").GetComponent<Text>().color = new Color((float)0.80, (float)0.30, (float)0.30);
                break;
            case 3:
                GameObject.Find("AW_INSPECTOR/ITEMN").GetComponent<Text>().color = GSD.ColorGet("#006994FF");
                break;
        }

        // Runs after the cost labels are written, so at awake 3 or more the computed costs are
        // replaced with dashes.
        if (EQLIST.AWAKE >= 3)
        {
            GameObject.Find("AW_INSPECTOR/awitem01/value").GetComponent<Text>().text = "-";
            GameObject.Find("AW_INSPECTOR/awitem02/value").GetComponent<Text>().text = "-";
        }
    }

    /// <summary>
    /// Applies the awakening once the dialog is confirmed, using the costs ITEMTAP stored. With
    /// nothing selected, it does nothing.
    /// </summary>
    public void AwakeFUNC()
    {
        if (GSD.EQAWAKENO_GL != -1)
        {
            EQUIP_INV_C EQLIST = GSD.E_INV_LIST_LIST_GL[GSD.EQAWAKEELEM_GL][GSD.EQAWAKENO_GL];
            int awRes = GSD.COGL_SCRIPT.AWAKEOKCHECK((int)EQLIST.AWAKE);
            switch (awRes)
            {
                case 0:
                    // Gold and items are taken and the player is saved before the level rises, so
                    // the charge uses the cost of the stage being left.
                    PLAYER_C.PL_GOLD -= GSD.EQAWAKEGOLD;

                    GSD.ITEM_DELETE(2, "1046", (int)GSD.EQAWAKEHUM);

                    PLAYER_C.PL_SAVE();
                    
                    // The increase comes from PLAYER_C.PLAWADD, not a fixed 1, and is capped at 3
                    // just below. Example: at awake 2 with PLAWADD 2, the level becomes 3.
                    EQLIST.AWAKE += PLAYER_C.PLAWADD;

                    if (EQLIST.AWAKE > 3)
                    {
                        EQLIST.AWAKE = 3;
                    }


                    // Saves the inventory separately from the player save above.
                    INVITEM_SAVE.INVSAVE(1);

                    GSD.TenseiAudio.GetComponent<ClipPlayScript>().acPlay();

                    GameObject ehEffects = Instantiate(GSD.HaneEffectAnim, new Vector3(0,0,20), Quaternion.identity) as GameObject;
                    if (ehEffects != null)
                    {
                        ehEffects.transform.SetParent(GSD.CANVAS_GL.transform);
                        ehEffects.transform.position = new Vector2(Screen.width / 2, Screen.height / 2);
                        ehEffects.transform.localScale = new Vector2(2, 2);
                    }


                    // Refreshes the gold display and rebuilds the list (mode 0 here, 1 in
                    // TABCHANGE) before the row is looked up by name.
                    GSD.COGL_SCRIPT.AWAKE_GOLDSET();
                    GSD.COGL_SCRIPT.AWAKE_CONTENTSET(GSD.EQAWAKEELEM_GL, 0);
                    // Re-taps the same row so the inspector and stored costs reflect the new awake
                    // level. The row must be named "AW_ITEM" plus its index.
                    GameObject.Find("AW_ITEM" + GSD.EQAWAKENO_GL.ToString()).GetComponent<EQAwakeScript>().ITEMTAP();

                    GSD.GET_EQOP_STATUS();

                    // The confirmation dialog is closed only on success. Failure messages leave it
                    // open.
                    Destroy(GameObject.Find("AWAKECONFIRM"));
                    break;

                case 1:
                    GSD.COGL_SCRIPT.IWindowShow("ゴールドが不足しています。", true);
                    break;
                case 2:
                    GSD.COGL_SCRIPT.IWindowShow("装備覚醒ハンマーが不足しています。", true);
                    break;
                case 3:
                    GSD.COGL_SCRIPT.IWindowShow("既に覚醒した装備です。", true);
                    break;
            }
        }
    }

    /// <summary>
    /// Destroys the parent object, so this script is expected on a direct child of the window root.
    /// </summary>
    public void CLOSE()
    {
        Destroy(this.gameObject.transform.parent.gameObject);
    }
}

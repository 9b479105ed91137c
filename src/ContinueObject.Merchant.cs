/*
 * Builds the merchant's stock list once per in-game day and draws it as UI rows. PASSYSET compares
 * the day from TimeManageScript.Hinichi with the day saved in PLAYER_C.PL_D. A rebuild runs when
 * the day has changed or when GSD.PS_FLG is still false. A rebuild rolls three lists (consumables,
 * materials and equipment) by picking random positions in GSD.ITEMDIC. It then creates one row per
 * entry under GSD.PASSYOYA, stacked downward in that order. Each row gets a random price and
 * currency icon, and each row carries two matching PASSY_C records for its buy button and its
 * detail icon.
 */
using UnityEngine;
using UnityEngine.UI;
using System.Collections.Generic;

public partial class ContinueObject : MonoBehaviour
{
    /// <summary>
    /// When Reset is true, only the saved player data is loaded and nothing else changes. Otherwise
    /// the stock is cleared and rolled again on a new day, or built for the first time while
    /// GSD.PS_FLG is false. When the day is the same and the flag is set, the rows already under
    /// GSD.PASSYOYA stay as they are.
    /// </summary>
    public void PASSYSET(bool Reset)
    {
        int hini = GSD.COGL.GetComponent<TimeManageScript>().Hinichi();
        // PL_DLOAD must run before the day comparison below, so that PLAYER_C.PL_D holds the
        // stored day rather than an earlier in-memory value.
        PLAYER_C.PL_DLOAD();
        bool RETU = false;
        if (Reset == true)
        {
        }
        else
        {
            // A different day means the old stock has expired. The old rows are cleared and the
            // new day is saved before the new stock is rolled.
            if (hini != PLAYER_C.PL_D)
            {
                // Unity's Destroy only takes effect at the end of the frame, so the old rows still
                // exist under PASSYOYA while this call adds the new ones.
                foreach (Transform n in GSD.PASSYOYA.transform)
                {
                    Destroy(n.gameObject);
                }

                // The day is saved immediately, so a reload on the same day takes the no-rebuild
                // path instead of rolling the stock again.
                PLAYER_C.PL_D = hini;
                PLAYER_C.PL_DSAVE();
                // RETU forces the rebuild below even when GSD.PS_FLG is already true from an
                // earlier day.
                RETU = true;
            }

            // PS_FLG is set before the build, so later calls on the same day skip this block until
            // the day changes again.
            if (GSD.PS_FLG == false || RETU == true)
            {
                GSD.PS_FLG = true;

                // The three lists are filled independently: consumables go to PASSYELIST,
                // equipment to PASSYEQLSIT, and materials to PASSYEQITSIT.
                List<CONSUME_INV_C> PASSYELIST = new List<CONSUME_INV_C>();
                List<EQUIP_INV_C> PASSYEQLSIT = new List<EQUIP_INV_C>();
                List<ITEM_INV_C> PASSYEQITSIT = new List<ITEM_INV_C>();

                ITEM_C ICC;
                // Random.Range with ints excludes its upper bound, so the first two counts are
                // each 1 to 5. The third count takes the rest of 12, so it is 2 to 10. For
                // example, rolls of 3 and 4 leave 5 for the third.
                int RYOUSYOUHIKETT = Random.Range(1, 6);
                int RYOUKISONOTAKETT = Random.Range(1, 6);
                int RYOUSONOTAKETT = 12 - (RYOUSYOUHIKETT + RYOUKISONOTAKETT);

                // A positive count of item "1039" is clamped to 1, so owning any number of them
                // adds exactly one pick to each band.
                int OTTEN = GSD.OTHERITEM_COUNT_CHECK("1039");
                if (OTTEN >= 1)
                {
                    OTTEN = 1;
                }

                // With the bonus, the example 3, 4 and 5 becomes 4, 5 and 6, which is 15 picks
                // instead of 12.
                RYOUSYOUHIKETT += OTTEN;
                RYOUKISONOTAKETT += OTTEN;
                RYOUSONOTAKETT += OTTEN;

                int KETT = 0;
                int COUNTER = 0;
                int NYUSYU = 0;

                // Each consumable pick draws a position in [0, PAS_SYOUHI) and walks
                // ITEMDIC.Values until the running counter reaches it. Selection therefore depends
                // on the dictionary's enumeration order.
                for (int i = 0; i < RYOUSYOUHIKETT; i++)
                {
                    KETT = Random.Range(0, GSD.PAS_SYOUHI);

                    foreach (ITEM_C X in GSD.ITEMDIC.Values)
                    {
                        if (KETT == COUNTER)
                        {
                            // Items whose ITEM_SELL equals either of these two values are never
                            // stocked as themselves. They are replaced by "0001" with a quantity
                            // from 1 to 5999.
                            if (X.ITEM_SELL != 98765 && X.ITEM_SELL != 65535)
                            {
                                int RYOUTEN = 1;
                                // Quantities default to 1. These six ids get 1 to 1499, the next
                                // group gets 1 to 10, and "7021" is narrowed again to 1 to 3.
                                if (X.ITEM_ID == "0001" || X.ITEM_ID == "0002" || X.ITEM_ID == "0003" || X.ITEM_ID == "0006" || X.ITEM_ID == "0007" || X.ITEM_ID == "0008")
                                {
                                    RYOUTEN = Random.Range(1, 1500);
                                }

                                if (X.ITEM_ID == "7006" || X.ITEM_ID == "7007" || X.ITEM_ID == "7008" || X.ITEM_ID == "7009" || X.ITEM_ID == "7010" || X.ITEM_ID == "7011" || X.ITEM_ID == "7012" || X.ITEM_ID == "7013" || X.ITEM_ID == "7021")
                                {
                                    RYOUTEN = Random.Range(1, 11);

                                    if (X.ITEM_ID == "7021")
                                    {
                                        RYOUTEN = Random.Range(1, 4);
                                    }
                                }

                                // These three ids keep their own entry only when the 1-in-6 roll
                                // hits. Otherwise, 1 in 5 of the remaining cases becomes "7019"
                                // x1, and the rest become "7011" x1 to 3. For "7016" that works
                                // out to 1/6 itself, 1/6 "7019", and 4/6 "7011".
                                if (X.ITEM_ID == "7016" || X.ITEM_ID == "7017" || X.ITEM_ID == "7019")
                                {
                                    if (Random.Range(0, 6) == 2)
                                    {
                                        // Even on a hit, "7017" is itself only half the time; the
                                        // other half is swapped for "7013" x4.
                                        if (X.ITEM_ID == "7017")
                                        {
                                            if (Random.Range(0, 2) == 1)
                                            {
                                                PASSYELIST.Add(new CONSUME_INV_C(X.ITEM_ID, 1));
                                            }
                                            else
                                            {
                                                PASSYELIST.Add(new CONSUME_INV_C("7013", 4));
                                            }
                                        }
                                        else
                                        {
                                            PASSYELIST.Add(new CONSUME_INV_C(X.ITEM_ID, 1));
                                        }
                                    }
                                    else
                                    {
                                        if (Random.Range(0, 5) == 2)
                                        {
                                            PASSYELIST.Add(new CONSUME_INV_C("7019", 1));
                                        }
                                        else
                                        {
                                            PASSYELIST.Add(new CONSUME_INV_C("7011", Random.Range(1, 4)));
                                        }
                                    }
                                }
                                else
                                {
                                    // This branch also covers ids not listed above, which get the
                                    // default quantity of 1.
                                    PASSYELIST.Add(new CONSUME_INV_C(X.ITEM_ID, RYOUTEN));
                                }
                            }
                            else
                            {
                                PASSYELIST.Add(new CONSUME_INV_C("0001", Random.Range(1, 6000)));
                            }

                            // Resetting the counter before breaking lets the next pick walk from
                            // the start. This loop relies on that reset, because, unlike the later
                            // loops, it has no reset at the top of each pick.
                            COUNTER = 0;
                            break;
                        }
                        COUNTER++;
                    }
                }

                KETT = 0;
                COUNTER = 0;
                NYUSYU = 0;

                for (int i = 0; i < RYOUKISONOTAKETT; i++)
                {
                    // Material picks use the band [PAS_SYOUHI, PAS_SONOTA) of the same enumeration
                    // order. The counter is zeroed per pick so every walk starts at position 0.
                    KETT = Random.Range(GSD.PAS_SYOUHI, GSD.PAS_SONOTA);
                    COUNTER = 0;

                    foreach (ITEM_C X in GSD.ITEMDIC.Values)
                    {
                        if (KETT == COUNTER)
                        {
                            if (X.ITEM_SELL != 98765 && X.ITEM_SELL != 65535)
                            {
                                // For "1037" and "1007" the outcomes split as follows. A quarter
                                // gives itself x1 to 2. A quarter gives itself x1, because
                                // Random.Range(1, 2) can only return 1. The remaining half gives
                                // "1013" x1 to 2.
                                if (X.ITEM_ID == "1037" || X.ITEM_ID == "1007")
                                {
                                    if (Random.Range(0, 2) == 1)
                                    {
                                        if (Random.Range(0, 2) == 1)
                                        {
                                            PASSYEQITSIT.Add(new ITEM_INV_C(X.ITEM_ID, Random.Range(1, 3)));
                                        }
                                        else
                                        {
                                            PASSYEQITSIT.Add(new ITEM_INV_C(X.ITEM_ID, Random.Range(1, 2)));
                                        }
                                    }
                                    else
                                    {
                                        PASSYEQITSIT.Add(new ITEM_INV_C("1013", Random.Range(1, 3)));
                                    }
                                }
                                else
                                {
                                    // Other materials come in quantities of 1 or 2.
                                    PASSYEQITSIT.Add(new ITEM_INV_C(X.ITEM_ID, Random.Range(1, 3)));
                                }
                            }
                            else
                            {
                                // Materials with either excluded ITEM_SELL value become "1004"
                                // with a quantity from 1 to 29.
                                PASSYEQITSIT.Add(new ITEM_INV_C("1004", Random.Range(1, 30)));
                            }
                            COUNTER = 0;
                            break;
                        }
                        COUNTER++;
                    }
                }

                KETT = 0;
                COUNTER = 0;
                NYUSYU = 0;

                for (int i = 0; i < RYOUSONOTAKETT; i++)
                {
                    // Equipment picks use the last band, from PAS_SONOTA up to the dictionary's
                    // end.
                    KETT = Random.Range(GSD.PAS_SONOTA, GSD.ITEMDIC.Count);
                    COUNTER = 0;

                    foreach (ITEM_C X in GSD.ITEMDIC.Values)
                    {
                        if (KETT == COUNTER)
                        {
                            // All rolls happen before the filter below, so each pick consumes them
                            // even when the item is replaced by "0050". They give three option
                            // numbers, ELEMKETT in -350..255, and a rank in 0..3.
                            int DDKETT = GSD.COGL_SCRIPT.OPNO_RANDGET();
                            int DD2KETT = GSD.COGL_SCRIPT.OPNO_RANDGET();
                            int DD3KETT = GSD.COGL_SCRIPT.OPNO_RANDGET();
                            int ELEMKETT = Random.Range(-350, 256);
                            // Each option's strength is below three times its STRONG_LIMIT. With a
                            // limit of 10, for example, the strength is 0 to 29.
                            int DDKETTS = Random.Range(0, GSD.OP_LIMIT_LIST_GL[DDKETT].STRONG_LIMIT * 3);
                            int DD2KETTS = Random.Range(0, GSD.OP_LIMIT_LIST_GL[DD2KETT].STRONG_LIMIT * 3);
                            int DD3KETTS = Random.Range(0, GSD.OP_LIMIT_LIST_GL[DD3KETT].STRONG_LIMIT * 3);
                            int EQRANKKETT = Random.Range(0, 4);

                            // Equipment is replaced by "0050" when its ITEM_SELL equals either
                            // excluded value or its id is "0320". The replacement keeps the picked
                            // item's ITEM_EQ_ELEM and all the rolled values.
                            if (X.ITEM_SELL != 98765 && X.ITEM_ID != "0320" && X.ITEM_SELL != 65535)
                            {
                                // Ids "4535", "5021" and "4022" survive a 1-in-3 roll; the other
                                // two thirds become "0050".
                                if (X.ITEM_ID != "4535" && X.ITEM_ID != "5021" && X.ITEM_ID != "4022")
                                {
                                    // The rolled values go to the EQUIP_INV_C constructor. The row
                                    // code below reads them back through PLUSVALUE, OP1..OP3,
                                    // OP1VALUE..OP3VALUE and EQRANK.
                                    PASSYEQLSIT.Add(new EQUIP_INV_C(X.ITEM_ID, X.ITEM_EQ_ELEM, ELEMKETT, DDKETT, DDKETTS, DD2KETT, DD2KETTS, DD3KETT, DD3KETTS, EQRANKKETT, false, false, 0, 0, 0));
                                }
                                else
                                {
                                    if (Random.Range(0, 3) == 1)
                                    {
                                        PASSYEQLSIT.Add(new EQUIP_INV_C(X.ITEM_ID, X.ITEM_EQ_ELEM, ELEMKETT, DDKETT, DDKETTS, DD2KETT, DD2KETTS, DD3KETT, DD3KETTS, EQRANKKETT, false, false, 0, 0, 0));
                                    }
                                    else
                                    {
                                        PASSYEQLSIT.Add(new EQUIP_INV_C("0050", X.ITEM_EQ_ELEM, ELEMKETT, DDKETT, DDKETTS, DD2KETT, DD2KETTS, DD3KETT, DD3KETTS, EQRANKKETT, false, false, 0, 0, 0));
                                    }
                                }
                            }
                            else
                            {
                                PASSYEQLSIT.Add(new EQUIP_INV_C("0050", X.ITEM_EQ_ELEM, ELEMKETT, DDKETT, DDKETTS, DD2KETT, DD2KETTS, DD3KETT, DD3KETTS, EQRANKKETT, false, false, 0, 0, 0));
                            }
                            COUNTER = 0;
                            break;
                        }
                        COUNTER++;
                    }
                }

                KETT = 0;
                COUNTER = 0;
                NYUSYU = 0;

                // NC counts every row created so far and is shared by all three drawing loops.
                // Rows therefore stack in one column: consumables first, then materials, then
                // equipment.
                GameObject g = null;
                int NC = 0;
                float XX = GSD.PASSY_X;
                float YY = GSD.PASSY_Y;
                float ADDY = GSD.PASSY_ADD_POS;


                for (int i = 0; i < PASSYELIST.Count; i++)
                {
                    // Reparenting keeps the world scale, so localScale is reset to 1 after
                    // SetParent. The row is then positioned by its anchor, not by its spawn point.
                    g = (GameObject)Instantiate(GSD.PASSYITEM_GL, new Vector2(0, 0), Quaternion.identity);
                    if (g != null)
                    {
                        g.transform.SetParent(GSD.PASSYOYA);
                        g.transform.localScale = new Vector2(1.0F, 1.0F);
                        // The name and the offset use NC before it is incremented. The first row
                        // is "PASSYITEM0" at YY, and with ADDY 100 the fourth row sits 300 below
                        // YY.
                        g.name = "PASSYITEM" + NC.ToString();
                        g.GetComponent<RectTransform>().anchoredPosition = new Vector2(XX, YY - (ADDY * NC));
                        // Stackable rows show the item name followed by the count and a counter
                        // character.
                        g.transform.FindChild("ItemName").GetComponent<Text>().text = GSD.ITEMDIC[PASSYELIST[i].ID].ITEM_NAME + PASSYELIST[i].COUNTv.ToString() + "個";
                        // Consumables and materials have no options, so all three option lines
                        // show a dash and the rank icon is the empty sprite.
                        g.transform.FindChild("ItemOP1").GetComponent<Text>().text = "-";
                        g.transform.FindChild("ItemOP2").GetComponent<Text>().text = "-";
                        g.transform.FindChild("ItemOP3").GetComponent<Text>().text = "-";
                        g.transform.FindChild("ItemIcon").GetComponent<Image>().sprite = GSD.ITEMICONDIC[PASSYELIST[i].ID].ICON_IMG.sprite;
                        g.transform.FindChild("RLIcon").GetComponent<Image>().sprite = GSD.NULLSP;
                        // GG is an index from 0 to 6 into MAT_IMGLIST. It selects the price icon
                        // shown and is stored as ITEMMAT_ELEM.
                        int GG = Random.Range(0, 7);
                        // The base price scales with rarity: a rarity-2 item costs 1200 to 6999
                        // before any multiplier.
                        int MM = Random.Range(GSD.ITEMDIC[PASSYELIST[i].ID].ITEM_RARE * 600, GSD.ITEMDIC[PASSYELIST[i].ID].ITEM_RARE * 3500);
                        // This id group costs 15 times the base price.
                        if (PASSYELIST[i].ID == "0026" || PASSYELIST[i].ID == "0027" || PASSYELIST[i].ID == "0028" || PASSYELIST[i].ID == "0014" || PASSYELIST[i].ID == "0015" || PASSYELIST[i].ID == "7018")
                        {
                            MM *= 15;
                        }
                        // This group costs 68 times the base. A rolled GG of 6 is rerolled once,
                        // which lowers its chance from 1/7 to 1/49.
                        if (PASSYELIST[i].ID == "0037" || PASSYELIST[i].ID == "0038" || PASSYELIST[i].ID == "0039" || PASSYELIST[i].ID == "0040" || PASSYELIST[i].ID == "0041" || PASSYELIST[i].ID == "0042" || PASSYELIST[i].ID == "7019")
                        {
                            MM *= 68;
                            if (GG == 6)
                            {
                                GG = Random.Range(0, 7);
                            }
                        }
                        // This group costs 320 times the base. A rarity-2 "7016" rolled at 5000,
                        // for example, is priced at 1,600,000.
                        if (PASSYELIST[i].ID == "7016" || PASSYELIST[i].ID == "7017" || PASSYELIST[i].ID == "7020")
                        {
                            MM *= 320;
                        }

                        g.transform.FindChild("ItemBuy/MImg").GetComponent<Image>().sprite = GSD.MAT_IMGLIST[GG].sprite;
                        g.transform.FindChild("ItemBuy/ItemValue").GetComponent<Text>().text = MM.ToString();
                        // Only the first ITEM_RARE star children are scaled to full size; the
                        // others keep the scale they have in the template.
                        for (int k = 0; k < GSD.ITEMDIC[PASSYELIST[i].ID].ITEM_RARE; k++)
                        {
                            g.transform.FindChild("GoldStarOBJ/SFLGMENT" + k.ToString()).transform.localScale = new Vector2(1F, 1F);
                        }
                        NC += 1;
                        // The buy button and the detail icon each get their own new PASSY_C with
                        // identical fields, so any field change must be made in both blocks.
                        // Consumables use ITEMELEM 0, with plus value, rank and options all set to
                        // 0.
                        g.transform.FindChild("ItemBuy").GetComponent<PassyItemScript>().psc = new PASSY_C();
                        g.transform.FindChild("ItemBuy").GetComponent<PassyItemScript>().psc.ITEMID = PASSYELIST[i].ID;
                        g.transform.FindChild("ItemBuy").GetComponent<PassyItemScript>().psc.ITEMPLUS = 0;
                        g.transform.FindChild("ItemBuy").GetComponent<PassyItemScript>().psc.ITEMELEM = 0;
                        g.transform.FindChild("ItemBuy").GetComponent<PassyItemScript>().psc.ITEMSELLVALUE = MM;
                        g.transform.FindChild("ItemBuy").GetComponent<PassyItemScript>().psc.ITEMMAT_ELEM = GG;
                        g.transform.FindChild("ItemBuy").GetComponent<PassyItemScript>().psc.ITEM_COUNT = PASSYELIST[i].COUNTv;
                        g.transform.FindChild("ItemBuy").GetComponent<PassyItemScript>().psc.ITEM_RANK = 0;
                        g.transform.FindChild("ItemBuy").GetComponent<PassyItemScript>().psc.ITEM_OP1 = 0;
                        g.transform.FindChild("ItemBuy").GetComponent<PassyItemScript>().psc.ITEM_OP1v = 0;
                        g.transform.FindChild("ItemBuy").GetComponent<PassyItemScript>().psc.ITEM_OP2 = 0;
                        g.transform.FindChild("ItemBuy").GetComponent<PassyItemScript>().psc.ITEM_OP2v = 0;
                        g.transform.FindChild("ItemBuy").GetComponent<PassyItemScript>().psc.ITEM_OP3 = 0;
                        g.transform.FindChild("ItemBuy").GetComponent<PassyItemScript>().psc.ITEM_OP3v = 0;

                        g.transform.FindChild("ItemIcon").GetComponent<PASSYEQDetailBtnScript>().psc = new PASSY_C();
                        g.transform.FindChild("ItemIcon").GetComponent<PASSYEQDetailBtnScript>().psc.ITEMID = PASSYELIST[i].ID;
                        g.transform.FindChild("ItemIcon").GetComponent<PASSYEQDetailBtnScript>().psc.ITEMPLUS = 0;
                        g.transform.FindChild("ItemIcon").GetComponent<PASSYEQDetailBtnScript>().psc.ITEMELEM = 0;
                        g.transform.FindChild("ItemIcon").GetComponent<PASSYEQDetailBtnScript>().psc.ITEMSELLVALUE = MM;
                        g.transform.FindChild("ItemIcon").GetComponent<PASSYEQDetailBtnScript>().psc.ITEMMAT_ELEM = GG;
                        g.transform.FindChild("ItemIcon").GetComponent<PASSYEQDetailBtnScript>().psc.ITEM_COUNT = PASSYELIST[i].COUNTv;
                        g.transform.FindChild("ItemIcon").GetComponent<PASSYEQDetailBtnScript>().psc.ITEM_RANK = 0;
                        g.transform.FindChild("ItemIcon").GetComponent<PASSYEQDetailBtnScript>().psc.ITEM_OP1 = 0;
                        g.transform.FindChild("ItemIcon").GetComponent<PASSYEQDetailBtnScript>().psc.ITEM_OP1v = 0;
                        g.transform.FindChild("ItemIcon").GetComponent<PASSYEQDetailBtnScript>().psc.ITEM_OP2 = 0;
                        g.transform.FindChild("ItemIcon").GetComponent<PASSYEQDetailBtnScript>().psc.ITEM_OP2v = 0;
                        g.transform.FindChild("ItemIcon").GetComponent<PASSYEQDetailBtnScript>().psc.ITEM_OP3 = 0;
                        g.transform.FindChild("ItemIcon").GetComponent<PASSYEQDetailBtnScript>().psc.ITEM_OP3v = 0;
                    }
                }
                // Materials are laid out like consumables, continuing from the current NC.
                for (int i = 0; i < PASSYEQITSIT.Count; i++)
                {
                    g = (GameObject)Instantiate(GSD.PASSYITEM_GL, new Vector2(0, 0), Quaternion.identity);
                    if (g != null)
                    {
                        g.transform.SetParent(GSD.PASSYOYA);
                        g.transform.localScale = new Vector2(1.0F, 1.0F);
                        g.name = "PASSYITEM" + NC.ToString();
                        g.GetComponent<RectTransform>().anchoredPosition = new Vector2(XX, YY - (ADDY * NC));
                        g.transform.FindChild("ItemName").GetComponent<Text>().text = GSD.ITEMDIC[PASSYEQITSIT[i].IDs].ITEM_NAME + PASSYEQITSIT[i].COUNTv.ToString() + "個";
                        g.transform.FindChild("ItemOP1").GetComponent<Text>().text = "-";
                        g.transform.FindChild("ItemOP2").GetComponent<Text>().text = "-";
                        g.transform.FindChild("ItemOP3").GetComponent<Text>().text = "-";
                        g.transform.FindChild("ItemIcon").GetComponent<Image>().sprite = GSD.ITEMICONDIC[PASSYEQITSIT[i].IDs].ICON_IMG.sprite;
                        g.transform.FindChild("RLIcon").GetComponent<Image>().sprite = GSD.NULLSP;
                        int GG = Random.Range(0, 7);
                        // Material base prices run from rarity × 2200 up to just below rarity ×
                        // 6700.
                        int MM = Random.Range(GSD.ITEMDIC[PASSYEQITSIT[i].IDs].ITEM_RARE * 2200, GSD.ITEMDIC[PASSYEQITSIT[i].IDs].ITEM_RARE * 6700);
                        // "1037" is multiplied by 50 and "1007" by 150. For example, a rarity-3
                        // "1007" rolled at 10000 costs 1,500,000.
                        if (PASSYEQITSIT[i].IDs == "1007" || PASSYEQITSIT[i].IDs == "1037")
                        {
                            MM *= 50;
                            if (PASSYEQITSIT[i].IDs == "1007")
                            {
                                MM *= 3;
                            }
                        }
                        g.transform.FindChild("ItemBuy/MImg").GetComponent<Image>().sprite = GSD.MAT_IMGLIST[GG].sprite;
                        g.transform.FindChild("ItemBuy/ItemValue").GetComponent<Text>().text = MM.ToString();
                        for (int k = 0; k < GSD.ITEMDIC[PASSYEQITSIT[i].IDs].ITEM_RARE; k++)
                        {
                            g.transform.FindChild("GoldStarOBJ/SFLGMENT" + k.ToString()).transform.localScale = new Vector2(1F, 1F);
                        }
                        NC += 1;
                        g.transform.FindChild("ItemBuy").GetComponent<PassyItemScript>().psc = new PASSY_C();
                        g.transform.FindChild("ItemBuy").GetComponent<PassyItemScript>().psc.ITEMID = PASSYEQITSIT[i].IDs;
                        g.transform.FindChild("ItemBuy").GetComponent<PassyItemScript>().psc.ITEMPLUS = 0;
                        g.transform.FindChild("ItemBuy").GetComponent<PassyItemScript>().psc.ITEMELEM = 2;
                        g.transform.FindChild("ItemBuy").GetComponent<PassyItemScript>().psc.ITEMSELLVALUE = MM;
                        g.transform.FindChild("ItemBuy").GetComponent<PassyItemScript>().psc.ITEMMAT_ELEM = GG;
                        g.transform.FindChild("ItemBuy").GetComponent<PassyItemScript>().psc.ITEM_COUNT = PASSYEQITSIT[i].COUNTv;
                        g.transform.FindChild("ItemBuy").GetComponent<PassyItemScript>().psc.ITEM_RANK = 0;
                        g.transform.FindChild("ItemBuy").GetComponent<PassyItemScript>().psc.ITEM_OP1 = 0;
                        g.transform.FindChild("ItemBuy").GetComponent<PassyItemScript>().psc.ITEM_OP1v = 0;
                        g.transform.FindChild("ItemBuy").GetComponent<PassyItemScript>().psc.ITEM_OP2 = 0;
                        g.transform.FindChild("ItemBuy").GetComponent<PassyItemScript>().psc.ITEM_OP2v = 0;
                        g.transform.FindChild("ItemBuy").GetComponent<PassyItemScript>().psc.ITEM_OP3 = 0;
                        g.transform.FindChild("ItemBuy").GetComponent<PassyItemScript>().psc.ITEM_OP3v = 0;

                        g.transform.FindChild("ItemIcon").GetComponent<PASSYEQDetailBtnScript>().psc = new PASSY_C();
                        g.transform.FindChild("ItemIcon").GetComponent<PASSYEQDetailBtnScript>().psc.ITEMID = PASSYEQITSIT[i].IDs;
                        g.transform.FindChild("ItemIcon").GetComponent<PASSYEQDetailBtnScript>().psc.ITEMPLUS = 0;
                        // Both material records have ITEMELEM 2. Equipment uses 1 on both.
                        g.transform.FindChild("ItemIcon").GetComponent<PASSYEQDetailBtnScript>().psc.ITEMELEM = 2;
                        g.transform.FindChild("ItemIcon").GetComponent<PASSYEQDetailBtnScript>().psc.ITEMSELLVALUE = MM;
                        g.transform.FindChild("ItemIcon").GetComponent<PASSYEQDetailBtnScript>().psc.ITEMMAT_ELEM = GG;
                        g.transform.FindChild("ItemIcon").GetComponent<PASSYEQDetailBtnScript>().psc.ITEM_COUNT = PASSYEQITSIT[i].COUNTv;
                        g.transform.FindChild("ItemIcon").GetComponent<PASSYEQDetailBtnScript>().psc.ITEM_RANK = 0;
                        g.transform.FindChild("ItemIcon").GetComponent<PASSYEQDetailBtnScript>().psc.ITEM_OP1 = 0;
                        g.transform.FindChild("ItemIcon").GetComponent<PASSYEQDetailBtnScript>().psc.ITEM_OP1v = 0;
                        g.transform.FindChild("ItemIcon").GetComponent<PASSYEQDetailBtnScript>().psc.ITEM_OP2 = 0;
                        g.transform.FindChild("ItemIcon").GetComponent<PASSYEQDetailBtnScript>().psc.ITEM_OP2v = 0;
                        g.transform.FindChild("ItemIcon").GetComponent<PASSYEQDetailBtnScript>().psc.ITEM_OP3 = 0;
                        g.transform.FindChild("ItemIcon").GetComponent<PASSYEQDetailBtnScript>().psc.ITEM_OP3v = 0;
                    }
                }

                // Equipment rows follow all stackable rows and carry their rolled plus value,
                // options and rank.
                for (int i = 0; i < PASSYEQLSIT.Count; i++)
                {
                    g = (GameObject)Instantiate(GSD.PASSYITEM_GL, new Vector2(0, 0), Quaternion.identity);
                    if (g != null)
                    {
                        g.transform.SetParent(GSD.PASSYOYA);
                        g.transform.localScale = new Vector2(1.0F, 1.0F);
                        g.name = "PASSYITEM" + NC.ToString();
                        g.GetComponent<RectTransform>().anchoredPosition = new Vector2(XX, YY - (ADDY * NC));
                        // A positive plus value is shown with a "+" sign, zero shows the bare
                        // name, and a negative value is appended as is, since its own text already
                        // carries the minus sign.
                        if ((int)PASSYEQLSIT[i].PLUSVALUE > 0)
                        {
                            g.transform.FindChild("ItemName").GetComponent<Text>().text = GSD.ITEMDIC[PASSYEQLSIT[i].ID].ITEM_NAME + "+" + PASSYEQLSIT[i].PLUSVALUE.ToString();
                        }
                        else if ((int)PASSYEQLSIT[i].PLUSVALUE == 0)
                        {
                            g.transform.FindChild("ItemName").GetComponent<Text>().text = GSD.ITEMDIC[PASSYEQLSIT[i].ID].ITEM_NAME;
                        }
                        else
                        {
                            g.transform.FindChild("ItemName").GetComponent<Text>().text = GSD.ITEMDIC[PASSYEQLSIT[i].ID].ITEM_NAME + PASSYEQLSIT[i].PLUSVALUE.ToString();
                        }

                        // Each option line shows a label followed by the text GSD.RET_OPSTR builds
                        // from the option number and its strength.
                        g.transform.FindChild("ItemOP1").GetComponent<Text>().text = "効果1：" + GSD.RET_OPSTR((int)PASSYEQLSIT[i].OP1, (int)PASSYEQLSIT[i].OP1VALUE);
                        g.transform.FindChild("ItemOP2").GetComponent<Text>().text = "効果2：" + GSD.RET_OPSTR((int)PASSYEQLSIT[i].OP2, (int)PASSYEQLSIT[i].OP2VALUE);
                        g.transform.FindChild("ItemOP3").GetComponent<Text>().text = "効果3：" + GSD.RET_OPSTR((int)PASSYEQLSIT[i].OP3, (int)PASSYEQLSIT[i].OP3VALUE);
                        g.transform.FindChild("ItemIcon").GetComponent<Image>().sprite = GSD.ITEMICONDIC[PASSYEQLSIT[i].ID].ICON_IMG.sprite;
                        // Ranks 0 to 3 each set a rank icon and a name colour. Any other rank
                        // value would leave the template's icon and colour unchanged.
                        switch ((int)PASSYEQLSIT[i].EQRANK)
                        {
                            case 0:
                                g.transform.FindChild("RLIcon").GetComponent<Image>().sprite = GSD.NULLSP;
                                g.transform.FindChild("ItemName").GetComponent<Text>().color = GSD.ColorGet("#323232FF");
                                break;
                            case 1:
                                g.transform.FindChild("RLIcon").GetComponent<Image>().sprite = GSD.RARESP;
                                g.transform.FindChild("ItemName").GetComponent<Text>().color = GSD.ColorGet("#3F33FFFF");
                                break;
                            case 2:
                                g.transform.FindChild("RLIcon").GetComponent<Image>().sprite = GSD.LEGESP;
                                g.transform.FindChild("ItemName").GetComponent<Text>().color = GSD.ColorGet("#CC4C4CFF");
                                break;
                            case 3:
                                g.transform.FindChild("RLIcon").GetComponent<Image>().sprite = GSD.EPICSP;
                                g.transform.FindChild("ItemName").GetComponent<Text>().color = GSD.ColorGet("#006994FF");
                                break;
                        }

                        int GG = Random.Range(0, 7);
                        // The float Random.Range includes both ends, so the price is 70% to 145%
                        // of ITEM_SELL. The result is then clamped to 9912..5,000,000 and floored.
                        float KO = Random.Range(GSD.ITEMDIC[PASSYEQLSIT[i].ID].ITEM_SELL * 0.7f, GSD.ITEMDIC[PASSYEQLSIT[i].ID].ITEM_SELL * 1.45f);

                        // For example, ITEM_SELL 5000 gives at most 7250, so that item always
                        // costs 9912. ITEM_SELL 20000 gives a price from 14000 to 29000, which
                        // passes through unchanged.
                        if (KO <= 9912)
                        {
                            KO = 9912;
                        }
                        if (KO >= 5000000.00f)
                        {
                            KO = 5000000.00f;
                        }

                        int MM = Mathf.FloorToInt(KO);

                        g.transform.FindChild("ItemBuy/MImg").GetComponent<Image>().sprite = GSD.MAT_IMGLIST[GG].sprite;
                        g.transform.FindChild("ItemBuy/ItemValue").GetComponent<Text>().text = MM.ToString();
                        for (int k = 0; k < GSD.ITEMDIC[PASSYEQLSIT[i].ID].ITEM_RARE; k++)
                        {
                            g.transform.FindChild("GoldStarOBJ/SFLGMENT" + k.ToString()).transform.localScale = new Vector2(1F, 1F);
                        }
                        NC += 1;
                        g.transform.FindChild("ItemBuy").GetComponent<PassyItemScript>().psc = new PASSY_C();
                        g.transform.FindChild("ItemBuy").GetComponent<PassyItemScript>().psc.ITEMID = PASSYEQLSIT[i].ID;
                        // Equipment records use ITEMELEM 1 and a count of 1, and they copy the
                        // rolled plus value, rank and three option pairs. The detail icon receives
                        // the same values below.
                        g.transform.FindChild("ItemBuy").GetComponent<PassyItemScript>().psc.ITEMPLUS = (int)PASSYEQLSIT[i].PLUSVALUE;
                        g.transform.FindChild("ItemBuy").GetComponent<PassyItemScript>().psc.ITEMELEM = 1;
                        g.transform.FindChild("ItemBuy").GetComponent<PassyItemScript>().psc.ITEMSELLVALUE = MM;
                        g.transform.FindChild("ItemBuy").GetComponent<PassyItemScript>().psc.ITEMMAT_ELEM = GG;
                        g.transform.FindChild("ItemBuy").GetComponent<PassyItemScript>().psc.ITEM_COUNT = 1;
                        g.transform.FindChild("ItemBuy").GetComponent<PassyItemScript>().psc.ITEM_RANK = (int)PASSYEQLSIT[i].EQRANK;
                        g.transform.FindChild("ItemBuy").GetComponent<PassyItemScript>().psc.ITEM_OP1 = (int)PASSYEQLSIT[i].OP1;
                        g.transform.FindChild("ItemBuy").GetComponent<PassyItemScript>().psc.ITEM_OP1v = (int)PASSYEQLSIT[i].OP1VALUE;
                        g.transform.FindChild("ItemBuy").GetComponent<PassyItemScript>().psc.ITEM_OP2 = (int)PASSYEQLSIT[i].OP2;
                        g.transform.FindChild("ItemBuy").GetComponent<PassyItemScript>().psc.ITEM_OP2v = (int)PASSYEQLSIT[i].OP2VALUE;
                        g.transform.FindChild("ItemBuy").GetComponent<PassyItemScript>().psc.ITEM_OP3 = (int)PASSYEQLSIT[i].OP3;
                        g.transform.FindChild("ItemBuy").GetComponent<PassyItemScript>().psc.ITEM_OP3v = (int)PASSYEQLSIT[i].OP3VALUE;

                        g.transform.FindChild("ItemIcon").GetComponent<PASSYEQDetailBtnScript>().psc = new PASSY_C();
                        g.transform.FindChild("ItemIcon").GetComponent<PASSYEQDetailBtnScript>().psc.ITEMID = PASSYEQLSIT[i].ID;
                        g.transform.FindChild("ItemIcon").GetComponent<PASSYEQDetailBtnScript>().psc.ITEMPLUS = (int)PASSYEQLSIT[i].PLUSVALUE;
                        g.transform.FindChild("ItemIcon").GetComponent<PASSYEQDetailBtnScript>().psc.ITEMELEM = 1;
                        g.transform.FindChild("ItemIcon").GetComponent<PASSYEQDetailBtnScript>().psc.ITEMSELLVALUE = MM;
                        g.transform.FindChild("ItemIcon").GetComponent<PASSYEQDetailBtnScript>().psc.ITEMMAT_ELEM = GG;
                        g.transform.FindChild("ItemIcon").GetComponent<PASSYEQDetailBtnScript>().psc.ITEM_COUNT = 1;
                        g.transform.FindChild("ItemIcon").GetComponent<PASSYEQDetailBtnScript>().psc.ITEM_RANK = (int)PASSYEQLSIT[i].EQRANK;
                        g.transform.FindChild("ItemIcon").GetComponent<PASSYEQDetailBtnScript>().psc.ITEM_OP1 = (int)PASSYEQLSIT[i].OP1;
                        g.transform.FindChild("ItemIcon").GetComponent<PASSYEQDetailBtnScript>().psc.ITEM_OP1v = (int)PASSYEQLSIT[i].OP1VALUE;
                        g.transform.FindChild("ItemIcon").GetComponent<PASSYEQDetailBtnScript>().psc.ITEM_OP2 = (int)PASSYEQLSIT[i].OP2;
                        g.transform.FindChild("ItemIcon").GetComponent<PASSYEQDetailBtnScript>().psc.ITEM_OP2v = (int)PASSYEQLSIT[i].OP2VALUE;
                        g.transform.FindChild("ItemIcon").GetComponent<PASSYEQDetailBtnScript>().psc.ITEM_OP3 = (int)PASSYEQLSIT[i].OP3;
                        g.transform.FindChild("ItemIcon").GetComponent<PASSYEQDetailBtnScript>().psc.ITEM_OP3v = (int)PASSYEQLSIT[i].OP3VALUE;
                    }
                }
            }
            else
            {
            }
        }
    }
}

/*
 * Previews and performs a bulk sale of every unequipped, unlocked item across the six inventory
 * categories. ASellShowWindow opens the window and starts AsellIE, which tallies eight totals into
 * the shared GSD.ALS_LIST_BUFF: six material kinds in slots 0 to 5, gold in 6 and legacy points in
 * 7. AllSellFunc then removes the matching items and credits those same stored totals, so it
 * depends on the preview having run first.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using DarkTonic.MasterAudio;
using CodeStage.AntiCheat.ObscuredTypes;

public class AllSellBtnScript : MonoBehaviour
{
    public int[] SIbuff;
    public int Elems = 0;

    void Start()
    {
        SIbuff = new int[8];
    }

    //ウィンドウ表示
    public void ASellShowWindow()
    {
        // Remembered so AllSellFunc refreshes the menu gold display only when the window was
        // opened with category 0.
        GSD.SELL_ELEM = Elems;

        GSD.SelectAudio.Play();
        GSD.GuardON();

        GSD.AllSellWindow_GL.SetActive(true);

        for (int d = 0; d < 8; d++)
        {
            GSD.ASELLMAT_TEXTGL[d].text = string.Empty;
        }
        GameObject.Find("alsgrp").transform.localScale = new Vector2(0, 0);
        GameObject.Find("alLoading").transform.localScale = new Vector2(1, 1);

        StartCoroutine(AsellIE());
    }

    public IEnumerator AsellIE()
    {
        // The short delay lets the loading indicator show before the tally runs.
        yield return new WaitForSeconds(0.10f);

        for (int d = 0; d < GSD.ALS_LIST_BUFF.Count; d++)
        {
            GSD.ALS_LIST_BUFF[d] = 0;
            SIbuff[d] = 0;
        }

        int cElem = 0;

        float smag = 1f;

        for (int i = 0; i < 6; i++)
        {
            for (int i2 = 0; i2 < GSD.E_INV_LIST_LIST_GL[i].Count; i2++)
            {
                EQUIP_INV_C eic = GSD.E_INV_LIST_LIST_GL[i][i2];

                if (!eic.EQFLG && !eic.LOCKFLG)
                {
                    // smag is declared outside the loop, so a rank outside 0 to 3 reuses the
                    // previous item's multiplier.
                    switch (eic.EQRANK)
                    {
                        case 0: smag = 1f; break;
                        case 1: smag = 1.50f; break;
                        case 2: smag = 2.00f; break;
                        case 3: smag = 2.50f; break;
                    }

                    ITEM_C itemc = GSD.ITEMDIC[eic.ID];

                    // Gold per item is the sell price times the rank multiplier, floored: price
                    // 100 at rank 2 gives 200.
                    int selltotal = Mathf.FloorToInt(itemc.ITEM_SELL * smag);
                    GSD.ALS_LIST_BUFF[6] += selltotal;

                    long work = Mathf.FloorToInt(selltotal / GSD.SOZAI_W);
                    // Each sold item yields at least one material, even when its gold value
                    // divides down to zero.
                    if (work < 1)
                    {
                        work = 1;
                    }

                    // Legacy points add one per three enhancement levels by integer division, so
                    // level 7 adds 2; gacha items then multiply the result by their flag and
                    // GSD.g_mag.
                    long work2 = Mathf.FloorToInt(work / GSD.SOZAI_W2) + Mathf.FloorToInt((int)eic.PLUSVALUE / 3);

                    if (eic.GATYA_FLG > 0)
                    {
                        work2 *= eic.GATYA_FLG * GSD.g_mag;
                    }

                    // Maps the item element to a material slot in the order AllSellFunc credits
                    // them: grass 0, wood 1, cloth 2, iron 3, stone 4 and soul 5.
                    switch (eic.ELEMENT)
                    {
                        case 0: cElem = 3; break;
                        case 1: cElem = 4; break;
                        case 2: cElem = 1; break;
                        case 3: cElem = 0; break;
                        case 4: cElem = 2; break;
                        case 5: cElem = 5; break;
                    }

                    GSD.ALS_LIST_BUFF[cElem] += (int)work;
                    GSD.ALS_LIST_BUFF[7] += (int)work2;
                }
            }
        }
        yield return new WaitForSeconds(0.15f);

        for (int c = 0; c < 8; c++)
        {
            GSD.ASELLMAT_TEXTGL[c].text = GSD.ALS_LIST_BUFF[c].ToString();

            if (c == 6)
            {
                // Gold is printed again with thousands separators.
                GSD.ASELLMAT_TEXTGL[6].text = GSD.ALS_LIST_BUFF[6].ToString("N0");
            }
        }

        GameObject.Find("alLoading").transform.localScale = new Vector2(0, 0);
        GameObject.Find("alsgrp").transform.localScale = new Vector2(1, 1);
    }

    public void ASellCloseWindow()
    {
        GSD.GuardOFF();
        GSD.AllSellWindow_GL.SetActive(false);
    }

    public void AllSellFunc()
    {
        GSD.GLAC_GL.GetComponent<ClipPlayScript>().acPlay();

        EQUIP_INV_C eic;
        List<EQUIP_INV_C> eicl = new List<EQUIP_INV_C>();

        int COUNTER = 0;

        for (int i = 0; i < 6; i++)
        {
            COUNTER = GSD.E_INV_LIST_LIST_GL[i].Count;

            for (int i2 = 0; i2 < COUNTER; i2++)
            {
                eic = GSD.E_INV_LIST_LIST_GL[i][i2];

                if (!eic.EQFLG)
                {
                    if (!eic.LOCKFLG)
                    {
                        eicl.Add(eic);
                    }
                }
            }

            // Items are removed after each category's scan so the list is not changed while it is
            // being iterated.
            for (int i2 = 0; i2 < eicl.Count; i2++)
            {
                GSD.E_INV_LIST_LIST_GL[i].Remove(eicl[i2]);
            }

            eicl = new List<EQUIP_INV_C>();
        }

        //素材セット
        PLAYER_C.PL_GRASS += GSD.ALS_LIST_BUFF[0];
        PLAYER_C.PL_WOOD += GSD.ALS_LIST_BUFF[1];
        PLAYER_C.PL_CLOTH += GSD.ALS_LIST_BUFF[2];
        PLAYER_C.PL_IRON += GSD.ALS_LIST_BUFF[3];
        PLAYER_C.PL_STONE += GSD.ALS_LIST_BUFF[4];
        PLAYER_C.PL_SOUL += GSD.ALS_LIST_BUFF[5];

        //ゴールドセット
        PLAYER_C.PL_GOLD += GSD.ALS_LIST_BUFF[6];
        PLAYER_C.PL_GOLD_ALL += GSD.ALS_LIST_BUFF[6];


        for (int i = 0; i < 6; i++)
        {
            // The lifetime material counter gains the sum of all six material slots.
            PLAYER_C.PL_MATERIAL += GSD.ALS_LIST_BUFF[i];
        }

        //レガシーセット
        PLAYER_C.PL_LEGACY += GSD.ALS_LIST_BUFF[7];
        PLAYER_C.PL_LEGACY_ALL += GSD.ALS_LIST_BUFF[7];

        //セーブ
        PLAYER_C.PL_SAVE();

        //表示更新
        GSD.COGL.GetComponent<SET_TRADE_SCRIPT>().TRADE_MAT_SHOW_UPDATE();

        //装備解除
        GSD.COGL.GetComponent<SET_INVENTRY_SCRIPT>().SETEQUIPINV(GSD.EQ_ELEM_GL ,0);

        //アイテム保存
        INVITEM_SAVE.INVSAVE(1);

        GSD.GuardOFF();
        GSD.AllSellWindow_GL.SetActive(false);

        if (GSD.SELL_ELEM == 0)
        {
            GSD.MenuGoldSet();
        }
    }
}

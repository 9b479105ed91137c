/*
 * Shows a compose result and merges two selected equipment entries into one. It waits 1.5 seconds,
 * then builds a new entry by taking each group of fields from either parent with even odds. It
 * fills the result panel, consumes one item 1013, removes both parents and adds the new entry.
 * Finally it destroys itself, so the merge runs once.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

public class MazeScript : MonoBehaviour
{
    /// <summary>
    /// Delay in seconds before the result appears.
    /// </summary>
    float times = 1.5f;

    void Update()
    {
        times -= Time.deltaTime;
        if (times < 0f)
        {
            GSD.LGAudio.Play();
            // The result panel prefab is loaded from Resources and placed on the canvas.
            GameObject obj = Instantiate((GameObject)Resources.Load("COMPOSE_RESULT"),
                            new Vector2(Screen.width / 2, Screen.height / 2),
                            Quaternion.identity);
            if (obj != null)
            {
                obj.name = "COMPOSE_RESULT";
                obj.transform.SetParent(GSD.CANVAS_GL.transform);
                obj.transform.localScale = new Vector2(1f, 1f);
                iTween.PunchScale(obj, iTween.Hash(
                    "x", 0.12f, "y", 0.12f,
                    "delay", 0f, "time", 0.2f));
                // Parents come from the equipment list for COMP_EQ_ELEM, at the two selected
                // indices.
                EQUIP_INV_C DEQ1 = GSD.E_INV_LIST_LIST_GL[GSD.COMP_EQ_ELEM][GSD.COMPOSE_S_NO1];
                EQUIP_INV_C DEQ2 = GSD.E_INV_LIST_LIST_GL[GSD.COMP_EQ_ELEM][GSD.COMPOSE_S_NO2];

                // Random.Range(0, 2) with int bounds yields 0 or 1, so each switch below picks
                // parent 1 or parent 2 at even odds.
                EQUIP_INV_C RETEQ = new EQUIP_INV_C();


                //ベース決め
                switch (UnityEngine.Random.Range(0, 2))
                {
                    case 0:
                        // ID and AWAKE always come from the same parent.
                        RETEQ.ID = DEQ1.ID;
                        RETEQ.AWAKE = DEQ1.AWAKE;
                        break;
                    default:
                        RETEQ.ID = DEQ2.ID;
                        RETEQ.AWAKE = DEQ2.AWAKE;
                        break;
                }

                // PLUSVALUE, EQRANK and RECNT are drawn separately, so the result can mix the
                // parents.
                switch (UnityEngine.Random.Range(0, 2))
                {
                    case 0:
                        RETEQ.PLUSVALUE = DEQ1.PLUSVALUE;
                        break;
                    default:
                        RETEQ.PLUSVALUE = DEQ2.PLUSVALUE;
                        break;
                }

                switch (UnityEngine.Random.Range(0, 2))
                {
                    case 0:
                        RETEQ.EQRANK = DEQ1.EQRANK;
                        break;
                    default:
                        RETEQ.EQRANK = DEQ2.EQRANK;
                        break;
                }

                switch (UnityEngine.Random.Range(0, 2))
                {
                    case 0:
                        RETEQ.RECNT = DEQ1.RECNT;
                        break;
                    default:
                        RETEQ.RECNT = DEQ2.RECNT;
                        break;
                }

                // Each option is copied together with its value, so an option never gets the other
                // parent's number.
                switch (UnityEngine.Random.Range(0, 2))
                {
                    case 0:
                        RETEQ.OP1 = DEQ1.OP1;
                        RETEQ.OP1VALUE = DEQ1.OP1VALUE;
                        break;
                    default:
                        RETEQ.OP1 = DEQ2.OP1;
                        RETEQ.OP1VALUE = DEQ2.OP1VALUE;
                        break;
                }

                switch (UnityEngine.Random.Range(0, 2))
                {
                    case 0:
                        RETEQ.OP2 = DEQ1.OP2;
                        RETEQ.OP2VALUE = DEQ1.OP2VALUE;
                        break;
                    default:
                        RETEQ.OP2 = DEQ2.OP2;
                        RETEQ.OP2VALUE = DEQ2.OP2VALUE;
                        break;
                }

                switch (UnityEngine.Random.Range(0, 2))
                {
                    case 0:
                        RETEQ.OP3 = DEQ1.OP3;
                        RETEQ.OP3VALUE = DEQ1.OP3VALUE;
                        break;
                    default:
                        RETEQ.OP3 = DEQ2.OP3;
                        RETEQ.OP3VALUE = DEQ2.OP3VALUE;
                        break;
                }

                ITEM_C IC = GSD.ITEMDIC[RETEQ.ID];

                string AWAKNAME = GSD.AWSTRGET((int)RETEQ.AWAKE);


                // One star per rarity level is shown by scaling it to full size.
                for (int j = 0; j < IC.ITEM_RARE; j++)
                {
                    GameObject.Find("CMPG_GoldStarOBJ/SFLGMENT" + j.ToString()).transform.localScale = new Vector2(1f, 1f);
                }


                // A positive plus value gets a "+"; a negative one already prints its minus sign,
                // and zero shows nothing.
                if (RETEQ.PLUSVALUE > 0)
                {
                    GameObject.Find("COMPOSE_RESULT/CMP_itemname").GetComponent<Text>().text = GSD.REN((int)RETEQ.RECNT) + GSD.ITEMDIC[RETEQ.ID].ITEM_NAME + AWAKNAME + "+" + RETEQ.PLUSVALUE.ToString();
                }
                else if (RETEQ.PLUSVALUE == 0)
                {
                    GameObject.Find("COMPOSE_RESULT/CMP_itemname").GetComponent<Text>().text = GSD.REN((int)RETEQ.RECNT) + GSD.ITEMDIC[RETEQ.ID].ITEM_NAME + AWAKNAME;
                }
                else
                {
                    GameObject.Find("COMPOSE_RESULT/CMP_itemname").GetComponent<Text>().text = GSD.REN((int)RETEQ.RECNT) + GSD.ITEMDIC[RETEQ.ID].ITEM_NAME + AWAKNAME + RETEQ.PLUSVALUE.ToString();
                }


                GameObject.Find("COMPOSE_RESULT/CMP_img").GetComponent<Image>().sprite = GSD.ITEMICONDIC[RETEQ.ID].ICON_IMG.sprite;

                // Ranks above 3 reuse the rank 3 icon.
                GameObject.Find("COMPOSE_RESULT/CMP_elemimg").GetComponent<Image>().sprite = GSD.SPICON_LIST_GL[Mathf.Min((int)RETEQ.EQRANK, 3)];

                // Only ranks 0 to 2 recolor the name; other ranks keep the prefab's color.
                switch ((int)RETEQ.EQRANK)
                {
                    case 0:
                        GameObject.Find("COMPOSE_RESULT/CMP_itemname").GetComponent<Text>().color = new Color(0.2f, 0.2f, 0.2f);
                        break;
                    case 1:
                        GameObject.Find("COMPOSE_RESULT/CMP_itemname").GetComponent<Text>().color = new Color(0.25f, 0.2f, 1f);
                        break;
                    case 2:
                        GameObject.Find("COMPOSE_RESULT/CMP_itemname").GetComponent<Text>().color = new Color(0.8f, 0.3f, 0.3f);
                        break;
                }

                GameObject.Find("COMPOSE_RESULT/CMP_opori").GetComponent<Text>().text = "固有効果：" + GSD.RET_OPSTR(IC.ITEM_UQ_OPNO, GSD.UQV_GET(IC.ITEM_ID, (int)RETEQ.AWAKE));
                GameObject.Find("COMPOSE_RESULT/CMP_op1").GetComponent<Text>().text = "効果1：" + GSD.RET_OPSTR((int)RETEQ.OP1, (int)RETEQ.OP1VALUE);
                GameObject.Find("COMPOSE_RESULT/CMP_op2").GetComponent<Text>().text = "効果2：" + GSD.RET_OPSTR((int)RETEQ.OP2, (int)RETEQ.OP2VALUE);
                GameObject.Find("COMPOSE_RESULT/CMP_op3").GetComponent<Text>().text = "効果3：" + GSD.RET_OPSTR((int)RETEQ.OP3, (int)RETEQ.OP3VALUE);

                // One item 1013 is consumed per merge.
                GSD.ITEM_DELETE(2, "1013", 1);

                // The list is rebuilt rather than removed from by index, so removing one parent
                // cannot shift the other's index.
                List<EQUIP_INV_C> LEQ = new List<EQUIP_INV_C>();


                for (int i = 0; i < GSD.E_INV_LIST_LIST_GL[GSD.COMP_EQ_ELEM].Count; i++)
                {
                    if (i != GSD.COMPOSE_S_NO1 && i != GSD.COMPOSE_S_NO2)
                    {
                        LEQ.Add(GSD.E_INV_LIST_LIST_GL[GSD.COMP_EQ_ELEM][i]);
                    }
                }


                GSD.E_INV_LIST_LIST_GL[GSD.COMP_EQ_ELEM] = LEQ;


                // The merged entry is added back through the inventory helper.
                GSD.ITEM_EQ_INV_ADD(RETEQ.ID,
                    (int)RETEQ.PLUSVALUE,
                    (int)RETEQ.OP1,
                    (int)RETEQ.OP1VALUE,
                    (int)RETEQ.OP2,
                    (int)RETEQ.OP2VALUE,
                    (int)RETEQ.OP3,
                    (int)RETEQ.OP3VALUE,
                    (int)RETEQ.EQRANK,
                    false, true, 0, (int)RETEQ.RECNT, (int)RETEQ.AWAKE);

                GSD.COGL_SCRIPT.COMP_INSTANTIATE(GSD.COMP_EQ_ELEM, 1);




                // Both selections are cleared so no stale index points into the rebuilt list.
                GSD.COMPOSE_S_NO1 = -1;
                GSD.COMPOSE_S_NO2 = -1;

                PLAYER_C.G_CM++;
                PLAYER_C.PL_DR_COUNTER++;
                PLAYER_C.PL_SML_SAVE();
                PLAYER_C.ZISSEKI_SAVE();
                // The on-screen count of item 1013 is refreshed after the item is spent.
                GameObject.Find("ikaiITEM_VALUE/Text").GetComponent<Text>().text = GSD.OTHERITEM_COUNT_CHECK("1013").ToString();
            }

            // Destroying this object ends the countdown, so the merge happens once.
            Destroy(gameObject);
        }
    }
}

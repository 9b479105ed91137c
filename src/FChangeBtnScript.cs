/*
 * Switches the field view from a button: it destroys the children of BaseOBJSon, instantiates the
 * Resources prefab chosen by fNO under that parent, hides buttons through COGL_SCRIPT.BUTTONFALSE,
 * then enables that floor's button group and sets GSD.MAP_ELEM. Some floors also set object
 * visibility or turn accumulated time into material points. Visibility is switched by scaling
 * objects to 0 or 1, not by deactivating them.
 */
using UnityEngine;
using UnityEngine.UI;

public class FChangeBtnScript : MonoBehaviour
{
    /// <summary>
    /// 0 and 1 both load "1F", but only 1 has a case in the second switch, so 0 loads the map
    /// without enabling a button group or changing MAP_ELEM.
    /// </summary>
    public int fNO = 1;

    public void fchangefunc ()
    {
        GSD.KeyInAudio.Play();

        Transform childObject = GSD.FIELDBASE_GL.transform.FindChild("BaseOBJSon");

        // Object.Destroy is deferred to the end of the frame, so the old children still exist
        // while the new prefab is attached.
        foreach (Transform child in childObject)
        {
            GameObject.Destroy(child.gameObject);
        }

        string LODString = string.Empty;
        switch (fNO)
        {
            case 0:
                LODString = "1F";
                break;
            case 1:
                LODString = "1F";
                break;
            case 2:
                LODString = "2F";
                break;
            case 3:
                LODString = "B1F";
                break;
            case 4:
                LODString = "OTHER";
                break;
            case 5:
                LODString = "OTHER2";
                break;
            case 6:
                LODString = "3F";
                break;
            
            case 7:
                LODString = "OTHER3";
                break;

            case 8:
                LODString = "OTHER4";
                break;

        }

        GameObject LOD = null;
        LOD = (GameObject)Instantiate(Resources.Load(LODString), new Vector2(0, 0), Quaternion.identity);

        if (LOD != null)
        {
            // Because the instance is renamed to "3F", ONOFFCHECK can find its children by paths
            // such as "3F/EOBJ".
            LOD.name = LODString; // 名前を変更しないと(Clone)が付く
            LOD.transform.SetParent(childObject);
            // The prefab sits 15 units deeper on z than its parent.
            LOD.transform.localPosition = new Vector3(0, 0, 15);
            LOD.transform.localScale = new Vector2(1, 1);
        }

        GSD.COGL_SCRIPT.BUTTONFALSE();

        switch (fNO)
        {
            case 1:
                GSD.FIELDBTN_GL.SetActive(true);
                GSD.MAP_ELEM = 1;
                break;
            
            case 2:
                GSD.FIELDBTN2F_GL.SetActive(true);
                GSD.MAP_ELEM = 2;

                // The shop is shown by default and hidden once PL_ORBK reaches 300000 or
                // PETSP_LABEL reaches 20.
                GameObject.Find("SHOPOBJ").transform.localScale = new Vector2(1, 1);
                if (PLAYER_C.PL_ORBK >= 300000 || PLAYER_C.PETSP_LABEL >= 20)
                {
                    GameObject.Find("SHOPOBJ").transform.localScale = new Vector2(0, 0);
                }

                // Exactly one of 3FBTN and O_TAB03 is shown, chosen by whether PL_BUILD is
                // positive.
                if (PLAYER_C.PL_BUILD > 0)
                {
                    GameObject.Find("FIELDBTN2F/3FBTN").transform.localScale = new Vector2(1, 1);
                    GameObject.Find("FIELDBTN2F/O_TAB03").transform.localScale = new Vector2(0, 0);
                }
                else
                {
                    GameObject.Find("FIELDBTN2F/3FBTN").transform.localScale = new Vector2(0, 0);
                    GameObject.Find("FIELDBTN2F/O_TAB03").transform.localScale = new Vector2(1, 1);
                }

                

                break;

            case 3:
                // Each full 400 of NOW_TIME becomes one material point and the remainder is kept,
                // e.g. 1000 gives 2 points and leaves 200; the 60000 cap limits one visit to 150
                // points.
                if (GSD.NOW_TIME >= 400)
                {
                    if (GSD.NOW_TIME > 60000)
                    {
                        GSD.NOW_TIME = 60000;
                    }
                    int BUFF = (int)(GSD.NOW_TIME / 400);

                    GSD.NOW_TIME = GSD.NOW_TIME - (400 * BUFF);
                    PLAYER_C.PL_MATERIAL_POINT = PLAYER_C.PL_MATERIAL_POINT + BUFF;

                    // Points are capped at 300, and ACC_SAVE runs only when the cap is hit.
                    if (PLAYER_C.PL_MATERIAL_POINT >= 300)
                    {
                        PLAYER_C.PL_MATERIAL_POINT = 300;
                        PLAYER_C.ACC_SAVE();
                    }

                }
                 GSD.MAP_ELEM = 3;
                GSD.COGL_SCRIPT.WOODOBJ_SET();
                GSD.COGL_SCRIPT.ANA_CHECK();

                break;

            case 4:
                

                GSD.FIELDOTHERBTN_GL.SetActive(true);
                GSD.MAP_ELEM = 4;

                // When PL_REL is 1, O2_OBJ and MONBANOBJ are hidden and MUGENOBJ is shown instead.
                if (PLAYER_C.PL_REL == 1) {

					GameObject.Find ("O2_OBJ").transform.localScale = new Vector2 (0, 0); 
                    GameObject.Find("MONBANOBJ").transform.localScale = new Vector2(0, 0);
					GameObject.Find("MUGENOBJ").transform.localScale = new Vector2(1, 1);
				}

				if (PLAYER_C.GAMEVER == 58 || PLAYER_C.GAMEVER == 70 || PLAYER_C.GAMEVER == 61) {
					GameObject.Find ("RANKOBJ").transform.localScale = new Vector2 (0, 0);
				}

                // This runs after the GAMEVER check, so RANKDEBUG shows RANKOBJ even for those
                // versions.
                if (GSD.RANKDEBUG)
                {
                    GameObject.Find("RANKOBJ").transform.localScale = new Vector2(1, 1);
                }

                // With STAGE_NO_GL at 0, FieldTextFixedScript stops rewriting the field name.
                GSD.STAGE_NO_GL = 0;
                GSD.STAGE_SP_NO_GL = 0;



                break;
            case 5:
                GSD.FIELDOTHERBTN2_GL.SetActive(true);
               GSD.MAP_ELEM = 5;
                break;

            case 6:
                GSD.FIELDBTN3F_GL.SetActive(true);
                GSD.MAP_ELEM = 6;
                ONOFFCHECK();

                break;

            
            case 7:
                GSD.FIELDOTHERBTN3_GL.SetActive(true);
                GSD.MAP_ELEM = 7;
                break;


            case 8:
                GSD.FIELDOTHERBTN4_GL.SetActive(true);
                GSD.MAP_ELEM = 7;
                break;
           
        }
    }

    /// <summary>
    /// Each of the four entries, RENO_LIST_GL1[0..1] and RENO_LIST_GL2[0..1], shows its RENOOBJ
    /// object and the matching object inside the loaded 3F prefab when positive, and hides both
    /// otherwise; GameObject.Find returns only active objects, so this is called after the 3F
    /// prefab is instantiated.
    /// </summary>
    public void ONOFFCHECK ()
    {
        if (GSD.RENO_LIST_GL1[0] > 0)
        {
            GameObject.Find("RENOOBJ_A1").transform.localScale = new Vector2(1, 1);
            GameObject.Find("3F/EOBJ").transform.localScale = new Vector2(1, 1);
        }
        else
        {
            GameObject.Find("RENOOBJ_A1").transform.localScale = new Vector2(0, 0);
            GameObject.Find("3F/EOBJ").transform.localScale = new Vector2(0, 0);
        }

        if (GSD.RENO_LIST_GL1[1] > 0)
        {
            GameObject.Find("RENOOBJ_A2").transform.localScale = new Vector2(1, 1);
            GameObject.Find("3F/EOBJ2").transform.localScale = new Vector2(1, 1);
        }
        else
        {
            GameObject.Find("RENOOBJ_A2").transform.localScale = new Vector2(0, 0);
            GameObject.Find("3F/EOBJ2").transform.localScale = new Vector2(0, 0);
        }

        if (GSD.RENO_LIST_GL2[0] > 0)
        {
            GameObject.Find("RENOOBJ_B1").transform.localScale = new Vector2(1, 1);
            GameObject.Find("3F/EMOBJ").transform.localScale = new Vector2(1, 1);
        }
        else
        {
            GameObject.Find("RENOOBJ_B1").transform.localScale = new Vector2(0, 0);
            GameObject.Find("3F/EMOBJ").transform.localScale = new Vector2(0, 0);
        }

        if (GSD.RENO_LIST_GL2[1] > 0)
        {
            GameObject.Find("RENOOBJ_B2").transform.localScale = new Vector2(1, 1);
            GameObject.Find("3F/EMOBJ2").transform.localScale = new Vector2(1, 1);
        }
        else
        {
            GameObject.Find("RENOOBJ_B2").transform.localScale = new Vector2(0, 0);
            GameObject.Find("3F/EMOBJ2").transform.localScale = new Vector2(0, 0);
        }

    }
}

/*
 * Validates a player name typed into the entry window. It then stores the name as plain and
 * encrypted text, generates a player ID, saves, and removes the window.
 */
using UnityEngine;
using UnityEngine.UI;
using System;

public class EntryScript : MonoBehaviour {

	public void EntryOK () {

        string inputname = GameObject.Find("ENTRYWND").transform.FindChild("PInputField/Text").GetComponent<Text>().text;


        // Checks run in order (reserved name, length over 8, then NameCheck), and the first one
        // that fails shows its message.
        if(inputname == "noname") {

            GSD.COGL_SCRIPT.InstantText("nonameは使えません。");

        } else if (inputname.Length > 8) {


            GSD.COGL_SCRIPT.InstantText("プレイヤー名は8文字までです。");

        } else if (NameCheck(inputname)) {


            PLAYER_C.PL_NAME = inputname;

            string EPS = EncryptScript.EncStr(inputname);

            PLAYER_C.PL_NAME_E = EPS;

            // Int Random.Range excludes its max, so the parts are 100 to 998, 1000 to 9998 and 100
            // to 998, giving 11 characters such as "P1234567890".
            PLAYER_C.PL_ID = "P" + UnityEngine.Random.Range(100, 999) + UnityEngine.Random.Range(1000, 9999)+ UnityEngine.Random.Range(100, 999);
            PLAYER_C.PL_NAMESAVE();

            // Flag 0 at index 0 opens the first info panel.
            if (GSD.FLG_LIST[0] == 0) {

                GSD.INFOLIST[0].SetActive(true);

            }

            Destroy(GameObject.Find("ENTRYWND"));


        } else {

            GSD.COGL_SCRIPT.InstantText("%や空白、カンマ等特殊な文字は使えません。");


        }



    }

    public bool NameCheck(string n) {

        bool flag = true;

        // Rejects empty names and names containing %, a comma, an apostrophe, #, $, a hyphen, or a
        // half- or full-width space.
        if(
            n.IndexOf("%") > -1 ||
            n.IndexOf(",") > -1 ||
            n.IndexOf("'") > -1 ||
            n.IndexOf("#") > -1 ||
            n.IndexOf("$") > -1 ||
            n.IndexOf("-") > -1 ||
            n.IndexOf(" ") > -1 ||
            n.IndexOf("　") > -1 ||
            n == string.Empty 
            ) {

            flag = false;

        }
        

        return flag;

    }

}

/*
 * Writes this button's mag into GSD.EQ_STMAG as the strengthening batch size and highlights the
 * matching button.
 */
using UnityEngine;
using UnityEngine.UI;

public class EQ_MagChangeScript : MonoBehaviour {

    float c = new float();
    public int mag = 1;



	public void magChange () {

        GSD.EQ_STMAG = mag;

        // mag 1 lights x1BTN fully and dims x10BTN to half grey; any other mag does the reverse.
        if (mag == 1) {
            c = 1.0f;
            GameObject.Find("x1BTN").GetComponent<Image>().color = new Color(c, c, c, 1);

            c = 0.5f;
            GameObject.Find("x10BTN").GetComponent<Image>().color = new Color(c, c, c, 1);

        } else {

            c = 0.5f;
            GameObject.Find("x1BTN").GetComponent<Image>().color = new Color(c, c, c, 1);

            c = 1.0f;
            GameObject.Find("x10BTN").GetComponent<Image>().color = new Color(c, c, c, 1);

        }


	}
}

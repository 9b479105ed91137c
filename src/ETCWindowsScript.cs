/*
 * Closes a window by destroying the parent object of this button.
 */
using UnityEngine;
using UnityEngine.UI;

public class ETCWindowsScript : MonoBehaviour {

    public void OKFUnc() {

        Destroy(gameObject.transform.parent.gameObject);

    }

}

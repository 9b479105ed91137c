/*
 * Quits the application from a button; the Unity editor ignores Application.Quit.
 */
using UnityEngine;

public class ExitGame : MonoBehaviour {



    public void ExitFunc() {

        Application.Quit();


    }

}

/*
 * Clears the "atkflg" bool on the animator held in GSD.PLANIM_GL when offfunc is called.
 */
using UnityEngine;
using CodeStage.AntiCheat.ObscuredTypes;
using UnityEngine.UI;

public class PlayerAtkAnimOff : MonoBehaviour {

    public void offfunc() 
    {
        //フラグオフ
        GSD.PLANIM_GL.SetBool("atkflg", false);
    }

}

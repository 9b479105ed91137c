/*
 * Equip button handler: plays the equip sound and asks the SET_INVENTRY_SCRIPT on ContinueOBJ to
 * run EQ_EMARKSET.
 */
using UnityEngine;
using UnityEngine.UI;
using CodeStage.AntiCheat.ObscuredTypes;
using CodeStage.AntiCheat.Storage;

public class EQSetBTNScript : MonoBehaviour {

    public void EQSetFunc()
    {
        GSD.EquipBtnAudio.Play();
        GameObject.Find("ContinueOBJ").GetComponent<SET_INVENTRY_SCRIPT>().EQ_EMARKSET();
    }
}

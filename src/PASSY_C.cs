/*
 * Unity component that only carries public item fields, with ITEMID starting as an empty string
 * and every number at zero; it has no methods.
 */
using UnityEngine;
using UnityEngine.UI;

public class PASSY_C : MonoBehaviour
{
    public string ITEMID = string.Empty;
    public int ITEMPLUS;
    public int ITEMELEM;
    public int ITEMSELLVALUE;
    public int ITEMMAT_ELEM;
    public int ITEM_COUNT;
    public int ITEM_RANK;
    public int ITEM_OP1;
    public int ITEM_OP1v;
    public int ITEM_OP2;
    public int ITEM_OP2v;
    public int ITEM_OP3;
    public int ITEM_OP3v;

}

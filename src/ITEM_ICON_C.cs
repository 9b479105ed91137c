/*
 * Unity component holding an Image reference plus a width and height; the constructor only stores
 * the three.
 */
using UnityEngine;
using UnityEngine.UI;
using CodeStage.AntiCheat.ObscuredTypes;

public class ITEM_ICON_C : MonoBehaviour
{
    public Image ICON_IMG;
    public float ICON_WIDTH;
    public float ICON_HEIGHT;

    public ITEM_ICON_C(Image img, float x, float y)
    {
        ICON_IMG = img;
        ICON_WIDTH = x;
        ICON_HEIGHT = y;
    }

    public ITEM_ICON_C() { }

}

/*
 * Holds an icon Image and a level/count Text, which the constructor can assign together.
 */
using UnityEngine;
using UnityEngine.UI;

//ショートカットコンポーネント
public class SHORTCUT_C : MonoBehaviour
{
	public Image ICON;
	public Text LV_COUNT_TXT;
	
	public SHORTCUT_C(Image img, Text txt)
	{
		ICON = img;
		LV_COUNT_TXT = txt;
	}
	public SHORTCUT_C()
	{
		
	}
}

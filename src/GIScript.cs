/*
 * Reads the device's Android ID through Unity's Java bridge. It calls Settings.Secure.getString
 * with the current activity's content resolver and the "android_id" key, then returns the
 * resulting string.
 */
using UnityEngine;

public class GIScript : MonoBehaviour
{
    public string GetID()
    {  //androididを取得（固有ID）
        AndroidJavaClass player = new AndroidJavaClass("com.unity3d.player.UnityPlayer");
        AndroidJavaObject currentActivity = player.GetStatic<AndroidJavaObject>("currentActivity");
        AndroidJavaObject contentResolver = currentActivity.Call<AndroidJavaObject>("getContentResolver");
        AndroidJavaClass secure = new AndroidJavaClass("android.provider.Settings$Secure");
        string android_id = secure.CallStatic<string>("getString", contentResolver, "android_id");

        return android_id;
    }

}

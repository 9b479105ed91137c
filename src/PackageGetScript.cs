/*
 * Returns the package names of installed applications on Android. It calls through JNI into the
 * current activity's PackageManager.getInstalledApplications and walks the returned list by index,
 * with GetPackageName reading each ApplicationInfo's packageName field.
 */
using UnityEngine;
using UnityEngine.UI;
using System.Collections.Generic;

public class PackageGetScript : MonoBehaviour {

	//インストールされているすべてのアプリのパッケージ名を取得
	public List<string> GetPackList()
	{
		List<string> packNameList = new List<string> ();
		AndroidJNI.AttachCurrentThread();
		// PushLocalFrame and PopLocalFrame bound the JNI local references made between them;
		// GetPackageName opens its own frame, so each element's references are released as it is
		// read.
		AndroidJNI.PushLocalFrame(0);
		using (AndroidJavaClass jcUnityPlayer = new AndroidJavaClass("com.unity3d.player.UnityPlayer"))
		{
			using (AndroidJavaObject jo = jcUnityPlayer.GetStatic<AndroidJavaObject>("currentActivity"))
			{
				using (AndroidJavaObject pm = jo.Call<AndroidJavaObject>("getPackageManager"))
				{
					using (AndroidJavaObject infoList = pm.Call<AndroidJavaObject>("getInstalledApplications", 0))
					{
						int count = infoList.Call<int>("size");
						for (int i = 0; i < count; i++)
						{
							string infoPac = GetPackageName(infoList, i);
							packNameList.Add (infoPac);
						}
					}
				}
			}
		}
		AndroidJNI.PopLocalFrame(System.IntPtr.Zero);

		return packNameList;
	}

	public string GetPackageName(AndroidJavaObject InfoList, int index)
	{
		string str = string.Empty;
		AndroidJNI.AttachCurrentThread();
		AndroidJNI.PushLocalFrame(0);
		using (AndroidJavaObject info = InfoList.Call<AndroidJavaObject>("get", index))
		{
			str = info.Get<string>("packageName");
		}
		AndroidJNI.PopLocalFrame(System.IntPtr.Zero);

		return str;
	}

}

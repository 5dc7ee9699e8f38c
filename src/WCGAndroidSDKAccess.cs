/*
 * Sends a JSON string from Unity to the Android side by calling connectUnityToSDK on the current
 * Unity player activity; a null or empty string is logged before the call goes ahead.
 */
using UnityEngine;

// 手机客户端通过SDK接口方式调用SDK方法
public class WCGAndroidSDKAccess : WCGSDKAccessInterface
{

	public WCGAndroidSDKAccess()
	{
	}

	public  void connectUnityToSDK(string _jsonStr)
	{
		if (null == _jsonStr || _jsonStr.Length < 1) 
		{
			Debug.LogError(" connectUnityToSDK _jsonStr is null");
		}
        using (AndroidJavaClass jc = new AndroidJavaClass("com.unity3d.player.UnityPlayer"))
        {
            using (AndroidJavaObject jo = jc.GetStatic<AndroidJavaObject>("currentActivity"))
            {
                jo.Call("connectUnityToSDK", _jsonStr);
            }
        }
    }
}

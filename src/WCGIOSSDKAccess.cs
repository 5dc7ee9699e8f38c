/*
 * iOS side of the SDK access interface; it only logs an error for a null or empty string and sends
 * nothing.
 */
using UnityEngine;

// IOS客户端通过SDK接口方式调用SDK方法
public class WCGIOSSDKAccess : WCGSDKAccessInterface
{

	public WCGIOSSDKAccess()
	{
	}

	public  void connectUnityToSDK(string _jsonStr)
	{
		if (null == _jsonStr || _jsonStr.Length < 1) 
		{
			Debug.LogError(" connectUnityToSDK _jsonStr is null");
		}
	}
}

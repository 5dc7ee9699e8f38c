/*
 * PC side of the SDK access interface; its call does nothing.
 */
using UnityEngine;

// PC客户端通过SDK接口方式调用SDK方法
public class WCGPCSDKAccess :  MonoBehaviour , WCGSDKAccessInterface
{
	public WCGPCSDKAccess()
	{
	}

	public  void connectUnityToSDK(string _jsonStr)
	{
	}
}

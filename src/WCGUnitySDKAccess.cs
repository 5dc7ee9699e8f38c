using UnityEngine;

/// <summary>
/// Receives native messages by method name, so this script's GameObject and method name must match
/// what the native layer targets.
/// </summary>
public class WCGUnitySDKAccess : MonoBehaviour
{
    // SDK处理回调的接口，处理Android或IOS中向Unity服务端发起的调用
    public void connectSDKToUnity(string _jsonStr)
    {
        WCGSingleton<WCGSDKAccessMgr>.instance.connectSDKToUnity(_jsonStr);
    }

    // The voice SDK's events come to this object too
    void Awake()
    {
        WCGSingleton<WCGYouMeSDKMgr>.instance.SetCallback(gameObject.name);
    }

    public void OnEvent(string _strParam)
    {
        WCGSingleton<WCGYouMeSDKCallBackMgr>.instance.OnEvent(_strParam);
    }
}

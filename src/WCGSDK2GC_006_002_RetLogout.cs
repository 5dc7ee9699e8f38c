/// <summary>
/// Handles an SDK-sent logout by calling WCGSDKDataMgr.logout without reading the JSON or its
/// loginType.
/// </summary>
public class WCGSDKReturn_Logout {
    /// <summary>
    /// 登录类型
    /// </summary>
    public int loginType {
        set;
        get;
    }
}

public class WCGSDK2GC_006_002_RetLogout : _IWCGSDKToUnityCallbackDealer {
    public void sdkToUnity(string _jsonStr) {
        WCGSingleton<WCGSDKDataMgr>.instance.logout();
    }
}

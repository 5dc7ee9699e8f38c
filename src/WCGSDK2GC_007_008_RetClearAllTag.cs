/// <summary>
/// 通知游戏清空tag
/// 已登录用户
/// </summary>
public class WCGSDK2GC_007_008_RetClearAllTag : _IWCGSDKCallbackDealer {
    /// <summary>
    /// Both outcomes pass only a flag to retClearAllTag; the error code and reply text are dropped.
    /// </summary>
    public void onFail(int _errCode, string _res)
    {
        WCGSingleton<WCGSDKMainId007ProtocolMgr>.instance.retClearAllTag(false);
    }

    public void onSuc(string _res)
    {
        WCGSingleton<WCGSDKMainId007ProtocolMgr>.instance.retClearAllTag(true);
    }
}

/// <summary>
/// 通知游戏删除tag
/// 已登录用户
/// </summary>
public class WCGSDK2GC_007_007_RetDeleteTag : _IWCGSDKCallbackDealer {
    /// <summary>
    /// Both outcomes pass only a flag to retDeleteTag; the error code and reply text are dropped.
    /// </summary>
    public void onFail(int _errCode, string _res)
    {
        WCGSingleton<WCGSDKMainId007ProtocolMgr>.instance.retDeleteTag(false);
    }

    public void onSuc(string _res)
    {
        WCGSingleton<WCGSDKMainId007ProtocolMgr>.instance.retDeleteTag(true);
    }
}

/// <summary>
/// 通知游戏添加tag
/// 已登录用户
/// </summary>
public class WCGSDK2GC_007_006_RetAddTag : _IWCGSDKCallbackDealer {
    /// <summary>
    /// Both outcomes pass only a flag to retAddTag, ignoring the error code and reply text.
    /// </summary>
    public void onFail(int _errCode, string _res)
    {
        WCGSingleton<WCGSDKMainId007ProtocolMgr>.instance.retAddTag(false);
    }

    public void onSuc(string _res)
    {
        WCGSingleton<WCGSDKMainId007ProtocolMgr>.instance.retAddTag(true);
    }
}

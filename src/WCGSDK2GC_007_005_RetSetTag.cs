/// <summary>
/// 通知游戏设置tag结果
/// 已登录用户
/// </summary>
public class WCGSDK2GC_007_005_RetSetTag : _IWCGSDKCallbackDealer {
    /// <summary>
    /// Both outcomes pass only a flag to retSetTag, ignoring the error code and reply text.
    /// </summary>
    public void onFail(int _errCode, string _res)
    {
        WCGSingleton<WCGSDKMainId007ProtocolMgr>.instance.retSetTag(false);
    }

    public void onSuc(string _res)
    {
        WCGSingleton<WCGSDKMainId007ProtocolMgr>.instance.retSetTag(true);
    }
}

/// <summary>
/// 通知游戏设置alias结果
/// 已登录用户设置alias
/// </summary>
public class WCGSDK2GC_007_004_RetSetAlias : _IWCGSDKCallbackDealer {
    /// <summary>
    /// Both outcomes pass only a flag to retSetAlias; the error code and text are dropped.
    /// </summary>
    public void onFail(int _errCode, string _res)
    {
        WCGSingleton<WCGSDKMainId007ProtocolMgr>.instance.retSetAlias(false);
    }

    public void onSuc(string _res)
    {
        WCGSingleton<WCGSDKMainId007ProtocolMgr>.instance.retSetAlias(true);
    }
}

/// <summary>
/// 通知游戏SDK初始化完成
/// </summary>
public class WCGSDK2GC_007_001_RetInitPushSDK : _IWCGSDKCallbackDealer {
    /// <summary>
    /// Both outcomes pass only a flag to retInitPushSDK; the error code and reply text are dropped.
    /// </summary>
    public void onFail(int _errCode, string _res) {
        WCGSingleton<WCGSDKMainId007ProtocolMgr>.instance.retInitPushSDK(false);
    }

    public void onSuc(string _res) {
        WCGSingleton<WCGSDKMainId007ProtocolMgr>.instance.retInitPushSDK(true);
    }
}

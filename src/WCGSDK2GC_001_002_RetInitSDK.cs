/// <summary>
/// SDK返回初始化
/// </summary>
public class WCGSDK2GC_001_002_RetInitSDK : _IWCGSDKCallbackDealer {

    /// <summary>
    /// Only a false or true outcome is forwarded; the error code and reply text are not used.
    /// </summary>
    public void onFail(int _errCode, string _res) {
        WCGSingleton<WCGSDKMainId001ProtocolMgr>.instance.retInitSDK(false);
    }

    public void onSuc(string _res) {
        WCGSingleton<WCGSDKMainId001ProtocolMgr>.instance.retInitSDK(true);
    }
}

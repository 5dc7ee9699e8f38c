/// <summary>
/// SDK返回更新SDK
/// </summary>
public class WCGSDK2GC_001_003_RetUpdateSDK : _IWCGSDKCallbackDealer {

    public void onFail(int _errCode, string _res) {
        WCGSingleton<WCGSDKMainId001ProtocolMgr>.instance.retUpdateSDK(false);
    }

    /// <summary>
    /// Success forwards true and ignores the reply body; failure forwards false.
    /// </summary>
    public void onSuc(string _res) {
        WCGSingleton<WCGSDKMainId001ProtocolMgr>.instance.retUpdateSDK(true);
    }
}

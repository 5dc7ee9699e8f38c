/// <summary>
/// SDK返回新手指引环节
/// </summary>
public class WCGSDK2GC_004_003_RetADGuideFinish : _IWCGSDKCallbackDealer {

    public void onFail(int _errCode, string _res) {
        // Only false or true reaches the 004 protocol manager; the error details are dropped.
        WCGSingleton<WCGSDKMainId004ProtocalMgr>.instance.retADGuideFinish(false);
    }

    public void onSuc(string _res) {
        WCGSingleton<WCGSDKMainId004ProtocalMgr>.instance.retADGuideFinish(true);
    }
}

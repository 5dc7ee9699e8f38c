/// <summary>
/// Forwards the outcome of scheduling a local push to retLocalPush as one success flag.
/// </summary>
public class WCGSDK2GC_005_004_RetLocalPush : _IWCGSDKCallbackDealer {
    public void onFail(int _errCode, string _res) {
        WCGSingleton<WCGSDKMainId005ProtocolMgr>.instance.retLocalPush(false);
    }

    public void onSuc(string _res) {
        WCGSingleton<WCGSDKMainId005ProtocolMgr>.instance.retLocalPush(true);
    }
}

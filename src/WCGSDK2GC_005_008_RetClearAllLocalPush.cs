/// <summary>
/// Forwards the outcome of clearing every local push to retClearAllLocalPush as one success flag.
/// </summary>
public class WCGSDK2GC_005_008_RetClearAllLocalPush : _IWCGSDKCallbackDealer {
    public void onFail(int _errCode, string _res)
    {
        WCGSingleton<WCGSDKMainId005ProtocolMgr>.instance.retClearAllLocalPush(false);
    }

    public void onSuc(string _res)
    {
        WCGSingleton<WCGSDKMainId005ProtocolMgr>.instance.retClearAllLocalPush(true);
    }
}

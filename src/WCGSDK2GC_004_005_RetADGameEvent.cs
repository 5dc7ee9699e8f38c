/// <summary>
/// Forwards the outcome of an ad game event request to retADGameEvent as one success flag.
/// </summary>
public class WCGSDK2GC_004_005_RetADGameEvent : _IWCGSDKCallbackDealer
{
    public void onFail(int _errCode, string _res) {
        WCGSingleton<WCGSDKMainId004ProtocolMgr>.instance.retADGameEvent(false);
    }

    public void onSuc(string _res) {
        WCGSingleton<WCGSDKMainId004ProtocolMgr>.instance.retADGameEvent(true);
    }
}

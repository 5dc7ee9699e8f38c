/// <summary>
/// Forwards the outcome of this ad SDK request to retADMivitoSDK as one success flag.
/// </summary>
public class WCGSDK2GC_004_006_RetADMivitoSDK : _IWCGSDKCallbackDealer {
    public void onFail(int _errCode, string _res) {
        WCGSingleton<WCGSDKMainId004ProtocolMgr>.instance.retADMivitoSDK(false);
    }

    public void onSuc(string _res) {
        WCGSingleton<WCGSDKMainId004ProtocolMgr>.instance.retADMivitoSDK(true);
    }
}

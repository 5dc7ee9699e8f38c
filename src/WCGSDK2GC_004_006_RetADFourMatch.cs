/// <summary>
/// SDK返回进行四局对战环节
/// </summary>
public class WCGSDK2GC_004_006_RetADFourMatch : _IWCGSDKCallbackDealer {

    public void onFail(int _errCode, string _res) {
        // Only the outcome reaches the 004 protocol manager; the error details are dropped.
        WCGSingleton<WCGSDKMainId004ProtocalMgr>.instance.retADFourMatch(false);
    }

    public void onSuc(string _res) {
        WCGSingleton<WCGSDKMainId004ProtocalMgr>.instance.retADFourMatch(true);
    }
}

/// <summary>
/// SDK返回首次匹配环节
/// </summary>
public class WCGSDK2GC_004_004_RetADFristMatch : _IWCGSDKCallbackDealer {

    public void onFail(int _errCode, string _res) {
        // Only the outcome reaches the 004 protocol manager; the error details are dropped.
        WCGSingleton<WCGSDKMainId004ProtocalMgr>.instance.retADFristMatch(false);
    }

    public void onSuc(string _res) {
        WCGSingleton<WCGSDKMainId004ProtocalMgr>.instance.retADFristMatch(true);
    }
}

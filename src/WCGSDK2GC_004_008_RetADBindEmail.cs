/// <summary>
/// SDK返回绑定邮箱
/// </summary>
public class WCGSDK2GC_004_008_RetADBindEmail : _IWCGSDKCallbackDealer {

    public void onFail(int _errCode, string _res) {
        // Only the outcome reaches the 004 protocol manager; the error details are dropped.
        WCGSingleton<WCGSDKMainId004ProtocalMgr>.instance.retADBindEmail(false);
    }

    public void onSuc(string _res) {
        WCGSingleton<WCGSDKMainId004ProtocalMgr>.instance.retADBindEmail(true);
    }
}

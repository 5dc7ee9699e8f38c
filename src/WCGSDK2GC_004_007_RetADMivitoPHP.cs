/// <summary>
/// SDK返回机械手PHP
/// </summary>
public class WCGSDK2GC_004_007_RetADMivitoPHP : _IWCGSDKCallbackDealer {

    public void onFail(int _errCode, string _res) {
        // Only the outcome reaches the 004 protocol manager; the error details are dropped.
        WCGSingleton<WCGSDKMainId004ProtocalMgr>.instance.retADMivitoPHP(false);
    }

    public void onSuc(string _res) {
        WCGSingleton<WCGSDKMainId004ProtocalMgr>.instance.retADMivitoPHP(true);
    }
}

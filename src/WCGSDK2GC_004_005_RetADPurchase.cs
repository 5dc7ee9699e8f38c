/// <summary>
/// SDK返回购买道具
/// </summary>
public class WCGSDK2GC_004_005_RetADPurchase : _IWCGSDKCallbackDealer {

    public void onFail(int _errCode, string _res) {
        // Only the outcome reaches the 004 protocol manager; the error details are dropped.
        WCGSingleton<WCGSDKMainId004ProtocalMgr>.instance.retADPurchase(false);
    }

    public void onSuc(string _res) {
        WCGSingleton<WCGSDKMainId004ProtocalMgr>.instance.retADPurchase(true);
    }
}

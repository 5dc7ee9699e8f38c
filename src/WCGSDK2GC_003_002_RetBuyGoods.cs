/// <summary>
/// SDK返回内购
/// </summary>
public class WCGSDK2GC_003_002_RetBuyGoods : _IWCGSDKCallbackDealer {

    public void onFail(int _errCode, string _res) {
        // Only the outcome is forwarded; the error code and reply body are not read.
        WCGSingleton<WCGSDKMainId003ProtocolMgr>.instance.retBuyGoods(false);
    }

    public void onSuc(string _res) {
        WCGSingleton<WCGSDKMainId003ProtocolMgr>.instance.retBuyGoods(true);
    }
}

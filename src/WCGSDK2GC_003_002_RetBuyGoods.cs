/// <summary>
/// SDK返回内购
/// </summary>
public class WCGSDK2GC_003_002_RetBuyGoods : _IWCGSDKCallbackDealer {

    /// <summary>
    /// Both results are ignored.
    /// </summary>
    public void onFail(int _errCode, string _res) {
        
    }

    public void onSuc(string _res) {

    }
}

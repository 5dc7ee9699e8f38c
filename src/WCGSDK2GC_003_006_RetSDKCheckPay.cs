/// <summary>
/// Holds the shown price string, and reports a pay check to retSDKCheckPay as one flag, ignoring
/// the reply text.
/// </summary>
public class WCGSDKReturn_SDKShowPrice {
    public string sdkShowPrice = null;
}


public class WCGSDK2GC_003_006_RetSDKCheckPay : _IWCGSDKCallbackDealer
{
    public void onFail(int _errCode, string _res)
    {
        WCGSingleton<WCGSDKMainId003ProtocolMgr>.instance.retSDKCheckPay(false);
    }

    public void onSuc(string _res)
    {
        WCGSingleton<WCGSDKMainId003ProtocolMgr>.instance.retSDKCheckPay(true);
    }
}

/// <summary>
/// Holds an order id with an SDK value, and turns the SDK's reply on price display into
/// retIsHaveSDKShowPrice. The first flag is request success. The second is true only when
/// isHaveSDKShowPrice equals 1.
/// </summary>
public class WCGSDKReturn_GameOrderId {
    public string orderId = null;
    public string sdkValue = null;
}

/// <summary>
/// 通知游戏是否SDK支持显示价格
/// </summary>
public class WCGSDK2GC_003_004_RetIsHaveSDKShowPrice : _IWCGSDKCallbackDealer
{
    public void onFail(int _errCode, string _res)
    {
        // On failure both flags are false, and the error code and text are dropped.
        WCGSingleton<WCGSDKMainId003ProtocolMgr>.instance.retIsHaveSDKShowPrice(false, false);
    }

    public void onSuc(string _res)
    {
        WCGSDKReturn_IsHaveSDKShowPrice _obj = LitJson.JsonMapper.ToObject<WCGSDKReturn_IsHaveSDKShowPrice>(_res);
        if (_obj !=  null)
        {
            WCGSingleton<WCGSDKMainId003ProtocolMgr>.instance.retIsHaveSDKShowPrice(true, _obj.isHaveSDKShowPrice == 1);
        }
        else
        {
            // A null parse still counts as a successful request but reports no price support.
            WCGSingleton<WCGSDKMainId003ProtocolMgr>.instance.retIsHaveSDKShowPrice(true, false);
        }
    }
}

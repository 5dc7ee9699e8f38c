/// <summary>
/// Carries the SDK's price-support flag, and passes the SDK's show-price reply to retSDKShowPrice
/// as a success flag plus the sdkShowPrice string.
/// </summary>
public class WCGSDKReturn_IsHaveSDKShowPrice {
    public int isHaveSDKShowPrice = 0;
}


/// <summary>
/// 通知游戏SDK显示价格
/// </summary>
public class WCGSDK2GC_003_005_RetSDKShowPrice : _IWCGSDKCallbackDealer
{
    public void onFail(int _errCode, string _res)
    {
        // A failed request passes null in place of a price string.
        WCGSingleton<WCGSDKMainId003ProtocolMgr>.instance.retSDKShowPrice(false, null);
    }

    public void onSuc(string _res)
    {
        WCGSDKReturn_SDKShowPrice _obj = LitJson.JsonMapper.ToObject<WCGSDKReturn_SDKShowPrice>(_res);
        if (_obj != null)
        {
            WCGSingleton<WCGSDKMainId003ProtocolMgr>.instance.retSDKShowPrice(true, _obj.sdkShowPrice);
        }
        else
        {
            // A null parse is a success with a null price, so callers must handle null either way.
            WCGSingleton<WCGSDKMainId003ProtocolMgr>.instance.retSDKShowPrice(true, null);
        }
    }
}

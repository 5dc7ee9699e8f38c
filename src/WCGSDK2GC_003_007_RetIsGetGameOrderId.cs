/// <summary>
/// Turns the SDK's reply on fetching a game order id into retIsGetGameOrderId. The first argument
/// is request success. The second is true only when IsGetGameOrderId equals 1.
/// </summary>
public class WCGSDK2GC_003_007_RetIsGetGameOrderId : _IWCGSDKCallbackDealer
{
    public void onFail(int _errCode, string _res)
    {
        WCGSingleton<WCGSDKMainId003ProtocolMgr>.instance.retIsGetGameOrderId(false, false);
    }

    public void onSuc(string _res)
    {
        WCGSDKReturn_IsGetGameOrderId _obj = LitJson.JsonMapper.ToObject<WCGSDKReturn_IsGetGameOrderId>(_res);
        if (_obj != null)
        {
            WCGSingleton<WCGSDKMainId003ProtocolMgr>.instance.retIsGetGameOrderId(true, _obj.IsGetGameOrderId == 1);
        }
        else
        {
            // A null parse counts as success with no order-id support.
            WCGSingleton<WCGSDKMainId003ProtocolMgr>.instance.retIsGetGameOrderId(true, false);
        }
    }
}

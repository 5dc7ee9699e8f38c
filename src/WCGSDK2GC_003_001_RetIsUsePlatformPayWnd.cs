/// <summary>
/// SDK返回是否使用平台充值界面
/// </summary>
public class WCGSDK2GC_003_001_RetIsUsePlatformPayWnd : _IWCGSDKCallbackDealer {

    public void onFail(int _errCode, string _res) {
        // Failure reports "not successful" and "do not use the platform window".
        WCGSingleton<WCGSDKMainId003ProtocolMgr>.instance.retIsUsePlatformPayWnd(false, false);
    }

    public void onSuc(string _res) {
        WCGSDKReturn_IsUsePlatformPayWnd _obj = LitJson.JsonMapper.ToObject<WCGSDKReturn_IsUsePlatformPayWnd>(_res);
        // Success is reported even when parsing gives null; the platform window is chosen only
        // when isUsePlatformPayWnd equals 1.
        WCGSingleton<WCGSDKMainId003ProtocolMgr>.instance.retIsUsePlatformPayWnd(true, _obj != null && _obj.isUsePlatformPayWnd == 1);
    }
}

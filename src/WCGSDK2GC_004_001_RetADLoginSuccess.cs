/// <summary>
/// SDK返回登录成功
/// </summary>
public class WCGSDK2GC_004_001_RetADLoginSuccess : _IWCGSDKCallbackDealer {

    public void onFail(int _errCode, string _res) {
        // Only false or true reaches the 004 protocol manager; the error details are dropped.
        WCGSingleton<WCGSDKMainId004ProtocalMgr>.instance.retADLoginSuccess(false);
    }

    public void onSuc(string _res) {
        WCGSingleton<WCGSDKMainId004ProtocalMgr>.instance.retADLoginSuccess(true);
    }
}

/// <summary>
/// SDK返回是否使用平台充值界面
/// </summary>
public class WCGSDK2GC_003_001_RetIsUsePlatformPayWnd : _IWCGSDKCallbackDealer {

    /// <summary>
    /// Both results are ignored.
    /// </summary>
    public void onFail(int _errCode, string _res) {
        
    }

    public void onSuc(string _res) {

    }
}

/// <summary>
/// SDK返回游戏调回登陆界面
/// </summary>
public class WCGSDK2GC_002_003_RetGameReturnLoginScreen : _IWCGSDKCallbackDealer {

    /// <summary>
    /// Both the failure and the success reply are accepted and ignored here.
    /// </summary>
    public void onFail(int _errCode, string _res) {
        
    }

    public void onSuc(string _res) {

    }
}

/// <summary>
/// SDK返回退出SDK方式
/// </summary>
public class WCGSDK2GC_002_005_RetSDKLogoutType : _IWCGSDKCallbackDealer {

    /// <summary>
    /// Both the failure and the success reply are accepted and ignored here.
    /// </summary>
    public void onFail(int _errCode, string _res) {
        
    }

    public void onSuc(string _res) {

    }
}

/// <summary>
/// SDK返回进入用户中心并定位到相应位置
/// </summary>
public class WCGSDK2GC_002_008_RetProcessUserCenterByIndex : _IWCGSDKCallbackDealer {

    /// <summary>
    /// Both the failure and the success reply are accepted and ignored here.
    /// </summary>
    public void onFail(int _errCode, string _res) {
        
    }

    public void onSuc(string _res) {

    }
}

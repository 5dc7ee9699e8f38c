/// <summary>
/// SDK返回用户中心消息量
/// </summary>
public class WCGSDK2GC_002_006_RetUserCenterAmount : _IWCGSDKCallbackDealer {

    /// <summary>
    /// Both the failure and the success reply are accepted and ignored here.
    /// </summary>
    public void onFail(int _errCode, string _res) {
        
    }

    public void onSuc(string _res) {

    }
}

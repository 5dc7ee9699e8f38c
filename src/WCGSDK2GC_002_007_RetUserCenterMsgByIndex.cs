/// <summary>
/// SDK返回用户中心按照索引显示
/// </summary>
public class WCGSDK2GC_002_007_RetUserCenterMsgByIndex : _IWCGSDKCallbackDealer {

    /// <summary>
    /// Both the failure and the success reply are accepted and ignored here.
    /// </summary>
    public void onFail(int _errCode, string _res) {
        
    }

    public void onSuc(string _res) {

    }
}

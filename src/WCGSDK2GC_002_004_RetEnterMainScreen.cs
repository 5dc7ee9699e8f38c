/// <summary>
/// SDK返回进入大厅界面
/// </summary>
public class WCGSDK2GC_002_004_RetEnterMainScreen : _IWCGSDKCallbackDealer {

    /// <summary>
    /// Both the failure and the success reply are accepted and ignored here.
    /// </summary>
    public void onFail(int _errCode, string _res) {
        
    }

    public void onSuc(string _res) {

    }
}

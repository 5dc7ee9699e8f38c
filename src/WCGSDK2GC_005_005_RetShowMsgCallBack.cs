/// <summary>
/// Forwards the outcome of sending a dialog button event back to retShowMsgCallBack as one flag.
/// </summary>
public class WCGSDK2GC_005_005_RetShowMsgCallBack : _IWCGSDKCallbackDealer {
    public void onFail(int _errCode, string _res) {
        WCGSingleton<WCGSDKMainId005ProtocolMgr>.instance.retShowMsgCallBack(false);
    }

    public void onSuc(string _res) {
        WCGSingleton<WCGSDKMainId005ProtocolMgr>.instance.retShowMsgCallBack(true);
    }
}

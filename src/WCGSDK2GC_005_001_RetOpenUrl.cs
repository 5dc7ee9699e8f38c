/// <summary>
/// Reports whether opening a web page worked to retOpenUrl. A failure also logs an error; the reply
/// text is dropped.
/// </summary>
public class WCGSDK2GC_005_001_RetOpenUrl : _IWCGSDKCallbackDealer {
    public void onFail(int _errCode, string _res) {
        UnityEngine.Debug.LogError("打开网页失败");
        WCGSingleton<WCGSDKMainId005ProtocolMgr>.instance.retOpenUrl(false);
    }

    public void onSuc(string _res) {
        WCGSingleton<WCGSDKMainId005ProtocolMgr>.instance.retOpenUrl(true);
    }
}

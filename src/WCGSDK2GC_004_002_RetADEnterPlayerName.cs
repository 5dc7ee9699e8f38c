/// <summary>
/// SDK返回游戏内互动环节
/// </summary>
public class WCGSDK2GC_004_002_RetADEnterPlayerName : _IWCGSDKCallbackDealer {

    public void onFail(int _errCode, string _res) {
        // Only false or true reaches the 004 protocol manager; the error details are dropped.
        WCGSingleton<WCGSDKMainId004ProtocalMgr>.instance.retADEnterPlayerName(false);
    }

    public void onSuc(string _res) {
        WCGSingleton<WCGSDKMainId004ProtocalMgr>.instance.retADEnterPlayerName(true);
    }
}

/// <summary>
/// SDK返回游戏账号绑定状态
/// </summary>
public class WCGSDK2GC_002_010_RetIsGuestBind : _IWCGSDKCallbackDealer {

    public void onFail(int _errCode, string _res) {
        // Failure forwards "not successful, not bound".
        WCGSingleton<WCGSDKMainId002ProtocolMgr>.instance.retGuestBindState(false, false);
    }

    public void onSuc(string _res) {
        // Only a bindState of exactly 1 counts as bound, so 0, 2 or any other value gives false.
        // An unparsed reply is reported as failure.
        WCGSDKReturn_IsBindGuest _ret = LitJson.JsonMapper.ToObject<WCGSDKReturn_IsBindGuest>(_res);
        if(_ret != null)
            WCGSingleton<WCGSDKMainId002ProtocolMgr>.instance.retGuestBindState(true, _ret.bindState == 1);
        else
            WCGSingleton<WCGSDKMainId002ProtocolMgr>.instance.retGuestBindState(false, false);
    }
}

public class WCGSDKReturn_IsBindGuest {

    public int bindState;

}

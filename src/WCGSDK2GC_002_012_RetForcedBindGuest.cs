/// <summary>
/// SDK返回强制绑定账号
/// </summary>
public class WCGSDK2GC_002_012_RetForcedBindGuest : _IWCGSDKCallbackDealer {

    public void onFail(int _errCode, string _res) {
        // Failure forwards a bind state of 0 and the NONE login type to the forced-bind handler.
        WCGSingleton<WCGSDKMainId002ProtocolMgr>.instance.retForcedBindGuest(false, 0, EWCGAppLoginPlatformType.NONE);
    }

    public void onSuc(string _res) {
        // Passes the bindstate int unchanged and casts loginType to EWCGAppLoginPlatformType. A
        // null parse result gives the same arguments as a failure.
        WCGSDKReturn_ForcedBindGuest _ret = LitJson.JsonMapper.ToObject<WCGSDKReturn_ForcedBindGuest>(_res);
        if (_ret != null)
            WCGSingleton<WCGSDKMainId002ProtocolMgr>.instance.retForcedBindGuest(true, _ret.bindstate, (EWCGAppLoginPlatformType)_ret.loginType);
        else
            WCGSingleton<WCGSDKMainId002ProtocolMgr>.instance.retForcedBindGuest(false, 0, EWCGAppLoginPlatformType.NONE);
    }
}

public class WCGSDKReturn_ForcedBindGuest {

    public int loginType;

    public int bindstate;
}

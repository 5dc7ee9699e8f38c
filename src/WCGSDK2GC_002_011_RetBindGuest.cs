/// <summary>
/// SDK返回绑定账号
/// </summary>
public class WCGSDK2GC_002_011_RetBindGuest : _IWCGSDKCallbackDealer {

    public void onFail(int _errCode, string _res) {
        // Failure forwards a bind state of 0 and the NONE login type.
        WCGSingleton<WCGSDKMainId002ProtocolMgr>.instance.retBindGuest(false, 0, EWCGAppLoginPlatformType.NONE);
    }

    public void onSuc(string _res) {
        // The raw bindstate int is passed on unchanged and the int loginType is cast to the enum.
        // A reply that parses to null is treated like a failure.
        WCGSDKReturn_BindGuest _ret = LitJson.JsonMapper.ToObject<WCGSDKReturn_BindGuest>(_res);
        if (_ret != null)
            WCGSingleton<WCGSDKMainId002ProtocolMgr>.instance.retBindGuest(true, _ret.bindstate, (EWCGAppLoginPlatformType)_ret.loginType);
        else
            WCGSingleton<WCGSDKMainId002ProtocolMgr>.instance.retBindGuest(false, 0, EWCGAppLoginPlatformType.NONE);
    }
}

public class WCGSDKReturn_BindGuest {

    public int loginType;

    public int bindstate;
}

/// <summary>
/// SDK返回登录
/// </summary>
public class WCGSDK2GC_002_002_RetLogin : _IWCGSDKCallbackDealer {

    public void onFail(int _errCode, string _res) {
        // On failure, false is forwarded with no login data.
        WCGSingleton<WCGSDKMainId002ProtocolMgr>.instance.retLogin(false, null);
    }

    public void onSuc(string _res) {
        // The reply is parsed twice: the outer object gives loginType, and its loginResult string
        // is parsed into PHPLoginCallBackData.
        WCGSDKReturn_Login _ret = LitJson.JsonMapper.ToObject<WCGSDKReturn_Login>(_res);
        if (_ret != null) {
            PHPLoginCallBackData _phpData = LitJson.JsonMapper.ToObject<PHPLoginCallBackData>(_ret.loginResult);
            _phpData.loginType = (EWCGAppLoginPlatformType)_ret.loginType;

            // The login type is saved locally before retLogin is called.
            WCGSDKLocalSave.instance.saveLastLoginType(_phpData.loginType);

            WCGSingleton<WCGSDKMainId002ProtocolMgr>.instance.retLogin(true, _phpData);
        }
    }
}

/// <summary>
/// Same shape as the auto-login reply.
/// </summary>
public class WCGSDKReturn_Login {

    public int loginType;

    public string loginResult;
}

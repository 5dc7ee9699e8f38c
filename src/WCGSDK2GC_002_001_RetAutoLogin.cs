/// <summary>
/// SDK返回自动登录
/// </summary>
public class WCGSDK2GC_002_001_RetAutoLogin : _IWCGSDKCallbackDealer {

    /// <summary>
    /// On failure, the result is forwarded as false with no login data.
    /// </summary>
    public void onFail(int _errCode, string _res) {
        WCGSingleton<WCGSDKMainId002ProtocolMgr>.instance.retAutoLogin(false, null);
    }

    public void onSuc(string _res) {
        // Parsing takes two steps: loginResult is itself a JSON string, which is parsed into
        // PHPLoginCallBackData.
        WCGSDKReturn_AutoLogin _ret = LitJson.JsonMapper.ToObject<WCGSDKReturn_AutoLogin>(_res);
        if (_ret != null) {
            PHPLoginCallBackData _phpData = LitJson.JsonMapper.ToObject<PHPLoginCallBackData>(_ret.loginResult);
            // The login type comes from the outer reply and overwrites the inner one. It is saved
            // locally before the result is forwarded, so the last login type is stored before
            // retAutoLogin runs.
            _phpData.loginType = (EWCGAppLoginPlatformType)_ret.loginType;

            WCGSDKLocalSave.instance.saveLastLoginType(_phpData.loginType);

            WCGSingleton<WCGSDKMainId002ProtocolMgr>.instance.retAutoLogin(true, _phpData);
        } else {
            // When the outer reply parses to null, it is reported the same way as a failure.
            WCGSingleton<WCGSDKMainId002ProtocolMgr>.instance.retAutoLogin(false, null);
        }
    }
}

/// <summary>
/// The outer reply pairs an int login type with the inner JSON text.
/// </summary>
public class WCGSDKReturn_AutoLogin {

    public int loginType;

    public string loginResult;
}

/// <summary>
/// Filled from the inner loginResult JSON, except loginType, which is set afterwards from the outer
/// reply.
/// </summary>
public class PHPLoginCallBackData {

    public EWCGAppLoginPlatformType loginType;

    /// <summary>
    /// php的返回标志
    /// </summary>
    public int state;

    /// <summary>
    /// php的返回错误信息
    /// </summary>
    public string msg;

    /// <summary>
    /// php的返回uid
    /// </summary>
    public int id;

    /// <summary>
    /// php的返回token
    /// </summary>
    public string token;

    /// <summary>
    /// SDK的返回玩家信息
    /// </summary>
    public string player_info;
}

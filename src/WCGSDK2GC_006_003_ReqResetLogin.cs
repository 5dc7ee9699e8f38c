/// <summary>
/// Lets the SDK force a re-login. It marks auto re-login, stores the login type from the JSON, then
/// logs out.
/// </summary>
public class WCGSDKReturn_ResetLogin {
    /// <summary>
    /// 登录类型
    /// </summary>
    public int loginType {
        set;
        get;
    }
}

public class WCGSDK2GC_006_003_ReqResetLogin : _IWCGSDKToUnityCallbackDealer
{
    public void sdkToUnity(string _jsonStr)
    {
        WCGSDKReturn_ResetLogin _loginTypeObj = LitJson.JsonMapper.ToObject<WCGSDKReturn_ResetLogin>(_jsonStr);

        WCGSingleton<WCGSDKDataMgr>.instance.isReAutoLogin = true;
        // Enum.ToObject does not check the value, e.g. loginType 3 becomes enum value 3 even if no
        // member has it.
        WCGSingleton<WCGSDKDataMgr>.instance.reAutoLoginType = (EWCGAppLoginPlatformType)System.Enum.ToObject(typeof(EWCGAppLoginPlatformType), _loginTypeObj.loginType);
        // Logout runs after both fields are set, so whatever it starts sees the new flag and type.
        WCGSingleton<WCGSDKDataMgr>.instance.logout();
    }
}

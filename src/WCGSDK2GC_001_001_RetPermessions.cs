/// <summary>
/// 游戏返回权限列表
/// </summary>
public class WCGSDK2GC_001_001_RetPermessions : _IWCGSDKCallbackDealer {

    /// <summary>
    /// On failure, the error code and text are dropped, and null is forwarded in place of the
    /// parsed result.
    /// </summary>
    public void onFail(int _errCode, string _res) {
        WCGSingleton<WCGSDKMainId001ProtocolMgr>.instance.retPermessions(false, null);
    }

    public void onSuc(string _res) {
        // LitJson maps the reply's JSON keys onto the public properties of
        // WCGSDKReturn_SDKPermessions.
        WCGSDKReturn_SDKPermessions _ret = LitJson.JsonMapper.ToObject<WCGSDKReturn_SDKPermessions>(_res);
        WCGSingleton<WCGSDKMainId001ProtocolMgr>.instance.retPermessions(true, _ret);
    }
}

/// <summary>
/// Carries a single language string.
/// </summary>
public class WCGSDKReturn_SDKPermessions {

    public string language { get; set; }
}

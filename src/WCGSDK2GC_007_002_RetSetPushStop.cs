/// <summary>
/// 通知游戏推送开关
/// </summary>
public class WCGSDKReturn_SetPushStop {
    /// <summary>
    /// 1 means push is stopped; any other value, including the default 0, means it runs.
    /// </summary>
    public int isStopPush = 0;
}


public class WCGSDK2GC_007_002_RetSetPushStop : _IWCGSDKCallbackDealer {
    public void onFail(int _errCode, string _res)
    {
        // On failure the stop flag is true, so callers treat push as stopped.
        WCGSingleton<WCGSDKMainId007ProtocolMgr>.instance.retSetPushStop(false, true);
    }

    public void onSuc(string _res)
    {
        WCGSDKReturn_SetPushStop _obj = LitJson.JsonMapper.ToObject<WCGSDKReturn_SetPushStop>(_res);
        if (_obj != null)
        {
            // E.g. isStopPush 1 passes true and 0 passes false.
            WCGSingleton<WCGSDKMainId007ProtocolMgr>.instance.retSetPushStop(true, _obj.isStopPush == 1);
        }
        else
        {
            // A null parse also reports push as stopped.
            WCGSingleton<WCGSDKMainId007ProtocolMgr>.instance.retSetPushStop(true, true);
        }
    }
}

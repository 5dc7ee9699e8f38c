/// <summary>
/// 通知游戏推送开关
/// </summary>
public class WCGSDKReturn_GetPushStop {
    /// <summary>
    /// 1 means push is stopped; 0 or any other value means it runs.
    /// </summary>
    public int isStopPush=0;
}

public class WCGSDK2GC_007_003_RetGetPushStop : _IWCGSDKCallbackDealer {
    public void onFail(int _errCode, string _res)
    {
        // Failure reports push as stopped, the cautious default.
        WCGSingleton<WCGSDKMainId007ProtocolMgr>.instance.retGetPushStop(false, true);
    }

    public void onSuc(string _res)
    {
        WCGSDKReturn_GetPushStop _obj = LitJson.JsonMapper.ToObject<WCGSDKReturn_GetPushStop>(_res);
        if (_obj != null)
        {
            // Only isStopPush equal to 1 reports stopped.
            WCGSingleton<WCGSDKMainId007ProtocolMgr>.instance.retGetPushStop(true, _obj.isStopPush == 1);
        }
        else
        {
            // A null parse is a success but still reports push as stopped.
            WCGSingleton<WCGSDKMainId007ProtocolMgr>.instance.retGetPushStop(true, true);
        }
    }
}

/// <summary>
/// eventId is cast to EWCGMivitoPHPEventIndex by the handler below.
/// </summary>
public class WCGSDKReturn_ADMivitoPHP {
    /// <summary>
    /// 事件标识
    /// </summary>
    public int eventId {
        set;
        get;
    }

    /// <summary>
    /// 事件信息
    /// </summary>
    public string Info {
        set;
        get;
    }
}

/// <summary>
/// Pushed by the platform without a request, so there is no failure path.
/// </summary>
public class WCGSDK2GC_006_001_RetADMivitoPHP : _IWCGSDKToUnityCallbackDealer
{
    public void sdkToUnity(string _jsonStr)
    {
        WCGSDKReturn_ADMivitoPHP _obj = LitJson.JsonMapper.ToObject<WCGSDKReturn_ADMivitoPHP>(_jsonStr);
        if (_obj != null)
        {
            // The int eventId is cast straight to the enum; values outside the enum pass through
            // unchecked.
            WCGSingleton<WCGSDKMainId004ProtocolMgr>.instance.processAD(string.Empty, (EWCGMivitoPHPEventIndex)_obj.eventId, _obj.Info, true, false);
        }
    }
}

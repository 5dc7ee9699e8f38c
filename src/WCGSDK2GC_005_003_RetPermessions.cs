/// <summary>
/// Ties a permission reply back to its request by callbackId and passes it, with a success flag, to
/// retPermessions.
/// </summary>
public class WCGSDKReturn_Permessions {
    /// <summary>
    /// 请求标识
    /// </summary>
    public int callbackId = 0;
}

public class WCGSDK2GC_005_003_RetPermessions : _IWCGSDKCallbackDealer {
    public void onFail(int _errCode, string _res) {
        // Failure parses the reply too, so a failed request can still be matched to its
        // callbackId.
        WCGSDKReturn_Permessions _obj = LitJson.JsonMapper.ToObject<WCGSDKReturn_Permessions>(_res);
        if (_obj != null)
        {
            WCGSingleton<WCGSDKMainId005ProtocolMgr>.instance.retPermessions(false, _obj.callbackId);
        }
        else
        {
            // A null parse falls back to callbackId 0, which is also the field default when the
            // JSON omits it.
            WCGSingleton<WCGSDKMainId005ProtocolMgr>.instance.retPermessions(false, 0);
        }
    }

    public void onSuc(string _res) {
        WCGSDKReturn_Permessions _obj = LitJson.JsonMapper.ToObject<WCGSDKReturn_Permessions>(_res);
        if (_obj != null)
        {
            WCGSingleton<WCGSDKMainId005ProtocolMgr>.instance.retPermessions(true, _obj.callbackId);
        }
        else
        {
            // So does a null parse on success; 0 therefore never tells the caller which request
            // finished.
            WCGSingleton<WCGSDKMainId005ProtocolMgr>.instance.retPermessions(true, 0);
        }

    }
}

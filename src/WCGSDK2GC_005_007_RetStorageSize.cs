/// <summary>
/// Reads the game's storage size from the SDK reply and passes it to retStorageSize.
/// </summary>
public class WCGSDKReturn_StorageSize {
    /// <summary>
    /// 游戏存储空间大小
    /// </summary>
    public string size = null;
}

public class WCGSDK2GC_005_007_RetStorageSize : _IWCGSDKCallbackDealer {
    public void onFail(int _errCode, string _res)
    {
        // Failure reports 0 bytes.
        WCGSingleton<WCGSDKMainId005ProtocolMgr>.instance.retStorageSize(false, 0L);
    }

    public void onSuc(string _res)
    {
        WCGSDKReturn_StorageSize _obj = LitJson.JsonMapper.ToObject<WCGSDKReturn_StorageSize>(_res);
        if (_obj != null)
        {
            // The string size is read with long.Parse, e.g. "2048" becomes 2048L.
            WCGSingleton<WCGSDKMainId005ProtocolMgr>.instance.retStorageSize(true, long.Parse(_obj.size));
        }
        else
        {
            // A null parse is treated as a failure, with 0 bytes.
            WCGSingleton<WCGSDKMainId005ProtocolMgr>.instance.retStorageSize(false, 0L);
        }
    }
}

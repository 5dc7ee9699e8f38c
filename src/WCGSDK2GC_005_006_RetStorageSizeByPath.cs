/// <summary>
/// Reads the byte count used by a custom storage path and passes it to retStorageSizeByPath.
/// </summary>
public class WCGSDKReturn_StorageSizeByPath {
    /// <summary>
    /// 自定义存储路径所用空间（单位：字节）
    /// </summary>
    public string size = null;
}

public class WCGSDK2GC_005_006_RetStorageSizeByPath : _IWCGSDKCallbackDealer {
    public void onFail(int _errCode, string _res)
    {
        // Failure reports 0 bytes.
        WCGSingleton<WCGSDKMainId005ProtocolMgr>.instance.retStorageSizeByPath(false, 0L);
    }

    public void onSuc(string _res)
    {
        WCGSDKReturn_StorageSizeByPath _obj = LitJson.JsonMapper.ToObject<WCGSDKReturn_StorageSizeByPath>(_res);
        if (_obj != null)
        {
            // size comes as a decimal string and is read with long.Parse, e.g. "1048576" gives
            // 1048576L.
            WCGSingleton<WCGSDKMainId005ProtocolMgr>.instance.retStorageSizeByPath(true, long.Parse(_obj.size));
        }
        else
        {
            // Unlike most handlers here, a null parse is reported as a failure with 0 bytes.
            WCGSingleton<WCGSDKMainId005ProtocolMgr>.instance.retStorageSizeByPath(false, 0L);
        }
    }
}

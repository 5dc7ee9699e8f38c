/// <summary>
/// SDK返回SDK配置
/// </summary>
public class WCGSDK2GC_001_004_RetSDKConfig : _IWCGSDKCallbackDealer {

    /// <summary>
    /// Failure forwards false with null, so retSDKConfig must handle a missing config.
    /// </summary>
    public void onFail(int _errCode, string _res) {
        WCGSingleton<WCGSDKMainId001ProtocolMgr>.instance.retSDKConfig(false, null);
    }

    public void onSuc(string _res) {
        // LitJson fills the device fields from matching JSON keys.
        WCGSDKReturn_SDKConfig _ret = LitJson.JsonMapper.ToObject<WCGSDKReturn_SDKConfig>(_res);
        WCGSingleton<WCGSDKMainId001ProtocolMgr>.instance.retSDKConfig(true, _ret);
    }
}

/// <summary>
/// Device details reported by the SDK: every field is a string except numCores, which is an int, so
/// a JSON core count must be numeric.
/// </summary>
public class WCGSDKReturn_SDKConfig {

    public string udid { get; set; }

    public string osVersion { get; set; }

    public string deviceModel { get; set; }

    public string macAddress { get; set; }

    public string networkCode { get; set; }

    public string networkType { get; set; }

    public string deviceResolution { get; set; }

    public string language { get; set; }

    public string totalMemory { get; set; }

    public int numCores { get; set; }

    public string maxCpuFrequence { get; set; }

    public string minCpuFrequence { get; set; }
}

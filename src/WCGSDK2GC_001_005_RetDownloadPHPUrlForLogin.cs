/*
 * Handles the SDK's answer to the PHP login-address request. On success, the config string inside
 * the reply is stored in WCGPHPConfigMgr. On failure, a task is queued through ALMonoTaskMgr that
 * asks for the config again.
 */
using GarvaFen;

/// <summary>
/// PHP请求地址
/// </summary>
public class WCGSDK2GC_001_005_RetDownloadPHPUrlForLogin : _IWCGSDKCallbackDealer {

    public void onFail(int _errCode, string _res) {
        // The error is not inspected; every failure is answered by asking again, with 1f passed as
        // the task's extra argument.
        ALMonoTaskMgr.instance.addMonoTask(new ALCommonActionMonoTask(() => {
            WCGSingleton<WCGPHPConfigMgr>.instance.reqDownloadPHPUrlForLoginConfig(WCGPStageLogin.instance._onCheckClientVersionUpdateFinish);
        }), 1f);
    }

    public void onSuc(string _res) {
        WCGSDKReturn_PHPUrlForLoginConfig _ret = LitJson.JsonMapper.ToObject<WCGSDKReturn_PHPUrlForLoginConfig>(_res);
        WCGSingleton<WCGPHPConfigMgr>.instance.setPHPUrlForLoginConfig(_ret.phpUrlForLoginConfig);

    }
}

public class WCGSDKReturn_PHPUrlForLoginConfig {

    public string phpUrlForLoginConfig;
}

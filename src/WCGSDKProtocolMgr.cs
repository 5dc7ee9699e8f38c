using UnityEngine;

/// <summary>
/// SDK的协议管理类
/// </summary>
public class WCGSDKProtocolMgr : WCGSingleton<WCGSDKProtocolMgr>
{
    /// <summary>
    /// 注册SDK的全部回调协议
    /// </summary>
    public void regSDKProtocol()
    {
        //注册账号统计回调
        WCGSingleton<WCGSDKToUnityCallBackMgr>.instance.regCallback(6, 1, new WCGSDK2GC_006_001_RetADMivitoPHP());
        //注册登出主动请求回调
        WCGSingleton<WCGSDKToUnityCallBackMgr>.instance.regCallback(6, 2, new WCGSDK2GC_006_002_RetLogout());
        //注册切换账号回调
        WCGSingleton<WCGSDKToUnityCallBackMgr>.instance.regCallback(6, 3, new WCGSDK2GC_006_003_ReqResetLogin());
        //注册显示自定义一按钮广告
        WCGSingleton<WCGSDKToUnityCallBackMgr>.instance.regCallback(6, 4, new WCGSDK2GC_006_004_ReqShowOneBtn());
        //注册显示自定义两按钮广告
        WCGSingleton<WCGSDKToUnityCallBackMgr>.instance.regCallback(6, 5, new WCGSDK2GC_006_005_ReqShowTwoBtn());
    }
}

/// <summary>
/// 游戏开活动公告
/// 游戏前更新公告接口
/// </summary>
using System;
using UnityEngine;
/// <summary>
/// Requests the pre-game notice through the SDK bridge and keeps the text the reply hands back,
/// then resumes the caller's flow.
/// </summary>
public class WCGGameBeforeNoticeMgr : WCGSingleton<WCGGameBeforeNoticeMgr>
{
    /// <summary>
    /// Starts empty and is replaced only by a non-null setGameBeforeNoticeMsg argument.
    /// </summary>
    string _m_sGameBeforeNoticeMsg;
    System.Action _m_dGameBeforeNoticeSuc;

    public WCGGameBeforeNoticeMgr()
    {
        _m_sGameBeforeNoticeMsg = string.Empty;
    }

    public string gameBeforeNoticeMsg
    {
        get
        {
            return _m_sGameBeforeNoticeMsg;
        }
    }

    /// <summary>
    /// 请求游戏前更新公告
    /// </summary>
    public void reqGameBeforeNotice(System.Action _onGameBeforeNoticeSuc)
    {
        // Stored before the checks so the early exits and the later SDK reply all resume the same
        // callback.
        _m_dGameBeforeNoticeSuc = _onGameBeforeNoticeSuc;
        // With no login PHP URL, or a config that did not download, the notice is skipped and the
        // flow continues at once.
        if (WCGSingleton<WCGGame>.instance.mainCamera.platInfo.phpUrlForLogin == null
            || WCGSingleton<WCGGame>.instance.mainCamera.platInfo.phpUrlForLogin.Length == 0)
        {
            Debug.Log("PHP URL 没有配置");
            if (_m_dGameBeforeNoticeSuc != null)
            {
                _m_dGameBeforeNoticeSuc();
            }
            return;
        }
        if (!WCGSingleton<WCGPHPConfigMgr>.instance.isDownloadSuc)
        {
            Debug.LogError("PHP  配置没有下载成功");
            if (_m_dGameBeforeNoticeSuc != null)
            {
                _m_dGameBeforeNoticeSuc();
            }
            return;
        }
        // Request URL is userSignUrl with "/Source/index/type/501" appended, and 501 is passed
        // again as the jump type id.
        string basePhpUrlForRawFc = string.Format("{0}{1}", WCGSingleton<WCGPHPConfigMgr>.instance.phpUrlForLoginConfig.userSignUrl, "/Source/index/type/501");
        int defaultJumpGamePlatformTypeId = 501;
        // int.Parse throws when gameId is null or not numeric.
        int gameId = int.Parse(WCGSingleton<WCGPHPConfigMgr>.instance.phpUrlForLoginConfig.gameId);

        int platformId = WCGSingleton<WCGPHPConfigMgr>.instance.phpUrlForLoginConfig.platformId;
        // The language enum is sent as its integer value.
        int currentLanguageType = (int)WCGGameSetting.instance.getCurrentLanguage();
        WCGSingleton<WCGSDKAccessMgr>.instance.connectUnityToSDK(1,
            6,
            new WCGSDK2GC_001_006_RetGameBeforeNotice(),
            WCGGC2SDK_001_006_ReqGameBeforeNotice.makeData(basePhpUrlForRawFc, defaultJumpGamePlatformTypeId, gameId, platformId, currentLanguageType));
    }

    /// <summary>
    /// Receives the notice text; null is logged and the callback is not run, so the waiting flow
    /// does not continue.
    /// </summary>
    public void setGameBeforeNoticeMsg(string _msg)
    {
        if (_msg == null)
        {
            Debug.LogError("游戏前公告 为 null");
            return;
        }
        _m_sGameBeforeNoticeMsg = _msg;
        if (_m_dGameBeforeNoticeSuc != null)
        {
            _m_dGameBeforeNoticeSuc();
        }
        return;
    }
}

/*
 * Decides at startup whether the client must be updated, using the update flags, the new version
 * string and the update URL held in the login config. checkClientVersion returns at once when the
 * first-check flag is false, and otherwise stores the callback. It calls that callback straight
 * away when neither flag is set, when the version or URL is empty, or when the local client
 * version equals the new one. Otherwise it shows a one-button dialog for a forced update, or a
 * two-button dialog for a prompted update, and opening the URL goes through a request to the SDK
 * bridge.
 */
using System;
using UnityEngine;
/// <summary>
/// 客户端更新管理器.
/// 强制(提示)更新客户端  由游戏前更新公告接口 处理 
/// </summary>
public class WCGClientVersionUpdateMgr : WCGSingleton<WCGClientVersionUpdateMgr>
{
    /// <summary>
    /// Raw version from the config; underscores in it are replaced with dots only for the message
    /// text.
    /// </summary>
    string _m_sNewClientVersionNum = string.Empty;
    string _m_sNewClientUpdateUrl = string.Empty;
    bool _m_bIsForcedUpdate = false;
    bool _m_bIsPromptUpdateClient = false;
    /// <summary>
    /// Gate read on entry to checkClientVersion; the constructor sets it true.
    /// </summary>
    bool _m_bIsFristCheck = true;
    /// <summary>
    /// Continues the startup flow once the check is over; it is kept between calls.
    /// </summary>
    System.Action _m_dClientVersionUpdateFinish;

    public WCGClientVersionUpdateMgr()
    {
        _m_bIsFristCheck = true;
    }

    /// <summary>
    /// 检查客户端版本号
    /// </summary>
    public void checkClientVersion(System.Action _updateFinish)
    {
        if (!_m_bIsFristCheck)
        {
            return;
        }
        // A null argument keeps any callback stored by an earlier call.
        if (_updateFinish != null)
        {
            _m_dClientVersionUpdateFinish = _updateFinish;
        }
        // All four values are copied from the config at call time, so they reflect whatever
        // phpUrlForLoginConfig holds at that moment.
        _m_bIsForcedUpdate = WCGSingleton<WCGPHPConfigMgr>.instance.phpUrlForLoginConfig.isForcedUpdateClient;
        _m_bIsPromptUpdateClient = WCGSingleton<WCGPHPConfigMgr>.instance.phpUrlForLoginConfig.isPromptUpdateClient;
        _m_sNewClientVersionNum = WCGSingleton<WCGPHPConfigMgr>.instance.phpUrlForLoginConfig.newClientVersion;
        _m_sNewClientUpdateUrl = WCGSingleton<WCGPHPConfigMgr>.instance.phpUrlForLoginConfig.newClientUpdateUrl;

        if (!_m_bIsForcedUpdate && !_m_bIsPromptUpdateClient)
        {
            //不需要强制更新 也不需要提示更新 直接进入游戏
            if (_m_dClientVersionUpdateFinish != null)
            {
                _m_dClientVersionUpdateFinish();
            }
            return;
        }
        // Without both a version and a URL no update can be offered, so the flow goes on as if
        // none were flagged.
        if (_m_sNewClientVersionNum == null || _m_sNewClientVersionNum.Length < 1 || _m_sNewClientUpdateUrl == null || _m_sNewClientUpdateUrl.Length < 1)
        {
            if (_m_dClientVersionUpdateFinish != null)
            {
                _m_dClientVersionUpdateFinish();
            }
            return;
        }
        string currentVer = WCGSingleton<WCGSDKDataMgr>.instance.clientVersion;
        // The comparison is exact and happens before underscores are replaced, so the raw config
        // string must match clientVersion character for character to count as the same version.
        if (currentVer.Equals(_m_sNewClientVersionNum))
        {
            //版本相同
            if (_m_dClientVersionUpdateFinish != null)
            {
                _m_dClientVersionUpdateFinish();
            }
            return;
        }

        // For example "1_2_3" is shown as "1.2.3".
        string newClientVersion = _m_sNewClientVersionNum.Replace('_', '.');
        // Forced wins when both flags are set; this dialog's only button opens the URL and never
        // calls the finish callback, so startup does not go on from here.
        if (_m_bIsForcedUpdate)
        {
            // - 强制更新客户端
            WCGPMesMgr.instance.showOneBtnMes(
                WCGSingleton<WCGTextTranslate>.instance.getLanguage("#*forcedupdateclientversiontip", newClientVersion),
                WCGSingleton<WCGTextTranslate>.instance.getLanguage("#*forcedupdate"),
                () =>
                {
                    _OpenNewClientVersionUrl(_m_sNewClientUpdateUrl);
                });
        }
        else if (_m_bIsPromptUpdateClient)
        {
            // - 提示更新客户端
            WCGPMesMgr.instance.showTwoBtnMes(
                WCGSingleton<WCGTextTranslate>.instance.getLanguage("#*promptupdateclientversiontip", newClientVersion),
                WCGSingleton<WCGTextTranslate>.instance.getLanguage("#*promptupdatecancel"),
                () => 
                {
                    // Cancel on the prompt lets startup continue without updating.
                    if (_m_dClientVersionUpdateFinish != null)
                    {
                        _m_dClientVersionUpdateFinish();
                    }
                },
                WCGSingleton<WCGTextTranslate>.instance.getLanguage("#*promptupdateok"),
                () =>
                {
                    // OK opens the URL without calling the finish callback.
                    _OpenNewClientVersionUrl(_m_sNewClientUpdateUrl);
                });
        }
    }

    void _OpenNewClientVersionUrl(string _url)
    {
        // URLs shorter than five characters are dropped without a message.
        if (_url == null || _url.Length < 5)
        {
            return;
        }
        // SDK request with main id 5 and sub id 1; the reply is handled by
        // WCGSDK2GC_005_01_RetOpenUrl.
        WCGSingleton<WCGSDKAccessMgr>.instance.connectUnityToSDK(5,
            1,
            new WCGSDK2GC_005_01_RetOpenUrl(),
            WCGGGC2SDK_005_001_ReqOpenUrl.makeData(_url));
    }
}

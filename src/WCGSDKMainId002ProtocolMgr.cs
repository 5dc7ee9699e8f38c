/*
 * Handles the login side of the SDK: automatic and manual platform login, guest bind checks and
 * binding, and the user-centre call. Most req methods look up the platform info for a login type
 * in WCGSDKDataMgr and send a request object through WCGSDKAccessMgr. The answer comes back
 * through the matching ret method. A login with state 1000 goes through _LoginGameServer into the
 * game server, and a guest login then triggers a bind-state check. Failed logins return the login
 * scene to its SDK login view, and failed binds show a fail tip.
 */
using UnityEngine;
using LitJson;
using System;

/// <summary>
/// SDK id 002 
/// </summary>
public class WCGSDKMainId002ProtocolMgr : WCGSingleton<WCGSDKMainId002ProtocolMgr> {
    /// <summary>
    /// Holds the callback from the last reqAutoLogin. Only retAutoLogin invokes it, and nothing
    /// clears it, so it stays until the next reqAutoLogin replaces it.
    /// </summary>
    private Action<bool> _m_dAutoLoginDelegate;

    /// <summary>
    /// Returns false with no view change and no request when there is no last login type or no
    /// platform info for it. True only means the request was sent; the outcome arrives in
    /// retAutoLogin.
    /// </summary>
    public bool reqAutoLogin(Action<bool> _autoLoginDelegate) {
        EWCGAppLoginPlatformType loginType = WCGSingleton<WCGSDKDataMgr>.instance.lastLoginType;
        if (loginType == EWCGAppLoginPlatformType.NONE) {
            return false;
        }
        WCGSDKLoginPlatformInfo loginInfo = WCGSingleton<WCGSDKDataMgr>.instance.getSDKLoginPlatformInfo(loginType);
        if (loginInfo == null) {
            return false;
        }

        _m_dAutoLoginDelegate = _autoLoginDelegate;
        _ATWCGBasicUIScene<WCGPUISceneLogin>.instance.enterView(UEWCGUISceneLoginViewEnum.LOGINING);
        WCGSingleton<WCGSDKAccessMgr>.instance.connectUnityToSDK(SDKInterface.Login, 
            (int)ESDK2GCProtocol.LOGIN_REQ_AUTO, 
            new WCGSDK2GC_002_001_RetAutoLogin(), 
            WCGGC2SDK_002_001_ReqAutoLogin.makeData(loginInfo));

        // Reports the login-start event with an empty uid; reqADMivitoPHP sends nothing when the
        // PHP ad switch is off.
        WCGSingleton<WCGSDKMainId004ProtocalMgr>.instance.reqADMivitoPHP(string.Empty, EWCGMivitoPHPEventIndex.LOGIN_BEGIN);

        return true;
    }

    public void retAutoLogin(bool _isSuc, PHPLoginCallBackData _autoLoginData) {
        // Success needs an SDK success, non-null data and state exactly 1000; any other state,
        // such as 1001, takes the failure branch.
        if (_isSuc && _autoLoginData != null && _autoLoginData.state == 1000) {
            WCGSingleton<WCGSDKMainId004ProtocalMgr>.instance.reqADMivitoPHP(string.Empty, EWCGMivitoPHPEventIndex.LOGIN_SUC);
            // The steps run in order: success event, game-server login, then the caller's
            // callback, and for guests the bind check last.
            _LoginGameServer(_autoLoginData);
            if (_m_dAutoLoginDelegate != null) {
                _m_dAutoLoginDelegate(true);
            }
            if (_autoLoginData.loginType == EWCGAppLoginPlatformType.GUEST) {
                reqGuestBindState();
            }

        } else {
            // On failure the caller hears false before the scene goes back to the SDK login view.
            if (_m_dAutoLoginDelegate != null) {
                _m_dAutoLoginDelegate(false);
            }
            _ATWCGBasicUIScene<WCGPUISceneLogin>.instance.enterView(UEWCGUISceneLoginViewEnum.SDK_LOGIN);
        }

    }

    public void reqLogin(EWCGAppLoginPlatformType _loginType) {
        // If the type has no platform info, nothing happens: no view change, no request, and no
        // sign of failure to the caller.
        WCGSDKLoginPlatformInfo loginInfo = WCGSingleton<WCGSDKDataMgr>.instance.getSDKLoginPlatformInfo(_loginType);
        if (loginInfo == null) {
            return;
        }
        _ATWCGBasicUIScene<WCGPUISceneLogin>.instance.enterView(UEWCGUISceneLoginViewEnum.LOGINING);
        WCGSingleton<WCGSDKAccessMgr>.instance.connectUnityToSDK(SDKInterface.Login, 
            (int)ESDK2GCProtocol.LOGIN_REQ_USER_LOGIN, 
            new WCGSDK2GC_002_002_RetLogin(), 
            WCGGC2SDK_002_002_ReqLogin.makeData(loginInfo));
    }

    public void retLogin(bool _isSuc, PHPLoginCallBackData _loginData) {
        // Uses the same success test as retAutoLogin, but sends no ad event and invokes no caller
        // callback.
        if (_isSuc && _loginData != null && _loginData.state == 1000) {
            _LoginGameServer(_loginData);
            if (_loginData.loginType == EWCGAppLoginPlatformType.GUEST) {
                reqGuestBindState();
            }
        } else {
            _ATWCGBasicUIScene<WCGPUISceneLogin>.instance.enterView(UEWCGUISceneLoginViewEnum.SDK_LOGIN); 
        }

    }

    private void reqGuestBindState() {
        // Always reads the GUEST platform info, the only type whose check-bind URL is set; if it
        // is missing, the check is silently skipped.
        WCGSDKLoginPlatformInfo loginInfo = WCGSingleton<WCGSDKDataMgr>.instance.getSDKLoginPlatformInfo(EWCGAppLoginPlatformType.GUEST);
        if (loginInfo == null) {
            return;
        }
        WCGSingleton<WCGSDKAccessMgr>.instance.connectUnityToSDK(SDKInterface.Login, 
            (int)ESDK2GCProtocol.LOGIN_REQ_IS_GUEST_BIND, 
            new WCGSDK2GC_002_010_RetIsGuestBind(), 
            WCGGC2SDK_002_010_ReqIsGuestBind.makeData(loginInfo));
    }

    public void retGuestBindState(bool _isSuc, bool _isBind) {
        // A failed check leaves the stored bind state as it was.
        if (_isSuc) {
            WCGSingleton<WCGSDKDataMgr>.instance.setGuestIsBind(_isBind);
        }
    }

    public void reqBindGuest(EWCGAppLoginPlatformType _loginType) {
        // The bind window is closed before the lookup, so on a missing platform info only the fail
        // tip remains.
        WCGSingleton<WCGSDKBindMgr>.instance.closeGuestBindWnd();
        WCGSDKLoginPlatformInfo loginInfo = WCGSingleton<WCGSDKDataMgr>.instance.getSDKLoginPlatformInfo(_loginType);
        if (loginInfo == null) {
            WCGGGUIWndCenterTips.instance.showTextInfo(WCGSingleton<WCGTextTranslate>.instance.getLanguage("#*bindfail"));
            return;
        }
        WCGSingleton<WCGSDKAccessMgr>.instance.connectUnityToSDK(SDKInterface.Login, 
            (int)ESDK2GCProtocol.LOGIN_REQ_BING_GUEST, 
            new WCGSDK2GC_002_011_RetBindGuest(), 
            WCGGC2SDK_002_011_ReqBindGuest.makeData(loginInfo));
    }

    public void retBindGuest(bool _isSuc, int _bindState, EWCGAppLoginPlatformType _loginType) {
        if (_isSuc) {
            // On success, a bind state of 1 means bound. Any other value opens the forced-bind
            // window for the same login type instead of showing a tip.
            if (_bindState == 1) {
                WCGSingleton<WCGSDKDataMgr>.instance.setGuestIsBind(true);
                WCGGGUIWndCenterTips.instance.showTextInfo(WCGSingleton<WCGTextTranslate>.instance.getLanguage("#*bindsuc"));
            } else {
                WCGSingleton<WCGSDKBindMgr>.instance.showGuestForcedBindWnd(_loginType);
            }
        } else {
            WCGGGUIWndCenterTips.instance.showTextInfo(WCGSingleton<WCGTextTranslate>.instance.getLanguage("#*bindfail"));
        }
    }

    public void reqForcedBindGuest(EWCGAppLoginPlatformType _loginType) {
        WCGSDKLoginPlatformInfo loginInfo = WCGSingleton<WCGSDKDataMgr>.instance.getSDKLoginPlatformInfo(_loginType);
        if (loginInfo == null) {    
            WCGGGUIWndCenterTips.instance.showTextInfo(WCGSingleton<WCGTextTranslate>.instance.getLanguage("#*bindfail"));
            return;
        }
        WCGSingleton<WCGSDKAccessMgr>.instance.connectUnityToSDK(SDKInterface.Login, 
            (int)ESDK2GCProtocol.LOGIN_REQ_FORCED_BING_GUEST, 
            new WCGSDK2GC_002_012_RetForcedBindGuest(), 
            WCGGC2SDK_002_012_ReqForcedBindGuest.makeData(loginInfo));
    }

    public void retForcedBindGuest(bool _isSuc, int _bindState, EWCGAppLoginPlatformType _loginType) {
        if (_isSuc) {
            // Unlike retBindGuest, a bind state other than 1 here ends with the fail tip and opens
            // no further window.
            if (_bindState == 1) {
                WCGSingleton<WCGSDKDataMgr>.instance.setGuestIsBind(true);
                WCGGGUIWndCenterTips.instance.showTextInfo(WCGSingleton<WCGTextTranslate>.instance.getLanguage("#*bindsuc"));
            } else {
                WCGGGUIWndCenterTips.instance.showTextInfo(WCGSingleton<WCGTextTranslate>.instance.getLanguage("#*bindfail"));
            }
        } else {
            WCGGGUIWndCenterTips.instance.showTextInfo(WCGSingleton<WCGTextTranslate>.instance.getLanguage("#*bindfail"));
        }
    }

    private void _LoginGameServer(PHPLoginCallBackData _loginData) {
        // Repeats the callers' state check, so a direct call with a null result or a state other
        // than 1000 does nothing.
        if (_loginData == null || _loginData.state != 1000) {
            return;
        }
        _ATWCGBasicUIScene<WCGPUISceneLogin>.instance.enterView(UEWCGUISceneLoginViewEnum.LOGINING);
        // The numeric id becomes a string for the account info, along with the token and player
        // info, before the stage logs into the login server.
        WCGAccountInfo accountInfo = new WCGAccountInfo(_loginData.id.ToString(), _loginData.token, _loginData.player_info);
        WCGPStageLogin.instance.loginLS(accountInfo);
    }

    /// <summary>
    /// Opens entry _index of the SDK user centre.
    /// </summary>
    public void reqProcessUserCenterByIndex(int _index) {
        // No platform info lookup and no index check; _index is forwarded as given.
        WCGSingleton<WCGSDKAccessMgr>.instance.connectUnityToSDK(SDKInterface.Login,
            (int)ESDK2GCProtocol.LOGIN_REQ_PROCESS_USER_CENTER_BY_INDEX,
            new WCGSDK2GC_002_008_RetProcessUserCenterByIndex(),
            WCGGC2SDK_002_008_ReqProcessUserCenterByIndex.makeData(_index));
    }
}

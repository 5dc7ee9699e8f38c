/*
 * Runs the SDK start-up steps of permissions, SDK config, reference data, init and update, and
 * passes their results into WCGSDKDataMgr state. Each req method stores the caller's callback in a
 * field and sends a protocol id with a return object through WCGSDKAccessMgr; for reference data
 * it calls the data manager's loader instead. The matching ret method records the outcome, runs
 * the stored callbacks only on success, and then clears them. Config, reference data, init and
 * update first check the data manager's success flag and call back at once if the step is already
 * done. The remaining ret methods store exit tip-box flags or log failed file operations.
 */
using UnityEngine;
using System;

/// <summary>
/// SDK id 001 
/// </summary>
public class WCGSDKMainId001ProtocolMgr : WCGSingleton<WCGSDKMainId001ProtocolMgr> {
    /// <summary>
    /// These callbacks wait for success, one field per step. They are multicast, so several waiters
    /// can queue while a request is pending, except for update. On failure they are neither run nor
    /// cleared, so they still fire after a later successful attempt.
    /// </summary>
    private Action _m_dPermessionSuc;
    private Action _m_dGetSDKConfigSuc;
    private Action _m_dLoadSDKRefDataSuc;
    private Action _m_dInitSDKSuc;
    private Action _m_dUpdateSDKSuc;

    /// <summary>
    /// This step has no already-done check, so every call sends a new permission request; a
    /// callback added twice runs twice on success.
    /// </summary>
    public void reqPermessions(Action _delegate) {
        if (_delegate != null) {
            _m_dPermessionSuc += _delegate;
        }
        WCGSingleton<WCGSDKAccessMgr>.instance.connectUnityToSDK(SDKInterface.SDK, 
            (int)ESDK2GCProtocol.SDK_REQ_PERMESSIONS, 
            new WCGSDK2GC_001_001_RetPermessions());
    }

    public void retPermessions(bool _isSuc, WCGSDKReturn_SDKPermessions _obj) {
        WCGSingleton<WCGSDKDataMgr>.instance.setPermissionsState(_isSuc);
        // The language is applied whether or not permission succeeded, so a null _obj throws here
        // even on a failed result.
        WCGGameSetting.instance.setDeviceLanguage(WCGSingleton<WCGSDKDataMgr>.instance.getLanguage(_obj.language));
        if (_m_dPermessionSuc != null && _isSuc) {
            _m_dPermessionSuc();
            _m_dPermessionSuc = null;
        }
    }


    /// <summary>
    /// SDK
    /// </summary>
    public void reqSDKConfig(Action _onSDKConfigDelegate) {
        if (WCGSingleton<WCGSDKDataMgr>.instance.isGetSDKConfigSuc) {
            if (_onSDKConfigDelegate != null) {
                _onSDKConfigDelegate();
            }
            return;
        }
        // While a request is pending, each further call adds its callback and sends another
        // request; the first success runs all of them and clears the field.
        if (_onSDKConfigDelegate != null) {
            _m_dGetSDKConfigSuc += _onSDKConfigDelegate;
        }
        WCGSingleton<WCGSDKAccessMgr>.instance.connectUnityToSDK(SDKInterface.SDK, 
            (int)ESDK2GCProtocol.SDK_REQ_SDK_CONFIG, 
            new WCGSDK2GC_001_004_RetSDKConfig());
    }

    public void retSDKConfig(bool _isSuc, WCGSDKReturn_SDKConfig _sdkConfig) {
        WCGSingleton<WCGSDKDataMgr>.instance.setGetSDKConfigState(_isSuc, _sdkConfig);
        if (_isSuc && _m_dGetSDKConfigSuc != null) {
            _m_dGetSDKConfigSuc();
            _m_dGetSDKConfigSuc = null;
        }
    }

    /// <summary>
    /// SDK
    /// </summary>
    public void reqLoadSDKRefdata(Action _onSDKRefDataDelegate) {
        if (WCGSingleton<WCGSDKDataMgr>.instance.isLoadSDKRefDataSuc) {
            if (_onSDKRefDataDelegate != null) {
                _onSDKRefDataDelegate();
            }
            return;
        }
        if (_onSDKRefDataDelegate != null) {
            _m_dLoadSDKRefDataSuc += _onSDKRefDataDelegate;
        }
        // retLoadSDKRefData is handed to the loader as its completion callback, so the data
        // manager drives the result rather than the native SDK.
        WCGSingleton<WCGSDKDataMgr>.instance.loadSDKRefData(retLoadSDKRefData);
    }

    public void retLoadSDKRefData(bool _isSuc) {
        WCGSingleton<WCGSDKDataMgr>.instance.setLoadSDKRefDataState(_isSuc);
        if (_isSuc && _m_dLoadSDKRefDataSuc != null) {
            _m_dLoadSDKRefDataSuc();
            _m_dLoadSDKRefDataSuc = null;
        }
    }

    /// <summary>
    /// SDK
    /// </summary>
    public void reqInitSDK(Action _OnInitSDKDelegate) {
        if (WCGSingleton<WCGSDKDataMgr>.instance.isInitSDKSuc) {
            if (_OnInitSDKDelegate != null) {
                _OnInitSDKDelegate();
            }
            return;
        }
        if (_OnInitSDKDelegate != null) {
            _m_dInitSDKSuc += _OnInitSDKDelegate;
        }
        WCGSingleton<WCGSDKAccessMgr>.instance.connectUnityToSDK(SDKInterface.SDK, 
            (int)ESDK2GCProtocol.SDK_REQ_INIT, 
            new WCGSDK2GC_001_002_RetInitSDK());
    }

    public void retInitSDK(bool _isSuc) {
        WCGSingleton<WCGSDKDataMgr>.instance.setInitSDKState(_isSuc);
        if (_isSuc && _m_dInitSDKSuc != null) {
            _m_dInitSDKSuc();
            _m_dInitSDKSuc = null;
        }
    }


    /// <summary>
    /// SDK
    /// </summary>
    public void reqUpdateSDK(Action _OnUpdateSDKDelegate) {
        if (WCGSingleton<WCGSDKDataMgr>.instance.isUpdateSDKSuc) {
            if (_OnUpdateSDKDelegate != null) {
                _OnUpdateSDKDelegate();
            }
            return;
        }
        if (_OnUpdateSDKDelegate != null) {
            // This assigns rather than adds, so a second call before the result arrives replaces
            // the first caller's callback, and only the latest one runs.
            _m_dUpdateSDKSuc = _OnUpdateSDKDelegate;
        }
        WCGSingleton<WCGSDKAccessMgr>.instance.connectUnityToSDK(SDKInterface.SDK, 
            (int)ESDK2GCProtocol.SDK_REQ_UPDATE, 
            new WCGSDK2GC_001_003_RetUpdateSDK());
    }

    public void retUpdateSDK(bool _isSuc) {
        WCGSingleton<WCGSDKDataMgr>.instance.setUpdateSDKState(_isSuc);
        if (_isSuc && _m_dUpdateSDKSuc != null) {
            _m_dUpdateSDKSuc();
            _m_dUpdateSDKSuc = null;
        }
    }




    /// <summary>
    /// Asks the SDK to close the game (with its own exit box when it has one).
    /// </summary>
    public void reqExitGame() {
        // Passes null where the other requests pass a return object, and sends a
        // WCGGC2SDK_001_010_ReqExitGame as the payload.
        WCGSingleton<WCGSDKAccessMgr>.instance.connectUnityToSDK(SDKInterface.SDK,
            (int)ESDK2GCProtocol.SDK_REQ_EXIT_GAME,
            null, new WCGGC2SDK_001_010_ReqExitGame());
    }

    public void retSDKIsHaveExitGameTipBox(bool _isSuc, bool _isHave) {
        // The flag is true only when the call succeeded and the SDK answered true; a failed call
        // clears any earlier true value.
        WCGSingleton<WCGSDKDataMgr>.instance.isHaveSDKExitTipBox = _isSuc && _isHave;
    }

    public void retSDKIsShowExitTipBoxForInGame(bool _isSuc, bool _isShow) {
        // As with the exit box flag, a failed call stores false whatever _isShow says.
        WCGSingleton<WCGSDKDataMgr>.instance.isShowExitTipBoxForInGame = _isSuc && _isShow;
    }

    // The native file copies and deletes report back here; a failure is logged.
    public void retReadyStreammingAssetFile(bool _isSuc, string _srcFilePath, string _targetFilePath, int _callbackId) {
        if (!_isSuc) {
            UnityEngine.Debug.LogError("Ready streaming asset file failed: " + _srcFilePath + " -> " + _targetFilePath);
        }
    }

    public void retReadyOBBFile(bool _isSuc, string _srcFilePath, string _targetFilePath, int _callbackId) {
        if (!_isSuc) {
            UnityEngine.Debug.LogError("Ready OBB file failed: " + _srcFilePath + " -> " + _targetFilePath);
        }
    }

    public void retDeleteFile(bool _isSuc, string _filePath, int _callbackId) {
        if (!_isSuc) {
            UnityEngine.Debug.LogError("Delete file failed: " + _filePath);
        }
    }
}

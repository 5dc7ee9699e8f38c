/*
 * Runs the basic settings page as a lazily created singleton. When its view is ready, it wraps the
 * audio, frame-rate and actor-clarity switch views and binds the account, customer-service,
 * language and sign-out buttons. Each showing pulls the current values from the game settings into
 * the language label and the switches. Flipping a switch writes the new value back to the game
 * settings and shows a translated centre tip chosen by the new state.
 */
using GarvaFen;
using UnityEngine;

public class WCGGGUIWndSettingsBasic : _AWCGGGUIBasicWnd<WCGGGUIMonoSettingsBasic>
{
    private static WCGGGUIWndSettingsBasic _m_gInstance;

    private WCGGGUIWndCommonDoubleSwitch _m_wAudioSwitching;
    private WCGGGUIWndCommonDoubleSwitch _m_wFrameSwitching;
    private WCGGGUIWndCommonDoubleSwitch _lowClaritySwitching;

    public WCGGGUIWndSettingsBasic(EALUIWndLayer _layer) : base(_layer)
    {
    }

    public static WCGGGUIWndSettingsBasic instance
    {
        get
        {
            if (_m_gInstance == null)
            {
                _m_gInstance = new WCGGGUIWndSettingsBasic(EALUIWndLayer.NORMAL);
            }
            return _m_gInstance;
        }
    }

    protected override string _monoAssetPath
    {
        get { return WCGGGUIMonoSettingsBasic.assetPath; }
    }

    protected override string _monoObjName
    {
        get { return WCGGGUIMonoSettingsBasic.objName; }
    }

    protected override ALResourceCore _resourceCore
    {
        get { return WCGGameResCore.instance; }
    }

    /// <summary>
    /// Discard disposes each switch wrapper that was created but leaves the fields set.
    /// </summary>
    protected override void _onDiscard()
    {
        if(_m_wAudioSwitching != null)
        {
            _m_wAudioSwitching.discard();
        }
        if(_m_wFrameSwitching != null)
        {
            _m_wFrameSwitching.discard();
        }
        if(_lowClaritySwitching != null)
        {
            _lowClaritySwitching.discard();
        }
    }

    protected override void _onHideWnd()
    {
    }

    protected override void _onReset()
    {
    }

    protected override void _onShowWnd()
    {
        _refreshWnd();
    }

    protected override void _onWndInitDone()
    {
        // Each switch wrapper is created only when its view slot is filled, which is why refresh
        // and discard test every field for null.
        if (wnd.audioSwitching != null)
        {
            _m_wAudioSwitching = new WCGGGUIWndCommonDoubleSwitch(wnd.audioSwitching);
            _m_wAudioSwitching.clickEvent = _onAudioSwitched;
        }
        if (wnd.frameSwitching != null)
        {
            _m_wFrameSwitching = new WCGGGUIWndCommonDoubleSwitch(wnd.frameSwitching);
            _m_wFrameSwitching.clickEvent = _onFrameSwitched;
        }
        if(wnd.actorClaritySwitching != null)
        {
            _lowClaritySwitching = new WCGGGUIWndCommonDoubleSwitch(wnd.actorClaritySwitching);
            _lowClaritySwitching.clickEvent = _onActorClaritySwitched;
        }
        //访客账号显示绑定账号栏
        bool _isGuest = WCGSingleton<WCGSDKBindMgr>.instance.isBindGuest();
        // The guest check runs once, at view init, so the bind button's visibility and click
        // binding reflect the account state at that moment, not at each showing.
        if (_isGuest)
        {
            ALUGUICommon.combineBtnClick(wnd.bindAccountBtn, _onBindAccountBtnClicked);
        }
        ALUGUICommon.setGameObjEnable(wnd.bindAccountBtn, _isGuest);
        ALUGUICommon.combineBtnClick(wnd.customerServiceBtn, _onCustomerServiceBtnClicked);
        ALUGUICommon.combineBtnClick(wnd.languageBtn, _onLanguageBtnClicked);
        ALUGUICommon.combineBtnClick(wnd.signOutbtn, _onSignOutBtnClicked);
    }
    /// <summary>
    /// inner
    /// </summary>
    /// <param name="_btn"></param>

    private void _onBindAccountBtnClicked(GameObject _btn)
    {
        // The UI queue is rolled back, as Escape would do, before the SDK bind scene is entered.
        WCGSingleton<WCGGUIQueueMgr>.instance.DoUIRollBackByEsc();
        WCGGGUIAddSceneSDK.instance.EnterSceneForSDKBind();
    }

    private void _refreshWnd()
    {
        // For a current language value L, the key ends in _L, and the translated result becomes
        // the label text.
        string _nowLanguage = string.Format("#*language_name_{0}", WCGGameSetting.instance.getCurrentLanguage());
        ALUGUICommon.setLabelTxt(wnd.languageText, WCGSingleton<WCGTextTranslate>.instance.getLanguage(_nowLanguage));
        // A switch is updated only if its wrapper exists, that is, only if its view slot was
        // filled at init.
        if (_m_wAudioSwitching != null)
        {
            _m_wAudioSwitching.setState(WCGGameSetting.instance.usingAudio);
        }
        if (_m_wFrameSwitching != null)
        {
            _m_wFrameSwitching.setState(WCGGameSetting.instance.UsingHighFrame);
        }
        if (_lowClaritySwitching != null)
        {
            _lowClaritySwitching.setState(WCGGameSetting.instance.usingLowActorClarity);
        }
    }

    private void _onAudioSwitched(bool _isOpen)
    {
        // The setting is saved before the tip is shown; true picks the open-audio key and false
        // the close-audio key.
        WCGGameSetting.instance.setUsingAudio(_isOpen);
        string _desc = _isOpen ? "#*open_audio" : "#*close_audio";
        _showTips(_desc);
    }

    private void _onFrameSwitched(bool _isHighFrame)
    {
        WCGGameSetting.instance.setHighFrame(_isHighFrame);
        string _desc = _isHighFrame ? "#*switch_high_frame" : "#*switch_low_frame";
        _showTips(_desc);
    }

    private void _onActorClaritySwitched(bool _isOpenLowClarity)
    {
        // Here true means low clarity is on, so true picks the low-clarity tip key and false the
        // high-clarity one.
        WCGGameSetting.instance.setActorClarity(_isOpenLowClarity);
        string _desc = _isOpenLowClarity ? "#*switch_low_actor_clarity" : "#*switch_high_actor_clarity";
        _showTips(_desc);
    }

    private void _onLanguageBtnClicked(GameObject _btn)
    {
        WCGSingleton<WCGGUIQueueMgr>.instance.AddNode(new WCGGUIAddQueueLanguageSelectNode());
    }

    private void _onCustomerServiceBtnClicked(GameObject _btn)
    {
        string _csUrl = "http://www.gamestudio.example";
        // The configured customer-service address is used only when it is non-null and longer than
        // five characters; otherwise the default set above is opened.
        if (WCGSingleton<WCGPHPConfigMgr>.instance.phpUrlForLoginConfig.customerServiceURL != null &&
            WCGSingleton<WCGPHPConfigMgr>.instance.phpUrlForLoginConfig.customerServiceURL.Length > 5)
        {
            _csUrl = WCGSingleton<WCGPHPConfigMgr>.instance.phpUrlForLoginConfig.customerServiceURL;
        }
        WCGSingleton<WCGSDKMainId005ProtocolMgr>.instance.reqOpenURL(_csUrl);
    }

    private void _onSignOutBtnClicked(GameObject _btn)
    {
        // A confirmation dialog comes first: only the confirm callback logs out, and cancel passes
        // no action.
        WCGPMesMgr.instance.showTwoBtnMes(WCGSingleton<WCGTextTranslate>.instance.getLanguage("#*logouttip"),
            WCGSingleton<WCGTextTranslate>.instance.getLanguage("#*oklogout"), () =>
            {
                WCGSingleton<WCGSDKDataMgr>.instance.logout();
            }, WCGSingleton<WCGTextTranslate>.instance.getLanguage("#*cancellogout"), null);
    }

    /// <summary>
    /// Takes an untranslated key and translates it before display, so callers pass raw keys like
    /// the ones above.
    /// </summary>
    private void _showTips(string _originTips)
    {
        WCGGGUIWndCenterTips.instance.showTextInfo(WCGSingleton<WCGTextTranslate>.instance.getLanguage(_originTips));
    }
}

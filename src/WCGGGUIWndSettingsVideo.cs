/*
 * Runs the video settings page as a lazily created singleton. When its view is ready, it wraps the
 * auto-record and replay-kit switch views that are present and subscribes a handler to each. A
 * flip shows a translated centre tip picked by the new state. Showing the page calls _refreshWnd,
 * and discard disposes whichever wrappers exist.
 */
using GarvaFen;
using UnityEngine;

public class WCGGGUIWndSettingsVideo : _AWCGGGUIBasicWnd<WCGGGUIMonoSettingsVideo>
{
    private static WCGGGUIWndSettingsVideo _m_gInstance;

    private WCGGGUIWndCommonDoubleSwitch _m_wReplayKitSwitching;
    private WCGGGUIWndCommonDoubleSwitch _m_wAutoRecordSwitching;

    public WCGGGUIWndSettingsVideo(EALUIWndLayer _layer) : base(_layer)
    {
    }

    public static WCGGGUIWndSettingsVideo instance
    {
        get
        {
            if (_m_gInstance == null)
            {
                _m_gInstance = new WCGGGUIWndSettingsVideo(EALUIWndLayer.NORMAL);
            }
            return _m_gInstance;
        }
    }

    protected override string _monoAssetPath
    {
        get { return WCGGGUIMonoSettingsVideo.assetPath; }
    }

    protected override string _monoObjName
    {
        get { return WCGGGUIMonoSettingsVideo.objName; }
    }

    protected override ALResourceCore _resourceCore
    {
        get { return WCGGameResCore.instance; }
    }

    protected override void _onDiscard()
    {
        if(_m_wReplayKitSwitching != null)
        {
            _m_wReplayKitSwitching.discard();
        }
        if(_m_wAutoRecordSwitching != null)
        {
            _m_wAutoRecordSwitching.discard();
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
        // Each wrapper is created only when its view slot is present, which matches the null
        // checks in discard.
        if (wnd.autoRecordSwitching != null)
        {
            _m_wAutoRecordSwitching = new WCGGGUIWndCommonDoubleSwitch(wnd.autoRecordSwitching);
            _m_wAutoRecordSwitching.clickEvent += _onAutoRecordClicked;
        }
        if (wnd.replayKitSwitching != null)
        {
            _m_wReplayKitSwitching = new WCGGGUIWndCommonDoubleSwitch(wnd.replayKitSwitching);
            _m_wReplayKitSwitching.clickEvent += _onReplayKitClicked;
        }
    }

    private void _refreshWnd()
    {
    }

    private void _onReplayKitClicked(bool _isOpen)
    {
        // true picks the open key and false the close key.
        string _desc = _isOpen ? "#*open_replaykit" : "#*close_replaykit";
        _showTips(_desc);
    }

    private void _onAutoRecordClicked(bool _isOpen)
    {
        string _desc = _isOpen ? "#*open_auto_record" : "#*close_auto_record";
        _showTips(_desc);
    }

    /// <summary>
    /// Translates the key before passing it to the centre tips window, so callers pass untranslated
    /// keys.
    /// </summary>
    private void _showTips(string _originTips)
    {
        WCGGGUIWndCenterTips.instance.showTextInfo(WCGSingleton<WCGTextTranslate>.instance.getLanguage(_originTips));
    }
}

using UnityEngine;

using GarvaFen;

public class WCGGGUIWndQuickChat : _ATALBasicUIWnd<WCGGGUIMonoQuickChat>
{
    /// <summary>
    /// A protected constructor with an eager static instance makes this a single shared window.
    /// </summary>
    protected WCGGGUIWndQuickChat() : base(EALUIWndLayer.ADDITION)
    {
    }

    private static WCGGGUIWndQuickChat _g_instance = new WCGGGUIWndQuickChat();

    public static WCGGGUIWndQuickChat instance {
        get {
            if (_g_instance == null)
            {
                _g_instance = new WCGGGUIWndQuickChat();
            }
            return _g_instance;
        }
    }

    protected override string _monoAssetPath { get { return WCGGGUIMonoQuickChat.assetPath; } }
    protected override string _monoObjName { get { return WCGGGUIMonoQuickChat.objName; } }

    protected override ALResourceCore _resourceCore { get { return WCGGameResCore.instance; } }

    private WCGGGUIWndQuickChatGrid _m_wQuickChatSubWnd;

    protected override void _onShowWnd() { }
    protected override void _onHideWnd() { }
    protected override void _onReset()
    {
        if (_m_wQuickChatSubWnd != null)
        {
            _m_wQuickChatSubWnd.resetWnd();
        }
    }

    protected override void _onDiscard()
    {
        if (_m_wQuickChatSubWnd != null)
        {
            _m_wQuickChatSubWnd.discard();
        }
        _m_wQuickChatSubWnd = null;
    }

    protected override void _onWndInitDone()
    {
        // The grid sub-window exists only when the prefab links its grid; reset and discard allow
        // for that.
        if (null != wnd.quickChatGridMono)
        {
            _m_wQuickChatSubWnd = new WCGGGUIWndQuickChatGrid(wnd.quickChatGridMono);
        }
    }
}

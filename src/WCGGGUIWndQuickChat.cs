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
    private WCGGGUIWndCommonVoice _m_wVoice;

    /// <summary>
    /// Where the player chats from and to whom; both go with each message sent.
    /// </summary>
    private EWCGChatUIView _m_eChatUIView = EWCGChatUIView.NONE;
    private EWCGChatType _m_eChatType = EWCGChatType.TEAM;

    /// <summary>
    /// Told the new channel whenever the player's messages change between room and own team.
    /// </summary>
    public System.Action<EWCGChatType> onChgChatType;

    protected override void _onShowWnd()
    {
        if (_m_wVoice != null)
        {
            _m_wVoice.showWnd();
        }
    }
    protected override void _onHideWnd()
    {
        if (_m_wVoice != null)
        {
            _m_wVoice.hideWnd();
        }
    }
    protected override void _onReset()
    {
        if (_m_wVoice != null)
        {
            _m_wVoice.resetWnd();
        }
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
        if (_m_wVoice != null)
        {
            _m_wVoice.discard();
        }
        _m_wVoice = null;
    }

    protected override void _onWndInitDone()
    {
        // The grid sub-window exists only when the prefab links its grid; reset and discard allow
        // for that.
        if (null != wnd.quickChatGridMono)
        {
            _m_wQuickChatSubWnd = new WCGGGUIWndQuickChatGrid(wnd.quickChatGridMono);
        }
        if (null != wnd.voice)
        {
            _m_wVoice = new WCGGGUIWndCommonVoice(wnd.voice);
        }
    }

    public void setChatUIView(EWCGChatUIView _chatUIView)
    {
        _m_eChatUIView = _chatUIView;
    }

    /// <summary>
    /// ALL_USER sends the player's messages to the whole room; any other type to the own team only.
    /// </summary>
    public void chgQuickChatViewType(EWCGRoomChatType _roomChatType)
    {
        EWCGChatType chatType = _roomChatType == EWCGRoomChatType.ALL_USER ? EWCGChatType.ROOM : EWCGChatType.TEAM;
        if (chatType == _m_eChatType)
        {
            return;
        }
        _m_eChatType = chatType;
        if (null != onChgChatType)
        {
            onChgChatType(_m_eChatType);
        }
    }

    /// <summary>
    /// Sends one chat line to the current channel from the current view.
    /// </summary>
    public void sendChat(string _text)
    {
        if (string.IsNullOrEmpty(_text))
        {
            return;
        }
        WCGGSClientListener.sendMsgByLog(WCGGSWriter_013_ChatOp.make_001_ReqTeamChat(_text, (int)_m_eChatType, _m_eChatUIView));
    }

    /// <summary>
    /// Shows a chat line that arrived, after its sender's name when that is known.
    /// </summary>
    public void getChatDeal(string _name, int _type, string _text)
    {
        if (null == wnd)
        {
            return;
        }
        ALUGUICommon.setLabelTxt(wnd.txtChatInfo, string.IsNullOrEmpty(_name) ? _text : string.Format("{0}: {1}", _name, _text));
    }

    /// <summary>
    /// The voice switches show only when voice is enabled; their clicks go to the two delegates.
    /// </summary>
    public void setVoiceBar(bool _isEnableVoice, System.Action<bool> _microDelegate, System.Action<bool> _speakerDelegate)
    {
        if (null == _m_wVoice)
        {
            return;
        }
        _m_wVoice.onClickMicroBtn = _microDelegate;
        _m_wVoice.onClickSpeakerBtn = _speakerDelegate;
        _m_wVoice.setIsEnableVoice(_isEnableVoice);
        _m_wVoice.refresh();
    }
}

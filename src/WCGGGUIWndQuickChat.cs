/*
 * Singleton chat bar for battle, holding chat-type tabs, a quick-chat grid and a voice bar. The
 * tabs are built from the mono's list once the window loads. Changing the room chat type
 * re-filters the visible tabs and selects one; a tab click marks the selection and raises
 * onChgChatType only when the type actually changes. The room type and voice settings live in
 * fields, so calls made before loading are applied in _onWndInitDone. Discard frees the grid,
 * every tab and the voice bar.
 */
using UnityEngine;

using GarvaFen;

public class WCGGGUIWndQuickChat : _ATALBasicUIWnd<WCGGGUIMonoQuickChat>
{
    /// <summary>
    /// The constructor is protected; the static initializer creates the instance, and the getter
    /// rebuilds it only if it is null.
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
    private System.Collections.Generic.List<WCGGGUIWndCommonChatTypeSwitchTabItem> _m_lChatTypeTabList = new System.Collections.Generic.List<WCGGGUIWndCommonChatTypeSwitchTabItem>();
    private WCGGGUIWndCommonVoice _m_wVoice;
    /// <summary>
    /// Starts as TEAM; chgQuickChatViewType keeps this type whenever its tab is visible.
    /// </summary>
    private EWCGChatType _m_eChatType = EWCGChatType.TEAM;
    private EWCGRoomChatType _m_eRoomChatType = EWCGRoomChatType.NONE;
    private EWCGChatUIView _m_eChatUIView = EWCGChatUIView.NONE;
    private bool _m_bIsEnableVoice;
    private System.Action<bool> _m_dMicroDelegate;
    private System.Action<bool> _m_dSpeakerDelegate;

    /// <summary>
    /// Raised when the player picks another chat type tab.
    /// </summary>
    public System.Action<EWCGChatType> onChgChatType;

    public EWCGChatType chatType { get { return _m_eChatType; } }
    public EWCGChatUIView chatUIView { get { return _m_eChatUIView; } }

    protected override void _onShowWnd()
    {
        if (_m_wVoice != null)
        {
            _m_wVoice.showWnd();
        }
    }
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
        for (int i = 0; i < _m_lChatTypeTabList.Count; i++)
        {
            _m_lChatTypeTabList[i].discard();
        }
        _m_lChatTypeTabList.Clear();
        if (_m_wVoice != null)
        {
            _m_wVoice.discard();
        }
        _m_wVoice = null;
    }

    protected override void _onWndInitDone()
    {
        if (null != wnd.quickChatGridMono)
        {
            _m_wQuickChatSubWnd = new WCGGGUIWndQuickChatGrid(wnd.quickChatGridMono);
        }
        if (null != wnd.chatTypeTabList)
        {
            for (int i = 0; i < wnd.chatTypeTabList.Count; i++)
            {
                WCGGGUIWndCommonChatTypeSwitchTabItem tab = new WCGGGUIWndCommonChatTypeSwitchTabItem(wnd.chatTypeTabList[i]);
                tab.clickDelegate = _onClickChatTypeTab;
                _m_lChatTypeTabList.Add(tab);
            }
        }
        if (null != wnd.voice)
        {
            _m_wVoice = new WCGGGUIWndCommonVoice(wnd.voice);
        }
        // Replays the room type and voice settings stored before the window loaded.
        chgQuickChatViewType(_m_eRoomChatType);
        refreshVoiceBar(_m_bIsEnableVoice, _m_dMicroDelegate, _m_dSpeakerDelegate);
    }

    /// <summary>
    /// Shows the tabs that serve this room chat type; when the chosen type's tab is hidden, the
    /// first shown tab is chosen.
    /// </summary>
    public void chgQuickChatViewType(EWCGRoomChatType _roomChatType)
    {
        _m_eRoomChatType = _roomChatType;
        WCGGGUIWndCommonChatTypeSwitchTabItem selTab = null;
        for (int i = 0; i < _m_lChatTypeTabList.Count; i++)
        {
            _m_lChatTypeTabList[i].judgeView(_roomChatType);
            // Example with tabs A, B and C all visible and B as the chosen type: A is taken first
            // as a fallback, B replaces it because it matches, and C neither matches nor fills an
            // empty slot, so B is selected. If B were hidden, A would be selected.
            if (_m_lChatTypeTabList[i].CanSee && (selTab == null || _m_lChatTypeTabList[i].ChatType == _m_eChatType))
            {
                selTab = _m_lChatTypeTabList[i];
            }
        }
        if (selTab != null)
        {
            // Going through the click handler marks the selection on every tab, and raises
            // onChgChatType if the fallback differs from the stored type.
            _onClickChatTypeTab(selTab);
        }
    }

    private void _onClickChatTypeTab(WCGGGUIWndCommonChatTypeSwitchTabItem _tab)
    {
        for (int i = 0; i < _m_lChatTypeTabList.Count; i++)
        {
            _m_lChatTypeTabList[i].setSelected(_m_lChatTypeTabList[i] == _tab);
        }
        // Returns after marking the tabs, so selecting the current type again raises no event.
        if (_m_eChatType == _tab.ChatType)
        {
            return;
        }
        _m_eChatType = _tab.ChatType;
        if (onChgChatType != null)
        {
            onChgChatType(_m_eChatType);
        }
    }

    /// <summary>
    /// Where the chat is sent from; the server hands it back with each line.
    /// </summary>
    public void setChatUIView(EWCGChatUIView _chatUIView)
    {
        _m_eChatUIView = _chatUIView;
    }

    /// <summary>
    /// Shows a chat line that came in, coloured by its chat type.
    /// </summary>
    public void getChatDeal(string _name, int _type, string _text)
    {
        if (null == wnd)
        {
            return;
        }
        // A null or empty name shows the text alone; otherwise the line reads "name: text",
        // coloured by _type.
        WCGColorTextWithChatType.setContext(wnd.chatText, string.IsNullOrEmpty(_name) ? _text : _name + ": " + _text, _type);
    }

    /// <summary>
    /// Kept until the window is loaded, so a refresh before the scene opens still applies.
    /// </summary>
    public void refreshVoiceBar(bool _isEnableVoice, System.Action<bool> _microDelegate, System.Action<bool> _speakerDelegate)
    {
        _m_bIsEnableVoice = _isEnableVoice;
        _m_dMicroDelegate = _microDelegate;
        _m_dSpeakerDelegate = _speakerDelegate;
        // Before the window loads, the settings are only stored.
        if (_m_wVoice == null)
        {
            return;
        }
        _m_wVoice.onClickMicroBtn = _microDelegate;
        _m_wVoice.onClickSpeakerBtn = _speakerDelegate;
        _m_wVoice.refresh();
        _m_wVoice.setIsEnableVoice(_isEnableVoice);
    }
}

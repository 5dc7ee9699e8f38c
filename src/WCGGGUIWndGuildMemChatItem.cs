/*
 * Shows one chat row using two content views, one for the player's own messages and one for
 * others'. setChatInfo shows the view that matches isSelf, fills it and hides the other one.
 * Clicks from either view are passed up through onClickDelegate, which the grid subscribes to when
 * it creates the row.
 */
using GarvaFen;

public class WCGGGUIWndGuildMemChatItem : _AWCGGGUIBasicGridItemWnd<WCGGGUIMonoGuildMemChatItem>
{
    private WCGGGUIWndGuildMemChatContent _m_wSelfChatContent;
    private WCGGGUIWndGuildMemChatContent _m_wOtherChatContent;

    public System.Action<long> onClickDelegate;

    public WCGGGUIWndGuildMemChatItem(WCGGGUIMonoGuildMemChatItem _wnd)
        : base(_wnd)
    { }

    protected override void _onShowWnd()
    { }

    protected override void _onHideWnd()
    { }

    protected override void _onReset()
    {
        if (_m_wSelfChatContent != null)
        {
            _m_wSelfChatContent.resetWnd();
        }
        if (_m_wOtherChatContent != null)
        {
            _m_wOtherChatContent.resetWnd();
        }
    }

    protected override void _onDiscard()
    {

        if (_m_wSelfChatContent != null)
        {
            _m_wSelfChatContent.discard();
        }
        _m_wSelfChatContent = null;
        if (_m_wOtherChatContent != null)
        {
            _m_wOtherChatContent.discard();
        }
        _m_wOtherChatContent = null;

    }

    protected override void _onWndInitDone()
    {
        if (null == wnd)
        {
            return;
        }
        if (wnd.monoSelfChatContent != null)
        {
            _m_wSelfChatContent = new WCGGGUIWndGuildMemChatContent(wnd.monoSelfChatContent);
            _m_wSelfChatContent.onClickDelegate += onClickMemChatContent;
        }
        if (wnd.monoOtherChatContent != null)
        {
            _m_wOtherChatContent = new WCGGGUIWndGuildMemChatContent(wnd.monoOtherChatContent);
            _m_wOtherChatContent.onClickDelegate += onClickMemChatContent;
        }
        // Clears the click handler, so any handler attached before this line runs is dropped.
        onClickDelegate = null;
    }

    public void setChatInfo(WCGGuildChatInfo _chatInfo)
    {
        // A null entry leaves both views exactly as they were.
        if (_chatInfo == null)
        {
            return;
        }
        // Own messages use the self view and all other messages use the other view. Only one of
        // the two is visible after this call.
        if (_chatInfo.isSelf)
        {
            if (_m_wSelfChatContent != null)
            {
                // 消息显示内容填装
                _m_wSelfChatContent.showWnd();
                _m_wSelfChatContent.setChatInfo(_chatInfo);
            }

            if (_m_wOtherChatContent != null)
            {
                _m_wOtherChatContent.hideWnd();
            }
        }
        else
        {
            if (_m_wSelfChatContent != null)
            {
                _m_wSelfChatContent.hideWnd();
            }
            if (_m_wOtherChatContent != null)
            {
                _m_wOtherChatContent.showWnd();
                _m_wOtherChatContent.setChatInfo(_chatInfo);
            }
        }
    }

    /// <summary>
    /// Forwards the uId from whichever content view was clicked.
    /// </summary>
    private void onClickMemChatContent(long _uId)
    {
        if (onClickDelegate != null)
        {
            onClickDelegate(_uId);
        }

    }
}

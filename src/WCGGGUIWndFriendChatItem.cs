/*
 * Shows one chat message using two prebuilt content views, one for the player's own messages and
 * one for other senders. setChatConent makes exactly one of them visible and passes it the
 * message. Both views start hidden after init, and reset and discard forward to each of them.
 */
using UnityEngine;
using GarvaFen;

public class WCGGGUIWndFriendChatItem : _AWCCGGGUIBasicSubWnd<WCGGGUIMonoFriendChatItem>
{
    //-----------------------------------------------------
    // @ 构造函数
    public WCGGGUIWndFriendChatItem(WCGGGUIMonoFriendChatItem _wnd)
        : base(_wnd)
    {

    }


    //-----------------------------------------------------
    // @ 私有
    private WCGGGUIWndFriendChatContent _m_wSelfChatItem;
    private WCGGGUIWndFriendChatContent _m_wOtherChatItem;
    /// <summary>
    /// Holds the last info passed to setChatConent, null included, and is exposed through chatInfo.
    /// </summary>
    private WCGFriendChatInfo _m_ciChatInfo;


    //-----------------------------------------------------
    // @ 方法
    // @ 公开方法
    public WCGFriendChatInfo chatInfo
    {
        get
        {
            return _m_ciChatInfo;
        }
    }


    //-----------------------------------------------------
    // @ 私有方法
    protected override void _onShowWnd()
    {

    }

    protected override void _onHideWnd()
    {

    }

    protected override void _onReset()
    {
        // @ 重置 item
        if( null != _m_wSelfChatItem )
            _m_wSelfChatItem.resetWnd();
        if (null != _m_wOtherChatItem)
            _m_wOtherChatItem.resetWnd();
    }

    protected override void _onDiscard()
    {
        // @ 释放item
        if (null != _m_wSelfChatItem)
            _m_wSelfChatItem.discard();
        _m_wSelfChatItem = null;
        if (null != _m_wOtherChatItem)
            _m_wOtherChatItem.discard();
        _m_wOtherChatItem = null;
    }

    protected override void _onWndInitDone()
    {
        //------------------
        // @ 保证wnd有效
        if (null == wnd)
            return;

        //------------------
        // @ 创建item
        if( null != wnd.monoSelfChat)
        {
            // Each view is created hidden, so nothing shows until setChatConent picks a side.
            _m_wSelfChatItem = new WCGGGUIWndFriendChatContent(wnd.monoSelfChat);
            _m_wSelfChatItem.hideWnd();
        }
        if( null != wnd.monoOtherChat)
        {
            _m_wOtherChatItem = new WCGGGUIWndFriendChatContent(wnd.monoOtherChat);
            _m_wOtherChatItem.hideWnd();
        }
            
    }

    //////////////////////////////////////////////////////////////////////////
    // @ item 操作

    public void setChatConent( WCGFriendChatInfo _chatInfo )
    {
        _m_ciChatInfo = _chatInfo;
        // A null info is stored but changes no visibility, so whatever was shown before stays.
        if (null == _chatInfo)
            return;

        // PLAYER selects the self view and any other sender uses the other view. Both views must
        // exist by now, since neither is null-checked here.
        if( _chatInfo.senderType == EWCGFriendChatSender.PLAYER )
        {
            _m_wSelfChatItem.showWnd();
            _m_wSelfChatItem.setChatConent(_chatInfo);
            _m_wOtherChatItem.hideWnd();
        }
        else
        {
            _m_wSelfChatItem.hideWnd();
            _m_wOtherChatItem.showWnd();
            _m_wOtherChatItem.setChatConent(_chatInfo);
        }
    }


}

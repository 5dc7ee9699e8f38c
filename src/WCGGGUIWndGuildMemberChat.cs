/*
 * Drives a single guild chat window: a chat grid sub-window shows messages, and a send button
 * posts the input field's text through the guild manager. The grid is built and the send click is
 * bound once the view object is ready. Showing registers two messages and fills the grid at once,
 * and hiding unregisters them. Both message handlers route to refreshWindow, which rebuilds the
 * grid's chat list only while the window is shown.
 */
using UnityEngine;
using System;

using GarvaFen;

/// <summary>
/// 公会成员聊天
/// </summary>
public class WCGGGUIWndGuildMemberChat : _AWCGGGUIBasicWnd<WCGGGUIMonoGuildMemberChat>
{

    public WCGGGUIWndGuildMemChatGrid _m_wMemChatGrid;

    private static WCGGGUIWndGuildMemberChat _g_instance = new WCGGGUIWndGuildMemberChat();
    public static WCGGGUIWndGuildMemberChat instance
    {
        get
        {
            if (_g_instance == null)
            {
                _g_instance = new WCGGGUIWndGuildMemberChat();
            }

            return _g_instance;
        }
    }
	
	public WCGGGUIWndGuildMemberChat() : base(EALUIWndLayer.NORMAL){}

    protected override string _monoAssetPath
    {
        get { return WCGGGUIMonoGuildMemberChat.assetPath; }
    }

    protected override string _monoObjName
    {
        get { return WCGGGUIMonoGuildMemberChat.objName; }
    }

    protected override ALResourceCore _resourceCore
    {
        get { return WCGGameResCore.instance; }
    }

    protected override void _onShowWnd()
    {
        WinMsg.RegisterMsg(WinMsgType.ON_MEMBER_ONLINE_STATE_CHANGE, _onMemberOnlineStateChange);
        WinMsg.RegisterMsg(WinMsgType.ON_GUILD_CHAT_LIST_CHANGE, _onRetGuildChatList);

        if (null != _m_wMemChatGrid)
        {
            _m_wMemChatGrid.showWnd();
            // Called with no arguments so the grid is filled at once instead of waiting for the
            // next chat message; like the message path, it goes through refreshWindow and its
            // isShow check.
            _onRetGuildChatList();
        }
    }

    protected override void _onHideWnd()
    {
        WinMsg.UnregisterMsg(WinMsgType.ON_MEMBER_ONLINE_STATE_CHANGE, _onMemberOnlineStateChange);
        WinMsg.UnregisterMsg(WinMsgType.ON_GUILD_CHAT_LIST_CHANGE, _onRetGuildChatList);
    }

    protected override void _onReset()
    {
        if (null != _m_wMemChatGrid)
        {
            _m_wMemChatGrid.resetWnd();
        }
    }

    protected override void _onDiscard()
    {
        if (null != _m_wMemChatGrid)
        {
            _m_wMemChatGrid.discard();
        }
        _m_wMemChatGrid = null;
    }

    protected override void _onWndInitDone()
    {
        if (null == wnd)
        {
            return;
        }
        if (null != wnd.monoMemChatGrid)
        {
            _m_wMemChatGrid = new WCGGGUIWndGuildMemChatGrid(wnd.monoMemChatGrid);
        }

        // The click is bound even when the view has no chat grid object, so sending does not
        // depend on the grid.
        ALUGUICommon.combineBtnClick(wnd.btnSend, _onClickSendButton);

    }

    public void refreshWindow()
    {
        if (null != _m_wMemChatGrid && isShow)
        {
            // setChatList takes no argument, so the chat lines it shows are not passed in by this
            // window.
            _m_wMemChatGrid.setChatList();
        }
    }

    /// <summary>
    /// The checks run in order and stop at the first failure with a center tip: empty text, text
    /// the character checker flags, then the guild manager's send cooldown. Only when all three
    /// pass is the cooldown set, the request sent and the field cleared. A rejected message stays
    /// in the field so it can be edited.
    /// </summary>
    private void _onClickSendButton(GameObject _go)
    {
        if (null == wnd || null == wnd.inputText)
        {
            return;
        }
        if (String.IsNullOrEmpty(wnd.inputText.text))
        {
            WCGGGUIWndCenterTips.instance.showTextInfo(WCGSingleton<WCGTextTranslate>.instance.getLanguage("#*chat_can_not_be_null"));
            return;
        }
        if (WCGSingleton<WCGCharacterDetermineMgr>.instance.isIllegal(wnd.inputText.text))
        {
            WCGGGUIWndCenterTips.instance.showTextInfo(WCGSingleton<WCGTextTranslate>.instance.getLanguage("#*contains_special_characters"));
            return;
        }
        if (!WCGSingleton<WCGGuildMgr>.instance.canSendChat())
        {
            WCGGGUIWndCenterTips.instance.showTextInfo(WCGSingleton<WCGTextTranslate>.instance.getLanguage("#*send_chat_cd"));
            return;
        }

        WCGSingleton<WCGGuildMgr>.instance.setSendChatCD();
        WCGSingleton<WCGGuildMgr>.instance.reqReqSendGuildChat(wnd.inputText.text);
        if (null != wnd.inputText)
        {
            wnd.inputText.text = string.Empty;
        }
    }

    private void _onMemberOnlineStateChange(params object[] _objs)
    {
        this.refreshWindow();
    }

   

    private void _onRetGuildChatList(params object[] _objs)
    {
        this.refreshWindow();
    }
}

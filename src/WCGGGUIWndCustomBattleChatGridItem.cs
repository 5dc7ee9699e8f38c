/// <summary>
/// One chat line. refreshChatInfo does nothing without a view or with a null or empty message.
/// Otherwise it writes a fixed type label and the message, then applies the type and message
/// colours of the first entry in the view's chatItemInfoList whose type matches. If none matches,
/// the colours stay as an earlier call set them, which matters because containers reuse items.
/// </summary>
public class WCGGGUIWndCustomBattleChatGridItem : GarvaFen._ATALBasicUISubWnd<WCGGGUIMonoCustomBattleChatGridItem>
{
    public WCGGGUIWndCustomBattleChatGridItem(WCGGGUIMonoCustomBattleChatGridItem _wnd) : base(_wnd)
    {
    }

    protected override void _onDiscard()
    {
    }

    protected override void _onHideWnd()
    {
    }

    protected override void _onReset()
    {
    }

    protected override void _onShowWnd()
    {
    }

    protected override void _onWndInitDone()
    {
        if (null == wnd)
        {
            return;
        }
    }

    public void refreshChatInfo(EWCGChatType _chatType, string _chatMsg)
    {
        if (null == wnd || _chatMsg == null || _chatMsg.Length < 1)
        {
            return;
        }
        WCGChatItemInfo _chatInfo = null;        
        GarvaFen.ALUGUICommon.setLabelTxt(wnd.txtChatTypeName, "(房间)");
        GarvaFen.ALUGUICommon.setLabelTxt(wnd.txtChat, _chatMsg);
        for (int i = 0; i < wnd.chatItemInfoList.Count; i++)
        {
            _chatInfo = wnd.chatItemInfoList[i];
            if (_chatInfo != null && _chatInfo.type == _chatType)
            {
                if (null != wnd.txtChatTypeName && wnd.txtChat)
                {
                    wnd.txtChatTypeName.color = _chatInfo.typeColor;
                    wnd.txtChat.color = _chatInfo.msgColor;
                }
                
                break;
            }
        }
    }
}

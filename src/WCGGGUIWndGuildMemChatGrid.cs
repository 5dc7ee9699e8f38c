/*
 * Fills the guild chat list from the current guild's chatList. Item windows are reused by index,
 * extra ones are created with addItemWnd and unused ones are hidden, then the list scrolls to the
 * bottom on the next frame. Every item's click sends a uId to _onClickMemberItem, which opens a
 * member detail window when the player is cached and otherwise sends a request.
 */
using System.Collections.Generic;
using GarvaFen;

public class WCGGGUIWndGuildMemChatGrid : _AWCGGGUIBasicSubWndContainer<WCGGGUIMonoGuildMemChatItem, WCGGGUIMonoGuildMemChatGrid, WCGGGUIWndGuildMemChatItem>
{
    /// <summary>
    /// Holds the item windows in display order, where item i shows chatList[i]. The list is kept
    /// between refreshes so the windows can be reused.
    /// </summary>
    private List<WCGGGUIWndGuildMemChatItem> _m_lChildItemList;

    protected override WCGGGUIWndGuildMemChatItem _createItemWnd(WCGGGUIMonoGuildMemChatItem _itemMono)
    {
        WCGGGUIWndGuildMemChatItem wnd = new WCGGGUIWndGuildMemChatItem(_itemMono);
        // Each created item is wired to the grid's click handler once, when it is made.
        wnd.onClickDelegate += _onClickMemberItem;
        return wnd;
    }

    public WCGGGUIWndGuildMemChatGrid(WCGGGUIMonoGuildMemChatGrid _containerMono)
        : base(_containerMono)
    { }

    protected override void _onShowWnd()
    {
        setChatList();
    }

    protected override void _onHideWnd()
    {

    }

    protected override void _onReset()
    {
        _m_lChildItemList.Clear();
    }

    protected override void _onDiscard()
    {
        _m_lChildItemList.Clear();
    }

    protected override void _onWndInitDone()
    {
        if (null == wnd)
        {
            return;
        }
        _m_lChildItemList = new List<WCGGGUIWndGuildMemChatItem>();
    }

    public void setChatList()
    {
        // Without a guild the method returns before any item is changed or hidden.
        if (!WCGSingleton<WCGGuildMgr>.instance.HasGuild())
            return;

        var chatList = WCGSingleton<WCGGuildMgr>.instance.guild.chatList;

        WCGGuildChatInfo chatInfo = null;

        WCGGGUIWndGuildMemChatItem itemWnd = null;
        // Counts the filled items, and every item from this index onward is hidden. Example: with
        // 5 items and 3 chats, items 3 and 4 are hidden.
        int _len = 0;
        for (int i = 0; i < chatList.Count; ++i)
        {
            chatInfo = chatList[i];
            if (i >= _m_lChildItemList.Count)
            {
                itemWnd = addItemWnd();
                if (itemWnd == null)
                {
                    continue;
                }
                _m_lChildItemList.Add(itemWnd);
            }
            else
            {
                itemWnd = _m_lChildItemList[i];
                // A reused item is shown again, because a shorter list on an earlier refresh may
                // have hidden it.
                itemWnd.showWnd();
            }
            itemWnd.setChatInfo(chatInfo);
            _len += 1;
        }

        for (int i = _len; i < _m_lChildItemList.Count; ++i)
        {
            _m_lChildItemList[i].hideWnd();
        }


        // The scroll to the bottom is queued as a task for the next frame instead of running here.
        ALMonoTaskMgr.instance.addNextFrameTask(new ALCommonActionMonoTask(() =>
        {
            moveToBottom();
        }));
    }

    private void _onClickMemberItem(long _uId)
    {
        // 打开会员详情界面
        // 会员详情界面需要发送协议去获取会员详情，考虑到点击成员头像的申请次数会很多
        // 这里优先查找缓存中是否存在玩家信息
        OtherPlayerInfo otherPlayerInfo = WCGSingleton<WCGOtherPlayerMgr>.instance.getOtherPlayer(_uId);

        if (otherPlayerInfo != null)
        {
            // 用缓存里面的玩家信息，打开玩家详情界面
            WCGSingleton<WCGGUIQueueMgr>.instance.AddNode(new WCGGUIAddQueueGuildMemberDetailNode(otherPlayerInfo));
        }
        else
        {
            // 发送协议从服务器端获取玩家信息
            // 收到协议后，再打开玩家详情界面
            WCGSingleton<WCGOtherPlayerMgr>.instance.reqLookUpOtherPlayerInfo(_uId);  
        }
    }
}

/*
 * Full chat panel with a channel picker, a message list and a send button with a cooldown. Init
 * binds the close, channel-select and send buttons, hides the channel picker and the cooldown
 * button, and builds the channel container. refreshChatWnd fills the channel list, starts a
 * cooldown and replaces the message list. While the window is shown, an UPDATE handler counts the
 * cooldown down to zero and then swaps the send buttons back. Message items are reused by
 * position, and sending appends a new item.
 */
using System.Collections.Generic;
using UnityEngine;

public class WCGGGUIWndCustomBattleChatGrid : GarvaFen._ATALUGUISubWndBasicContainer<WCGGGUIMonoCustomBattleChatGridItem, WCGGGUIMonoCustomBattleChatGrid, WCGGGUIWndCustomBattleChatGridItem>
{
    public WCGGGUIWndCustomBattleChatGrid(WCGGGUIMonoCustomBattleChatGrid _containerMono) : base(_containerMono)
    {
        _m_dClickCloseChatGrid = null;
    }

    public System.Action ClickCloseChatGrid
    {
        get
        {
            return _m_dClickCloseChatGrid;
        }
        set
        {
            _m_dClickCloseChatGrid = value;
        }
    }

    protected override WCGGGUIWndCustomBattleChatGridItem _createItemWnd(WCGGGUIMonoCustomBattleChatGridItem _itemMono)
    {
        WCGGGUIWndCustomBattleChatGridItem _wnd =  new WCGGGUIWndCustomBattleChatGridItem(_itemMono);
        return _wnd;
    }

    protected override void _onDiscard()
    {
        if(_m_wChatChannalGrid != null)
        {
            _m_wChatChannalGrid.discard();
        }
        _m_wChatChannalGrid = null;

        _m_lItemList = null;
    }

    protected override void _onHideWnd()
    {
        WinMsg.UnregisterMsg(WinMsgType.UPDATE, _update);
    }

    protected override void _onReset()
    {
        if(_m_wChatChannalGrid != null)
        {
            _m_wChatChannalGrid.resetWnd();
        }
    }

    protected override void _onShowWnd()
    {
        if(_m_wChatChannalGrid != null)
        {
            _m_wChatChannalGrid.showWnd();
        }
        // The cooldown only ticks while shown, but its deadline is absolute, so time spent hidden
        // is still subtracted.
        WinMsg.RegisterMsg(WinMsgType.UPDATE, _update);
    }

    protected override void _onWndInitDone()
    {
        if (null == wnd)
        {
            return;
        }

        _m_lItemList = new List<WCGGGUIWndCustomBattleChatGridItem>();

        //关闭聊天窗口
        GarvaFen.ALUGUICommon.combineBtnClick(wnd.btnCloseGrid, _onClickCloseChatGrid);
        

        //聊天频道选择
        _m_eChatChannalType = wnd.curChatChannel;
        GarvaFen.ALUGUICommon.setLabelTxt(wnd.txtCurChatChannalName, _getChatChannalName(_m_eChatChannalType));
        GarvaFen.ALUGUICommon.combineBtnClick(wnd.btnSelectChatChannal, _onClickSelectChatChannalBtn);
        // The channel picker starts hidden; the select button shows it, and picking a channel or
        // closing the panel hides it again.
        GarvaFen.ALUGUICommon.setGameObjEnable(wnd.goChatChannel, false);
        _m_wChatChannalGrid = new WCGGGUIWndCustomBattleChatChannalGrid(wnd.chatChannelGrid);
        _m_wChatChannalGrid.ClickChatChannalBtn = _onClickChatChannalBtn;


        GarvaFen.ALUGUICommon.combineBtnClick(wnd.btnSend, _onClickSendChatBtn);
        GarvaFen.ALUGUICommon.combineBtnClick(wnd.btnSendCD, _onClickCDSendChatBtn);
        // Only the normal send button is visible until a cooldown begins.
        GarvaFen.ALUGUICommon.setGameObjEnable(wnd.btnSendCD, false);
    }

    private void _update(params object[] objs)
    {
        if (isStopTime)
        {
            return;
        }

        // Example: a deadline of 105 at realtimeSinceStartup 101.3 gives 4, drawn once until the
        // truncated value drops to 3.
        curTime = _m_lCountdownTime - (long)Time.realtimeSinceStartup;
        if (curTime <= 0)
        {
            isStopTime = true;
            // Passing 0 ends the cooldown and restores the normal send button.
            _refreshSendBtnState(0);
            return;
        }

        if (curTime != lastTime)
        {
            lastTime = curTime;
            _setCountdownTimeView(lastTime);
        }
    }

    private void _setCountdownTimeView(long _time)
    {
        // Zero or negative values are never drawn, so the label keeps its last positive second.
        if (null == wnd || _time <= 0)
        {
            return;
        }
        GarvaFen.ALUGUICommon.setLabelTxt(wnd.txtCDTime, _time);
    }
    private void _onClickCloseChatGrid(GameObject _go)
    {
        GarvaFen.ALUGUICommon.setGameObjEnable(wnd.goChatChannel, false);
        if(null != _m_dClickCloseChatGrid)
        {
            // The chat bar sets this to switch back to its compact view.
            _m_dClickCloseChatGrid();
        }
    }

    private void _onClickSelectChatChannalBtn(GameObject _go)
    {
        if (null == wnd)
        {
            return;
        }
        GarvaFen.ALUGUICommon.setGameObjEnable(wnd.goChatChannel, true);
    }

    //--聊天频道切换
    private void _onClickChatChannalBtn(EWCGChatType _channalType)
    {
        if(null == wnd)
        {
            return;
        }
        GarvaFen.ALUGUICommon.setGameObjEnable(wnd.goChatChannel, false);

        _m_eChatChannalType = _channalType;
        GarvaFen.ALUGUICommon.setLabelTxt(wnd.txtCurChatChannalName, _getChatChannalName(_m_eChatChannalType));
    }

    private void _onClickSendChatBtn(GameObject _go)
    {
        if (null == wnd || null == wnd.inputTxt)
        {
            return;
        }
        // An empty input shows a one-button message and sends nothing.
        if (wnd.inputTxt.text.Length < 1)
        {
            WCGPMesMgr.instance.showOneBtnMes("请输入聊天内容", WCGSingleton<WCGTextTranslate>.instance.getLanguage("#*ok"), null);
            return;
        }
        // The message is added locally as a room message; the input text and the cooldown are left
        // untouched.
        _addChatMsg(EWCGChatType.ROOM, wnd.inputTxt.text);
    }

    private void _onClickCDSendChatBtn(GameObject _go)
    {
        WCGPMesMgr.instance.showOneBtnMes(WCGSingleton<WCGTextTranslate>.instance.getLanguage("#*pleasesenditlater"), WCGSingleton<WCGTextTranslate>.instance.getLanguage("#*ok"), null);
    }
    /// <summary>
    /// Returns the same fixed name for every channel.
    /// </summary>
    private string _getChatChannalName(EWCGChatType _chatChannal)
    {
        return "房间";
    }

    /// <summary>
    /// _cdTime is an absolute end time in seconds on the realtimeSinceStartup clock. Any value
    /// below 1 means no cooldown and shows the normal send button. Otherwise the cooldown button is
    /// shown and _update starts counting.
    /// </summary>
    private void _refreshSendBtnState(long _cdTime)
    {
        _m_lCountdownTime = _cdTime;
        if (_cdTime < 1)
        {
            isStopTime = true;
            GarvaFen.ALUGUICommon.setGameObjEnable(wnd.btnSend, true);
            GarvaFen.ALUGUICommon.setGameObjEnable(wnd.btnSendCD, false);
        }
        else
        {
            isStopTime = false;
            GarvaFen.ALUGUICommon.setGameObjEnable(wnd.btnSend, false);
            GarvaFen.ALUGUICommon.setGameObjEnable(wnd.btnSendCD, true);
        }
       
    }

    private void _refreshChatGrid(List<string> _list)
    {
        string _info = null;
        WCGGGUIWndCustomBattleChatGridItem _itemWnd = null;
        for (int i = 0; i < _list.Count; i++)
        {
            _info = _list[i];
            if (i >= _m_lItemList.Count)
            {
                _itemWnd = addItemWnd();
                if (_itemWnd == null)
                {
                    continue;
                }
                _m_lItemList.Add(_itemWnd);
            }
            else
            {
                _itemWnd = _m_lItemList[i];
            }
            _itemWnd.refreshChatInfo(EWCGChatType.ROOM, _info);
        }
        // Surplus items are removed from the end; with 6 items and 4 strings, items 4 and 5 go.
        for (int i = _m_lItemList.Count - 1; i >= _list.Count; i--)
        {
            _itemWnd = _m_lItemList[i];
            removeItemWnd(_itemWnd);
            _m_lItemList.Remove(_itemWnd);
        }
    }

    /// <summary>
    /// Appends one item with no limit; the next _refreshChatGrid reuses or removes it by position
    /// like any other item.
    /// </summary>
    private void _addChatMsg(EWCGChatType _chatType,string _chat)
    {
        WCGGGUIWndCustomBattleChatGridItem _itemWnd = null;
        _itemWnd = addItemWnd();
        if (_itemWnd == null)
        {
            return;
        }
        _m_lItemList.Add(_itemWnd);
        _itemWnd.refreshChatInfo(_chatType, _chat);
    }

    public void refreshChatWnd()
    {
        List<EWCGChatType> _list = new List<EWCGChatType>();
        _list.Add(EWCGChatType.ROOM);
        _list.Add(EWCGChatType.TEAM);
        if (_m_wChatChannalGrid != null)
        {
            _m_wChatChannalGrid.refreshChatChannalGrid(_list);
        }
        // Starts a 5-second send cooldown from now.
        _refreshSendBtnState((long)Time.realtimeSinceStartup + 5);

        List<string> _m_lOneChatList = new List<string>();
        _m_lOneChatList.Add("11111111111111111111111");
        _m_lOneChatList.Add("22222222222222222222222");
        _m_lOneChatList.Add("33333333333333333333333");
        _m_lOneChatList.Add("44444444444444444444444");

        // Replaces the message list with a fixed set of four strings.
        _refreshChatGrid(_m_lOneChatList);
    }

    #region 数据
    private System.Action _m_dClickCloseChatGrid = null;
    private List<WCGGGUIWndCustomBattleChatGridItem> _m_lItemList = null;
    private EWCGChatType _m_eChatChannalType = EWCGChatType.ROOM;  //聊天频道类型

    private WCGGGUIWndCustomBattleChatChannalGrid _m_wChatChannalGrid = null;  //聊天频道滚动条
    private long curTime = 0;
    private long lastTime = 0;
    private bool isStopTime = true;
    private long _m_lCountdownTime = 0;

    #endregion
}

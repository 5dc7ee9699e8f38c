/*
 * Chat bar for the custom battle screen that switches between a compact bar and a full chat panel.
 * Init builds the panel and a single latest-message item from parts of its view. It wires the chat
 * button to open the panel and the panel's close callback to return to the bar. Showing the window
 * shows both children, refreshes the panel contents and applies the current view state. That state
 * survives hide and show, because only init and the close callback reset it to the bar.
 */
using UnityEngine;

public class WCGGGUIWndCustomBattleChatBar : GarvaFen._ATALBasicUIWnd<WCGGGUIMonoCustomBattleChatBar>
{
    public WCGGGUIWndCustomBattleChatBar() : base(GarvaFen.EALUIWndLayer.NORMAL)
    {
    }

    public static WCGGGUIWndCustomBattleChatBar instance
    {
        get
        {
            if(_g_instance == null)
            {
                _g_instance = new WCGGGUIWndCustomBattleChatBar();
            }
            return _g_instance;
        }
    }
    private static WCGGGUIWndCustomBattleChatBar _g_instance = new WCGGGUIWndCustomBattleChatBar();

    protected override string _monoAssetPath
    {
        get
        {
            return WCGGGUIMonoCustomBattleChatBar.assetPath;
        }
    }

    protected override string _monoObjName
    {
        get
        {
            return WCGGGUIMonoCustomBattleChatBar.objName;
        }
    }

    protected override GarvaFen.ALResourceCore _resourceCore
    {
        get
        {
            return WCGGameResCore.instance;
        }
    }

    protected override void _onDiscard()
    {
        if(_m_wChatGrid != null)
        {
            _m_wChatGrid.discard();
        }
        _m_wChatGrid = null;

        if(_m_wLastChat != null)
        {
            _m_wLastChat.discard();
        }
        _m_wLastChat = null;
    }

    protected override void _onHideWnd()
    {
    }

    protected override void _onReset()
    {
        if(_m_wChatGrid != null)
        {
            _m_wChatGrid.resetWnd();
        }

        if(_m_wLastChat != null)
        {
            _m_wLastChat.resetWnd();
        }
    }

    protected override void _onShowWnd()
    {
        if(_m_wChatGrid != null)
        {
            _m_wChatGrid.showWnd();
        }
        _m_wChatGrid.refreshChatWnd();

        if(_m_wLastChat != null)
        {
            _m_wLastChat.showWnd();
        }

        // Applied after the children are shown so that exactly one of the bar and the panel ends
        // up visible.
        _refreshView();
    }

    protected override void _onWndInitDone()
    {
        if (null == wnd)
        {
            return;
        }
        _m_eViewType = ECustomBattleChatViewType.CustomBattleChatViewType_EasyBar;

        //消息按钮点击
        GarvaFen.ALUGUICommon.combineBtnClick(wnd.btnChat, _onClickChatBtn);

        //聊天面板
        _m_wChatGrid = new WCGGGUIWndCustomBattleChatGrid(wnd.gridChat);
        // The panel's close button reports back here to return to the compact bar.
        _m_wChatGrid.ClickCloseChatGrid = _onClickCloseChatGrid;

        //最近的聊天消息
        _m_wLastChat = new WCGGGUIWndCustomBattleChatGridItem(wnd.lastChatItem);
    }

    //点击聊天按钮
    private void _onClickChatBtn(GameObject _go)
    {
        // Opening the panel only flips visibility; the panel content was refreshed when the window
        // was shown.
        _m_eViewType = ECustomBattleChatViewType.CustomBattleChatViewType_ChatGrid;        
        _refreshView();
    }

    //点击关闭聊天面板
    private void _onClickCloseChatGrid()
    {
        _m_eViewType = ECustomBattleChatViewType.CustomBattleChatViewType_EasyBar;
        _refreshView();
    }

    private void _refreshView()
    {
        if(null == wnd)
        {
            return;
        }
        // Only the two known view types change visibility; any other value leaves both objects as
        // they were.
        if(_m_eViewType == ECustomBattleChatViewType.CustomBattleChatViewType_EasyBar)
        {
            GarvaFen.ALUGUICommon.setGameObjEnable(wnd.goChatEasyBar, true);
            GarvaFen.ALUGUICommon.setGameObjEnable(wnd.goChatGrid, false);
        }
        else if(_m_eViewType == ECustomBattleChatViewType.CustomBattleChatViewType_ChatGrid)
        {
            GarvaFen.ALUGUICommon.setGameObjEnable(wnd.goChatEasyBar, false);
            GarvaFen.ALUGUICommon.setGameObjEnable(wnd.goChatGrid, true);
        }
    }

    /// <summary>
    /// Writes a message into the latest-message item; before init has run it does nothing.
    /// </summary>
    public void refreshLastChatMsg(EWCGChatType _chatType,string _msg)
    {
        if(_m_wLastChat != null)
        {
            _m_wLastChat.refreshChatInfo(_chatType, _msg);
        }
    }

    #region 逻辑数据
    private ECustomBattleChatViewType _m_eViewType = ECustomBattleChatViewType.CustomBattleChatViewType_EasyBar;  //面板样式
    private WCGGGUIWndCustomBattleChatGrid _m_wChatGrid = null;  //聊天面板
    private WCGGGUIWndCustomBattleChatGridItem _m_wLastChat = null;  //最近聊天面板
    #endregion
}

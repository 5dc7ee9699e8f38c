/*
 * Runs the room browser window as a singleton. While shown, it listens for three WinMsg events,
 * registered in _onShowWnd and removed in _onHideWnd: the room list reply fills the grid and page
 * controls, the quick-join reply re-enables its button, and a row's password request opens the
 * password sub-window. The filter is the selected match type (NONE on show) and a page starting at
 * 1. reReqRoomList sends both to the manager, and changing the type resets the page to 1. Refresh
 * and quick join disable their buttons until a reply arrives.
 */
using GarvaFen;
using UnityEngine;
using System.Collections.Generic;

public class WCGGGUIWndCustomBattleRoomList : _AWCGGGUIBasicWnd<WCGGGUIMonoCustomBattleRoomList>
{
    /// <summary>
    /// 全局静态
    /// </summary>
    static WCGGGUIWndCustomBattleRoomList _g_instance = new WCGGGUIWndCustomBattleRoomList();
    /// <summary>
    /// Returns the instance built by the static initializer, recreating it only if the field is
    /// null.
    /// </summary>
    public static WCGGGUIWndCustomBattleRoomList instance
    {
        get
        {
            if ( _g_instance == null )
            {
                _g_instance = new WCGGGUIWndCustomBattleRoomList();
            }
            return _g_instance;
        }
    }

    #region UI成员

    // 房间列表
    WCGGGUIWndCustomBattleRoomGrid _m_wRoomGrid = null;

    // 选择比赛方式的列表
    WCGGGUIWndCustomBattleModeList _m_wMatchModeList = null;

    // 输入密码的输入框
    WCGGGUIWndCustomBattleCheckRoomPassWrod _m_wCheckPsw = null;

    #endregion
    #region 界面逻辑元素

    // 选择的模式
    EWCGCustomMatchType _m_eSelectType = EWCGCustomMatchType.NONE;

    // 选择的页数
    int _m_iPage = 0;

    #endregion

    /// <summary>
    /// Protected, so the window is only created here through the static field.
    /// </summary>
    protected WCGGGUIWndCustomBattleRoomList()
        : base(GarvaFen.EALUIWndLayer.NORMAL)
    {

    }

    #region 实现父类实现的接口
    protected override string _monoAssetPath
    {
        get { return WCGGGUIMonoCustomBattleRoomList.assetPath; }
    }

    protected override string _monoObjName
    {
        get { return WCGGGUIMonoCustomBattleRoomList.objName; }
    }

    protected override ALResourceCore _resourceCore
    {
        get { return WCGGameResCore.instance; }
    }

    /// <summary>
    /// The order matters: the manager's search is reset, then page 1 and type NONE are set, then
    /// the label is updated and the list requested. Each show therefore starts from an unfiltered
    /// first page.
    /// </summary>
    protected override void _onShowWnd()
    {
        // 配置消息
        WinMsg.RegisterMsg(WinMsgType.POP_PASS_WORD_CHECK_WND, _onPopPasswrodCheckWnd);
        WinMsg.RegisterMsg(WinMsgType.ON_RET_CUSTOM_BATTLE_ROOM_LIST, _onRetCustomBattleRoomList);
        WinMsg.RegisterMsg(WinMsgType.ON_RET_QUICK_JOIN_ROOM, _onRetQuickJoinRoom);

        if (_m_wRoomGrid != null)
        {
            _m_wRoomGrid.showWnd();
        }

        // 清空之前的搜索条件
        WCGSingleton<WCGCustomBattleRoomMgr>.instance.resetSearch();
        
        // 当前显示的页数
        _m_iPage = 1;
        
        // 默认是搜索全部比赛模式
        _m_eSelectType = EWCGCustomMatchType.NONE; 
        _onSetBattleMatchType();

        // 重新请求数据
        reReqRoomList();
    }

    /// <summary>
    /// Handlers are removed here so replies that arrive while hidden do not touch the view. The
    /// mode list and password sub-windows are also closed if they are open.
    /// </summary>
    protected override void _onHideWnd()
    {
        // 配置消息
        WinMsg.UnregisterMsg(WinMsgType.POP_PASS_WORD_CHECK_WND, _onPopPasswrodCheckWnd);
        WinMsg.UnregisterMsg(WinMsgType.ON_RET_CUSTOM_BATTLE_ROOM_LIST, _onRetCustomBattleRoomList);
        WinMsg.UnregisterMsg(WinMsgType.ON_RET_QUICK_JOIN_ROOM, _onRetQuickJoinRoom);

        
        _m_iPage = 1;
        if(_m_wMatchModeList != null && _m_wMatchModeList.isShow )
        {
            _m_wMatchModeList.hideWnd();
        }
        if( _m_wCheckPsw != null && _m_wCheckPsw.isShow )
        {
            _m_wCheckPsw.hideWnd();
        }
    }

    protected override void _onReset()
    {
        if (_m_wRoomGrid != null)
        {
            _m_wRoomGrid.resetWnd();
        }
        if (_m_wMatchModeList != null)
        {
            _m_wMatchModeList.resetWnd();
        }
        if (_m_wCheckPsw != null)
        {
            _m_wCheckPsw.resetWnd();
        }
    }

    protected override void _onDiscard()
    {
        if (_m_wRoomGrid != null)
        {
            _m_wRoomGrid.discard();
        }
        _m_wRoomGrid = null;
        if ( _m_wMatchModeList != null )
        {
            _m_wMatchModeList.discard();
        }
        _m_wMatchModeList = null;
        if ( _m_wCheckPsw != null)
        {
            _m_wCheckPsw.discard();
        }
        _m_wCheckPsw = null;
    }
    protected override void _onWndInitDone()
    {
        if (null == wnd)
        {
            return;
        }

        if (wnd.monoRoomGrid != null)
        {
            _m_wRoomGrid = new WCGGGUIWndCustomBattleRoomGrid(wnd.monoRoomGrid);
        }
        if (wnd.monoBattleModeList != null)
        {
            _m_wMatchModeList = new WCGGGUIWndCustomBattleModeList(wnd.monoBattleModeList);
        }
        if ( wnd.monoCheckPsw != null )
        {
            _m_wCheckPsw = new WCGGGUIWndCustomBattleCheckRoomPassWrod(wnd.monoCheckPsw);
            _m_wCheckPsw.hideWnd();
        }

        // 按钮事件
        ALUGUICommon.combineBtnClick(wnd.btnJoinRoomById, _onClickJoinRoomByIdButton);
        ALUGUICommon.combineBtnClick(wnd.btnFastJoin, _onClickFastJoinButton);
        ALUGUICommon.combineBtnClick(wnd.btnRefresh, _onClickRefreshButton);
        ALUGUICommon.combineBtnClick(wnd.btnLeft, _onClickLeftButton);
        ALUGUICommon.combineBtnClick(wnd.btnRight, _onClickRightButton);
        ALUGUICommon.combineBtnClick(wnd.btnMatchMode, _onClickMactchTypeButton);
    }
    #endregion

    #region 功能
    /// <summary>
    /// Asks the manager for the current type and page; the result comes back through
    /// ON_RET_CUSTOM_BATTLE_ROOM_LIST.
    /// </summary>
    public void reReqRoomList()
    {
        WCGSingleton<WCGCustomBattleRoomMgr>.instance.reqCustomRoomList( _m_eSelectType, _m_iPage );
    }

    /// <summary>
    /// Choosing the type already in use does nothing, so no request is sent. A new type goes back
    /// to page 1 before requesting.
    /// </summary>
    public void setSelectMatchType(EWCGCustomMatchType _viewType)
    {
        if (_m_eSelectType == _viewType)
        {
            return;
        }

        // 设置比赛模式
        _m_eSelectType = _viewType;

        // 设置当前选中页数
        _m_iPage = 1;

        _onSetBattleMatchType();

        // 重新发送请求
        reReqRoomList();
    }

    /// <summary>
    /// The text key is built from the enum name; for example, NONE gives
    /// "#*battle_match_type_NONE".
    /// </summary>
    void _onSetBattleMatchType()
    {
        ALUGUICommon.setLabelTxt(wnd.txtMatchType, WCGSingleton<WCGTextTranslate>.instance.getLanguage(string.Format("#*battle_match_type_{0}", _m_eSelectType.ToString())));
    }
    #endregion

    #region 逻辑

    /// <summary>
    /// Empty input and non-numeric input each show a tip. Otherwise the parsed id is sent with an
    /// empty password.
    /// </summary>
    void _onClickJoinRoomByIdButton(GameObject _go)
    {
        if (wnd == null || wnd.inputField == null)
        {
            return;
        }
        if (string.IsNullOrEmpty(wnd.inputField.text))
        {
            WCGGGUIWndCenterTips.instance.showTextInfo(WCGSingleton<WCGTextTranslate>.instance.getLanguage("#*input_room_id"));
            return;
        }

        int id = 0;
        if (WCGCommon.IsNum(wnd.inputField.text, out id) == false)
        {
            WCGGGUIWndCenterTips.instance.showTextInfo(WCGSingleton<WCGTextTranslate>.instance.getLanguage("#*input_number"));
            return;
        }

        // 发送加入房间请求
        WCGSingleton<WCGCustomBattleRoomMgr>.instance.reqJoinCustomRoom(id, string.Empty);
    } 

    /// <summary>
    /// Disabled until _onRetQuickJoinRoom or the next list reply enables it again.
    /// </summary>
    void _onClickFastJoinButton( GameObject _go )
    {
        // 快捷加入先禁用，请求回来后在生效，避免狂点
        ALUGUICommon.setButtonEnable( wnd.btnFastJoin,false );
        WCGSingleton<WCGCustomBattleRoomMgr>.instance.reqReqQuickJoinCustomRoom();
    }

    /// <summary>
    /// Clicks during the manager's cooldown are ignored. An accepted click starts the cooldown and
    /// disables the button until the list reply re-enables it.
    /// </summary>
    void _onClickRefreshButton(GameObject _go)
    {        
        if( WCGSingleton<WCGCustomBattleRoomMgr>.instance.canUseRefreshButtom() )
        {
            WCGSingleton<WCGCustomBattleRoomMgr>.instance.setRefreshCD();
            ALUGUICommon.setButtonEnable( wnd.btnRefresh,false );
            reReqRoomList();
        }
    }

    /// <summary>
    /// Keeps the page at 1 or above.
    /// </summary>
    void _onClickLeftButton(GameObject _go)
    {
        if (_m_iPage <= 1)
        {
            return;
        }
        _m_iPage--;
        reReqRoomList();
    }

    /// <summary>
    /// The upper bound is the manager's totalPage from the last reply; for example, on page 3 of 3
    /// the click does nothing.
    /// </summary>
    void _onClickRightButton(GameObject _go)
    {
        if (_m_iPage >= WCGSingleton<WCGCustomBattleRoomMgr>.instance.totalPage)
        {
            return;
        }
        _m_iPage++;
        reReqRoomList();
    }

    /// <summary>
    /// Opens the mode list and passes it the current type; picking a mode is expected to arrive
    /// here through setSelectMatchType.
    /// </summary>
    void _onClickMactchTypeButton(GameObject _go)
    {
        if (_m_wMatchModeList != null)
        {
            _m_wMatchModeList.showWnd();
            _m_wMatchModeList.showButtonList(_m_eSelectType);
        }
    }

    /// <summary>
    /// The page is clamped to the manager's curPage; for example, a request for page 5 answered
    /// with curPage 3 shows page 3. The left arrow is hidden on page 1 and the right arrow when the
    /// page equals totalPage.
    /// </summary>
    void _onRetCustomBattleRoomList(params object[] _objs)
    {
        List<WCGCustomBattleRoomInfo> roomList = (List<WCGCustomBattleRoomInfo>)_objs[0];
        if (roomList != null && _m_wRoomGrid != null)
        {
            _m_wRoomGrid.refreshWindow(roomList);
        }

        // 刷新和快速开始按钮恢复能点
        ALUGUICommon.setButtonEnable(wnd.btnRefresh, true);
        ALUGUICommon.setButtonEnable(wnd.btnFastJoin, true);

        // 设置页数
        _m_iPage = Mathf.Min(_m_iPage, WCGSingleton<WCGCustomBattleRoomMgr>.instance.curPage);
        ALUGUICommon.setLabelTxt(wnd.txtPage, WCGSingleton<WCGTextTranslate>.instance.getLanguage("#*page", _m_iPage, WCGSingleton<WCGCustomBattleRoomMgr>.instance.totalPage));
        ALUGUICommon.setGameObjEnable(wnd.btnLeft, !(_m_iPage == 1));
        ALUGUICommon.setGameObjEnable(wnd.btnRight, !(_m_iPage == WCGSingleton<WCGCustomBattleRoomMgr>.instance.totalPage));

        // 房间列表为0的动画
        ALUGUICommon.setGameObjEnable( wnd.btnNoSearchMark,roomList.Count == 0);

        // 使用快捷加入按钮
        ALUGUICommon.setButtonEnable(wnd.btnFastJoin,(roomList.Count > 0) );
    }

    void _onRetQuickJoinRoom( params object[] _objs )
    {
        ALUGUICommon.setButtonEnable(wnd.btnFastJoin, true);
    }

    /// <summary>
    /// The row sends a WCGCustomBattleRoomInfo. If the argument is any other type, the cast yields
    /// null and nothing opens.
    /// </summary>
    void _onPopPasswrodCheckWnd(params object[] _objs)
    {
        WCGCustomBattleRoomInfo roomInfo = _objs[0] as WCGCustomBattleRoomInfo;
        if (roomInfo != null && _m_wCheckPsw != null)
        {
            _m_wCheckPsw.showWnd();
            _m_wCheckPsw.setRoomInfo( roomInfo );
        }
    }
    #endregion
}

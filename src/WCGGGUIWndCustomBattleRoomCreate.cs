/*
 * Drives the window for creating a custom-battle room. Once the view has loaded, it builds
 * sub-views for the match-type tabs, the dungeon grid, the spectate switch tabs and the grade
 * icon, and binds the create and grade-step buttons. Every show restores the defaults: the
 * one-to-one tab, the spectate tab whose IsOn is false, the first grade in the manager's
 * join-grade list, and an empty password. Choosing a match-type tab clears and refreshes the
 * dungeon grid for that type. Create checks that a tab, a spectate choice, a dungeon and a grade
 * are set and that the password passes, then sends the request. After discard the lists stay null
 * until _onWndInitDone rebuilds them, and setSelectTab and selectIsCanObTab index them without a
 * null check.
 */
using System.Collections.Generic;
using GarvaFen;
using UnityEngine;
using System;

public class WCGGGUIWndCustomBattleRoomCreate : _AWCGGGUIBasicWnd<WCGGGUIMonoCustomBattleRoomCreate>
{
    /// <summary>
    /// 全局静态
    /// </summary>
    static WCGGGUIWndCustomBattleRoomCreate _g_instance = new WCGGGUIWndCustomBattleRoomCreate();
    /// <summary>
    /// The static initializer already builds the instance, so this returns that object and only
    /// recreates it if the field has been set to null.
    /// </summary>
    public static WCGGGUIWndCustomBattleRoomCreate instance
    {
        get
        {
            if( _g_instance == null  )
            {
                _g_instance = new WCGGGUIWndCustomBattleRoomCreate();
            }
       
            return _g_instance;
        }
    }

    #region UI成员

    // 对战类型切换列表
    List<WCGGCustomRoomMatchTab> _m_lTabList = null;
    // 副本格子
    WCGGGUIWndCustomBattleDungeonGrid _m_wDungeonGrid = null;
    // 是否可观战开关
    List<WCGGGUIWndCommonSwitchTab> _m_lIsCanObTabList = null;
    // 段位icon
    WCGGGUIWndGradeIcon _m_wGradeIcon = null;

    #endregion

    #region 界面逻辑元素

    // 选中的切换列表的页签
    WCGGCustomRoomMatchTab _m_wSelectTabView = null;
    // 参匹配段位
    WCGGradesRefObj _m_grGradeRef = null;
    // 选中的是否可观战的tab
    WCGGGUIWndCommonSwitchTab _m_wSelectIsCanObTabView = null;

    #endregion
    
    /// <summary>
    /// Places the window on the NORMAL UI layer.
    /// </summary>
    public WCGGGUIWndCustomBattleRoomCreate()
        : base(GarvaFen.EALUIWndLayer.NORMAL)
    {
    }

    #region 实现父类实现的接口
    protected override string _monoAssetPath
    {
        get { return WCGGGUIMonoCustomBattleRoomCreate.assetPath; }
    }

    protected override string _monoObjName
    {
        get { return WCGGGUIMonoCustomBattleRoomCreate.objName; }
    }

    protected override ALResourceCore _resourceCore
    {
        get { return WCGGameResCore.instance; }
    }

    /// <summary>
    /// The current tab is cleared before reselecting because _onSetSelectTab returns early when the
    /// same tab is already selected. Without clearing, reopening on the one-to-one tab would skip
    /// the dungeon grid refresh.
    /// </summary>
    protected override void _onShowWnd()
    {
        // 清空选中的对战模式页签
        if (_m_wSelectTabView != null)
        {
            _m_wSelectTabView.setSelected(false);
            _m_wSelectTabView = null;
        }
        // Relies on _m_lTabList having been built by _onWndInitDone.
        setSelectTab( EWCGCustomMatchType.ONE_TO_ONE );

        // 清空选中的是否可观战的tab
        if (_m_wSelectIsCanObTabView != null)
        {
            _m_wSelectIsCanObTabView.setSelected(false);
            _m_wSelectIsCanObTabView = null;
        }
        // Picks the spectate tab whose IsOn is false. The spectate selection is cleared first for
        // the same early-return reason as the match-type tab.
        selectIsCanObTab(false);
        
        // 默认参数最低段位
        if( WCGSingleton<WCGCustomBattleRoomMgr>.instance.joinGradeList.Count > 0 )
        {
            // Defaults to index 0 of the manager's list. If that list is empty, the grade chosen
            // on the previous show stays and the icon is not redrawn.
            _m_grGradeRef = WCGSingleton<WCGCustomBattleRoomMgr>.instance.joinGradeList[0];
            _showJoinGrade(_m_grGradeRef);
        }

        // 清空密码
        if (wnd.inputPassWord != null)
        {
            // Clears the password so a value typed on an earlier show is not sent again.
            wnd.inputPassWord.text = string.Empty;
        }
    }

    protected override void _onHideWnd()
    {
    }

    /// <summary>
    /// Resets each sub-view and empties the lists, but keeps the list objects and the dungeon grid
    /// and grade icon references. _onDiscard also discards these and sets them to null.
    /// </summary>
    protected override void _onReset()
    {
        // 副本格子
        if (_m_wDungeonGrid != null)
        {
            _m_wDungeonGrid.resetWnd();
        }

        // 对战类型切换列表
        if (_m_lTabList != null)
        {
            // Null entries are skipped, so a list that holds gaps can still be reset.
            WCGGCustomRoomMatchTab tabView = null;
            for (int i = 0; i < _m_lTabList.Count; i++)
            {
                tabView = _m_lTabList[i];
                if (tabView == null)
                {
                    continue;
                }
                tabView.resetWnd();
            }

            _m_lTabList.Clear();
        }

        // 是否可观战开关
        if (_m_lIsCanObTabList != null)
        {
            WCGGGUIWndCommonSwitchTab obTabView = null;
            for (int i = 0; i < _m_lIsCanObTabList.Count; i++)
            {
                obTabView = _m_lIsCanObTabList[i];
                if (obTabView == null)
                {
                    continue;
                }
                obTabView.resetWnd();
            }
            _m_lIsCanObTabList.Clear();
        }

        if (_m_wGradeIcon != null)
        {
            _m_wGradeIcon.resetWnd();
        }
    }

    /// <summary>
    /// Discards every sub-view and nulls the references, so none of the helper methods can be used
    /// until init runs again.
    /// </summary>
    protected override void _onDiscard()
    {
        // 副本格子
        if (_m_wDungeonGrid != null)
        {
            _m_wDungeonGrid.discard();
        }
        _m_wDungeonGrid = null;

        // 对战类型切换列表
        if (_m_lTabList != null)
        {
            WCGGCustomRoomMatchTab tabView = null;
            for (int i = 0; i < _m_lTabList.Count; i++)
            {
                tabView = _m_lTabList[i];
                if (tabView == null)
                {
                    continue;
                }
                tabView.discard();
            }
            _m_lTabList.Clear();
            _m_lTabList = null;
        }

        // 是否可观战开关
        if (_m_lIsCanObTabList != null)
        {
            WCGGGUIWndCommonSwitchTab obTabView = null;
            for (int i = 0; i < _m_lIsCanObTabList.Count; i++)
            {
                obTabView = _m_lIsCanObTabList[i];
                if (obTabView == null)
                {
                    continue;
                }
                obTabView.discard();
            }
            _m_lIsCanObTabList.Clear();
            _m_lIsCanObTabList = null;
        }

        if (_m_wGradeIcon != null)
        {
            _m_wGradeIcon.discard();
        }
        _m_wGradeIcon = null;
    }

    /// <summary>
    /// Without a loaded view this returns before creating the lists, which leaves them null.
    /// </summary>
    protected override void _onWndInitDone()
    {
        if (null == wnd)
        {
            return;
        }

        // 副本格子
        if ( wnd.monoDungeonGrid != null )
        {
            _m_wDungeonGrid = new WCGGGUIWndCustomBattleDungeonGrid(wnd.monoDungeonGrid);
        }

        // 对战类型切换列表
        _m_lTabList = new List<WCGGCustomRoomMatchTab>();
        if (wnd.monoTabList != null)
        {
            WCGGGUICustomBattleMatchTypeTabMono tabMono = null;
            WCGGCustomRoomMatchTab tabView = null;
            // Adds one tab view per usable mono entry. Entries without a mono or monoTab are
            // skipped, so _m_lTabList can be shorter than wnd.monoTabList.
            for (int i = 0; i < wnd.monoTabList.Count; i++)
            {
                tabMono = wnd.monoTabList[i];
                if (tabMono == null || tabMono.monoTab == null)
                {
                    continue;
                }
                if( tabMono.monoTab == null )
                {
                    Debug.LogError("Rook UI没拖:WCGGGUIMonoCommonToggle");
                    continue;
                }
                tabView = new WCGGCustomRoomMatchTab(tabMono.monoTab, tabMono.type );
                // Clicks go through _onSetSelectTab, the same path that setSelectTab uses, so
                // clicking a tab and selecting it in code behave the same.
                tabView.clickSelectDelegate += _onSetSelectTab;
                _m_lTabList.Add(tabView);
            }
        }
        // 是否可观战开关
        _m_lIsCanObTabList = new List<WCGGGUIWndCommonSwitchTab>();
        if (wnd.monoIsCanObTabList != null )
        {
            WCGGGUIMonoCommonSwitchTab obTabMono = null;
            WCGGGUIWndCommonSwitchTab obTabView = null;
            for (int i = 0; i < wnd.monoIsCanObTabList.Count; i++)
            {
                obTabMono = wnd.monoIsCanObTabList[i];
                if ( obTabMono == null)
                {
                    continue;
                }
                obTabView = new WCGGGUIWndCommonSwitchTab(obTabMono);
                // Every switch tab starts unselected; the actual choice is made later by
                // selectIsCanObTab in _onShowWnd.
                obTabView.setSelected(false);
                obTabView.clickDelegate += _onSetSelectIsCanObTab;
                _m_lIsCanObTabList.Add(obTabView);
            }
        }

        // 段位icon
        if (wnd.monoGradeIcon != null)
        {
            _m_wGradeIcon = new WCGGGUIWndGradeIcon(wnd.monoGradeIcon);
        }

        // 按钮事件
        ALUGUICommon.combineBtnClick(wnd.btnCreate, _onClickCreateButton);
        ALUGUICommon.combineBtnClick(wnd.btnLastGrade, _onClickLastGradeButton);
        ALUGUICommon.combineBtnClick(wnd.btnNextGrade, _onClickNextGradeButton);
    }
    #endregion

    #region 功能

    /// <summary>
    /// Scans every tab and hands each one whose tabType matches to _onSetSelectTab. If none match,
    /// the selection is unchanged; if several match, the last one ends up selected because each
    /// call deselects the previous one.
    /// </summary>
    public void setSelectTab(EWCGCustomMatchType _tabView)
    {
        WCGGCustomRoomMatchTab tabView = null;
        for (int i = 0; i < _m_lTabList.Count; i++)
        {
            tabView = _m_lTabList[i];
            if (tabView == null)
            {
                continue;
            }
            if (tabView.tabType == _tabView)
            {
                _onSetSelectTab(tabView);
            }
        }
    }

    /// <summary>
    /// Null and re-clicking the current tab are ignored. Otherwise the old tab is deselected, the
    /// new one selected, and the dungeon grid updated for the new type.
    /// </summary>
    private void _onSetSelectTab(WCGGCustomRoomMatchTab _tabItem)
    {
        if (_tabItem == null || _m_wSelectTabView == _tabItem)
        {
            return;
        }

        // 之前有选中，就取消选中
        if (_m_wSelectTabView != null)
        {
            _m_wSelectTabView.setSelected(false);
        }

        _m_wSelectTabView = _tabItem;

        if (_m_wSelectTabView != null)
        {
            _m_wSelectTabView.setSelected(true);
            if (_m_wDungeonGrid != null)
            {
                // The dungeon choice is dropped before the grid shows the new type's list, so a
                // dungeon picked under another match type is not sent with this one.
                _m_wDungeonGrid.disSelectCustomBattle();
                _m_wDungeonGrid.refreshWindow(_m_wSelectTabView.tabType);
            }
        }
    }

    /// <summary>
    /// A null grade, which can come back from getLastGrade or getNextGrade, is logged and leaves
    /// the current grade unchanged. Passing the same grade again skips the redraw.
    /// </summary>
    private void _setJoinGrade(WCGGradesRefObj _newGrade)
    {
        if ( _newGrade == null )
        {
            Debug.LogError("WCGGradesRefObj is null, check code!");
            return;
        }

        if( _m_grGradeRef == _newGrade)
        {
            return;
        }

        _m_grGradeRef = _newGrade;
        _showJoinGrade(_m_grGradeRef);
    }

    /// <summary>
    /// Shows the icon and sets it by the grade's id; a missing icon view is skipped silently.
    /// </summary>
    private void _showJoinGrade(WCGGradesRefObj _gradeRef)
    {
        if( _gradeRef == null )
        {
            return;
        }

        if( _m_wGradeIcon != null )
        {
            _m_wGradeIcon.showWnd();
            _m_wGradeIcon.setGrades(_gradeRef.id);
        }
    }

    /// <summary>
    /// Works like setSelectTab but matches on each switch tab's IsOn state. When several tabs
    /// match, the last one matched stays selected.
    /// </summary>
    private void selectIsCanObTab(bool _isOn)
    {
        WCGGGUIWndCommonSwitchTab obTabView = null;
        for (int i = 0; i < _m_lIsCanObTabList.Count; i++)
        {
            obTabView = _m_lIsCanObTabList[i];
            if (obTabView == null)
            {
                continue;
            }
            if (obTabView.IsOn == _isOn )
            {
                _onSetSelectIsCanObTab(obTabView);
            }
        }
    }

    /// <summary>
    /// Keeps at most one spectate tab selected at a time; unlike the match-type tab, nothing else
    /// is refreshed.
    /// </summary>
    private void _onSetSelectIsCanObTab(WCGGGUIWndCommonSwitchTab _tabItem)
    {
        if (_tabItem == null || _m_wSelectIsCanObTabView == _tabItem)
        {
            return;
        }

        // 之前有选中，就取消选中
        if (_m_wSelectIsCanObTabView != null)
        {
            _m_wSelectIsCanObTabView.setSelected(false);
        }

        _m_wSelectIsCanObTabView = _tabItem;
        if (_m_wSelectIsCanObTabView != null)
        {
            _m_wSelectIsCanObTabView.setSelected(true);
        }
    }

    #endregion

    #region 逻辑

    void _onClickReturn(GameObject _go)
    {
        hideWnd();
    }

    /// <summary>
    /// Checks run in this order: a missing input returns false with no tip, and an empty text
    /// returns true for a room without a password. Next come illegal characters, the length limits
    /// from the general config (both bounds inclusive), and finally digits or letters only. For
    /// example, with limits 4 to 8, "ab1" has length 3, so the length tip is shown and the method
    /// returns false.
    /// </summary>
    bool _checkPassWord()
    {
        if (wnd == null || wnd.inputPassWord == null)
        {
            return false;
        }

        // 为空跳过
        if ( string.IsNullOrEmpty(wnd.inputPassWord.text) )
        {
            return true;
        }

        // 是否有非法字符
        if (WCGSingleton<WCGCharacterDetermineMgr>.instance.isIllegal(wnd.inputPassWord.text))
        {
            WCGGGUIWndCenterTips.instance.showTextInfo(WCGSingleton<WCGTextTranslate>.instance.getLanguage("#*contains_special_characters"));
            return false;
        }

        // 判断长度
        if (wnd.inputPassWord.text.Length < WCGSingleton<WCGRefCoreMgr>.instance.general.room_password_min_length ||  wnd.inputPassWord.text.Length > WCGSingleton<WCGRefCoreMgr>.instance.general.room_password_max_length)
        {
            // 提示
            WCGGGUIWndCenterTips.instance.showTextInfo(WCGSingleton<WCGTextTranslate>.instance.getLanguage("#*room_password_length_not_match"));
            return false;
        }

        // 检测是否数字或字母
        if (!WCGCommon.IsNumOrLetter(wnd.inputPassWord.text))
        {
            WCGGGUIWndCenterTips.instance.showTextInfo(WCGSingleton<WCGTextTranslate>.instance.getLanguage("#*room_password_content_not_match"));
            return false;
        }

        return true;
    }

    /// <summary>
    /// Missing view parts or no tab or spectate choice return silently. A missing dungeon or grade
    /// shows a tip, and _checkPassWord shows its own tips.
    /// </summary>
    void _onClickCreateButton(GameObject _go)
    {
        if (wnd == null || isShow == false || wnd.inputPassWord == null || _m_wSelectIsCanObTabView == null || _m_wSelectTabView == null)
        {
            return;
        }

        if (_m_wDungeonGrid == null || _m_wDungeonGrid.selectDungeonGroup == null || _m_wDungeonGrid.selectDungeonGroup.customBattleRef == null)
        {
            WCGGGUIWndCenterTips.instance.showTextInfo(WCGSingleton<WCGTextTranslate>.instance.getLanguage("#*room_create_need_select_dungeon"));
            return;
        }

        if (_m_grGradeRef == null )
        {
            WCGGGUIWndCenterTips.instance.showTextInfo(WCGSingleton<WCGTextTranslate>.instance.getLanguage("#*room_create_need_join_grade"));
            return;
        }

        // 如果密码输入错误，就不发，返回
        if (_checkPassWord() == false)
        {
            return;
        }

        // Sends the dungeon id, match type, grade id cast to int, the password text (possibly
        // empty) and the selected spectate tab's isOn state.
        WCGSingleton<WCGCustomBattleProtocolMgr>.instance.sendCreatCustomTeamMsg(_m_wDungeonGrid.selectDungeonGroup.customBattleRef.dungeonId, _m_wSelectTabView.tabType, (int)_m_grGradeRef.id, wnd.inputPassWord.text, _m_wSelectIsCanObTabView.wnd.isOn);
    }

    /// <summary>
    /// Steps the grade through the manager from the current one. If the manager returns null,
    /// _setJoinGrade logs it and keeps the grade.
    /// </summary>
    void _onClickLastGradeButton(GameObject _go)
    {
        _setJoinGrade(WCGSingleton<WCGCustomBattleRoomMgr>.instance.getLastGrade(_m_grGradeRef ));
    }

    void _onClickNextGradeButton(GameObject _go)
    {
        _setJoinGrade(WCGSingleton<WCGCustomBattleRoomMgr>.instance.getNextGrade(_m_grGradeRef));
    }
    #endregion

    #region 外部调用
    /// <summary>
    /// Lets other code preselect a dungeon, but only while the window is shown and a tab is
    /// selected. The lookup uses the current tab's type, so the same dungeon id can fail under
    /// another type.
    /// </summary>
    public void selectCustomBattle(Int64 _dungeonId)
    {
        if (wnd == null || isShow == false)
        {
            return;
        }

        if (_m_wDungeonGrid == null || _m_wSelectTabView == null)
        {
            return;
        }

        CustomBattleInfo info = WCGSingleton<WCGCustomBattleRoomMgr>.instance.getCustomBattleInfo(_m_wSelectTabView.tabType, _dungeonId);
        if (info == null)
        {
            Debug.LogError("找不到对应的CustomBattleInfo, matchType:  " + _m_wSelectTabView.tabType + "\t\t_dungeonId:  " + _dungeonId);
            return;
        }
        _m_wDungeonGrid.selectCustomBattle(info);
    }

    /// <summary>
    /// Runs the same checks and send as a button click; the null sender is not read by the handler.
    /// </summary>
    public void createRoom()
    {
        _onClickCreateButton(null);
    }
    #endregion
}

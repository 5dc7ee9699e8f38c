/*
 * Shows the current team's members in a fixed set of slot views. It has buttons to get ready,
 * cancel ready and leave, plus a friend invite bar. After the prefab is ready, one item wrapper is
 * made per non-null slot view, and the refresh method is subscribed to the team manager's events
 * for member list, join, leave, lineup and ready-state changes. Team disbanding runs the team
 * member scene's back action instead. Each refresh draws the leader into slot 0, other members
 * into the following slots and empty entries into the rest, then sets the buttons from the
 * player's own ready flag. When the ready count reaches MaxPlayerNum and this player leads, the
 * refresh itself asks the server to start matching.
 */
using System;
using System.Collections.Generic;

using GarvaFen;

using UnityEngine;
using UnityEngine.UI;
using UnityEngine.Events;

/// <summary>
/// UI:队伍成员信息窗口
/// </summary>
public class WCGGGUIWndTeamMember : _ATALBasicUIWnd<WCGGGUIMonoTeamMember> {
    /// <summary>
    /// 单例 队伍成员信息窗口
    /// </summary>
    private static WCGGGUIWndTeamMember _g_instance = new WCGGGUIWndTeamMember();

    /// <summary>
    /// 队伍成员信息列表
    /// </summary>
    private List<WCGGGUIWndTeamMemberItem> _m_lTeamMemberList = null;

    /// <summary>
    /// 构造函数
    /// </summary>
    protected WCGGGUIWndTeamMember()
        : base(EALUIWndLayer.NORMAL) {
    }

    /// <summary>
    /// 队伍成员信息预设资源路径
    /// </summary>
    protected override string _monoAssetPath {
        get {
            return WCGGGUIMonoTeamMember.assetPath;
        }
    }

    /// <summary>
    /// 队伍成员信息GameObject名称
    /// </summary>
    protected override string _monoObjName {
        get {
            return WCGGGUIMonoTeamMember.objName;
        }
    }

    /// <summary>
    /// 资源管理器
    /// </summary>
    protected override ALResourceCore _resourceCore {
        get {
            return WCGGameResCore.instance;
        }
    }

    /// <summary>
    /// 获取实例(单例)
    /// </summary>
    public static WCGGGUIWndTeamMember instance {
        get {
            if ( null == _g_instance ) {
                _g_instance = new WCGGGUIWndTeamMember();
            }
            return _g_instance;
        }
    }

    #region override method

    /// <summary>
    /// 显示时调用
    /// </summary>
    protected override void _onShowWnd() {
        if ( null != _m_lTeamMemberList ) {
            WCGGGUIWndTeamMemberItem wTeamMemberItem = null;
            for (int i = 0; i < _m_lTeamMemberList.Count; i++) {
                wTeamMemberItem = _m_lTeamMemberList[i];
                if ( null == wTeamMemberItem ) {
                    continue;
                }
                wTeamMemberItem.showWnd();
            }
        }
        // The invite bar is opened with _onClickInviteBtn as its pick callback. The refresh runs
        // on every show, so the slots follow the manager's current state even if no event fired
        // while the window was hidden.
        WCGGGUIWndFriendInviteListBar.instance.ShowFriendInviteListBar(EWcgFriendInviteViewType.FriendInviteView_Show, _onClickInviteBtn);
        _refreshTeamMemberWnd();
    }

    /// <summary>
    /// 隐藏时调用
    /// </summary>
    protected override void _onHideWnd() {
        // Closes the invite bar opened in _onShowWnd.
        WCGGGUIWndFriendInviteListBar.instance.hideWnd();
    }

    /// <summary>
    /// 重置时调用
    /// </summary>
    protected override void _onReset() {
        if ( null != _m_lTeamMemberList ) {
            WCGGGUIWndTeamMemberItem wTeamMemberItem = null;
            for ( int i=0; i<_m_lTeamMemberList.Count; i++ ) {
                wTeamMemberItem = _m_lTeamMemberList[i];
                if (null == wTeamMemberItem) {
                    continue;
                }
                wTeamMemberItem.resetWnd();
            }
        }
    }

    /// <summary>
    /// 销毁时调用
    /// </summary>
    protected override void _onDiscard() {
        if ( null != _m_lTeamMemberList ) {
            WCGGGUIWndTeamMemberItem wTeamMemberItem = null;
            for (int i = 0; i < _m_lTeamMemberList.Count; i++) {
                wTeamMemberItem = _m_lTeamMemberList[i];
                if ( null == wTeamMemberItem ) {
                    continue;
                }
                wTeamMemberItem.discard();
            }
            _m_lTeamMemberList.Clear();
            _m_lTeamMemberList = null;
            // These removals mirror the subscriptions added in _onWndInitDone and run only in this
            // branch, after the slot wrappers have been discarded.
            WCGSingleton<WCGTeamMemberMgr>.instance.onTeamMemberListChg -= _refreshTeamMemberWnd;
            WCGSingleton<WCGTeamMemberMgr>.instance.onLeaveTeam -= _refreshTeamMemberWnd;
            WCGSingleton<WCGTeamMemberMgr>.instance.onAddTeam -= _refreshTeamMemberWnd;
            WCGSingleton<WCGTeamMemberMgr>.instance.onTeamMemberLineUpChg -= _refreshTeamMemberWnd;
            WCGSingleton<WCGTeamMemberMgr>.instance.onTeamMemberReadyStateChg -= _refreshTeamMemberWnd;
            WCGSingleton<WCGTeamMemberMgr>.instance.onTeamDisbanded -= _onTeamDisbanded;
        }
    }

    /// <summary>
    /// Wnd初始化完的时候调用
    /// </summary>
    protected override void _onWndInitDone() {
        if (null == wnd) {
            return;
        }
        if ( null != wnd.teamMemberList ) {
            WCGGGUIWndTeamMemberItem wTeamMemberItem = null;
            // Null view entries are skipped, so slot indices count only non-null views and a later
            // view moves down one index.
            _m_lTeamMemberList = new List<WCGGGUIWndTeamMemberItem>();
            for ( int i=0; i<wnd.teamMemberList.Count; i++ ) {
                if (null != wnd.teamMemberList[i]){
                    wTeamMemberItem = new WCGGGUIWndTeamMemberItem( wnd.teamMemberList[i] );
                    _m_lTeamMemberList.Add( wTeamMemberItem );
                }
            }
        }
        ALUGUICommon.combineBtnClick(wnd.btnStart, _onClickStart);
        ALUGUICommon.combineBtnClick(wnd.btnCancel, _onClickCancel);
        ALUGUICommon.combineBtnClick(wnd.btnClose, _onClickClose);
        // Subscribed once per initialisation. _onDiscard removes the same handlers.
        WCGSingleton<WCGTeamMemberMgr>.instance.onTeamMemberListChg += _refreshTeamMemberWnd;
        WCGSingleton<WCGTeamMemberMgr>.instance.onLeaveTeam += _refreshTeamMemberWnd;
        WCGSingleton<WCGTeamMemberMgr>.instance.onAddTeam += _refreshTeamMemberWnd;
        WCGSingleton<WCGTeamMemberMgr>.instance.onTeamMemberLineUpChg += _refreshTeamMemberWnd;
        WCGSingleton<WCGTeamMemberMgr>.instance.onTeamMemberReadyStateChg += _refreshTeamMemberWnd;
        WCGSingleton<WCGTeamMemberMgr>.instance.onTeamDisbanded += _onTeamDisbanded;
    }
    #endregion

    /// <summary>
    /// 刷新队伍成员窗口
    /// </summary>
    private void _refreshTeamMemberWnd() {
        long teamID = WCGSingleton<WCGTeamMemberMgr>.instance.TeamID;
        // The team ID is compared with and looked up as a player UID. The player counts as leader
        // when their own UID equals it, and the leader's info is fetched by that same value.
        bool isSelfLeader = WCGSingleton<WCGPlayerMgr>.instance.playerInfo.UID == teamID;
        WCGTeamMemberInfo teamLeaderInfo = WCGSingleton<WCGTeamMemberMgr>.instance.getTeamMemberInfoByUID(teamID);
        // Without leader info, for example when no team is known, no slot or button is touched.
        if ( null == teamLeaderInfo ) {
            return;
        }
        if ( null == _m_lTeamMemberList || _m_lTeamMemberList.Count < 1 || null == _m_lTeamMemberList[0] ) {
            return;
        }
        WCGGGUIWndTeamMemberItem leaderItem = _m_lTeamMemberList[0];
        if ( isSelfLeader ) {
            ALUGUICommon.setGameObjEnable(wnd.btnStart, true);
        }
        else {
            ALUGUICommon.setGameObjEnable(wnd.btnStart, false);
        }
        InitTeamMemberInfo( teamLeaderInfo, leaderItem, isSelfLeader );
        WCGTeamMemberInfo teamMemberInfo = null;
        int slot = 1;
        // slot counts only views handed to non-leaders, so those members fill slots 1, 2, ... in
        // list order, wherever the leader sits in TeamMemberList.
        for ( int i=0; i<WCGSingleton<WCGTeamMemberMgr>.instance.TeamMemberList.Count; i++ ) {
            teamMemberInfo = WCGSingleton<WCGTeamMemberMgr>.instance.TeamMemberList[i];
            // The leader was already drawn into slot 0 and is skipped here. Other members fill
            // the following slots in list order.
            if ( teamMemberInfo.IsTeamLeader ) {
                continue;
            }
            if ( slot >= _m_lTeamMemberList.Count ) {
                // If there are more non-leader members than slot views, the rest are not drawn,
                // and the clearing loop, ready buttons and auto start below are skipped for this
                // refresh.
                return;
            }
            WCGGGUIWndTeamMemberItem memberItem = _m_lTeamMemberList[slot];
            slot++;
            if ( null == memberItem ) {
                continue;
            }
            InitTeamMemberInfo(teamMemberInfo, memberItem, isSelfLeader);
        }
        // Clears slots from the member count onward. With the leader among the n listed members,
        // slots 0 to n-1 are filled. Example: 2 members and 4 slots clear slots 2 and 3.
        for (int i = WCGSingleton<WCGTeamMemberMgr>.instance.TeamMemberList.Count; i < _m_lTeamMemberList.Count; i++) {
            if ( null == _m_lTeamMemberList[i] ) {
                continue;
            }
            _m_lTeamMemberList[i].setTeamMemberInfo(null, true, isSelfLeader, false, WCGSingleton<WCGTeamMemberMgr>.instance.MaxPlayerNum, false);
        }
        teamMemberInfo = WCGSingleton<WCGTeamMemberMgr>.instance.getTeamMemberInfoByUID(WCGSingleton<WCGPlayerMgr>.instance.playerInfo.UID);
        // The player's own ready flag decides which button shows. Ready shows cancel only;
        // otherwise start only. This applies to members as well as the leader.
        if ( null != wnd && teamMemberInfo != null && teamMemberInfo.IsReady) {
            ALUGUICommon.setGameObjEnable(wnd.btnStart, false);
            ALUGUICommon.setGameObjEnable(wnd.btnCancel, true);
        }
        else if ( null != wnd ) {
            ALUGUICommon.setGameObjEnable(wnd.btnStart, true);
            ALUGUICommon.setGameObjEnable(wnd.btnCancel, false);
        }
        // Auto start is sent only by the leader, and only when the ready count equals
        // MaxPlayerNum. Example: with MaxPlayerNum 3, three ready entries send the request, while
        // two send nothing.
        if ( WCGSingleton<WCGTeamMemberMgr>.instance.ReadyTeamMemberList.Count == WCGSingleton<WCGTeamMemberMgr>.instance.MaxPlayerNum && isSelfLeader ) {
            WCGSingleton<WCGTeamMemberProtocol>.instance.sendTeamStartMatch();
        }
    }

    /// <summary>
    /// 初始化需要更新的队伍成员信息
    /// </summary>
    public void InitTeamMemberInfo ( WCGTeamMemberInfo _info, WCGGGUIWndTeamMemberItem _wndItem, bool _isSelfLeader ) {
        if ( _info == null || _wndItem == null ) {
            return;
        }
        // Each filled slot gets the change and kick handlers, with _isSelfLeader passed through to
        // the item.
        _wndItem.setTeamMemberInfo( _info, true, _isSelfLeader, false, 1, false);
        _wndItem.changeDelegate = _onClickChange;
        _wndItem.kickDelegate = _onClickKick;
    }


    #region 按钮点击事件

    /// <summary>
    /// 按下修改阵型按钮
    /// </summary>
    void _onClickChange() {
        // Enters the team scene for the manager's dungeon. The first callback re-enters the team
        // member scene, handing it a callback that enters the main scene and registers its default
        // view. The second callback sends the lineup it receives to the server.
        _ATWCGBasicUIScene<WCGGUISceneTeam>.instance.EnterScene(WCGSingleton<WCGRefCoreMgr>.instance.dungeonMap.getRef(WCGSingleton<WCGTeamMemberMgr>.instance.DungeonID), delegate {
            _ATWCGBasicUIScene<WCGGUISceneTeamMember>.instance.EnterScene(delegate {
                _ATWCGBasicUIScene<WCGGUISceneMain>.instance.enterScene();
                _ATWCGBasicUIScene<WCGGUISceneMain>.instance.regEnterDelegate(_ATWCGBasicUIScene<WCGGUISceneMain>.instance.enterDefaultView);
            });
        }, delegate (WCGBattleTeamInfo _lineupInfo) {
            WCGSingleton<WCGTeamMemberProtocol>.instance.sendSetTeamLineUpMsg( _lineupInfo );
        },false );
    }

    /// <summary>
    /// 按下踢出队伍按钮
    /// </summary>
    void _onClickKick(WCGTeamMemberInfo _info) {
        if ( _info != null ) {
            // Only sends the kick request. Nothing is changed locally here.
            WCGSingleton<WCGTeamMemberProtocol>.instance.sendTeamKickMemberMsg(_info.UID);
        }
    }

    /// <summary>
    /// 按下邀请按钮
    /// </summary>
    void _onClickInviteBtn(WCGFriendInfo _friendInfo) {
        if ( null == _friendInfo ) {
            return;
        }
        // The bar view is refreshed before the invite is sent. A null friend sends nothing.
        WCGGGUIWndFriendInviteListBar.instance.refreshView(EWcgFriendInviteViewType.FriendInviteView_Show);
        WCGSingleton<WCGTeamMemberProtocol>.instance.sendInvitePlayerMsg( _friendInfo.getUID() );
    }

    /// <summary>
    /// 按下开始按钮
    /// </summary>
    void _onClickStart(GameObject _go) {
        // No button state changes here. The start and cancel buttons are set only in
        // _refreshTeamMemberWnd.
        WCGSingleton<WCGTeamMemberProtocol>.instance.sendTeamIsReady(true);
    }

    /// <summary>
    /// 按下取消按钮
    /// </summary>
    void _onClickCancel(GameObject _go) {
        WCGSingleton<WCGTeamMemberProtocol>.instance.sendTeamIsReady(false);
    }

    /// <summary>
    /// 按下关闭按钮
    /// </summary>
    void _onClickClose(GameObject _go) {
        WCGSingleton<WCGTeamMemberProtocol>.instance.sendLeaveTeamMsg();
    }

    /// <summary>
    /// 队伍解散
    /// </summary>
    void _onTeamDisbanded() {
        // Runs on the manager's disband event and leaves the team member scene through its back
        // action.
        _ATWCGBasicUIScene<WCGGUISceneTeamMember>.instance.executeBackAction();
    }
    #endregion
}

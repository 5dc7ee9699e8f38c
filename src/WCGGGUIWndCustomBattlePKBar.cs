/// <summary>
/// Shows the two teams of a custom battle room side by side. Init builds a team grid for each of
/// two view parts. Showing subscribes ten team-manager events, nine of them to
/// refreshCustomBattlePKBar or its ready-state wrapper, then refreshes once; hiding removes the
/// same subscriptions. A refresh does nothing while hidden or unless exactly two groups exist, and
/// maps group 0 to the first grid and group 1 to the second. Disbanding hides the ready window and
/// shows the selection window. playLineupAnimation animates the player's own member item in the
/// grid matching their group id.
/// </summary>
public class WCGGGUIWndCustomBattlePKBar : GarvaFen._ATALBasicUIWnd<WCGGGUIMonoCustomBattlePKBar>
{
    public WCGGGUIWndCustomBattlePKBar() : base(GarvaFen.EALUIWndLayer.NORMAL)
    {
    }

    public static WCGGGUIWndCustomBattlePKBar instance
    {
        get
        {
            if(_g_instance == null)
            {
                _g_instance = new WCGGGUIWndCustomBattlePKBar();
            }
            return _g_instance;
        }
    }
    private static WCGGGUIWndCustomBattlePKBar _g_instance = new WCGGGUIWndCustomBattlePKBar();

    protected override string _monoAssetPath
    {
        get
        {
            return WCGGGUIMonoCustomBattlePKBar.assetPath;
        }
    }

    protected override string _monoObjName
    {
        get
        {
            return WCGGGUIMonoCustomBattlePKBar.objName;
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
        if(_m_wTeamGrid1 != null)
        {
            _m_wTeamGrid1.discard();
        }
        _m_wTeamGrid1 = null;

        if (_m_wTeamGrid2 != null)
        {
            _m_wTeamGrid2.discard();
        }
        _m_wTeamGrid2 = null;
    }

    protected override void _onHideWnd()
    {
        WCGSingleton<WCGCustomBattleTeamMemberMgr>.instance.onCustomRoomInfoChg -= refreshCustomBattlePKBar;
        WCGSingleton<WCGCustomBattleTeamMemberMgr>.instance.onMemberLeaveRoom -= refreshCustomBattlePKBar;
        WCGSingleton<WCGCustomBattleTeamMemberMgr>.instance.onMemberAddRoom -= refreshCustomBattlePKBar;
        WCGSingleton<WCGCustomBattleTeamMemberMgr>.instance.onMemberLineupChg -= refreshCustomBattlePKBar;
        WCGSingleton<WCGCustomBattleTeamMemberMgr>.instance.onMemberReadyStateChg -= refreshCustomBattlePKBarByReadyState;
        WCGSingleton<WCGCustomBattleTeamMemberMgr>.instance.onMemberLeaderStateChg -= refreshCustomBattlePKBar;
        WCGSingleton<WCGCustomBattleTeamMemberMgr>.instance.onRoomDisbanded -= onRoomDisbanded;
        WCGSingleton<WCGCustomBattleTeamMemberMgr>.instance.onExchangeSlot -= refreshCustomBattlePKBar;
        WCGSingleton<WCGCustomBattleTeamMemberMgr>.instance.onChangeRobotSetting -= refreshCustomBattlePKBar;
        WCGSingleton<WCGCustomBattleTeamMemberMgr>.instance.onTeamMembetOnlineStateChg -= refreshCustomBattlePKBar;

    }

    protected override void _onReset()
    {
        if(_m_wTeamGrid1 != null)
        {
            _m_wTeamGrid1.resetWnd();
        }

        if(_m_wTeamGrid2 != null)
        {
            _m_wTeamGrid2.resetWnd();
        }
    }

    protected override void _onShowWnd()
    {
        if (_m_wTeamGrid1 != null)
        {
            _m_wTeamGrid1.showWnd();
        }

        if (_m_wTeamGrid2 != null)
        {
            _m_wTeamGrid2.showWnd();
        }

        WCGSingleton<WCGCustomBattleTeamMemberMgr>.instance.onCustomRoomInfoChg += refreshCustomBattlePKBar;
        WCGSingleton<WCGCustomBattleTeamMemberMgr>.instance.onMemberLeaveRoom += refreshCustomBattlePKBar;
        WCGSingleton<WCGCustomBattleTeamMemberMgr>.instance.onMemberAddRoom += refreshCustomBattlePKBar;
        WCGSingleton<WCGCustomBattleTeamMemberMgr>.instance.onMemberLineupChg += refreshCustomBattlePKBar;
        WCGSingleton<WCGCustomBattleTeamMemberMgr>.instance.onMemberReadyStateChg += refreshCustomBattlePKBarByReadyState;
        WCGSingleton<WCGCustomBattleTeamMemberMgr>.instance.onMemberLeaderStateChg += refreshCustomBattlePKBar;
        WCGSingleton<WCGCustomBattleTeamMemberMgr>.instance.onRoomDisbanded += onRoomDisbanded;
        WCGSingleton<WCGCustomBattleTeamMemberMgr>.instance.onExchangeSlot += refreshCustomBattlePKBar;
        WCGSingleton<WCGCustomBattleTeamMemberMgr>.instance.onChangeRobotSetting += refreshCustomBattlePKBar;
        WCGSingleton<WCGCustomBattleTeamMemberMgr>.instance.onTeamMembetOnlineStateChg += refreshCustomBattlePKBar;
        //刷新面板信息
        refreshCustomBattlePKBar();
    }

    protected override void _onWndInitDone()
    {
        if (null == wnd)
        {
            return;
        }
        _m_wTeamGrid1 = new WCGGGUIwndCustomBattleTeamGrid(wnd.team1);
        _m_wTeamGrid2 = new WCGGGUIwndCustomBattleTeamGrid(wnd.team2);
    }

    //--解散房间
    private void onRoomDisbanded()
    {
        WCGGGUIWndCustomBattleReady.instance.hideWnd();
        WCGGGUIWndCustomBattleSelect.instance.showWnd();
    }
        

    //刷新自定义对战pkbar
    public void refreshCustomBattlePKBar()
    {
        if (!isShow)
        {
            return;
        }
        if (WCGSingleton<WCGCustomBattleTeamMemberMgr>.instance.GroupInfoList.Count != 2)
        {
            return;
        }

        _m_wTeamGrid1.refreshCustomBattleTeam(WCGSingleton<WCGCustomBattleTeamMemberMgr>.instance.GroupInfoList[0]);

        _m_wTeamGrid2.refreshCustomBattleTeam(WCGSingleton<WCGCustomBattleTeamMemberMgr>.instance.GroupInfoList[1]);
    }

    //按准备状态刷新面板
    public void refreshCustomBattlePKBarByReadyState(WCGTeamMemberInfo _info)
    {
        refreshCustomBattlePKBar();
    }

    //下阵动画
    public void playLineupAnimation()
    {
        //队伍1
        if (WCGSingleton<WCGCustomBattleTeamMemberMgr>.instance.SelfSlotInfo != null && WCGSingleton<WCGCustomBattleTeamMemberMgr>.instance.SelfSlotInfo.GroupId == 0)
        {
            if (_m_wTeamGrid1 != null)
            {
                WCGGGUIWndCustomBattleTeamGridItem _selfTeamGridItem = _m_wTeamGrid1.getSelfCustomBattleTeamGridItem();
                if (_selfTeamGridItem != null)
                {
                    if (_selfTeamGridItem.getTeamMemberItem() != null)
                    {
                        _selfTeamGridItem.getTeamMemberItem().playLineupAnimation();
                    }
                }
            }
        }
        //队伍2
        else if (WCGSingleton<WCGCustomBattleTeamMemberMgr>.instance.SelfSlotInfo != null && WCGSingleton<WCGCustomBattleTeamMemberMgr>.instance.SelfSlotInfo.GroupId == 1)
        {
            if (_m_wTeamGrid2 != null)
            {
                WCGGGUIWndCustomBattleTeamGridItem _selfTeamGridItem = _m_wTeamGrid2.getSelfCustomBattleTeamGridItem();
                if (_selfTeamGridItem != null)
                {
                    if (_selfTeamGridItem.getTeamMemberItem() != null)
                    {
                        _selfTeamGridItem.getTeamMemberItem().playLineupAnimation();
                    }
                }
            }
        }

    }
    #region 数据
    private WCGGGUIwndCustomBattleTeamGrid _m_wTeamGrid1 = null;
    private WCGGGUIwndCustomBattleTeamGrid _m_wTeamGrid2 = null;
    #endregion
}

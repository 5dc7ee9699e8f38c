/*
 * Wraps one team row: it holds the member info, draws it through an inner member item, and handles
 * clicks on the row. When the local player clicks their own row and lineup changes are allowed, it
 * announces an edit state to the match server, opens the team scene for editing the lineup, and
 * shows the lineup info addition scene for match ready. The change callback clears the edit state
 * and sends the new lineup. The other callback closes the lineup info scene if it is open and
 * enters the match-confirmed scene if it is not already entered. ChgLineUpShow toggles the objects
 * that mark a lineup change.
 */
using GarvaFen;
using UnityEngine;

public class WCGGGUIWndTeamMemberGridItem : _ATALBasicUISubWnd<WCGGGUIMonoTeamMemberGridItem>
{
    private WCGGGUIWndTeamMemberItem _m_wTeamMemberItem;
    private WCGTeamMemberInfo _m_wTeamMemberInfo;
    private bool _m_bIsCanChangeLineup = true;

    public WCGGGUIWndTeamMemberGridItem(WCGGGUIMonoTeamMemberGridItem _wnd):base(_wnd)
    {
        
    }

    /// <summary>
    /// 队伍成员是否是自己
    /// </summary>
    public bool IsSelf
    {
        // False when the row has no member; otherwise compares the member with the local player's
        // UID.
        get { return null == _m_wTeamMemberInfo ? false : _m_wTeamMemberInfo.UID == WCGSingleton<WCGPlayerMgr>.instance.playerInfo.UID; }
    }

    public WCGTeamMemberInfo MemberInfo
    {
        get { return _m_wTeamMemberInfo; }
    }

    /// <summary>
    /// 点击能否打开换阵容
    /// </summary>
    public bool IsCanChangeLineup
    {
        get { return _m_bIsCanChangeLineup; }
        set { _m_bIsCanChangeLineup = value; }
    }

    /// <summary>
    /// 该项对应的UID
    /// </summary>
    public long Uid
    {
        get { return null == _m_wTeamMemberInfo ? 0 : _m_wTeamMemberInfo.UID; }
    }


    protected override void _onDiscard()
    {
        if (null != _m_wTeamMemberItem)
        {
            _m_wTeamMemberItem.discard();
        }
        _m_wTeamMemberItem = null;
        _m_wTeamMemberInfo = null;
    }

    protected override void _onHideWnd()
    {
    }

    protected override void _onReset()
    {
        if (null != _m_wTeamMemberItem)
        {
            _m_wTeamMemberItem.resetWnd();
        }
        // Forgets the member, so IsSelf is false and Uid is 0 until the next refreshItem.
        _m_wTeamMemberInfo = null;
    }

    protected override void _onShowWnd()
    {
        if (null != _m_wTeamMemberItem)
        {
            _m_wTeamMemberItem.showWnd();
        }
    }
    protected override void _onWndInitDone()
    {
        if (null == wnd)
        {
            return;
        }
        _m_wTeamMemberItem = new WCGGGUIWndTeamMemberItem(wnd.teamMemberItem);
        ALUGUICommon.combineBtnClick(wnd.btnClick, _onClickChangeLineupBtn);

        // The change frame starts hidden.
        ChgLineUpShow(false);
    }
    
    private void _onClickChangeLineupBtn(GameObject _go)
    {
        // Clicks on another player's row, on a row with no info, or when the grid does not allow
        // changing the lineup (random cards), are ignored.
        if (null == _m_wTeamMemberInfo || _m_wTeamMemberInfo.UID != WCGSingleton<WCGPlayerMgr>.instance.playerInfo.UID || !_m_bIsCanChangeLineup)
        {
            return;
        }
        
        // The edit state is set to true before leaving the row; the change callback below sets it
        // back to false.
        WCGGSClientListener.instance.sendMesByLog(WCGGSWriter_002_MatchOp.make_002_050_NotifyEditStateChangedOnConfirming(true));
        // The team scene is given dungeon ref 1, a callback that restores the match scenes, and a
        // callback that sends the changed lineup.
        _ATWCGBasicUIScene<WCGGUISceneTeam>.instance.EnterScene(WCGSingleton<WCGRefCoreMgr>.instance.dungeonMap.getRef(1), () => {
            if (_ATWCGBasicAdditionUIScene<WCGGGUIAddSceneLineupInfo>.instance.isEntered)
            {
                _ATWCGBasicAdditionUIScene<WCGGGUIAddSceneLineupInfo>.instance.quitScene();
            }
            if (!_ATWCGBasicUIScene<WCGGUISceneMatchConfirmed>.instance.isEntered)
            {
                _ATWCGBasicUIScene<WCGGUISceneMatchConfirmed>.instance.enterScene();
            }
        }, (_lineupInfo) => {
            // On Change Lineup

            WCGGSClientListener.instance.sendMesByLog(WCGGSWriter_002_MatchOp.make_002_050_NotifyEditStateChangedOnConfirming(false));
            // The new lineup is sent as data after the edit state has been cleared.
            WCGGSClientListener.instance.sendMesByLog(WCGGSWriter_002_MatchOp.make_002_021_ReqChangeLineupOnConfirming(_lineupInfo.toData()));

        }, false);

        // Opened after the team scene call, for the match-ready display.
        _ATWCGBasicAdditionUIScene<WCGGGUIAddSceneLineupInfo>.instance.EnterSceneForMatchReady();
    }

    public void refreshItem(WCGTeamMemberInfo _info,bool _isTeamMember, bool _isSelfTeamLeader,bool _isSwitchBtn,int _maxPlayerNum,bool _isAddRobotBtn)
    {
        // A null info, or a row with no inner item, leaves the previous member in place.
        if (null == _info || null == _m_wTeamMemberItem)
            return;

        _m_wTeamMemberInfo = _info;
        _m_wTeamMemberItem.setTeamMemberInfo(_info, _isTeamMember, _isSelfTeamLeader, _isSwitchBtn, _maxPlayerNum, _isAddRobotBtn);
    }

    public void showError()
    {
        if (null != _m_wTeamMemberItem)
        {
            _m_wTeamMemberItem.playLineupAnimation();
        }
    }


    public void ChgLineUpShow(bool _isChg)
    {
        if (null == wnd || null == wnd.onchgLineUpShowList)
        {
            return;
        }
        for (int i = 0; i < wnd.onchgLineUpShowList.Count; ++i)
		{
            // Every object in the list gets the same enabled state.
            ALUGUICommon.setGameObjEnable(wnd.onchgLineUpShowList[i], _isChg);
		}
    }
}

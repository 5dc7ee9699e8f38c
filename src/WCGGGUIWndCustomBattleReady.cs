/*
 * Runs the custom-battle room screen, where members mark themselves ready and the host's client
 * starts the battle. Showing the window subscribes six team-member-manager events and the UPDATE
 * message, hides the select window, and shows the PK bar and the friend invite bar. Hiding removes
 * the same handlers and hides both bars, so show and hide must stay paired. Every room change goes
 * through _refreshReadyInfo, which sets the buttons, the ready count and the leader flag, while a
 * start countdown, accepted only on the leader, is ticked by _update until it reaches zero.
 */
using UnityEngine;
using UnityEngine.UI;

public class WCGGGUIWndCustomBattleReady : GarvaFen._ATALBasicUIWnd<WCGGGUIMonoCustomBattleReady>
{
    /// <summary>
    /// Created by the static initializer; the instance getter only recreates it if it has become
    /// null.
    /// </summary>
    private static WCGGGUIWndCustomBattleReady _g_instance = new WCGGGUIWndCustomBattleReady();

    /// <summary>
    /// Whole seconds left, as computed by the last _update.
    /// </summary>
    private long _m_lCurTime = 0;
    /// <summary>
    /// The last seconds value written to the label, so the text changes only when the value drops.
    /// </summary>
    private long _m_lLastTime = 0;
    /// <summary>
    /// True when no countdown is running. It is also passed to _setStartBattleBtnEnable, so both
    /// battle buttons stay hidden during a countdown.
    /// </summary>
    private bool _m_bIsStopTime = true;
    /// <summary>
    /// A deadline in the same seconds as Time.realtimeSinceStartup, since _update subtracts one
    /// from the other.
    /// </summary>
    private long _m_lCountdownTime = 0;

    /// <summary>
    /// Set in _refreshReadyInfo by comparing the local player UID with the room host id; it gates
    /// countdown updates.
    /// </summary>
    private bool _m_bIsLeader = false;

    public WCGGGUIWndCustomBattleReady()
        : base(GarvaFen.EALUIWndLayer.NORMAL)
    { }

    public static WCGGGUIWndCustomBattleReady instance
    {
        get
        {
            if (_g_instance == null)
            {
                _g_instance = new WCGGGUIWndCustomBattleReady();
            }

            return _g_instance;
        }
    }

    protected override string _monoAssetPath
    {
        get { return WCGGGUIMonoCustomBattleReady.assetPath; }
    }

    protected override string _monoObjName
    {
        get { return WCGGGUIMonoCustomBattleReady.objName; }
    }

    protected override GarvaFen.ALResourceCore _resourceCore
    {
        get { return WCGGameResCore.instance; }
    }

    protected override void _onDiscard()
    {
        
    }

    protected override void _onHideWnd()
    {
        WCGSingleton<WCGCustomBattleTeamMemberMgr>.instance.onMemberReadyStateChg -= _refreshReadyInfoByReadyState;
        WCGSingleton<WCGCustomBattleTeamMemberMgr>.instance.onMemberLeaveRoom -= _refreshReadyInfo;
        WCGSingleton<WCGCustomBattleTeamMemberMgr>.instance.onMemberAddRoom -= _refreshReadyInfo;
        WCGSingleton<WCGCustomBattleTeamMemberMgr>.instance.onStartBattleCountdownTimeChg -= _refreshStartCountDownState;
        WCGSingleton<WCGCustomBattleTeamMemberMgr>.instance.onMemberLeaderStateChg -= _refreshReadyInfo;
        WCGSingleton<WCGCustomBattleTeamMemberMgr>.instance.onExchangeSlot -= _refreshReadyInfo;

        WinMsg.UnregisterMsg(WinMsgType.UPDATE, _update);

        WCGGGUIWndFriendInviteListBar.instance.hideWnd();
        WCGGGUIWndCustomBattlePKBar.instance.hideWnd();
    }

    /// <summary>
    /// Returns to the stopped, non-leader state before the next show.
    /// </summary>
    protected override void _onReset()
    {
        _m_lCurTime = 0;
        _m_lLastTime = 0;

        _m_bIsStopTime = true;
        _m_lCountdownTime = 0;

        _m_bIsLeader = false;
    }

    protected override void _onShowWnd()
    {
        WCGSingleton<WCGCustomBattleTeamMemberMgr>.instance.onMemberReadyStateChg += _refreshReadyInfoByReadyState;
        WCGSingleton<WCGCustomBattleTeamMemberMgr>.instance.onMemberLeaveRoom += _refreshReadyInfo;
        WCGSingleton<WCGCustomBattleTeamMemberMgr>.instance.onMemberAddRoom += _refreshReadyInfo;
        WCGSingleton<WCGCustomBattleTeamMemberMgr>.instance.onStartBattleCountdownTimeChg += _refreshStartCountDownState;
        WCGSingleton<WCGCustomBattleTeamMemberMgr>.instance.onMemberLeaderStateChg += _refreshReadyInfo;
        WCGSingleton<WCGCustomBattleTeamMemberMgr>.instance.onExchangeSlot += _refreshReadyInfo;

        WinMsg.RegisterMsg(WinMsgType.UPDATE, _update);

        WCGGGUIWndCustomBattleSelect.instance.hideWnd();
        WCGGGUIWndCustomBattlePKBar.instance.showWnd();

        WCGGGUIWndFriendInviteListBar.instance.ShowFriendInviteListBar(EWcgFriendInviteViewType.FriendInviteView_Show, _onClickInviteBtn);

        _refreshReadyInfo();
    }

    protected override void _onWndInitDone()
    {
        if (null == wnd)
        {
            return;
        }

        GarvaFen.ALUGUICommon.combineBtnClick(wnd.btnBack, _onClickBackBtn);
        GarvaFen.ALUGUICommon.combineBtnClick(wnd.btnStartBattle, _onClickStartBattleBtn);
        GarvaFen.ALUGUICommon.combineBtnClick(wnd.btnCancelBattle, _onClickCancelBattleBtn);

        // goReady starts hidden and is enabled on the first _refreshReadyInfo.
        GarvaFen.ALUGUICommon.setGameObjDisable(wnd.goReady);

        // Before any countdown, this shows the start button and hides cancel, unless the player's
        // own member is already ready.
        _setStartBattleBtnEnable(true);
        GarvaFen.ALUGUICommon.setGameObjEnable(wnd.btnStartBattleCD, false);
    }

    private void _onClickBackBtn(GameObject _go)
    {
        // No leave message is sent when the player has no slot.
        if (WCGSingleton<WCGCustomBattleTeamMemberMgr>.instance.SelfSlotInfo != null)
        {
            WCGSingleton<WCGCustomBattleProtocolMgr>.instance.sendLeaveCustomBattleTeamMsg(WCGSingleton<WCGCustomBattleTeamMemberMgr>.instance.SelfSlotInfo.SlotId);
        }
    }

    private void _onClickStartBattleBtn(GameObject _go)
    {
        if (WCGSingleton<WCGCustomBattleTeamMemberMgr>.instance.SelfSlotInfo != null && WCGSingleton<WCGCustomBattleTeamMemberMgr>.instance.SelfSlotInfo.TeamMemberInfo!=null)
        {
            WCGTeamMemberInfo _info = WCGSingleton<WCGCustomBattleTeamMemberMgr>.instance.SelfSlotInfo.TeamMemberInfo;

            if (_info != null)
            {
                // Both lists need at least one entry; otherwise a tip is shown and the PK bar
                // plays its lineup animation instead of sending ready. When the player has no slot
                // or member info, the check is skipped and ready is still sent.
                if (_info.LineUpInfo.ActorList == null || _info.LineUpInfo.ActorList.Count < 1 || _info.LineUpInfo.HeroList == null || _info.LineUpInfo.HeroList.Count < 1)
                {
                    WCGGGUIWndCenterTips.instance.showTextInfo(WCGSingleton<WCGTextTranslate>.instance.getLanguage("#*pleaseselectlineup"));
                    WCGGGUIWndCustomBattlePKBar.instance.playLineupAnimation();

                    return;
                }
            }
        }

        WCGSingleton<WCGCustomBattleProtocolMgr>.instance.sendReadyState(true);
    }

    private void _onClickCancelBattleBtn(GameObject _go)
    {
        WCGSingleton<WCGCustomBattleProtocolMgr>.instance.sendReadyState(false);
    }
    
    private void _onClickInviteBtn(WCGFriendInfo _friendInfo)
    {
        if (_friendInfo == null)
        {
            return;
        }

        // Refreshes the invite list before the invite goes out for the friend's UID.
        WCGGGUIWndFriendInviteListBar.instance.refreshView(EWcgFriendInviteViewType.FriendInviteView_Show);
        WCGSingleton<WCGCustomBattleProtocolMgr>.instance.sendInviteMsg(_friendInfo.getUID());
    }

    private void _update(object[] _objs)
    {
        if (_m_bIsStopTime == true)
        {
            return;
        }

        // Example: a deadline of 130 and realtimeSinceStartup of 125.7 give 130 - 125 = 5 seconds;
        // at 130.2 the result is 0 and the countdown stops.
        _m_lCurTime = _m_lCountdownTime - (long)(Time.realtimeSinceStartup);
        if (_m_lCurTime <= 0)
        {
            _m_bIsStopTime = true;

            // Reaching zero goes through the same handler as a zero countdown from the manager,
            // which hides both battle buttons and the countdown button.
            _refreshStartCountDownState(0);
        }
        else if (_m_lCurTime != _m_lLastTime)
        {
            _m_lLastTime = _m_lCurTime;
            _setCountdownTimeView(_m_lLastTime);
        }
    }

    private void _setCountdownTimeView(long _time)
    {
        // Zero or negative values leave the label unchanged.
        if (null == wnd || _time <= 0)
        {
            return;
        }

        string _info = string.Format(WCGSingleton<WCGTextTranslate>.instance.getLanguage("#*custom_battle_cd"), _time);
        GarvaFen.ALUGUICommon.setLabelTxt(wnd.txtCDTime, _info);
    }

    private void _refreshStartCountDownState(long _cdTime)
    {
        // Non-leaders ignore countdown changes, so their timer never starts; _m_bIsLeader must be
        // set by _refreshReadyInfo before the first change arrives.
        if (_m_bIsLeader == false) 
        {
            return;
        }

        _m_lCountdownTime = _cdTime;
        if (_cdTime <= 0)
        {
            _m_bIsStopTime = true;

            _setStartBattleBtnEnable(false);
            GarvaFen.ALUGUICommon.setGameObjEnable(wnd.btnStartBattleCD, false);
        }
        else
        {
            _m_bIsStopTime = false;

            _setStartBattleBtnEnable(false);
            GarvaFen.ALUGUICommon.setGameObjEnable(wnd.btnStartBattleCD, true);
        }
    }

    private void _setStartBattleBtnEnable(bool _isEnable)
    {
        if (null == wnd)
        {
            return;
        }

        // Three states: enabled with the player's own member ready shows only cancel, enabled
        // otherwise shows only start, and disabled hides both.
        if (_isEnable && WCGSingleton<WCGCustomBattleTeamMemberMgr>.instance.SelfSlotInfo!=null && WCGSingleton<WCGCustomBattleTeamMemberMgr>.instance.SelfSlotInfo.TeamMemberInfo!=null && WCGSingleton <WCGCustomBattleTeamMemberMgr >.instance.SelfSlotInfo.TeamMemberInfo.IsReady)
        {
            GarvaFen.ALUGUICommon.setGameObjEnable(wnd.btnStartBattle, false);
            GarvaFen.ALUGUICommon.setGameObjEnable(wnd.btnCancelBattle, true);
        }
        else if (_isEnable)
        {
            GarvaFen.ALUGUICommon.setGameObjEnable(wnd.btnStartBattle, true);
            GarvaFen.ALUGUICommon.setGameObjEnable(wnd.btnCancelBattle, false);
        }
        else
        {
            GarvaFen.ALUGUICommon.setGameObjEnable(wnd.btnStartBattle, false);
            GarvaFen.ALUGUICommon.setGameObjEnable(wnd.btnCancelBattle, false);
        }
    }

    private void _refreshReadyInfoByReadyState(WCGTeamMemberInfo _info)
    {
        _refreshReadyInfo();
    }

    private void _refreshReadyInfo()
    {
        if (null == wnd)
        {
            return;
        }

        _setStartBattleBtnEnable(_m_bIsStopTime);
        GarvaFen.ALUGUICommon.setGameObjEnable(wnd.goReady, true);

        // When all players are ready, the ready count is hidden and the countdown label shown;
        // otherwise the label reads ready over total, such as 2 and 4.
        if (WCGSingleton<WCGCustomBattleTeamMemberMgr>.instance.ReadyAmount == WCGSingleton<WCGCustomBattleTeamMemberMgr>.instance.PlayerAmount)
        {
            GarvaFen.ALUGUICommon.setGameObjEnable(wnd.txtReadyInfo, false);
            GarvaFen.ALUGUICommon.setGameObjEnable(wnd.txtCDTime, true);
        }
        else
        {
            string _info = string.Format(WCGSingleton<WCGTextTranslate>.instance.getLanguage("#*custom_battle_readynum"), WCGSingleton<WCGCustomBattleTeamMemberMgr>.instance.ReadyAmount, WCGSingleton<WCGCustomBattleTeamMemberMgr>.instance.PlayerAmount);
            GarvaFen.ALUGUICommon.setLabelTxt(wnd.txtReadyInfo, _info);

            GarvaFen.ALUGUICommon.setGameObjEnable(wnd.txtReadyInfo, true);
        }

        _m_bIsLeader = WCGSingleton<WCGPlayerMgr>.instance.playerInfo.UID == WCGSingleton<WCGCustomBattleTeamMemberMgr>.instance.HostID;
        // Each refresh in which everyone is ready and the local player is the host sends a start
        // request, so only the host's client starts the battle.
        if ((WCGSingleton<WCGCustomBattleTeamMemberMgr>.instance.ReadyAmount == WCGSingleton<WCGCustomBattleTeamMemberMgr>.instance.PlayerAmount) && (WCGSingleton<WCGCustomBattleTeamMemberMgr>.instance.HostID == WCGSingleton<WCGPlayerMgr>.instance.playerInfo.UID))
        {
            WCGSingleton<WCGCustomBattleProtocolMgr>.instance.sendStartCustamBattle();
        }
    }
}

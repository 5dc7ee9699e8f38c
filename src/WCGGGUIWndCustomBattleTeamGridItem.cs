/*
 * One slot of the custom battle team grid: it holds the slot's data and a team member item window,
 * and turns that window's button callbacks into protocol requests for this slot.
 * refreshTeamMemberInfo stores the slot and pushes it into the member window, along with whether
 * the slot is in the local player's group and whether the local player is the host. The change
 * callback opens the team lineup scene for the current dungeon and sends the chosen lineup. Kick,
 * switch, add robot and robot setting callbacks each send a request keyed by the stored SlotId.
 * The callbacks are wired only in _onWndInitDone, so they stay unset if the mono is missing.
 */
using UnityEngine;
using GarvaFen;
using LitJson;

/// <summary>
/// 显示单个玩家详细信息的窗体
/// 以及和包含此窗体内容相关的操作：踢人，准备等。
/// </summary>
public class WCGGGUIWndCustomBattleTeamGridItem : _ATALBasicUISubWnd<WCGGGUIMonoCustomBattleTeamGridItem>
{
    private WCGGGUIWndTeamMemberItem _m_wTeamMember;
    /// <summary>
    /// Last slot passed to refreshTeamMemberInfo; null for an empty position, which makes the
    /// slot-based callbacks return early.
    /// </summary>
    private LANRARIACustomBattleSlotInfo _m_wSlotInfo;

    public WCGGGUIWndCustomBattleTeamGridItem(WCGGGUIMonoCustomBattleTeamGridItem _wnd) : base(_wnd)
    {
    }

    protected override void _onDiscard()
    {
        if (_m_wTeamMember != null)
        {
            _m_wTeamMember.discard();
        }
        _m_wTeamMember = null;
    }

    protected override void _onHideWnd()
    {
    }

    protected override void _onReset()
    {
        if (_m_wTeamMember != null)
        {
            _m_wTeamMember.resetWnd();
        }
    }

    protected override void _onShowWnd()
    {
        if (_m_wTeamMember != null)
        {
            _m_wTeamMember.showWnd();
        }
    }

    protected override void _onWndInitDone()
    {
        if (null == wnd)
        {
            return;
        }

        _m_wTeamMember = new WCGGGUIWndTeamMemberItem(wnd.teamMember);
        _m_wTeamMember.changeDelegate = _onClickChange;
        _m_wTeamMember.kickDelegate = _onClickKick;
        _m_wTeamMember.switchPosDelegate = _onClickSwitchPos;
        _m_wTeamMember.addRobotDelegate = _onClickAddRobot;
        _m_wTeamMember.changeRobotLevel = _onClickChangeRobotRaceOrLevel;
        
    }


    private void _onClickChange()
    {
        // The dungeon reference is looked up from the DungeonId stored in
        // WCGCustomBattleTeamMemberMgr. The first delegate leaves the lineup add-scene if it is
        // open and returns to the custom battle ready view. That view's own delegate enters the
        // main scene and registers its default view.
        WCGGUISceneTeam.instance.EnterScene(WCGSingleton<WCGRefCoreMgr>.instance.dungeonMap.getRef(WCGSingleton<WCGCustomBattleTeamMemberMgr>.instance.DungeonId), delegate()
        {
            if (WCGGGUIAddSceneLineupInfo.instance.isEntered)
            {
                WCGGGUIAddSceneLineupInfo.instance.quitScene();
            }

            WCGGUISceneCustomBattle.instance.EnterScene(EWCGCustomBattleViewType.CustomBattleViewType_Ready, delegate()
            {
                WCGGUISceneMain.instance.enterScene();
                WCGGUISceneMain.instance.regEnterDelegate(WCGGUISceneMain.instance.enterDefaultView);

            });

        }, delegate (WCGBattleTeamInfo _lineupInfo)
        {
            // The second delegate receives a WCGBattleTeamInfo, closes the lineup add-scene if it
            // is still open, then sends that lineup through the custom battle protocol.
            if (WCGGGUIAddSceneLineupInfo.instance.isEntered)
            {
                WCGGGUIAddSceneLineupInfo.instance.quitScene();
            }

            WCGSingleton<WCGCustomBattleProtocolMgr>.instance.sendLineupInfoMsg(_lineupInfo);

        }, false);
        // Entered right after the team scene call; both delegates above quit this add-scene only
        // if it is still entered.
        WCGGGUIAddSceneLineupInfo.instance.EnterSceneForCustomBattle();
    }

    /// <summary>
    /// 点击踢出玩家按钮
    /// </summary>
    private void _onClickKick(WCGTeamMemberInfo _info)
    {
        if(null == _m_wSlotInfo)
        {
            return;
        }
        WCGPMesMgr.instance.showTwoBtnMes(string.Format(WCGSingleton<WCGTextTranslate>.instance.getLanguage("#*teamKicktip"), _info.Name), WCGSingleton<WCGTextTranslate>.instance.getLanguage("#*cancel"),null, WCGSingleton<WCGTextTranslate>.instance.getLanguage("#*agree"), 
            delegate ()
            {
                // The dialog answers later, and a refresh can replace the slot field meanwhile, so
                // the kick is sent only if the slot still holds a member with the same name.
                if (null == _m_wSlotInfo || null == _m_wSlotInfo.TeamMemberInfo || _m_wSlotInfo.TeamMemberInfo.Name != _info.Name)
                {
                    return;
                }
                WCGSingleton<WCGCustomBattleProtocolMgr>.instance.sendKickMsg(_m_wSlotInfo.SlotId);
            });
    }
    /// <summary>
    /// 点击交换位置
    /// </summary>
    private void _onClickSwitchPos()
    {
        if (null == _m_wSlotInfo)
        {
            return;
        }

        WCGSingleton<WCGCustomBattleProtocolMgr>.instance.sendExchangeWithSlot(_m_wSlotInfo.SlotId);
    }

    /// <summary>
    /// 点击添加机器人
    /// </summary>
    private void _onClickAddRobot()
    {
        if (null == _m_wSlotInfo)
        {
            return;
        }   

        //如果准备添加机器人 则需要取消准备状态 
        if (WCGSingleton<WCGCustomBattleTeamMemberMgr>.instance.SelfSlotInfo.TeamMemberInfo.IsReady)
        {
            WCGSingleton<WCGCustomBattleProtocolMgr>.instance.sendReadyState(false);
        }

        WCGSingleton<WCGCustomBattleProtocolMgr>.instance.sendAddRobotMsg(_m_wSlotInfo.SlotId);
    }

    /// <summary>
    /// 点击改变机器人属性
    /// </summary>
    /// <param name="_raceID"></param>
    /// <param name="_difficulty"></param>
    private void _onClickChangeRobotRaceOrLevel(long _raceID,EWCGDifficulty _difficulty)
    {
        // Robot settings need an occupied slot, so an empty position is ignored.
        if (null == _m_wSlotInfo || null == _m_wSlotInfo.TeamMemberInfo)
        {
            return;
        }

        WCGSingleton<WCGCustomBattleProtocolMgr>.instance.sendChangeRobotSetting(_m_wSlotInfo.SlotId, _raceID, _difficulty);
    }
    public void refreshTeamMemberInfo(LANRARIACustomBattleSlotInfo _info, int _maxTeamMemberNum)
    {
        // Without a member window nothing is stored, so _m_wSlotInfo keeps its previous value.
        if (_m_wTeamMember != null)
        {
            _m_wSlotInfo = _info;

            bool _isSelfTeam = false;

            // A null slot counts as not being in the local player's team; otherwise the two groups
            // are compared by GroupId.
            if (WCGSingleton<WCGCustomBattleTeamMemberMgr>.instance.SelfSlotInfo != null && _info != null && WCGSingleton<WCGCustomBattleTeamMemberMgr>.instance.SelfSlotInfo.GroupId == _info.GroupId)
            {
                _isSelfTeam = true;
            }

           

            // Both branches pass the same flags, including host status from comparing HostID with
            // the local UID; only the member info differs, and it is null for an empty position.
            if (_info != null && _info.TeamMemberInfo != null)
            {
                _m_wTeamMember.setTeamMemberInfo(_info.TeamMemberInfo, _isSelfTeam, WCGSingleton<WCGCustomBattleTeamMemberMgr>.instance.HostID == WCGSingleton<WCGPlayerMgr>.instance.playerInfo.UID, true, _maxTeamMemberNum, true);

            }
            else
            {
                _m_wTeamMember.setTeamMemberInfo(null, _isSelfTeam, WCGSingleton<WCGCustomBattleTeamMemberMgr>.instance.HostID == WCGSingleton<WCGPlayerMgr>.instance.playerInfo.UID, true, _maxTeamMemberNum, true);
            }
        }
        
    }

    public WCGGGUIWndTeamMemberItem getTeamMemberItem()
    {
        return _m_wTeamMember;
    }

    
}

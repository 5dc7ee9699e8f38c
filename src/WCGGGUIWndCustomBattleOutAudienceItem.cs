/*
 * Displays one audience slot: the occupant's icon, whether the seat is empty or full, whether the
 * occupant is the local player, and their offline, ready or not-ready state. initItem binds a slot
 * and refreshes it. refreshItem first hides every element in allShowList, then re-enables the
 * groups that apply. The item subscribes to the team member manager's slot, audience and
 * ready-state events at init and removes them at discard. Clicking an empty seat sends a request
 * to move into that slot; clicking an occupied seat opens the full audience list.
 */
using UnityEngine;
using GarvaFen;


public class WCGGGUIWndCustomBattleOutAudienceItem : _AWCCGGGUIBasicSubWnd<WCGGGUIMonoCustomBattleOutAudienceItem>
{
    /// <summary>
    /// Slot this item mirrors; set only by initItem with a non-null value and read on every
    /// refresh.
    /// </summary>
    LANRARIACustomBattleSlotInfo _m_dAudienceSlotInfo;
	WCGGuiWndTexture _m_wIconSubWnd;
    public WCGGGUIWndCustomBattleOutAudienceItem(WCGGGUIMonoCustomBattleOutAudienceItem _wnd) : base(_wnd)
    {

    }

    protected override void _onShowWnd()
    {

    }

    protected override void _onHideWnd()
    {
    }

    protected override void _onReset()
    {
	    if (_m_wIconSubWnd != null)
	    {
		    _m_wIconSubWnd.discardTexture();
	    }
    }

    protected override void _onDiscard()
    {
	    if (_m_wIconSubWnd != null)
	    {
		    _m_wIconSubWnd.discard();
	    }
	    _m_wIconSubWnd = null;
	    WCGSingleton<WCGCustomBattleTeamMemberMgr>.instance.onExchangeSlot -= refreshItem;
        WCGSingleton<WCGCustomBattleTeamMemberMgr>.instance.onAudienceAddRoom -= refreshItem;
        WCGSingleton<WCGCustomBattleTeamMemberMgr>.instance.onAudienceLeaveRoom -= refreshItem;
        WCGSingleton<WCGCustomBattleTeamMemberMgr>.instance.onMemberReadyStateChg -= refreshCustomBattlePKBarByReadyState;
    }

    protected override void _onWndInitDone()
    {
        if (null == wnd)
        {
            return;
        }
        ALUGUICommon.combineBtnClick(wnd.ClickBtn, _onBtnClick);

        if (null != wnd.head)
        {
	        _m_wIconSubWnd = new WCGGuiWndTexture(wnd.head);
        }
        // Each subscription here is removed one-for-one in _onDiscard. Ready-state changes go to
        // the badge refresh alone, not a full refresh.
        WCGSingleton<WCGCustomBattleTeamMemberMgr>.instance.onExchangeSlot += refreshItem;
        WCGSingleton<WCGCustomBattleTeamMemberMgr>.instance.onAudienceAddRoom += refreshItem;
        WCGSingleton<WCGCustomBattleTeamMemberMgr>.instance.onAudienceLeaveRoom += refreshItem;
        WCGSingleton<WCGCustomBattleTeamMemberMgr>.instance.onMemberReadyStateChg += refreshCustomBattlePKBarByReadyState;
    }
    void _onBtnClick(GameObject _go)
    {
        //为空表示位置为空
        if (!_m_dAudienceSlotInfo.IsHasPlayer)
        {
            //设置换位置
	        if (null != _m_dAudienceSlotInfo)
	        {
		        // Only a request is sent; the seat display changes when a subscribed manager event
		        // later calls refreshItem.
		        WCGSingleton<WCGCustomBattleProtocolMgr>.instance.sendExchangeWithSlot(_m_dAudienceSlotInfo.SlotId);
	        }
	        
        }
        else //否则显示列表
        {
	        //显示列表
	        WCGGGUIWndCustomBattleAudienceShow.instance.showAudienceGrid();
        }
    }
    
    public void initItem(LANRARIACustomBattleSlotInfo _audienceSlotInfo)
    {
        // A null slot keeps the earlier binding and skips the refresh.
        if (null == _audienceSlotInfo)
            return;

        _m_dAudienceSlotInfo = _audienceSlotInfo;
        refreshItem();
    }

    public void refreshItem()
    {
        if (wnd == null || _m_dAudienceSlotInfo == null)
        {
            return;
        }

        // The icon is set only when the slot has a member with an icon. Otherwise any earlier
        // texture is released, so a vacated seat does not keep the last face.
        if (_m_wIconSubWnd != null && _m_dAudienceSlotInfo.TeamMemberInfo != null && _m_dAudienceSlotInfo.TeamMemberInfo.PlayerIcon != null)
        {
	        _m_wIconSubWnd.setTexture(_m_dAudienceSlotInfo.TeamMemberInfo.PlayerIcon);
        }
        else if (_m_wIconSubWnd != null)
        {
	        _m_wIconSubWnd.discardTexture();
        }

        //设置是否主角
        //组操作
        _hideAllShow();

        //座位是否有人
        _chgSeatfullShow(_m_dAudienceSlotInfo.IsHasPlayer);
    }

    void _chgSelfPlayerShow(bool _self)
    {
        if (wnd == null || wnd.selfPlayerShowList == null)
        {
            return;
        }

        for (int i = 0; i < wnd.selfPlayerShowList.Count; i++)
        {
            ALUGUICommon.setGameObjEnable(wnd.selfPlayerShowList[i], _self);
        }
    }

    /// <summary>
    /// Empty-seat visuals come from one of two lists, chosen by whether observing is allowed, and
    /// are enabled only when the seat is empty. Player visuals are enabled only when it is full.
    /// The state badge and the self marker are updated only when the slot holds member data, and
    /// the marker shows when that member's UID equals the local player's.
    /// </summary>
    void _chgSeatfullShow(bool _full)
    {
        if (wnd == null)
        {
            return;
        }

        if (wnd.nullPlayerShowList != null)
        {
            //如果不让旁观，则隐藏该不让观众不让观众
            if (WCGSingleton<WCGCustomBattleTeamMemberMgr>.instance.isCanOB)
            {
                for (int i = 0; i < wnd.nullPlayerShowList.Count; i++)
                {
                    ALUGUICommon.setGameObjEnable(wnd.nullPlayerShowList[i], !_full);
                }
            }
            else
            {
                for (int s = 0; s < wnd.nullPlayerAndCanNotObShowList.Count; s++)
                {
                    ALUGUICommon.setGameObjEnable(wnd.nullPlayerAndCanNotObShowList[s], !_full);
                }
            }
        }

        if (wnd.playerShowList != null)
        {
            for (int j = 0; j < wnd.playerShowList.Count; j++)
            {
                ALUGUICommon.setGameObjEnable(wnd.playerShowList[j], _full);
            }

            if (_m_dAudienceSlotInfo != null && _m_dAudienceSlotInfo.TeamMemberInfo != null)
            {
                refreshCustomBattlePKBarByReadyState(_m_dAudienceSlotInfo.TeamMemberInfo);

                //刷新选择
                _chgSelfPlayerShow(_m_dAudienceSlotInfo.TeamMemberInfo != null && 
                    WCGSingleton<WCGPlayerMgr>.instance.playerInfo.UID == _m_dAudienceSlotInfo.TeamMemberInfo.UID);
            }
        }
    }

    public void refreshCustomBattlePKBarByReadyState(WCGTeamMemberInfo _info)
    {
        // Ready-state events for any member reach every item, so this returns unless the event's
        // member is the one seated here, matched by UID.
        if (wnd == null || _info == null || _m_dAudienceSlotInfo == null || !_m_dAudienceSlotInfo.IsHasPlayer || _m_dAudienceSlotInfo.TeamMemberInfo == null || _info.UID != _m_dAudienceSlotInfo.TeamMemberInfo.UID)
        {
            return;
        }


        //隐藏所有显示
        for (int i = 0; i < wnd.PlayerOffLineShowList.Count; i++)
        {
            // All three state groups are turned off first so at most one stays on afterwards.
            ALUGUICommon.setGameObjDisable(wnd.PlayerOffLineShowList[i]);
        }

        for (int i = 0; i < wnd.PlayerReadyShowList.Count; i++)
        {
            ALUGUICommon.setGameObjDisable(wnd.PlayerReadyShowList[i]);
        }

        for (int i = 0; i < wnd.playerNotReadyShowList.Count; i++)
        {
            ALUGUICommon.setGameObjDisable(wnd.playerNotReadyShowList[i]);
        }

        //离线显示状态
        if (_info.IsOffLine)
        {
            // Offline takes priority: the method returns before IsReady is checked.
            if (wnd.PlayerOffLineShowList != null)
            {
                for (int j = 0; j < wnd.PlayerOffLineShowList.Count; j++)
                {
                    ALUGUICommon.setGameObjEnable(wnd.PlayerOffLineShowList[j]);
                }
            }

            return;
        }

        // An online member shows exactly one of the ready or not-ready groups.
        if (_info.IsReady)
        {
            if (wnd.PlayerReadyShowList != null)
            {
                for (int j = 0; j < wnd.PlayerReadyShowList.Count; j++)
                {
                    ALUGUICommon.setGameObjEnable(wnd.PlayerReadyShowList[j]);
                }
            }
        }
        else
        {
            if (wnd.playerNotReadyShowList != null)
            {
                for (int j = 0; j < wnd.playerNotReadyShowList.Count; j++)
                {
                    ALUGUICommon.setGameObjEnable(wnd.playerNotReadyShowList[j]);
                }
            }
        }
    }

    /// <summary>
    /// Resets the shared visuals so refreshItem can re-enable only the groups for the current
    /// state.
    /// </summary>
    void _hideAllShow()
    {
        if (wnd == null || wnd.allShowList == null)
        {
            return;
        }

        for (int i = 0; i < wnd.allShowList.Count; i++)
        {
            ALUGUICommon.setGameObjDisable(wnd.allShowList[i]);
        }
    }
}

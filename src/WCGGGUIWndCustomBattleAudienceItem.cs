/*
 * Shows one audience slot. initItem stores the slot info, and refreshItem draws the name, the head
 * texture and which control groups are visible. Visibility depends on whether the slot holds a
 * player, whether the local player is the host, whether the local player is in the audience and
 * whether spectating is allowed. The member's state picks the offline, ready or not-ready
 * indicator group. The exchange, kick and seat buttons send slot requests through the protocol
 * manager, kick only after a confirm dialog. Subscriptions are made on init and removed on
 * discard.
 */
using UnityEngine;

public class WCGGGUIWndCustomBattleAudienceItem : _AWCCGGGUIBasicSubWnd<WCGGGUIMonoCustomBattleAudienceItem>
{
    /// <summary>
    /// Slot this item draws. It stays null until initItem, and the button handlers and refreshItem
    /// return early while it is null.
    /// </summary>
    private LANRARIACustomBattleSlotInfo _m_dAudienceSlotInfo;
    /// <summary>
    /// Head texture wrapper, created only when the view has both a seat button and a head, so it
    /// may stay null.
    /// </summary>
    private WCGGuiWndTexture _m_wIconSubWnd = null;

    public WCGGGUIWndCustomBattleAudienceItem(WCGGGUIMonoCustomBattleAudienceItem _wnd)
        : base(_wnd)
    {
	 
    }

    #region 抽象重载函数
    protected override void _onShowWnd()
    {
    }

    protected override void _onHideWnd()
    {
    }

    protected override void _onReset()
    {
        // Reset releases only the texture and keeps the wrapper for reuse; discard releases the
        // wrapper itself.
        if (null != _m_wIconSubWnd)
        {
            _m_wIconSubWnd.discardTexture();
        }
    }

    protected override void _onDiscard()
    {
        if (null != _m_wIconSubWnd)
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

        GarvaFen.ALUGUICommon.combineBtnClick(wnd.exchangeBtn, _onExchangeBtnClick);
        GarvaFen.ALUGUICommon.combineBtnClick(wnd.kickBtn, _onKickBtnClick);
        GarvaFen.ALUGUICommon.combineBtnClick(wnd.seatBtn, _onSeatBtnClick);

        if ((null != wnd.seatBtn) && (null != wnd.head))
        {
            _m_wIconSubWnd = new WCGGuiWndTexture(wnd.head);
        }

        // These three events call refreshItem, which redraws from the stored slot info. The
        // ready-state event passes the changed member, which is filtered by UID in
        // refreshCustomBattlePKBarByReadyState.
        WCGSingleton<WCGCustomBattleTeamMemberMgr>.instance.onExchangeSlot += refreshItem;
        WCGSingleton<WCGCustomBattleTeamMemberMgr>.instance.onAudienceAddRoom += refreshItem;
        WCGSingleton<WCGCustomBattleTeamMemberMgr>.instance.onAudienceLeaveRoom += refreshItem;
        WCGSingleton<WCGCustomBattleTeamMemberMgr>.instance.onMemberReadyStateChg += refreshCustomBattlePKBarByReadyState;

        // readyGo starts hidden, and nothing else in this class enables it.
        GarvaFen.ALUGUICommon.setGameObjDisable(wnd.readyGo);
    }
	#endregion
    #region 事件响应
    private void _onHostChg(bool _hasPlayer, bool _isHost, bool _isSelf)
    {
        if (null == wnd || null == wnd.canKickShowList)
        {
            return;
        }

        for (int i = 0; i < wnd.canKickShowList.Count; i++)
        {
            // Kick controls appear only for the host viewing an occupied slot that is not their
            // own. hasPlayer true, isHost true and isSelf false gives true; any other combination
            // hides them.
            GarvaFen.ALUGUICommon.setGameObjEnable(wnd.canKickShowList[i], _hasPlayer && _isHost && !_isSelf);
        }
    }

    private void _onExchangeBtnClick(GameObject _go)
    {
        if (null != _m_dAudienceSlotInfo)
        {
            // Exchange and seat both ask the server to swap with this slot's id.
            WCGSingleton<WCGCustomBattleProtocolMgr>.instance.sendExchangeWithSlot(_m_dAudienceSlotInfo.SlotId);
        }
    }

    private void _onKickBtnClick(GameObject _go)
    {
        if (null == _m_dAudienceSlotInfo || null == _m_dAudienceSlotInfo.TeamMemberInfo)
        {
            return;
        }

        // The agree callback reads the slot field when it runs, so the kick targets whatever slot
        // this item holds at that moment. Cancel has no callback.
        WCGPMesMgr.instance.showTwoBtnMes(string.Format(WCGSingleton<WCGTextTranslate>.instance.getLanguage("#*teamKicktip"),
                                                         _m_dAudienceSlotInfo.TeamMemberInfo.Name),
                                          WCGSingleton<WCGTextTranslate>.instance.getLanguage("#*cancel"),
                                          null,
                                          WCGSingleton<WCGTextTranslate>.instance.getLanguage("#*agree"),
                                          delegate()
                                          {
                                              WCGSingleton<WCGCustomBattleProtocolMgr>.instance.sendKickMsg(_m_dAudienceSlotInfo.SlotId);
                                          });
    }

    private void _onSeatBtnClick(GameObject _go)
    {
        if (null != _m_dAudienceSlotInfo)
        {
            WCGSingleton<WCGCustomBattleProtocolMgr>.instance.sendExchangeWithSlot(_m_dAudienceSlotInfo.SlotId);
        }
    }
	#endregion
    #region 刷新
    /// <summary>
    /// 初始化Item数据
    /// </summary>
    /// <param name="_audienceSlotInfo"></param>
    public void initItem(LANRARIACustomBattleSlotInfo _audienceSlotInfo)
    {
        if (null == _audienceSlotInfo)
        {
            return;
        }

        // The reference is stored, not copied, so later redraws show whatever this slot object
        // then holds.
        _m_dAudienceSlotInfo = _audienceSlotInfo;

        refreshItem();
    }

    /// <summary>
    /// 刷新Item数据
    /// </summary>
    public void refreshItem()
    {
        if (null == wnd || null == _m_dAudienceSlotInfo)
        {
            return;
        }

        // An empty slot shows an empty name.
        GarvaFen.ALUGUICommon.setLabelTxt(wnd.NameText, null == _m_dAudienceSlotInfo.TeamMemberInfo?string.Empty :_m_dAudienceSlotInfo.TeamMemberInfo.Name);
        // The head is set only when there is a member with an icon. Otherwise any earlier texture
        // is released, so a reused item does not keep an old head.
        if (null != _m_wIconSubWnd &&
            null != _m_dAudienceSlotInfo.TeamMemberInfo &&
            null != _m_dAudienceSlotInfo.TeamMemberInfo.PlayerIcon)
        {
            _m_wIconSubWnd.setTexture(_m_dAudienceSlotInfo.TeamMemberInfo.PlayerIcon);
        }
        else if (null != _m_wIconSubWnd)
        {
            _m_wIconSubWnd.discardTexture();
        }

        bool isSelf = false;
        if (null != _m_dAudienceSlotInfo.TeamMemberInfo &&
            WCGSingleton<WCGPlayerMgr>.instance.playerInfo.UID == _m_dAudienceSlotInfo.TeamMemberInfo.UID)
        {
            isSelf = true;
        }
        // Host status compares the local UID with the room's HostID; for example, local UID 1001
        // and HostID 1001 make isHost true.
        _onHostChg(_m_dAudienceSlotInfo.IsHasPlayer, WCGSingleton<WCGPlayerMgr>.instance.playerInfo.UID == WCGSingleton<WCGCustomBattleTeamMemberMgr>.instance.HostID, isSelf);
        _chgSeatfullShow(_m_dAudienceSlotInfo.IsHasPlayer);
        _chgCanChangeShow(WCGSingleton<WCGCustomBattleTeamMemberMgr>.instance.IsSelfAudience);
     }
    #endregion

    private void _chgCanChangeShow(bool _canChange)
    {
        if (null == wnd || null == wnd.canExchangeShowList)
        {
            return;
        }

        for (int i = 0; i < wnd.canExchangeShowList.Count; i++)
        {
            // The flag is inverted, so exchange controls show only when the local player is not in
            // the audience.
            GarvaFen.ALUGUICommon.setGameObjEnable(wnd.canExchangeShowList[i], !_canChange);
        }
    }

    private void _chgSeatfullShow(bool _full)
    {
        if (null == wnd)
        {
            return;
        }

        // An empty slot hides its ready indicators here. An occupied slot gets them from the
        // ready-state refresh further down.
        if (!_full && null != wnd.PlayerReadyShowList)
        {
            for (int i = 0; i < wnd.PlayerReadyShowList.Count; i++)
            {
                GarvaFen.ALUGUICommon.setGameObjDisable(wnd.PlayerReadyShowList[i]);
            }
        }

        if(null != wnd.nullPlayerShowList)
        {
            // Whether spectating is allowed picks which empty-slot group is toggled, and the other
            // group is left as it was.
            if (WCGSingleton<WCGCustomBattleTeamMemberMgr>.instance.isCanOB)
            {
                for(int i = 0; i < wnd.nullPlayerShowList.Count; i++)
                {
                    GarvaFen.ALUGUICommon.setGameObjEnable(wnd.nullPlayerShowList[i], !_full);
                }
            }
            else
            {
                for (int i = 0; i < wnd.nullPlayerAndCanNotObShowList.Count; i++)
                {
                    GarvaFen.ALUGUICommon.setGameObjEnable(wnd.nullPlayerAndCanNotObShowList[i], !_full);
                }
            }
        }

        if (null != wnd.playerShowList)
        {
            // Redraws the indicators from the stored member; for an empty slot that call returns
            // at once.
            refreshCustomBattlePKBarByReadyState(_m_dAudienceSlotInfo.TeamMemberInfo);

            for (int i = 0; i < wnd.playerShowList.Count; i++)
            {
                GarvaFen.ALUGUICommon.setGameObjEnable(wnd.playerShowList[i], _full);
            }
        }
    }

    public void refreshCustomBattlePKBarByReadyState(WCGTeamMemberInfo _info)
    {
        // Acts only when the event's member is the one in this slot, matched by UID. Changes to
        // other members are ignored, as are empty slots.
        if (null == wnd ||
            null == _info ||
            !_m_dAudienceSlotInfo.IsHasPlayer ||
            null == _m_dAudienceSlotInfo.TeamMemberInfo ||
            _info.UID != _m_dAudienceSlotInfo.TeamMemberInfo.UID)
        {
            return;
        }


        // All three indicator groups are hidden first, so at most one group is shown afterwards:
        // offline takes precedence over ready, and ready over not ready.
        for (int i = 0; i < wnd.PlayerOffLineShowList.Count; i++)
        {
            GarvaFen.ALUGUICommon.setGameObjDisable(wnd.PlayerOffLineShowList[i]);
        }

        for (int i = 0; i < wnd.PlayerReadyShowList.Count; i++)
        {
            GarvaFen.ALUGUICommon.setGameObjDisable(wnd.PlayerReadyShowList[i]);
        }

        for (int i = 0; i < wnd.playerNotReadyShowList.Count; i++)
        {
            GarvaFen.ALUGUICommon.setGameObjDisable(wnd.playerNotReadyShowList[i]);
        }

        
        if (_info.IsOffLine)
        {
            if (null != wnd.PlayerOffLineShowList)
            {
                for (int i = 0; i < wnd.PlayerOffLineShowList.Count; ++i)
                {
                    GarvaFen.ALUGUICommon.setGameObjEnable(wnd.PlayerOffLineShowList[i]);
                }
            }
        }
        else
        {
            if (_info.IsReady)
            {
                if (null != wnd.PlayerReadyShowList)
                {
                    for (int i = 0; i < wnd.PlayerReadyShowList.Count; ++i)
                    {
                        GarvaFen.ALUGUICommon.setGameObjEnable(wnd.PlayerReadyShowList[i]);
                    }
                }
            }
            else
            {
                if (null != wnd.playerNotReadyShowList)
                {
                    for (int i = 0; i < wnd.playerNotReadyShowList.Count; ++i)
                    {
                        GarvaFen.ALUGUICommon.setGameObjEnable(wnd.playerNotReadyShowList[i]);
                    }
                }
            }
        }
    }
}

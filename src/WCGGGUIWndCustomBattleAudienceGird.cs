/*
 * Manages the in-room audience list window. On init it reads the maximum audience size from
 * configuration, subscribes to room and audience events on the team member manager and binds the
 * close button. A room-info change clears the items and rebuilds them from the audience group's
 * slots, capped at that maximum. Exchange, join and leave events only refresh the count label.
 * Items are created through the base container's addItemWnd, whose _createItemWnd callback also
 * records each item in AudienceItemList, and discard removes the same four subscriptions.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

public class WCGGGUIWndCustomBattleAudienceGird : _AWCGGGUIBasicSubWndContainer<WCGGGUIMonoCustomBattleAudienceItem, WCGGGUIMonoCustomBattleAudienceGrid, WCGGGUIWndCustomBattleAudienceItem>
{
    private List<WCGGGUIWndCustomBattleAudienceItem> _m_wAudienceList;
    private int _m_iMaxAudienceNum;
    private WCGGGUIWndCustomBattleAudienceItem _m_wTempAudienceItem;

    public WCGGGUIWndCustomBattleAudienceGird( WCGGGUIMonoCustomBattleAudienceGrid _containerMono) : base(_containerMono)
    {
    }

    #region 属性

    /// <summary>
    /// 观众列表
    /// </summary>
    public List<WCGGGUIWndCustomBattleAudienceItem> AudienceItemList
    {
        get{return _m_wAudienceList;}
    }

    #endregion

    #region 抽象重载函数

    /// <summary>
    /// The list is allocated only in _onWndInitDone, and this callback relies on it existing when
    /// the container creates items.
    /// </summary>
    protected override WCGGGUIWndCustomBattleAudienceItem _createItemWnd(WCGGGUIMonoCustomBattleAudienceItem _itemMono)
    {
        WCGGGUIWndCustomBattleAudienceItem tempItem = new WCGGGUIWndCustomBattleAudienceItem(_itemMono);
        if (null != tempItem)
        {
            _m_wAudienceList.Add(tempItem);   
        }
        return tempItem;
    }

    protected override void _onShowWnd()
    {
        // An empty list means nothing has been built yet, or a reset cleared it, so the items are
        // built first. Every item then redraws itself.
        if (0 == _m_wAudienceList.Count)
        {
            _refreshWnd();
        }
        refreshAllItem(_refreshAction);
    }

    protected override void _onHideWnd()
    {
    }

    protected override void _onReset()
    {
        // Reset only forgets the tracked items; the event subscriptions stay until discard.
        if(null != _m_wAudienceList)
        {
            _m_wAudienceList.Clear();
        }
    }

    protected override void _onDiscard()
    {
        if (null != _m_wAudienceList)
        {
            _m_wAudienceList.Clear();
        }
        _m_wAudienceList = null;

        WCGSingleton<WCGCustomBattleTeamMemberMgr>.instance.onCustomRoomInfoChg -= _refreshWnd;
        WCGSingleton<WCGCustomBattleTeamMemberMgr>.instance.onExchangeSlot -= refreshAudienceNum;
        WCGSingleton<WCGCustomBattleTeamMemberMgr>.instance.onAudienceAddRoom -= refreshAudienceNum;
        WCGSingleton<WCGCustomBattleTeamMemberMgr>.instance.onAudienceLeaveRoom -= refreshAudienceNum;
    }

    public void addNewAudiencer()
    {
       
    }

    public void removeAudiencer()
    {
       
    }

    public void updateAudiencer()
    {
      
    }

    protected override void _onWndInitDone()
    {
        _m_wAudienceList = new List<WCGGGUIWndCustomBattleAudienceItem>();
        // Cap used both for the rebuild loop and for the denominator of the count label.
        _m_iMaxAudienceNum = WCGSingleton<WCGRefCoreMgr>.instance.general.custom_battle_max_audience_num;

        WCGSingleton<WCGCustomBattleTeamMemberMgr>.instance.onCustomRoomInfoChg += _refreshWnd;
        WCGSingleton<WCGCustomBattleTeamMemberMgr>.instance.onExchangeSlot += refreshAudienceNum;
        WCGSingleton<WCGCustomBattleTeamMemberMgr>.instance.onAudienceAddRoom += refreshAudienceNum;
        WCGSingleton<WCGCustomBattleTeamMemberMgr>.instance.onAudienceLeaveRoom += refreshAudienceNum;

        if (null != wnd)
        {
            GarvaFen.ALUGUICommon.combineBtnClick(wnd.closeBtn, _onCloseBtnClick);
        }
    }
    #endregion
    #region 事件响应
    private void _onCloseBtnClick(GameObject _go)
    {
        // Hides only when shown, so closing an already hidden grid does nothing.
        if (isShow)
        {
            hideWnd();
        }
    }
    #endregion
    #region 刷新观众列表
    private void _refreshWnd()
    {
        if (null == wnd)
        {
            return;
        }

        // Everything is cleared first, then the count label and the items are rebuilt from the
        // current audience group.
        clearAll();

        refreshAudienceNum();

        WCGCustomBattleCampInfo audienceGroup = WCGSingleton<WCGCustomBattleTeamMemberMgr>.instance.AudienceGroup;
        if (null != audienceGroup)
        {
            List<LANRARIACustomBattleSlotInfo> audienceSlotlist = audienceGroup.SlotList;
            if (null != audienceSlotlist)
            {
                for (int i = 0; i < audienceSlotlist.Count; i++)
                {
                    // The cap counts slot positions, not added items: with a maximum of 4 and 6
                    // slots, indexes 0 to 3 are visited and the loop breaks at i = 4. A null slot
                    // among them still uses one position.
                    if ((i + 1) > _m_iMaxAudienceNum)
                    {
                        break;
                    }

                    LANRARIACustomBattleSlotInfo customBattleCampInfoVariable = audienceSlotlist[i];
                    if (null == customBattleCampInfoVariable)
                    {
                        continue;
                    }

                    // The shared temp field holds only the most recently added item.
                    _m_wTempAudienceItem = addItemWnd();
                    _m_wTempAudienceItem.initItem(customBattleCampInfoVariable);
                }
            }
        }
    }

    public void _refreshAction(WCGGGUIWndCustomBattleAudienceItem _item)
    {
        if (null == _item)
        {
            return;
        }

        // Used as the per-item callback for refreshAllItem.
        _item.refreshItem();
    }
    #endregion
    #region 刷新界面
    public void refreshAudienceNum()
    {
        // Label reads current/max; for example, three audience members with a configured maximum
        // of 8 show 3/8.
        GarvaFen.ALUGUICommon.setLabelTxt(wnd.audiencePlayerNumText, string.Format("{0}/{1}", WCGSingleton<WCGCustomBattleTeamMemberMgr>.instance.AudiencerNum(), _m_iMaxAudienceNum));
    }
    #endregion
    public void onTeamMembetOnlineStateChg()
    {
        // Skipped while hidden, because _onShowWnd refreshes all items when the grid is shown.
        if(null == wnd || !isShow)
        {
            return;
        }

        refreshAllItem(_refreshAction);
    }
}

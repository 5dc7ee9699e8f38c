/*
 * Shows the room's audience slots and a count against the configured maximum. Init subscribes to
 * the team member manager: a room info change rebuilds all items from the audience group, while
 * slot exchange and audience join or leave only refresh the count. Discard removes the same
 * handlers. Items are recorded in _m_wAudienceList as the container creates them, and reset
 * empties that record. The window hides itself when observing is disallowed and nobody is
 * watching.
 */
using UnityEngine;
using GarvaFen;
using System.Collections.Generic;

public class WCGGGUIWndCustomBattleOutAudienceGrid : _AWCGGGUIBasicSubWndContainer<WCGGGUIMonoCustomBattleOutAudienceItem, WCGGGUIMonoCustomBattleOutAudienceGrid, WCGGGUIWndCustomBattleOutAudienceItem>
{    
    /// <summary>
    /// Every item made through _createItemWnd, in creation order; if it is empty when the window
    /// shows, a full rebuild runs.
    /// </summary>
    List<WCGGGUIWndCustomBattleOutAudienceItem> _m_wAudienceList;
    int _m_iMaxAudienceNum;
    WCGGGUIWndCustomBattleOutAudienceItem _m_wTempAudienceItem;
    public WCGGGUIWndCustomBattleOutAudienceGrid(WCGGGUIMonoCustomBattleOutAudienceGrid _containerMono) : base(_containerMono)
    {
    }

    public List<WCGGGUIWndCustomBattleOutAudienceItem> AudienceItemList
    {
        get { return _m_wAudienceList; }
    }
    protected override WCGGGUIWndCustomBattleOutAudienceItem _createItemWnd(WCGGGUIMonoCustomBattleOutAudienceItem _itemMono)
    {
        WCGGGUIWndCustomBattleOutAudienceItem tempSlotItem = new WCGGGUIWndCustomBattleOutAudienceItem(_itemMono);
        if (tempSlotItem != null)
        {
            _m_wAudienceList.Add(tempSlotItem);
        }
        return tempSlotItem;
    }
    
    protected override void _onShowWnd()
    {
        // Empty means nothing built yet or cleared by reset, so items are built before each one's
        // display is refreshed.
        if (_m_wAudienceList.Count == 0)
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
        if (_m_wAudienceList != null)
        {
            _m_wAudienceList.Clear();
        }
    }

    protected override void _onDiscard()
    {
        if (_m_wAudienceList != null)
        {
            _m_wAudienceList.Clear();
        }
        _m_wAudienceList = null;

	    WCGSingleton<WCGCustomBattleTeamMemberMgr>.instance.onCustomRoomInfoChg -= _refreshWnd;
        WCGSingleton<WCGCustomBattleTeamMemberMgr>.instance.onExchangeSlot -= refreshAudienceNum;
        WCGSingleton<WCGCustomBattleTeamMemberMgr>.instance.onAudienceAddRoom -= refreshAudienceNum;
        WCGSingleton<WCGCustomBattleTeamMemberMgr>.instance.onAudienceLeaveRoom -= refreshAudienceNum;
    }

    protected override void _onWndInitDone()
    {
        _m_wAudienceList = new List<WCGGGUIWndCustomBattleOutAudienceItem>();
        // Read once at init; the cap and the count label's denominator both use this value.
        _m_iMaxAudienceNum = WCGSingleton<WCGRefCoreMgr>.instance.general.custom_battle_max_audience_num;

	    WCGSingleton<WCGCustomBattleTeamMemberMgr>.instance.onCustomRoomInfoChg += _refreshWnd;
        WCGSingleton<WCGCustomBattleTeamMemberMgr>.instance.onExchangeSlot += refreshAudienceNum;
	    WCGSingleton<WCGCustomBattleTeamMemberMgr>.instance.onAudienceAddRoom += refreshAudienceNum;
        WCGSingleton<WCGCustomBattleTeamMemberMgr>.instance.onAudienceLeaveRoom += refreshAudienceNum;
    }

    void _refreshWnd()
    {
        if (wnd == null)
        {
            return;
        }
        
        clearAll();
        refreshAudienceNum();
        
        WCGCustomBattleCampInfo tempAudienceGroup = WCGSingleton<WCGCustomBattleTeamMemberMgr>.instance.AudienceGroup;

        if (tempAudienceGroup != null)
        {
            List<LANRARIACustomBattleSlotInfo> tempSlotCampList = tempAudienceGroup.SlotList;
            if (tempSlotCampList != null)
            {
                LANRARIACustomBattleSlotInfo tempSlotInfo;
                for (int j = 0; j < tempSlotCampList.Count; j++)
                {
                    // Caps the items at the configured maximum. With a max of 4 and 6 slots,
                    // indices 0 to 3 are built, and at j = 4 the test 5 > 4 stops the loop. A null
                    // slot is skipped but still uses up one place under the cap.
                    if (j + 1 > _m_iMaxAudienceNum)
                        break;

					tempSlotInfo = tempSlotCampList[j];
                    if (tempSlotInfo == null)
                        continue;

                    _m_wTempAudienceItem = addItemWnd();
                    if (_m_wTempAudienceItem != null)
                    {
                        _m_wTempAudienceItem.initItem(tempSlotInfo);
                    }
                }
            }
        }
    }
    
    public void _refreshAction(WCGGGUIWndCustomBattleOutAudienceItem _item)
    {
        if (_item == null)
        {
            return;
        }

        _item.refreshItem();
    }
    public void refreshAudienceNum()
    {
        // The label shows the current audience count over the maximum, e.g. "2/4".
        ALUGUICommon.setLabelTxt(wnd.audiencePlayerNumText, string.Format("{0}/{1}", WCGSingleton<WCGCustomBattleTeamMemberMgr>.instance.AudiencerNum(), _m_iMaxAudienceNum));

        //不让旁观，一个旁观者都没有隐藏窗口
        if (!WCGSingleton<WCGCustomBattleTeamMemberMgr>.instance.isCanOB &&
            WCGSingleton<WCGCustomBattleTeamMemberMgr>.instance.AudiencerNum() == 0)
        {
            hideWnd();
        }
    }

    /// <summary>
    /// Runs only while shown; a hidden grid gets the same per-item refresh from _onShowWnd when
    /// next shown.
    /// </summary>
    public void onTeamMembetOnlineStateChg()
    {
        if (wnd == null || !isShow)
        {
            return;
        }
        
        refreshAllItem(_refreshAction);
    }
}

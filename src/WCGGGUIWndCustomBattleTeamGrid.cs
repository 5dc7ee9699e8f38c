/*
 * Keeps a row of team slot item windows in step with a custom battle group. Each refresh reuses
 * existing item windows by index, creates more through the container base's addItemWnd when the
 * list is short, and removes the surplus from the end. After a refresh the item count is the
 * larger of the group's slot count and the team size held by WCGCustomBattleTeamMemberMgr, and
 * positions past the slot list are shown as empty. _m_lItemList mirrors the items this grid has
 * added and exists only between _onWndInitDone and _onDiscard.
 */
using System;
using System.Collections.Generic;
using GarvaFen;

public class WCGGGUIwndCustomBattleTeamGrid : _ATALUGUISubWndBasicContainer<
                                                WCGGGUIMonoCustomBattleTeamGridItem,
                                                WCGGGUIMonoCustomBattleTeamGrid,
                                                WCGGGUIWndCustomBattleTeamGridItem
                                                >
{
    /// <summary>
    /// Item windows in display order: index i shows slot i, or an empty position when i is past the
    /// slot list.
    /// </summary>
    private List<WCGGGUIWndCustomBattleTeamGridItem> _m_lItemList;

    public WCGGGUIwndCustomBattleTeamGrid(WCGGGUIMonoCustomBattleTeamGrid _containerMono) : base(_containerMono)
    {
    }

    protected override WCGGGUIWndCustomBattleTeamGridItem _createItemWnd(WCGGGUIMonoCustomBattleTeamGridItem _itemMono)
    {
        return new WCGGGUIWndCustomBattleTeamGridItem(_itemMono);
       
    }

    protected override void _onDiscard()
    {
        _m_lItemList = null;
    }

    protected override void _onHideWnd()
    {
    }

    protected override void _onReset()
    {
    }

    protected override void _onShowWnd()
    {
    }

    protected override void _onWndInitDone()
    {
        if (null == wnd)
        {
            return;
        }

        _m_lItemList = new List<WCGGGUIWndCustomBattleTeamGridItem>();

        
    }

    /// <summary>
    /// 刷新界面
    /// </summary>
    /// <param name="_groupInfo"></param>
    public void refreshCustomBattleTeam( LANRARIACustomBattleGroupInfo _groupInfo)
    {   

        // _groupInfo itself must be non-null; only a null slot list is tolerated.
        List<LANRARIACustomBattleSlotInfo> _slotList = _groupInfo.SlotList;

        if (null == _slotList)
        {
            return;
        }

        int _iSlotCount = 0;

        // 首先把slotList里的内容都放到窗体上 直到slotList没有内容或者wnd已经满了
        for (_iSlotCount = 0; _iSlotCount < _slotList.Count; ++_iSlotCount)
        {
            LANRARIACustomBattleSlotInfo _slotInfo = _slotList[_iSlotCount];

            WCGGGUIWndCustomBattleTeamGridItem _item;

            if (_iSlotCount >= _m_lItemList.Count)
            {
                _item = addItemWnd();
                if (null == _item)
                {
                    continue;
                }                

                _m_lItemList.Add(_item);
            }
            else
            {
                _item = _m_lItemList[_iSlotCount];
            }        

            _item.refreshTeamMemberInfo(_slotInfo, WCGSingleton<WCGCustomBattleTeamMemberMgr>.instance.TeamAmount);
        }

        // 然后把剩余的没有人的位置改成空

        int _iBlankSlotNum =  WCGSingleton<WCGCustomBattleTeamMemberMgr>.instance.TeamAmount - _slotList.Count;

        int _iCount = 0;            

        if (_iBlankSlotNum > 0)
        {
            for (_iCount = 0; _iCount < _iBlankSlotNum; ++_iCount)
            {
                WCGGGUIWndCustomBattleTeamGridItem _item;

                if (_iCount + _iSlotCount >= _m_lItemList.Count)
                {
                    _item = addItemWnd();
                    if (null == _item)
                    {
                        continue;
                    }
                    
                    _m_lItemList.Add(_item);
                }
                else
                {
                    _item = _m_lItemList[_iCount + _iSlotCount];
                }
                
                _item.refreshTeamMemberInfo(null, WCGSingleton<WCGCustomBattleTeamMemberMgr>.instance.TeamAmount);
            }
        }

        // _iCount is the blank count when that loop ran and 0 otherwise, so _iSlotCount becomes
        // max(slot count, TeamAmount), the number of items to keep.
        _iSlotCount += _iCount;

        // 最后如果还有多余的位置就删了啊
        for (int _iRemove = _m_lItemList.Count - 1; _iRemove >= _iSlotCount; --_iRemove)
        {
            WCGGGUIWndCustomBattleTeamGridItem _item = _m_lItemList[_iRemove];

            removeItemWnd(_item);
            _m_lItemList.Remove(_item);
        }

    }

    public WCGGGUIWndCustomBattleTeamGridItem getSelfCustomBattleTeamGridItem()
    {
        if (null == _m_lItemList)
        {
            return null;
        }

        // Returns the first item whose team member reports the local player's UID, or null when
        // none matches.
        return _m_lItemList.Find((item => { return null != item && null != item.getTeamMemberItem() && item.getTeamMemberItem().getPlayerUID() == WCGSingleton<WCGPlayerMgr>.instance.playerInfo.UID; }));
    }



}

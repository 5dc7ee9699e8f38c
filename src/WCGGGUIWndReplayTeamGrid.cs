/*
 * Keeps a list of team item windows, one per battle team in a camp, and reuses existing items
 * across calls. setCampTeamList resolves each group id through the battle manager and binds the
 * teams it finds to slots in order. It creates items only when the list runs short and removes
 * left-over items at the end.
 */
using UnityEngine;
using System.Collections.Generic;
using GarvaFen;

//-------------------------------------------------------------
public class WCGGGUIWndReplayTeamGrid : _ATALUGUISubWndBasicContainer<WCGGGUIMonoReplayTeamItem, WCGGGUIMonoReplayTeamGrid, WCGGGUIWndReplayTeamItem>
//============================================================= 
{
    /// <summary>
    /// Items in slot order. The list is created in _onWndInitDone, so reset and discard assume
    /// initialisation ran.
    /// </summary>
    private List<WCGGGUIWndReplayTeamItem> _m_lItemList = null;

    public WCGGGUIWndReplayTeamGrid(WCGGGUIMonoReplayTeamGrid _containerMono) : base(_containerMono) { }

    protected override WCGGGUIWndReplayTeamItem _createItemWnd(WCGGGUIMonoReplayTeamItem _itemMono)
    {
        return new WCGGGUIWndReplayTeamItem(_itemMono);
    }

    protected override void _onShowWnd()
    {
        
    }

    protected override void _onHideWnd()
    {
        
    }

    protected override void _onReset()
    {
        _m_lItemList.Clear();
    }

    protected override void _onDiscard()
    {
        _m_lItemList.Clear();
    }

    protected override void _onWndInitDone()
    {
        _m_lItemList = new List<WCGGGUIWndReplayTeamItem>();
    }

    /// <summary>
    /// A null camp or group list returns without touching existing items. Example: with 4 items and
    /// 3 groups where one team is not found, two slots are rebound and the items at indexes 3 and 2
    /// are removed.
    /// </summary>
    public void setCampTeamList(WCGCampObj _campObj)
    {
        if (_campObj == null || _campObj.group_list == null)
        {
            return;
        }

        WCGGGUIWndReplayTeamItem _teamItem = null;
        WCGBattleTeam _btTeam = null;

        int _index = 0;
        int _curCount = 0;
        for (_index = 0; _index < _campObj.group_list.Count; ++_index)
        {
            _btTeam = _AWCGGStageBattle.instance.BattleMgr.GetTeam(_campObj.group_list[_index]);
            if (_btTeam == null)
            {
                continue;
            }

            // Slots fill by _curCount, not by the group position, so a skipped team leaves no
            // gap in the item list.
            if (_curCount >= _m_lItemList.Count)
            {
                _teamItem = addItemWnd();
                // If the container cannot supply an item, the team is skipped and _curCount does
                // not advance.
                if (_teamItem == null)
                {
                    continue;
                }

                _m_lItemList.Add(_teamItem);
            }
            else
            {
                _teamItem = _m_lItemList[_curCount];
            }
            
            _teamItem.setReplayTeam(_btTeam);
            ++_curCount;
        }

        // Walks backward so RemoveAt does not shift entries still to be visited.
        for (_index = _m_lItemList.Count - 1; _index >= _curCount; --_index)
        {
            removeItemWnd(_m_lItemList[_index]);
            _m_lItemList.RemoveAt(_index);
        }
    }
}

/*
 * A grid of player rows for one camp that reuses row windows between fills. setOpponentList shows
 * one row per group in the camp whose team has a player. It creates rows only when the existing
 * list runs short and hides any left over. The refresh methods pass data and state updates to each
 * kept row.
 */
using GarvaFen;
using System.Collections.Generic;
using UnityEngine;

public class WCGGGUIWndBattlePlayerDetailGrid : _AWCGGGUIBasicSubWndContainer<WCGGGUIMonoBattlePlayerDetailItem, WCGGGUIMonoBattlePlayerDetailGrid, WCGGGUIWndBattlePlayerDetailItem>
{
    private List<WCGGGUIWndBattlePlayerDetailItem> _m_lItemList;

    public WCGGGUIWndBattlePlayerDetailGrid(WCGGGUIMonoBattlePlayerDetailGrid _containerMono) : base(_containerMono)
    {
    }

    protected override WCGGGUIWndBattlePlayerDetailItem _createItemWnd(WCGGGUIMonoBattlePlayerDetailItem _itemMono)
    {
        return new WCGGGUIWndBattlePlayerDetailItem(_itemMono);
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
        _m_lItemList = new List<WCGGGUIWndBattlePlayerDetailItem>();
    }

    public void setOpponentList(WCGCampObj _campObj)
    {
        if (_campObj == null || _campObj.group_list == null)
        {
            return;
        }

        // Whether this camp holds the player's own group decides which header prefab each row
        // loads.
        WCGGGUIWndBattlePlayerDetailItem _item = null;
        WCGBattleTeam _team = null;

        //#NOTICE 判断此阵营是否和当前玩家在同一个阵营了
        bool _blSelfCamp = _campObj.group_list.Contains(_AWCGGStageBattle.instance.BattleMgr.SelfTeam.GroupObj.id);

        int indexI = 0;
        int _count = 0;
        for (indexI = 0; indexI < _campObj.group_list.Count; indexI++)
        {
            _team = _AWCGGStageBattle.instance.BattleMgr.GetTeam(_campObj.group_list[indexI]);
            if (_team == null)
            {
                continue;
            }
            //-------------- 如此组无玩家，则不进行显示
            if (_team.Player == null)
            {
                continue;
            }

            // Rows are reused by position: with 3 rows already made and 4 players, rows 0 to 2 are
            // refilled and one new row is added.
            if (_count >= _m_lItemList.Count)
            {
                _item = addItemWnd();
                if (_item == null)
                {
                    // A failed row creation skips this player without advancing _count, so the
                    // next player takes the same slot.
                    continue;
                }
                _m_lItemList.Add(_item);
            }
            else
            {
                _item = _m_lItemList[_count];
            }

            _item.setPlayerShow(_team, _blSelfCamp);
            _item.showWnd();
            _count++;
        }

        // Rows past the last filled one are hidden, so 5 rows and 2 players hide rows 2 to 4; the
        // hidden rows stay in the list for later fills.
        indexI = _count;
        for (; indexI < _m_lItemList.Count; indexI++)
        {
            _m_lItemList[indexI].hideWnd();
        }
    }

    public void refreshAllItemData()
    {
        if (_m_lItemList == null)
        {
            return;
        }

        foreach(WCGGGUIWndBattlePlayerDetailItem _item in _m_lItemList)
        {
            if (_item == null)
            {
                continue;
            }

            _item.refreshData();
        }
    }

    public void refreshWnd()
    {
        refreshAllItem(_refreshState);
    }

    protected void _refreshState(WCGGGUIWndBattlePlayerDetailItem _item)
    {
        if (_item == null)
        {
            return;
        }

        _item.refreshStateInfo();
       
    }
}

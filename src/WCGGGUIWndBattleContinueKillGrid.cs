/*
 * Container that shows one item for each other player team in the own camp. `initGrid` walks the
 * camp's teams and skips null teams, teams without a player, share teams and the current player's
 * team. It adds and initializes an item for each team left. `onTimeCheck` forwards the poll to
 * every listed item. The list is created in `_onWndInitDone`, cleared on reset and set to null on
 * discard, so `initGrid` needs init to have run first.
 */
using UnityEngine;
using GarvaFen;
using System.Collections.Generic;

/// <summary>
/// 连杀容器类
/// </summary>
public class WCGGGUIWndBattleContinueKillGrid : _ATALUGUISubWndBasicContainer<WCGGGUIMonoBattleContinueKillGridItemWnd, WCGGGUIMomoBattleContinueKillGrid, WCGGGUIWndBattleContinueKillGridItemWnd>
{
    /// <summary>
    /// Null before `_onWndInitDone` and after discard; the methods below check for that before use.
    /// </summary>
    private List<WCGGGUIWndBattleContinueKillGridItemWnd> _m_wAllTeamShowItemList;

    public WCGGGUIWndBattleContinueKillGrid(WCGGGUIMomoBattleContinueKillGrid _containerMono) : base(_containerMono)
    { }

    public List<WCGGGUIWndBattleContinueKillGridItemWnd> TechnologItemList { get { return _m_wAllTeamShowItemList; } }

    protected override WCGGGUIWndBattleContinueKillGridItemWnd _createItemWnd(WCGGGUIMonoBattleContinueKillGridItemWnd _itemMono)
    {

        WCGGGUIWndBattleContinueKillGridItemWnd _showItemWnd = new WCGGGUIWndBattleContinueKillGridItemWnd(_itemMono);

        if (_showItemWnd != null)
        {
            _m_wAllTeamShowItemList.Add(_showItemWnd);
        }

        return _showItemWnd;
    }

    protected override Texture _defaultReplaceTexture { get { return null; } }

    protected override _AALUITextureCacheMgr _textureCacheMgr { get { return null; } }

    protected override void _onShowWnd()
    {
    }

    protected override void _onHideWnd()
    {
    }

    protected override void _onReset()
    {
        if (_m_wAllTeamShowItemList != null)
        {
            // Reset only empties the tracking list; the item windows themselves are handled by the
            // base container.
            _m_wAllTeamShowItemList.Clear();
        }
        
    }

    protected override void _onDiscard()
    {
        if (_m_wAllTeamShowItemList != null)
        {
            _m_wAllTeamShowItemList.Clear();
        }

        _m_wAllTeamShowItemList = null;
    }

    protected override void _onWndInitDone()
    {
        _m_wAllTeamShowItemList = new List<WCGGGUIWndBattleContinueKillGridItemWnd>();

    }

    public void initGrid()
    {
        // Teams are taken from the self team's camp, so only that camp's teammates get items.
        WCGBattleCampInfo _campInfo = _AWCGGStageBattle.instance.BattleMgr.SelfTeam.campInfo;
        if (_campInfo == null)
        {
            return;
        }

        WCGBattleTeam _team;
        for (int i = 0; i < _campInfo.teamCount; i++)
        {
            _team = _campInfo.getTeamWithIndex(i);
            if (_team == null || _team.Player == null || _team.IsShareTeam)
            {
                continue;
            }

            // The local player's own team gets no entry in this grid.
            if (_team.Player.isCurPlayer)
            {
                 continue;
            }

            // A null result from the container skips the team rather than aborting the loop.
            WCGGGUIWndBattleContinueKillGridItemWnd _endItem = addItemWnd();
            if (_endItem == null)
            {
                continue;
            }

            _endItem.init(_team);
            _m_wAllTeamShowItemList.Add(_endItem);
        }
        
    }

    public void onTimeCheck()
    {
        if (_m_wAllTeamShowItemList != null)
        {
            WCGGGUIWndBattleContinueKillGridItemWnd _showItem = null;
            for (int i=0;i< _m_wAllTeamShowItemList.Count;i++)
            {
                _showItem = _m_wAllTeamShowItemList[i];
                // Null entries are skipped so one missing item does not stop the others from being
                // polled.
                if (_showItem == null)
                {
                    continue;
                }

                _showItem.onTimeCheck();
            }
        }
    }
}

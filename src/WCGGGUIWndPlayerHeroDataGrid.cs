/*
 * Container of hero data items for one team. `setHeroList` clears the existing items and moves
 * three event handlers from the old team to the new one. It then adds one shown item per non-null
 * hero. Actor list changes, hero state changes and `HERO_NUM` property changes all refresh every
 * item's data, while `refreshStateInfo` refreshes only their state. The item list is created in
 * `_onWndInitDone`, so `setHeroList` and reset need init to have run.
 */
using UnityEngine;
using GarvaFen;
using System.Collections.Generic;

/// <summary>
/// 玩家英雄数据展示容器
/// </summary>
public class WCGGGUIWndPlayerHeroDataGrid : _AWCGGGUIBasicSubWndContainer<WCGGGUIMonoPlayerHeroDataWnd, WCGGGUIMonoPlayerHeroDataGrid, WCGGGUIWndPlayerHeroDataWnd>
{
    private List<WCGGGUIWndPlayerHeroDataWnd> _m_lItemList;
    private WCGBattleTeam _m_tTeam;

    public WCGGGUIWndPlayerHeroDataGrid(WCGGGUIMonoPlayerHeroDataGrid _containerMono) : base(_containerMono)
    { }


    protected override WCGGGUIWndPlayerHeroDataWnd _createItemWnd(WCGGGUIMonoPlayerHeroDataWnd _itemMono)
    {
        return new WCGGGUIWndPlayerHeroDataWnd(_itemMono);
    }

    protected override void _onShowWnd()
    {
       
    }

    protected override void _onHideWnd()
    {
       
    }

    protected override void _onReset()
    {
        // Reset only empties the list; event subscriptions to the team stay in place.
        _m_lItemList.Clear();
    }

    protected override void _onDiscard()
    {
        _m_lItemList.Clear();

        if (_m_tTeam == null)
        {
            return;
        }

        // Removes the handlers so the team stops calling into a discarded grid.
        _m_tTeam._m_dActorListChg -= _onRefreshBattleUnit;
        _m_tTeam.propertyChgDelegate -= _onTeamPropertyChg;
        _m_tTeam.heroMgr.onHeroStateChg -= _onHeroStateChange;
    }

    protected override void _onWndInitDone()
    {
        _m_lItemList = new List<WCGGGUIWndPlayerHeroDataWnd>();
    }

    /// <summary>
    /// Each call removes the handlers from a previously set team before adding them to the new
    /// one, so the grid stays subscribed once.
    /// </summary>
    public void setHeroList(WCGBattleTeam _team)
    {
        if (_team == null)
        {
            return;
        }

        WCGActorHeroMgr.WCGActorHeroInfo _hero = null;
        WCGGGUIWndPlayerHeroDataWnd _item = null;
        // Both the tracking list and the container's own items are cleared before rebuilding, so
        // old heroes do not remain.
        _m_lItemList.Clear();
        clearAll();
        if (_m_tTeam != null)
        {
            _m_tTeam._m_dActorListChg -= _onRefreshBattleUnit;
            _m_tTeam.propertyChgDelegate -= _onTeamPropertyChg;
            _m_tTeam.heroMgr.onHeroStateChg -= _onHeroStateChange;
        }
        _m_tTeam = _team;
        for (int i = 0; i < _m_tTeam.heroMgr.Count; i++)
        {
            _hero = _m_tTeam.heroMgr[i];
            if (_hero == null)
            {
                continue;
            }
            _item = addItemWnd();
            // Each item is shown before it receives its team and hero reference.
            _item.showWnd();
            _item.setHeroRef(_m_tTeam, _hero);
            _m_lItemList.Add(_item);
        }

        _m_tTeam._m_dActorListChg += _onRefreshBattleUnit;
        _m_tTeam.propertyChgDelegate += _onTeamPropertyChg;
        _m_tTeam.heroMgr.onHeroStateChg += _onHeroStateChange;
    }


    public void refreshAllItemData()
    {
        // The base container applies the callback to each item window.
        refreshAllItem(_refreshItem);
    }

    protected void _refreshItem(WCGGGUIWndPlayerHeroDataWnd _item)
    {
        if (_item == null)
        {
            return;
        }

        _item.refreshHeroItem();
    }

    /// <summary>
    /// Any actor list change, whatever its type, triggers a full data refresh.
    /// </summary>
    protected void _onRefreshBattleUnit(WCGActorLogic _actor, EWCGActorChgType _type)
    {
        refreshAllItemData();
    }

    protected void _onHeroStateChange(EWCGHeroState _preHeroState, WCGActorHeroMgr.WCGActorHeroInfo _heroInfo)
    {
        refreshAllItemData();
    }

    public void refreshStateInfo()
    {
        refreshAllItem(_refreshState);
    }

    protected void _refreshState(WCGGGUIWndPlayerHeroDataWnd _item)
    {
        if (_item == null)
        {
            return;
        }

        _item.refreshStateInfo();
    }

    protected void _onTeamPropertyChg(EWCGTeamPropertyType _propertyType, float _value)
    {
        // Other team property changes are ignored here.
        if (_propertyType == EWCGTeamPropertyType.HERO_NUM)
        {
            refreshAllItemData();
        }
    }
}

/*
 * Fills a grid with the cards of one race that can be picked as replacements in battle.
 * setItemsList gathers the battle-usable, non-hero actors of the race and drops any that the
 * player's team already produces. It wraps each remaining actor in an info object that loads
 * textures through a shared resource container, then sorts the list and sets the item count. The
 * base grid calls _refreshItemwnd for each slot, and a click on a slot passes its card and level
 * to onSetActorSelect. Reset and discard release the infos and the container's resources.
 */
using System;
using System.Collections.Generic;
using GarvaFen;
using UnityEngine;
/**
* 包括卡队伍 上阵界面
*/

public class WCGGGUIWndRaceArmsReplaceGrid : _AALUGUIBasicGridSubWnd<WCGGGUIMonoCommonActorItem, WCGGGUIMonoRaceArmsReplaceGrid, WCGGGUIWndCommonActorGridItem>
{
    //=============================================================================
    // private
    // 按指定要求组成的 已经排好序的英雄信息列表
    private List<WCGGGUIWndCommonActorGridItemActorInfo> _m_lActorInfoList = null;
    // 资源管理容器
    private ALResObjListContainer _m_rcResContainer;

    //=============================================================
    // public
    public Action<WCGActorRefObj,WCGActorLevel> onSetActorSelect = null;

    //=============================================================================
    // override _ATALUGUISubWndBasicGrid
    public WCGGGUIWndRaceArmsReplaceGrid(WCGGGUIMonoRaceArmsReplaceGrid _containerMono)
        : base(_containerMono)
    {
        // One container per grid, shared by every info object so that _clearAllActor can release
        // all their resources with one call.
        _m_rcResContainer = new ALResObjListContainer();
    }

    protected override WCGGGUIWndCommonActorGridItem _createItemWnd(WCGGGUIMonoCommonActorItem _itemMono)
    {
        WCGGGUIWndCommonActorGridItem _itemWnd = new WCGGGUIWndCommonActorGridItem(_itemMono);

        _itemWnd.clickDelegate += _onClickActor;

        return _itemWnd;
    }

    protected override void _refreshItemwnd(WCGGGUIWndCommonActorGridItem _itemWnd, int _itemIdx)
    {
        // The list is sorted on every slot refresh so that indexes follow the sorted order; slots
        // past the end are shown empty.
        _m_lActorInfoList.Sort();
        if (_itemIdx >= _m_lActorInfoList.Count)
        {
            _itemWnd.setActorRef(null);
            return;
        }

        WCGGGUIWndCommonActorGridItemActorInfo _actorInfo = _m_lActorInfoList[_itemIdx];
        // Textures are loaded only for slots that are actually refreshed.
        _actorInfo.loadTexture();
        _itemWnd.setActorRef(_actorInfo.CardInfo);
    }

    protected override void _onShowWnd()
    {

    }

    protected override void _onHideWnd()
    {

    }

    protected override void _onReset()
    {
        _clearAllActor();
    }

    protected override void _onDiscard()
    {
        _clearAllActor();
        _m_lActorInfoList = null;
    }

    protected override void _onWndInitDone()
    {
        _m_lActorInfoList = new List<WCGGGUIWndCommonActorGridItemActorInfo>();

        // Clears the selection callback; the owner must assign it after init, because
        // _onClickActor calls it without a null check.
        onSetActorSelect = null;
    }

    //=============================================================================
    public void setItemsList(long _raceId, EWCGActorType _actorType)
    {
        // Previous infos and their resources are released before the list is rebuilt.
        _clearAllActor();

        List<WCGActorRefObj> _raceActorList = WCGSingleton<WCGRefCoreMgr>.instance.actorMap.getAllRefList();
        _raceActorList.RemoveAll((WCGActorRefObj actor) =>
        {
            // Keeps only actors of the same race that are usable in battle and are not heroes.
            return actor.raceId != _raceId || !actor.is_battle || actor.actor_type == EWCGActorType.HERO;
        });

        WCGActorRefObj _actorRef = null;
        for (int i = 0; i < _raceActorList.Count; ++i)
        {
            _actorRef = _raceActorList[i];
            if (null == _actorRef)
            {
                continue;
            }

            // Cards that already have a produce entry in the own team's card manager are left out.
            WCGActorCardMgr.CardProduce pro = _AWCGGStageBattle.instance.BattleMgr.SelfTeam.CardMgr.GetProduce(_actorRef.id);
            if (null != pro)
            {
                continue;
            }

            _m_lActorInfoList.Add(new WCGGGUIWndCommonActorGridItemActorInfo(WCGSingleton<WCGCardInfoMgr>.instance.getCardInfo(_actorRef.id), _m_rcResContainer));
        }

        _m_lActorInfoList.Sort();
        _refreshAllItem();
    }

    protected void _refreshAllItem()
    {
        if (null == _m_lActorInfoList)
        {
            setItemCount(0);
            return;
        }
        setItemCount(_m_lActorInfoList.Count);
    }
    //清空英雄信息
    protected void _clearAllActor()
    {
        if (null == _m_lActorInfoList)
        {
            return;
        }
        // The shared container is discarded first, then each info object.
        _m_rcResContainer.discard();
        WCGGGUIWndCommonActorGridItemActorInfo _actorInfo = null;
        for (int i = 0; i < _m_lActorInfoList.Count; ++i)
        {
            _actorInfo = _m_lActorInfoList[i];
            if (null == _actorInfo)
            {
                continue;
            }
            _actorInfo.discard();
        }
        _m_lActorInfoList.Clear();
    }

    protected void _onClickActor(WCGGGUIWndCommonActorGridItem _actorGridItem)
    {
        if (null == _actorGridItem)
        {
            return;
        }
        onSetActorSelect(_actorGridItem.actorRef, _actorGridItem.actorLvlRef);
    }
}

/*
 * Keeps the battle grid of unit production cards in line with what the current team can make.
 * Buildings are never listed. A card appears once the team owns a building at its condition level
 * or prime level, already holds units of it, or can produce it. initData fills the grid at battle
 * start. Later building changes and production events call checkData, which merges requests into
 * one deferred _dealCheckData; that run diffs the grid against a fresh list and animates removals
 * and additions. Lookups by actor id or unit type let drag input, highlights and UI rect queries
 * reach a single card.
 */
using System.Collections.Generic;
using GarvaFen;
using UnityEngine;

/// <summary>
/// actor grid on battle
/// </summary>
public class WCGGUIWndBattleActorGrid : _ATWCGGUIWndBattleGrid<WCGGGUIMonoBattleGridActorItem, WCGGGUIMonoBattleActorGrid, WCGGGUIWndBattleGridActorItem>
{
    //////////////////////////////////////////////////////////////////////////
    //private

    //is waiting for check
    private bool        _m_bIsWaitingForCheck;

    //tmp get item
    private WCGGGUIWndBattleGridActorItem       _m_tTmpItem;

    //tmp del list ( reuse list )
    private List<WCGGGUIWndBattleGridActorItem> _m_lTmpDelList
        = new List<WCGGGUIWndBattleGridActorItem>();

    public WCGGUIWndBattleActorGrid(WCGGGUIMonoBattleActorGrid _containerMono)
        : base(_containerMono)
    {
        // No check is pending until checkData runs.
        _m_bIsWaitingForCheck = false;
    }

    //////////////////////////////////////////////////////////////////////////
    //Override

    protected override WCGGGUIWndBattleGridActorItem _createItemWnd(WCGGGUIMonoBattleGridActorItem _itemMono)
    {
        return new WCGGGUIWndBattleGridActorItem(_itemMono);
    }

    protected override void _onGridReset()
    {
        // Only the scratch removal list is cleared here; child items are left to the base grid.
        _m_lTmpDelList.Clear();
    }

    protected override void _onGridDiscard()
    {
        _m_lTmpDelList.Clear();
    }

    public override void onRefreshBattleUnit(WCGActorLogic _actor, EWCGActorChgType _type)
    {
        // Only building changes can change which cards qualify, so changes to other units are
        // ignored.
        if (_actor.ActorRef.actor_type != EWCGActorType.BUILDING)
        {
            return;
        }

        checkData();
    }

    #region product card call back

    protected override void _onProductStateChg(WCGActorCardMgr.CardProduce _produce)
    {
        //can produce 
        if (_produce.ConditionActor == null && _produce.RealHaveCount == 0)
        {
            // A card with no condition actor and no units held may no longer qualify, so the whole
            // grid is checked again.
            checkData();
            return;
        }

        bool _result = false;
        //refresh data
        for (int i = 0; i < _m_lChildItemList.Count; i++)
        {
            // _m_tTmpItem is a scratch field that every loop and lookup in this class overwrites,
            // so it only holds the last item touched.
            _m_tTmpItem = _m_lChildItemList[i];
            if (_m_tTmpItem == null)
            {
                continue;
            }

            // Cards are matched by reference. The first match is refreshed in place and the loop
            // stops, leaving _result true.
            _result = (_m_tTmpItem.cardProduce == _produce);
            if (_result)
            {
                _m_tTmpItem.refreshProduceInfo();
                break;
            }
        }

        //can be produce show new
        if (!_result && _produce.RealHaveCount > 0)
        {
            // No card exists yet but units are held, so a check adds one.
            checkData();
        }
    }

    protected override void _onProductDone(WCGActorCardMgr.CardProduce _produce)
    {
        // Every card tied to this produce is notified, not just the first.
        for (int i = 0; i < _m_lChildItemList.Count; i++)
        {
            _m_tTmpItem = _m_lChildItemList[i];
            if (_m_tTmpItem == null)
            {
                continue;
            }

            if (_m_tTmpItem.cardProduce == _produce)
            {
                _m_tTmpItem.onBattleActorProduceDone();
            }
        }
    }

    #endregion

    #region cost

    /// <summary>
    /// refresh human cost
    /// </summary>
    public void onRefreshHumanCost()
    {
        for (int i = 0; i < _m_lChildItemList.Count; i++)
        {
            _m_tTmpItem = _m_lChildItemList[i];
            if (_m_tTmpItem == null)
            {
                continue;
            }

            // Each card recalculates its own cost display.
            _m_tTmpItem.refreshHumanCost();
        }
    }

    #endregion

    protected override void _onSelectActorLogic(WCGActorLogic _actor)
    {
        // A null or non-building selection leaves every card's mark unchanged.
        if (_actor == null || _actor.ActorRef.actor_type != EWCGActorType.BUILDING)
        {
            return;
        }

        // The arms cards of a selected building are marked only while the bar shows the arms.
        if (WCGGGUIWndBattleBar.instance.ViewType != WCGGGUIWndBattleBar.EWCGGGUIWndBattleBarViewType.ARM)
        {
            return;
        }

        for (int i = 0; i < _m_lChildItemList.Count; i++)
        {
            _m_tTmpItem = _m_lChildItemList[i];
            if (_m_tTmpItem == null)
            {
                continue;
            }
            // Each card's condition actor is resolved to its ref and level. A card is marked only
            // when both are the same objects as the selected building's; cards whose ref or level
            // cannot be found keep their current mark.
            WCGActorRefObj _refObj = WCGSingleton<WCGRefCoreMgr>.instance.actorMap.getRef(_m_tTmpItem.ActorLevel.condition_actor.Id);
            if (_refObj == null)
            {
                continue;
            }

            WCGActorLevel _actorLevel = _refObj.GetLevelInfo(_m_tTmpItem.ActorLevel.condition_actor.level);
            if (_actorLevel == null)
            {
                continue;
            }

            bool _result = (_refObj == _actor.ActorRef && _actorLevel == _actor.ActorLevel);
            if (_result)
            {
                _m_tTmpItem.onActorBuildingSelected(true);
            }
            else
            {
                _m_tTmpItem.onActorBuildingSelected(false);
            }
        }
    }

    protected override void _onTeamValueTypeChg(EWCGTeamValueType _teamValueType, float _chgValue)
    {
    }

    #region interface
    /// <summary>
    /// init data every battle
    /// </summary>
    public void initData()
    {
        // The grid is cleared first, so calling this again rebuilds every card with the appear
        // animation. A missing view leaves the grid empty.
        clearAll();
        List<WCGActorCardMgr.CardProduce> _list = _getAllActorList();
        if (_list == null)
        {
            return;
        }

        for (int i = 0; i < _list.Count; i++)
        {
            WCGGGUIWndBattleGridActorItem _wnd = addItemWnd();
            _wnd.setActorRef(_list[i]);
            _wnd.toAppear();
        }
    }

    /// <summary>
    /// delay check and show
    /// </summary>
    public void checkAndShowData()
    {
        // The check runs as the callback passed to appearAllItem.
        appearAllItem(checkData);
    }

    /// <summary>
    /// check data in grid
    /// </summary>
    public void checkData()
    {
        // While a check is queued, further requests are dropped, so many events before it runs
        // lead to a single diff.
        if (_m_bIsWaitingForCheck)
        {
            return;
        }

        _m_bIsWaitingForCheck = true;
        ALMonoTaskMgr.instance.addMonoTask(new ALCommonActionMonoTask(_dealCheckData));
    }

    protected void _dealCheckData()
    {
        if (null == wnd)
        {
            return;
        }
        // Clearing the flag before the diff lets requests made during it queue a new check.
        _m_bIsWaitingForCheck = false;

        //get actor list
        List<WCGActorCardMgr.CardProduce> _list = _getAllActorList();

        WCGActorCardMgr.CardProduce _allProduce = null;
        WCGGGUIWndBattleGridActorItem _gridItem = null;
        bool _result = false;

        // Example: with grid ids {1, 2} and fresh list ids {2, 3}, id 1 goes into the removal
        // list, then id 3 gets a new card.
        _m_lTmpDelList.Clear();
        //delete 
        for (int i = 0; i < _m_lChildItemList.Count; i++)
        {
            _gridItem = _m_lChildItemList[i];
            if (_gridItem == null)
            {
                continue;
            }

            _result = false;
            for (int j = 0; j < _list.Count; j++)
            {
                if (_list[j].ActorData.id == _gridItem.ActorRefObj.id)
                {
                    _result = true;
                    break;
                }
            }

            //remove
            if (!_result)
            {
                _m_lTmpDelList.Add(_gridItem);
            }
        }

        // Removals are collected first so the child list is not changed while it is scanned. Each
        // item leaves the list at once, but its window is removed only when its removal animation
        // calls back.
        for (int i = 0; i < _m_lTmpDelList.Count; i++)
        {
            WCGGGUIWndBattleGridActorItem _removeItem = _m_lTmpDelList[i];
            _m_lChildItemList.Remove(_removeItem);
            _removeItem.toRemove(() => { removeItemWnd(_removeItem); });
        }

        //add new
        for (int i = 0; i < _list.Count; i++)
        {
            // Removed items have already left the child list, so a card that is being removed does
            // not count as present. Null entries in the fresh list are skipped.
            _allProduce = _list[i];
            if (_allProduce == null)
            {
                continue;
            }

            _result = false;
            for (int j = 0; j < _m_lChildItemList.Count; j++)
            {
                if (_m_lChildItemList[j].ActorRefObj.id == _allProduce.ActorData.id)
                {
                    _result = true;
                    break;
                }
            }

            //can be produce show new
            if (!_result)
            {
                WCGGGUIWndBattleGridActorItem _gridItemNew = addItemWnd();
                _gridItemNew.setActorRef(_allProduce);
                _gridItemNew.toAddNew();
            }
        }
    }

    protected List<WCGActorCardMgr.CardProduce> _getAllActorList()
    {
        if (null == wnd)
        {
            return null;
        }

        List<WCGActorCardMgr.CardProduce> _allList = new List<WCGActorCardMgr.CardProduce>();
        WCGActorCardMgr.CardProduce _cardProduce = null;
        // The list follows the card manager's order, so new cards are added in that order.
        for (int i = 0; i < _m_btCurBattleTeam.CardMgr.Count; i++)
        {
            _cardProduce = _m_btCurBattleTeam.CardMgr[i];

            if (_cardProduce.ActorData.actor_type == EWCGActorType.BUILDING)
            {
                continue;
            }

            // Owning a building at either condition level qualifies the card, whatever its count
            // or producibility.
            if (_m_btCurBattleTeam.ActorMgr.GetActorCount(_cardProduce.conditionBuildingLevel) > 0 ||
                _m_btCurBattleTeam.ActorMgr.GetActorCount(_cardProduce.conditionPrimeBuildingLevel) > 0)
            {
                _allList.Add(_cardProduce);
                continue;
            }

            // Without such a building, a card still qualifies if units of it are held or the team
            // can produce it.
            if (_cardProduce.RealHaveCount > 0 ||
                _m_btCurBattleTeam.CanProduceActor(_cardProduce.ActorLevel))
            {
                _allList.Add(_cardProduce);
                continue;
            }
        }

        return _allList;
    }

    /// <summary>
    /// is actor showing
    /// </summary>
    public bool isSelected(WCGActorRefObj _actorRef)
    {
        for (int i = 0; i < _m_lChildItemList.Count; i++)
        {
            _m_tTmpItem = _m_lChildItemList[i];

            if (_m_tTmpItem == null || _m_tTmpItem.ActorRefObj == null)
            {
                continue;
            }

            // Compares references, not ids.
            if (_m_tTmpItem.ActorRefObj == _actorRef)
            {
                return true;
            }
        }

        return false;
    }

    /// <summary>
    /// get item with specified actorRefId
    /// </summary>
    public WCGGGUIWndBattleGridActorItem getItemWithActorRef(long _actorId)
    {
        // Returns the first card whose ref id matches, or null when none does.
        if (_m_lChildItemList == null)
        {
            return null;
        }

        for (int i = 0; i < _m_lChildItemList.Count; i++)
        {
            _m_tTmpItem = _m_lChildItemList[i];
            if (_m_tTmpItem == null)
            {
                continue;
            }

            if (_m_tTmpItem.ActorRefObj.id == _actorId)
            {
                return _m_tTmpItem;
            }
        }

        return null;
    }

    /// <summary>
    /// get ite with actor unit type
    /// </summary>
    public WCGGGUIWndBattleGridActorItem getItemWithActorType(EWCGActorUnitType _actorUnitType)
    {
        // If several cards share a unit type, the first one in the list is returned.
        if (_m_lChildItemList == null)
        {
            return null;
        }

        for (int i = 0; i < _m_lChildItemList.Count; i++)
        {
            _m_tTmpItem = _m_lChildItemList[i];
            if (_m_tTmpItem == null)
            {
                continue;
            }

            if (_m_tTmpItem.ActorRefObj.actor_unit_type == _actorUnitType)
            {
                return _m_tTmpItem;
            }
        }

        return null;
    }

    public void onDragItem(int _id, Vector2 _vec)
    {
        // The int id is widened to long for the lookup. As with the other drag forwarders, an
        // unknown id is ignored.
        _m_tTmpItem = getItemWithActorRef(_id);
        if (_m_tTmpItem != null)
        {
            _m_tTmpItem._onDragSelectButton(_vec);
        }
    }

    public void onBeginDragItem(long _id, Vector2 _vec)
    {
        _m_tTmpItem = getItemWithActorRef(_id);
        if (_m_tTmpItem != null)
        {
            _m_tTmpItem._onBeginDragSelectButton(_vec);
        }
    }

    public void dragEnd(long _id, Vector2 _vec)
    {
        _m_tTmpItem = getItemWithActorRef(_id);
        if (_m_tTmpItem != null)
        {
            _m_tTmpItem._onDragEndSelectButton(_vec);
        }
    }

    public void dragFail(long _id, Vector2 _vec)
    {
        _m_tTmpItem = getItemWithActorRef(_id);
        if (_m_tTmpItem != null)
        {
            // An aborted drag goes to the card's dragDailure.
            _m_tTmpItem.dragDailure(_vec);
        }
    }


    /// <summary>
    /// get ui sign with actor id
    /// </summary>
    public bool getUIRectWithActorID(long _id, out Rect _rect)
    {
        // _structureRect receives the lookup result, which is null when no card matches.
        _m_tTmpItem = getItemWithActorRef(_id);
        return _structureRect(_m_tTmpItem, out _rect);
    }

    /// <summary>
    /// get ui sign with actor type
    /// </summary>
    public bool getUIRectWithActorType(EWCGActorUnitType _actorUnitType, out Rect _rect)
    {
        _m_tTmpItem = getItemWithActorType(_actorUnitType);
        return _structureRect(_m_tTmpItem, out _rect);
    }

    #endregion
}

/*
 * Builds and drives the list of technology and operation items shown for a selected building or
 * unit, and keeps their progress and availability in step with the team's current operation.
 * initGrid must run after _onWndInitDone has created the lists. It picks a build path by actor
 * type, and each path creates item windows through addItemWnd, which comes back through
 * _createItemWnd to record them. For units, the first item is a head item taken from the
 * prerequisite building. The head item is kept apart from the bulk refresh loops and updated only
 * by the head-specific methods. Recommended items are tracked in their own list so
 * checkRecommonOperationState can report whether one is still waiting for the player.
 */
using System;
using System.Collections.Generic;
using GarvaFen;
using UnityEngine;
using LitJson;

public class WCGGGUIWndBattleTechnologyItemsGrid : _ATALUGUISubWndBasicContainer<WCGGGUIMonoCommonTechnologyItem, WCGGGUIMonoBattleTechnologyItemsGrid, WCGGGUIWndCommonTechnologyItem>
{
    /// <summary>
    /// Every item window this grid creates, in creation order, including the head item; filled only
    /// by _createItemWnd.
    /// </summary>
    private List<WCGGGUIWndCommonTechnologyItem> _m_wTechnologItemList;
    private List<WCGActorOperation> _m_sOperationList;

    /// <summary>
    /// Subset of the created items whose operation has recommond_or_not set; only _initWithActor
    /// adds to it, so it stays empty for building grids.
    /// </summary>
    private List<WCGGGUIWndCommonTechnologyItem> _m_sRecommondOperationItemList;

    /// <summary>
    /// Item built from the prerequisite building's first operation in _initWithActor. The loops
    /// over the item list skip it, and only the head-specific methods update it.
    /// </summary>
    private WCGGGUIWndCommonTechnologyItem _m_wHeadTechnologyItem;


    public WCGGGUIWndBattleTechnologyItemsGrid(WCGGGUIMonoBattleTechnologyItemsGrid _containerMono)
        : base(_containerMono)
    {

    }


    public List<WCGGGUIWndCommonTechnologyItem> TechnologItemList
    {
        get { return _m_wTechnologItemList; } 
    }

    /// <summary>
    /// The list is used here without a null check, so _onWndInitDone must have run before any item
    /// is added.
    /// </summary>
    protected override WCGGGUIWndCommonTechnologyItem _createItemWnd(WCGGGUIMonoCommonTechnologyItem _itemMono)
    {
        WCGGGUIWndCommonTechnologyItem item = new WCGGGUIWndCommonTechnologyItem(_itemMono);
        if (item != null)
        {
            _m_wTechnologItemList.Add(item);
        }
        return item;
    }

    protected override void _onShowWnd()
    {

    }

    protected override void _onHideWnd()
    {

    }

    /// <summary>
    /// Clears the lists but keeps them, so the grid can be filled again by a later initGrid.
    /// </summary>
    protected override void _onReset()
    {
        if (_m_sRecommondOperationItemList != null)
        {
            _m_sRecommondOperationItemList.Clear();
        }
        if (_m_wTechnologItemList != null)
        {
            _m_wTechnologItemList.Clear();
        }
    }

    /// <summary>
    /// Drops both lists; afterwards the public methods that check for a null list return early
    /// instead of touching items.
    /// </summary>
    protected override void _onDiscard()
    {
        if (_m_sRecommondOperationItemList != null)
        {
            _m_sRecommondOperationItemList.Clear();
        }
        if (_m_wTechnologItemList != null)
        {
            _m_wTechnologItemList.Clear();
        }
        _m_sRecommondOperationItemList = null;
        _m_wTechnologItemList = null;
    }

    protected override void _onWndInitDone()
    {
        _m_wTechnologItemList = new List<WCGGGUIWndCommonTechnologyItem>();
        _m_sRecommondOperationItemList = new List<WCGGGUIWndCommonTechnologyItem>();
    }


    /// <summary>
    /// 传入需要创建的模型数据，判断该模型类型，并根据类型创建操作列表
    /// </summary>
    public void initGrid(WCGActorRefObj _actorRefObj)
    {
        if (_actorRefObj == null)
        {
            Debug.LogError("it's not have ActorRefData to show!");
            return;
        }

        // A null list means _onWndInitDone has not run yet or the grid was discarded, so nothing
        // is built.
        if (_m_wTechnologItemList == null)
        {
            return;
        }

        // Only BUILDING, NORMAL and HERO actors produce items; any other actor type leaves the
        // grid empty.
        if (_actorRefObj.actor_type == EWCGActorType.BUILDING)
        {
            _initWithBuilding(_actorRefObj, EWCGTechnologyItemInitType.BUILDING);
        }
        else if (_actorRefObj.actor_type == EWCGActorType.NORMAL || _actorRefObj.actor_type == EWCGActorType.HERO)
        {
            _initWithActor(_actorRefObj, EWCGTechnologyItemInitType.ACTOR);
        }
    }

    // 使用单位数据类创建操作项    
    private void _initWithActor(WCGActorRefObj _actorRefObj, EWCGTechnologyItemInitType _itemInitType)
    {
        WCGGGUIWndCommonTechnologyItem item = null;

        // Everything below reads level 1 data, and the head item and its cost come from the
        // premise building, so without one nothing is built.
        if (_actorRefObj.GetLevelInfo(1).premise_building == null)
        {
            Debug.LogError("premise_building is not found, actor id:" + _actorRefObj.id );
            return;
        }

        List<WCGActorOperation> operationList;
        // The building is looked up in actorMap; if it is missing, operationList stays null and no
        // head item is created, but the science items below are still built.
        if (WCGSingleton<WCGRefCoreMgr>.instance.actorMap.getRef(_actorRefObj.GetLevelInfo(1).premise_building.Id) != null)
        {
            operationList = WCGSingleton<WCGRefCoreMgr>.instance.actorMap.getRef(_actorRefObj.GetLevelInfo(1).premise_building.Id).GetLevelInfo(1).operation_list;
        }
        else
        {
            operationList = null;
        }

        WCGActorOperation operation;
        if (operationList != null && 0 < operationList.Count)
        {
            item = addItemWnd();

            if (item != null)
            {
                if (operationList[0].recommond_or_not)
                {
                    _m_sRecommondOperationItemList.Add(item);
                }
                // Only the building's first operation becomes the head item, and it is initialised
                // with the building's produce_cost and the condition actor's id rather than the
                // unit's own id.
                _m_wHeadTechnologyItem = item;
                item.initItem(
                        operationList[0],
                        _actorRefObj.GetLevelInfo(1).condition_actor.Id,
                        WCGSingleton<WCGRefCoreMgr>.instance.actorMap.getRef(_actorRefObj.GetLevelInfo(1).premise_building.Id).GetLevelInfo(1).produce_cost,
                        _itemInitType
                    );
            }
        }

        // The second group of items comes from the condition actor's level 1 operation list, not
        // from the unit itself.
        operationList = WCGSingleton<WCGRefCoreMgr>.instance.actorMap.getRef(_actorRefObj.GetLevelInfo(1).condition_actor.Id).GetLevelInfo(1).operation_list;
        for (int n = 0; n < operationList.Count; n++)
        {
            operation = operationList[n];

            if (operation == null)
            {
                continue;
            }
            // Only operations flagged science_or_not become items; null entries are skipped as
            // well.
            if (!operation.science_or_not)
            {
                continue;
            }
            item = addItemWnd();
            if (item != null)
            {
                if (operation.recommond_or_not && null != _m_sRecommondOperationItemList)
                {
                    _m_sRecommondOperationItemList.Add(item);
                }

                item.initItem(operation, _actorRefObj.id, _itemInitType);
            }
        }

        // item holds whichever item was created last. If no science operation qualified, this is
        // the head item, and if nothing was created it is null and no call is made.
        if (item != null)
        {
            item.beLastHide();
        }
    }

    // 使用建筑数据类创建操作项
    private void _initWithBuilding(WCGActorRefObj _actorRefObj, EWCGTechnologyItemInitType _itemInitType)
    {
        WCGGGUIWndCommonTechnologyItem item = null;

        // Buildings get one item per non-null level 1 operation, with no head item and no
        // recommended tracking.
        _m_sOperationList = _actorRefObj.GetLevelInfo(1).operation_list;

        for (int m = 0; m < _m_sOperationList.Count; m++)
        {
            WCGActorOperation operation = _m_sOperationList[m];

            if (operation == null)
            {
                continue;
            }

            item = addItemWnd();
            if (item != null)
            {
                item.initItem(operation, _actorRefObj.id, _itemInitType);
            }
        }

        if (item != null)
        {
            item.beLastHide();
        }
    }

    public void checkOperationProgressAndState(WCGActorOperationInfo _Operationinfo)
    {
        if (_m_wTechnologItemList == null || _Operationinfo == null)
        {
            return;
        }
        for (int a = 0; a < _m_wTechnologItemList.Count; a++)
        {
            WCGGGUIWndCommonTechnologyItem item = _m_wTechnologItemList[a];
            if (item == null)
            {
                continue;
            }

            // The head item is refreshed separately through checkHeadItamProgressAndState and
            // checkHeadItemState.
            if (item == _m_wHeadTechnologyItem)
            {
                continue;
            }

            item.checkConditionAndRes();

            if (item.Operation != null && _Operationinfo.CurOperation != null)
            {
                // Only the item whose Operation equals the team's current operation receives the
                // progress rate; every other non-head item only re-checks conditions and
                // resources.
                if(item.Operation == _Operationinfo.CurOperation)
                    item.checkOperationProgress(_Operationinfo.curOperationDealedRate);
            }
        }
    }

    /// <summary>
    /// Pushes progress to the head item only, and only while the current operation is the head
    /// item's own operation.
    /// </summary>
    public void checkHeadItamProgressAndState(WCGActorOperationInfo _Operationinfo)
    {
        if (_Operationinfo == null || _m_wHeadTechnologyItem == null)
        {
            return;
        }

        if (_m_wHeadTechnologyItem.Operation != null)
        {
            if (_Operationinfo.CurOperation == _m_wHeadTechnologyItem.Operation)
            {
                _m_wHeadTechnologyItem.checkOperationProgress(_Operationinfo.curOperationDealedRate);
            }
                
        }
    }

    public void checkHeadItemState()
    {
        if (_m_wHeadTechnologyItem != null)
        {
            _m_wHeadTechnologyItem.checkHeadItemConditionAndRes();
        }
    }

    public void setAllItemUnOperation()
    {
        if (_m_wTechnologItemList == null)
        {
            return;
        }
        for (int a = 0; a < _m_wTechnologItemList.Count; a++)
        {
            WCGGGUIWndCommonTechnologyItem item = _m_wTechnologItemList[a];
            if (item == null)
            {
                continue;
            }
            // The head item keeps its state; all other items are set to not operating.
            if (item == _m_wHeadTechnologyItem)
            {
                continue;
            }

            item.setUnOperation();
        }
    }

    // 检查是否有推荐操作并且状态可操作，防止被错误关闭
    public bool checkRecommonOperationState()
    {
        // Returns true as soon as one recommended item is in PENDING_OPERATION. With an empty or
        // null list, for example on a building grid, the result is false.
        if (_m_sRecommondOperationItemList != null)
        {
            for (int a = 0; a < _m_sRecommondOperationItemList.Count;a++ )
            {
                if (_m_sRecommondOperationItemList[a].CurItemState == EWCGTechnologyItemState.PENDING_OPERATION)
                {
                    return true;
                }
            }
        }
        return false;
    }

    /// <summary>
    /// 遍历所有item，包含当前的item以及其他item，都调用一次
    /// </summary>
    public void onActorOperationComplete(WCGActorLogic _logic, WCGActorOperation _operation)
    {
        if (_m_wTechnologItemList == null)
        {
            return;
        }
        // Unlike the check methods, this loop also reaches the head item and has no null check on
        // entries.
        for (int a = 0; a < _m_wTechnologItemList.Count; a++)
        {
            _m_wTechnologItemList[a].onActorOperationComplete(_logic, _operation);
        }
    }

    public void onRefreshAllItem()
    {
        if (_m_wTechnologItemList == null)
        {
            return;
        }
        // Refreshes every created item, the head item included.
        for (int a = 0; a < _m_wTechnologItemList.Count; a++)
        {
            _m_wTechnologItemList[a].refreshItem();
        }
    }
}

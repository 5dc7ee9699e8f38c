/*
 * Keeps the battle UI's row of building cards in step with the current team's card list.
 * _getAllBuidingList builds the wanted entries from the team's card manager and sorts them.
 * initData builds the row from scratch. checkData queues one deferred _dealCheckData pass, which
 * drops cards that are no longer wanted and inserts new ones at their sorted position. Actor
 * changes and production state changes feed checkData; main city level changes refresh each item's
 * lock state. Each item's drag-end event is forwarded through DargBuildingEnd, and the lookups by
 * ID or unit type serve outside drag routing and the rect queries.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using GarvaFen;

/// <summary>
/// 游戏内建筑表格流广告牌
/// </summary>
public class WCGGUIWndBattleBuildingGrid : _ATWCGGUIWndBattleGrid<
                                WCGGGUIMonoBattleGridBuildingItem,// MONO ITEM 类型
                                WCGGGUIMonoBattleBuildingGrid,// 广告牌MONO类型
                                WCGGGUIWndBattleGridBuildingItem> {// 子项目类型
    /// <summary>
    /// True from the moment checkData queues a task until _dealCheckData runs, so several change
    /// events before that task runs collapse into a single rebuild.
    /// </summary>
    private bool _m_bIsWaitingForCheck = false;
    /// <summary>
    /// Outside listener for a finished drag-out; it is cleared on reset and discard, so a reused or
    /// dropped grid never calls an old listener.
    /// </summary>
    private Action<Vector2, WCGGGUIWndBattleGridBuildingItem> _m_aDargBuildingEnd;
    /// <summary>
    /// Scratch field shared by the lookups and drag routing; it still holds the last item found
    /// after those calls return.
    /// </summary>
    private WCGGGUIWndBattleGridBuildingItem _m_wTempBuildingItem;
    /// <summary>
    /// Reused between passes to gather removals, because removing from _m_lChildItemList while
    /// scanning it would skip entries.
    /// </summary>
    private List<WCGGGUIWndBattleGridBuildingItem> _m_lTmpDelList = new List<WCGGGUIWndBattleGridBuildingItem>();

    public WCGGUIWndBattleBuildingGrid(WCGGGUIMonoBattleBuildingGrid _containerMono) :
        base(_containerMono) {
    }

    /// <summary>
    /// 拉出成功时候委托
    /// </summary>
    public Action<Vector2, WCGGGUIWndBattleGridBuildingItem> DargBuildingEnd {
        get { return _m_aDargBuildingEnd; }
        set { _m_aDargBuildingEnd = value; }
    }

    protected override WCGGGUIWndBattleGridBuildingItem _createItemWnd(WCGGGUIMonoBattleGridBuildingItem _itemMono) {
        return new WCGGGUIWndBattleGridBuildingItem(_itemMono);
    }

    protected override void _onGridReset() {
        _m_aDargBuildingEnd = null;
    }

    protected override void _onGridDiscard() {
        _m_aDargBuildingEnd = null;
    }

    /// <summary>
    /// Any change type on a building actor triggers a check, since _type is not read; all other
    /// actor types are ignored.
    /// </summary>
    public override void onRefreshBattleUnit(WCGActorLogic _actor, EWCGActorChgType _type) {
        // 如果不是建筑数据则跳过
        if(_actor.ActorRef.actor_type != EWCGActorType.BUILDING) {
            return;
        }
        checkData();
    }

    protected override void _onProductStateChg(WCGActorCardMgr.CardProduce _produce) {
        if (_produce == null) {
            return;
        }
        // A card whose ConditionActor is null is the kind _getAllBuidingList can turn into a
        // placeholder for the building it waits on, so its state change can alter the wanted list.
        if(_produce.ConditionActor == null) {
            checkData();
        }
    }

    protected override void _onProductDone(WCGActorCardMgr.CardProduce _produce) {
    }

    protected override void _onSelectActorLogic(WCGActorLogic _actor) {
    }

    protected override void _onTeamValueTypeChg(EWCGTeamValueType _teamValueType, float _chgValue) {
        // A building unlocks with the main city level: refresh every lock state when it changes.
        if(_teamValueType == EWCGTeamValueType.MAIN_CITY_LV) {
            for(int i = 0; i < _m_lChildItemList.Count; i++) {
                _m_lChildItemList[i].refreshBuildingState();
            }
        }
    }

    /// <summary>
    /// 初始化数据
    /// </summary>
    public void initData() {
        // 先清空
        clearAll();

        // This is null only when the grid has no wnd, in which case the row stays empty after
        // clearAll.
        List<WCGGGUIWndBattleGridBuildingItemData> tBuildingIDList = _getAllBuidingList();
        if(tBuildingIDList == null) {
            return;
        }
        WCGGGUIWndBattleGridBuildingItemData tBuildingData = null;
        WCGGGUIWndBattleGridBuildingItem tBuildingWnd = null;
        for(int i = 0; i < tBuildingIDList.Count; i++) {
            tBuildingData = tBuildingIDList[i];
            tBuildingWnd = addItemWnd();
            // 委托拉出成功事件
            tBuildingWnd.DargBuildingEnd += _dragEndDelegate;
            // Data is set before toAppear, so the appear animation starts on a card that already
            // shows its building.
            tBuildingWnd.setBuildingInfo(tBuildingData);
            tBuildingWnd.toAppear();
        }
    }

    /// <summary>
    /// 拉取成功委托
    /// </summary>
    /// <param name="_vec"></param>
    /// <param name="_item"></param>
    private void _dragEndDelegate(Vector2 _vec, WCGGGUIWndBattleGridBuildingItem _item) {
        // With no outside listener set, the drag end is dropped silently.
        if(_m_aDargBuildingEnd != null) {
            _m_aDargBuildingEnd(_vec, _item);
        }
    }

    /// <summary>
    /// 检测并显示数据
    /// </summary>
    public void checkAndShowData() {
        // checkData is passed to appearAllItem as its callback instead of being run here.
        appearAllItem(checkData);
    }

    /// <summary>
    /// 检测数据
    /// </summary>
    public void checkData() {
        // A check is already queued, and that pass will read the latest state, so a second one
        // would only repeat the work.
        if(_m_bIsWaitingForCheck) {
            return;
        }
        _m_bIsWaitingForCheck = true;
        // The diff runs later from the mono task manager, not inside the caller's event handler.
        ALMonoTaskMgr.instance.addMonoTask(new ALCommonActionMonoTask(_dealCheckData));
    }

    protected void _dealCheckData() {
        if(null == wnd) {
            return;
        }
        // The flag is cleared before the rebuild, so a change raised during the rebuild can queue
        // a fresh pass.
        _m_bIsWaitingForCheck = false;
        List<WCGGGUIWndBattleGridBuildingItemData> tBuildingIDList = _getAllBuidingList();
        WCGGGUIWndBattleGridBuildingItemData tItemData = null;
        WCGGGUIWndBattleGridBuildingItem tBuildingWnd = null;
        bool tBool = false;
        // 删除之前胡子拉渣存在的建筑
        _m_lTmpDelList.Clear();
        // First phase: mark each current card whose actor id is missing from the wanted list.
        // Matching is by id only, so a level change alone does not replace a card.
        for(int i = 0; i < _m_lChildItemList.Count; i++) {
            tBuildingWnd = _m_lChildItemList[i];
            if(tBuildingWnd == null) {
                continue;
            }
            tBool = false;
            for(int k = 0; k < tBuildingIDList.Count; k++) {
                if(tBuildingIDList[k].actorRefObj.id == tBuildingWnd.ActorRefObj.id) {
                    tBool = true;
                    break;
                }
            }
            if(!tBool) {
                // 代表不存在该建筑
                _m_lTmpDelList.Add(tBuildingWnd);
            }
        }
        // Each item leaves _m_lChildItemList at once, so the add phase below only sees survivors.
        // Its widget is only removed when toRemove's callback fires after the exit animation time.
        for(int i = 0; i < _m_lTmpDelList.Count; i++) {
            WCGGGUIWndBattleGridBuildingItem tRemoveItem = _m_lTmpDelList[i];
            _m_lChildItemList.Remove(tRemoveItem);
            tRemoveItem.toRemove(
                // 从UGUI中移除比较好。。。
                () => { removeItemWnd(tRemoveItem); }
            );
        }
        // 再添加新的到本列表中
        for(int i = 0; i < tBuildingIDList.Count; i++) {
            tItemData = tBuildingIDList[i];
            if(tItemData == null) {
                continue;
            }
            tBool = false;
            // A wanted entry counts as present when any surviving card has the same actor id.
            for(int k = 0; k < _m_lChildItemList.Count; k++) {
                // 判断逻辑
                if(_m_lChildItemList[k].ActorRefObj.id == tItemData.actorRefObj.id) {
                    tBool = true;
                    break;
                }
            }
            if(!tBool) {
                tBuildingWnd = addItemWnd();
                tBuildingWnd.setBuildingInfo(tItemData);
                // 委托拉出成功事件
                tBuildingWnd.DargBuildingEnd += _dragEndDelegate;
                // 往该位置添加新的物体
                tBuildingWnd.getGameObj().transform.SetSiblingIndex(i);
                tBuildingWnd.toAppear();
            }
        }
    }

    /// <summary>
    /// 需要闪烁建筑
    /// </summary>
    /// <param name="_buildingActorId"></param>
    public void redNoticeBuilding(long _buildingActorId) {
        // Every card with that actor id flashes, not only the first one.
        for(int i = 0; i < _m_lChildItemList.Count; i++) {
            if(_m_lChildItemList[i].ActorRefObj.id == _buildingActorId) {
                _m_lChildItemList[i].redNotice();
            }
        }
    }
    
    /// <summary>
    /// 获取所有已经生成得建筑列表
    /// </summary>
    /// <returns></returns>
    protected List<WCGGGUIWndBattleGridBuildingItemData> _getAllBuidingList() {
        if(null == wnd) {
            return null;
        }
        List<WCGGGUIWndBattleGridBuildingItemData> tIDList = new List<WCGGGUIWndBattleGridBuildingItemData>();

        // Two cases per card. A building card adds an entry with its own actor data and level. Any
        // other card becomes a placeholder for its prerequisite building, but only when it names
        // one (id not 0), the team owns no actor at either required building level, and it has no
        // ConditionActor yet.
        WCGActorCardMgr.CardProduce tCardProduce = null;
        // 以卡片来遍历
        for(int i = 0; i < _m_btCurBattleTeam.CardMgr.Count; i++) {
            tCardProduce = _m_btCurBattleTeam.CardMgr[i];
            if(tCardProduce.ActorData.actor_type != EWCGActorType.BUILDING) {
                // 条件不足
                if(tCardProduce.ActorLevel.condition_actor.Id == 0) {
                    continue;
                }
                if(_m_btCurBattleTeam.ActorMgr.GetActorCount(tCardProduce.conditionBuildingLevel) > 0 ||
                    _m_btCurBattleTeam.ActorMgr.GetActorCount(tCardProduce.conditionPrimeBuildingLevel) > 0 ||
                    tCardProduce.ConditionActor != null) {
                    continue;
                }
                // Example: a unit card needing building X at level 2, with no X of that level on
                // the team, adds an entry for X at level 2 that carries the card.
                WCGActorRefObj tActorRefObj = WCGSingleton<WCGRefCoreMgr>.instance.actorMap.getRef(tCardProduce.ActorLevel.condition_actor.Id);
                if(tActorRefObj == null) {
                    continue;
                }
                tIDList.Add(new WCGGGUIWndBattleGridBuildingItemData(
                                tActorRefObj,
                                tCardProduce.ActorLevel.condition_actor.level,
                                tCardProduce));
                continue;
            }
            tIDList.Add(new WCGGGUIWndBattleGridBuildingItemData(tCardProduce.ActorData, tCardProduce.level));
        }
        // Sorting uses the entry type's default comparison, and this order becomes the sibling
        // order in _dealCheckData.
        tIDList.Sort();
        return tIDList;
    }

    /// <summary>
    /// 通过ID获取一个物体的列表
    /// </summary>
    /// <param name="_id"></param>
    /// <returns></returns>
    public WCGGGUIWndBattleGridBuildingItem getItemWithID(long _id) {
        // Returns the first non-null card with that actor id, or null when none matches.
        for(int i = 0; i < _m_lChildItemList.Count; i++) {
            _m_wTempBuildingItem = _m_lChildItemList[i];
            if(_m_wTempBuildingItem == null) {
                continue;
            }
            if(_m_wTempBuildingItem.ActorRefObj.id == _id) {
                return _m_wTempBuildingItem;
            }
        }
        return null;
    }

    /// <summary>
    /// 通过ActorType获取一个物体列表
    /// </summary>
    public WCGGGUIWndBattleGridBuildingItem getItemWithActorUnitType(EWCGActorUnitType _type) {
        // Only the first card of a given unit type can be reached this way.
        for(int i = 0; i < _m_lChildItemList.Count; i++) {
            _m_wTempBuildingItem = _m_lChildItemList[i];
            if(_m_wTempBuildingItem == null) {
                continue;
            }
            if(_m_wTempBuildingItem.ActorRefObj.actor_unit_type == _type) {
                return _m_wTempBuildingItem;
            }
        }
        return null;
    }

    /// <summary>
    /// 拖拽经过自身
    /// </summary>
    /// <param name="_vec"></param>
    public void onDragItem(long _id, Vector2 _vec) {
        // Drag events arrive by actor id; an id with no card is ignored without error.
        _m_wTempBuildingItem = getItemWithID(_id);
        if(_m_wTempBuildingItem != null) {
            _m_wTempBuildingItem._onDragSelectButton(_vec);
        }
    }

    public void onBeginDragItem(long _id, Vector2 _vec) {
        _m_wTempBuildingItem = getItemWithID(_id);
        if (_m_wTempBuildingItem != null) {
            _m_wTempBuildingItem._onBeginDragSelectButton(_vec);
        }
    }

    public void dragEnd(long _id, Vector2 _vec) {
        _m_wTempBuildingItem = getItemWithID(_id);
        if (_m_wTempBuildingItem != null) {
            _m_wTempBuildingItem._onDragEndSelectButton(_vec);
        }
    }

    public void dragFail(long _id, Vector2 _vec) {
        _m_wTempBuildingItem = getItemWithID(_id);
        if (_m_wTempBuildingItem != null) {
            _m_wTempBuildingItem.dragDailure(_vec);
        }
    }

    /// <summary>
    /// 通过ActorID获取该ActorUI的UI矩形
    /// </summary>
    public bool getUIRectWithActorID(long _id, out Rect _rect) {
        // Returns false with an empty rect when no card has this id.
        _m_wTempBuildingItem = getItemWithID(_id);
        return _structureRect(_m_wTempBuildingItem, out _rect);
    }

    /// <summary>
    /// 通过ActorUnitType获取该ActorUI的UI矩形
    /// 这是一个不太好的方案，容错性有点差
    /// 现在处理逻辑是如果不存在在则返回false
    /// 如果存在一个unitType则返回true
    /// </summary>
    public bool getUIRectWithActorType(EWCGActorUnitType _actorUnitType, out Rect _rect) {
        // When several cards share the unit type, the rect is that of the first one.
        _m_wTempBuildingItem = getItemWithActorUnitType(_actorUnitType);
        return _structureRect(_m_wTempBuildingItem, out _rect);
    }
}

/*
 * Shows the self team's heroes as a selectable row in the battle UI. _onWndInitDone takes the self
 * team and subscribes to team switches and resource changes. initHeroList then fills the row from
 * the team's hero manager into _m_lChildItemList, which every lookup and refresh loop here walks.
 * Selecting an item through the base grid calls _onSelectItem, and the stage operation it returns
 * drives the selection. Any resource change recolours the costs of all items, and _onDiscard
 * removes both subscriptions.
 */
using System.Collections.Generic;
using GarvaFen;
using UnityEngine;
using UnityEngine.UI;


/// <summary>
///  游戏内英雄血条列表UI处理类(与BuildingGrid的区别是:选择之后改变关卡操作状态)
/// </summary>
public class WCGGUIWndBattleHeroGrid : _ATWCGGGUIWndBattleSelectGrid<
                                        WCGGGUIMonoBattleGridHeroItem,// MONO ITEM 类型
                                        WCGGGUIMonoBattleHeroGrid,// MONO grid类型
                                        WCGGGUIWndBattleGridHeroItem> {
    /// <summary>
    /// The team whose resource changes are watched; _onSelfGroupChgChange swaps it when the self
    /// team changes.
    /// </summary>
    protected WCGBattleTeam _m_btCurBattleTeam;
    // 底下所有的子项目列表
    public List<WCGGGUIWndBattleGridHeroItem> _m_lChildItemList;

    /// <summary>
    /// Scratch field reused by every loop and lookup below.
    /// </summary>
    private WCGGGUIWndBattleGridHeroItem _m_tTmpItem;

    public WCGGUIWndBattleHeroGrid(WCGGGUIMonoBattleHeroGrid _containerMono) :
        base(_containerMono) {
    }

    protected override WCGGGUIWndBattleGridHeroItem _createItemWnd(WCGGGUIMonoBattleGridHeroItem _itemMono) {
        return new WCGGGUIWndBattleGridHeroItem(_itemMono);
    }

    #region 子类继承_AWCG3dStageBase实现方法
    protected override void _onShowWnd() {
    }

    protected override void _onHideWnd() {
    }

    /// <summary>
    /// This unsubscribes from the team that was last subscribed, since the switch handler keeps the
    /// two in step. The battle manager handler is removed only while the stage instance still
    /// exists.
    /// </summary>
    protected override void _onDiscard() {
        _m_btCurBattleTeam.ResourceMgr.onResourceCountChg -= _onResourceCountChange;
        if (_AWCGGStageBattle.instance != null) {
            WCGBattleMgr tBattleMgr = _AWCGGStageBattle.instance.BattleMgr;
            tBattleMgr.onSelfGroupChg -= _onSelfGroupChgChange;
        }
        _m_btCurBattleTeam = null;
        _m_lChildItemList.Clear();
    }

    protected override void _onReset() {
        _m_lChildItemList.Clear();
    }

    protected override void _onWndInitDone() {
        if(wnd == null) {
            return;
        }
        // The team and both subscriptions are set before the list is created, and initHeroList
        // depends on both.
        _m_btCurBattleTeam = _AWCGGStageBattle.instance.BattleMgr.SelfTeam;
        WCGBattleMgr tBattleMgr = _AWCGGStageBattle.instance.BattleMgr;
        tBattleMgr.onSelfGroupChg += _onSelfGroupChgChange;
        _m_btCurBattleTeam.ResourceMgr.onResourceCountChg += _onResourceCountChange;
        _m_lChildItemList = new List<WCGGGUIWndBattleGridHeroItem>();
    }

    /// <summary>
    /// Moves the resource subscription from the old team to the new self team, so only one team's
    /// changes refresh the costs.
    /// </summary>
    private void _onSelfGroupChgChange() {
        _m_btCurBattleTeam.ResourceMgr.onResourceCountChg -= _onResourceCountChange;
        _m_btCurBattleTeam = _AWCGGStageBattle.instance.BattleMgr.SelfTeam;
        _m_btCurBattleTeam.ResourceMgr.onResourceCountChg += _onResourceCountChange;
    }

    /// <summary>
    /// 拥有值改变时调用,暂时只刷新英雄单卡值只需考虑
    ///  资源的值
    /// </summary>
    protected void _onResourceCountChange(EWCGResouceType _type, EWCGResourceTipType _chgType, float _curValue, float _chgValue) {
        // None of the arguments are read: any resource change re-runs the cost refresh on every
        // item.
        refreshAllItem(_refreshCost);
    }

    /// <summary>
    /// The item is marked selected first, then its dealSelectOp result becomes the running
    /// operation. A null result makes the base setSelectItem report false.
    /// </summary>
    protected override StageOperation _onSelectItem(WCGGGUIWndBattleGridHeroItem _item) {
        if(_item == null) {
            return null;
        }
        _item.onSelect();
        return _item.dealSelectOp();
        
    }

    protected override void _onDeselectItem(WCGGGUIWndBattleGridHeroItem _item) {
        if(_item == null) {
            return;
        }
        _item.onDisSelect();
    }
    #endregion

    /// <summary>
    /// 形成英雄列表--逻辑层,必须在外界在UI完成之后就调用
    /// </summary>
    public void initHeroList() {
        WCGActorHeroMgr.WCGActorHeroInfo tActorHeroInfo = null;
        WCGGGUIWndBattleGridHeroItem tItemWnd = null;
        int tCount = 0;
        // Both the local list and the base container are emptied before rebuilding, so calling
        // this twice does not double the row.
        _m_lChildItemList.Clear();

        clearAll();
        // The row reads SelfTeam directly, not _m_btCurBattleTeam.
        WCGBattleTeam selfTeam = _AWCGGStageBattle.instance.BattleMgr.SelfTeam;
        // One card per non-null hero info, in the hero manager's order.
        for(int i = 0; i < selfTeam.heroMgr.Count; i++) {
            tActorHeroInfo = selfTeam.heroMgr[i];
            if(tActorHeroInfo == null) {
                continue;
            }
            tItemWnd = addItemWnd();
            // The card is shown before setHeroRef fills it with the team and hero.
            tItemWnd.showWnd();
            tItemWnd.setHeroRef(selfTeam, tActorHeroInfo);

            tCount++;
            // 记录该对象
            _m_lChildItemList.Add(tItemWnd);
        }
    }

    /// <summary>
    /// 刷新该列表中的英雄
    /// </summary>
    public void refreshHeroList() {
        // Each refresh helper below skips null items, so a gap in the container is harmless.
        refreshAllItem(_refreshItem);
    }
    /// <summary>
    /// 刷新英雄CD
    /// </summary>
    public void refreshHeroProgress() {
        refreshAllItem(_refreshState);
    }
    protected void _refreshItem(WCGGGUIWndBattleGridHeroItem _item) {
        if(_item == null) {
            return;
        }
        _item.refreshHeroItem();
    }

    protected void _refreshCost(WCGGGUIWndBattleGridHeroItem _item) {
        if(_item == null) {
            return;
        }
        _item.refreshUnitCost();
    }

    protected void _refreshState(WCGGGUIWndBattleGridHeroItem _item) {
        if(_item == null) {
            return;
        }
        _item.refreshStateInfo();
    }

    /// <summary>
    /// 英雄状态改变时调用
    /// </summary>
    /// <param name="_preHeroState">改变前的状态</param>
    /// <param name="_heroInfo">英雄信息</param>
    public void onHeroStateChg(EWCGHeroState _preHeroState,WCGActorHeroMgr.WCGActorHeroInfo _heroInfo) {
        if(_heroInfo == null) {
            return;
        }
        for (int i = 0; i < _m_lChildItemList.Count; i++) {
            _m_tTmpItem = _m_lChildItemList[i];
            if (_m_tTmpItem == null) {
                continue;
            }
            // Matches the very same HeroInfo object, not an equal one, and stops at the first hit.
            if (_m_tTmpItem.HeroInfo == _heroInfo) {
                // 取消固定UI的位置
                _m_tTmpItem.disFixedView();
                break;
            }
        }
    }

    /// <summary>
    /// 英雄人口消耗值改变时调用
    /// </summary>
    public void onRefreshHumanCost() {
        for(int i = 0; i < _m_lChildItemList.Count; i++) {
            _m_tTmpItem = _m_lChildItemList[i];
            if(_m_tTmpItem == null) {
                continue;
            }
            _m_tTmpItem.refreshHumanCost();
        }
    }

    /// <summary>
    /// 通过ID获取一个物体的列表
    /// </summary>
    /// <param name="_id"></param>
    /// <returns></returns>
    public WCGGGUIWndBattleGridHeroItem getItemWithID(long _id) {
        // Heroes are looked up by ConditionRef.id, not by ActorRefObj.
        for(int i = 0; i < _m_lChildItemList.Count; i++) {
            _m_tTmpItem = _m_lChildItemList[i];
            if(_m_tTmpItem == null) {
                continue;
            }
            if(_m_tTmpItem.ConditionRef.id == _id) {
                return _m_tTmpItem;
            }
        }
        return null;
    }

    /// <summary>
    /// 通过ActorType获取一个物体列表
    /// </summary>
    public WCGGGUIWndBattleGridHeroItem getItemWithActorUnitType(EWCGActorUnitType _type) {
        for(int i = 0; i < _m_lChildItemList.Count; i++) {
            _m_tTmpItem = _m_lChildItemList[i];
            if(_m_tTmpItem == null) {
                continue;
            }
            if(_m_tTmpItem.ConditionRef.actor_unit_type == _type) {
                return _m_tTmpItem;
            }
        }
        return null;
    }

    /// <summary>
    /// 拖拽经过自身
    /// </summary>
    /// <param name="_vec"></param>
    public void onDragItem(int _id, Vector2 _vec) {
        _m_tTmpItem = getItemWithID(_id);
        if(_m_tTmpItem != null) {
            _m_tTmpItem._onDragSelectButton(_vec);
        }
    }

    public void onBeginDragItem(long _id, Vector2 _vec) {
        _m_tTmpItem = getItemWithID(_id);
        if (_m_tTmpItem != null) {
            _m_tTmpItem._onBeginDragSelectButton(_vec);
        }
    }

    public void dragEnd(long _id, Vector2 _vec) {
        _m_tTmpItem = getItemWithID(_id);
        if (_m_tTmpItem != null) {
            _m_tTmpItem._onDragEndSelectButton(_vec);
        }
    }

    public void dragFail(long _id, Vector2 _vec) {
        _m_tTmpItem = getItemWithID(_id);
        if (_m_tTmpItem != null) {
            _m_tTmpItem.dragDailure(_vec);
        }
    }

    /// <summary>
    /// 通过ActorID获取该ActorUI的UI矩形
    /// </summary>
    public bool getUIRectWithActorID(long _id, out Rect _rect) {
        // Returns false with an empty rect when no hero card has this id.
        _m_tTmpItem = getItemWithID(_id);
        return _structureRect(_m_tTmpItem, out _rect);
    }

    /// <summary>
    /// 通过ActorUnitType获取该ActorUI的UI矩形
    /// 这是一个不太好的方案，容错性有点差
    /// 现在处理逻辑是如果不存在在则返回false
    /// 如果存在一个unitType则返回true
    /// </summary>
    public bool getUIRectWithActorType(EWCGActorUnitType _actorUnitType, out Rect _rect) {
        _m_tTmpItem = getItemWithActorUnitType(_actorUnitType);
        return _structureRect(_m_tTmpItem, out _rect);
    }
}

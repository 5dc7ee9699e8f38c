/*
 * Keeps one grid of card-atlas items in step with a selected race, listing only cards whose race
 * and actor type match this grid and, for non-hero grids, whose recommend condition also matches.
 * setItemsList builds sorted actor-info entries that share one resource container, then reuses,
 * creates or removes item windows so there is one item per entry. The item list and the info list
 * are created in _onWndInitDone and are expected before setItemsList runs. A click on an item
 * hides the atlas and opens the card-info state of the addition scene, and leaving that scene
 * shows the atlas again.
 */
using UnityEngine;
using System;
using System.Collections.Generic;
using GarvaFen;

/// <summary>
/// 卡牌图鉴格子 subwndBase
/// </summary>
public class WCGGGUIWndCardAtlasGrid : _ATALUGUISubWndBasicContainer<WCGGGUIMonoCardAtlasItem, WCGGGUIMonoCardAtlasGrid, WCGGGUIWndCardAtlasItem>
{
    #region field
    // 卡牌的数据信息
    private List<WCGGGUIWndCommonActorGridItemActorInfo> _m_lActorInfoList;

    // 资源容器
    private ALResObjListContainer _m_rcResContainer;

    // 列表
    private List<WCGGGUIWndCardAtlasItem> _m_lItemList;

    // 种族id
    private long _m_lSelectRaceId;

    // 推荐条件
    private int _m_iRecommendCondition;

    // actor类型
    private EWCGActorType _m_eActorType;

    // temp
    private WCGGGUIWndCommonActorGridItemActorInfo tempActorInfo;
    /// <summary>
    /// Scratch reference reused by setItemsList; it holds no state between calls.
    /// </summary>
    private WCGGGUIWndCardAtlasItem tmpCardItem;
    #endregion

    #region construc
    /// <summary>
    /// The actor type and recommend condition are fixed for the grid's lifetime and act as its
    /// filter for every race it is asked to show.
    /// </summary>
    public WCGGGUIWndCardAtlasGrid(WCGGGUIMonoCardAtlasGrid _containerMono, EWCGActorType _actorType, int _recommendCondition)
        : base(_containerMono) 
    {
        // One container is shared by every actor-info entry in this grid, so _clearAllActor
        // discards it once for all of them.
        _m_rcResContainer = new ALResObjListContainer();
        _m_eActorType = _actorType;
        _m_iRecommendCondition = _recommendCondition;
    }
    #endregion

    #region porperty

    public int RecommendCondition
    {
        get { return _m_iRecommendCondition; }
    }

    public EWCGActorType ActorType
    {
        get { return _m_eActorType; }
    }

    #endregion

    #region method
    // ==================================================
    // _override functions.
    // ==================================================

    /// <summary>
    /// 创建子Wnd
    /// </summary>
    /// <param name="_itemMono"></param>
    /// <returns></returns>
    protected override WCGGGUIWndCardAtlasItem _createItemWnd(WCGGGUIMonoCardAtlasItem _itemMono)
    {
        return new WCGGGUIWndCardAtlasItem(_itemMono);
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
        // Setting the race back to 0 lets the next setItemsList pass its repeat-click check, even
        // for the race shown before the reset.
        _m_lSelectRaceId = 0;
        _m_lItemList.Clear();
    }

    protected override void _onDiscard() 
    {
        _clearAllActor();
        _m_lSelectRaceId = 0;
        // The list is set to null after its entries are discarded, so a later _clearAllActor
        // returns at once instead of touching it.
        _m_lActorInfoList = null;
        _m_lItemList.Clear();
        _m_lItemList = null;
    }

    protected override void _onWndInitDone() 
    {
        // 如果对象是空的
        if (null == wnd) return;

        // Both lists exist only after this point; until then _clearAllActor returns early and
        // getItemGameObj returns null.
        _m_lActorInfoList = new List<WCGGGUIWndCommonActorGridItemActorInfo>();
        _m_lItemList = new List<WCGGGUIWndCardAtlasItem>();
    }

    // ==================================================
    // custom functions.
    // ==================================================
    /// <summary>
    /// 弹出卡牌更新
    /// </summary>
    public void onCardUpdate(WCGActorRefObj _refObj, WCGActorLevel _level)
    {
        // Only an item already showing this card id is refreshed; a card not in the current list
        // is ignored.
        WCGGGUIWndCardAtlasItem targetItem = _m_lItemList.Find(cardItem => cardItem.actorID == _refObj.id);
        if (targetItem != null)
            targetItem.setActorRef(_refObj, _level);
    }

    /// <summary>
    /// 基础谓词.
    /// </summary>
    /// <param name="_cardInfo">想要检查的卡牌信息.</param>
    /// <returns>返回true表示跳过该卡牌.</returns>
    private bool _basePredicate(WCGCardInfo _cardInfo)
    {
        // A missing card or missing actor reference counts as "skip", which also lets
        // _armsPredicate read actorRef safely after this check.
        if (_cardInfo == null || _cardInfo.actorRef == null)
            return true;

        // Keeps a card only when both its race and its actor type equal this grid's; for example,
        // race 3 with a hero grid skips a race-3 arms card.
        return _cardInfo.actorRef.raceId != _m_lSelectRaceId || _cardInfo.actorRef.actor_type != _m_eActorType;
    }

    /// <summary>
    /// 临时用,英雄没有推荐条件.
    /// </summary>
    private bool _armsPredicate(WCGCardInfo _cardInfo)
    {
        // Short-circuit order matters: the recommend condition is read only when the base check
        // passed, so actorRef is known to be non-null here.
        return _basePredicate(_cardInfo) || _cardInfo.actorRef.recommend_condition != _m_iRecommendCondition;
    }

    /// <summary>
    /// 使用刷新按钮.
    /// </summary>
    public void setItemsList(long _raceId)
    {
        // 重复点击
        if (_m_lSelectRaceId == _raceId)
            return;

        // The new race is stored before anything else, so a second call with the same id returns
        // early even if this one found no race data.
        _m_lSelectRaceId = _raceId;
        _clearAllActor();

        // With no race data the old info entries are already cleared and the method stops here.
        WCGRaceCardInfo raceCards = WCGCardInfoMgr.instance.getRaceCard(_raceId);
        if (raceCards == null) return;
        
        WCGCardInfo tempRefObj = null;
        for (int i = 0; i < raceCards.cardListCount; i++)
        {
            tempRefObj = raceCards.getCardInfoByIdx(i);
            if (tempRefObj == null)
                continue;

            // 临时用,英雄没有推荐条件
            if (_m_eActorType == EWCGActorType.HERO)
            {
                // Hero grids use only the race and type test and do not compare recommend
                // conditions.
                if (_basePredicate(tempRefObj)) continue;
            }
            else 
            {
                if (_armsPredicate(tempRefObj)) continue;
            }

            _m_lActorInfoList.Add(new WCGGGUIWndCommonActorGridItemActorInfo(tempRefObj, _m_rcResContainer));
        }
        // Sorting uses the entry type's own default ordering, so the display order comes from that
        // comparison and not from the race list order.
        _m_lActorInfoList.Sort();
        for (int i = 0; i < _m_lActorInfoList.Count; i++)
        {
            tempActorInfo = _m_lActorInfoList[i];
            tempActorInfo.loadTexture();

            // Existing item windows are reused by index and new ones are made only past the end.
            // For example, with 3 items and 5 entries, indices 0-2 are reused and 3-4 are created.
            if (i >= _m_lItemList.Count)
            {
                tmpCardItem = addItemWnd();
                if (tmpCardItem == null) continue;
                // The click handler is added only when an item is first created, so reused items
                // are never subscribed twice.
                tmpCardItem.clickDelegate += _onClickActor;
                _m_lItemList.Add(tmpCardItem);
            }
            else
            {
                tmpCardItem = _m_lItemList[i];
            }
            tmpCardItem.setActorRef(tempActorInfo.actorRef, tempActorInfo.actorLvl);
        }
        // Walks backwards to drop surplus items: with 5 items and 2 entries it removes indices 4,
        // 3 and 2, leaving exactly one item per entry.
        for (int i = _m_lItemList.Count - 1; i >= _m_lActorInfoList.Count; i--)
        {
            tmpCardItem = _m_lItemList[i];
            removeItemWnd(tmpCardItem);
            _m_lItemList.Remove(tmpCardItem);
        }
    }

    /// <summary>
    /// 清除所有Actor.
    /// </summary>
    protected void _clearAllActor()
    {
        if (_m_lActorInfoList == null) return;
        
        // The shared container is discarded first, then each entry, then the list is emptied, so
        // the next fill starts with no loaded resources.
        _m_rcResContainer.discard();
        WCGGGUIWndCommonActorGridItemActorInfo tmpInfo = null;
        for (int i = 0; i < _m_lActorInfoList.Count; i++)
        {
            tmpInfo = _m_lActorInfoList[i];
            if (tmpInfo == null) continue;

            tmpInfo.discard();
        }
        _m_lActorInfoList.Clear();
    }

    /// <summary>
    /// 点击Actor按钮.
    /// </summary>
    /// <param name="_cardInfo"></param>
    protected void _onClickActor(WCGCardInfo _cardInfo)
    {
        if (_cardInfo == null)
            return;

        // The atlas is hidden before the card-info state is entered, and the quit delegate below
        // is what brings it back.
        WCGGGUIWndCardAtlas.instance.hideWnd();

        _ATWCGBasicAdditionUIScene<WCGGGUIAddSceneCardInfo>.instance.enterNewState(new WCGGGUIAddSceneCardInfo.CardInfoState(_cardInfo));
        _ATWCGBasicAdditionUIScene<WCGGGUIAddSceneCardInfo>.instance.regQuitDelegate(() =>
            {
                WCGGGUIWndCardAtlas.instance.showWnd();
            });
    }
    #endregion

    /// <summary>
    /// The object of the item that shows card _actorId, or null.
    /// </summary>
    public GameObject getItemGameObj(long _actorId)
    {
        // Returns null both before initialisation, when the list does not exist yet, and when no
        // item shows this card id.
        WCGGGUIWndCardAtlasItem item = null == _m_lItemList ? null : _m_lItemList.Find(cardItem => cardItem.actorID == _actorId);
        return null == item ? null : item.getGameObj();
    }
}

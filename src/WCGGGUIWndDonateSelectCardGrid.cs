/*
 * Fills a grid of donatable cards for one race and one actor type with reusable item windows, and
 * tracks which card is highlighted. setItemsList filters the race's cards, sorts them, and binds
 * them to item windows in order. It reuses existing windows, adds new ones when more are needed,
 * and hides any left over. Each new window's click sends the guild donate-card selection message
 * with that card's actor id. The grid does not change its own highlight on click; the highlight
 * only moves when refreshCardSelectState is called. onCardUpdate rebinds a single item after a
 * card changes.
 */
using System;
using System.Collections.Generic;
using GarvaFen;
using UnityEngine;

public class WCGGGUIWndDonateSelectCardGrid : _AWCGGGUIBasicSubWndContainer<WCGGGUIMonoCardAtlasItem, WCGGGUIMonoCardAtlasGrid, WCGGGUIWndDonateSelectCardItem>
{
    public WCGGGUIWndDonateSelectCardGrid(WCGGGUIMonoCardAtlasGrid _containerMono, EWCGActorType _actorType, int _recommendCondition)
        : base(_containerMono)
    {
        this._m_rcResContainer = new ALResObjListContainer();
        this._m_eActorType = _actorType;
        // The hero flag chooses the filter in setItemsList; it is fixed at construction and cannot
        // change later.
        this._m_bIsHero = _actorType == EWCGActorType.HERO;
        this._m_iRecommendCondition = _recommendCondition;
    }

    //=========================================================================
    public int RecommendCondition
    {
        get { return this._m_iRecommendCondition; }
    }
    public EWCGActorType ActorType
    {
        get { return this._m_eActorType; }
    }
    /// <summary>
    /// This list is created in _onWndInitDone. While it is null, _clearAllActor does nothing.
    /// </summary>
    private List<WCGGGUIWndCommonActorGridItemActorInfo> _m_lActorInfoList = null;

    /// <summary>
    /// 资源容器
    /// </summary>
    private ALResObjListContainer _m_rcResContainer;

    /// <summary>
    /// 卡牌项列表
    /// </summary>
    private List<WCGGGUIWndDonateSelectCardItem> _m_lItemList = null;

    /// <summary>
    /// 当前选中职业
    /// </summary>
    private long _m_lSelectRaceId;

    /// <summary>
    /// 推荐条件
    /// </summary>
    private int _m_iRecommendCondition;

    /// <summary>
    /// 卡牌类型
    /// </summary>
    private EWCGActorType _m_eActorType;

    /// <summary>
    /// 是否英雄
    /// </summary>
    private bool _m_bIsHero;

    /// <summary>
    /// 上一个
    /// </summary>
    private long _m_wLastSelectCardId;

    /// <summary>
    /// Scratch fields reused across iterations of setItemsList; they have no meaning outside that
    /// call.
    /// </summary>
    private WCGGGUIWndCommonActorGridItemActorInfo tempActorInfo;
    private WCGGGUIWndDonateSelectCardItem tmpCardItem;
    //=========================================================================
    protected override WCGGGUIWndDonateSelectCardItem _createItemWnd(WCGGGUIMonoCardAtlasItem _itemMono)
    {
        return new WCGGGUIWndDonateSelectCardItem(_itemMono);
    }

    protected override void _onShowWnd()
    {
    }

    protected override void _onHideWnd()
    {
    }

    protected override void _onReset()
    {
        this._clearAllActor();
        this._m_lSelectRaceId = 0;
        // Clearing the item list without discarding its windows means the next setItemsList calls
        // addItemWnd again for every card.
        this._m_lItemList.Clear();
    }

    protected override void _onDiscard()
    {
        this._clearAllActor();
        this._m_lSelectRaceId = 0;
        // After these fields are nulled, _clearAllActor returns early, so calling _onDiscard again
        // does not touch the resource container.
        this._m_lActorInfoList = null;

        this._m_lItemList.Clear();
        this._m_lItemList = null;
    }

    protected override void _onWndInitDone()
    {
        if (this.wnd == null)
        {
            return;
        }
        this._m_lActorInfoList = new List<WCGGGUIWndCommonActorGridItemActorInfo>();
        this._m_lItemList = new List<WCGGGUIWndDonateSelectCardItem>();
    }

    public void onCardUpdate(WCGActorRefObj _refObj, WCGActorLevel _level)
    {
        // This is a linear search by actor id. Hidden items left over from an earlier, longer list
        // are searched as well.
        WCGGGUIWndDonateSelectCardItem wCardItem = this._m_lItemList.Find((WCGGGUIWndDonateSelectCardItem cardItem) 
                                                                                                => { return cardItem.actorID == _refObj.id; });
        if (wCardItem != null)
        {
            wCardItem.setActorRef(_refObj, _level);
        }
    }

    private bool _heroPredicate(WCGCardInfo _cardInfo)
    {
        if (_cardInfo == null || _cardInfo.actorRef == null)
        {
            // A predicate returns true to exclude a card, so a card with no info or no actor
            // reference is excluded.
            return true;
        }
        // The hero grid keeps only HERO cards of the selected race.
        return _cardInfo.actorRef.raceId != this._m_lSelectRaceId || _cardInfo.actorRef.actor_type != EWCGActorType.HERO;
    }

    private bool _armsPredicate(WCGCardInfo _cardInfo)
    {
        if (_cardInfo == null || _cardInfo.actorRef == null)
        {
            return true;
        }
        // The non-hero grid keeps cards of the selected race that are not HERO and whose
        // recommend_condition equals the grid's condition.
        return _cardInfo.actorRef.raceId != this._m_lSelectRaceId || _cardInfo.actorRef.actor_type == EWCGActorType.HERO || _cardInfo.actorRef.recommend_condition != this._m_iRecommendCondition;
    }

    public void setItemsList(long _raceId, long _selectedCardId)
    {
        // The race id must be stored before filtering, because both predicates read
        // _m_lSelectRaceId.
        this._m_lSelectRaceId = _raceId;

        // Clearing discards the previous race's actor infos and their loaded resources. When the
        // race is unknown, the method returns after this step without hiding or rebinding the
        // existing item windows.
        this._clearAllActor();
        WCGRaceCardInfo wRaceCardInfo = WCGSingleton<WCGCardInfoMgr>.instance.getRaceCard(_raceId);
        if (wRaceCardInfo == null)
        {
            return;
        }
        WCGCardInfo wCardInfo = null;
        Func<WCGCardInfo, bool> _predicateFunc = null;
        if (this._m_bIsHero)
        {
            _predicateFunc = this._heroPredicate;
        }
        else
        {
            _predicateFunc = this._armsPredicate;
        }

        for (int i = 0; i < wRaceCardInfo.cardListCount; i++)
        {
            wCardInfo = wRaceCardInfo.getCardInfoByIdx(i);
            // Besides the predicate, locked cards are skipped.
            if (wCardInfo == null || _predicateFunc(wCardInfo) || wCardInfo.isUnlocked == false)                
            {
                continue;
            }
            
            // Cards also stay hidden until their quality's guild_donate_condition tutorial condition is
            // enabled.
            if (!WCGSingleton<WCGTutorialConditionDeal>.instance.IsEnable(wCardInfo.actorQualityRef.guild_donate_condition))
            {
                continue;
            }

            this._m_lActorInfoList.Add(new WCGGGUIWndCommonActorGridItemActorInfo(wCardInfo, this._m_rcResContainer));
        }
        // The sort order comes from the actor info type's own comparison; item windows follow the
        // sorted order, not the race's card order.
        this._m_lActorInfoList.Sort();

        for (int i = 0; i < this._m_lActorInfoList.Count; i++)
        {
            this.tempActorInfo = this._m_lActorInfoList[i];
            this.tempActorInfo.loadTexture();

            // Items are reused by index. For example, if 5 windows already exist and 3 cards pass
            // the filter, windows 0 to 2 are rebound and windows 3 and 4 are hidden by the last
            // loop.
            if (i >= this._m_lItemList.Count)
            {
                this.tmpCardItem = this.addItemWnd();
                if (this.tmpCardItem == null)
                {
                    // If addItemWnd returns null, that card gets no window and the item list does
                    // not grow.
                    continue;
                }
                // The click handler is attached only when a window is created, so a reused window
                // is never subscribed twice.
                this.tmpCardItem.clickDelegate += this._onSelectCard;
                this._m_lItemList.Add(this.tmpCardItem);
            }
            else
            {
                this.tmpCardItem = this._m_lItemList[i];
            }
            this.tmpCardItem.showWnd();
            this.tmpCardItem.setActorRef(this.tempActorInfo.actorRef, this.tempActorInfo.actorLvl);
            this.tmpCardItem.setSelected(this.tempActorInfo.actorRef.id == _selectedCardId);
        }
        // The selected id is recorded even when no shown card has it, so refreshCardSelectState
        // compares against the id that was requested.
        this._m_wLastSelectCardId = _selectedCardId;

        for (int i = this._m_lActorInfoList.Count; i < this._m_lItemList.Count; i++)
        {
            this._m_lItemList[i].hideWnd();
        }
    }

    public void refreshCardSelectState(long _selectedCardId)
    {
        // A repeated id is a no-op. Otherwise the old item is deselected, and then the new one is
        // looked up and selected. Ids with no matching item are stored but highlight nothing.
        if (this._m_wLastSelectCardId == _selectedCardId)
        {
            return;
        }
        WCGGGUIWndDonateSelectCardItem wLastCardItem = this.getCardItem(this._m_wLastSelectCardId);
        if (wLastCardItem != null)
        {
            wLastCardItem.setSelected(false);
        }
        this._m_wLastSelectCardId = _selectedCardId;
        WCGGGUIWndDonateSelectCardItem wSelectCardItem = this.getCardItem(_selectedCardId);
        if (wSelectCardItem != null)
        {
            wSelectCardItem.setSelected(true);
        }
    }

    private WCGGGUIWndDonateSelectCardItem getCardItem(long _cardId)
    {
        WCGGGUIWndDonateSelectCardItem _wCardItem = null;
        for (int i = 0; i < this._m_lItemList.Count; i++)
        {
            _wCardItem = this._m_lItemList[i];
            if (_wCardItem == null)
            {
                continue;
            }
            if (_wCardItem.actorID == _cardId)
            {
                return _wCardItem;
            }
        }
        return null;
    }

    protected void _clearAllActor()
    {
        if (this._m_lActorInfoList == null)
        {
            return;
        }
        // The shared resource container is discarded before the individual actor infos are
        // discarded.
        this._m_rcResContainer.discard();
        WCGGGUIWndCommonActorGridItemActorInfo wActor = null;
        foreach (var item in this._m_lActorInfoList)
        {
            wActor = item;
            if (wActor == null)
            {
                continue;
            }
            wActor.discard();
        }
        this._m_lActorInfoList.Clear();
    }

    protected void _onSelectCard(WCGGGUIWndDonateSelectCardItem _cardItem)
    {
        if (_cardItem == null)
        {
            return;
        }
        // The card's actor id is sent as the message's only argument.
        WinMsg.SendMsg(WinMsgType.ON_GUILD_DONATE_SELECT_CARD, _cardItem.actorID);
    }
}

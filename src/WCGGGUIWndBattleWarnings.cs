/*
 * Shows one battle warning at a time, such as attacks, kills, deaths, hero unlock or revival,
 * building actions and unit production, using a singleton window. At init it builds one
 * WCGBattleWarningUICache per entry in the mono's battleWarningMonoList, keyed by event type, and
 * subscribes to the player team's card-production and hero-state events. Each set…Show method goes
 * through getWarningItem. That call returns nothing when the type has no cache, or when an active
 * item of that type lies within its radius of the new position. Otherwise popWarningItem fades out
 * the previous warning, schedules its removal, and adds the new one. Each shown warning is removed
 * after its disableTime through ALMonoTaskMgr.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using GarvaFen;

public class WCGGGUIWndBattleWarnings : _ATALUGUIWndBasicCustomContainer<WCGGGUIMonoBattleWarningItem, WCGGGUIMonoBattleWarnings, WCGGGUIWndBattleWarningItem>
{
    /// <summary>
    /// One item cache per event type, filled in _onWndInitDone. _createItemWnd, _discardItem and
    /// checkIgnoreVectorList all look up by type here, and a type with no entry gets no warnings.
    /// </summary>
    private Dictionary<EWCGEventType, WCGBattleWarningUICache> _m_dWarningUICacheDic;

    /// <summary>
    /// The warning currently on screen. popWarningItem fades it when a newer one arrives.
    /// </summary>
    private WCGGGUIWndBattleWarningItem _m_wLastWnd;

    /// <summary>
    /// The team whose events were subscribed at init, kept so _onDiscard can unsubscribe the same
    /// handlers.
    /// </summary>
    private WCGBattleTeam _m_tBattleTeam;

    #region static singleton
    /// <summary>
    /// Created eagerly, and the getter recreates it if the field is ever null.
    /// </summary>
    private static WCGGGUIWndBattleWarnings _g_instance = new WCGGGUIWndBattleWarnings();

    protected WCGGGUIWndBattleWarnings() : base(EALUIWndLayer.NORMAL)
    {
        _m_dWarningUICacheDic = new Dictionary<EWCGEventType, WCGBattleWarningUICache>();
    }

    public static WCGGGUIWndBattleWarnings instance
    {
        get
        {
            if (null == _g_instance)
            {
                _g_instance = new WCGGGUIWndBattleWarnings();
            }
            return _g_instance;
        }
    }
    #endregion

    #region nosingleton func
    protected override string _monoAssetPath
    {
        get
        {
            return WCGGGUIMonoBattleWarnings.assetPath;
        }
    }

    protected override string _monoObjName
    {
        get
        {
            return WCGGGUIMonoBattleWarnings.objName;
        }
    }

    protected override ALResourceCore _resourceCore
    {
        get
        {
            return WCGGameResCore.instance;
        }
    }

    protected override void _releaseItemMono(WCGGGUIMonoBattleWarningItem _mono)
    {
    }

    protected override WCGGGUIWndBattleWarningItem _createItemWnd(WCGGGUIMonoBattleWarningItem _itemMono)
    {
        if (null == _itemMono)
        {
            return null;
        }

        if (!_m_dWarningUICacheDic.ContainsKey(_itemMono.eventType))
        {
            Debug.LogError("Do not have WarningItem for event: " + _itemMono.eventType);
            return null;
        }

        // The item window comes from the cache for the mono's event type, so the mono's eventType
        // must match a key built at init.
        return _m_dWarningUICacheDic[_itemMono.eventType].popItem();
    }

    protected override void _discardItem(WCGGGUIWndBattleWarningItem _itemMono)
    {
        if (null == _itemMono.wnd)
        {
            return;
        }
        if (!_m_dWarningUICacheDic.ContainsKey(_itemMono.wnd.eventType))
        {
            Debug.LogError("Do not have WarningItem for event: " + _itemMono.wnd.eventType);
            return;
        }
        // Returns the item to the cache of its own event type, the same cache _createItemWnd
        // popped it from.
        _m_dWarningUICacheDic[_itemMono.wnd.eventType].pushBackCacheItem(_itemMono);
    }

    protected override void _onShowWnd()
    {
    }

    protected override void _onHideWnd()
    {
    }

    protected override void _onReset()
    {
    }

    protected override void _onDiscard()
    {
        if (null != _m_dWarningUICacheDic)
        {
            // DiscardDicItem already clears the dictionary, so the later Clear has nothing left to
            // remove.
            DiscardDicItem(_m_dWarningUICacheDic);
        }

        if (null != _m_wLastWnd)
        {
            _m_wLastWnd.discard();
        }
        _m_wLastWnd = null;
        _m_dWarningUICacheDic.Clear();

        if (null != _m_tBattleTeam)
        {
            // Unsubscribes from the same team object that was stored at init, not from the current
            // SelfTeam.
            _m_tBattleTeam.CardMgr.onProductDone -= _onProductDone;
            _m_tBattleTeam.heroMgr.onHeroStateChg -= _onHeroChg;
        }
    }

    protected override void _onWndInitDone()
    {
        if (wnd == null || wnd.battleWarningMonoList == null)
        {
            return;
        }
        for (int i = 0; i < wnd.battleWarningMonoList.Count; i++)
        {
            // Each list entry gets its own cache. A duplicate event type in the list makes Add
            // throw.
            WCGBattleWarningUICache uicache = new WCGBattleWarningUICache(wnd, 1, 2);
            uicache.init(wnd.battleWarningMonoList[i].battleWarningMono);
            _m_dWarningUICacheDic.Add(wnd.battleWarningMonoList[i].eventType, uicache);
        }

        _m_tBattleTeam = _AWCGGStageBattle.instance.BattleMgr.SelfTeam;
        if (null != _m_tBattleTeam)
        {
            _m_tBattleTeam.CardMgr.onProductDone += _onProductDone;
            _m_tBattleTeam.heroMgr.onHeroStateChg += _onHeroChg;
        }
    }


    private void _onProductDone(WCGActorCardMgr.CardProduce _cardProduce)   //生产UI更新
    {
        // Only productions whose condition actor belongs to the player's team show a warning.
        if (_cardProduce.ConditionActor.BelongTeam == _AWCGGStageBattle.instance.BattleMgr.SelfTeam)
        {
            // Passes five null text slots and the origin as the position. Because of that origin
            // position, a second production warning within the item's radius of the origin is
            // suppressed while the first is still in use.
            setUnitProducedShow(_cardProduce.ActorData.icon, new string[5], Vector3.zero, EWCGEventType.UNIT_PRODUCED);//生产完成
        }
    }

    private void _onRecycleDone(WCGActorCardMgr.CardProduce _cardProduce)   //回收UI更新
    {
        // The unit's translated name goes in the third of five text slots, with the other slots
        // empty.
        setUnitRecycleShow(_cardProduce.ActorData.icon, new string[] { "", "", WCGSingleton<WCGTextTranslate>.instance.getLanguage(_cardProduce.ActorData.name), "", "" }, Vector3.zero, EWCGEventType.UNIT_RECYLE);
    }

    private void _onHeroChg(EWCGHeroState _heroState, WCGActorHeroMgr.WCGActorHeroInfo _heroInfo) //英雄复活UI更新
    {
        // Shows only when the hero info already reports CAN_DISPATCH while the event's state
        // argument is RELIVE_ING.
        if (_heroInfo == null || _heroInfo.heroState != EWCGHeroState.CAN_DISPATCH)
        {
            return;
        }

        if (_heroState == EWCGHeroState.RELIVE_ING)
        {
            setHeroReliveShow(_heroInfo.actorRef.icon, new string[] { "", "", WCGSingleton<WCGTextTranslate>.instance.getLanguage(_heroInfo.actorRef.name), "", "" }, Vector3.zero, EWCGEventType.HERO_RELIVE);
        }
    }
    #endregion

    #region WarningUI --> SetPos And Set Texts
    //被攻击警告(爆兵口、总基地、食物基地被攻击)
    public void setAllyAttackedShow(WCGGTextureIndex _index, string[] _str, Vector3 _goVector, EWCGEventType _eventType)
    {
        WCGGGUIWndBattleWarningItem wnd = getWarningItem(_eventType, _goVector);

        if (null == wnd)
        {
            return;
        }
        wnd.allyAttackedShow(_index, _str, _goVector);
        // Schedules removal after the item's own disableTime, independent of whether a newer
        // warning fades it sooner.
        recycleDelay(wnd, wnd.wnd.disableTime);
    }

    //英雄击杀提示
    public void setHeroKilledShow(WCGGTextureIndex _index, string[] _str, Vector3 _goVector, EWCGEventType _eventType)
    {
        WCGGGUIWndBattleWarningItem wnd = getWarningItem(_eventType, _goVector);
        if (null == wnd)
        {
            return;
        }
        wnd.heroKilledShow(_index, _str, _goVector);
        recycleDelay(wnd, wnd.wnd.disableTime);
    }

    //英雄死亡
    public void setHeroDeadShow(WCGGTextureIndex _index, string[] _str, Vector3 _goVector, EWCGEventType _eventType)
    {
        WCGGGUIWndBattleWarningItem wnd = getWarningItem(_eventType, _goVector);
        if (null == wnd)
        {
            return;
        }
        wnd.heroDeadShow(_index, _str, _goVector);;
        recycleDelay(wnd, wnd.wnd.disableTime);
    }

    //英雄开启，未派遣
    public void setHeroUnLockedShow(WCGGTextureIndex _index, string[] _str, Vector3 _goVector, EWCGEventType _eventType)
    {
        WCGGGUIWndBattleWarningItem wnd = getWarningItem(_eventType, _goVector);

        if (null == wnd)
        {
            return;
        }
        wnd.heroUnLockedShow(_index, _str, _goVector);
        recycleDelay(wnd, wnd.wnd.disableTime);
    }

    //英雄复活
    public void setHeroReliveShow(WCGGTextureIndex _index, string[] _str, Vector3 _goVector, EWCGEventType _eventType)
    {
        WCGGGUIWndBattleWarningItem wnd = getWarningItem(_eventType, _goVector);

        if (null == wnd)
        {
            return;
        }
        wnd.heroReliveShow(_index, _str, _goVector);
        recycleDelay(wnd, wnd.wnd.disableTime);
    }

    //建筑操作
    public void setBuildingOperationShow(WCGGTextureIndex _index, string[] _str, Vector3 _goVector, EWCGEventType _eventType)
    {
        WCGGGUIWndBattleWarningItem wnd = getWarningItem(_eventType, _goVector);
        if (null == wnd)
        {
            return;
        }
        wnd.buildingOperationShow(_index, _str, _goVector);
        recycleDelay(wnd, wnd.wnd.disableTime);
    }

    //单位生产完成
    public void setUnitProducedShow(WCGGTextureIndex _index, string[] _str, Vector3 _goVector, EWCGEventType _eventType)
    {
        WCGGGUIWndBattleWarningItem wnd = getWarningItem(_eventType, _goVector);
        if (null == wnd)
        {
            return;
        }
        wnd.unitProducedShow(_index, _str, _goVector);
        recycleDelay(wnd, wnd.wnd.disableTime);
    }

    //单位回收
    public void setUnitRecycleShow(WCGGTextureIndex _index, string[] _str, Vector3 _goVector, EWCGEventType _eventType)
    {
        WCGGGUIWndBattleWarningItem wnd = getWarningItem(_eventType, _goVector);
        if (null == wnd)
        {
            return;
        }
        wnd.unitRecycleShow(_index, _str, _goVector);
        recycleDelay(wnd, wnd.wnd.disableTime);
    }
    //击杀普通单位

    public void setNormalUnitBeKillShow(WCGGTextureIndex _index, string[] _str, Vector3 _goVector, EWCGEventType _eventType)
    {
        WCGGGUIWndBattleWarningItem wnd = getWarningItem(_eventType, _goVector);
        if (null == wnd)
        {
            return;
        }
        wnd.normalUnitBeKillShow(_index, _str, _goVector);
        recycleDelay(wnd, wnd.wnd.disableTime);
    }
    #endregion

    #region Recycle 

    private void DiscardDicItem(Dictionary<EWCGEventType, WCGBattleWarningUICache> _dic)
    {
        foreach (WCGBattleWarningUICache cache in _dic.Values)
        {
            if (null != cache)
            {
                cache.discard();
            }
        }
        _dic.Clear();
    }

    private void recycleDelay(WCGGGUIWndBattleWarningItem _item, float _time)
    {
        // The lambda captures this item, so the delayed task removes exactly it after _time
        // seconds.
        ALMonoTaskMgr.instance.addMonoTask(new ALCommonActionMonoTask(() => { removeWnd(_item); }), _time);
    }

    private WCGGGUIWndBattleWarningItem popWarningItem(EWCGEventType _eventType)
    {
        if (wnd == null)
        {
            return null;
        }
        //优先隐藏正在展示的提示Item
        if (null != _m_wLastWnd)
        {
            // The previous warning is faded and removed after animDisableTime, so a new warning
            // replaces it rather than stacking.
            _m_wLastWnd.disableAnim();
            recycleDelay(_m_wLastWnd, _m_wLastWnd.wnd.animDisableTime);
        }
        // Looks up the template mono for the type. addItemWnd then goes through _createItemWnd,
        // which pops from that type's cache.
        WCGGGUIWndBattleWarningItem child = addItemWnd(findWarningItem(_eventType));

        if (null == child)
        {
            Debug.LogError("Add WarningItem for: " + _eventType + " Error!");
            return null;
        }
        _m_wLastWnd = child;
        return child;
    }

    public void removeWnd(WCGGGUIWndBattleWarningItem _warningItem)
    {
        if (_warningItem == null)
        {
            return;
        }
        removeItemWnd(_warningItem);
        // Clears the last-window reference so the next popWarningItem has no previous warning to
        // fade.
        _m_wLastWnd = null;
    }

    #endregion

    /// <summary>
    /// Linear search returning the first template whose type matches, or null when none does.
    /// </summary>
    WCGGGUIMonoBattleWarningItem findWarningItem(EWCGEventType _eventType) //通过事件类型查找item
    {
        for (int i = 0; i < wnd.battleWarningMonoList.Count; i++)
        {
            if (wnd.battleWarningMonoList[i].eventType == _eventType)
            {
                return wnd.battleWarningMonoList[i].battleWarningMono;
            }
        }
        return null;
    }

    /// <summary>
    /// Returns true, meaning skip, when the type has no cache or when any in-use item of that type
    /// is strictly closer than its radius. For example, radius 5 with an item at (0,0,0) suppresses
    /// (3,0,3) at distance about 4.24 but shows (3,0,4) at distance exactly 5.
    /// </summary>
    public bool checkIgnoreVectorList(EWCGEventType _eventType, Vector3 _vec)//检查事件位置是否双重提示
    {
        if (!_m_dWarningUICacheDic.ContainsKey(_eventType))
        {
            return true;
        }

        WCGBattleWarningUICache warningCache = _m_dWarningUICacheDic[_eventType];
        for (int i = 0; i < warningCache.usedItemList.Count; i++)
        {
            if (Vector3.Distance(warningCache.usedItemList[i].eventPos, _vec) < warningCache.usedItemList[i].wnd.radius)
            {
                return true;
            }
        }
        return false;
    }

    WCGGGUIWndBattleWarningItem getWarningItem(EWCGEventType _eventType, Vector3 _goVector)
    {
        // Both a missing window and a nearby duplicate yield null, so every set…Show method
        // silently does nothing.
        if (wnd == null || checkIgnoreVectorList(_eventType, _goVector))
        {
            return null;
        }
        return popWarningItem(_eventType);
    }

}

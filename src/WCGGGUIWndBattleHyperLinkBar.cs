/*
 * Shows short-lived battle notices in one bar; clicking a notice moves the camera to where it
 * happened. Each public *Show method goes through getHyperLinkItem, which drops the notice when a
 * live item of the same event type is already close to that position. Otherwise popHyperLinkItem
 * takes an item window from that event type's cache, appends it to the active linked list and
 * evicts the oldest item once the list passes the cap. Every shown item schedules its own removal
 * after its disableTime, and removeWnd is the one path that takes items off the active list.
 * _onWndInitDone builds the per-event-type caches and subscribes to the self team, and _onDiscard
 * tears both down.
 */
using GarvaFen;
using System.Collections.Generic;
using UnityEngine;

public class WCGGGUIWndBattleHyperLinkBar : _ATALUGUIWndBasicCustomContainer<WCGGGUIMonoBattleHyperLinkItem, WCGGGUIMonoBattleHyperLinkBar, WCGGGUIWndBattleHyperLinkItem>
{
    /// <summary>
    /// The static field is filled when the type initialises; the getter only rebuilds it if it has
    /// been set to null.
    /// </summary>
    private static WCGGGUIWndBattleHyperLinkBar _g_instance = new WCGGGUIWndBattleHyperLinkBar();
    public static WCGGGUIWndBattleHyperLinkBar instance
    {
        get
        {
            if (null == _g_instance)
            {
                _g_instance = new WCGGGUIWndBattleHyperLinkBar();
            }
            return _g_instance;
        }
    }

    /// <summary>
    /// Items currently on screen, oldest first; popHyperLinkItem evicts from the front and
    /// checkIgnoreVectorList scans it for nearby duplicates.
    /// </summary>
    private LinkedList<WCGGGUIWndBattleHyperLinkItem> _m_lenbleHyperLinkItem = null;
    /// <summary>
    /// One item cache per event type, keyed by the eventType of each entry in the bar mono's
    /// battleHyperMonoList.
    /// </summary>
    private Dictionary<EWCGEventType, WCGBattleHyperLinkUICache> _m_dHyperLinkUICacheDic = null;
    /// <summary>
    /// The team whose actor-list event is subscribed to, kept so _onDiscard can unsubscribe from
    /// the same team.
    /// </summary>
    private WCGBattleTeam _m_sTeam = null;

    protected WCGGGUIWndBattleHyperLinkBar() : base(EALUIWndLayer.NORMAL)
    {
        _m_lenbleHyperLinkItem = new LinkedList<WCGGGUIWndBattleHyperLinkItem>();
        _m_dHyperLinkUICacheDic = new Dictionary<EWCGEventType, WCGBattleHyperLinkUICache>();
    }

    protected override string _monoAssetPath
    {
        get
        {
            return WCGGGUIMonoBattleHyperLinkBar.assetPath;
        }
    }

    protected override string _monoObjName
    {
        get
        {
            return WCGGGUIMonoBattleHyperLinkBar.objName;
        }
    }

    protected override ALResourceCore _resourceCore
    {
        get
        {
            return WCGGameResCore.instance;
        }
    }

    /// <summary>
    /// The template mono from battleHyperMonoList is returned as is rather than cloned, so every
    /// item of one event type is built on that same mono.
    /// </summary>
    protected override WCGGGUIMonoBattleHyperLinkItem _instantiateItemMono(WCGGGUIMonoBattleHyperLinkItem _template)
    {
        return _template;
    }

    protected override void _releaseItemMono(WCGGGUIMonoBattleHyperLinkItem _mono)
    {
        // 此处不销毁生成的mono对象，因为在当前WndBarUI中有存在，所以不在此销毁它。如果在销毁，则后续的其他调用会报错
    }

    /// <summary>
    /// The item window is not built from the mono here; the mono only supplies the eventType used
    /// to pick the cache to pop from.
    /// </summary>
    protected override WCGGGUIWndBattleHyperLinkItem _createItemWnd(WCGGGUIMonoBattleHyperLinkItem _itemMono)
    {
        if (null == _itemMono)
        {
            return null;
        }

        if (!_m_dHyperLinkUICacheDic.ContainsKey(_itemMono.eventType))
        {
            Debug.LogError("Do not have HyperLinkItem for event: " + _itemMono.eventType);
            return null;
        }

        return _m_dHyperLinkUICacheDic[_itemMono.eventType].popItem();
    }

    /// <summary>
    /// Mirrors _createItemWnd by returning the item to the cache of its mono's event type; an item
    /// whose mono is null is simply dropped.
    /// </summary>
    protected override void _discardItem(WCGGGUIWndBattleHyperLinkItem _itemMono)
    {
        if (null == _itemMono.wnd)
        {
            return;
        }

        if (!_m_dHyperLinkUICacheDic.ContainsKey(_itemMono.wnd.eventType))
        {
            Debug.LogError("Do not have HyperLinkItem for event: " + _itemMono.wnd.eventType);
            return;
        }

        _m_dHyperLinkUICacheDic[_itemMono.wnd.eventType].pushBackCacheItem(_itemMono);
    }

    protected override void _onShowWnd()
    {

    }

    protected override void _onHideWnd()
    {

    }

    /// <summary>
    /// removeWnd always removes the list's first node here, so the list shrinks on each pass and
    /// the loop ends once every active item has gone back through the base container.
    /// </summary>
    protected override void _onReset()
    {
        while (_m_lenbleHyperLinkItem.Count > 0)
        {
            removeWnd(_m_lenbleHyperLinkItem.First.Value);
        }
    }

    protected override void _onDiscard()
    {
        if (null != _m_dHyperLinkUICacheDic)
        {
            DiscardDicItem(_m_dHyperLinkUICacheDic);
        }

        _m_dHyperLinkUICacheDic.Clear();
        _m_lenbleHyperLinkItem.Clear();
        if (null != _m_sTeam)
        {
            _m_sTeam._m_dActorListChg -= _onActorChanged;
        }
        _m_sTeam = null;
    }

    /// <summary>
    /// Needs the bar mono to be loaded; if it or its list is missing, no caches are built and every
    /// later _createItemWnd call logs an error and returns null.
    /// </summary>
    protected override void _onWndInitDone()
    {
        if (null == wnd || null == wnd.battleHyperMonoList)
        {
            return;
        }

        for (int i = 0; i < wnd.battleHyperMonoList.Count; ++i)
        {
            WCGBattleHyperLinkUICache cache = new WCGBattleHyperLinkUICache(wnd, 1, wnd.hyperlinkWndNum);
            cache.init(wnd.battleHyperMonoList[i].battleHyperMono);
            // Dictionary.Add throws if two entries in battleHyperMonoList share an event type, so
            // each event type may appear only once.
            _m_dHyperLinkUICacheDic.Add(wnd.battleHyperMonoList[i].eventType, cache);
        }

        // Subscribing here is paired with the unsubscribe in _onDiscard; the stored team is what
        // makes that pairing possible.
        _m_sTeam = _AWCGGStageBattle.instance.BattleMgr.SelfTeam;
        if (null != _m_sTeam)
        {
            _m_sTeam._m_dActorListChg += _onActorChanged;
        }
    }

    private void _onActorChanged(WCGActorLogic _actorLogic, EWCGActorChgType _chgType)
    {
        // Only an ADD of a mineral-building actor produces a notice; removals and other unit types
        // are ignored.
        if (null != _actorLogic && _chgType == EWCGActorChgType.ADD && _actorLogic.ActorRef.actor_unit_type == EWCGActorUnitType.MINERALBUILDING)
        {
            // Five format arguments are passed with the translated actor name in slot 2, so the
            // item's text template can place the name at {2}.
            mineralOccupiedShow(_m_sTeam.Player.playerHeadPic, _actorLogic.ViewPos, new string[] { string.Empty, string.Empty, WCGSingleton<WCGTextTranslate>.instance.getLanguage(_actorLogic.ActorRef.name), string.Empty, string.Empty }, EWCGEventType.MINERAL_OCCUPIED);
        }
    }
    
    /// <summary>
    /// The four public show methods differ only in which item method fills the images; each one
    /// returns early when the notice is filtered out or no item could be obtained.
    /// </summary>
    public void attackedShow(WCGGTextureIndex _index, Vector3 _goVector, string[] _str, EWCGEventType _eventType)
    {
        WCGGGUIWndBattleHyperLinkItem link = getHyperLinkItem(_eventType, _goVector);
        if (null == link)
        {
            return;
        }

        link.attackedShow(_index, _str, _goVector);
        recycleDelay(link);
    }

    public void importantAttackedShow(WCGGTextureIndex _index, Vector3 _goVector, string[] _str, EWCGEventType _eventType)
    {
        WCGGGUIWndBattleHyperLinkItem link = getHyperLinkItem(_eventType, _goVector);
        if (null == link)
        {
            return;
        }

        link.importantAttackedShow(_index, _str, _goVector);
        recycleDelay(link);
    }

    public void mineralOccupiedShow(WCGGTextureIndex _index, Vector3 _goVector, string[] _str, EWCGEventType _eventType)
    {
        WCGGGUIWndBattleHyperLinkItem link = getHyperLinkItem(_eventType, _goVector);
        if (null == link)
        {
            return;
        }

        link.mineralOccupiedShow(_index, _str, _goVector);
        recycleDelay(link);
    }

    public void viewEnemyShow(WCGGTextureIndex _index, Vector3 _goVector, string[] _str, EWCGEventType _eventType)
    {
        WCGGGUIWndBattleHyperLinkItem link = getHyperLinkItem(_eventType, _goVector);
        if (null == link)
        {
            return;
        }

        link.viewEnemy(_index, _str, _goVector);
        recycleDelay(link);
    }

    /// <summary>
    /// With hyperlinkWndNum 3 and three items live, a fourth is appended and the first is removed,
    /// so at most 3 items stay on screen.
    /// </summary>
    private WCGGGUIWndBattleHyperLinkItem popHyperLinkItem(EWCGEventType _eventType)
    {
        if (null == wnd || wnd.hyperlinkWndNum <= 0)
        {
            return null;
        }

        WCGGGUIWndBattleHyperLinkItem hyperItem = addItemWnd(findWarningItem(_eventType));
        if (null == hyperItem)
        {
            Debug.LogError("Add HyperLink Item for: " + _eventType + " Error!");
            return null; ;
        }

        _m_lenbleHyperLinkItem.AddLast(hyperItem);

        // Eviction happens after the append, so the new item is never the one evicted while the
        // cap is at least 1.
        if (null != _m_lenbleHyperLinkItem && _m_lenbleHyperLinkItem.Count > wnd.hyperlinkWndNum)
        {
            removeWnd(_m_lenbleHyperLinkItem.First.Value);
        }

        return hyperItem;
    }

    private void DiscardDicItem(Dictionary<EWCGEventType, WCGBattleHyperLinkUICache> _dic)
    {
        Dictionary<EWCGEventType, WCGBattleHyperLinkUICache>.ValueCollection vc = _dic.Values;

        foreach (WCGBattleHyperLinkUICache wnd in vc)
        {
            if (null == wnd)
            {
                continue;
            }
            wnd.discard();
        }
        _dic.Clear();
    }

    private WCGGGUIMonoBattleHyperLinkItem findWarningItem(EWCGEventType _eventType) 
    {
        for (int i = 0; i < wnd.battleHyperMonoList.Count; ++i)
        {
            if (wnd.battleHyperMonoList[i].eventType == _eventType)
            {
                return wnd.battleHyperMonoList[i].battleHyperMono;
            }
        }
        return null;
    }
    
    /// <summary>
    /// The removal runs after the item mono's disableTime. If the item has already left through a
    /// click, eviction or reset, removeWnd finds it missing from the list and returns.
    /// </summary>
    private void recycleDelay(WCGGGUIWndBattleHyperLinkItem _item)
    {
        ALMonoTaskMgr.instance.addMonoTask(new ALCommonActionMonoTask(() =>
        {
            removeWnd(_item);
        }), _item.wnd.disableTime);
    }

    /// <summary>
    /// Removing the item from the list first and returning when it is absent prevents one item from
    /// being handed back to the base container twice.
    /// </summary>
    public void removeWnd(WCGGGUIWndBattleHyperLinkItem _hyperLinkItem)
    {
        if(null == _hyperLinkItem)
        {
            return;
        }

        if(false == _m_lenbleHyperLinkItem.Remove(_hyperLinkItem))
        {
            return;
        }

        removeItemWnd(_hyperLinkItem);
    }

    /// <summary>
    /// Returns true when a live item of the same event type lies strictly closer than that item's
    /// radius. With radius 5 and an item at the origin, a new event at (3,0,4) is exactly 5 away
    /// and is still shown, while one at (3,0,3), about 4.24 away, is dropped.
    /// </summary>
    public bool checkIgnoreVectorList(EWCGEventType _eventType, Vector3 _vec)
    {
        for (LinkedListNode<WCGGGUIWndBattleHyperLinkItem> wnd = _m_lenbleHyperLinkItem.First; null != wnd; wnd = wnd.Next)
        {
            if(wnd.Value.eventType != _eventType)
            {
                continue;
            }

            if (Vector3.Distance(wnd.Value.eventPos, _vec) >= wnd.Value.wnd.radius)
            {
                continue;
            }

            return true;
        }
        return false;
    }

    private WCGGGUIWndBattleHyperLinkItem getHyperLinkItem(EWCGEventType _eventType, Vector3 _goVector)
    {
        if (null == wnd || checkIgnoreVectorList(_eventType, _goVector))
        {
            return null;
        }

        return popHyperLinkItem(_eventType);
    }
}

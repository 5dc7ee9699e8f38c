/*
 * Lists in a grid the actors of one race that are marked for test battle. SetActorRefObjList
 * filters every actor reference by race and flag and wraps each in an actor info that shares one
 * resource container. It then sets the item count. The base grid then asks _refreshItemwnd for
 * each index, which sorts the list, loads that entry's texture and binds its card. Item clicks are
 * forwarded to onClickActor with the actor and card level. Reset and discard free the entries and
 * resources and clear the race and callback.
 */
using System;
using GarvaFen;
using UnityEngine;
using Object = UnityEngine.Object;
using UnityEngine.UI;
using System.Collections.Generic;

public class WCGGGUIWndTestBattleArmsGrid :
    _AALUGUIBasicGridSubWnd<WCGGGUIMonoCommonActorItem, WCGGGUIMonoTestBattleArmsGrid, WCGGGUIWndCommonActorGridItem>
{
    #region 相关逻辑
    /// <summary>
    /// Zero means no race shown; since reset and discard set it to zero, a later call with race id
    /// 0 returns early.
    /// </summary>
    private long _m_iSelectRaceId = 0;
    private System.Collections.Generic.List<WCGGGUIWndCommonActorGridItemActorInfo> _m_lActorInfoList = null;
    /// <summary>
    /// One container holds the resources of all entries, so clearing it frees a whole race's loads
    /// at once.
    /// </summary>
    private ALResObjListContainer _m_rcResContainer;
    private Action<WCGActorRefObj, int> _m_dOnClickActor = null;
    #endregion

    public WCGGGUIWndTestBattleArmsGrid(WCGGGUIMonoTestBattleArmsGrid _wnd)
        : base(_wnd)
    {
        _m_dOnClickActor = null;
        _m_rcResContainer = new ALResObjListContainer();
    }

    #region
    public Action<WCGActorRefObj, int> onClickActor
    {
        get
        {
            return _m_dOnClickActor;
        }
        set
        {
            _m_dOnClickActor = value;
        }
    }
    #endregion

    protected override WCGGGUIWndCommonActorGridItem _createItemWnd(WCGGGUIMonoCommonActorItem _itemMono)
    {
        WCGGGUIWndCommonActorGridItem _wnd = new WCGGGUIWndCommonActorGridItem(_itemMono);
        // Every item created by the base grid reports its clicks here.
        _wnd.clickDelegate += _OnClickActorGridItem;
        return _wnd;
    }

    #region 相应界面事件
    protected override void _onDiscard()
    {
        _clearAllActor();

        _m_iSelectRaceId = 0;
        _m_dOnClickActor = null;
    }

    protected override void _onHideWnd()
    {

    }

    protected override void _onReset()
    {
        _clearAllActor();

        _m_iSelectRaceId = 0;
        _m_dOnClickActor = null;
    }

    protected override void _onShowWnd()
    {

    }

    protected override void _onWndInitDone()
    {
        _m_lActorInfoList = new System.Collections.Generic.List<WCGGGUIWndCommonActorGridItemActorInfo>();
    }
    #endregion

    protected override void _refreshItemwnd(WCGGGUIWndCommonActorGridItem _itemWnd, int _itemIdx)
    {
        if (null == _m_lActorInfoList)
        {
            return;
        }
        // Sorted on every item refresh, so index i maps to the i-th entry in sortByRefId order.
        _m_lActorInfoList.Sort(WCGGGUIWndCommonActorGridItemActorInfo.sortByRefId);
        // Slots past the end of the list are bound with null instead of a card.
        if (_itemIdx >= _m_lActorInfoList.Count)
        {
            _itemWnd.setActorRef(null);
            return;
        }
        WCGGGUIWndCommonActorGridItemActorInfo _info = _m_lActorInfoList[_itemIdx];
        // Textures load only when an item is refreshed, not when the list is built.
        _info.loadTexture();
        _itemWnd.setActorRef(_info.CardInfo);
    }

    /// <summary>
    /// 设置Actor引用资源列表
    /// </summary>
    public void SetActorRefObjList(long _raceId)
    {
        // Selecting the race already shown keeps the current entries and their loaded resources.
        if (_m_iSelectRaceId == _raceId)
        {
            return;
        }

        _m_iSelectRaceId = _raceId;

        // Earlier entries and their resources are freed before the new race's entries are built.
        _clearAllActor();

        System.Collections.Generic.List<WCGActorRefObj> _actorList = WCGSingleton<WCGRefCoreMgr>.instance.actorMap.getAllRefList();
        // Keeps only actors whose raceId matches and whose test_is_battle is true.
        _actorList.RemoveAll((WCGActorRefObj actor) =>
        {
            return ((actor.raceId != _raceId) || actor.test_is_battle == false);
        });
        for (int i = 0; i < _actorList.Count; ++i)
        {
            if (null == _actorList[i])
            {
                continue;
            }
            // Needed because _clearAllActor sets the list to null.
            if (null == _m_lActorInfoList)
            {
                _m_lActorInfoList = new System.Collections.Generic.List<WCGGGUIWndCommonActorGridItemActorInfo>();
            }

            // Each card is made at level 1 and registered with the shared resource container.
            _m_lActorInfoList.Add(new WCGGGUIWndCommonActorGridItemActorInfo(new WCGCardInfo(_actorList[i], 1), _m_rcResContainer));
        }

        _refreshAllItem();
    }

    /// <summary>
    /// Passing 0 when the list is null empties the grid instead of leaving old items.
    /// </summary>
    private void _refreshAllItem()
    {
        if (null == _m_lActorInfoList)
        {
            setItemCount(0);
        }
        else
        {
            setItemCount(_m_lActorInfoList.Count);
        }
    }

    /// <summary>
    /// Returns early when the list is null, so the resource container is freed only while entries
    /// exist.
    /// </summary>
    protected void _clearAllActor()
    {
        if (null == _m_lActorInfoList)
        {
            return;
        }

        _m_rcResContainer.discard();

        WCGGGUIWndCommonActorGridItemActorInfo _tmp = null;
        for (int i = 0; i < _m_lActorInfoList.Count; ++i)
        {
            _tmp = _m_lActorInfoList[i];
            if (null == _tmp)
            {
                continue;
            }
            _tmp.discard();
        }

        _m_lActorInfoList.Clear();
        _m_lActorInfoList = null;
    }

    #region 界面事件
    private void _OnClickActorGridItem(WCGGGUIWndCommonActorGridItem _actorGridItem)
    {
        if(null == _actorGridItem)
        {
            return;
        }
        // Clicks are dropped when no callback is set, which holds after reset or discard.
        if(null != _m_dOnClickActor)
        {
            _m_dOnClickActor(_actorGridItem.actorRef, _actorGridItem.cardLevel);
        }
    }
    #endregion
}

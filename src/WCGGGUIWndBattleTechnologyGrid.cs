/*
 * Builds and drives a battle technology grid with one sub-window per qualifying actor, grouped
 * into tag buckets so that a tab shows only its own sub-windows. Buckets are registered through
 * addNewTagInfo. initGrid then creates a hidden race-city item shared by every bucket, filters and
 * sorts the actors, and creates, classifies and hides one sub-window per actor. refreshAllItem
 * hides the previous bucket and shows the matching one, and Tick keeps it updated while the trees
 * window is shown. Card-manager events, subscribed in _onWndInitDone and removed in _onDiscard,
 * re-target sub-windows or add new ones and then re-sort them.
 */
using System.Collections.Generic;
using GarvaFen;
using UnityEngine;

public class WCGGGUIWndBattleTechnologyGrid : _ATALUGUISubWndBasicContainer<
    WCGGGUIMonoBattleTechnologyGridSubItem,
    WCGGGUIMonoBattleTechnologyGrid,
    WCGGGUIWndBattleTechnologyGridSubItem>
{
    /// <summary>
    /// Bucket of sub-windows keyed by location, recommend condition and tab type; refreshAllItem
    /// shows a bucket only when all three keys equal its arguments.
    /// </summary>
    public class TechnologyTagInfo
    {
        private EWCGActorLocation _m_eLocationType;
        private int _m_iRecommend_condition;
        private EWCGTechnologyTabType _m_eTechnologyType;
        /// <summary>
        /// Items are shared, not owned: the same sub-window object can sit in several buckets and
        /// in the outer list, and only _clearAllActor discards it, through the outer list.
        /// </summary>
        private List<WCGGGUIWndBattleTechnologyGridSubItem> _m_sBattleTechnologyGridSubItemList;

        public TechnologyTagInfo(EWCGActorLocation _locationType, int _recommend_condition,
            EWCGTechnologyTabType _technologyTabType)
        {
            _m_eLocationType = _locationType;
            _m_iRecommend_condition = _recommend_condition;
            _m_eTechnologyType = _technologyTabType;
            _m_sBattleTechnologyGridSubItemList = new List<WCGGGUIWndBattleTechnologyGridSubItem>();
        }

        public EWCGActorLocation LocationType
        {
            get { return _m_eLocationType; }
        }

        public int Recommend_condition
        {
            get { return _m_iRecommend_condition; }
        }

        public EWCGTechnologyTabType TechnologyType
        {
            get { return _m_eTechnologyType; }
        }

        public List<WCGGGUIWndBattleTechnologyGridSubItem> BattleTechnologyGridSubItemList
        {
            get { return _m_sBattleTechnologyGridSubItemList; }
        }

        /// <summary>
        /// Null items are ignored; duplicates are not checked, so adding the same item twice lists
        /// it twice.
        /// </summary>
        public void addItem(WCGGGUIWndBattleTechnologyGridSubItem _item)
        {
            if (_item != null)
            {
                BattleTechnologyGridSubItemList.Add(_item);
            }
        }

        /// <summary>
        /// The list is cleared and then set to null, so BattleTechnologyGridSubItemList returns
        /// null afterwards and readers such as refreshAllItem must null-check it; a second call
        /// returns at once.
        /// </summary>
        public void discardList()
        {
            if (_m_sBattleTechnologyGridSubItemList == null)
            {
                return;
            }

            _m_sBattleTechnologyGridSubItemList.Clear();
            _m_sBattleTechnologyGridSubItemList = null;
        }
    }

    /// <summary>
    /// Bucket most recently shown by refreshAllItem; its items are hidden on the next refresh and
    /// are the only ones Tick updates.
    /// </summary>
    private TechnologyTagInfo _m_sLastTechnologyTagInfo;
    /// <summary>
    /// Buckets in registration order, filled by addNewTagInfo before initGrid runs.
    /// </summary>
    private List<TechnologyTagInfo> _m_sTechnologyTagInfoList;
    /// <summary>
    /// Every sub-window passed through _createItemWnd, including the race-city item;
    /// _sortAllSubItem keeps its order equal to the transforms' sibling order.
    /// </summary>
    private List<WCGGGUIWndBattleTechnologyGridSubItem> _m_wBattleTechnologyGridSubItemList;
    /// <summary>
    /// Distinct actor references kept by initGrid and sorted with judgeDeal; initGrid checks it to
    /// skip actors already added.
    /// </summary>
    private List<WCGActorRefObj> _m_lActorRefList;

    public WCGGGUIWndBattleTechnologyGrid(WCGGGUIMonoBattleTechnologyGrid _containerMono) : base(_containerMono)
    {
       
    }

    protected override WCGGGUIWndBattleTechnologyGridSubItem _createItemWnd(
        WCGGGUIMonoBattleTechnologyGridSubItem _itemMono)
    {
        var ret = new WCGGGUIWndBattleTechnologyGridSubItem(_itemMono);
        if (ret != null)
        {
            // Recording each created sub-window lets reset, discard, sorting and the event
            // handlers reach it; this needs _onWndInitDone to have created the list first.
            _m_wBattleTechnologyGridSubItemList.Add(ret);
        }

        return ret;
    }

    /// <summary>
    /// Logs every bucket's location and recommend condition, then the actor id of each item in
    /// buckets matching both arguments; the tab type is not compared.
    /// </summary>
    public void testDebug(EWCGActorLocation _location, int _recommend_condition)
    {
        if (_m_sTechnologyTagInfoList == null)
        {
            return;
        }

        for (int i = 0; i < _m_sTechnologyTagInfoList.Count; i++)
        {
            Debug.LogError(_m_sTechnologyTagInfoList[i].LocationType + "   --   " +
                           _m_sTechnologyTagInfoList[i].Recommend_condition);
            if (_m_sTechnologyTagInfoList[i].LocationType == _location &&
                _m_sTechnologyTagInfoList[i].Recommend_condition == _recommend_condition)
            {
                for (int j = 0; j < _m_sTechnologyTagInfoList[i].BattleTechnologyGridSubItemList.Count; j++)
                {
                    Debug.LogError("找到了");
                    var item = _m_sTechnologyTagInfoList[i].BattleTechnologyGridSubItemList[j];

                    Debug.LogError(item.ActorID());
                }
            }
        }
    }

    protected override void _onShowWnd()
    {
    }

    protected override void _onHideWnd()
    {
    }

    protected override void _onReset()
    {
        // Lists are emptied but stay allocated, the sub-windows are not discarded, and the
        // subscriptions and last bucket are kept, unlike _clearAllActor, which nulls two of these
        // lists.
        if (_m_wBattleTechnologyGridSubItemList != null)
        {
            _m_wBattleTechnologyGridSubItemList.Clear();
        }

        if (_m_sTechnologyTagInfoList != null)
        {
            _m_sTechnologyTagInfoList.Clear();
        }

        if (_m_lActorRefList != null)
        {
            _m_lActorRefList.Clear();
        }
    }

    protected override void _onDiscard()
    {
        // All sub-windows are discarded before the handlers are removed; once _clearAllActor has
        // nulled its lists, both handlers return early even if an event still arrives.
        _clearAllActor();

        if (_AWCGGStageBattle.instance != null)
        {
            // Each removal pairs with a subscription in _onWndInitDone; if the battle stage
            // instance is gone, nothing is removed.
            _AWCGGStageBattle.instance.BattleMgr.SelfTeam.CardMgr.onCardSelectReplace -= changeSubItemData;
        }

        if (_AWCGGStageBattle.instance != null)
        {
            _AWCGGStageBattle.instance.BattleMgr.SelfTeam.CardMgr.onAddNewActorToTeam -= _addNewSubItemData;
        }
    }

    protected override void _onWndInitDone()
    {
        // Lists are created only when null, so a repeated call keeps their contents; initGrid,
        // addNewTagInfo and _createItemWnd all need these lists to exist.
        if (_m_wBattleTechnologyGridSubItemList == null)
        {
            _m_wBattleTechnologyGridSubItemList = new List<WCGGGUIWndBattleTechnologyGridSubItem>();
        }

        if (_m_sTechnologyTagInfoList == null)
        {
            _m_sTechnologyTagInfoList = new List<TechnologyTagInfo>();
        }

        if (_m_lActorRefList == null)
        {
            _m_lActorRefList = new List<WCGActorRefObj>();
        }


        // Both handlers listen to the own team's card manager: a card replacement re-targets
        // existing sub-windows, and a new actor joining the team adds one.
        if (_AWCGGStageBattle.instance != null)
        {
            _AWCGGStageBattle.instance.BattleMgr.SelfTeam.CardMgr.onCardSelectReplace += changeSubItemData;
        }

        if (_AWCGGStageBattle.instance != null)
        {
            _AWCGGStageBattle.instance.BattleMgr.SelfTeam.CardMgr.onAddNewActorToTeam += _addNewSubItemData;
        }
    }

    //初始化item
    public void initGrid(List<WCGLinkActor> _actorRefList, long _raceId)
    {
        // Buckets must be registered before this call, because the race-city item is added only to
        // buckets that exist now and each actor item is classified only into current buckets.
        if (_actorRefList == null)
        {
            Debug.LogError("it's not have Actor to show!");
            return;
        }

        // Returns silently when the lists are missing, for example after _clearAllActor has nulled
        // them.
        if (_m_wBattleTechnologyGridSubItemList == null || _m_lActorRefList == null)
        {
            return;
        }

        //初始化默认白色面板
        WCGGGUIWndBattleTechnologyGridSubItem tempItem;
        // An unknown race id skips the race-city item; otherwise the race's city actor gets a
        // sub-window that goes into every bucket, whatever its type or keys.
        WCGRaceRefObj tempRace = WCGSingleton<WCGRefCoreMgr>.instance.raceMap.getRef(_raceId);
        if (tempRace != null)
        {
            tempItem = addItemWnd();
            if (tempItem != null)
            {
                WCGActorRefObj tempOriginCityActor =
                    WCGSingleton<WCGRefCoreMgr>.instance.actorMap.getRef(tempRace.race_city_id);
                tempItem.initItemsGrid(tempOriginCityActor);
                for (int j = 0; j < _m_sTechnologyTagInfoList.Count; j++)
                {
                    if (_m_sTechnologyTagInfoList[j] != null)
                    {
                        _m_sTechnologyTagInfoList[j].addItem(tempItem);
                    }
                }

                // Items start hidden; refreshAllItem shows only the selected bucket's items.
                tempItem.hideWnd();
            }
        }

        // An actor is kept only if its entry is non-null, its Id is non-zero, it resolves in
        // actorMap, it is not yet listed and science_or_not is true; for example, two entries with
        // the same Id yield one sub-window.
        for (int i = 0; i < _actorRefList.Count; i++)
        {
            if (_actorRefList[i] == null || _actorRefList[i].Id == 0)
            {
                continue;
            }

            WCGActorRefObj tempActor = WCGSingleton<WCGRefCoreMgr>.instance.actorMap.getRef(_actorRefList[i].Id);

            if (tempActor == null)
            {
                continue;
            }

            if (_m_lActorRefList.Contains(tempActor))
            {
                continue;
            }

            if (!tempActor.science_or_not)
            {
                continue;
            }

            _m_lActorRefList.Add(tempActor);
        }

        // Sorting before the windows are created means the sub-windows are created and listed in
        // judgeDeal order.
        _sortAllActorRef(_m_lActorRefList, _m_lActorRefList.Count);

        for (int i = 0; i < _m_lActorRefList.Count; i++)
        {
            tempItem = addItemWnd();
            if (tempItem != null)
            {
                tempItem.initItemsGrid(_m_lActorRefList[i]);
                _classifyIntoStructure(tempItem);
                tempItem.hideWnd();
            }
        }
    }


    #region SubItem排序

    /// <summary>
    /// Bidirectional bubble sort over the first _count entries: the forward pass swaps each pair
    /// that judgeDeal does not keep in order, carrying the last-ranked actor up to index j; j then
    /// shrinks and a backward pass carries the first-ranked actor down to index i. Example with
    /// priorities [0, 3, 1]: the forward pass gives [3, 0, 1] and then [3, 1, 0], and the backward
    /// pass gives [1, 3, 0].
    /// </summary>
    private void _sortAllActorRef(List<WCGActorRefObj> _actorRefList, int _count)
    {
        if (_actorRefList == null)
        {
            return;
        }

        // A _count of 0 or 1 makes j no greater than i, so no pass runs.
        for (int i = 0, j = _count - 1; i < j; i++)
        {
            for (int b = i; b < j; b++)
            {
                if (!judgeDeal(_actorRefList[b], _actorRefList[b + 1]))
                {
                    WCGActorRefObj tempTechnologyItem = _actorRefList[b];
                    _actorRefList[b] = _actorRefList[b + 1];
                    _actorRefList[b + 1] = tempTechnologyItem;
                }
            }

            j--;

            for (int k = j; k > i; k--)
            {
                if (judgeDeal(_actorRefList[k], _actorRefList[k - 1]))
                {
                    WCGActorRefObj tempTechnologyItem = _actorRefList[k];
                    _actorRefList[k] = _actorRefList[k - 1];
                    _actorRefList[k - 1] = tempTechnologyItem;
                }
            }
        }
    }

    /// <summary>
    /// 进行所有SubItem的排序
    /// </summary>
    /// <param name="_SubItemlist">SubItem的集合</param>
    /// <param name="_count">SubItem的数量</param>
    public void _sortAllSubItem(List<WCGGGUIWndBattleTechnologyGridSubItem> _SubItemlist, int _count)
    {
        if (_SubItemlist == null)
        {
            return;
        }

        for (int i = 0, j = _count - 1; i < j; i++)
        {
            for (int b = i; b < j; b++)
            {
                if (!judgeDeal(_SubItemlist[b], _SubItemlist[b + 1]))
                {
                    // Each swap also exchanges the two transforms' sibling indices, so the
                    // on-screen order under the parent follows the list order; both indices are
                    // read before the list entries are exchanged.
                    var tempIndex = _SubItemlist[b].wnd.transform.GetSiblingIndex();
                    _SubItemlist[b].wnd.transform.SetSiblingIndex(_SubItemlist[b + 1].wnd.transform.GetSiblingIndex());
                    _SubItemlist[b + 1].wnd.transform.SetSiblingIndex(tempIndex);
                    var tempSubItem = _SubItemlist[b];
                    _SubItemlist[b] = _SubItemlist[b + 1];
                    _SubItemlist[b + 1] = tempSubItem;
                }
            }

            j--;

            for (int k = j; k > i; k--)
            {
                if (judgeDeal(_SubItemlist[k], _SubItemlist[k - 1]))
                {
                    var tempIndex = _SubItemlist[k].wnd.transform.GetSiblingIndex();
                    _SubItemlist[k].wnd.transform.SetSiblingIndex(_SubItemlist[k - 1].wnd.transform.GetSiblingIndex());
                    _SubItemlist[k - 1].wnd.transform.SetSiblingIndex(tempIndex);
                    var tempSubItem = _SubItemlist[k];
                    _SubItemlist[k] = _SubItemlist[k - 1];
                    _SubItemlist[k - 1] = tempSubItem;
                }
            }
        }
    }

    /// <summary>
    /// Returns true when _arg1 should stay ahead of _arg2: a non-zero operation_priority ranks
    /// before zero, a smaller priority ranks first, and equal priorities fall back to the smaller
    /// id. Example: (priority 2, id 9) goes before (priority 5, id 1), and (priority 0, id 1) goes
    /// after (priority 7, id 50).
    /// </summary>
    private bool judgeDeal(WCGActorRefObj _arg1, WCGActorRefObj _arg2)
    {
        if (_arg1 == null || _arg2 == null)
        {
            Debug.LogError("QuickSort judgeDeal has Error occurred,some arg is null");
            // With a null on either side the forward pass swaps the pair and the backward pass
            // leaves it.
            return false;
        }

        if (_arg1.operation_priority == 0 && _arg2.operation_priority != 0)
        {
            return false;
        }

        if (_arg1.operation_priority != 0 && _arg2.operation_priority == 0)
        {
            return true;
        }

        if (_arg1.operation_priority < _arg2.operation_priority)
        {
            return true;
        }
        else if (_arg1.operation_priority == _arg2.operation_priority)
        {
            if (_arg1.id < _arg2.id)
            {
                return true;
            }
            else
            {
                return false;
            }
        }

        return false;
    }

    /// <summary>
    /// Uses the same ordering as the actor overload, read through the sub-window accessors; a
    /// sub-window without an actor reports priority 0 and id -1, so it ranks after every
    /// prioritized item.
    /// </summary>
    private bool judgeDeal(WCGGGUIWndBattleTechnologyGridSubItem _arg1, WCGGGUIWndBattleTechnologyGridSubItem _arg2)
    {
        if (_arg1 == null || _arg2 == null)
        {
            Debug.LogError("QuickSort judgeDeal has Error occurred,some arg is null");
            return false;
        }

        if (_arg1.OperationPriority() == 0 && _arg2.OperationPriority() != 0)
        {
            return false;
        }

        if (_arg1.OperationPriority() != 0 && _arg2.OperationPriority() == 0)
        {
            return true;
        }

        if (_arg1.OperationPriority() < _arg2.OperationPriority())
        {
            return true;
        }
        else if (_arg1.OperationPriority() == _arg2.OperationPriority())
        {
            if (_arg1.ActorID() < _arg2.ActorID())
            {
                return true;
            }
            else
            {
                return false;
            }
        }

        return false;
    }

    #endregion

    /// <summary>
    /// Switches the visible bucket: the previous bucket is hidden first, then every bucket matching
    /// location, recommend condition and tab type is shown. If several match, all are shown and the
    /// last becomes current; if none match, the previous bucket stays current but hidden.
    /// </summary>
    public void refreshAllItem(long _cityLevel, EWCGActorLocation _location, EWCGTechnologyTabType _technologyTabType)
    {
        if (_m_sTechnologyTagInfoList == null)
        {
            return;
        }

        if (_m_sLastTechnologyTagInfo != null && _m_sLastTechnologyTagInfo.BattleTechnologyGridSubItemList != null)
        {
            for (int k = 0; k < _m_sLastTechnologyTagInfo.BattleTechnologyGridSubItemList.Count; k++)
            {
                _m_sLastTechnologyTagInfo.BattleTechnologyGridSubItemList[k].hideWnd();
            }
        }

        for (int i = 0; i < _m_sTechnologyTagInfoList.Count; i++)
        {
            TechnologyTagInfo tempInfo = _m_sTechnologyTagInfoList[i];

            // A null bucket, or one whose list discardList has nulled, ends the whole refresh
            // here.
            if (tempInfo == null || tempInfo.BattleTechnologyGridSubItemList == null)
            {
                return;
            }

            if (tempInfo.LocationType == _location && tempInfo.Recommend_condition == _cityLevel &&
                tempInfo.TechnologyType == _technologyTabType)
            {
                for (int j = 0; j < tempInfo.BattleTechnologyGridSubItemList.Count; j++)
                {
                    tempInfo.BattleTechnologyGridSubItemList[j].showWnd();
                }

                _m_sLastTechnologyTagInfo = tempInfo;
            }
        }
    }

    /// <summary>
    /// Each sub-window is discarded once, through the outer list, and each bucket is then only
    /// emptied, because buckets hold references to those same items. The outer list and the actor
    /// list end up null, so initGrid, both card handlers and the forwarding loops return early
    /// afterwards.
    /// </summary>
    private void _clearAllActor()
    {
        if (_m_wBattleTechnologyGridSubItemList != null)
        {
            for (int i = 0; i < _m_wBattleTechnologyGridSubItemList.Count; i++)
            {
                var item = _m_wBattleTechnologyGridSubItemList[i];
                if (item == null)
                {
                    continue;
                }

                item.discard();
            }

            _m_wBattleTechnologyGridSubItemList.Clear();
            _m_wBattleTechnologyGridSubItemList = null;
        }

        if (_m_sTechnologyTagInfoList != null)
        {
            for (int i = 0; i < _m_sTechnologyTagInfoList.Count; i++)
            {
                var item = _m_sTechnologyTagInfoList[i];
                if (item == null)
                {
                    continue;
                }

                item.discardList();
            }
        }

        if (_m_lActorRefList != null)
        {
            _m_lActorRefList.Clear();
        }

        _m_lActorRefList = null;
    }

    public void addNewTagInfo(EWCGActorLocation _locationType, int _recommend_condition,
        EWCGTechnologyTabType _technologyTabType)
    {
        // Must run after _onWndInitDone creates the list and before initGrid, since only buckets
        // present then receive initGrid's items; repeated keys create separate buckets.
        _m_sTechnologyTagInfoList.Add(new TechnologyTagInfo(_locationType, _recommend_condition, _technologyTabType));
    }

    /// <summary>
    /// Each bucket gets three independent checks: ALL buckets take every item, RECOMMOND buckets
    /// take items whose grid has a recommended operation, and any bucket whose location and
    /// recommend condition equal the item's takes it.
    /// </summary>
    private void _classifyIntoStructure(WCGGGUIWndBattleTechnologyGridSubItem _item)
    {
        if (_m_sTechnologyTagInfoList == null)
        {
            return;
        }

        for (int i = 0; i < _m_sTechnologyTagInfoList.Count; i++)
        {
            var tempInfo = _m_sTechnologyTagInfoList[i];

            if (tempInfo.TechnologyType == EWCGTechnologyTabType.ALL)
            {
                tempInfo.addItem(_item);
            }

            if (tempInfo.TechnologyType == EWCGTechnologyTabType.RECOMMOND && _checkRecItem(_item, tempInfo))
            {
                tempInfo.addItem(_item);
            }

            if (tempInfo.LocationType == _item.getLocationType() &&
                tempInfo.Recommend_condition == _item.Recommend_condition())
            {
                tempInfo.addItem(_item);
            }
        }
    }

    //检查item的科技树组内是否有需要被推荐的化身
    private bool _checkRecItem(WCGGGUIWndBattleTechnologyGridSubItem _item, TechnologyTagInfo _tempInfo)
    {
        // A missing grid or item list counts as not recommended; otherwise the first operation
        // with recommond_or_not set returns true.
        if (_item == null || _tempInfo == null)
        {
            return false;
        }

        if (_item.BattleTechnologyItemsGrid == null)
        {
            return false;
        }

        List<WCGGGUIWndCommonTechnologyItem> tempList = _item.BattleTechnologyItemsGrid.TechnologItemList;

        if (tempList == null)
        {
            return false;
        }

        for (int i = 0; i < tempList.Count; i++)
        {
            if (tempList[i].Operation.recommond_or_not)
            {
                return true;
            }
        }

        return false;
    }

    //检查所有SubItem的后置进度条进度以及是否可解锁
    public void checkAllSubItemProgressAndState()
    {
        // Only the current bucket is updated, so other buckets are not refreshed until they are
        // shown; nothing runs before the first refresh or after discardList.
        if (_m_sLastTechnologyTagInfo == null || _m_sLastTechnologyTagInfo.BattleTechnologyGridSubItemList == null)
        {
            return;
        }

        var tempList = _m_sLastTechnologyTagInfo.BattleTechnologyGridSubItemList;
        for (int i = 0; i < tempList.Count; i++)
        {
            tempList[i].checkAllOperationProgressAndState();
        }
    }

    //检查所有的SubItem标签选中状态

    private void _checkTagSelectState()
    {
        // Applies only to a RECOMMOND bucket: each of its sub-windows shows or hides itself by
        // whether its grid still reports a recommended operation, so items can leave the tab as
        // recommendations change.
        if (_m_sLastTechnologyTagInfo == null)
        {
            return;
        }

        if (_m_sLastTechnologyTagInfo.TechnologyType != EWCGTechnologyTabType.RECOMMOND)
        {
            return;
        }


        if (_m_sLastTechnologyTagInfo.BattleTechnologyGridSubItemList == null ||
            _m_sLastTechnologyTagInfo.BattleTechnologyGridSubItemList.Count == 0)
        {
            return;
        }

        for (int i = 0; i < _m_sLastTechnologyTagInfo.BattleTechnologyGridSubItemList.Count; i++)
        {
            _m_sLastTechnologyTagInfo.BattleTechnologyGridSubItemList[i].checkRecommonOperationState();
        }
    }

    public void Tick()
    {
        // Nothing updates while the technology trees window is hidden; the progress pass runs
        // before the visibility pass, which can hide items that refreshAllItem showed.
        if (!WCGGGUIWndBattleTechnologyTrees.instance.isShow)
        {
            return;
        }

        checkAllSubItemProgressAndState();
        if (_m_sLastTechnologyTagInfo != null
            && _m_sLastTechnologyTagInfo.TechnologyType == EWCGTechnologyTabType.RECOMMOND)
        {
            _checkTagSelectState();
        }
    }

    /// <summary>
    /// Runs on a card replacement: every sub-window showing the replaced actor's id is
    /// re-initialized with the new actor, and the list is then re-sorted along with its transforms.
    /// Buckets hold the same item objects, so they see the new actor without being classified
    /// again.
    /// </summary>
    private void changeSubItemData(WCGActorRefObj _fromAcotrRef, WCGActorLevel _fromActorLevel,
        WCGActorRefObj _toActorRef,
        WCGActorLevel _toActorLevel)
    {
        if (_m_wBattleTechnologyGridSubItemList == null)
        {
            return;
        }

        for (int i = 0; i < _m_wBattleTechnologyGridSubItemList.Count; i++)
        {
            var item = _m_wBattleTechnologyGridSubItemList[i];
            if (item == null)
            {
                continue;
            }

            if (item.ActorID() == _fromAcotrRef.id)
            {
                item.initItemsGrid(_toActorRef);
            }
        }

        _sortAllSubItem(_m_wBattleTechnologyGridSubItemList, _m_wBattleTechnologyGridSubItemList.Count);
    }

    /// <summary>
    /// Runs when an actor joins the team: the reference is appended and the actor list re-sorted,
    /// then a new sub-window is created, initialized and classified into the current buckets.
    /// Re-sorting the sub-window list afterwards moves its transform into its ranked place.
    /// </summary>
    private void _addNewSubItemData(WCGActorRefObj _acotrRef, WCGActorLevel _actorLevel)
    {
        if (_m_lActorRefList == null)
        {
            return;
        }

        _m_lActorRefList.Add(_acotrRef);

        _sortAllActorRef(_m_lActorRefList, _m_lActorRefList.Count);

        WCGGGUIWndBattleTechnologyGridSubItem tempItem = addItemWnd();

        if (tempItem != null)
        {
            tempItem.initItemsGrid(_acotrRef);
            _classifyIntoStructure(tempItem);
        }

        _sortAllSubItem(_m_wBattleTechnologyGridSubItemList, _m_wBattleTechnologyGridSubItemList.Count);
    }

    /// <summary>
    /// Forwards the completed operation to every sub-window, so hidden ones receive it too.
    /// </summary>
    public void onActorOperationComplete(WCGActorLogic _logic, WCGActorOperation _operation)
    {
        if (_m_wBattleTechnologyGridSubItemList == null)
        {
            return;
        }

        for (int i = 0; i < _m_wBattleTechnologyGridSubItemList.Count; i++)
        {
            _m_wBattleTechnologyGridSubItemList[i].onActorOperationComplete(_logic, _operation);
        }
    }

    /// <summary>
    /// Forwards a full refresh to every sub-window, including hidden ones and the race-city item.
    /// </summary>
    public void onRefreshAllItem()
    {
        if (_m_wBattleTechnologyGridSubItemList == null)
        {
            return;
        }

        for (int i = 0; i < _m_wBattleTechnologyGridSubItemList.Count; i++)
        {
            _m_wBattleTechnologyGridSubItemList[i].onRefreshAllItem();
        }
    }
}

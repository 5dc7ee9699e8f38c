/*
 * Bar of recommended operations shown during battle. The bar is a lazily kept singleton on the
 * normal layer that forwards each request to one grid sub window, and the grid owns the list of
 * item windows. New operation infos arrive through changeOpItem and are added until the list
 * reaches its cap; after that, a new info can only take the place of a lower-ranked item that has
 * not started. Items leave the list when their completion callback fires, when the same actor
 * confirms another operation, when a cancel reports them still enabled, or through
 * removeOperation. The item list and the grid's child windows are changed together so they stay in
 * step.
 */
using UnityEngine;
using System.Collections.Generic;
using GarvaFen;

public class WCGGGUIWndBattleRecOperationBar : _ATALBasicUIWnd<WCGGGUIMonoBattleRecOperationBar>
{
    /// <summary>
    /// Created only when the mono has a grid part; every forwarding method returns early while it
    /// is null.
    /// </summary>
    private WCGGGUIWndBattleRecOperationGrid _m_wRecOperationGrid = null;
    /// <summary>
    /// Built when the type loads; the getter rebuilds it only if it has been set to null.
    /// </summary>
    private static WCGGGUIWndBattleRecOperationBar _g_instance = new WCGGGUIWndBattleRecOperationBar();
    protected WCGGGUIWndBattleRecOperationBar()
        : base(EALUIWndLayer.NORMAL)
    {
    }
    public static WCGGGUIWndBattleRecOperationBar instance
    {
        get
        {
            if (_g_instance == null)
            {
                _g_instance = new WCGGGUIWndBattleRecOperationBar();
            }
            return _g_instance;
        }
    }

    public WCGGGUIWndBattleRecOperationGrid RecOperationGrid
    {
        get { return _m_wRecOperationGrid; }
    }

    protected override string _monoAssetPath
    {
        get { return WCGGGUIMonoBattleRecOperationBar.assetPath; }
    }
    protected override string _monoObjName
    {
        get { return WCGGGUIMonoBattleRecOperationBar.objName; }
    }
    protected override ALResourceCore _resourceCore
    {
        get { return WCGGameResCore.instance; }
    }
    /// <summary>
    /// The grid is its own sub window, so showing the bar must also show it explicitly.
    /// </summary>
    protected override void _onShowWnd()
    {
        if (_m_wRecOperationGrid != null)
        {
            _m_wRecOperationGrid.showWnd();
        }
    }
    protected override void _onHideWnd()
    {
    }
    protected override void _onReset()
    {
        if (_m_wRecOperationGrid != null)
        {
            _m_wRecOperationGrid.resetWnd();
        }

    }
    protected override void _onDiscard()
    {
        if (_m_wRecOperationGrid != null)
        {
            _m_wRecOperationGrid.discard();
        }
        _m_wRecOperationGrid = null;
    }
    protected override void _onWndInitDone()
    {
        if (null == wnd)
        {
            return;
        }
     
        if (wnd.technologyTreesBtn != null)
        {
            ALUGUICommon.combineBtnClick(wnd.technologyTreesBtn, _onTechnologyTreesBtnClick);
        }

        if (null != wnd.recOperationGrid)
        {
            _m_wRecOperationGrid = new WCGGGUIWndBattleRecOperationGrid(wnd.recOperationGrid);
        }
    }

    /// <summary>
    /// Progress bars are only redrawn while the bar is visible.
    /// </summary>
    public void RefreWnd()
    {
        if (_m_wRecOperationGrid != null && isShow)
        {
           _m_wRecOperationGrid.RefreshWnd();
        }
    }
    /// <summary>
    /// Opens the technology tree window's singleton; the bar itself is left as it is.
    /// </summary>
    private void _onTechnologyTreesBtnClick(GameObject _go)
    {
        WCGGGUIWndBattleTechnologyTrees.instance.showWnd();
    }
	
	/// <summary>
	/// Passes the whole candidate list on; the grid decides which entries become items.
	/// </summary>
	public void changeOpItem(List<Actor3DRecOpInfo> _CanRecOplist){
		if(_m_wRecOperationGrid != null){
			_m_wRecOperationGrid.refreshOperation (_CanRecOplist);
		}
	}
    
    public void onActorOperationComplete(WCGActorLogic _logic, WCGActorOperation _actorOperation, long _timeline)
    {
        if (_m_wRecOperationGrid == null)
        {
            return;
        }
        _m_wRecOperationGrid.onActorOperationComplete(_logic, _actorOperation, _timeline);
    }

    public void onActorOperationCancel(WCGActorLogic _logic, WCGActorOperation _actorOperation)
    {
        if (_m_wRecOperationGrid == null)
        {
            return;
        }
        _m_wRecOperationGrid.onActorOperationCancel(_logic, _actorOperation);
    }

    /// <summary>
    /// Used after an item's confirm button. Items for the same actor with the same operation switch
    /// to their in-operation view, and that actor's other items are removed.
    /// </summary>
    public void removeSameActorOperation(WCGGGUIWndBattleRecOperationItem _item)
    {
        if (_m_wRecOperationGrid == null)
        {
            return;
        }
        _m_wRecOperationGrid.removeSameActorOperation(_item);
    }

    public void removeSameActorOperation(Actor3DRecOpInfo _recOpinfo)
    {
        if (_m_wRecOperationGrid == null)
        {
            return;
        }
        _m_wRecOperationGrid.removeSameActorOperation(_recOpinfo);
    }

    public void removeOperation(Actor3DRecOpInfo _itemInfo)
    {
        if (_m_wRecOperationGrid == null)
        {
            return;
        }
        _m_wRecOperationGrid.RemoveOperation(_itemInfo);
    }
    
    /// <summary>
    /// Shows or hides the technology tree button; does nothing before the mono is loaded.
    /// </summary>
    public void setTechnologyBtnEnable(bool _isShow)
    {
        if (wnd == null)
        {
            return;
        }
        ALUGUICommon.setGameObjEnable(wnd.technologyTreesBtn, _isShow);
    }

}

/// <summary>
/// Container of operation item windows. _m_wRecOperationItemList mirrors the children created
/// through addItemWnd, so every removal calls both removeItemWnd and List.Remove.
/// </summary>
public class WCGGGUIWndBattleRecOperationGrid : _ATALUGUISubWndBasicContainer<WCGGGUIMonoBattleRecOperationItem, WCGGGUIMonoBattleRecOperationGrid, WCGGGUIWndBattleRecOperationItem>
{
    /// <summary>
    /// Null until init completes; refreshOperation creates it if it is still null.
    /// </summary>
    private List<WCGGGUIWndBattleRecOperationItem> _m_wRecOperationItemList = null;
    /// <summary>
    /// Cap checked by recOperationListIsFull. It stays 0 until init finds the settings entry, and
    /// while it is 0 any existing list counts as full.
    /// </summary>
    private int _m_ItemMaxNum = 0;
    private WCGGeneralRefObj general;
    /// <summary>
    /// Scratch reference reused by onActorOperationCancel's loop.
    /// </summary>
    private WCGGGUIWndBattleRecOperationItem _m_eTempRecOeprationItem;
    private bool _m_bIsSelectBar;

    public WCGGGUIWndBattleRecOperationGrid(WCGGGUIMonoBattleRecOperationGrid _wnd)
        : base(_wnd)
    {

    }

    /// <summary>
    /// Called by the base container when it needs a new child; the completion callback is wired
    /// later in refreshOperation.
    /// </summary>
    protected override WCGGGUIWndBattleRecOperationItem _createItemWnd(WCGGGUIMonoBattleRecOperationItem _itemMono)
    {
        WCGGGUIWndBattleRecOperationItem recOperationItem = new WCGGGUIWndBattleRecOperationItem(_itemMono);

        return recOperationItem;
    }

    /// <summary>
    /// Only the list is cleared and dropped; the item windows are not removed here.
    /// </summary>
    protected override void _onDiscard()
    {
        if (_m_wRecOperationItemList != null)
        {
            _m_wRecOperationItemList.Clear();
        }
        _m_wRecOperationItemList = null;
    }

    protected override void _onHideWnd()
    {
    }

    protected override void _onReset()
    {
        if (_m_wRecOperationItemList != null)
        {
            _m_wRecOperationItemList.Clear();
        }

    }

    protected override void _onShowWnd()
    {
    }

    protected override void _onWndInitDone()
    {
        if (null == wnd)
        {
            return;
        }
        _m_wRecOperationItemList = new List<WCGGGUIWndBattleRecOperationItem>();

        // Looks up the general settings entry by its fixed key. If the entry is missing, the cap
        // stays 0.
        general = WCGSingleton<WCGRefCoreMgr>.instance.generalMap.getRef(1000L);

        if (general == null)
        {
            return;
        }

        _m_ItemMaxNum = general.pre_operation_num;
        // The configured pre_operation_num is overwritten, so the list holds at most two items.
        _m_ItemMaxNum = 2;
    }

    private void _refreshItemState(WCGGGUIWndBattleRecOperationItem _item)
    {
        if (_item == null)
        {
            return;
        }
        _item.RefreshItemInfo();
    }

    /// <summary>
    /// Matches by reference only, so an equal but separate info object returns false.
    /// </summary>
    public bool checkPreOperationExistence(Actor3DRecOpInfo _info)
    {
        if (_m_wRecOperationItemList == null)
        {
            return false;
        }
        for (int i = 0; i < _m_wRecOperationItemList.Count; i++)
        {
            if (_m_wRecOperationItemList[i].RecOperationInfo != null && _m_wRecOperationItemList[i].RecOperationInfo == _info)
            { 
                return true;
            }
        }
        return false;
    }

    /// <summary>
    /// Walks the candidates in order. Null entries are skipped, as are ones already represented
    /// (the same info object, or an item for the same actor still on the way). While below the cap,
    /// a new child is added, initialised, hooked to _operationCompleteChg and appended. Once full,
    /// a candidate can only reuse an existing item picked by _replaceOrNot. If no item can be
    /// replaced, or the container gives no new child, the rest of the list is not processed.
    /// Example with cap 2: of three fresh infos, two fill the list, and the third replaces one only
    /// if it ranks ahead of an item with no progress.
    /// </summary>
    public void refreshOperation(List<Actor3DRecOpInfo> _opInfoList)
    {
        if (_opInfoList == null)
        {
            return;
        }

        if (_m_wRecOperationItemList == null)
        {
            _m_wRecOperationItemList = new List<WCGGGUIWndBattleRecOperationItem>();
        }
        for (int i = 0; i < _opInfoList.Count; i++)
        {
            Actor3DRecOpInfo _info = _opInfoList[i];
            if(_info == null)
            {
                continue;
            }
			if(_findWndItemWithOpInfo(_info)!=null)continue;
			
            if (recOperationListIsFull())
            {
                WCGGGUIWndBattleRecOperationItem item = _replaceOrNot(_info);
				if(item == null){
					return;
				}
				// A reused item keeps the completion callback it got when first added, so it is
				// not subscribed again.
				item.InitItemInfo(_info);
            }
            else
            {
                WCGGGUIWndBattleRecOperationItem item = addItemWnd();
                if (item == null)
                {
                    return;
                }
                item.InitItemInfo(_info);
                item.OperationCompleteChg += _operationCompleteChg;
                _m_wRecOperationItemList.Add(item);
            }
        }

    }
    /// <summary>
    /// Returns the first item, in list order, whose info ranks below the candidate and whose
    /// progress rate is 0. Items with any progress are never replaced.
    /// </summary>
    private WCGGGUIWndBattleRecOperationItem _replaceOrNot(Actor3DRecOpInfo _info)
    {
        if (_m_wRecOperationItemList == null)
        {
            return null;
        }
		for(int i =0;i<_m_wRecOperationItemList.Count;i++){
		WCGGGUIWndBattleRecOperationItem _operation = _m_wRecOperationItemList[i];
            if (_operation == null)
            {
                continue;
            }
            if (_checkPriority(_info, _operation.RecOperationInfo) && _operation.RecOperationInfo.processRate() == 0)
            {
                return _operation;
            }
        }
        return null;
    }
    
    /// <summary>
    /// True when _arg1 ranks ahead of _arg2: the smaller Priority wins, and on equal Priority the
    /// smaller ActorRefID wins. Example: priorities 1 versus 3 give true; 2 versus 2 with actor ids
    /// 5 versus 7 give true; an exact tie gives false.
    /// </summary>
    private bool _checkPriority (Actor3DRecOpInfo _arg1,Actor3DRecOpInfo _arg2)
    {
        if(_arg1.Priority<_arg2.Priority)
        {
            return true;
        }
        else if(_arg1.Priority==_arg2.Priority)
        {
            if(_arg1.ActorRefID<_arg2.ActorRefID)
            {
                return true;
            }
            return false;
        }
        else
        {
            return false;
        }
    }

    /// <summary>
    /// Completion callback raised by an item; it removes both the child window and the list entry.
    /// </summary>
    private void _operationCompleteChg(WCGGGUIWndBattleRecOperationItem _item)
    {
        if (_m_wRecOperationItemList == null)
        {
            return;
        }

        removeItemWnd(_item);
        _m_wRecOperationItemList.Remove(_item);
    }

    public void removeSameActorOperation(Actor3DRecOpInfo _opInfo)
    {
        _removeSameActorOperation(_opInfo);
    }

    public void removeSameActorOperation(WCGGGUIWndBattleRecOperationItem _item)
    {
        if (_item == null || _item.RecOperationInfo == null)
        {
            return;
        }
        _removeSameActorOperation(_item.RecOperationInfo);
        
    }

    /// <summary>
    /// For every item of the same actor, the one with the same operationId switches to its
    /// in-operation view and stays, and the others are removed. After a removal the index steps
    /// back one, so the item that moved into slot i is still checked. Items whose info or operation
    /// is null are left alone, as are all items when _opInfo has no operation.
    /// </summary>
    private void _removeSameActorOperation(Actor3DRecOpInfo _opInfo)
    {
        if (_opInfo == null || _m_wRecOperationItemList == null)
        {
            return;
        }
		for(int i=0;i<_m_wRecOperationItemList.Count;i++){
		WCGGGUIWndBattleRecOperationItem recItem = _m_wRecOperationItemList[i];
		if(recItem == null || recItem.RecOperationInfo == null || recItem.RecOperationInfo.Operation == null || _opInfo.Operation == null || recItem.RecOperationInfo.ActorRefID != _opInfo.ActorRefID)continue;
		if(recItem.RecOperationInfo.Operation.operationId == _opInfo.Operation.operationId){
			recItem.chgView(true);
			continue;
		}
		removeItemWnd(recItem);
		_m_wRecOperationItemList.Remove(recItem);
		i--;
		}
    }

    /// <summary>
    /// Removes at most one item, the one _findWndItemWithOpInfo returns; no match does nothing.
    /// </summary>
    public void RemoveOperation(Actor3DRecOpInfo _opInfo)
    {
        if (_opInfo == null || _m_wRecOperationItemList == null)
        {
            return;
        }
        WCGGGUIWndBattleRecOperationItem item = _findWndItemWithOpInfo(_opInfo);
		if(item == null)return;
        removeItemWnd(item);
        _m_wRecOperationItemList.Remove(item);
    }

    /// <summary>
    /// Checks items in order and returns the first one that holds this exact info, or that belongs
    /// to the same actor and is ON_THE_WAY. Scanning stops with null at the first item that has no
    /// info.
    /// </summary>
    private WCGGGUIWndBattleRecOperationItem _findWndItemWithOpInfo(Actor3DRecOpInfo _opInfo)
    {
        if (_m_wRecOperationItemList == null)
        {
            return null;
        }

        if (_opInfo == null)
        {
            return null;
        }
		for(int i =0;i<_m_wRecOperationItemList.Count;i++){
		WCGGGUIWndBattleRecOperationItem _item = _m_wRecOperationItemList[i];
            Actor3DRecOpInfo _itemInfo = _item.RecOperationInfo;
            if (_itemInfo == null)
            {
                return null;
            }
            if (_itemInfo == _opInfo)
            {
                return _item;
            }
            if (_itemInfo.ActorRefID == _opInfo.ActorRefID && _itemInfo.Complete == EWCGOperationStateType.ON_THE_WAY)
            {
                return _item;
            }
        }
        return null;
    }

    /// <summary>
    /// Redraws each item's progress through _refreshItemState.
    /// </summary>
    public void RefreshWnd()
    {
        refreshAllItem(_refreshItemState);
    }

    /// <summary>
    /// Before the list exists, this logs an error and reports not full.
    /// </summary>
    public bool recOperationListIsFull()
    {
        if (_m_wRecOperationItemList == null)
        {
            Debug.LogError("PreOperationItemDic does not init!check data!");
            return false;
        }
		
        return _m_wRecOperationItemList.Count >= _m_ItemMaxNum;
    }

    /// <summary>
    /// Every item receives the event and checks for itself whether the actor and operation are its
    /// own.
    /// </summary>
    public void onActorOperationComplete(WCGActorLogic _logic, WCGActorOperation _actorOperation, long _timeline)
    {
        if (_m_wRecOperationItemList == null)
        {
            return;
        }
		for(int i=0;i<_m_wRecOperationItemList.Count;i++){
			WCGGGUIWndBattleRecOperationItem _item = _m_wRecOperationItemList[i];
            if (_item != null)
            {
                _item.operationChgeDelegate(_logic, _actorOperation, _timeline);
            }
        }
    }

    /// <summary>
    /// An item is dropped when operationCancel returns true, which happens when the cancelled
    /// operation matched it and its info's checkEnable passed.
    /// </summary>
    public void onActorOperationCancel(WCGActorLogic _logic, WCGActorOperation _actorOperation)
    {
        if (_m_wRecOperationItemList == null)
        {
            return;
        }
        for (int j=0;j<_m_wRecOperationItemList.Count;j++){
			_m_eTempRecOeprationItem = _m_wRecOperationItemList[j];
            if (_m_eTempRecOeprationItem != null)
            {
                if (_m_eTempRecOeprationItem.operationCancel(_logic, _actorOperation))
                {
                    _m_wRecOperationItemList.Remove(_m_eTempRecOeprationItem);
                    removeItemWnd(_m_eTempRecOeprationItem);
                }
            }
        }
    }
}

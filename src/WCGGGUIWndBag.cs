/*
 * Drives the bag screen, a single window created on first use of instance. Once its asset has
 * loaded, it wraps each tab in a controller with a click handler and creates the item grid. It
 * also subscribes to the bag manager's add, remove and update events and hooks up the return
 * button. Each show resets the filter to NONE, highlights the matching tab, hands the grid the
 * manager's list for that type and refreshes the tab badges. Item events reach the grid only when
 * they pass the current filter, and adds and removes also refresh the badges. Hiding deselects the
 * tabs, and discarding tears down the sub-wrappers and the subscriptions.
 */
using System.Collections.Generic;
using UnityEngine;
using GarvaFen;

public class WCGGGUIWndBag : _AWCGGGUIBasicWnd<WCGGGUIMonoBag>
{
    /// <summary>
    /// The type that currently filters the grid. NONE means no filter, so every item passes
    /// _needUpdateItem.
    /// </summary>
    private EWCGBagItemType _m_eSelectItemType;
    private WCGGGUIWndBagTab _m_wCurTab;
    private List<WCGGGUIWndBagTab> _m_lTabList;
    private WCGGGUIWndBagItemGrid _m_wItemGrid;
    private static WCGGGUIWndBag _m_gInstance;

    public WCGGGUIWndBag(EALUIWndLayer _layer) : base(_layer)
    {
    }

    public static WCGGGUIWndBag instance
    {
        get
        {
            if (_m_gInstance == null)
            {
                _m_gInstance = new WCGGGUIWndBag(EALUIWndLayer.NORMAL);
            }
            return _m_gInstance;
        }
    }

    protected override string _monoAssetPath
    {
        get { return WCGGGUIMonoBag.assetPath; }
    }
    protected override string _monoObjName
    {
        get { return WCGGGUIMonoBag.objName; }
    }
    protected override ALResourceCore _resourceCore
    {
        get { return WCGGameResCore.instance; }
    }

    /// <summary>
    /// Subscriptions are removed here rather than on hide, so a hidden bag window still receives
    /// item events and keeps its grid list current.
    /// </summary>
    protected override void _onDiscard()
    {
        if (_m_wItemGrid != null)
        {
            _m_wItemGrid.discard();
            _m_wItemGrid = null;
        }
        if (_m_lTabList != null)
        {
            for (int i = 0, imax = _m_lTabList.Count; i < imax; i++)
            {
                _m_lTabList[i].discard();
            }
            _m_lTabList.Clear();
            _m_lTabList = null;
        }
        _m_wCurTab = null;
        WCGSingleton<WCGBagMgr>.instance.addItemEvent -= _onAddItem;
        WCGSingleton<WCGBagMgr>.instance.removeItemEvent -= _onRemoveItem;
        WCGSingleton<WCGBagMgr>.instance.updateItemEvet -= _onUpdateItem;
    }

    protected override void _onHideWnd()
    {
        // _resetTab first turns off the toggle of the previously current tab. Clearing _m_wCurTab
        // afterwards drops any tab it matched for NONE, so the window is left with no current tab
        // while hidden.
        _resetTab(EWCGBagItemType.NONE);
        _m_wCurTab = null;
        if (_m_wItemGrid != null)
        {
            _m_wItemGrid.hideWnd();
        }
    }

    protected override void _onReset()
    {
        if (_m_wItemGrid != null)
        {
            _m_wItemGrid.resetWnd();
        }
    }

    protected override void _onShowWnd()
    {
        if (_m_wItemGrid != null)
        {
            _m_wItemGrid.showWnd();
        }
        // Every show starts unfiltered. This selects the tab whose classif is NONE, if there is
        // one, and loads the manager's NONE list into the grid.
        setSelectItemType(EWCGBagItemType.NONE);
    }

    /// <summary>
    /// The tab highlight changes before the grid gets the new list, and the badges refresh last.
    /// The grid's setItemList selects its first item and pushes it to the detail bar.
    /// </summary>
    public void setSelectItemType(EWCGBagItemType _classif)
    {
        _m_eSelectItemType = _classif;
        _resetTab(_m_eSelectItemType);
        // This relies on the item grid created in _onWndInitDone.
        _m_wItemGrid.setItemList(WCGSingleton<WCGBagMgr>.instance.getItemListByType(_m_eSelectItemType));
        refreshTabRedTip();
    }

    /// <summary>
    /// Turns off the previous current tab, then turns on the first tab whose classif equals
    /// _classif. If no tab matches, _m_wCurTab keeps pointing at the old, now untoggled tab.
    /// Nothing happens if the tabs were never built.
    /// </summary>
    private void _resetTab(EWCGBagItemType _classif)
    {
        if (_m_lTabList == null)
        {
            return;
        }
        if (_m_wCurTab != null && _m_wCurTab.wnd != null)
        {
            _m_wCurTab.setToggleState(false);
        }

        WCGGGUIWndBagTab _wTab = null;
        for (int i = 0, imax = _m_lTabList.Count; i < imax; i++)
        {
            _wTab = _m_lTabList[i];
            if (_wTab == null || null == _wTab.wnd)
            {
                continue;
            }
            if (_wTab.wnd.classif == _classif)
            {
                _m_wCurTab = _wTab;
                _m_wCurTab.setToggleState(true);
                break;
            }
        }
    }

    protected override void _onWndInitDone()
    {
        if (wnd.tabList != null)
        {
            _m_lTabList = new List<WCGGGUIWndBagTab>();
            for (int i = 0, imax = wnd.tabList.Count; i < imax; i++)
            {
                WCGGGUIWndBagTab _wTab = new WCGGGUIWndBagTab(wnd.tabList[i]);
                _m_lTabList.Add(_wTab);
                // Tabs keep the order of wnd.tabList, and every one reports clicks to _onTabClick.
                _wTab.regClickEvent(_onTabClick);
            }
        }

        if (wnd.itemGrid != null)
        {
            _m_wItemGrid = new WCGGGUIWndBagItemGrid(wnd.itemGrid);
        }

        // These subscriptions pair with the removals in _onDiscard.
        WCGSingleton<WCGBagMgr>.instance.updateItemEvet += _onUpdateItem;
        WCGSingleton<WCGBagMgr>.instance.addItemEvent += _onAddItem;
        WCGSingleton<WCGBagMgr>.instance.removeItemEvent += _onRemoveItem;

        ALUGUICommon.combineBtnClick(wnd.returnBtn,_onReturnBtnClick);
    }

    /// <summary>
    /// Clears all red tips, asks the bag manager to record the leaving time, then rolls the UI
    /// queue back as an Esc press would.
    /// </summary>
    private void _onReturnBtnClick(GameObject _btn)
    {
        WCGSingleton<WCGBagRedTipMgr>.instance.clear();
        WCGSingleton<WCGBagMgr>.instance.reqUpdateLeaveBagTime();
        WCGSingleton<WCGGUIQueueMgr>.instance.DoUIRollBackByEsc();
    }

    /// <summary>
    /// A click on the type already selected is ignored. Before switching, the red tip count of the
    /// tab being left is cleared, so its badge drops once the user moves away from it.
    /// </summary>
    private void _onTabClick(WCGGGUIWndBagTab _tab)
    {
        if (_tab == null || null == _tab.wnd)
        {
            return;
        }
        if (_m_eSelectItemType == _tab.wnd.classif)
        {
            return;
        }
        if (_m_wCurTab != null && _m_wCurTab.wnd != null)
        {
            WCGSingleton<WCGBagRedTipMgr>.instance.clearTabRedTipNum(_m_wCurTab.wnd.classif);
        }
        setSelectItemType(_tab.wnd.classif);
    }

    private void _onUpdateItem(WCGBagItem _item)
    {
        if (_needUpdateItem(_item))
        {
            _m_wItemGrid.updateItem(_item);
        }
    }

    /// <summary>
    /// Badges are refreshed even when the item is filtered out, because other tabs' counts may
    /// change.
    /// </summary>
    private void _onRemoveItem(WCGBagItem _item)
    {
        if (_needUpdateItem(_item))
        {
            _m_wItemGrid.removeItem(_item);
        }
        refreshTabRedTip();
    }

    private void _onAddItem(WCGBagItem _item)
    {
        if (_needUpdateItem(_item))
        {
            _m_wItemGrid.addItem(_item);
        }
        refreshTabRedTip();
    }

    /// <summary>
    /// For example, with NONE selected every item passes. With type X selected, only items whose
    /// itemRefObj.itemType is X pass.
    /// </summary>
    private bool _needUpdateItem(WCGBagItem _item)
    {
        return EWCGBagItemType.NONE == _m_eSelectItemType || _m_eSelectItemType == _item.itemRefObj.itemType;
    }

    /// <summary>
    /// This uses _m_lTabList without a null check. Each tab recomputes its own badge, and null
    /// entries are skipped.
    /// </summary>
    public void refreshTabRedTip()
    {
        WCGGGUIWndBagTab _wTab = null;
        for (int i = 0, imax = _m_lTabList.Count; i < imax; i++)
        {
            _wTab = _m_lTabList[i];
            if (_wTab == null)
            {
                continue;
            }
            _wTab.refreshRedTip();
        }
    }
}

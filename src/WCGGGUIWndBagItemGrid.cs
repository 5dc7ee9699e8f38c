/*
 * Holds the item list for the current bag filter and the selected item, and sizes a grid of cells
 * to the list length. A click, a new list, an add or a remove can change the selection. The new
 * selection is pushed to the detail bar singleton, but only while the bag window is shown. Adds go
 * through the bag manager's addItemToList so the manager decides where the item lands. Removes
 * move the selection to a neighbouring item.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using GarvaFen;

public class WCGGGUIWndBagItemGrid : _AWCGGGUIBasicGridSubWnd<WCGGGUIMonoBagGridItem, WCGGGUIMonoBagItemGrid, WCGGGUIWndBagGridItem>
{
    private List<WCGBagItem> _m_lItemList = new List<WCGBagItem>();
    private WCGBagItem _m_iCurSelectItem;

    public WCGGGUIWndBagItemGrid(WCGGGUIMonoBagItemGrid _containerMono) : base(_containerMono)
    {
    }

    protected override void _onDiscard()
    {
        _m_lItemList.Clear();
    }

    protected override void _onHideWnd()
    {
        _m_iCurSelectItem = null;
    }

    protected override void _onReset()
    {
    }

    protected override void _onShowWnd()
    {
    }

    protected override void _onWndInitDone()
    {
        setItemCount(0);
    }

    protected override WCGGGUIWndBagGridItem _createItemWnd(WCGGGUIMonoBagGridItem _itemMono)
    {
        WCGGGUIWndBagGridItem _wGridItem = new WCGGGUIWndBagGridItem(_itemMono);
        _wGridItem.regClickEvent(_onItemClick);
        return _wGridItem;
    }

    /// <summary>
    /// Indexes past the end of the list are skipped. A cell is highlighted when its item is the
    /// selected one.
    /// </summary>
    protected override void _refreshItemwnd(WCGGGUIWndBagGridItem _itemMono, int _itemIdx)
    {
        if (_itemIdx >= _m_lItemList.Count)
        {
            return;
        }
        _itemMono.setToggleState(_m_lItemList[_itemIdx] == _m_iCurSelectItem);
        _itemMono.refreshItem(_m_lItemList[_itemIdx]);
    }

    /// <summary>
    /// Clicking the selected item does nothing. The item being left is marked visited with the red
    /// tip manager and through isDetailVisited, and the tab badges refresh. A badge therefore
    /// clears when the user moves off an item, not when they select it.
    /// </summary>
    private void _onItemClick(int _itemIdx)
    {
        if (_m_lItemList[_itemIdx] == _m_iCurSelectItem)
        {
            return;
        }
        if (_m_iCurSelectItem != null)
        {
            WCGSingleton<WCGBagRedTipMgr>.instance.onItemVisited(_m_iCurSelectItem);
            WCGGGUIWndBag.instance.refreshTabRedTip();
            _m_iCurSelectItem.isDetailVisited = true;
        }
        _m_iCurSelectItem = _m_lItemList[_itemIdx];
        _refreshDetail();
        _refreshItems();
    }

    /// <summary>
    /// The grid takes the caller's list object without copying it, so later adds and removes here
    /// change that list. Clear runs on the previously held list before the swap. An empty list
    /// leaves nothing selected.
    /// </summary>
    public void setItemList(List<WCGBagItem> _itemList)
    {
        _m_lItemList.Clear();
        _m_lItemList = _itemList;
        if (_m_lItemList.Count > 0)
        {
            _m_iCurSelectItem = _m_lItemList[0];
        }
        else
        {
            _m_iCurSelectItem = null;
        }
        _refreshDetail();
        _refreshItems();
    }

    public void addItem(WCGBagItem _item)
    {
        WCGSingleton<WCGBagMgr>.instance.addItemToList(_item, _m_lItemList);
        // The first item added while nothing is selected becomes the selection. Otherwise the
        // selection and the detail bar stay as they are.
        if (_m_iCurSelectItem == null)
        {
            _m_iCurSelectItem = _item;
            _refreshDetail();
        }

        _refreshItems();
    }

    public void removeItem(WCGBagItem _removeItem)
    {
        int _curRemoveItemIdx = _getItemIdx(_removeItem);
        if (_curRemoveItemIdx >= 0)
        {
            _m_lItemList.RemoveAt(_curRemoveItemIdx);
        }

        int _tmpIdx = 0;
        //将要删除的有详细面板--则要对详细面板进行设定---移位
        if (_removeItem == _m_iCurSelectItem)
        {
            if (_curRemoveItemIdx >= _m_lItemList.Count)
            {
                _tmpIdx = _m_lItemList.Count - 1;
            }
            else
            {
                _tmpIdx = _curRemoveItemIdx;
            }
        }
        else
        {
            // Removing an unselected item looks the selection up again by itemId, because its
            // index may have shifted.
            _tmpIdx = _getItemIdx(_m_iCurSelectItem);
        }

        if (_tmpIdx >= 0 && _tmpIdx < _m_lItemList.Count)
        {
            _m_iCurSelectItem = _m_lItemList[_tmpIdx];
        }
        else
        {
            _m_iCurSelectItem = null;
        }

        _refreshDetail();
        _refreshItems();
    }

    public void updateItem(WCGBagItem _item)
    {
        forceRefreshItem(_getItemIdx(_item));
        if (_item == _m_iCurSelectItem)
        {
            _refreshDetail();
        }
    }

    /// <summary>
    /// Matches by itemId, not by reference, and returns the first match, or -1 for null or not
    /// found.
    /// </summary>
    private int _getItemIdx(WCGBagItem _item)
    {
        int _idx = -1;
        if (_item == null)
        {
            return _idx;
        }
        for (int i = 0; i < _m_lItemList.Count; i++)
        {
            if (_m_lItemList[i].itemId == _item.itemId)
            {
                _idx = i;
                break;
            }
        }
        return _idx;
    }

    private void _refreshItems()
    {
        if (null != wnd.noneItemsTips)
        {
            // The empty-list tip is shown with scale 1 and hidden with scale 0, rather than by
            // being deactivated.
            ALUGUICommon.setUIObjScale(wnd.noneItemsTips, _m_lItemList.Count > 0 ? 0f : 1f);
        }
        setItemCount(_m_lItemList.Count);
    }

    private void _refreshDetail()
    {
        // The detail bar is touched only while the bag window is shown, so item events arriving
        // while it is hidden don't open the panel.
        if (!WCGGGUIWndBag.instance.isShow)
        {
            return;
        }
        WCGGGUIWndBagDetailBar.instance.showWnd();
        WCGGGUIWndBagDetailBar.instance.init(_m_iCurSelectItem);
    }
}

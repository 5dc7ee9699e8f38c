/*
 * Grid of player resource cost entries. refreshWidnow takes either shop price entries or resource
 * cost entries, clears the grid, and adds one item window per non-null entry. Each item shows the
 * currency icon, the amount, and a text colour chosen by isResourceEnough. Item windows come from
 * the base container through addItemWnd, and _createItemWnd decides their type. The public list
 * created at init has its entries reset or discarded along with the grid, and is then emptied.
 */
using System.Collections.Generic;
using GarvaFen;
using UnityEngine;

public class WCGGGUIWndCommonPlayerResGrid : _AWCGGGUIBasicSubWndContainer<WCGGGUIMonoCommonBattleResItem, WCGGGUIMonoCommonPlayerResGrid, WCGGGUIWndCommonPlayerResItem>
{

    /// <summary>
    /// Created in _onWndInitDone and set back to null on discard. Both reset and discard skip null
    /// entries in it.
    /// </summary>
    public List<WCGGGUIWndCommonPlayerResItem> _m_lItemGroupList;
    
    public WCGGGUIWndCommonPlayerResGrid(WCGGGUIMonoCommonPlayerResGrid _containerMono) : base(_containerMono)
    {}

    #region override
    protected override WCGGGUIWndCommonPlayerResItem _createItemWnd(WCGGGUIMonoCommonBattleResItem _itemMono)
    {
        // Each item mono is wrapped in a player resource item window, which the refresh methods
        // then fill through setItem.
        return new WCGGGUIWndCommonPlayerResItem(_itemMono);
    }

    protected override void _onShowWnd()
    {
    }

    protected override void _onHideWnd()
    {
    }

    protected override void _onReset()
    {
        if (null != _m_lItemGroupList)
        {
            WCGGGUIWndCommonPlayerResItem _itemWnd = null;
            for (int i = 0; i < _m_lItemGroupList.Count; i++)
            {
                _itemWnd = _m_lItemGroupList[i];
                if (null == _itemWnd)
                {
                    continue;
                }
                _itemWnd.resetWnd();
            }
	        // Clearing after the reset loop leaves the list empty but still usable, whereas
	        // discard also drops the list itself.
	        _m_lItemGroupList.Clear();
        }
    }

    protected override void _onDiscard()
    {
        if (null != _m_lItemGroupList)
        {
            WCGGGUIWndCommonPlayerResItem _itemWnd = null;
            for (int i = 0; i < _m_lItemGroupList.Count; i++)
            {
                _itemWnd = _m_lItemGroupList[i];
                if (null == _itemWnd)
                {
                    continue;
                }
                _itemWnd.discard();
            }
	        _m_lItemGroupList.Clear();
            _m_lItemGroupList = null;
        }
    }

    protected override void _onWndInitDone()
    {
        if (null == wnd)
        {
            return;
        }
        
        _m_lItemGroupList = new List<WCGGGUIWndCommonPlayerResItem>();
    }
    #endregion

    public void refreshWidnow(List<WCGShopGoodsPriceInfo> _costList)
    {
        // Clearing first means a null list leaves an empty grid rather than stale entries.
        clearAll();
        if (null == _costList)
        {
            Debug.LogError("Item's CostList is null");
            return;
        }
        WCGGGUIWndCommonPlayerResItem _resItemWnd;
        WCGShopGoodsPriceInfo _costInfo = null;
        for (int i = 0; i < _costList.Count; i++)
        {
            _costInfo = _costList[i];
            if(null == _costInfo)
                continue;
            _resItemWnd = addItemWnd();
            // If the container yields no item window, that entry is skipped and the remaining
            // entries still show.
            if (null == _resItemWnd)
            {
                continue;
            }
            
            // The entry's subId is cast through int to a currency value. That same currency and
            // amount are then passed to isResourceEnough to pick the text colour.
            _resItemWnd.setItem((EWCGCurrency)((int)_costInfo.subId),_costInfo.num);

            _resItemWnd.refreshTextColor(
                WCGSingleton<WCGPlayerResourceMgr>.instance.isResourceEnough(
                    (EWCGCurrency) ((int) _costInfo.subId)
                    , _costInfo.num
                    , true));
        }
    }
    
    public void refreshWidnow(List<WCGResCostInfo> _resCostList)
    {
        clearAll();
        if (null == _resCostList)
        {
            Debug.LogError("Item's CostList is null");
            return;
        }
        WCGGGUIWndCommonPlayerResItem _resItemWnd;
        WCGResCostInfo _costInfo = null;
        ItemData _itemData = null;
        for (int i = 0; i < _resCostList.Count; i++)
        {
            _costInfo = _resCostList[i];
            if(null == _costInfo)
                continue;
            _resItemWnd = addItemWnd();
            if (null == _resItemWnd)
            {
                continue;
            }

            // Unlike the shop overload, the currency and amount come from an ItemData built from
            // the uniform item id and count, not from the cost entry directly.
            _itemData = new ItemData(_costInfo.uniform_item_id, _costInfo.num);
            _resItemWnd.setItem((EWCGCurrency)((int)_itemData.subId),_itemData.getCount());

            _resItemWnd.refreshTextColor(
                WCGSingleton<WCGPlayerResourceMgr>.instance.isResourceEnough(
                    (EWCGCurrency) ((int) _itemData.subId)
                    , _itemData.getCount()
                    , true));
        }
    }
    
}

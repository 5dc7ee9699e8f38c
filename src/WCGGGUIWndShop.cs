/*
 * A singleton normal-layer shop window has one tab per shop type, a row of currency displays and a
 * back button. A tab click selects that tab, deselects the rest and records its type. _refreshView
 * then either hands the switch to the shop overlay, when the overlay is entered and its serial
 * matches this window's, or shows one of the three bar singletons and hides the others. Showing
 * selects the first tab, fills the currency displays and subscribes to resource changes; hiding
 * unsubscribes. A currency change refreshes goods prices in the daily and gem bars and updates the
 * matching display.
 */
using UnityEngine;
using UnityEngine.UI;
using System.Collections.Generic;

public class WCGGGUIWndShop : GarvaFen._ATALBasicUIWnd<WCGGGUIMonoShop>
{
	private static WCGGGUIWndShop _g_instance = new WCGGGUIWndShop();

	/// <summary>
	/// Built at init in the mono's tab order; index 0 is the tab selected by a plain show.
	/// </summary>
	private List<WCGGGUIWndShopTypeTab> _m_lShopTypeTabList;
    /// <summary>
    /// One wrapper per currency display in the mono, created at init.
    /// </summary>
    private List<WCGGGUIWndCommonResItem> _m_wResourcesList;
    /// <summary>
    /// The shop type of the selected tab, which _refreshView reads.
    /// </summary>
    private EWCGShopType _m_eViewType;
    /// <summary>
    /// Serial handed in by the shop overlay on show; the overlay drops a bar switch whose serial differs.
    /// </summary>
    private long _m_lShowSerializeId;

    public long showSerializeId { get { return _m_lShowSerializeId; } }

    public WCGGGUIWndShop() : base(GarvaFen.EALUIWndLayer.NORMAL)
	{}
	
	public static WCGGGUIWndShop instance	{ get { if (null == _g_instance) _g_instance = new WCGGGUIWndShop();	return _g_instance; } }
	
	protected override string _monoAssetPath { get { return WCGGGUIMonoShop.assetPath; } }
    protected override string _monoObjName { get { return WCGGGUIMonoShop.objName; } }

    protected override GarvaFen.ALResourceCore _resourceCore { get { return WCGGameResCore.instance; } }

	protected override void _onDiscard()
	{
		if (null != _m_lShopTypeTabList)
		{
			WCGGGUIWndShopTypeTab _shopItem = null;
			for (int i = 0; i < _m_lShopTypeTabList.Count; i++)
			{
				_shopItem = _m_lShopTypeTabList[i];
				if (null == _shopItem)
					continue;
				
				// After every tab is discarded the list is dropped, so a later reset or show finds
				// no tabs.
				_m_lShopTypeTabList[i].discard();
			}
			
			_m_lShopTypeTabList.Clear();
			_m_lShopTypeTabList = null;
		}

        if (null != _m_wResourcesList)
        {
            WCGGGUIWndCommonResItem _wRes = null;
            for (int i = 0; i < _m_wResourcesList.Count; i++)
            {
                _wRes = _m_wResourcesList[i];
                if (null != _wRes)
                {
                    _wRes.discard();
                }
            }
            
            _m_wResourcesList.Clear();
            _m_wResourcesList = null;
        }
	}

    protected override void _onHideWnd()
    {
        // Pairs with the subscribe in _onShowWnd, so a hidden shop gets no resource updates and
        // each show adds the handler only once.
        WCGSingleton<WCGPlayerResourceMgr>.instance.onResourceCountChg -= _refreshResourcesChg;
    }

	protected override void _onReset()
	{
		if (null != _m_lShopTypeTabList)
        {
            WCGGGUIWndShopTypeTab _shopItem = null;
			for (int i = 0; i < _m_lShopTypeTabList.Count; i++)
			{
                _shopItem = _m_lShopTypeTabList[i];
                if (null == _shopItem)
                    continue;
                
                _shopItem.resetWnd();
			}
        }

        if (null != _m_wResourcesList)
        {
            WCGGGUIWndCommonResItem _wRes = null;
            for (int i = 0; i < _m_wResourcesList.Count; i++)
            {
                _wRes = _m_wResourcesList[i];
                if (null != _wRes)
                {
                    _wRes.resetWnd();
                }
            }
        }
	}
	
	protected override void _onShowWnd()
	{
        // Clicking the first tab runs _onClickShopType, which selects it and refreshes the bars.
        if (null != _m_lShopTypeTabList && _m_lShopTypeTabList.Count > 0 && null!=_m_lShopTypeTabList[0])
        {
            _m_eViewType = _m_lShopTypeTabList[0].getShopType();
            _m_lShopTypeTabList[0].clickShopType();
        }
        if (null != _m_wResourcesList)
        {
            WCGGGUIWndCommonResItem _wRes=null;
            for (int i=0; i<_m_wResourcesList.Count; i++)
            {
                _wRes = _m_wResourcesList[i];
                if (null!=_wRes)
                {
                    _wRes.showWnd();
                }
            }
        }

        // Fills the current amounts once; the handler subscribed next keeps them current.
        _refreshResourcesView();
        WCGSingleton<WCGPlayerResourceMgr>.instance.onResourceCountChg += _refreshResourcesChg;
	}
	
	protected override void _onWndInitDone()
	{
		if (null == wnd)
            return;
        
		if (null != wnd.shopTypeTabList)
		{
            if (null == _m_lShopTypeTabList)
                _m_lShopTypeTabList = new List<WCGGGUIWndShopTypeTab>();
            
            WCGGGUIWndShopTypeTab _shopItem = null;
            for (int i = 0; i < wnd.shopTypeTabList.Count; i++)
            {
                // Each tab reports clicks to _onClickShopType.
                _shopItem = new WCGGGUIWndShopTypeTab(wnd.shopTypeTabList[i], _onClickShopType);
                if (null == _shopItem)
                    continue;
                
                _m_lShopTypeTabList.Add(_shopItem);
            }
		}
        
        _m_wResourcesList = new List<WCGGGUIWndCommonResItem>();
        if (null != wnd.resourcesList)
        {
            for(int i=0; i<wnd.resourcesList.Count; i++)
            {
                if (null == wnd.resourcesList)
                    continue;
                _m_wResourcesList.Add(new WCGGGUIWndCommonResItem(wnd.resourcesList[i]));
            }
        }

        // The back button goes through the shop scene's back action.
        GarvaFen.ALUGUICommon.combineBtnClick(wnd.backBtn, _onClickBackBtn);
	}

    /// <summary>
    /// Shows the window for the shop overlay with the tab of _shopType selected and its bar shown.
    /// </summary>
    public void showWnd(EWCGShopType _shopType, long _showSerializeId)
    {
        // The serial is taken after the show, so the first tab that the show selects is not switched
        // through the overlay and only the requested bar is shown there.
        base.showWnd();
        _m_lShowSerializeId = _showSerializeId;

        // Selection is set directly instead of through a click, so the view is refreshed once
        // below with the requested type.
        for (int i = 0; null != _m_lShopTypeTabList && i < _m_lShopTypeTabList.Count; i++)
        {
            if (null != _m_lShopTypeTabList[i])
                _m_lShopTypeTabList[i].setSelectState(_m_lShopTypeTabList[i].getShopType() == _shopType);
        }
        _m_eViewType = _shopType;
        _refreshView();
    }

    /// <summary>
    /// The screen rect of the tab of _shopType, for the tutorial to highlight; false with no such tab.
    /// </summary>
    public bool getUIRectWithShopType(EWCGShopType _shopType, out Rect _rect)
    {
        // The first tab of that type wins; its rect comes from the tutorial rect helper.
        for (int i = 0; null != _m_lShopTypeTabList && i < _m_lShopTypeTabList.Count; i++)
        {
            if (null != _m_lShopTypeTabList[i] && _m_lShopTypeTabList[i].getShopType() == _shopType)
                return _AWCGTutorialNoticeRectDealer.getUIRect(_m_lShopTypeTabList[i].getGameObj(), out _rect);
        }
        // An empty rect is returned with false.
        _rect = new Rect();
        return false;
    }

    private void _onClickBackBtn(GameObject _go)
    {
        _ATWCGBasicUIScene<WCGGUISceneShop>.instance.executeBackAction();
    }

    private void _onClickAddResBtn(EWCGCurrency _resType)
    {
    }

    //------------------------------------------------------------------------
    // Shop Type Page
    private void _onClickShopType(WCGGGUIWndShopTypeTab _shopTypeItem)
    {                
        if (null == _shopTypeItem )
            return;

        WCGGGUIWndShopTypeTab _shopItem = null;
        // Only tabs created in _onWndInitDone report here, so the list exists whenever this runs.
        for (int i = 0; i < _m_lShopTypeTabList.Count; i++)
        {
            _shopItem = _m_lShopTypeTabList[i];
            if (null == _shopItem)
                continue;
            
            if (_shopItem == _shopTypeItem)
            {
                _shopItem.setSelectState(true);
            }
            else
            {
                _shopItem.setSelectState(false);
            }
        }
        _m_eViewType = _shopTypeItem.getShopType();

        _refreshView();
    }

    private void _refreshView()
    {
        // Shown by the shop overlay (and not hidden by it since), whose four bars the overlay
        // switches itself.
        if (WCGGGUIAddSceneShop.instance.isEntered && _m_lShowSerializeId == WCGGGUIAddSceneShop.instance.showSerializedId)
        {
            WCGGGUIAddSceneShop.instance.switchShopView(_m_eViewType);
            return;
        }
        // Example: DAILY shows the daily bar and hides the gem and rune bars; a type matching none
        // of the three changes no bar.
        if (_m_eViewType == EWCGShopType.DAILY)
        {
            WCGGGUIWndDailyShopBar.instance.showWnd();
            WCGGGUIWndGemShopBar.instance.hideWnd();
            WCGGGUIWndRuneShopBar.instance.hideWnd();
        }
        else if (_m_eViewType == EWCGShopType.GEM)
        {
            WCGGGUIWndDailyShopBar.instance.hideWnd();
            WCGGGUIWndGemShopBar.instance.showWnd();
            WCGGGUIWndRuneShopBar.instance.hideWnd();
        }
        else if (_m_eViewType == EWCGShopType.RUNE)
        {
            WCGGGUIWndDailyShopBar.instance.hideWnd();
            WCGGGUIWndGemShopBar.instance.hideWnd();
            WCGGGUIWndRuneShopBar.instance.showWnd();
        }
    }
    private void _refreshResourcesView()
    {
        WCGGGUIWndCommonResItem _res = null;
        // The list is created unconditionally at init, so it exists even when the mono has no
        // displays.
        for (int i = 0; i < _m_wResourcesList.Count; i++)
        {
            _res = _m_wResourcesList[i];
            if (null != _res)
            {
                // Each display shows the player's current amount of its own currency, with the add
                // handler.
                _res.setItem(WCGSingleton<WCGPlayerResourceMgr>.instance.getValue(_res.resType), _onClickAddResBtn);
            }
        }
    }
    private void _refreshResourcesChg(EWCGCurrency _resType, long _srcValue, long _value)
    {
        if (null == wnd)
            return;

        // Any currency change refreshes these bars' prices, since affordability depends on the
        // player's amounts.
        WCGGGUIWndDailyShopBar.instance.refreshDailyShopGoodsPrice();
        WCGGGUIWndGemShopBar.instance.refreshShopGoodsPrice();

        WCGGGUIWndCommonResItem _wRes = null;
        for (int i = 0; i < _m_wResourcesList.Count; i++)
        {
            _wRes = _m_wResourcesList[i];
            if (null == _wRes)
                continue;

            // Only the first display of the changed currency is updated, and it gets no add
            // handler here.
            if (_wRes.resType == _resType)
            {
                _wRes.setItem(_value, null);
                break;
            }
        }
    }
}

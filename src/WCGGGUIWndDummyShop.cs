/*
 * Runs the main shop screen as a single shared window. During init it wraps each configured tab of
 * the loaded prefab, wires each tab's click back into tab selection, and collects the unlock
 * items. Only one tab is selected at a time: choosing a tab clears the previous one, marks the new
 * one and opens the guide shop bar. While the window is shown it listens for player resource
 * changes and asks that bar to refresh prices, and it stops listening when hidden. Reset keeps the
 * tab wrappers but resets them, while discard destroys them and drops the list.
 */
using System.Collections.Generic;
using GarvaFen;
using UnityEngine;

public class WCGGGUIWndDummyShop : _AWCGGGUIBasicWnd<WCGGGUIMonoShop>
{
	/// <summary>
	/// 专用分包子wnd volist
	/// </summary>
	private List<WCGGGUIWndBaseUnlockFunction> _m_lUnlockList;

	/// <summary>
	/// ShopWnd TabWnd列表
	/// </summary>
	private List<WCGGGUIWndShopTypeTab> _m_lShopTabList;

	/// <summary>
	/// 步骤统计
	/// </summary>
	private ALStepCounter _m_scStep;

    /// <summary>
    /// 选中的TabChk引用
    /// </summary>
    private WCGGGUIWndShopTypeTab _m_wSelectTab;

    /// <summary>
    /// The instance is built when the class is first used; the getter below only builds a new one
    /// if this field has become null.
    /// </summary>
    private static WCGGGUIWndDummyShop _g_instance = new WCGGGUIWndDummyShop();
    public WCGGGUIWndDummyShop() : base(EALUIWndLayer.NORMAL)
    {
    }

    /// <summary>
    /// 实例
    /// </summary>
    public static WCGGGUIWndDummyShop instance
    {
        get
        {
            if (null == _g_instance)
            {
                _g_instance = new WCGGGUIWndDummyShop();
            }
            return _g_instance;
        }
    }

    
    /// <summary>
    /// 面板资源路径
    /// </summary>
    protected override string _monoAssetPath
    {
        get { return WCGGGUIMonoShop.assetPath; }
    }
    /// <summary>
    /// 所使用的prefab对象名称
    /// </summary>
    protected override string _monoObjName
    {
        get { return WCGGGUIMonoShop.objName; }
    }
    /// <summary>
    /// 事件组件类
    /// </summary>
    protected override ALResourceCore _resourceCore
    {
        get { return WCGGameResCore.instance; }
    }


    /// <summary>
    /// 销毁回调
    /// </summary>
    protected override void _onDiscard()
    {        
        // Tab列表
        if (null != _m_lShopTabList)
        {
            // Null slots are skipped, so every non-null tab wrapper is discarded before the list
            // is emptied.
            WCGGGUIWndShopTypeTab obj = null;
            for (int i = 0; i < _m_lShopTabList.Count; i++)
            {
                obj = _m_lShopTabList[i];
                if (null == obj)
                {
                    continue;
                }
                obj.discard();
            }
            _m_lShopTabList.Clear();
            // With the list null, _onShowWnd and _setSelectTab(EWCGShopType) act as if the shop
            // had no tabs until _onWndInitDone builds it again.
            _m_lShopTabList = null;
        }

        // 步骤统计
        if (null != _m_scStep)
        {
            _m_scStep.resetAll();
        }

        // 解锁列表
        if (null != _m_lUnlockList)
        {
            _m_lUnlockList.Clear();
        }
        _m_lUnlockList = null;
    }

    /// <summary>
    /// 隐藏事件
    /// </summary>
    protected override void _onHideWnd()
    {
        // Pairs with the += in _onShowWnd; without it each later show would add one more handler
        // and a single resource change would refresh prices several times.
        WCGSingleton<WCGPlayerResourceMgr>.instance.onResourceCountChg -= _refreshResourcesChg;
    }

    /// <summary>
    /// 重置回调
    /// </summary>
    protected override void _onReset()
    {
        // Tab列表
        if (null != _m_lShopTabList)
        {
            WCGGGUIWndShopTypeTab obj = null;
            for (int i = 0; i < _m_lShopTabList.Count; i++)
            {
                obj = _m_lShopTabList[i];
                if (null == obj)
                {
                    continue;
                }
                // Unlike discard, reset keeps the wrappers and the list so the same tabs are
                // reused on the next show.
                obj.resetWnd();
            }
        }

        // 步骤统计
        if (null != _m_scStep)
        {
            _m_scStep.resetAll();
        }

        // 解锁列表
        if (null != _m_lUnlockList)
        {
            _m_lUnlockList.Clear();
        }
    }


    /// <summary>
    /// 显示事件
    /// </summary>
    protected override void _onShowWnd()
    {
        WCGSingleton<WCGPlayerResourceMgr>.instance.onResourceCountChg += _refreshResourcesChg;

        // Clears the selection first because _setSelectTab returns early when the same tab is
        // passed again; this makes the first tab's setSelected(true) and the guide bar's showWnd
        // run on every show, even if that tab was still selected when the window was hidden.
        _setSelectTab((WCGGGUIWndShopTypeTab)null);

        // The list is null when init found no wnd or no shopTabList, and it can be empty if every
        // entry lacked its monoTab; in both cases the window shows with no tab selected.
        if (_m_lShopTabList != null && _m_lShopTabList.Count > 0 && _m_lShopTabList[0] != null)
        {
            _setSelectTab(_m_lShopTabList[0].tabType);
        }
    }

    /// <summary>
    /// 窗口初始化完毕,一些回调处理及事件注册写在这
    /// </summary>
    protected override void _onWndInitDone()
    {
        // With no loaded prefab, init builds nothing: no tabs, no unlock list, no back button and
        // no step counter, which is why the other callbacks check these fields for null.
        if (null == wnd)
        {
            return;
        }
        if (null != wnd.shopTabList)
        {
            _m_lShopTabList = new List<WCGGGUIWndShopTypeTab>();
            WCGGGUIWndShopTypeTab shopTypeTab = null;
            WCGGGUIShopTabMono monoTab = null;
            for (int i = 0; i < wnd.shopTabList.Count; i++)
            {
                monoTab = wnd.shopTabList[i];
                // A tab entry whose monoTab is missing gets no wrapper, so it can never be
                // selected or receive click handling.
                if (null == monoTab || null == monoTab.monoTab)
                {
                    continue;
                }
                shopTypeTab = new WCGGGUIWndShopTypeTab(monoTab);
                // Clicks go through the same _setSelectTab as programmatic selection, so the
                // previous-tab clearing and guide bar display behave the same either way.
                shopTypeTab.clickSelectDelegate += _setSelectTab;
                if (null != shopTypeTab.redTipWnd)
                {
                    shopTypeTab.redTipWnd.showRedTipNum(0);
                }
                _m_lShopTabList.Add(shopTypeTab);
            }
        }

        // Created even when unlockItemList is null, so after a successful init this list is empty
        // rather than null.
        _m_lUnlockList = new List<WCGGGUIWndBaseUnlockFunction>();
        if (null != wnd.unlockItemList)
        {
            for (int i = 0; i < wnd.unlockItemList.Count; i++)
            {
                if (null == wnd.unlockItemList[i])
                {
                    // A null slot in the configured list is reported and skipped; the other
                    // entries still get wrappers.
                    Debug.LogError("列表里有错误配置,请查看WCGGGUIMonoMain的unlockItemList列表的配置");
                    continue;
                }
                _m_lUnlockList.Add(new WCGGGUIWndBaseUnlockFunction(wnd.unlockItemList[i]));
            }
        }

        ALUGUICommon.combineBtnClick(wnd.backBtn, _onClickBackBtn);
        // Created last; _onReset and _onDiscard null-check it because they may run when init
        // returned early.
        _m_scStep = new ALStepCounter();
    }

    /// <summary>
    /// Public way for other code to switch the visible tab by shop type; if no tab has that type
    /// the current selection stays as it is.
    /// </summary>
    public void updateShopView(EWCGShopType _shopTyp)
    {
       _setSelectTab(_shopTyp);
    }

    /// <summary>
    /// 配置主界面当前tab面板
    /// </summary>
    /// <param name="_tabView"></param>
    private void _setSelectTab(EWCGShopType _tabView)
    {
        if (null == _m_lShopTabList)
        {
            return;
        }
        WCGGGUIWndShopTypeTab shopTypeTab = null;
        for (int i = 0; i < _m_lShopTabList.Count; i++)
        {
            shopTypeTab = _m_lShopTabList[i];
            if (null == shopTypeTab)
            {
                continue;
            }
            // Every tab whose type matches is selected in turn, so if two tabs share a type the
            // later one in the list ends up selected.
            if (shopTypeTab.tabType == _tabView)
            {
                _setSelectTab(shopTypeTab);
            }
        }
    }

    /// <summary>
    /// 配置主界面当前tab面板
    /// </summary>
    /// <param name="_tabItem"></param>
    private void _setSelectTab(WCGGGUIWndShopTypeTab _tabItem)
    {
        //上一次的状态
        if (_m_wSelectTab == _tabItem)
        {
            // Choosing the tab that is already selected changes nothing and does not reopen the
            // guide bar.
            return;
        }

        if (null != _m_wSelectTab)
        {
            _m_wSelectTab.setSelected(false);
        }

        _m_wSelectTab = _tabItem;
        
        if (null != _m_wSelectTab)
        {
            _m_wSelectTab.setSelected(true);

            // The guide bar is shown only when a real tab becomes selected; passing null only
            // clears the old selection.
            WCGGGUIWndGuideShopBar.instance.showWnd();
        }       
        
    }

    /// <summary>
    /// 点击了返回按钮
    /// </summary>
    /// <param name="_go"></param>
    private void _onClickBackBtn(GameObject _go)
    {
        // The back button rolls the UI queue back the same way the Esc key does.
        WCGSingleton<WCGGUIQueueMgr>.instance.DoUIRollBackByEsc();
    }



    /// <summary>
    /// 资源变化时的刷新
    /// </summary>
    /// <param name="_resType"></param>
    /// <param name="_srcValue"></param>
    /// <param name="_value"></param>
    private void _refreshResourcesChg(EWCGCurrency _resType, long _srcValue, long _value)
    {
        if (null == wnd)
        {
            return;
        }

        // Any currency change triggers a full price refresh on the guide bar; the changed type and
        // the old and new amounts are not used.
        WCGGGUIWndGuideShopBar.instance.refreshShopGoodsPrice();
    }
}

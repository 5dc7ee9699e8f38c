/*
 * Shows a popup for selling a bag item in a chosen quantity and previews what the sale will earn.
 * Once the UI prefab has loaded, _onWndInitDone wraps the common popup, the quantity counter and
 * two price bars, and registers their callbacks. After that, init(item) must be called to pass the
 * item to each part. Each counter change stores the new sell count and rescales the gain bar for
 * every sell currency. Confirming sends a sell request with the stored count and then rolls back
 * the UI queue.
 */
using System;
using UnityEngine;
using System.Collections.Generic;

/// <summary>
/// 物品出售数量选择弹窗
/// </summary>
public class WCGGGUIWndBagPopSellItem : _AWCGGGUIBasicWnd<WCGGGUIMonoBagPopSellItem>
{
    #region Singleton
    /// <summary>
    /// Puts the window on the ADDITION layer of the base window system, so it sits above the bag
    /// window.
    /// </summary>
    public WCGGGUIWndBagPopSellItem() : base(GarvaFen.EALUIWndLayer.ADDITION) { }
    private static WCGGGUIWndBagPopSellItem _g_wInstance = null;
    /// <summary>
    /// 单例
    /// </summary>
	public static WCGGGUIWndBagPopSellItem instance
    {
        get
        {
            // The single instance is created lazily on first access, with no locking.
            if (_g_wInstance == null) { _g_wInstance = new WCGGGUIWndBagPopSellItem(); }
            return _g_wInstance;
        }
    }
    #endregion


    #region Var Attr

    private WCGBagItem _m_iItem;// 物品数据

    private WCGGGUIWndBagPopCommon _m_wPopComm;// 弹窗操作界面
    private WCGGGUIWndBagPopCounter _m_wCounter;// 数量加减

    private WCGGGUIWndBagPriceList _m_wPriceBar;// 价格栏
    private WCGGGUIWndBagPriceList _m_wGainBar;// 获得栏

    /// <summary>
    /// The default of 1 matters: when the item stack holds exactly one, the counter is hidden and
    /// never fires a change, so this value is what gets sold.
    /// </summary>
    private long _m_lSellCount = 1;// 出售数量

    #endregion


    #region Proc Func
    protected override string _monoAssetPath { get { return WCGGGUIMonoBagPopSellItem.assetPath; } }

    protected override string _monoObjName { get { return WCGGGUIMonoBagPopSellItem.objName; } }

    protected override GarvaFen.ALResourceCore _resourceCore { get{ return WCGGameResCore.instance; } }


    /// <summary>
    /// 析构，释放内存
    /// </summary>
    protected override void _onDiscard()
    {
        this._m_iItem = null;
        // Resetting to 1 here, on hide and on init-done means each opening starts from one. init
        // itself does not reset the count.
        this._m_lSellCount = 1;

        if (null != this._m_wPopComm) { this._m_wPopComm.discard(); }
        if (null != this._m_wCounter) { this._m_wCounter.discard(); }
        if (null != this._m_wPriceBar) { this._m_wPriceBar.discard(); }
        if (null != this._m_wGainBar) { this._m_wGainBar.discard(); }
    }

    /// <summary>
    /// 隐藏窗口
    /// </summary>
    protected override void _onHideWnd()
    {
        // 清空数据
        this._m_lSellCount = 1;
    }

    /// <summary>
    /// 重置控件，回归最初状态
    /// </summary>
    protected override void _onReset()
    {
        if (null != this._m_wPopComm) { this._m_wPopComm.resetWnd(); }
        if (null != this._m_wPriceBar) { this._m_wPriceBar.resetWnd(); }
        if (null != this._m_wGainBar) { this._m_wGainBar.resetWnd(); }
    }

    /// <summary>
    /// 显示窗口
    /// </summary>
    protected override void _onShowWnd()
    {
        if (null != this._m_wPopComm) { this._m_wPopComm.showWnd(); }
        if (null != this._m_wPriceBar) { this._m_wPriceBar.showWnd(); }
        if (null != this._m_wGainBar) { this._m_wGainBar.showWnd(); }
    }


    /// <summary>
    /// 控件加载完成回调--初始化ui逻辑
    /// </summary>
    protected override void _onWndInitDone()
    {
        // Each wrapper below is created only if the prefab provides its mono. Every later call
        // null-checks it, except _onCounterChanged's use of the gain bar.
        this._m_lSellCount = 1;

        // 弹窗界面封装，注册回调
        if (null != this.wnd.popComm)
        {
            this._m_wPopComm = new WCGGGUIWndBagPopCommon(this.wnd.popComm);
            this._m_wPopComm.regCloseBtnEvent(this._onCloseBtnClick);
            this._m_wPopComm.regConfirmBtnEvent(this._onConfirmBtnClick);
        }

        // 出售数量，注册回调
        if (null != this.wnd.sellCounter)
        {
            this._m_wCounter = new WCGGGUIWndBagPopCounter(this.wnd.sellCounter);
            this._m_wCounter.regCounterChangedEvent(this._onCounterChanged);
        }

        // 价格栏
        if (null != this.wnd.priceBar) { this._m_wPriceBar = new WCGGGUIWndBagPriceList(this.wnd.priceBar); }
        // The price bar keeps the unit price, while the gain bar is rescaled by quantity in
        // _onCounterChanged.
        if (null != this.wnd.gainBar) { this._m_wGainBar = new WCGGGUIWndBagPriceList(this.wnd.gainBar); }
    }

    #endregion

    #region Logic Func

    /// <summary>
    /// 初始化窗口
    /// </summary>
    public void init(WCGBagItem _item)
    {
        // For a single-item stack the counter is hidden and the count stays at 1. Otherwise the
        // counter is shown and initialised with the item.
        this._m_iItem = _item;

        // 出售数量
        if (1 == _item.count && null != this._m_wCounter) { this._m_wCounter.hideWnd(); }
        else if (null != this._m_wCounter) { this._m_wCounter.showWnd(); this._m_wCounter.init(_item); }

        // 初始化弹窗界面
        if (null != this._m_wPopComm) { this._m_wPopComm.init(_item); }

        // 初始化价格栏
        if (null != this._m_wPriceBar) { this._m_wPriceBar.init(_item); }
        if (null != this._m_wGainBar) { this._m_wGainBar.init(_item); }
    }

    /// <summary>
    /// 点击-确认出售
    /// </summary>
    private void _onConfirmBtnClick(GameObject _btn)
    {
        // Uses whatever count the last counter change stored. This is 1 if the counter never
        // fired.
        WCGSingleton<WCGBagMgr>.instance.reqSellItems(this._m_iItem, this._m_lSellCount);

        WCGSingleton<WCGGUIQueueMgr>.instance.DoUIRollBackByEsc();
    }
    /// <summary>
    /// 点击-关闭窗口
    /// </summary>
    private void _onCloseBtnClick(GameObject _btn)
    {
        // Closing only rolls the UI queue back; no request is sent.
        WCGSingleton<WCGGUIQueueMgr>.instance.DoUIRollBackByEsc();
    }
    /// <summary>
    /// 监听出售数量的改变
    /// </summary>
    /// <param name="_newCount"></param>
    private void _onCounterChanged(long _newCount)
    {
        // 设置出售数量
        this._m_lSellCount = _newCount;
        // 计算可以获得的价格
        List<WCGGoodsPriceInfoObj> _priceRefList = this._m_iItem.itemRefObj.sellPrice;
        // Example: the sell price is 5 of one currency and the new count is 3, so the gain bar
        // shows 15 for that currency. A currency with no matching gain slot is skipped by
        // setPrice.
        for (int i = 0, i_max = _priceRefList.Count; i < i_max; i++)
        {
            this._m_wGainBar.setPrice(_priceRefList[i].uniform_item_id, _priceRefList[i].num * _newCount);
        }
    }
    #endregion

}

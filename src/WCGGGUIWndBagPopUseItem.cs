/*
 * Shows a popup for choosing how many of a bag item to use, then asks the bag manager to use that
 * many. _onWndInitDone wraps the counter and common popup and registers the callbacks. init(item)
 * resets the count to 1 and passes the item to both parts. Counter changes only store the count.
 * Confirm rolls back the UI queue first and then issues the use call with the stored count. Unlike
 * the sell popup, the counter is always shown and is reset together with the popup.
 */
using System;
using UnityEngine;

/// <summary>
/// 物品使用数量选择弹窗
/// </summary>
public class WCGGGUIWndBagPopUseItem : _AWCGGGUIBasicWnd<WCGGGUIMonoBagPopUseItem>
{
    #region Singleton
    /// <summary>
    /// Uses the same ADDITION layer as the other bag popups.
    /// </summary>
    public WCGGGUIWndBagPopUseItem() : base(GarvaFen.EALUIWndLayer.ADDITION) { }
    private static WCGGGUIWndBagPopUseItem _g_wInstance = null;
    /// <summary>
    /// 单例
    /// </summary>
	public static WCGGGUIWndBagPopUseItem instance
    {
        get
        {
            // Lazily creates the shared instance on first access.
            if (_g_wInstance == null) { _g_wInstance = new WCGGGUIWndBagPopUseItem(); }
            return _g_wInstance;
        }
    }
    #endregion

    #region Var Attr 

    private WCGBagItem _m_iItem;
    private WCGGGUIWndBagPopCommon _m_wPopComm;
    private WCGGGUIWndBagPopCounter _m_wCounter;
    /// <summary>
    /// Holds the last value reported by the counter. It starts at 1 and is reset by init and
    /// discard.
    /// </summary>
    private long _m_lUseCount = 1;
    #endregion


    #region Proc Func
    protected override string _monoAssetPath { get { return WCGGGUIMonoBagPopUseItem.assetPath; } }

    protected override string _monoObjName { get { return WCGGGUIMonoBagPopUseItem.objName; } }

    protected override GarvaFen.ALResourceCore _resourceCore { get { return WCGGameResCore.instance; } }


    /// <summary>
    /// 析构，释放内存
    /// </summary>
    protected override void _onDiscard()
    {
        this._m_iItem = null;
        // The count reset here does not happen on hide. A reopen relies on init to start again
        // from 1.
        this._m_lUseCount = 1;

        if (null != this._m_wPopComm) { this._m_wPopComm.discard(); }
        if (null != this._m_wCounter) { this._m_wCounter.discard(); }

    }

    /// <summary>
    /// 隐藏窗口
    /// </summary>
    protected override void _onHideWnd()
    {

    }

    /// <summary>
    /// 重置控件，回归最初状态
    /// </summary>
    protected override void _onReset()
    {
        if (null != this._m_wPopComm) { this._m_wPopComm.resetWnd(); }
        // The counter is reset along with the popup here, which the sell popup does not do.
        if (null != this._m_wCounter) { this._m_wCounter.resetWnd(); }
    }

    /// <summary>
    /// 显示窗口
    /// </summary>
    protected override void _onShowWnd()
    {
        if (null != this._m_wPopComm) { this._m_wPopComm.showWnd(); }
        // Showing the window always shows the counter, whatever the item's stack size.
        if (null != this._m_wCounter) { this._m_wCounter.showWnd(); }
    }


    /// <summary>
    /// 控件加载完成回调--初始化ui逻辑
    /// </summary>
    protected override void _onWndInitDone()
    {
        // 使用数量，注册回调
        if (null != this.wnd.counter)
        {
            this._m_wCounter = new WCGGGUIWndBagPopCounter(this.wnd.counter);
            this._m_wCounter.regCounterChangedEvent(this._onCounterChanged);
        }

        // 弹窗界面封装，注册回调
        if (null != this.wnd.popComm)
        {
            this._m_wPopComm = new WCGGGUIWndBagPopCommon(this.wnd.popComm);
            this._m_wPopComm.regCloseBtnEvent(this._onCloseBtnClick);
            this._m_wPopComm.regConfirmBtnEvent(this._onConfirmBtnClick);
        }

    }

    #endregion


    #region Logic Func

    /// <summary>
    /// 初始化窗口
    /// </summary>
    public void init(WCGBagItem _item)
    {
        // 初始化变量
        this._m_iItem = _item;
        // The count is reset before the counter is initialised, so confirming without touching the
        // counter uses 1.
        this._m_lUseCount = 1;

        if (null != this._m_wCounter) { this._m_wCounter.init(_item); }
        if (null != this._m_wPopComm) { this._m_wPopComm.init(_item); }
    }

    /// <summary>
    /// 点击-确认使用
    /// </summary>
    private void _onConfirmBtnClick(GameObject _btn)
    {
        // The rollback runs before the use request. The sell popup does these two steps in the
        // opposite order.
        WCGSingleton<WCGGUIQueueMgr>.instance.DoUIRollBackByEsc();

        WCGSingleton<WCGBagMgr>.instance.useItems(this._m_iItem, this._m_lUseCount);
    }
    /// <summary>
    /// 点击-关闭窗口
    /// </summary>
    private void _onCloseBtnClick(GameObject _btn)
    {
        // Cancelling only rolls the UI queue back and leaves the stored count as it is.
        WCGSingleton<WCGGUIQueueMgr>.instance.DoUIRollBackByEsc();
    }
    /// <summary>
    /// 监听使用数量的改变
    /// </summary>
    /// <param name="_newCount"></param>
    private void _onCounterChanged(long _newCount)
    {
        // 设置使用数量
        this._m_lUseCount = _newCount;
    }
    #endregion
}

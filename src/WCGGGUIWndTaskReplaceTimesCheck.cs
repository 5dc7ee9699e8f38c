/*
 * Asks the player to pay gems for a task swap, showing the cost from a price tier and colouring it
 * by whether the player has enough gems. refreshWindow stores the price and the two button actions
 * supplied by the caller; the left and right buttons only invoke those actions, and the close
 * button rolls back the UI queue. While shown, the window listens for resource count changes and
 * recolours the cost. It subscribes in _onShowWnd and unsubscribes in _onHideWnd, so a hidden
 * window gets no callbacks.
 */
using System;
using UnityEngine;
using GarvaFen;

/// <summary>
/// 任务替换界面
/// </summary>
public class WCGGGUIWndTaskReplaceTimesCheck : _AWCGGGUIBasicWnd<WCGGGUIMonoTaskReplaceTimesCheck>
{
    /// <summary>
    /// 默认实例
    /// </summary>
    private static WCGGGUIWndTaskReplaceTimesCheck _g_instance = new WCGGGUIWndTaskReplaceTimesCheck();

    /// <summary>
    /// 替换任务费用显示对象
    /// </summary>
    private WCGGGUIWndCommonPlayerResItem _m_wPlayerResCostWnd;

    /// <summary>
    /// 左侧按钮事件
    /// </summary>
    private Action _m_dClickLeftBtnDelegate;

    /// <summary>
    /// 右侧按钮事件
    /// </summary>
    private Action _m_dClickRightBtnDelegate;

    /// <summary>
    /// 替换任务所需花费
    /// </summary>
    private WCGTimesPrice _m_tpTimesPrice;

    #region 构造函数
    protected WCGGGUIWndTaskReplaceTimesCheck() : base(EALUIWndLayer.NORMAL) { }
    #endregion

    #region 单实例相关
    /// <summary>
    /// 默认使用的结构体实体
    /// </summary>
    public static WCGGGUIWndTaskReplaceTimesCheck instance
    {
        get
        {
            if (_g_instance == null)
            {
                _g_instance = new WCGGGUIWndTaskReplaceTimesCheck();
            }
            return _g_instance;
        }
    }
    #endregion


    #region 重载接口
    protected override string _monoAssetPath
    {
        get { return WCGGGUIMonoTaskReplaceTimesCheck.assetPath; }
    }

    protected override string _monoObjName
    {
        get { return WCGGGUIMonoTaskReplaceTimesCheck.objName; }
    }

    protected override ALResourceCore _resourceCore
    {
        get { return WCGGameResCore.instance; }
    }

    protected override void _onShowWnd()
    {
        WCGSingleton<WCGPlayerResourceMgr>.instance.onResourceCountChg += _onResourceCountChg;
    }

    protected override void _onHideWnd()
    {
        WCGSingleton<WCGPlayerResourceMgr>.instance.onResourceCountChg -= _onResourceCountChg;
    }

    protected override void _onReset()
    {
        if (_m_wPlayerResCostWnd != null)
        {
            _m_wPlayerResCostWnd.resetWnd();
        }
    }

    /// <summary>
    /// Discard drops the stored actions, so clicks after a discard do nothing until refreshWindow
    /// supplies new ones.
    /// </summary>
    protected override void _onDiscard()
    {
        if (_m_wPlayerResCostWnd != null)
        {
            _m_wPlayerResCostWnd.discard();
        }
        _m_wPlayerResCostWnd = null;

        _m_dClickLeftBtnDelegate = null;
        _m_dClickRightBtnDelegate = null;
    }

    protected override void _onWndInitDone()
    {
        if (null == wnd) return;

        if (null != wnd.monoPlayerResCost)
        {
            _m_wPlayerResCostWnd = new WCGGGUIWndCommonPlayerResItem(wnd.monoPlayerResCost);
        }

        ALUGUICommon.combineBtnClick(wnd.btnClose, _onClictCloseButton);
        ALUGUICommon.combineBtnClick(wnd.leftBtn, _onClickLeftButton);
        ALUGUICommon.combineBtnClick(wnd.rightBtn, _onClickRightButton);
    }
    #endregion


    public void refreshWindow(WCGTimesPrice _timesPrice, Action _clickLeftBtnDelegate, Action _clickRightBtnDelegate)
    {
        // A null price returns before anything is stored, so the previous price and actions stay
        // in place.
        if (_timesPrice == null)
        {
            return;
        }

        _m_tpTimesPrice = _timesPrice;
        _m_dClickLeftBtnDelegate = _clickLeftBtnDelegate;
        _m_dClickRightBtnDelegate = _clickRightBtnDelegate;

        if (_m_wPlayerResCostWnd != null && _timesPrice != null)
        {
            _m_wPlayerResCostWnd.showWnd();
            _m_wPlayerResCostWnd.setItem(EWCGCurrency.GEM, _timesPrice.gem_cost);
            // The colour reflects whether the gem count covers gem_cost at the moment of refresh;
            // later changes are handled by _onResourceCountChg.
            _m_wPlayerResCostWnd.refreshTextColor(WCGSingleton<WCGPlayerResourceMgr>.instance.isResourceEnough(EWCGCurrency.GEM, _timesPrice.gem_cost));
        }

        // The prompt text gets the gem cost as its format argument.
        ALUGUICommon.setLabelTxt(wnd.textLabel, WCGSingleton<WCGTextTranslate>.instance.getLanguage("#*task_replace_times_check", _timesPrice.gem_cost));
    }


    #region 按钮事件处理
    private void _onClictCloseButton(GameObject _go)
    {
        // Close calls neither stored action; it only steps the UI queue back.
        WCGSingleton<WCGGUIQueueMgr>.instance.DoUIRollBackByEsc();
    }

    private void _onClickLeftButton(GameObject _go)
    {
        if (_m_dClickLeftBtnDelegate != null)
        {
            _m_dClickLeftBtnDelegate();
        }
    }

    private void _onClickRightButton(GameObject _go)
    {
        if (_m_dClickRightBtnDelegate != null)
        {
            _m_dClickRightBtnDelegate();
        }
    }
    #endregion
    #region 事件处理
    /// <summary>
    /// A change to any currency triggers a recheck, which always tests gems against the stored
    /// cost.
    /// </summary>
    private void _onResourceCountChg(EWCGCurrency _type, long _srcValue, long _nowValue)
    {
        if (_m_wPlayerResCostWnd != null && _m_tpTimesPrice != null)
        {
            _m_wPlayerResCostWnd.refreshTextColor(WCGSingleton<WCGPlayerResourceMgr>.instance.isResourceEnough(EWCGCurrency.GEM, _m_tpTimesPrice.gem_cost));
        }
    }
    #endregion
}

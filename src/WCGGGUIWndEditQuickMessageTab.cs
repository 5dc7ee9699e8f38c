/*
 * Toggle tab tied to one quick-message type, fixed at construction, that reports clicks to its
 * owner by calling clickSelectDelegate with itself. The owner decides whether the click changes
 * the selection and calls setSelected, so the tab does not change its own selected state.
 */
using System;
using GarvaFen;
using UnityEngine;
using UnityEngine.UI;
/// <summary>
/// 编辑快捷信息分页
/// </summary>
public class WCGGGUIWndEditQuickMessageTab : _ATWCGGGUIWndToggleItem<
    WCGGGUIMonoCommonToggle>
{

    #region member
    EWCGQuickMessageType _m_eTabType = 0;
    public Action<WCGGGUIWndEditQuickMessageTab> clickSelectDelegate = null;

    #endregion
    #region extend

    public EWCGQuickMessageType tabType
    {
        get { return _m_eTabType; }
    }
    #endregion
    #region constructor
    /// <summary>
    /// _tabMono must be non-null, since its monoTab is read for the base constructor before this
    /// body runs.
    /// </summary>
    public WCGGGUIWndEditQuickMessageTab( WCGGGUIEditQuickMessageTabMono _tabMono ) : base( _tabMono.monoTab)
    {
        _m_eTabType = _tabMono.type;
        clickSelectDelegate = null;
    }


    public WCGGGUIWndEditQuickMessageTab( WCGGGUIMonoCommonToggle _wnd, EWCGQuickMessageType _tabType)
        : base( _wnd)
    {
        _m_eTabType = _tabType;
        clickSelectDelegate = null;
    }
    #endregion


    #region extend _ATWCGGGUIWndToggleItem
    /// <summary>
    /// Only forwards the click; with no subscriber, the click does nothing.
    /// </summary>
    protected override void _onClickSelectButton( GameObject _go )
    {
        if( null != clickSelectDelegate )
        {
            clickSelectDelegate(this);
        }
    }

    /// <summary>
    /// 窗口初始化过后
    /// </summary>
    protected override void _onWndInitDone()
    {
        base._onWndInitDone();
    }
    /// <summary>
    /// 窗口销毁前的事件
    /// </summary>
    protected override void _onDiscard()
    {
        base._onDiscard();

        // Cleared after base discard, so a discarded tab no longer calls back into the edit
        // window.
        clickSelectDelegate = null;
    }

  

    #endregion
}

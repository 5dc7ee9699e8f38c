/*
 * Wraps one selectable map remark entry. Init binds the mono's select button to a handler that
 * passes this item to clickDelegate, and setSelected drives the mono's toggle. Reset and discard
 * clear the delegate, so clicks on a reused item do nothing until the owner assigns a new one.
 */
using System;
using UnityEngine;
using UnityEngine.UI;

public class WCGGGUIWndMapRemarkItem
        : GarvaFen._ATALBasicUISubWnd<WCGGGUIMonoMapRemarkItem>
{
    #region members
    /// <summary>
    /// 点击地图标记项回调
    /// </summary>
    private System.Action<WCGGGUIWndMapRemarkItem> _m_dClickDelegate;
    #endregion

    #region construct and destruct
    public WCGGGUIWndMapRemarkItem(WCGGGUIMonoMapRemarkItem _wnd) : base(_wnd) { _m_dClickDelegate = null; }
    #endregion

    #region
    /// <summary>
    /// 设置点击地图标记项回调
    /// </summary>
    public System.Action<WCGGGUIWndMapRemarkItem> clickDelegate
    {
        get
        {
            return _m_dClickDelegate;
        }

        set
        {
            _m_dClickDelegate = value;
        }
    }

    protected override void _onShowWnd()
    {  }

    protected override void _onHideWnd()
    { }

    protected override void _onReset()
    {
        _m_dClickDelegate = null;
    }

    protected override void _onDiscard()
    {
        _m_dClickDelegate = null;
    }

    protected override void _onWndInitDone()
    {
        if (null == wnd)
        {
            return;
        }
        
        // Bound at init; the handler checks the delegate on each click, so it may be assigned
        // before or after this.
        GarvaFen.ALUGUICommon.combineBtnClick(wnd.btnSelect, _onClickSelectButton);
    }
    #endregion

    #region public methods
    /// <summary>
    /// 置UI为选中状态
    /// </summary>
    public void setSelected(bool _isSelect)
    {
        if (null == wnd)
        {
            return;
        }

        if (null != wnd.tgeSelect)
        {
            // A missing toggle leaves the call as a no-op.
            wnd.tgeSelect.isOn = _isSelect;
        }
    }
    #endregion

    #region privaite methods
    private void _onClickSelectButton(GameObject _go)
    {
        if (null != _m_dClickDelegate)
        {
            _m_dClickDelegate(this);
        }
    }
    #endregion
}

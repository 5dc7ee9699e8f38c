/*
 * Wraps one selectable tab item. After init, its select button passes this item to clickDelegate.
 * setSelected writes the view's toggle and Open reads the view's open flag. A missing view makes
 * each of these a no-op or false.
 */
using UnityEngine;
using System;

public class WCGGGUIWndCommonUsingThreadTabItem : _AWCCGGGUIBasicSubWnd<WCGGGUIMonoCommonUsingThreadTabItem>
{
    private Action<WCGGGUIWndCommonUsingThreadTabItem> _m_dClickDelegate = null;

    public WCGGGUIWndCommonUsingThreadTabItem(WCGGGUIMonoCommonUsingThreadTabItem _wnd) : base(_wnd)
	{
	}

	#region 逻辑函数

    #region 属性

    public bool Open
    {
        // Returns false rather than reading the view when none is attached.
        get { return (null == wnd) ? false : wnd.open; }
    }

    public Action<WCGGGUIWndCommonUsingThreadTabItem> clickDelegate
    {
        get { return _m_dClickDelegate; }
        set { _m_dClickDelegate = value; }
    }

    #endregion

    #region 抽象重载函数
	protected override void _onShowWnd()
	{
	}

	protected override void _onHideWnd()
	{
	}

	protected override void _onReset()
	{
	}

	protected override void _onDiscard()
	{
	}

	protected override void _onWndInitDone()
	{
        if (null == wnd)
        {
            return;
        }

        GarvaFen.ALUGUICommon.combineBtnClick(wnd.btnSelect, _onClickSelectButton);
	}
	#endregion

    #region 设置选中状态
    public void setSelected(bool _isSelect)
    {
        if (null == wnd)
        {
            return;
        }

        // The toggle is optional on the view, so a view without one ignores the call.
        if (null != wnd.tgeSelect)
        {
            wnd.tgeSelect.isOn = _isSelect;
        }

    }
    #endregion
	#endregion

	#region 事件响应

	#region 按钮昂响应

    private void _onClickSelectButton(GameObject _go)
    {
        // With no delegate assigned, the click is dropped.
        if (null != _m_dClickDelegate)
        {
            _m_dClickDelegate(this);
        }
    }
    #endregion

	#endregion
}

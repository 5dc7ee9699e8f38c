/*
 * Wraps a switch-tab view. Once the view is initialised, its select button passes this tab to
 * clickDelegate. setSelected writes the view's toggle and IsOn reads the view's flag, and each
 * does nothing or returns false when no view is attached.
 */
using UnityEngine;
using System;

public class WCGGGUIWndCommonSwitchTab : _AWCCGGGUIBasicSubWnd<WCGGGUIMonoCommonSwitchTab>
{
    public Action<WCGGGUIWndCommonSwitchTab> clickDelegate = null;

	public WCGGGUIWndCommonSwitchTab(WCGGGUIMonoCommonSwitchTab _wnd) : base(_wnd)
	{
	}

	#region 逻辑函数

    #region 属性

    public bool IsOn
    {
        get { return (null == wnd) ? false : wnd.isOn; }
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
        if(null != wnd.tgeSelect)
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
        // With no delegate assigned, clicks are dropped.
        if(null != clickDelegate)
        {
            clickDelegate(this);
        }
    }
    #endregion

	#endregion
}

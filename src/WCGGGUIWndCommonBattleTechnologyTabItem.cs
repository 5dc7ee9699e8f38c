/*
 * A selectable tab button that reports its clicks to whatever delegate the owner assigned, passing
 * itself, so the owner can decide which tab is active and call setSelected to set each toggle.
 */
using System;
using UnityEngine;
using UnityEngine.UI;
using GarvaFen;


public class WCGGGUIWndCommonBattleTechnologyTabItem : _ATALBasicUISubWnd<WCGGGUIMonoCommonBattleTechnologyTabItem>
{
	private Action<WCGGGUIWndCommonBattleTechnologyTabItem> _m_dClickDelegate;
	public WCGGGUIWndCommonBattleTechnologyTabItem(WCGGGUIMonoCommonBattleTechnologyTabItem _wnd) : base(_wnd)
	{
		_m_dClickDelegate = null;
	}

	public Action<WCGGGUIWndCommonBattleTechnologyTabItem> clickDelegate
	{
		set{_m_dClickDelegate = value;}
		get{return _m_dClickDelegate;}
	}

	//---------------------------------------------
	// 孩子类需要实现的函数
    //---------------------------------------------
	// 显示窗口会已被调用
	protected override void _onShowWnd()
	{}

	// 生层窗口被隐藏的时候调用
    protected override void _onHideWnd()
	{}
	
	// 当重响应对话框返回后会被调用
	protected override void _onReset()
	{}

	// 释放会调用
	protected override void _onDiscard()
	{}

	// sub的create会调用
	protected override void _onWndInitDone()
	{
        if(null == wnd){
            return;
        }

		// Binds the button once at init; clicks go through _onClickSelectButton.
		ALUGUICommon.combineBtnClick(wnd.btnSelect, _onClickSelectButton);
	}

	public void setSelected(bool _isSelect)
	{
		if(null == wnd){
			return;
		}
		if(null != wnd.tgeSelect){
			wnd.tgeSelect.isOn = _isSelect;
		}
	}

	private void _onClickSelectButton(UnityEngine.GameObject _go)
	{
		// With no delegate assigned, clicks do nothing.
		if(null != _m_dClickDelegate){
			_m_dClickDelegate(this);
		}
	}

}

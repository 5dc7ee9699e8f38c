/*
 * A reward entry that wraps the rewardPic texture. It creates the wrapper at init, frees only the
 * texture on reset so it can be reused, and destroys the wrapper on discard.
 */
using UnityEngine;
using UnityEngine.UI;
using GarvaFen;


public class WCGGGUIWndCommonRewardSubWnd : _ATALBasicUISubWnd<WCGGGUIMonoCommonRewardItem>
{  
	/// <summary>
	/// Public so owners can set the reward texture directly; it is null when the mono has no
	/// rewardPic.
	/// </summary>
	public WCGGuiWndTexture _m_wtRewardPicWnd;

	public WCGGGUIWndCommonRewardSubWnd(WCGGGUIMonoCommonRewardItem _wnd) : base(_wnd)
	{}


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
	{
		if(null != _m_wtRewardPicWnd){
			_m_wtRewardPicWnd.discardTexture();
		}
	}

	// 释放会调用
	protected override void _onDiscard()
	{
		if(null != _m_wtRewardPicWnd){
			_m_wtRewardPicWnd.discard();
		}
		_m_wtRewardPicWnd = null;
	}

	// sub的create会调用
	protected override void _onWndInitDone()
	{
        if(null == wnd){
            return;
        }
		if(null != wnd.rewardPic){
			_m_wtRewardPicWnd = new WCGGuiWndTexture(wnd.rewardPic);
		}
	}

	public void setRewardRef()
	{

	}


}

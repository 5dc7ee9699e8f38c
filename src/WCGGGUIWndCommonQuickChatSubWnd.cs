/*
 * One quick-chat phrase button. setRewardRef shows a chat entry's sprite and text and wires the
 * click, and a click sends the displayed text to quickChatBtnDelegate.
 */
using System;
using UnityEngine;
using UnityEngine.UI;
using GarvaFen;


public class WCGGGUIWndCommonQuickChatSubWnd : _ATALBasicUISubWnd<WCGGGUIMonoCommonQuickChatItem>
{  
	private WCGGuiWndSprite _m_wQuickChatSpriteWnd;    
	
	private System.Action<string> _m_dQuickChatBtnDelegate;

	public WCGGGUIWndCommonQuickChatSubWnd(WCGGGUIMonoCommonQuickChatItem _wnd) : base(_wnd)
	{}

	public System.Action<string> quickChatBtnDelegate
	{ set { _m_dQuickChatBtnDelegate = value; } get { return _m_dQuickChatBtnDelegate; } }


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
		if(null != _m_wQuickChatSpriteWnd){
			_m_wQuickChatSpriteWnd.discardTexture();
		}
	}

	// 释放会调用
	protected override void _onDiscard()
	{
		if(null != _m_wQuickChatSpriteWnd){
			_m_wQuickChatSpriteWnd.discardTexture();
		}
		_m_wQuickChatSpriteWnd = null;
	}

	// sub的create会调用
	protected override void _onWndInitDone()
	{
        if(null == wnd){
            return;
        }

		if(null != wnd.sprite){
			// The sprite wrapper exists only when the mono has a sprite.
			_m_wQuickChatSpriteWnd = new WCGGuiWndSprite(wnd.sprite);
		}

	}

	public void setRewardRef(WCGFastChatRefObj chatRef)
	{
		// Needs a non-null chatRef and the wrapper created at init.
		_m_wQuickChatSpriteWnd.setTexture(chatRef.spriteIndex);
		wnd.chatText.text = chatRef.chatText;
		// Binds the click every time an entry is set.
		ALUGUICommon.combineBtnClick(wnd.btnGameObject, quickChatBtnClick);
	}

	private void quickChatBtnClick(GameObject _go)
	{
		if(null != _m_dQuickChatBtnDelegate){
			// Sends the label's current text, not the ref object.
			_m_dQuickChatBtnDelegate(wnd.chatText.text);
		}
	}
}

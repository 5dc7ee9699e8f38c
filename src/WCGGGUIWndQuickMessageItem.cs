/*
 * A select button that holds one quick message. setMessageItem writes the translated text to the
 * button, or hides it when there is no message, and a click passes the item to
 * clickSelectDelegate.
 */
using UnityEngine;
using GarvaFen;
using System;

public class WCGGGUIWndQuickMessageItem :  _ATWCGGGUIWndCommonSelectButton<WCGGGUIMonoCommonSelectButton> 
{
	private WCGQuickMessageRefObj _m_qmrMessageRef;
	public Action<WCGGGUIWndQuickMessageItem> clickSelectDelegate;
	public WCGGGUIWndQuickMessageItem(WCGGGUIMonoCommonSelectButton _wnd)
		: base(_wnd)
	{
	}
	public WCGQuickMessageRefObj messageRef
	{
		get
		{
			return _m_qmrMessageRef;
		}
	}
	
	protected override void _onReset ()
	{
	}
	protected override void _onDiscard ()
	{
		base._onDiscard ();
		clickSelectDelegate = null;
	}
	
	protected override void _onWndInitDone ()
	{
		base._onWndInitDone ();
	}
	
	protected override void _onClickSelectButton (UnityEngine.GameObject _go)
	{
		if (clickSelectDelegate != null)
		{
			clickSelectDelegate(this);
		}
	}
	public void setMessageItem(WCGQuickMessageRefObj _messageRef)
	{
		_m_qmrMessageRef = _messageRef;
		// A null message hides the button, and messageRef then reads null, which the grid's click
		// handler rejects.
		if (_m_qmrMessageRef == null)
		{
			hideWnd();
			return;
		}
		string _txtMessage = WCGSingleton<WCGTextTranslate>.instance.getLanguage(_messageRef.message_text);
		// Both labels get the same text, so the wording stays the same whether the button shows
		// its background or its check mark.
		ALUGUICommon.setLabelTxt(wnd.txtTogBg, _txtMessage);
		ALUGUICommon.setLabelTxt(wnd.txtTogCheckMark, _txtMessage);
	}
}

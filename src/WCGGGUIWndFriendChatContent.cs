/*
 * Shows one friend chat message, with the sender's icon, name and uid, the text and a time label.
 * setChatConent keeps the info it is given, available through chatInfo, and after filling the
 * labels it resizes the item to fit the text.
 */
using GarvaFen;
using UnityEngine;

public class WCGGGUIWndFriendChatContent : _AWCCGGGUIBasicSubWnd<WCGGGUIMonoFriendChatContent>
{
	private WCGGGUIWndPlayerIcon _m_wPlayerIcon;
	private WCGFriendChatInfo _m_ciChatInfo;
	public WCGGGUIWndFriendChatContent(WCGGGUIMonoFriendChatContent _wnd)
		:base(_wnd)
	{
	}
	public WCGFriendChatInfo chatInfo
	{
		get
		{
			return _m_ciChatInfo;
		}
	}
	protected override void _onShowWnd()
	{
	}
	protected override void _onHideWnd()
	{
	}
	protected override void _onReset()
	{
		if (_m_wPlayerIcon != null)
		{
			_m_wPlayerIcon.resetWnd();
		}
	}
	protected override void _onDiscard()
	{
		if (_m_wPlayerIcon != null)
		{
			_m_wPlayerIcon.discard();
		}
		_m_wPlayerIcon = null;
	}
	protected override void _onWndInitDone()
	{
		if (null == wnd)
		{
			return;
		}
		if (null != wnd.monoPlayerIcon)
		{
			_m_wPlayerIcon = new WCGGGUIWndPlayerIcon(wnd.monoPlayerIcon);
		}
	}
	/// <summary>
	/// The info is stored before the null check, so a null clears chatInfo but leaves the labels as
	/// they were.
	/// </summary>
	public void setChatConent(WCGFriendChatInfo _chatInfo)
	{
		_m_ciChatInfo = _chatInfo;
		if (_chatInfo == null)
		{
			return ;
		}
		if (_m_wPlayerIcon != null)
		{
			_m_wPlayerIcon.setPlayerIcon(_chatInfo.icon, _chatInfo.name, WCGSingleton<WCGTextTranslate>.instance.getLanguage("#*uid", _chatInfo.uId));
		}
		ALUGUICommon.setLabelTxt(wnd.txtContent, _chatInfo.content);

		// When overTime is above 86400, the label comes from
		// WCGCharacterDetermineMgr.tranfromTime(overTime); otherwise it is chatTime as a 24-hour
		// clock string such as 14:05:09.
		if (_chatInfo.overTime > 86400)
		{
			ALUGUICommon.setLabelTxt(wnd.txtTime, WCGSingleton<WCGCharacterDetermineMgr>.instance.tranfromTime(_chatInfo.overTime));
		}
		else
		{
			ALUGUICommon.setLabelTxt(wnd.txtTime, _chatInfo.chatTime.ToString("HH:mm:ss"));
		}

		_fixSize();
	}
	private void _fixSize()
	{
		if (wnd == null || wnd.transformSizeFix == null)
		{
			return;
		}
		wnd.transformSizeFix.fixTransformSize();
	}
}

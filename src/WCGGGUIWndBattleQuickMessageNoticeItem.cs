/*
 * One quick-message notice: the sender's icon, name and uid, plus the translated message coloured
 * by the sender's group. playerShow restarts the appear animation and schedules a callback for
 * when the notice should end. The containing grid uses that callback to return the item to the
 * cache.
 */
using System;
using UnityEngine;
using GarvaFen;
public class WCGGGUIWndBattleQuickMessageNoticeItem : _AWCCGGGUIBasicSubWnd<WCGGGUIMonoBattleQuickMessageNoticeItem> 
{
	private WCGGGUIWndPlayerIcon _m_wPlayerIcon;
	/// <summary>
	/// How long a notice lasts once its animation starts, taken from the mono.
	/// </summary>
	private float showTime;
	public WCGGGUIWndBattleQuickMessageNoticeItem(WCGGGUIMonoBattleQuickMessageNoticeItem _wnd)
		:base(_wnd)
	{
	}
	protected override void _onShowWnd()
	{
		if (_m_wPlayerIcon != null)
		{
			_m_wPlayerIcon.showWnd();
		}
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
		if (wnd == null)
		{
			return;
		}
		if (wnd.playerIcon != null)
		{
			_m_wPlayerIcon = new WCGGGUIWndPlayerIcon(wnd.playerIcon);
		}
		// A zero or negative appear_anim_time falls back to 2.0; for example 1.5 stays 1.5, and 0
		// becomes 2.0.
		showTime = wnd.appear_anim_time > 0 ? wnd.appear_anim_time : 2.0f;
	}
	public void setMessageNotice(_AWCGOpponent _player, WCGQuickMessageRefObj _messageRef)
	{
		if (_player != null && _m_wPlayerIcon != null)
		{
			_m_wPlayerIcon.setPlayerIcon(_player.playerHeadPic, _player.playerName, WCGSingleton<WCGTextTranslate>.instance.getLanguage("#*uid", _player.uid));
		}
		if (wnd != null)
		{
			// A null message reference clears the label to an empty string instead of keeping the
			// previous item's text.
			ALUGUICommon.setLabelTxt(wnd.txtMessage, _messageRef != null ? WCGSingleton<WCGTextTranslate>.instance.getLanguage(_messageRef.message_text) : string.Empty);
			if (_player != null)
				wnd.setColor(_player.groupObj.id);
		}
		// Resized after the text is set, so the item's size follows the new message length.
		_fixSize();
	}

	/// <summary>
	/// With no animation, the callback is scheduled at once with a fixed 2 rather than showTime.
	/// </summary>
	public void playerShow(Action _onAnimDone)
	{
		if (wnd.anim == null)
			ALMonoTaskMgr.instance.addMonoTask(new ALCommonActionMonoTask(_onAnimDone), 2);
		else
		{
			// Stopping before playing makes a reused item start its animation from the beginning.
			if (wnd.anim.isPlaying)
				wnd.anim.Stop();
			wnd.anim.Play();
			if (null != _onAnimDone)
				ALMonoTaskMgr.instance.addMonoTask(new ALCommonActionMonoTask(_onAnimDone), showTime);
		}
	}

	private void _fixSize()
	{
		if (wnd == null || wnd.messageTextSizeFix == null)
		{
			return;
		}
		wnd.messageTextSizeFix.fixTransformSize();
	}
}

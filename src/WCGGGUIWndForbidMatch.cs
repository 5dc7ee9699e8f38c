/*
 * Shows the match-ban notice with a countdown, as a shared window on the addition layer. init sets
 * a deadline in whole seconds of real time since startup, starts a per-frame task and shows the
 * window. _update redraws the remaining time as HH:MM:SS each time the second changes, and at zero
 * it hides the window and rolls back the UI queue. Hiding the window by any path stops the
 * per-frame task.
 */
using GarvaFen;
using UnityEngine;

public class WCGGGUIWndForbidMatch : _AWCGGGUIBasicWnd<WCGGGUIMonoForbidMatch>
{
	private static WCGGGUIWndForbidMatch _g_instance = new WCGGGUIWndForbidMatch();
	protected WCGGGUIWndForbidMatch()
		: base(GarvaFen.EALUIWndLayer.ADDITION)
	{
	}
	public static WCGGGUIWndForbidMatch instance
	{
		get
		{
			if (_g_instance == null)
			{
				_g_instance = new WCGGGUIWndForbidMatch();
			}
			return _g_instance;
		}
	}
	protected override string _monoAssetPath { get { return WCGGGUIMonoForbidMatch.assetPath; }}
	protected override string _monoObjName { get { return WCGGGUIMonoForbidMatch.objName; }}
	protected override GarvaFen.ALResourceCore _resourceCore { get { return WCGGameResCore.instance; }}
	protected override void _onShowWnd()
	{
	}
	/// <summary>
	/// Stops the countdown task, so a window hidden early stops counting and needs init again.
	/// </summary>
	protected override void _onHideWnd()
	{
		if (_m_ctCommonTask != null)
		{
			_m_ctCommonTask.setDisable();
		}
		_m_ctCommonTask = null;
	}
	protected override void _onReset()
	{
	}
	protected override void _onDiscard()
	{
	}
	protected override void _onWndInitDone()
	{
		if (wnd == null)
		{
			return;
		}
		ALUGUICommon.combineBtnClick(wnd.btnClose, _onClickCloseBtn);
	}
	//按钮回调
	private void _onClickCloseBtn(GameObject _go)
	{
		// Closing goes through the UI queue's rollback, the same as the Esc key.
		WCGSingleton<WCGGUIQueueMgr>.instance.DoUIRollBackByEsc();
	}

	#region 倒计时功能
	/// <summary>
	/// Seconds remaining at the last tick.
	/// </summary>
	private long curTime;
	/// <summary>
	/// The last value drawn, so the label is only rewritten when the whole-second count changes.
	/// </summary>
	private long lastTime;
	/// <summary>
	/// Deadline as an absolute time: countdown plus realtimeSinceStartup truncated to whole
	/// seconds.
	/// </summary>
	private long _m_lCountdownTime;
	private WCGFrameCommonTask _m_ctCommonTask;
	public void init(long _countDownTiem)
	{
		// A countdown of zero or less asks the UI queue to roll back at once.
		if (_countDownTiem <= 0)
		{
			WCGSingleton<WCGGUIQueueMgr>.instance.DoUIRollBackByEsc();
		}
		// For example, a countdown of 90 at 1000.7 seconds after startup gives a deadline of 1090.
		_m_lCountdownTime = _countDownTiem + (long)Time.realtimeSinceStartup;

		// Any earlier task is disabled first, so calling init again never leaves two tasks
		// counting down.
		if (_m_ctCommonTask != null)
		{
			_m_ctCommonTask.setDisable();
		}
		_m_ctCommonTask = WCGFrameCommonTask.startTask(_update);

		if (wnd != null)
		{
			ALUGUICommon.setLabelTxt(wnd.content, WCGSingleton<WCGTextTranslate>.instance.getLanguage("#*forbid_match"));
		}
		
		if(!isShow)
		{
			showWnd();
		}
	}
	private void _update()
	{
		if(!isShow)
		{
			return;
		}
		// With a deadline of 1090, at 1000.2 seconds this gives 90, and it reaches 0 at 1090.
		curTime = _m_lCountdownTime - (long)Time.realtimeSinceStartup;
		if(curTime <= 0)
		{
			if (_m_ctCommonTask != null)
			{
				_m_ctCommonTask.setDisable();
			}
			hideWnd();
			WCGSingleton<WCGGUIQueueMgr>.instance.DoUIRollBackByEsc();
		}else if(curTime != lastTime)
		{
			lastTime = curTime;
			
			_setCountdownTimeView(lastTime);
		}
	}
	//设置倒计时
	private void _setCountdownTimeView(long _time)
	{
		if(null == wnd || _time <= 0)
		{
			return ;
		}
		// Hours, then minutes and seconds, each padded to two digits; 3725 seconds shows as
		// 01:02:05.
		ALUGUICommon.setLabelTxt(wnd.CountDowntext, string.Format("{0:D2}:{1:D2}:{2:D2}", _time / 3600, _time % 3600 / 60, _time % 60));
	}
	#endregion
}

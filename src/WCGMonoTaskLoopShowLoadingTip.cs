/*
 * Runs one cycle of a loading tip as a per-frame task. It shows the tip, hides it after the show
 * time and, after a further interval, calls the done action, which the windows use to queue the
 * next cycle. The task drops out without calling back when the stop check is true, when the
 * owner's current serial differs from the captured one, or when the tip is missing.
 */
using System;
using UnityEngine;
using Common;

using GarvaFen;


public class WCGMonoTaskLoopShowLoadingTip : _IALBaseMonoTask
{
	public WCGMonoTaskLoopShowLoadingTip(Func<bool> _checkStopFun, long _serialize, WCGGGUIWndLoadingTip _wndTip
		, Func<long> _getOrigSerialize, Action _onDoneAction)
	{
		_m_funCheckStop = _checkStopFun;
		_m_lSerialize = _serialize;
		wndTip = _wndTip;
		_m_funGetOrigSerialize = _getOrigSerialize;

		_m_fStartTime = UnityEngine.Time.realtimeSinceStartup;

		if (wndTip != null && wndTip.wnd != null)
		{
			// Zero or negative prefab values fall back to 10 and 4 seconds, so by default the tip
			// hides after 10 seconds and the cycle ends after 14.
			_m_fShowTime = wndTip.wnd.show_time > 0 ? wndTip.wnd.show_time : 10f;
			_m_fIntervalTime = wndTip.wnd.interval_time > 0 ? wndTip.wnd.interval_time : 4f;
		}

		doneCallBack = _onDoneAction;
	}

	public long Serialize
	{
		get { return _m_lSerialize; }
	}

	public void deal()
	{
		if (_m_funCheckStop())
		{
			return;
		}

		if (_m_funGetOrigSerialize == null || _m_funGetOrigSerialize() != _m_lSerialize)
		{
			return;
		}

		if (wndTip == null || wndTip.wnd == null)
		{
			return;
		}

		// The tip is shown every frame. Past the show time it is hidden again in the same frame,
		// so it stays hidden during the interval.
		wndTip.showWnd();

		float curTime = UnityEngine.Time.realtimeSinceStartup - _m_fStartTime;
		if (curTime > _m_fShowTime)
		{
			wndTip.hideWnd();
		}

		if (curTime > _m_fShowTime + _m_fIntervalTime)
		{
			if (doneCallBack != null)
			{
				doneCallBack();
			}
			return;
		}
		else
		{
			// The task is queued again for the next frame until the cycle ends or one of the
			// checks above drops it.
			ALMonoTaskMgr.instance.addNextFrameTask(this);
		}
	}
	//================================
	private float _m_fShowTime;
	private float _m_fIntervalTime;
	private long _m_lSerialize;
	private Func<bool> _m_funCheckStop;
	private Func<long> _m_funGetOrigSerialize;

	//============
	float _m_fStartTime;
	WCGGGUIWndLoadingTip wndTip;

	Action doneCallBack;
}

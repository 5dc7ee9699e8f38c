/*
 * Drives a scripted matchmaking screen. On show it subscribes to the per-frame UPDATE message,
 * starts a looping loading tip and records the start time. Once setMaxUseTime arms the timer, each
 * update shows the elapsed time as mm:ss; after the limit passes, it stops and sends the tutorial
 * next-step message. _m_lOpSerialize is bumped on reset, on discard and on every tip cycle, so
 * older loading-tip tasks see a mismatch and stop.
 */
using UnityEngine;
using Common;
using GarvaFen;

//===================================================
public class WCGGGUIWndDummyMatch : _AWCGGGUIBasicWnd<WCGGGUIMonoMatch>
{
	protected WCGGGUIWndDummyMatch()
		: base(EALUIWndLayer.ADDITION)
	{
	}

	public static WCGGGUIWndDummyMatch instance
	{
		get
		{
			if (_g_instance == null)
			{
				_g_instance = new WCGGGUIWndDummyMatch();
			}

			return _g_instance;
		}
	}

	public long opSerialize
	{
		get
		{
			return _m_lOpSerialize;
		}
	}

	protected override string _monoAssetPath
	{
		get { return WCGGGUIMonoMatch.assetPath; }
	}

	protected override string _monoObjName
	{
		get { return WCGGGUIMonoMatch.objName; }
	}

	protected override ALResourceCore _resourceCore
	{
		get { return WCGGameResCore.instance; }
	}

	//===============================================
	protected override void _onShowWnd()
	{
		WinMsg.RegisterMsg(WinMsgType.UPDATE, _update);
		_showLoadingTip();
		_m_lStartTimeSec = (long)UnityEngine.Time.realtimeSinceStartup;
		_m_lUseTimeSec = 0;
		_m_lLastShowTime = 0;
		// The timer stays idle until setMaxUseTime clears this flag, so showing alone never sends
		// the next-step message.
		_m_bIsStopTickTime = true;

		if (wnd != null)
		{
			// As first sibling it is drawn beneath the other children of its parent.
			wnd.transform.SetAsFirstSibling();
		}
		
		ALUGUICommon.setLabelTxt(wnd.matchTypeName, 
			WCGSingleton<WCGTextTranslate>.instance.getLanguage("#*SearchTpye_" + EWCGRoomType.CASUAL_1));

	}

	public void setMaxUseTime(int _maxUseTime)
	{
		_m_lMaxUseTime = _maxUseTime;
		
		_m_bIsStopTickTime = false;
	}
	
	protected override void _onHideWnd()
	{
		WinMsg.UnregisterMsg(WinMsgType.UPDATE, _update);
	}

	protected override void _onReset()
	{
		if (_m_wLoadingTipWnd != null)
		{
			_m_wLoadingTipWnd.resetWnd();
		}

		// Makes any pending loading-tip task see a serial different from the one it captured, so
		// that task stops.
		++_m_lOpSerialize;
	}

	protected override void _onDiscard()
	{
		if (_m_wLoadingTipWnd != null)
		{
			_m_wLoadingTipWnd.discard();
		}
		_m_wLoadingTipWnd = null;

		++_m_lOpSerialize;
	}

	protected override void _onWndInitDone()
	{
		if (null == wnd)
		{
			return;
		}

		ALUGUICommon.setGameObjEnable(wnd.btnCancel, false);

		if (wnd.monoLoadingTip != null)
		{
			_m_wLoadingTipWnd = new WCGGGUIWndLoadingTip(wnd.monoLoadingTip);
		}

		ALUGUICommon.setLabelTxt(wnd.matchTypeName, string.Empty);
	}

	//===============================================================
	private void _update(object[] _objs)
	{
		if (_m_bIsStopTickTime)
		{
			return;
		}

		// Whole seconds since show, from truncated realtime. For example, shown at 12.9 (start 12)
		// and now at 140.3 gives 128.
		_m_lUseTimeSec = (long)UnityEngine.Time.realtimeSinceStartup - _m_lStartTimeSec;

		// The comparison is strictly greater, so a max of 30 fires once 31 seconds are counted.
		// Setting the flag keeps later frames from sending the message again.
		if (_m_lUseTimeSec > _m_lMaxUseTime)
		{
			_m_bIsStopTickTime = true;
			WinMsg.SendMsg(WinMsgType.TUTORIAL_DEAL_NEXT_STEP_BUTTON, _ATWCGBasicAdditionUIScene<WCGGGUIAddSceneDummyMatch>.instance.executeNextStepIndex);
			return;
		}

		// The label is rewritten only when the whole second changes; for example, 125 is shown as
		// 02:05.
		if (_m_lUseTimeSec != _m_lLastShowTime)
		{
			_m_lLastShowTime = _m_lUseTimeSec;

			ALUGUICommon.setLabelTxt(wnd.countDownText, string.Format("{0:D2}:{1:D2}", _m_lLastShowTime / 60, _m_lLastShowTime % 60));
		}
	}

	private void PlayAnim()
	{
		if (null == wnd)
		{
			return;
		}
		wnd.anim.SetTrigger("searchend");
	}

	private void _showLoadingTip()
	{	
		// Each cycle takes a new serial, so the task created here is the only live one. When that
		// task finishes it calls back into this method, which starts the next cycle.
		++_m_lOpSerialize;
		ALMonoTaskMgr.instance.addMonoTask(new WCGMonoTaskLoopShowLoadingTip(()=>{ return wnd == null || !isShow;}, _m_lOpSerialize, _m_wLoadingTipWnd, ()=>{ return _m_lOpSerialize;}, _showLoadingTip));
	}

	//===============================================================
	private long _m_lStartTimeSec;
	private long _m_lUseTimeSec;
	private long _m_lLastShowTime;
	private long _m_lMaxUseTime;
	private WCGGGUIWndLoadingTip _m_wLoadingTipWnd;
	private bool _m_bIsStopTickTime = true;
	private long _m_lOpSerialize;

	//===============================================
	private static WCGGGUIWndDummyMatch _g_instance = new WCGGGUIWndDummyMatch();
}

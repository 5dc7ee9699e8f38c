/*
 * Drives the daily challenge window, which holds a task grid, a weekly activity panel with boxes,
 * a particle cache and a "get new task" button. The window listens to WinMsg events only between
 * _onShowWnd and _onHideWnd, and each event registered on show is unregistered on hide. Server
 * replies and task changes arrive through those events and are passed on to the grid or the
 * activity panel. A per-frame UPDATE handler counts down the weekly activity time and asks for
 * fresh box info when it runs out. Particle helpers and the activity panel call back through the
 * public methods to move the animation forward and to clear the reward-receiving flag.
 */
using UnityEngine;
using UnityEngine.UI;
using GarvaFen;

/// <summary>
/// 每日挑战窗口
/// </summary>
public class WCGGGUIWndDailyTask : _AWCGGGUIBasicWnd<WCGGGUIMonoDailyTask>
{
	#region 变量
	private static WCGGGUIWndDailyTask _g_instance = new WCGGGUIWndDailyTask();

	private WCGGGUIWndTaskGrid m_wTaskGridWnd;

	private WCGGGUIWndTaskActive m_wTaskActiveWnd;

	private WCGParticleCache m_cParticleCache;

	private Vector3 m_vStarPos = Vector3.zero;

	/// <summary>
	/// Seconds left in the weekly activity period, recomputed each frame in _update.
	/// </summary>
	private long m_lLeftWeeklyRemainTime = 0;

	/// <summary>
	/// True means _update does nothing. It starts true, is cleared on show and when box info
	/// arrives, and is set again once the countdown reaches zero.
	/// </summary>
	private bool m_bIsStopWeeklyActiveRemainTime = true;

	/// <summary>
	/// Limits the automatic task-list request in _onShowWnd to one per showing; it is reset to zero
	/// just before that check.
	/// </summary>
	private int m_iTryAutoGetNewTaskTimes = 0;

	private bool m_bIsReceivingReward = false;
	#endregion

	#region 接口
	protected WCGGGUIWndDailyTask() : base(GarvaFen.EALUIWndLayer.NORMAL) {}

	#region instance
	public static WCGGGUIWndDailyTask instance
	{ 
		get
		{
			if(null == _g_instance)
			{
				_g_instance = new WCGGGUIWndDailyTask();
			}
			return _g_instance;
		}
	}
	#endregion

	#region taskActiveWnd
	public WCGGGUIWndTaskActive taskActiveWnd
	{ 
		get
		{
			return m_wTaskActiveWnd;
		}
	}
	#endregion
	
	#region isReceivingReward
	public bool isReceivingReward
	{ 
		get
		{
			return m_bIsReceivingReward;
		}
		set
		{
			m_bIsReceivingReward = value;
		}
	}
	#endregion
	#endregion

	#region 重写
	#region _monoAssetPath
	protected override string _monoAssetPath
	{
		get
		{
			return WCGGGUIMonoDailyTask.assetPath;
		}
	}
	#endregion

	#region _monoObjName
	protected override string _monoObjName
	{
		get
		{
			return WCGGGUIMonoDailyTask.objName;
		}
	}
	#endregion

	#region paticleCache
	public WCGParticleCache paticleCache
	{
		get
		{
			return m_cParticleCache;
		}
	}
	#endregion

	#region _resourceCore
	protected override GarvaFen.ALResourceCore _resourceCore
	{
		get
		{
			return WCGGameResCore.instance;
		}
	}
	#endregion
	
	#region _onShowWnd
	protected override void _onShowWnd()
	{
		WinMsg.RegisterMsg(WinMsgType.ON_RET_TASK_INFO_LIST, _onRetTaskInfoList);
		WinMsg.RegisterMsg(WinMsgType.ON_NEW_TASK_ADD, _onNewTaskAdd);
		// A reply to a manual refresh is handled like a full task list reply, so both redraw the
		// whole window.
		WinMsg.RegisterMsg(WinMsgType.ON_RET_REFRESH_TASK, _onRetTaskInfoList);
		
		WinMsg.RegisterMsg(WinMsgType.ON_TASK_UPDATE, _onTaskUpdate);
		WinMsg.RegisterMsg(WinMsgType.ON_RET_TASK_ACTIVE_BOX_INFO, _onRetTaskActiveBoxInfo);
		
		WinMsg.RegisterMsg(WinMsgType.ON_TASK_REPLACE_REF_CHGED, _onTaskReplaceRefChged);
		WinMsg.RegisterMsg(WinMsgType.ON_PLAYER_PARAM_CHANGE, _onPlayerInfoChg);
		WinMsg.RegisterMsg(WinMsgType.ON_CONFIRM_SWITCH_TASK, _onConfirmSwitchTask);
		
		WinMsg.RegisterMsg(WinMsgType.ON_RET_PICK_UP_TASK_REWARD, _onRetPickUpTaskReward);
		WinMsg.RegisterMsg(WinMsgType.UPDATE, _update);

		WinMsg.RegisterMsg(WinMsgType.ON_ACTIVE_BOX_FETCH_NUM_CHG, _onActiveBoxFetchNumChanged);

		// A plain C# event rather than a WinMsg, so it must be removed in _onHideWnd by hand, or
		// the manager keeps a reference to this window.
		WCGSingleton<WCGTaskMgr>.instance.onRefreshReaminCountDonwEnd += _onRefreshReaminCountDonwEnd;

		m_bIsReceivingReward = false;
		m_iTryAutoGetNewTaskTimes = 0;
		m_bIsStopWeeklyActiveRemainTime = false;
		isNewTaskAdd = false;
		if(m_wTaskGridWnd != null)
			m_wTaskGridWnd.showWnd();
		if(m_wTaskActiveWnd != null)
			m_wTaskActiveWnd.showWnd();
		_refreshAllWnd();
		// Stores the container's position when the window is shown so that _onHideWnd can put it
		// back after any scrolling or animation moved it.
		if(wnd.rectContainer != null)
			m_vStarPos = wnd.rectContainer.localPosition;
		
		// On show, a pending replacement waiting for confirmation takes priority and is queued as
		// a dialog. Only when there is none, no task is held, and the daily countdown has ended is
		// a new task list requested.
		WCGTaskInfo t = WCGSingleton<WCGTaskMgr>.instance.getBeConfirmedReplaceTask();
		if(t != null)
		{
			WCGSingleton<WCGGUIQueueMgr>.instance.AddNode(new WCGGUIWndQueueTaskReplaceConfirmNode(t));
		}
		else if(m_iTryAutoGetNewTaskTimes == 0
			&& WCGSingleton<WCGTaskMgr>.instance.taskCount == 0
			&& WCGSingleton<WCGTaskMgr>.instance.leftDailyTaskRemainTime <= 0)
		{
			m_iTryAutoGetNewTaskTimes++;
			WCGSingleton<WCGTaskMgr>.instance.reqTaskList();
		}
	}
	#endregion
	
	#region _onHideWnd
	protected override void _onHideWnd()
	{
		WinMsg.UnregisterMsg(WinMsgType.ON_RET_TASK_INFO_LIST, _onRetTaskInfoList);
		WinMsg.UnregisterMsg(WinMsgType.ON_NEW_TASK_ADD, _onNewTaskAdd);
		WinMsg.UnregisterMsg(WinMsgType.ON_RET_REFRESH_TASK, _onRetTaskInfoList);
		
		WinMsg.UnregisterMsg(WinMsgType.ON_TASK_UPDATE, _onTaskUpdate);
		WinMsg.UnregisterMsg(WinMsgType.ON_RET_TASK_ACTIVE_BOX_INFO, _onRetTaskActiveBoxInfo);
		
		WinMsg.UnregisterMsg(WinMsgType.ON_TASK_REPLACE_REF_CHGED, _onTaskReplaceRefChged);
		WinMsg.UnregisterMsg(WinMsgType.ON_PLAYER_PARAM_CHANGE, _onPlayerInfoChg);
		WinMsg.UnregisterMsg(WinMsgType.ON_CONFIRM_SWITCH_TASK, _onConfirmSwitchTask);
		
		WinMsg.UnregisterMsg(WinMsgType.ON_RET_PICK_UP_TASK_REWARD, _onRetPickUpTaskReward);
		WinMsg.UnregisterMsg(WinMsgType.UPDATE, _update);

		WinMsg.UnregisterMsg(WinMsgType.ON_ACTIVE_BOX_FETCH_NUM_CHG, _onActiveBoxFetchNumChanged);
		
		WCGSingleton<WCGTaskMgr>.instance.onRefreshReaminCountDonwEnd -= _onRefreshReaminCountDonwEnd;
		// Hiding also closes the replace-confirm and box-detail windows, which are opened from
		// this window.
		if(wnd.rectContainer != null)
			wnd.rectContainer.localPosition = m_vStarPos;
		
		WCGGGUIWndTaskReplaceConfirm.instance.hideWnd();
		
		WCGGGUIWndBoxDetail.instance.hideWnd();
	}
	#endregion

	#region _onReset
	protected override void _onReset()
	{
		if(m_wTaskGridWnd != null)
			m_wTaskGridWnd.resetWnd();
		
		if(m_wTaskActiveWnd != null)
			m_wTaskActiveWnd.resetWnd();
	}
	#endregion
	
	#region _onDiscard
	protected override void _onDiscard()
	{
		if(m_wTaskGridWnd != null)
			m_wTaskGridWnd.discard();
		m_wTaskGridWnd = null;
		
		if(m_wTaskActiveWnd != null)
			m_wTaskActiveWnd.discard();
		m_wTaskActiveWnd = null;
		
		if(m_cParticleCache != null)
			m_cParticleCache.discard();
		m_cParticleCache = null;
	}
	#endregion
	
	#region _onWndInitDone
	protected override void _onWndInitDone()
	{
		if(null == wnd)
			return;
		
		// The particle cache is built only when both the parent and the prefab are set; otherwise
		// paticleCache stays null.
		if(null != wnd.goldSfxParent && null != wnd.particlePrefab)
		{
			m_cParticleCache = new WCGParticleCache(wnd.goldSfxParent);
			m_cParticleCache.init(wnd.particlePrefab);
		}

		if(wnd.monoTaskGrid != null)
		{
			m_wTaskGridWnd = new WCGGGUIWndTaskGrid(wnd.monoTaskGrid);
		}
		
		if(wnd.monoTaskActive != null)
		{
			m_wTaskActiveWnd = new WCGGGUIWndTaskActive(wnd.monoTaskActive);
		}

		GarvaFen.ALUGUICommon.combineBtnClick(wnd.btnClose, _onClickCloseButton);
		// Both the close and the quit button do the same UI rollback.
		GarvaFen.ALUGUICommon.combineBtnClick(wnd.btnQuit, _onClickCloseButton);
		GarvaFen.ALUGUICommon.combineBtnClick(wnd.btnGetNewTask, _onClickGetNewTask);
	}
	#endregion
	#endregion
	
	#region 方法
	#region getUIRectWithTaskID
	/// <summary>
	/// Forwards to the task grid. When the grid is missing or does not find the task, an empty Rect
	/// is returned with false, because an out parameter must always be assigned.
	/// </summary>
	public bool getUIRectWithTaskID(long _taskId, out Rect _rect)
	{
		if(m_wTaskGridWnd != null && m_wTaskGridWnd.getUIRectWithTaskID(_taskId, out _rect))
		{
			return true;
		}
		
		_rect = new Rect();
		return false;
	}
	#endregion
	
	#region _refreshAllWnd
	private void _refreshAllWnd()
	{
		if(m_wTaskGridWnd != null)
			m_wTaskGridWnd.setTaskList(WCGSingleton<WCGTaskMgr>.instance);
		else
			Debug.LogError("_m_wTaskGridWnd == null");
		_onDataChg();
		
		if(m_wTaskActiveWnd != null)
			m_wTaskActiveWnd.refreshWindow();
		_showLeftFreeTimes();

		// The button is shown only when the daily task function is unlocked and the refresh
		// countdown has run down to zero or below.
		ALUGUICommon.setGameObjEnable(wnd.btnGetNewTask, WCGSingleton<WCGUnlockFuncMgr>.instance.isUnlock(EWCGLockFuncType.DAILY_TASK)
		                              		&& WCGSingleton<WCGTaskMgr>.instance.leftDailyTaskRemainTime <= 0);
	}
	#endregion
	
	#region _showLeftFreeTimes
	private void _showLeftFreeTimes()
	{
		// Free changes left equal the configured free count minus the switches already used,
		// clamped at zero. For example 3 free and 5 used gives -2, which is shown as 0.
		int i = WCGSingleton<WCGRefCoreMgr>.instance.general.daily_task_free_change_nun - (int)WCGSingleton<WCGPlayerMgr>.instance.playerInfo[EWCGPlayerParam.TASK_SWITCH_NUM];
		if(i < 0)
			i = 0;
		GarvaFen.ALUGUICommon.setLabelTxt(wnd.txtFreeChangeTaskTimes, WCGSingleton<WCGTextTranslate>.instance.getLanguage("#*daily_task_change_free_times", i));
	}
	#endregion

	#region _onDataChg
	private void _onDataChg()
	{
		GarvaFen.ALUGUICommon.setGameObjEnable(wnd.rectNonTaskMark, WCGSingleton<WCGTaskMgr>.instance.taskCount == 0);
	}
	#endregion
	
	#region _refreshWindow
	private void _refreshWindow(WCGTaskInfo _task)
	{
		if(m_wTaskGridWnd != null)
			m_wTaskGridWnd.refreshItem(_task);
		else
			Debug.LogError("_m_wTaskGridWnd == null");
		_onDataChg();
	}
	#endregion

	#region checkNotTaskMarkShow
	public void checkNotTaskMarkShow()
	{
		GarvaFen.ALUGUICommon.setGameObjEnable(wnd.rectNonTaskMark, WCGSingleton<WCGTaskMgr>.instance.taskCount == 0);
	}
	#endregion

	#region onTaskActiveMotionDone
	/// <summary>
	/// Called when a task's activity animation has finished. Expects the task grid to exist, since
	/// it is used without a null check. It re-sorts the grid and clears the receiving-reward flag
	/// so that another reward can be started.
	/// </summary>
	public void onTaskActiveMotionDone(long _taskInstanceId)
	{
		m_wTaskGridWnd.onTaskActiveMotionDone(_taskInstanceId);
		m_wTaskGridWnd.sortAllItem();
		
		WCGGUISceneMain.instance.setNeedShowItemNotice();
		
		m_bIsReceivingReward = false;
	}
	#endregion
	#endregion
	
	#region 消息响应
	#region _onRetTaskInfoList
	private void _onRetTaskInfoList(params object[] _objs)
	{
		WCGSingleton<WCGTaskMgr>.instance.clearNewestTask();
		_refreshAllWnd();
	}
	#endregion

	#region _onNewTaskAdd
	/// <summary>
	/// Set while a refresh is queued for the next frame, so several new-task events in one frame
	/// lead to only one refresh.
	/// </summary>
	private bool isNewTaskAdd = false;
	private void _onNewTaskAdd(params object[] _objs)
	{
		if(isNewTaskAdd)
			return;
		isNewTaskAdd = true;
		
		// The refresh waits one frame, after the whole burst of additions is in the manager, and
		// then clears the flag so that later additions schedule a new refresh.
		ALMonoTaskMgr.instance.addNextFrameTask(new ALCommonActionMonoTask(delegate(){
			WCGSingleton<WCGTaskMgr>.instance.clearNewestTask();
			_refreshAllWnd();
			isNewTaskAdd = false;
		}));
	}
	#endregion

	#region _onTaskUpdate
	private void _onTaskUpdate(params object[] _objs)
	{
		// The first argument must be the changed WCGTaskInfo; only that grid item and the
		// empty-list mark are redrawn.
		WCGTaskInfo t = _objs[0] as WCGTaskInfo;
		_refreshWindow(t);
	}
	#endregion

	#region _onRetTaskActiveBoxInfo
	private void _onRetTaskActiveBoxInfo(params object[] _objs)
	{
		// New box info restarts the weekly countdown that _update stopped when it reached zero.
		m_bIsStopWeeklyActiveRemainTime = false;
		
		if(m_wTaskActiveWnd != null)
		{
			m_wTaskActiveWnd.refreshBox();
		}
	}
	#endregion

	#region _onClickCloseButton
	private void _onClickCloseButton(GameObject _go)
	{
		WCGSingleton<WCGGUIQueueMgr>.instance.DoUIRollBackByEsc();
	}
	#endregion

	#region _onClickGetNewTask
	private void _onClickGetNewTask(GameObject _go)
	{
		// At the task limit a tip is shown and no refresh is requested.
		if(WCGSingleton<WCGTaskMgr>.instance.taskCount >= WCGSingleton<WCGRefCoreMgr>.instance.general.daily_task_max_num)
		{
			WCGGGUIWndCenterTips.instance.showTextInfo(WCGSingleton<WCGTextTranslate>.instance.getLanguage("#*daily_task_num_reach_max"));
			return;
		}
		ALUGUICommon.setGameObjEnable(wnd.btnGetNewTask, false);
		WCGSingleton<WCGTaskMgr>.instance.reqRefreshTask();
	}
	#endregion

	#region _onRetPickUpBoxReward
	private void _onRetPickUpBoxReward(params object[] _objs)
	{
		long boxId = (long)_objs[0];
		bool isOk = (bool)_objs[1];
		
		if(m_wTaskActiveWnd != null)
			m_wTaskActiveWnd.onPickUpBoxReward(boxId, isOk);
	}
	#endregion

	#region _onTaskReplaceRefChged
	private void _onTaskReplaceRefChged(params object[] _objs)
	{
		// The first argument is a task instance id. Nothing is queued if the task is unknown or no
		// replacement is set for it (toReplaceTaskId of 0).
		WCGTaskInfo t = WCGSingleton<WCGTaskMgr>.instance.getTaskByInstanceId((long)_objs[0]);
		if(t == null || t.toReplaceTaskId == 0)
			return;
		
		WCGSingleton<WCGGUIQueueMgr>.instance.AddNode(new WCGGUIWndQueueTaskReplaceConfirmNode(t));
	}
	#endregion

	#region _onPlayerInfoChg
	private void _onPlayerInfoChg(params object[] _objs)
	{
		// Returns at once unless the window is built and visible.
		if(wnd == null || !isShow)
			return;
		if(m_wTaskGridWnd != null)
			m_wTaskGridWnd.setTaskList(WCGSingleton<WCGTaskMgr>.instance);
		
		_showLeftFreeTimes();
	}
	#endregion

	#region _onConfirmSwitchTask
	private void _onConfirmSwitchTask(params object[] _objs)
	{
		if(m_wTaskGridWnd != null)
			m_wTaskGridWnd.onSwitchTask((long)_objs[0], (long)_objs[1]);
	}
	#endregion

	#region _onRetPickUpTaskReward
	private void _onRetPickUpTaskReward(params object[] _objs)
	{
		if(m_wTaskGridWnd != null)
			m_wTaskGridWnd.onPickUpReward((long)_objs[0]);
	}
	#endregion

	#region _update
	private void _update(params object[] _objs)
	{
		if(m_bIsStopWeeklyActiveRemainTime)
			return;
		
		// weeklyActiveRemainTime is treated as a deadline on the realtimeSinceStartup clock. With
		// a deadline of 5000 and a clock of 4990.7, the cast gives 4990, so 10 seconds remain. At
		// zero or below, the countdown stops and new box info is requested once.
		m_lLeftWeeklyRemainTime = WCGSingleton<WCGTaskMgr>.instance.weeklyActiveRemainTime - (long)Time.realtimeSinceStartup;
		if(m_lLeftWeeklyRemainTime <= 0)
		{
			m_bIsStopWeeklyActiveRemainTime = true;
			WCGSingleton<WCGTaskMgr>.instance.reqTaskActiveBoxInfo();
			return;
		}
	}
	#endregion

	#region _onActiveBoxFetchNumChanged
	private void _onActiveBoxFetchNumChanged(params object[] _objs)
	{
		if(m_wTaskActiveWnd != null)
			m_wTaskActiveWnd.refreshBox();
	}
	#endregion

	#region _onRefreshReaminCountDonwEnd
	/// <summary>
	/// The remaining time passed in is ignored; the button state is worked out again from the
	/// unlock state and the manager's own countdown.
	/// </summary>
	private void _onRefreshReaminCountDonwEnd(long _leftTime)
	{
		ALUGUICommon.setGameObjEnable(wnd.btnGetNewTask, WCGSingleton<WCGUnlockFuncMgr>.instance.isUnlock(EWCGLockFuncType.DAILY_TASK)
		                              		&& WCGSingleton<WCGTaskMgr>.instance.leftDailyTaskRemainTime <= 0);
	}
	#endregion
	
	#region regActiveItemShowTask
	/// <summary>
	/// Forwards the amount a landed particle adds to the activity display of the given task.
	/// </summary>
	public void regActiveItemShowTask(long _taskInstanceId, int _addNum)
	{
		if(m_wTaskActiveWnd != null)
			m_wTaskActiveWnd.addTaskShowTarValue(_taskInstanceId, _addNum);
	}
	#endregion
	
	#region addTaskValueChgTask
	public void addTaskValueChgTask(long _taskInstanceId, float _speed, int _particleCount)
	{
		if(m_wTaskActiveWnd != null)
			m_wTaskActiveWnd.addTaskDoneSpeedTask(_taskInstanceId, _speed, _particleCount);
	}
	#endregion
	#endregion
}

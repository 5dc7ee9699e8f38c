/*
 * Tracks one configured battle task as an ordered list of sub-task trackers built from the task
 * record's task_info. The manager drives it. It first calls checkIsDone so each sub-task can
 * update itself, then calls isDone to see whether every non-null sub-task reports IsDone. When
 * that succeeds, setReach hands the task back to the manager's onTaskCompelete. Progress moves to
 * and from the battle messages by position: toTaskInfo writes one target per sub-task, and
 * formTaskInfo reads targets back into the sub-tasks at the same indices.
 */
using System;
using System.Collections.Generic;

/// <summary>
/// desc:任务实体信息
/// </summary>
public class WCGBattleTaskInfo
{
	/// <summary>
	/// 任务实现ID
	/// </summary>
	private long _m_lTaskId;
	/// <summary>
	/// 任务配置信息
	/// </summary>
	private WCGBattleTaskRefObj _m_trRef;

	private WCGBattleTaskMgr _m_tTaskMgr;

	/// <summary>
	/// 简单任务要求
	/// </summary>
	private List<_AWCGBattleSimpleTaskStatis> _m_tSimpleTaskList;

	
	public WCGBattleTaskInfo(WCGBattleTaskRefObj _taskRef, WCGBattleTaskMgr _mgr)
	{
		_m_trRef = _taskRef;
		_m_tTaskMgr = _mgr;
		if (_m_trRef != null) {
			_m_lTaskId = _m_trRef.task_id;
		}

		// The list order fixes each sub-task's index, which the indexer, toTaskInfo and
		// formTaskInfo all rely on.
		_m_tSimpleTaskList = _AWCGBattleSimpleTaskStatis.readTaskList(_taskRef.task_info, _m_tTaskMgr);
	}

	/// <summary>
	/// 任务ID
	/// </summary>
	public long TaskID
	{
		get {
			return _m_lTaskId;
		}
	}

	public string Desc
	{
		get {
			if (_m_trRef == null)
			{
				return null;
			}
			return _m_trRef.desc;
		}

	}

	public string title
	{
		get {
			if (_m_trRef == null)
			{
				return null;
			}
			return _m_trRef.name;
		}

	}

	/// <summary>
	/// 是否需要展示
	/// </summary>
	public bool NeedShow
	{
		get {
			if (_m_trRef == null)
			{
				return false;
			}
			return _m_trRef.is_show;
		}
	}

	/// <summary>
	/// 任务数据
	/// </summary>
	public WCGBattleTaskRefObj refData
	{
		get {
			return _m_trRef;
		}
	}
	
	public _AWCGBattleSimpleTaskStatis this[int index]
	{
		get {
			// There is no bounds or null check: an index outside 0..TaskCount-1 throws, so loop up
			// to TaskCount as the manager does.
			return _m_tSimpleTaskList[index];
		}

	}

	public int TaskCount
	{
		get {
			return _m_tSimpleTaskList == null ? 0 : _m_tSimpleTaskList.Count;
		}
	}

	//检查各子任务是否完成
	public void checkIsDone(long _timeLine)
	{
		if (_m_tSimpleTaskList == null)
		{
			return;
		}

		for (int i = 0; i < _m_tSimpleTaskList.Count; i++) {
			_ISimpleTaskStatis task = _m_tSimpleTaskList[i];

			if (task == null)
			{
				continue;
			}

			task.checkIsDone(_timeLine);
		}
	}

	public bool isDone(long _timeLine)
	{
		if (_m_tSimpleTaskList == null)
		{
			// With no sub-task list, or with only null entries, the task counts as done at once.
			// For example, sub-tasks [done, null, not done] return false when the loop reaches the
			// third entry.
			return true;
		}

		for (int i = 0; i < _m_tSimpleTaskList.Count; i++) {
			_AWCGBattleSimpleTaskStatis task = _m_tSimpleTaskList[i];
			
			if (task == null)
			{
				continue;
			}

			if (!task.IsDone)
			{
				return false;
			}
		}

		return true;
	}

	/// <summary>
	/// 任务完成
	/// </summary>
	public void setReach(long _timeline)
	{
		if (_m_tTaskMgr != null)
		{
			// The manager removes the task from its in-progress list and may start a follow-up
			// task; without a manager nothing happens.
			_m_tTaskMgr.onTaskCompelete(this, _timeline);
		}
	}

	//读取任务情况，用于读取从战斗过来的任务
	public void formTaskInfo(List<ZALSALIO.p010_BattleOp.ZALSALIO_010_002_Iner_TaskTarget> _taskTarget)
	{
		if (_taskTarget == null
			|| _m_tSimpleTaskList == null
			|| _taskTarget.Count != _m_tSimpleTaskList.Count)
		{
			// Targets pair with sub-tasks by index, so the counts must match exactly; 3 sub-tasks
			// and 2 targets restores nothing.
			return;
		}
		for (int i = 0; i < _m_tSimpleTaskList.Count; i++) {
			_AWCGBattleSimpleTaskStatis task = _m_tSimpleTaskList[i];

			if (task == null)
			{
				continue;
			}

			task.formTaskTargetInfo(_taskTarget[i]);
		}
	}

	//读取任务情况，用于发送给战斗系统
	public ZALSALIO.p010_BattleOp.ZALSALIO_010_002_Iner_TaskInfo toTaskInfo()
	{
		ZALSALIO.p010_BattleOp.ZALSALIO_010_002_Iner_TaskInfo res = new ZALSALIO.p010_BattleOp.ZALSALIO_010_002_Iner_TaskInfo();
		res.setTaskId(_m_lTaskId);

		if (_m_tSimpleTaskList != null)
		{
			for (int i = 0; i < _m_tSimpleTaskList.Count; i++) {
				_AWCGBattleSimpleTaskStatis simpleTask = _m_tSimpleTaskList[i];
				// Null sub-tasks are skipped, so the target list can be shorter than TaskCount.
				if (simpleTask == null)
				{
					continue;
				}
				ZALSALIO.p010_BattleOp.ZALSALIO_010_002_Iner_TaskTarget data = new ZALSALIO.p010_BattleOp.ZALSALIO_010_002_Iner_TaskTarget();
				data.setTargetType((int)simpleTask.TaskType);
				data.setData(simpleTask.toTaskTargetInfo());
				res.addDealTargetList(data);
			}
		}

		return res;
	}
}

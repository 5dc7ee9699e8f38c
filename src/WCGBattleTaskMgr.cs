/*
 * Owns one team's battle tasks in two lists: tasks still in progress, and every task started in
 * this battle, where completed tasks stay. init seeds both lists from the team group's
 * battle_task_id config, or fromBattleTaskInfo rebuilds them from battle messages. tick then
 * checks in-progress tasks on each step. A finished task reports back through onTaskCompelete,
 * which drops it from the in-progress list, queues the UI completion callback through
 * WCGCommonActionMonoTask.dealAction and starts its next_task. The on* hooks route game events to
 * sub-tasks whose TaskType and class both match, and discard nulls the lists and callbacks so the
 * guarded methods return early.
 */
using System;
using System.Collections.Generic;

/// <summary>
/// desc:任务管理器
/// </summary>
public class WCGBattleTaskMgr
{
	private WCGBattleTeam _m_tTeam;

	/// <summary>
	/// 正在进行的任务
	/// </summary>
	private List<WCGBattleTaskInfo> _m_lDealingTaskList;

	/// <summary>
	/// 当前所有任务
	/// </summary>
	private List<WCGBattleTaskInfo> _m_lCurAllTaskList;

	//--------------------------------------------委托----------------------------//
	private Action<WCGBattleTaskInfo> _m_dUITaskComPelete;
	private Action<WCGBattleTaskInfo> _m_dUITaskStart;
	
	//------------------------------------------------------------------------//
	public WCGBattleTaskMgr(WCGBattleTeam _team)
	{
		_m_tTeam = _team;
		_m_lDealingTaskList = new List<WCGBattleTaskInfo>();
		_m_lCurAllTaskList = new List<WCGBattleTaskInfo>();
	}

	/// <summary>
	/// 任务完成
	/// </summary>
	public Action<WCGBattleTaskInfo> UITaskCompelete {
		get {
			return _m_dUITaskComPelete;
		}
		set {
			_m_dUITaskComPelete = value;
		}
	}

	/// <summary>
	/// 新任务开始时
	/// </summary>
	public Action<WCGBattleTaskInfo> UITaskStart {
		get {
			return _m_dUITaskStart;
		}
		set {
			_m_dUITaskStart = value;
		}
	}

	public WCGBattleTeam Team {
		get {
			return _m_tTeam;
		}
	}

	/// <summary>
	/// 任务数目(当前任务数目)
	/// </summary>
	public int Count {
		get {
			return _m_lDealingTaskList == null ? 0 : _m_lDealingTaskList.Count;
		}
	}

	public WCGBattleTaskInfo this[int i] {

		get {
			// An out-of-range index, or any index after discard, gives null instead of throwing.
			if (_m_lDealingTaskList == null || i < 0 || i >= _m_lDealingTaskList.Count)
			{
				return null;
			}
			return _m_lDealingTaskList[i];
		}

	}



	public int CurAllTaskCount {
		get {
			return _m_lCurAllTaskList == null ? 0 : _m_lCurAllTaskList.Count;
		}
	}

	//------------------------------------------接口---------------------------------------------------
	/// <summary>
	/// 通过任务ID来获取该任务状态（主要用于关卡引导）
	/// </summary>
	/// <param name="_taskID"></param>
	/// <returns></returns>
	public EWCGBattleTaskState getTaskStateWithID(long _taskID, long _timeline)
	{
		// Searches all tasks, not just in-progress ones, so a finished task still reports
		// COMPELETE. The first entry with a matching ID decides the result, and an unknown ID
		// gives NOT_IMPLEMENTED.
		if (_m_lCurAllTaskList == null)
		{
			return EWCGBattleTaskState.NOT_IMPLEMENTED;
		}

		for (int i = 0; i < _m_lCurAllTaskList.Count; i++) {
			WCGBattleTaskInfo task = _m_lCurAllTaskList[i];
			if (task == null)
			{
				continue;
			}
			if (task.TaskID == _taskID)
			{
				return task.isDone(_timeline) ? EWCGBattleTaskState.COMPELETE : EWCGBattleTaskState.ON_THE_WAY;
			}
		}
		return EWCGBattleTaskState.NOT_IMPLEMENTED;
	}

	public void init()
	{
		// Config IDs that don't resolve to a record are dropped by _addTask. Tasks added here
		// don't fire UITaskStart, and a second call adds every task again.
		if (_m_tTeam != null
		    && _m_tTeam.GroupObj != null
		    && _m_tTeam.GroupObj.battle_task_id != null)
		{

			for (int i = 0; i < _m_tTeam.GroupObj.battle_task_id.Count; i++) {
				WCGBattleTaskRefObj taskRef = WCGSingleton<WCGRefCoreMgr>.instance.battleTaskMap.getRef(_m_tTeam.GroupObj.battle_task_id[i]);
				_addTask(taskRef);
			}
		}
	}

	/// <summary>
	/// 获取需要显示的任务信息
	/// </summary>
	/// <returns></returns>
	public List<WCGBattleTaskInfo> getAllNeedShowTask()
	{
		List<WCGBattleTaskInfo> LIST = new List<WCGBattleTaskInfo>();
		// Returns null only after discard; otherwise it returns a new list, possibly empty,
		// holding just the in-progress tasks flagged NeedShow.
		if (_m_lDealingTaskList == null)
		{
			return null;
		}

		for (int i = 0; i < _m_lDealingTaskList.Count; i++) {
			WCGBattleTaskInfo task = _m_lDealingTaskList[i];
			if (task == null)
			{
				continue;
			}
			if (task.NeedShow)
			{
				LIST.Add(task);
			}
		}
		return LIST;
	}

	public void tick(long _timeline)
	{
		if (_m_lDealingTaskList == null)
		{
			return;
		}

		// Count is re-read on each pass. When setReach removes task i, the task that slides into
		// slot i waits for the next tick, while a follow-up appended by onTaskCompelete is checked
		// in this same tick.
		for (int i = 0; i < _m_lDealingTaskList.Count; i++) {
			WCGBattleTaskInfo task = _m_lDealingTaskList[i];
			if (task == null)
			{
				continue;
			}

			// 这里需要检测子任务是否完成
			task.checkIsDone(_timeline);

			// isDone only reads the IsDone flags, so it must run after checkIsDone has let the
			// sub-tasks update for this timeline.
			if (task.isDone(_timeline))
			{
				task.setReach(_timeline);
			}
		}
	}

	//当完成
	public void onTaskCompelete(WCGBattleTaskInfo _task, long _timeline)
	{
		if (_m_lDealingTaskList == null
			|| _task == null)
		{
			return;
		}

		// Remove fails when the task is not in progress, so a second report for the same task
		// fires no callback and starts no follow-up.
		if (!_m_lDealingTaskList.Remove(_task))
		{
			return;
		}
		// The delegate field is read when the queued action runs, so the callback in place at that
		// moment is the one called; if it was cleared in between, nothing is called.
		WCGCommonActionMonoTask.dealAction(()=>{
			if (_m_dUITaskComPelete != null)
			{
				_m_dUITaskComPelete(_task);
			}
		});
		//新的任务出现, 如果有下一个任务,则下一个任务加入
		if (_task.refData.next_task != 0)
		{
			WCGBattleTaskRefObj nextTask = WCGSingleton<WCGRefCoreMgr>.instance.battleTaskMap.getRef(_task.refData.next_task);
			_addTask(nextTask, true);
		}
	}

	/// <summary>
	/// 对新手引导特定任务加入
	/// </summary>
	/// <param name="_taskRef"></param>
	/// <param name="_dealDelegate"></param>
	protected void _addTask(WCGBattleTaskRefObj _taskRef,  bool _dealDelegate=false)
	{
		if (_taskRef == null)
		{
			return;
		}

		// The same object goes into both lists, so progress seen through either list is shared.
		WCGBattleTaskInfo temp = new WCGBattleTaskInfo(_taskRef, this);
		
		if (temp != null)
		{
			_m_lDealingTaskList.Add(temp);
			_m_lCurAllTaskList.Add(temp);
		}

		//加入新手引导
		if (_dealDelegate)
		{
			// Only follow-up tasks pass true here, so only they trigger UITaskStart; the queued
			// action captures temp.
			WCGCommonActionMonoTask.dealAction(()=>{
				if (_m_dUITaskStart != null)
				{
					_m_dUITaskStart(temp);
				}
			});
		}
	}

	//从战斗下发的数据初始化
	public void fromBattleTaskInfo(
		List<ZALSALIO.p010_BattleOp.ZALSALIO_010_002_Iner_TaskInfo> _taskInfo,
		List<ZALSALIO.p010_BattleOp.ZALSALIO_010_002_Iner_TaskInfo> _allTaskInfo)
	{
		// Neither list is cleared first, so restored tasks are appended to any already present.
		// This first pass rebuilds the in-progress tasks with their progress, and IDs with no
		// config record are skipped.
		if (_m_lDealingTaskList != null
			&& _taskInfo != null)
		{

			for (int i = 0; i < _taskInfo.Count; i++) {
				ZALSALIO.p010_BattleOp.ZALSALIO_010_002_Iner_TaskInfo taskInfo = _taskInfo[i];
				if (taskInfo == null)
				{
					continue;
				}
				WCGBattleTaskRefObj refInfo = WCGSingleton<WCGRefCoreMgr>.instance.battleTaskMap.getRef(taskInfo.getTaskId());
				if (refInfo == null)
				{
					continue;
				}
				WCGBattleTaskInfo finalInfo = new WCGBattleTaskInfo(refInfo, this);
				_m_lDealingTaskList.Add(finalInfo);
				finalInfo.formTaskInfo(taskInfo.getDealTargetList());
			}

		}
		// This second pass must follow the first. An ID still in progress reuses that same object,
		// so both lists share it as they do after _addTask, while any other ID gets a new object
		// with its own progress. For example, in-progress [7] and all [5, 7] create one new task
		// for 5 and reuse the one for 7.
		if (_m_lCurAllTaskList != null
			&& _allTaskInfo != null)
		{

			for (int i = 0; i < _allTaskInfo.Count; i++) {
				ZALSALIO.p010_BattleOp.ZALSALIO_010_002_Iner_TaskInfo taskInfo = _allTaskInfo[i];
				if (taskInfo == null)
				{
					continue;
				}
				WCGBattleTaskRefObj refInfo = WCGSingleton<WCGRefCoreMgr>.instance.battleTaskMap.getRef(taskInfo.getTaskId());
				if (refInfo == null)
				{
					continue;
				}
				WCGBattleTaskInfo finalInfo = _findRestoredDealingTask(taskInfo.getTaskId());
				if (finalInfo != null)
				{
					_m_lCurAllTaskList.Add(finalInfo);
					continue;
				}
				finalInfo = new WCGBattleTaskInfo(refInfo, this);
				_m_lCurAllTaskList.Add(finalInfo);
				finalInfo.formTaskInfo(taskInfo.getDealTargetList());
			}

		}
	}

	private WCGBattleTaskInfo _findRestoredDealingTask(long _taskID)
	{
		if (_m_lDealingTaskList == null)
		{
			return null;
		}
		for (int i = 0; i < _m_lDealingTaskList.Count; i++) {
			WCGBattleTaskInfo task = _m_lDealingTaskList[i];
			// Skipping tasks already in the all-tasks list lets duplicate IDs each claim a
			// different in-progress object.
			if (task != null
				&& task.TaskID == _taskID
				&& !_m_lCurAllTaskList.Contains(task))
			{
				return task;
			}
		}
		return null;
	}

	public ZALSALIO.p010_BattleOp.ZALSALIO_010_002_Iner_TaskInfo ToAllCurTaskInfoWithIndex(int _index)
	{
		// Indexes the all-tasks list, so pair it with CurAllTaskCount, not Count; an out-of-range
		// index or a null entry gives null.
		if (_m_lCurAllTaskList == null
			|| _index < 0
			|| _index >= _m_lCurAllTaskList.Count)
		{
			return null;
		}
		WCGBattleTaskInfo task = _m_lCurAllTaskList[_index];
		if (task == null)
		{
			return null;
		}
		return task.toTaskInfo();
	}

	public void discard()
	{
		_m_tTeam = null;
		// After this, Count and CurAllTaskCount read 0, and tick and the hooks return at once.
		if (_m_lDealingTaskList != null) {
			_m_lDealingTaskList.Clear();
			_m_lDealingTaskList = null;
		}
		if (_m_lCurAllTaskList != null) {
			_m_lCurAllTaskList.Clear();
			_m_lCurAllTaskList = null;
		}
		_m_dUITaskComPelete = null;
		_m_dUITaskStart = null;
	}

	//-------------------------------------------------------------接收任务
	//-------------------------------------------------------------------------
	//角色操作
	public void onActorOperationComplete(WCGActorLogic _logic, WCGActorOperation _operation, long _timeline)
	{
		// Only actors of this team count; the sub-task receives the operation ID and the actor's
		// config ID.
		if (_logic == null
			|| _logic.BelongTeam != _m_tTeam
			|| _operation == null
			|| _m_lDealingTaskList == null)
		{
			return;
		}

		for (int i = 0; i < _m_lDealingTaskList.Count; i++) {
			WCGBattleTaskInfo task = _m_lDealingTaskList[i];

			if (task == null)
			{
				continue;
			}
			for (int j = 0; j < task.TaskCount; j++) {
				// A sub-task must both report OPERATION and be a SimpleDoOperationTask; one that
				// reports the type but is another class is passed over.
				if (task[j] != null
					&& task[j].TaskType == EWCGBattleTaskType.OPERATION)
				{
					SimpleDoOperationTask opTask = task[j] as SimpleDoOperationTask;

					if (opTask != null)
					{
						opTask.deal(_operation.operationId, _timeline, _logic.ActorRef.id);
					}
				}
			}
		}
	}

	//创建角色
	public void onActorCreate(WCGActorLogic _logic, long _timeline)
	{
		// Unlike the operation and kill hooks, this one does not compare the actor's team with
		// this manager's team.
		if (_logic == null
			|| _m_lDealingTaskList == null)
		{
			return;
		}

		for (int i = 0; i < _m_lDealingTaskList.Count; i++)
		{
			WCGBattleTaskInfo task = _m_lDealingTaskList[i];
			if (task == null)
			{
				continue;
			}
			for (int j = 0; j < task.TaskCount; j++)
			{
				if (task[j] != null)
				{
					// Each creation counts once. CREATE_ACTOR sub-tasks also receive the actor's
					// unit type, while PRODUCE_ARMY sub-tasks receive only its ID.
					if (task[j].TaskType == EWCGBattleTaskType.CREATE_ACTOR)
					{
						SimpleCreateActor createTask = task[j] as SimpleCreateActor;

						if (createTask != null)
						{
							createTask.addCount(_logic.ActorRef.id, 1, _timeline, _logic.ActorRef.actor_unit_type);
						}
					}
					else if (task[j].TaskType == EWCGBattleTaskType.PRODUCE_ARMY)
					{
						SimpleProduceArmyTask createTask = task[j] as SimpleProduceArmyTask;
						
						if (createTask != null)
						{
							createTask.addCount(_logic.ActorRef.id, 1, _timeline);
						}
					}
				}
			}
		}
	}

	//击杀敌人
	public void onActorKill(WCGActorLogic _caster, WCGActorLogic _logic, long _timeline)
	{
		// The killer must belong to this team; the victim's config ID and unit type are passed
		// with a count of 1.
		if (_caster == null
			|| _logic == null
			|| _caster.BelongTeam != _m_tTeam
			|| _m_lDealingTaskList == null)
		{
			return;
		}
		for (int i = 0; i < _m_lDealingTaskList.Count; i++) {
			WCGBattleTaskInfo task = _m_lDealingTaskList[i];

			if (task == null)
			{
				continue;
			}
			for (int j = 0; j < task.TaskCount; j++) {
				if (task[j] != null 
				    && task[j].TaskType == EWCGBattleTaskType.KILL_ENEMY)
				{

					SimpleKillEnemyActorTask killTask = task[j] as SimpleKillEnemyActorTask;
					if (killTask != null)
					{
						killTask.deal(_logic.ActorRef.id, 1, _timeline, _logic.ActorRef.actor_unit_type);
					}
				}
			}
		}
	}

	//使用部队技
	public void onUseTeamSkill(long _teamSkillID, long _timeline)
	{
		// Each use counts once, whichever team triggered it, because no team is checked here.
		if (_m_lDealingTaskList == null)
		{
			return;
		}

		for (int i = 0; i < _m_lDealingTaskList.Count; i++)
		{
			WCGBattleTaskInfo task = _m_lDealingTaskList[i];

			if (task == null)
			{
				continue;
			}
			for (int j = 0; j < task.TaskCount; j++) {
				if (task[j] != null
					&& task[j].TaskType == EWCGBattleTaskType.TEAM_SKILL)
				{
					SimpleUseTeamSkillTask useTask = task[j] as SimpleUseTeamSkillTask;

					if (useTask != null)
					{
						useTask.deal(_teamSkillID, 1, _timeline);
					}
				}
			}
		}
	}

	//获取部队技
	public void onGetTeamSkill(long _teamSkillID, long _timeline)
	{
		if (_m_lDealingTaskList == null)
		{
			return;
		}

		for (int i = 0; i < _m_lDealingTaskList.Count; i++)
		{
			WCGBattleTaskInfo task = _m_lDealingTaskList[i];

			if (task == null)
			{
				continue;
			}
			for (int j = 0; j < task.TaskCount; j++) {
				if (task[j] != null
				    && task[j].TaskType == EWCGBattleTaskType.GET_SKILL)
				{
					SimpleGetTeamSkillTask useTask = task[j] as SimpleGetTeamSkillTask;
					
					if (useTask != null)
					{
						useTask.deal(_teamSkillID, 1, _timeline);
					}
				}
			}
		}
	}


	//使用英雄技
	public void onUseHeroSkill(long _heroSkillID, long _timeline)
	{
		if (_m_lDealingTaskList == null)
		{
			return;
		}

		for (int i = 0; i < _m_lDealingTaskList.Count; i++)
		{
			WCGBattleTaskInfo task = _m_lDealingTaskList[i];

			if (task == null)
			{
				continue;
			}
			for (int j = 0; j < task.TaskCount; j++) {
				if (task[j] != null
					&& task[j].TaskType == EWCGBattleTaskType.HERO_SKILL)
				{
					SimpleReleaseHeroSkillTask useTask = task[j] as SimpleReleaseHeroSkillTask;

					if (useTask != null)
					{
						// Hero-skill sub-tasks receive no count, only the skill ID and the
						// timeline.
						useTask.deal(_heroSkillID, _timeline);
					}
				}
			}
		}
	}

	//派遣军队
	public void onDispatchArmy(long _actorID, int _dispatchNum, long _timeline)
	{
		if (_m_lDealingTaskList == null)
		{
			return;
		}

		for (int i = 0; i < _m_lDealingTaskList.Count; i++)
		{
			WCGBattleTaskInfo task = _m_lDealingTaskList[i];

			if (task == null)
			{
				continue;
			}
			for (int j = 0; j < task.TaskCount; j++) {
				if (task[j] != null
					&& task[j].TaskType == EWCGBattleTaskType.DISPATCH_ARMY)
				{
					SimpleDisPatchArmy dispatchTask = task[j] as SimpleDisPatchArmy;

					if (dispatchTask != null)
					{
						// Unlike the other hooks, the count passed on is the caller's _dispatchNum
						// rather than 1.
						dispatchTask.deal(_actorID, _dispatchNum,  _timeline);
					}
				}
			}
		}
	}
}

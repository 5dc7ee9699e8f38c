/*
 * Completes as soon as a matching operation is reported, with the operation ID and the acting
 * actor ID each usable as a filter. It is a one-step task whose done flag is the only saved state,
 * written and read as a two-byte short.
 */
using System;
using UnityEngine;
using ZALSALIO.p010_BattleOp;

/// <summary>
/// 简单执行操作任务
/// </summary>
public class SimpleDoOperationTask : _AWCGBattleSimpleTaskStatis 
{
	long _m_lOperationID;
	long _m_lActorID;
	
    /// <param name="_param">_m_lOperationID: m_lActorID: m_sStatisDesc</param>
	public SimpleDoOperationTask(string _param, WCGBattleTaskMgr _taskMgr):base(_taskMgr)
	{
		try
		{
			// The limit of 3 keeps colons inside the description; a non-numeric ID makes
			// construction throw.
			string[] strArray = _param.Split (':', 3);
			if (strArray.Length < 3)
			{
				Debug.LogError("SimpleDoOperationTask not set or singleConditionGroup not set!");
				return;
			}
			_m_lOperationID = long.Parse (strArray[0]);
			_m_lActorID = long.Parse (strArray[1]);
			_m_sStatisDesc = strArray [2];
		}
		catch(Exception iExcept)
		{
			throw iExcept;
		}
	}
	
	public override long AllStep {
		get {
			return 1;
		}
	}

	public override long CurStep {
		get {
			return IsDone?1:0;
		}
	}

	/// <summary>
	/// This is left empty, so the done state changes only through deal or formTaskTargetInfo, and
	/// the timeline check never completes or resets it.
	/// </summary>
	public override void checkIsDone(long _timeline)
	{
	}
	
	public override EWCGBattleTaskType TaskType {
		get{ return EWCGBattleTaskType.OPERATION; }
	}
	
	public void deal(long _operationID, long _timeline, long _actorID)
	{
		// Both IDs act as filters where -1 means any. For example, config "7:-1:..." completes on
		// operation 7 by any actor, and "-1:-1:..." completes on the first operation reported.
		if (_m_lOperationID == _operationID || _m_lOperationID == -1)
		{
			if (_m_lActorID == -1 || _m_lActorID == _actorID)
				setDoneState(true);
		}
	}
    /// <summary>
    /// 生成任务对象: 统计结果初始化
    /// </summary>
	public override void formTaskTargetInfo(ZALSALIO_010_002_Iner_TaskTarget _taskTaeget)
	{
        if (_taskTaeget == null || _taskTaeget.getTargetType() != (int)TaskType)
        {
			return;
        }
        ALBasicProtocolPack.ALProtocolBuf buf = new ALBasicProtocolPack.ALProtocolBuf(_taskTaeget.getData());
        short iCompeleteState = buf.getShort();
        // A restored value other than 1 clears the done state, which is the only way this task
        // becomes undone.
        setDoneState(iCompeleteState == 1 ? true : false);
        
	}
	
	public override byte[] toTaskTargetInfo()
    {
         ALBasicProtocolPack.ALProtocolBuf buf = ALBasicProtocolPack.ALProtocolBuf.allocate(2);
        buf.putShort((short)(IsDone ? 1 : 0));
        return buf.getBuf();
	}
}

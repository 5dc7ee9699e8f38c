/*
 * Counts acquired team skills of one ID, or of any ID when it is -1, until a target number is
 * reached. deal adds reported amounts, checkIsDone compares the sum with the target, and the sum
 * is saved to and restored from a task target as an 8-byte long.
 */
using System;
using UnityEngine;
using ZALSALIO.p010_BattleOp;

/// <summary>
/// 简单获得团队技能任务
/// </summary>
public class SimpleGetTeamSkillTask : _AWCGBattleSimpleTaskStatis
{
	long _m_lTeamSkillID;
	long _m_lGetNum;
	long _m_lTargetGetNum;
	
	/// <param name="_param">_m_lTeamSkillID(long):_m_lTargetGetNum(long):m_sStatisDesc</param>
	public SimpleGetTeamSkillTask(string _param, WCGBattleTaskMgr _taskMgr):base(_taskMgr)
	{
		try
		{
			// Only the first two colons split; anything after the second belongs to the
			// description.
			string[] strArray = _param.Split (':', 3);
			if (strArray.Length < 3)
			{
				Debug.LogError("SimpleGetTeamSkillTask not set or singleConditionGroup not set!");
				return;
			}
			_m_lTeamSkillID = long.Parse (strArray[0]);
			_m_lTargetGetNum = long.Parse (strArray[1]);
			_m_sStatisDesc = strArray [2];
		}
		catch (Exception iExcept)
		{
			// Rethrowing lets a non-numeric ID or target fail construction.
			throw iExcept;
		}
		
		_m_lGetNum = 0;
	}
	
	public override long AllStep {
		get {
			return _m_lTargetGetNum;
		}
	}

	public override long CurStep {
		get {
			return _m_lGetNum; 
		}
	}

	public override void checkIsDone(long _timeline)
	{
		// The check is recomputed each call, so a lower restored count can make the task undone
		// again.
		setDoneState(_m_lGetNum>=_m_lTargetGetNum);
	}
	
	public override EWCGBattleTaskType TaskType {
		get{ return EWCGBattleTaskType.GET_SKILL; }
	}
	
	public void deal(long _teamSkillID, long _getNum, long _timeline)
	{
		if (_m_lTeamSkillID == _teamSkillID || _m_lTeamSkillID == -1)
		{
			// For example, with config "12:3:..." calls deal(12, 2, t) and deal(12, 1, t) reach 3,
			// while deal(5, 4, t) adds nothing.
			_m_lGetNum+=_getNum;
		}
	}
	
	public override void formTaskTargetInfo(ZALSALIO_010_002_Iner_TaskTarget _taskTaeget)
	{
        if (_taskTaeget == null || _taskTaeget.getTargetType() != (int) TaskType)
        {
			return;
        }
        ALBasicProtocolPack.ALProtocolBuf buf = new ALBasicProtocolPack.ALProtocolBuf(_taskTaeget.getData());
        // The restored long replaces whatever was accumulated before.
        _m_lGetNum = buf.getLong();
      
	}
	
	public override byte[] toTaskTargetInfo()
    {
        ALBasicProtocolPack.ALProtocolBuf buf = ALBasicProtocolPack.ALProtocolBuf.allocate(8);
        // This produces the 8-byte layout that formTaskTargetInfo expects.
        buf.putLong(_m_lGetNum);
        return buf.getBuf();
         
	}
}

/*
 * Counts uses of one team skill ID, or of any skill when the ID is -1, toward a target number.
 * deal adds reported amounts, checkIsDone compares the sum with the target, and the sum is saved
 * to and restored from a task target as an 8-byte long.
 */
using System;
using UnityEngine;
using ZALSALIO.p010_BattleOp;

/// <summary>
/// 简单使用团队技能任务
/// </summary>
public class SimpleUseTeamSkillTask : _AWCGBattleSimpleTaskStatis
{
	long _m_lTeamSkillID;
	long _m_lReleaseNum;
	long _m_lTargetReleaseNum;
	
	/// <param name="_param">_m_lTeamSkillID(long):_m_lTargetReleaseNum(long):m_sStatisDesc</param>
	public SimpleUseTeamSkillTask(string _param, WCGBattleTaskMgr _taskMgr):base(_taskMgr)
	{
		try
		{
			// Splitting at most three times keeps colons inside the description.
			string[] strArray = _param.Split (':', 3);
			if (strArray.Length < 3)
			{
				Debug.LogError("SimpleUseTeamSkillTask not set or singleConditionGroup not set!");
				return;
			}
			_m_lTeamSkillID = long.Parse (strArray[0]);
			_m_lTargetReleaseNum = long.Parse (strArray[1]);
			_m_sStatisDesc = strArray [2];
		}
		catch (Exception iExcept)
		{
			// Rethrowing makes a non-numeric ID or target abort construction.
			throw iExcept;
		}
		
		_m_lReleaseNum = 0;
	}
	
	public override long AllStep {
		get {
			return _m_lTargetReleaseNum;
		}
	}

	public override long CurStep {
		get {
			return _m_lReleaseNum; 
		}
	}

	public override void checkIsDone(long _timeline)
	{
		// The result is recomputed each call, so a lower restored count can undo completion.
		setDoneState(_m_lReleaseNum>=_m_lTargetReleaseNum);
	}
	
	public override EWCGBattleTaskType TaskType {
		get{ return EWCGBattleTaskType.TEAM_SKILL; }
	}
	
	public void deal(long _teamSkillID, long _releaselNum, long _timeline)
	{
		if (_m_lTeamSkillID != -1 && _m_lTeamSkillID != _teamSkillID)
			return;
		
		// The amount is added as given; for example, with config "3:4:..." calls deal(3, 1, t) and
		// deal(3, 3, t) reach 4, while deal(8, 5, t) is skipped.
		_m_lReleaseNum+=_releaselNum;
	}
	
	public override void formTaskTargetInfo(ZALSALIO_010_002_Iner_TaskTarget _taskTaeget)
	{
        if (_taskTaeget == null || _taskTaeget.getTargetType() != (int)TaskType)
        {
			return;
		}
         ALBasicProtocolPack.ALProtocolBuf buf = new ALBasicProtocolPack.ALProtocolBuf(_taskTaeget.getData());
         // The restored long overwrites the running count.
         _m_lReleaseNum = buf.getLong();
	}
	
	public override byte[] toTaskTargetInfo()
    {
         ALBasicProtocolPack.ALProtocolBuf buf = ALBasicProtocolPack.ALProtocolBuf.allocate(8);
        // This writes the 8-byte layout that formTaskTargetInfo expects.
        buf.putLong(_m_lReleaseNum);
        return buf.getBuf();
	}
}

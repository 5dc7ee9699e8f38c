/*
 * Counts releases of one hero skill ID, or of any skill when the ID is -1, until a target number
 * is reached. Each deal call adds exactly one release, checkIsDone compares the count with the
 * target, and the count is saved to and restored from a task target as an 8-byte long.
 */
using System;
using UnityEngine;
using ZALSALIO.p010_BattleOp;

/// <summary>
/// 简单释放英雄技能任务
/// </summary>
public class SimpleReleaseHeroSkillTask : _AWCGBattleSimpleTaskStatis
{
	long _m_lHeroSkillID;
	long _m_lReleaseNum;
	long _m_lTargetReleaseNum;
	
	/// <param name="_param">_m_lHeroSkillID(long):_m_lTargetReleaseNum(long):m_sStatisDesc</param>
	public SimpleReleaseHeroSkillTask(string _param, WCGBattleTaskMgr _taskMgr):base(_taskMgr)
	{
		try
		{
			// The limit of 3 keeps colons inside the description; fewer than three parts leave the
			// target at 0.
			string[] strArray = _param.Split (':', 3);
			if (strArray.Length < 3)
			{
				Debug.LogError("SimpleReleaseHeroSkillTask not set or singleConditionGroup not set!");
				return;
			}
			_m_lHeroSkillID = long.Parse (strArray[0]);
			_m_lTargetReleaseNum = long.Parse (strArray[1]);
			_m_sStatisDesc = strArray [2];
		}
		catch (Exception iExcept)
		{
			// Rethrowing makes a non-numeric ID or target fail construction.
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
		// The comparison is recomputed each call, so a count restored lower can make the task
		// undone again.
		setDoneState(_m_lReleaseNum>=_m_lTargetReleaseNum);
	}
	
	public override EWCGBattleTaskType TaskType {
		get{ return EWCGBattleTaskType.HERO_SKILL; }
	}
	
	public void deal(long _heroSkillID, long _timeline)
	{
		if (_m_lHeroSkillID != _heroSkillID && _m_lHeroSkillID != -1)
			return;
		
		// Each matching call counts as one release regardless of timeline; for example, with
		// config "9:3:..." three calls of deal(9, t) complete the task.
		_m_lReleaseNum++;
	}
	
	public override void formTaskTargetInfo(ZALSALIO_010_002_Iner_TaskTarget _taskTaeget)
	{
		if (_taskTaeget == null || _taskTaeget.getTargetType() != (int)TaskType){
			return;
		}
        ALBasicProtocolPack.ALProtocolBuf buf = new ALBasicProtocolPack.ALProtocolBuf(_taskTaeget.getData());
        // The restored long overwrites the release count.
        _m_lReleaseNum = buf.getLong();
	}
	
	public override byte[] toTaskTargetInfo()
    {
         ALBasicProtocolPack.ALProtocolBuf buf = ALBasicProtocolPack.ALProtocolBuf.allocate(8);
        // Eight bytes match the single long read back in formTaskTargetInfo.
        buf.putLong(_m_lReleaseNum);
        return buf.getBuf();
	}
}

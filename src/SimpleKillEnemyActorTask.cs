/*
 * Counts killed enemy units toward a target, filtered by enemy actor ID and an optional unit-type
 * bit mask. The constructor reads four colon-separated fields, deal adds matching kills,
 * checkIsDone compares the sum with the target, and the kill count is saved to and restored from a
 * task target as an 8-byte long.
 */
using System;
using UnityEngine;
using ZALSALIO.p010_BattleOp;

/// <summary>
/// 简单杀死敌人单位任务
/// </summary>
public class SimpleKillEnemyActorTask : _AWCGBattleSimpleTaskStatis
{
	long _m_lEnemyActorID;
	long _m_lKillEnemyNum;
	long _m_lTargetKillNum;
	int _m_iActorUnitTypeList;
    /// <summary>
    /// <param name="_param">m_lEnemyActorID(long):_m_lTargetKillNum(long):_m_iActorUnitTypeList:m_sStatisDesc</param>
    /// </summary>
	public SimpleKillEnemyActorTask(string _param, WCGBattleTaskMgr _taskMgr):base(_taskMgr)
	{
		try
		{
			// The limit of 4 keeps colons inside the description; with fewer parts every field
			// stays zero.
			string[] strArray = _param.Split (':', 4);
			if (strArray.Length < 4)
			{
				Debug.LogError("SimpleKillEnemyActorTask not set or singleConditionGroup not set!");
				return;
			}
			_m_lEnemyActorID = long.Parse (strArray [0]);
			_m_lTargetKillNum = long.Parse (strArray [1]);
			// The unit-type text is turned into an int mask by WCGResCommon; 0 later means no type
			// filter.
			_m_iActorUnitTypeList = WCGResCommon.readActorUnitTypeValue(strArray[2]);
			_m_sStatisDesc = strArray [3];
		}
		catch (Exception iExcept)
		{
			// Rethrowing makes any parse failure abort construction.
			throw iExcept;
		}
		
		_m_lKillEnemyNum = 0;
	}
	
	public override long AllStep {
		get {
			return _m_lTargetKillNum;
		}
	}

	public override long CurStep {
		get {
			return _m_lKillEnemyNum; 
		}
	}

	public override void checkIsDone(long _timeline)
	{
		// With a target of 0 this reports done before any kill.
		setDoneState(_m_lKillEnemyNum >= _m_lTargetKillNum);
	}
	
	public override EWCGBattleTaskType TaskType {
		get{ return EWCGBattleTaskType.KILL_ENEMY; }
	}
	
	public void deal(long _enemyActorID, long _killNum, long _timeline, EWCGActorUnitType _actorUnitType)
	{
		if ((_m_lEnemyActorID == _enemyActorID || _m_lEnemyActorID == -1) &&
            (_m_iActorUnitTypeList == 0 || (((_m_iActorUnitTypeList & (1L << (int) _actorUnitType)) > 0))))
		{
			// Both filters must pass. For example, with ID -1 and mask 4 (bit 2), a kill of a unit
			// type cast to 2 counts from any enemy, while type 1 is ignored.
			_m_lKillEnemyNum += _killNum;
		}
	}
	
	public override void formTaskTargetInfo(ZALSALIO_010_002_Iner_TaskTarget _taskTaeget)
	{
        if (_taskTaeget == null || _taskTaeget.getTargetType() != (int)TaskType){
			return;
		}
        ALBasicProtocolPack.ALProtocolBuf buf = new ALBasicProtocolPack.ALProtocolBuf(_taskTaeget.getData());
        // The restored long overwrites the running kill count.
        _m_lKillEnemyNum = buf.getLong();
	}
	
	public override byte[] toTaskTargetInfo()
    {
         ALBasicProtocolPack.ALProtocolBuf buf = ALBasicProtocolPack.ALProtocolBuf.allocate(8);
        buf.putLong(_m_lKillEnemyNum);
        // Eight bytes hold the single long that formTaskTargetInfo reads back.
        return buf.getBuf();
	}
}

/*
 * Tracks how many troops of one produce ID, or of any ID when it is -1, have been produced against
 * a target amount. addCount sums reported amounts, checkIsDone compares the sum with the target,
 * and the sum is saved to and restored from a task target as an 8-byte long.
 */
using System;
using UnityEngine;
using ZALSALIO.p010_BattleOp;

/// <summary>
/// 生产兵任务
/// </summary>
public class SimpleProduceArmyTask : _AWCGBattleSimpleTaskStatis
{
	long _m_lProduceID;
	long _m_lProduceNum;
	long _m_lTargetPorduceNum;
	
	/// <param name="_param">m_lProduceID(long):_m_lTargetPorduceNum(long):m_sStatisDesc</param>
	public SimpleProduceArmyTask(string _param, WCGBattleTaskMgr _taskMgr):base(_taskMgr)
	{
		try
		{
			// The split limit of 3 leaves further colons inside the description.
			string[] strArray = _param.Split (':',3);
			if (strArray.Length < 3)
			{
				Debug.LogError("SimpleProduceArmyTask not set or singleConditionGroup not set!");
				return;
			}
			_m_lProduceID = long.Parse (strArray [0]);
			_m_lTargetPorduceNum = long.Parse (strArray [1]);
			_m_sStatisDesc = strArray [2];
		}
		catch (Exception iExcept)
		{
			// Rethrowing makes a non-numeric ID or target fail construction.
			throw iExcept;
		}
		
		_m_lProduceNum = 0;
	}
	
	public override long AllStep {
		get {
			return _m_lTargetPorduceNum;
		}
	}

	public override long CurStep {
		get {
			return _m_lProduceNum; 
		}
	}

	public override void checkIsDone(long _timeline)
	{
		// Recomputed each call, so a lower restored count can turn the task back to not done.
		setDoneState(_m_lProduceNum>=_m_lTargetPorduceNum);
	}
	
	public override EWCGBattleTaskType TaskType {
		get{ return EWCGBattleTaskType.PRODUCE_ARMY; }
	}
	
	public void addCount(long _produceID, long _produceNum, long _timeline)
	{
		if (_produceID == _m_lProduceID || _m_lProduceID == -1)
			_m_lProduceNum += _produceNum;
	}
	
	public override void formTaskTargetInfo(ZALSALIO_010_002_Iner_TaskTarget _taskTaeget)
	{
		if (_taskTaeget == null || _taskTaeget.getTargetType() != (int)TaskType)
			return;
       
        ALBasicProtocolPack.ALProtocolBuf buf = new ALBasicProtocolPack.ALProtocolBuf(_taskTaeget.getData());
        // The restored long replaces the current count.
        _m_lProduceNum = buf.getLong();
      
	}
	
	public override byte[] toTaskTargetInfo()
    {
         ALBasicProtocolPack.ALProtocolBuf buf = ALBasicProtocolPack.ALProtocolBuf.allocate(8);
        // This writes the 8-byte layout that formTaskTargetInfo reads.
        buf.putLong(_m_lProduceNum);
        return buf.getBuf();
	}
}

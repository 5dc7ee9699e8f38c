/*
 * Totals dispatched troops for one dispatch ID, or for every ID when it is -1, toward a target
 * number. deal adds each reported amount, checkIsDone compares the total with the target, and the
 * total is saved to and restored from a task target as an 8-byte long.
 */
using System;
using UnityEngine;
using ZALSALIO.p010_BattleOp;

/// <summary>
/// 统一调遣兵员
/// </summary>
public class SimpleDisPatchArmy : _AWCGBattleSimpleTaskStatis
{
	long _m_lActorID;
	long _m_lTotalDispatchNum;
	long _m_lTargetDispatchNum;
	
	public SimpleDisPatchArmy(string _param, WCGBattleTaskMgr _taskMgr):base(_taskMgr)
	{
		try
		{
			// The limit of 3 keeps any further colons inside the description.
			string[] strArray = _param.Split (':',3);
			if (strArray.Length < 3)
			{
				Debug.LogError("SimpleDisPatchArmy not set or singleConditionGroup not set!");
				return;
			}
			_m_lActorID = long.Parse (strArray [0]);
			_m_lTargetDispatchNum = long.Parse (strArray [1]);
			_m_sStatisDesc = strArray [2];
		}
		catch (Exception iExcept)
		{
			// Rethrowing makes a non-numeric ID or target fail construction, while input that is
			// too short only logs and leaves a target of 0.
			throw iExcept;
		}
		
		_m_lTotalDispatchNum = 0;
	}
	
	public override long AllStep {
		get {
			return _m_lTargetDispatchNum;
		}
	}

	public override long CurStep {
		get {
			return _m_lTotalDispatchNum; 
		}
	}

	public override void checkIsDone(long _timeline)
	{
		setDoneState(_m_lTotalDispatchNum>=_m_lTargetDispatchNum);
	}
	
	public override EWCGBattleTaskType TaskType 
	{
		get{ return EWCGBattleTaskType.DISPATCH_ARMY; }
	}
	
	
	public void deal(long _dispatchID, long _produceNum, long _timeline)
	{
		// The amount is added as given, so a negative value lowers the total.
		if (_dispatchID == _m_lActorID || _m_lActorID == -1)
			_m_lTotalDispatchNum += _produceNum;
	}
	
	public override void formTaskTargetInfo(ZALSALIO_010_002_Iner_TaskTarget _taskTaeget)
	{
		if (_taskTaeget == null || _taskTaeget.getTargetType() != (int)TaskType){
			return;
		}
        ALBasicProtocolPack.ALProtocolBuf buf = new ALBasicProtocolPack.ALProtocolBuf(_taskTaeget.getData());
        // The restored long overwrites the running total, and the next checkIsDone judges
        // completion from it.
        _m_lTotalDispatchNum = buf.getLong();
	}
	
	public override byte[] toTaskTargetInfo()
    {
         ALBasicProtocolPack.ALProtocolBuf buf = ALBasicProtocolPack.ALProtocolBuf.allocate(8);
        // Eight bytes hold exactly the one long that formTaskTargetInfo reads.
        buf.putLong(_m_lTotalDispatchNum);
        return buf.getBuf();
        
	}

}

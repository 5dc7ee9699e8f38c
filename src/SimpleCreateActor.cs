/*
 * Counts built units toward a target total, filtered by a configured unit ID and an optional
 * unit-type bit mask. The constructor parses a colon-separated config, addCount adds matching
 * builds, and checkIsDone compares the running count with the target. The count is saved to and
 * restored from a task target as a 4-byte int, and progress is reported as current count over
 * target count.
 */
using System;
using UnityEngine;
using ZALSALIO.p010_BattleOp;

/// <summary>
/// 简单建造单位(目标为任务ID为m_lActorID: m_iCount 个,单位类型列表为actorUnitTypeList)
/// </summary>
public class SimpleCreateActor : _AWCGBattleSimpleTaskStatis
{
	long _m_lActorID;//单位ID
	int _m_iCount;//目标建造数量
	int _m_iActorUnitTypeList;
	int _m_iCurCount;//当前建造数量
    /// <summary>
    /// 格式:"m_lActorID(任务ID):m_iCount:(actorUnitTypeList):m_sStatisDesc(统计描述字符串)...."
    /// </summary>
    /// <param name="_param"></param>
    /// <param name="_taskMgr"></param>
	public SimpleCreateActor(string _param, WCGBattleTaskMgr _taskMgr):base(_taskMgr)
	{
		// This split has no limit, so a description that contains ':' is cut at its first colon
		// and only strArray[3] is kept.
		string[] strArray = _param.Split(':');
		// With fewer than four parts every field keeps its default of zero, so the target is 0 and
		// the first checkIsDone reports done.
		if (strArray.Length < 4)
		{
			Debug.LogError ("Error Format for SimpleCreateActor -  example: _m_lActorID:_m_iCount:actorUnitTypeList:_m_sStatisDesc....");
			return;
		}
		
		// A parse failure is logged, not thrown; fields parsed before the failing one keep their
		// values and the rest stay zero.
		try
		{
			_m_lActorID = long.Parse(strArray[0]);
			_m_iCount = int.Parse(strArray[1]);
			_m_iActorUnitTypeList = WCGResCommon.readActorUnitTypeValue(strArray[2]);
			_m_sStatisDesc = strArray[3];
		}
		catch (Exception)
		{
			Debug.LogError ("Error Format for SimpleCreateActor -  example: _m_lActorID:_m_iCount:actorUnitTypeList:_m_sStatisDesc....");
		}
		
		_m_iCurCount = 0;
	}
	
	public override long AllStep 
	{
		get { return _m_iCount;}
	}
	
	public override long CurStep 
	{
		get { return _m_iCurCount; }
	}

	public override EWCGBattleTaskType TaskType 
	{
		get{return EWCGBattleTaskType.CREATE_ACTOR;}
	}
	
	public override void checkIsDone(long _timeline)
	{
		// The result is recomputed on each call, so a count restored lower by formTaskTargetInfo
		// can turn the done state back to false.
		setDoneState(_m_iCurCount>=_m_iCount);
	}
    /// <summary>
    /// 建造新的actor
    /// </summary>
    /// <param name="_actorID"></param>
    /// <param name="_count"></param>
    /// <param name="_timeline"></param>
    /// <param name="_actorUnitType"></param>
	public void addCount(long _actorID, int _count, long _timeline, EWCGActorUnitType _actorUnitType)
	{
        //任务没有指定单位ID(-1)，需要统计该任务数据
        if (_actorID == _m_lActorID || _m_lActorID == -1)
        {
            //任务没有指定单位类型列表(0)
            if (_m_iActorUnitTypeList == 0 || (((_m_iActorUnitTypeList & (1L << (int)_actorUnitType)) > 0)))
            {
                // A build counts only when the ID matches or the task ID is -1, and the type list
                // is 0 or has the bit for the unit type set. For example, a list value of 6 (bits
                // 1 and 2) accepts unit types cast to 1 or 2 and rejects 0 or 3.
                _m_iCurCount += _count;
            }
        }
	}
	
	public override void formTaskTargetInfo(ZALSALIO_010_002_Iner_TaskTarget _taskTaeget)
	{
		if (_taskTaeget == null || _taskTaeget.getTargetType() != (int)TaskType){
			return;
        }
        ALBasicProtocolPack.ALProtocolBuf buf = new ALBasicProtocolPack.ALProtocolBuf(_taskTaeget.getData());
        // The stored int replaces the count, discarding anything added since construction.
        _m_iCurCount = buf.getInt();
      
	}
	
	public override byte[] toTaskTargetInfo()
    {
        // Four bytes match the single int that formTaskTargetInfo reads back.
        ALBasicProtocolPack.ALProtocolBuf buf = ALBasicProtocolPack.ALProtocolBuf.allocate(4);
        buf.putInt(_m_iCurCount);
        return buf.getBuf();
	}
}

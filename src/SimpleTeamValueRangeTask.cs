/*
 * Completes when a team value of a configured type reaches a target, reading the value live from
 * the task manager's team rather than counting events. Progress is shown in units of 100 by
 * integer division, while completion compares raw values. Only the value type is saved to and
 * restored from a task target, as a 4-byte int.
 */
using UnityEngine;
using System;
using ZALSALIO.p010_BattleOp;

public class SimpleTeamValueRangeTask : _AWCGBattleSimpleTaskStatis
{
    EWCGTeamValueType _m_eTeamValueType;//要统计的团队值类型
    long _m_lTargetPorduceNum;
    /// <summary>
    /// <param name="_param">EWCGTeamValueType:_m_lTargetPorduceNum:m_sStatisDesc</param>
    /// </summary>
	public SimpleTeamValueRangeTask(string _param, WCGBattleTaskMgr _taskMgr):base(_taskMgr)
	{
		// This split has no limit, so a description containing ':' keeps only its text up to the
		// first colon.
		string[] strArray = _param.Split(':');
		if (strArray.Length < 3)
		{
			Debug.LogError ("Error Format for SimpleResEnoughTask -  example: WCCGResourceType:_m_iCount....");
			return;
		}
		try
		{
			// Enum.Parse ignores case here and also accepts the numeric form of a member.
			_m_eTeamValueType = (EWCGTeamValueType)Enum.Parse(typeof(EWCGTeamValueType), strArray[0],true);
			_m_lTargetPorduceNum = long.Parse(strArray[1]);
			_m_sStatisDesc = strArray[2];
		}
		catch (Exception)
		{
			// A parse failure is only logged; fields after the failing one keep their defaults.
			Debug.LogError ("Error Format for SimpleResEnoughTask -  example: WCCGResourceType:_m_iCount....");
		}
	}
	
	public override long AllStep 
	{
		// Integer division drops the remainder; for example, a target of 250 gives 2 steps.
		get{ return _m_lTargetPorduceNum / 100; }
	}
	
	/// <summary>
	/// 返回以100为单位的团队统计值
	/// </summary>
	public override long CurStep 
	{
		// A team value of 199 shows as 1 step, while a value of 250 shows as 2.
		get{ return (long)_m_tTaskMgr.Team.GetValue(_m_eTeamValueType) / 100; }
	}
	
	public override EWCGBattleTaskType TaskType 
	{
		get{return EWCGBattleTaskType.TEAM_V_RNG;}
	}
	
	public override void checkIsDone(long _timeline)
	{
		// A missing task manager counts as not done; otherwise the raw value, not the divided
		// step, is compared with the target.
		setDoneState(_m_tTaskMgr == null ? false : (_m_tTaskMgr.Team.GetValue(_m_eTeamValueType) >= _m_lTargetPorduceNum));
	}
    /// <summary>
    /// 已经有数据
    /// </summary>
    /// <param name="_taskTaeget"></param>
	public override void formTaskTargetInfo(ZALSALIO_010_002_Iner_TaskTarget _taskTaeget)
	{
		if (_taskTaeget == null || _taskTaeget.getTargetType() != (int)TaskType){
			return;
        }
       
        ALBasicProtocolPack.ALProtocolBuf buf = new ALBasicProtocolPack.ALProtocolBuf(_taskTaeget.getData());
        // This restores which value type is watched, not progress, since progress is always read
        // from the team.
        _m_eTeamValueType = (EWCGTeamValueType)buf.getInt();
	}
	
	public override byte[] toTaskTargetInfo()
    {
        ALBasicProtocolPack.ALProtocolBuf buf = ALBasicProtocolPack.ALProtocolBuf.allocate(4);
        buf.putInt((int)_m_eTeamValueType);
        return buf.getBuf();
	}
}

/*
 * Reads a TEAM_BATTLE_TASK team condition from task_id:state. The first field is parsed as a long
 * id and the second as an EWCGBattleTaskState name, ignoring case. Fewer than two fields, a bad
 * number or an unknown state name logs the string and returns null, and any fields after the
 * second are ignored.
 */
using UnityEngine;
using System; 

/// <summary>
/// 团队战斗任务达成状态.
/// </summary>
public class WCGTeamConditionTeamBattleTaskStateJudge : _AWCGBasicTeamCondition
{
	private long				_m_lBattleTaskID;
	private EWCGBattleTaskState	_m_eTaskState;
	
	public WCGTeamConditionTeamBattleTaskStateJudge()
	{

	}
	
	public long BattleTaskID
	{
		get { return _m_lBattleTaskID; }
	}

	public EWCGBattleTaskState TaskState
	{
		get { return _m_eTaskState; }
	}

	public override EWCGTeamConditionType conditionType
	{
		get { return EWCGTeamConditionType.TEAM_BATTLE_TASK; }
	}
	
	public static WCGTeamConditionTeamBattleTaskStateJudge readCond(string _str)
	{
		WCGTeamConditionTeamBattleTaskStateJudge _obj = new WCGTeamConditionTeamBattleTaskStateJudge();
		
		string[] arrInfo = _str.Split(new char[] { ':' });
		if (arrInfo.Length < 2) {
			Debug.LogError("Team条件配置错误 - TEAM_BATTLE_TASK" +
				" example: enum:task_id:task_state"+
				" Error Str: " + _str );
			return null;
		}
		try {			
            _obj._m_lBattleTaskID = long.Parse(arrInfo[0]);
			_obj._m_eTaskState	= (EWCGBattleTaskState)Enum.Parse(typeof(EWCGBattleTaskState), arrInfo[1], true);
			return _obj;		
		} catch (Exception) {
			Debug.LogError("Team条件配置错误 - TEAM_BATTLE_TASK" +
				" example: enum:task_id:task_state"+
				" Error Str: " + _str );
		}
		return null;
	}
}

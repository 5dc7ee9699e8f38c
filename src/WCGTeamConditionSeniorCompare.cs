using System;
using UnityEngine;

/// <summary>
/// 高级表达式比较
/// </summary>
public class WCGTeamConditionSeniorCompare : _AWCGBasicTeamCondition
{
	// 比较方:  value_stats1: value_stats2: ...
	private WCGTeamVariableGroupObj _m_eCompareDealer;
	/// <summary>
	/// Gets the compare dealer.
	/// </summary>
	/// <value>The compare dealer.</value>
	public WCGTeamVariableGroupObj CompareDealer
	{
		get { return _m_eCompareDealer; }
	}

	// 比较方: actor: value_stats1: value_stats2: ...
	private WCGTeamVariableGroupObj _m_eCompareTargetDealer;
	/// <summary>
	/// Gets the compare target dealer.
	/// </summary>
	/// <value>The compare target dealer.</value>
	public WCGTeamVariableGroupObj CompareTargetDealer
	{
		get { return _m_eCompareTargetDealer; }
	}

	//比较结果
	private EWCGCompareResult _m_eCompareResult;
	/// <summary>
	/// Gets the compare result.
	/// </summary>
	/// <value>The compare result.</value>
	public EWCGCompareResult CompareResult
	{
		get { return _m_eCompareResult; }
	}

	public override EWCGTeamConditionType conditionType
	{
		get { return EWCGTeamConditionType.TEAM_S_COMP; }
	}

	public static WCGTeamConditionSeniorCompare readCond(string _str)
	{
		WCGTeamConditionSeniorCompare infoCond = new WCGTeamConditionSeniorCompare();
		// Splitting on every colon means neither team formula may contain a colon itself.
		string[] infoArray = _str.Split(':');
		if (infoArray.Length < 3)
		{
			Debug.LogError("Team条件配置错误 - Pro_Compare example: enum:target_a:target_b:compare_result Error Str: " + _str);
			return null;
		}

		try
		{
			// Both sides share one error prefix, so the log does not say which formula failed.
			infoCond._m_eCompareDealer = WCGTeamVariableGroupObj.readVariableGroup(infoArray[0], "Team获取队伍资源数效果高级公式错误： ");
			infoCond._m_eCompareTargetDealer = WCGTeamVariableGroupObj.readVariableGroup(infoArray[1], "Team获取队伍资源数效果高级公式错误： ");
			// An unknown compare result name throws; it is caught below and the method returns
			// null.
			infoCond._m_eCompareResult = (EWCGCompareResult)Enum.Parse(typeof(EWCGCompareResult), infoArray[2], true);
			return infoCond;
		}
		catch (Exception )
		{
			Debug.LogError("Team条件配置错误 - Pro_Compare example: enum:target_a:target_b:compare_result Error Str: " + _str);
			return null;
		}
	}
}

/*
 * Holds a radius, relation bits, a count range and an optional nested single-condition group,
 * tagged RALL_NUM_S_COND. The static read fills them in order from a string split into at most
 * five colon-separated parts. The fifth part is the nested group text, with its own colons kept.
 */
using System;
using UnityEngine;

/// <summary>
/// 目标范围内符合某个条件 - 敌人
/// 
/// 内置条件，无需嵌套引用
/// </summary>
public class LANRARIAConditionRangeAllNumberS : _AWCGBasicSingleCondition
{
	////////////////////////////////
	///	定义内容 - Start
	///

	/// <summary>
	/// Range for occurance statistic
	/// </summary> 
	private int                         _m_iRange;
	public int Range                                            { get { return _m_iRange; } }

	/// <summary>
	/// 关系类型
	/// </summary> 
	private int 	_m_eRelationType;
	public int RelationType 							{ get { return _m_eRelationType; } }
	

	/// <summary>
	/// Double check condition, occurance number survice
	/// </summary> 
	private WCGIntRange			_m_rCountRange;
	public WCGIntRange CountRange								{ get { return _m_rCountRange; } }
	
	/// <summary>
	/// Double check condition
	/// </summary> 
	private WCGSingleConditionGroupObj				_m_lConditionList;
	public WCGSingleConditionGroupObj ConditionList				{ get { return _m_lConditionList; } }
	////
	///	定义内容 - Ends
	////////////////////////////////
	
	public LANRARIAConditionRangeAllNumberS() {
		
	}
	
	public override EWCGSingleConditionType conditionType
	{
		get { return EWCGSingleConditionType.RALL_NUM_S_COND; }
	}
	
	
	/* **************************************************** *\
	|* 解析条件字符串以创建实例
	\* **************************************************** */
	public static LANRARIAConditionRangeAllNumberS read(string _infoStr) {
		LANRARIAConditionRangeAllNumberS Result = new LANRARIAConditionRangeAllNumberS();
		// Example: "6:R:0:2:c" gives radius 6, relation bits from "R", a count range built from
		// "0" and "2", and the group parsed from "c" with a hint naming RNG_NUM_S_COND.
		string[] StrInfoArray = _infoStr.Split (new char[] { ':' }, 5);
		try {
			Result._m_iRange = int.Parse(StrInfoArray[0]);
			Result._m_eRelationType = WCGResCommon.readRelationBitValue(StrInfoArray[1]);
			Result._m_rCountRange = new WCGIntRange(StrInfoArray[2],StrInfoArray[3]);
			// With only four parts the group stays null and the instance is still returned. With
			// fewer than four, an index above throws and the catch returns null.
			if (StrInfoArray.Length > 4) {
				string _conditionListHint = "RNG_NUM_S_COND 内置条件配置错误: " + StrInfoArray[4];
				Result._m_lConditionList = WCGSingleConditionGroupObj.readConditionGroupList (StrInfoArray [4], _conditionListHint);
			}
			return Result;
		} catch (Exception e) {
			// The caught exception is not logged, only the raw input, so the cause of a failed
			// parse is not recorded.
			Debug.LogError ("条件配置错误 - RNG_NUM_S_COND example: enum:range:enemy_type Error Str: " + _infoStr);
		}
		return null;
	}
}

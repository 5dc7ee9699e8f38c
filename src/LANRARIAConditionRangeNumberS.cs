/*
 * Holds a radius, relation bits, a count range and an optional nested single-condition group,
 * tagged RNG_NUM_S_COND. Its fields and five-part parsing mirror the RALL_NUM_S_COND class; in the
 * shown code, the tag is the only difference.
 */
using System;
using UnityEngine;

/// <summary>
/// 目标范围内符合某个条件 - 敌人
/// </summary>
public class LANRARIAConditionRangeNumberS : _AWCGBasicSingleCondition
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
	
	public LANRARIAConditionRangeNumberS() {
		
	}
	
	public override EWCGSingleConditionType conditionType
	{
		get { return EWCGSingleConditionType.RNG_NUM_S_COND; }
	}
	
	
	/* **************************************************** *\
	|* 解析条件字符串以创建实例
	\* **************************************************** */
	public static LANRARIAConditionRangeNumberS read(string _infoStr) {
		LANRARIAConditionRangeNumberS Result = new LANRARIAConditionRangeNumberS();
		// The split gives up to five parts. "3:R:2:2:g" gives radius 3, relation bits from "R", a
		// count range from "2" and "2", and group text "g". Extra colons after the fourth stay
		// inside the group text.
		string[] StrInfoArray = _infoStr.Split (new char[] { ':' }, 5);
		try {
			Result._m_iRange = int.Parse(StrInfoArray[0]);
			Result._m_eRelationType = WCGResCommon.readRelationBitValue(StrInfoArray[1]);
			Result._m_rCountRange = new WCGIntRange(StrInfoArray[2],StrInfoArray[3]);
			if (StrInfoArray.Length > 4) {
				// The hint names RNG_NUM_S_COND and embeds the raw nested text.
				string _conditionListHint = "RNG_NUM_S_COND 内置条件配置错误: " + StrInfoArray[4];
				Result._m_lConditionList = WCGSingleConditionGroupObj.readConditionGroupList (StrInfoArray [4], _conditionListHint);
			}
			return Result;
		} catch (Exception e) {
			// Only the input is logged here, not the exception, so the cause of a failed parse is
			// not recorded.
			Debug.LogError ("条件配置错误 - RNG_NUM_S_COND example: enum:range:enemy_type Error Str: " + _infoStr);
		}
		return null;
	}
}

/*
 * Holds a radius, relation bits and an optional nested single-condition group, tagged RNG_S_COND.
 * The class is internal to its assembly. read uses the same three-part split as the RALL_S_COND
 * parser.
 */
using System;
using UnityEngine;

/**
 * 目标范围内符合某个条件 - 敌人<br />
 * 
 * 内置区域，无需嵌套引用
 * ***/
internal class LANRARIAConditionRangeConditionS : _AWCGBasicSingleCondition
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
	/// Double check condition
	/// </summary> 
	private WCGSingleConditionGroupObj				_m_lConditionList;
	public WCGSingleConditionGroupObj ConditionList				{ get { return _m_lConditionList; } }
	////
	///	定义内容 - Ends
	////////////////////////////////
	
	public LANRARIAConditionRangeConditionS() {
		
	}
	
	public override EWCGSingleConditionType conditionType
	{
		get { return EWCGSingleConditionType.RNG_S_COND; }
	}
	
	
	/* **************************************************** *\
	|* 解析条件字符串以创建实例
	\* **************************************************** */
	public static LANRARIAConditionRangeConditionS read(string _infoStr) {
		LANRARIAConditionRangeConditionS Result = new LANRARIAConditionRangeConditionS();
		// Limiting the split to three keeps colons inside the nested group, so "3:R:a:b" gives
		// "3", "R" and "a:b". A missing relation part throws at index 1 and ends in null.
		string[] StrInfoArray = _infoStr.Split (new char[] { ':' }, 3);
		try {
			Result._m_iRange = int.Parse(StrInfoArray[0]);
			Result._m_eRelationType = WCGResCommon.readRelationBitValue(StrInfoArray[1]);
			if (StrInfoArray.Length > 2) {
				// The hint is built from the nested text alone and passed with it to
				// readConditionGroupList.
				string _conditionListHint = "RNG_S_COND 内置条件配置错误: " + StrInfoArray[2];
				Result._m_lConditionList = WCGSingleConditionGroupObj.readConditionGroupList (StrInfoArray [2], _conditionListHint);
			}
			return Result;
		} catch (Exception e) {
			// The exception is logged first so its stack trace is kept, then the raw input for
			// context.
			Debug.LogException(e);
			Debug.LogError ("条件配置错误 - RNE_S_COND example: enum:range:enemy_type:conditionStr Error Str: " + _infoStr);
		}
		return null;
	}
}

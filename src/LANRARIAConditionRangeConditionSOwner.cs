/*
 * Holds a radius, relation bits and an optional nested single-condition group, tagged
 * RNG_S_O_COND. Its fields and three-part parsing are identical to the RNG_S_COND class; only the
 * reported type and the hint text differ.
 */
using System;
using UnityEngine;

/**
 * 目标范围内符合某个条件 -拥有者 - 内置区域，无需嵌套引用<br />
 * 
 * 所有针对所属单位的判定将以所属单位为被参照条件，而非判定当前单位。
 * ***/
internal class LANRARIAConditionRangeConditionSOwner : _AWCGBasicSingleCondition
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
	
	public LANRARIAConditionRangeConditionSOwner() {
		
	}
	
	public override EWCGSingleConditionType conditionType
	{
		get { return EWCGSingleConditionType.RNG_S_O_COND; }
	}
	
	
	/* **************************************************** *\
	|* 解析条件字符串以创建实例
	\* **************************************************** */
	public static LANRARIAConditionRangeConditionSOwner read(string _infoStr) {
		LANRARIAConditionRangeConditionSOwner Result = new LANRARIAConditionRangeConditionSOwner();
		// The string is cut into at most three parts. For "2:R:k" the radius is 2, the relation
		// comes from "R" and the nested group from "k". Two parts parse without a group, and one
		// part throws at index 1.
		string[] StrInfoArray = _infoStr.Split (new char[] { ':' }, 3);
		try {
			Result._m_iRange = int.Parse(StrInfoArray[0]);
			Result._m_eRelationType = WCGResCommon.readRelationBitValue(StrInfoArray[1]);
			if (StrInfoArray.Length > 2) {
				// The hint text names RNG_S_O_COND and carries the raw nested text.
				string _conditionListHint = "RNG_S_O_COND 内置条件配置错误: " + StrInfoArray[2];
				Result._m_lConditionList = WCGSingleConditionGroupObj.readConditionGroupList (StrInfoArray [2], _conditionListHint);
			}
			return Result;
		} catch (Exception e) {
			// Logging the exception before the summary keeps its stack trace.
			Debug.LogException(e);
			Debug.LogError ("条件配置错误 - RNG_S_O_COND example: enum:range:enemy_type:conditionStr Error Str: " + _infoStr);
		}
		return null;
	}
}

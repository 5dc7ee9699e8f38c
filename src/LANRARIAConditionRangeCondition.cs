/*
 * Holds a radius, relation bits and an optional nested WCGBothConditionGroupObj, tagged
 * RNG_D_COND. It is laid out and parsed exactly like the RALL_D_COND class and differs only in the
 * reported type.
 */
using System;
using UnityEngine;

/// <summary>
/// 目标范围内符合某个条件 - 敌人
/// </summary>
public class LANRARIAConditionRangeCondition : _AWCGBasicSingleCondition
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
	private WCGBothConditionGroupObj				_m_lConditionList;
	public WCGBothConditionGroupObj ConditionList				{ get { return _m_lConditionList; } }
	////
	///	定义内容 - Ends
	////////////////////////////////
	
	public LANRARIAConditionRangeCondition() {
		
	}
	
	public override EWCGSingleConditionType conditionType
	{
		get { return EWCGSingleConditionType.RNG_D_COND; }
	}
	
	
	/* **************************************************** *\
	|* 解析条件字符串以创建实例
	\* **************************************************** */
	public static LANRARIAConditionRangeCondition read(string _infoStr) {
		LANRARIAConditionRangeCondition Result = new LANRARIAConditionRangeCondition();
		// The three-part limit keeps the nested text whole: "4:R:p:q" gives "4", "R" and "p:q". A
		// string without a colon fails at index 1 and returns null after logging. A two-part
		// string succeeds with ConditionList left null.
		string[] StrInfoArray = _infoStr.Split (new char[] { ':' }, 3);
		try {
			Result._m_iRange = int.Parse(StrInfoArray[0]);
			Result._m_eRelationType = WCGResCommon.readRelationBitValue(StrInfoArray[1]);
			if (StrInfoArray.Length > 2) {
				// The dual group reader gets no hint. If it throws, the generic message below is
				// all that is logged, without the exception.
				Result._m_lConditionList = WCGBothConditionGroupObj.readConditionGroupList (StrInfoArray [2]);
			}
			return Result;
		} catch (Exception e) {
			Debug.LogError ("条件配置错误 - RANGE_COND example: enum:range:enemy_type:conditionStr Error Str: " + _infoStr);
		}
		return null;
	}
}

/*
 * Holds a radius, relation bits and an optional nested WCGBothConditionGroupObj, tagged
 * RNG_D_O_COND. Its fields and parsing match the RNG_D_COND class; only the reported type differs.
 */
using System;
using UnityEngine;

/// <summary>
/// 目标范围内符合某个条件 - 敌人
/// 
/// 所有针对所属单位的判定将以所属单位为被参照条件，而非判定当前单位。
/// </summary>
public class LANRARIAConditionRangeDualConditionOwner : _AWCGBasicSingleCondition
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
	
	public LANRARIAConditionRangeDualConditionOwner() {
		
	}
	
	public override EWCGSingleConditionType conditionType
	{
		get { return EWCGSingleConditionType.RNG_D_O_COND; }
	}
	
	
	/* **************************************************** *\
	|* 解析条件字符串以创建实例
	\* **************************************************** */
	public static LANRARIAConditionRangeDualConditionOwner read(string _infoStr) {
		LANRARIAConditionRangeDualConditionOwner Result = new LANRARIAConditionRangeDualConditionOwner();
		// Splitting into at most three parts leaves the nested condition text in the third slot,
		// colons and all: "9:R:u:v" gives "9", "R" and "u:v".
		string[] StrInfoArray = _infoStr.Split (new char[] { ':' }, 3);
		try {
			Result._m_iRange = int.Parse(StrInfoArray[0]);
			Result._m_eRelationType = WCGResCommon.readRelationBitValue(StrInfoArray[1]);
			// A two-part string is accepted and leaves ConditionList null.
			if (StrInfoArray.Length > 2) {
				Result._m_lConditionList = WCGBothConditionGroupObj.readConditionGroupList (StrInfoArray [2]);
			}
			return Result;
		} catch (Exception e) {
			// The caught exception is not logged, only the input, so a failure inside the group
			// reader shows up without its stack trace.
			Debug.LogError ("条件配置错误 - RNG_D_O_COND example: enum:range:enemy_type:conditionStr Error Str: " + _infoStr);
		}
		return null;
	}
}

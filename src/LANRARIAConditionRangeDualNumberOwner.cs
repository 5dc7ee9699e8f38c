/*
 * Holds a radius, relation bits, a count range and an optional nested WCGBothConditionGroupObj,
 * tagged RNG_NUM_D_O_COND. Its layout and parsing match the RNG_NUM_D_COND class apart from the
 * reported type. The getter for the group is spelled CondtionList, and callers must use that
 * spelling.
 */
using System;
using UnityEngine;

/// <summary>
/// 目标范围内符合某个条件 - 敌人
/// 所有针对所属单位的判定将以所属单位为被参照条件，而非判定当前单位。
/// </summary>
public class LANRARIAConditionRangeDualNumberOwner : _AWCGBasicSingleCondition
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
	private WCGBothConditionGroupObj				_m_lConditionList;
	public WCGBothConditionGroupObj CondtionList				{ get { return _m_lConditionList; } }
	////
	///	定义内容 - Ends
	////////////////////////////////
	
	public LANRARIAConditionRangeDualNumberOwner() {
		
	}
	
	public override EWCGSingleConditionType conditionType
	{
		get { return EWCGSingleConditionType.RNG_NUM_D_O_COND; }
	}
	
	
	/* **************************************************** *\
	|* 解析条件字符串以创建实例
	\* **************************************************** */
	public static LANRARIAConditionRangeDualNumberOwner read(string _infoStr) {
		LANRARIAConditionRangeDualNumberOwner Result = new LANRARIAConditionRangeDualNumberOwner();
		// The split gives at most five parts: radius, relation, count minimum, count maximum and
		// the nested text. "5:R:2:4:m:n" gives a count range from "2" and "4" and group text
		// "m:n".
		string[] StrInfoArray = _infoStr.Split (new char[] { ':' }, 5);
		try {
			Result._m_iRange = int.Parse(StrInfoArray[0]);
			Result._m_eRelationType = WCGResCommon.readRelationBitValue(StrInfoArray[1]);
			// With fewer than four parts, an IndexOutOfRangeException is thrown here or earlier.
			// The catch logs the exception and the input, then returns null. Exactly four parts
			// succeed with no group.
			Result._m_rCountRange = new WCGIntRange(StrInfoArray[2],StrInfoArray[3]);
			if (StrInfoArray.Length > 4) {
				Result._m_lConditionList = WCGBothConditionGroupObj.readConditionGroupList (StrInfoArray [4]);
			}
			return Result;
		} catch (Exception e) {
			Debug.LogException(e);
			Debug.LogError ("条件配置错误 - RNG_NUM_D_O_COND example: enum:range:enemy_type Error Str: " + _infoStr);
		}
		return null;
	}
}

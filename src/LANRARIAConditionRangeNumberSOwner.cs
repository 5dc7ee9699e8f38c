/*
 * Holds a radius, relation bits, a count range and an optional nested single-condition group,
 * tagged RNG_NUM_S_O_COND. Its fields and parsing match the RNG_NUM_S_COND class, apart from the
 * tag and the hint text given to the group reader.
 */
using System;
using UnityEngine;

/// <summary>
/// 目标范围内符合某个条件 - 拥有者
/// 所有针对所属单位的判定将以所属单位为被参照条件，而非判定当前单位。
/// </summary>
public class LANRARIAConditionRangeNumberSOwner : _AWCGBasicSingleCondition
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
	
	public LANRARIAConditionRangeNumberSOwner() {
		
	}
	
	public override EWCGSingleConditionType conditionType
	{
		get { return EWCGSingleConditionType.RNG_NUM_S_O_COND; }
	}
	
	
	/* **************************************************** *\
	|* 解析条件字符串以创建实例
	\* **************************************************** */
	public static LANRARIAConditionRangeNumberSOwner read(string _infoStr) {
		LANRARIAConditionRangeNumberSOwner Result = new LANRARIAConditionRangeNumberSOwner();
		// The string is split into at most five parts so colons inside the nested group survive:
		// "4:R:0:1:h:i" gives group text "h:i". A string with fewer than four parts fails at an
		// index below and returns null.
		string[] StrInfoArray = _infoStr.Split (new char[] { ':' }, 5);
		try {
			Result._m_iRange = int.Parse(StrInfoArray[0]);
			Result._m_eRelationType = WCGResCommon.readRelationBitValue(StrInfoArray[1]);
			Result._m_rCountRange = new WCGIntRange(StrInfoArray[2],StrInfoArray[3]);
			// With exactly four parts the group stays null and the instance is still returned.
			if (StrInfoArray.Length > 4) {
				// The hint carries the tag and the raw nested text.
				string _conditionListHint = "RNG_NUM_S_O_COND 内置条件配置错误: " + StrInfoArray[4];
				Result._m_lConditionList = WCGSingleConditionGroupObj.readConditionGroupList (StrInfoArray [4], _conditionListHint);
			}
			return Result;
		} catch (Exception e) {
			// The exception itself is not logged; only the raw input appears in the message.
			Debug.LogError ("条件配置错误 - RNG_NUM_S_COND example: enum:range:enemy_type Error Str: " + _infoStr);
		}
		return null;
	}
}

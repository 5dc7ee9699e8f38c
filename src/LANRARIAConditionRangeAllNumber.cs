/*
 * Holds a radius, relation bits, an integer count range and an optional nested
 * WCGBothConditionGroupObj, tagged RALL_NUM_D_COND. read splits the string into at most five
 * parts: radius, relation, count minimum, count maximum, and everything after the fourth colon as
 * the nested condition text.
 */
using System;
using UnityEngine;

/// <summary>
/// 目标范围内符合某个条件 - 敌人
/// </summary>
public class LANRARIAConditionRangeAllNumber : _AWCGBasicSingleCondition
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
	
	public LANRARIAConditionRangeAllNumber() {
		
	}
	
	public override EWCGSingleConditionType conditionType
	{
		get { return EWCGSingleConditionType.RALL_NUM_D_COND; }
	}
	
	
	/* **************************************************** *\
	|* 解析条件字符串以创建实例
	\* **************************************************** */
	public static LANRARIAConditionRangeAllNumber read(string _infoStr) {
		LANRARIAConditionRangeAllNumber Result = new LANRARIAConditionRangeAllNumber();
		// With a limit of 5, "8:R:1:3:x:y" yields "8", "R", "1", "3" and "x:y", so the nested
		// group keeps its colons. Exactly four parts parse with the group left null.
		string[] StrInfoArray = _infoStr.Split (new char[] { ':' }, 5);
		try {
			Result._m_iRange = int.Parse(StrInfoArray[0]);
			Result._m_eRelationType = WCGResCommon.readRelationBitValue(StrInfoArray[1]);
			// Four parts are required before the optional group. A shorter string throws
			// IndexOutOfRangeException at one of these indexes; the exception is then logged with
			// its stack, and null is returned.
			Result._m_rCountRange = new WCGIntRange(StrInfoArray[2],StrInfoArray[3]);
			if (StrInfoArray.Length > 4) {
				Result._m_lConditionList = WCGBothConditionGroupObj.readConditionGroupList (StrInfoArray [4]);
			}
			return Result;
		} catch (Exception e) {
			Debug.LogException(e);
			Debug.LogError ("条件配置错误 - Range_Enemy example: enum:range:enemy_type Error Str: " + _infoStr);
		}
		return null;
	}
}

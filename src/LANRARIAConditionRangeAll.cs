/*
 * Holds the same three values as the RANGE condition (radius, relation bits and movement bits) but
 * reports the RALL type. Code that reads conditionType can therefore tell the two apart. Parsing
 * goes through the static read.
 */
using System;
using UnityEngine;

/** 
 * 范围内所有，无需具体数值，只需全部符合条件
 */
public class LANRARIAConditionRangeAll : _AWCGBasicSingleCondition
{
	////////////////////////////////
	///	定义内容 - Start
	///

	/// <summary>
	/// 范围
	/// </summary> 
	private int 	_m_iRange;
	public int Range 							{ get { return _m_iRange; } }
	
	
	/// <summary>
	/// 关系类型
	/// </summary> 
	private int 	_m_eRelationType;
	public int RelationType 							{ get { return _m_eRelationType; } }
	
	/// <summary>
	/// 移动类型
	/// </summary> 
	private int 	_m_iMoveType;
	public int MoveType 							{ get { return _m_iMoveType; } }
	///
	///	定义内容 - Ends
	////////////////////////////////
	
	public LANRARIAConditionRangeAll() {

	}

	public override EWCGSingleConditionType conditionType
	{
		get { return EWCGSingleConditionType.RALL; }
	}
	
	
	/* **************************************************** *\
	|* 解析条件字符串以创建实例
	\* **************************************************** */
	/// <summary>
	/// 解析条件 - 范围内全部 - 敌人
	/// </summary>  
	/// <param name="_infoStr">字符串用以解析属性条件, 示例 : "enum:range::enemy_type" </param>
	/// <returns>返回条件实例, 失败则返回<c>null</c></returns>
	public static LANRARIAConditionRangeAll read(string _infoStr) {
		LANRARIAConditionRangeAll Result = new LANRARIAConditionRangeAll();
		string[] StrInfoArray = _infoStr.Split (new char[] { ':' });
		// Three parts is the minimum because the movement bits are read from index 2 onward.
		// Example: "10:R:M" gives radius 10, the relation value WCGResCommon derives from "R", and
		// the movement value read from the array starting at "M".
		if (StrInfoArray.Length < 3) {
			Debug.LogError ("条件配置错误 - range example: enum:range::enemy_type Error Str: " + _infoStr);
			return null;
		}
		try {
			Result._m_iRange = int.Parse(StrInfoArray[0]);
			Result._m_eRelationType = WCGResCommon.readRelationBitValue(StrInfoArray[1]);
			Result._m_iMoveType = WCGResCommon.readMoveTypeBitValue(StrInfoArray, 2);
			return Result;
		} catch (Exception e) {
			Debug.LogError ("条件配置错误 - range example: enum:range:enemy_type Error Str: " + _infoStr);
		}
		return null;
	}	
}

/*
 * Holds a radius, relation bits and movement-type bits, tagged RANGE_O. Its fields and parsing are
 * the same as the RANGE class, so only conditionType tells the two apart.
 */
using System;
using UnityEngine;

/** 
 * 范围内符合条件 - 所属者，判断将针对单位的拥有者，而非当前单位
 *
 **/
public class LANRARIAConditionRange_Owner : _AWCGBasicSingleCondition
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
	
	public LANRARIAConditionRange_Owner() {

	}

	public override EWCGSingleConditionType conditionType
	{
		get { return EWCGSingleConditionType.RANGE_O; }
	}	
	
	/* **************************************************** *\
	|* 解析条件字符串以创建实例
	\* **************************************************** */
	/// <summary>
	/// 解析条件 - 范围内 - 敌人
	/// </summary>  
	/// <param name="_infoStr">字符串用以解析属性条件, 示例 : "enum:range::enemy_type" </param>
	/// <returns>返回条件实例, 失败则返回<c>null</c></returns>
	public static LANRARIAConditionRange_Owner read(string _infoStr) {
		LANRARIAConditionRange_Owner Result = new LANRARIAConditionRange_Owner();
		string[] StrInfoArray = _infoStr.Split (new char[] { ':' });
		// Three parts are required because the movement reader receives the whole array with start
		// index 2. For "6:R:M" the radius is 6, and the other two values come from the
		// WCGResCommon readers.
		if (StrInfoArray.Length < 3) {
			Debug.LogError ("条件配置错误 - Range_O example: enum:range::enemy_type Error Str: " + _infoStr);
			return null;
		}
		try {
			// A non-numeric radius, or an exception from either reader, is caught. The input is
			// then logged and null is returned.
			Result._m_iRange = int.Parse(StrInfoArray[0]);
			Result._m_eRelationType = WCGResCommon.readRelationBitValue(StrInfoArray[1]);
			Result._m_iMoveType = WCGResCommon.readMoveTypeBitValue(StrInfoArray, 2);
			return Result;
		} catch (Exception e) {
			Debug.LogError ("条件配置错误 - Range_O example: enum:range:enemy_type Error Str: " + _infoStr);
		}
		return null;
	}	
}

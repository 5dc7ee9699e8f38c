/*
 * Describes an area condition with a radius, a relation bit value and a movement-type bit value,
 * all read by the static read from a colon-separated string. The relation and movement values come
 * from WCGResCommon helpers. The instance is returned only when every step succeeds.
 */
using System;
using UnityEngine;

/** 
 * 范围内符合条件
 */
public class LANRARIAConditionRange : _AWCGBasicSingleCondition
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
	
	public LANRARIAConditionRange() {

	}

	public override EWCGSingleConditionType conditionType
	{
		get { return EWCGSingleConditionType.RANGE; }
	}
	
	
	/* **************************************************** *\
	|* 解析条件字符串以创建实例
	\* **************************************************** */
	/// <summary>
	/// 解析条件 - 范围内 - 敌人
	/// </summary>  
	/// <param name="_infoStr">字符串用以解析属性条件, 示例 : "enum:range::enemy_type" </param>
	/// <returns>返回条件实例, 失败则返回<c>null</c></returns>
	public static LANRARIAConditionRange read(string _infoStr) {
		LANRARIAConditionRange Result = new LANRARIAConditionRange();
		string[] StrInfoArray = _infoStr.Split (new char[] { ':' });
		// At least three parts are required because the movement reader starts at index 2. It
		// receives the whole array with that start index, so how many parts it reads from there on
		// is decided inside it. A radius that is not a valid int makes int.Parse throw, and the
		// method returns null.
		if (StrInfoArray.Length < 3) {
			Debug.LogError ("条件配置错误 - Range_Enemy example: enum:range::enemy_type Error Str: " + _infoStr);
			return null;
		}
		try {
			Result._m_iRange = int.Parse(StrInfoArray[0]);
			Result._m_eRelationType = WCGResCommon.readRelationBitValue(StrInfoArray[1]);
			Result._m_iMoveType = WCGResCommon.readMoveTypeBitValue(StrInfoArray, 2);
			return Result;
		} catch (Exception e) {
			Debug.LogError ("条件配置错误 - Range_Enemy example: enum:range:enemy_type Error Str: " + _infoStr);
		}
		return null;
	}	
}
